using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VeldeTix;
using Xunit;

//--Each job of FormMain, run through its handlers as a click runs them, on a stand-in IBM i
//--(system TESTSYS) in a temporary folder
public class FormMainTests : IDisposable
{
    /// <summary>
    /// Lets the tests reach FormMain's private control fields by name and invoke its private
    /// handlers directly.
    /// </summary>
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// A GUID folder per test instance keeps runs apart; as IBMI_HOME it makes AS400 map system
    /// TESTSYS to root/TESTSYS.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "veldetix-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// This is the Windows Forms timer, whose Tick runs on the UI thread's message loop; that loop
    /// keeps pumping while a modal box is open, so Answer can close it while the handler that
    /// opened it still waits.
    /// </summary>
    private readonly Timer answerer = new Timer { Interval = 100 };
    private FormMain form;
    //--Answer to the next message boxes, file to choose in the next file dialog
    private DialogResult answer = DialogResult.OK;
    /// <summary>
    /// Full path typed into the file dialog's name box; null unless a test sets it.
    /// </summary>
    private string dialogFile;
    /// <summary>
    /// Count of message boxes that Answer closed; some tests reset it to 0 before each handler they
    /// check.
    /// </summary>
    private int boxes;

    public FormMainTests()
    {
        Directory.CreateDirectory(Path.Combine(root, "TESTSYS"));
        Directory.CreateDirectory(Path.Combine(root, "pc"));
        // signOn matches the user case-insensitively, so Connect's "qsecofr" is found, but
        // compares the password exactly.
        File.WriteAllText(Path.Combine(root, "TESTSYS", "users"), "QSECOFR Secret1\n");
        // Set for the whole process before any sign-on, so AS400.signOn looks under root instead
        // of ~/ibmi.
        Environment.SetEnvironmentVariable("IBMI_HOME", root);
        answerer.Tick += Answer;
        answerer.Start();
    }

    /// <summary>
    /// The timer goes first so no Tick runs against a disposed form; form is null when a test never
    /// called Start.
    /// </summary>
    public void Dispose()
    {
        answerer.Dispose();
        form?.Dispose();
        Directory.Delete(root, true);
    }

    //--Closes the open message box with the answer, or picks dialogFile in the open file dialog
    private void Answer(object sender, EventArgs e)
    {
        // OpenForms is copied first because closing a dialog inside the loop would change the
        // collection being walked.
        foreach (Form open in new ArrayList(Application.OpenForms))
        {
            // A modal form with an "Open" button is treated as the file dialog, any other modal
            // form as a message box.
            Button openButton = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
            if (open == form || !open.Modal)
            {
                continue;
            }
            if (openButton != null)
            {
                // The editable combo box is the file name field; typing dialogFile and clicking
                // Open returns that path as the choice.
                open.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = dialogFile;
                openButton.PerformClick();
            }
            else
            {
                boxes++;
                // Setting DialogResult on a modal form closes it and hands the value back to the
                // code that showed it, such as the Yes that the upload and download tests set.
                open.DialogResult = answer;
            }
        }
    }

    private void Start()
    {
        // Show rather than ShowDialog, so the test thread keeps control after the form appears.
        form = new FormMain();
        form.Show();
    }

    private object Field(string name)
    {
        // GetField returns null for a wrong name, so a typo surfaces as a NullReferenceException
        // here.
        return typeof(FormMain).GetField(name, Private).GetValue(form);
    }

    private string Text(string control)
    {
        return ((Control)Field(control)).Text;
    }

    private void Set(string control, string text)
    {
        ((Control)Field(control)).Text = text;
    }

    private void Click(string handler)
    {
        // Called with the form as sender and EventArgs.Empty; an exception thrown inside the
        // handler arrives wrapped in TargetInvocationException.
        typeof(FormMain).GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    private void AssertStatus(string text, Color color)
    {
        ToolStripStatusLabel status = (ToolStripStatusLabel)Field("StatusLabel1");
        Assert.Equal(text, status.Text);
        Assert.Equal(color, status.ForeColor);
    }

    /// <summary>
    /// The default password signs on; any other, as "wrong", makes signOn throw its password error.
    /// </summary>
    private void Connect(string password = "Secret1")
    {
        Set("textBoxHost", "TESTSYS");
        Set("textBoxUser", "qsecofr");
        Set("textBoxPassword", password);
        Click("buttonConnect_Click");
    }

    private string Library(string lib)
    {
        // CreateDirectory returns the existing folder when it is already there, so a second call
        // just yields the path.
        return Directory.CreateDirectory(Path.Combine(root, "TESTSYS", "QSYS.LIB", lib + ".LIB")).FullName;
    }

    private string PcFile(string name, int size)
    {
        string file = Path.Combine(root, "pc", name);
        byte[] data = new byte[size];
        // Seeding Random with the size makes the content repeatable per size; size 0 gives an
        // empty file.
        new Random(size).NextBytes(data);
        File.WriteAllBytes(file, data);
        return file;
    }

    [Fact]
    public void StartShowsDisconnectedAndReadsLibraryInfoAndTimestampSetting()
    {
        string ini = Path.Combine(Application.StartupPath, "libraryinfo.ini");
        File.WriteAllText(ini, "[Setting]\r\nSAVEFILELIBRARY=INILIB\r\nSAVEFILENAME=INIFILE\r\nPCSAVEFILE=C:\\pc\\INIFILE_@@DATETIME.svf\r\nCLCOMMAND=DLTF FILE({0}/{1})\r\n");
        // The settings class sits in JalviDor.Properties, so it is looked up by name in FormMain's
        // assembly; the finally block restores True so later tests see the default.
        SettingsBase settings = (SettingsBase)typeof(FormMain).Assembly.GetType("JalviDor.Properties.Settings").GetProperty("Default").GetValue(null);
        settings["EnablePCFileTimeStamp"] = false;
        try
        {
            Start();
        }
        finally
        {
            // Deleted right after Start, so the asserts below expect the ini values to have been
            // read during Start.
            File.Delete(ini);
            settings["EnablePCFileTimeStamp"] = true;
        }

        AssertStatus("Disconnected", Color.Red);
        Assert.Equal("INILIB", Text("textBoxSaveFileLib"));
        Assert.Equal("INIFILE", Text("textBoxSaveFile"));
        // @@DATETIME is expected to become eight digits, a dash and twelve digits.
        Assert.Matches(@"^C:\\pc\\INIFILE_\d{8}-\d{12}\.svf$", Text("textBoxPcFile"));
        Assert.Equal("DLTF FILE({0}/{1})", Text("TextBoxClCommand"));
        Click("saveLibrarySAVLIBToolStripMenuItem_Click");
        Assert.Equal("C:\\ZALRIVIA\\INIFILE.svf", Text("textBoxPcFile"));
    }

    [Fact]
    public void ConnectSignsOn()
    {
        Start();
        Connect();

        AssertStatus("Connected", Color.Green);
        Assert.Equal("Connected" + Environment.NewLine, Text("textBoxResponses"));
    }

    [Fact]
    public void RefusedSignOnLeavesFormDisconnected()
    {
        Start();
        Connect("wrong");
        Set("textBoxSaveFileLib", "NEWLIB");
        Click("buttonCreateSaveFileLib_Click");

        Assert.StartsWith("Not connected. Error: Password is not correct", Text("textBoxResponses"));
        AssertStatus("Disconnected", Color.Red);
        // Two boxes are expected: the refused sign-on, then the refusal of the create-library
        // click while disconnected.
        Assert.Equal(2, boxes);
        // CRTLIB would create QSYS.LIB, so its absence shows no command reached the system.
        Assert.False(Directory.Exists(Path.Combine(root, "TESTSYS", "QSYS.LIB")));
    }

    [Fact]
    public void DisconnectShowsDisconnected()
    {
        Start();
        Connect();
        Click("buttonDisconnect_Click");

        AssertStatus("Disconnected", Color.Red);
        Assert.EndsWith("Disconnected" + Environment.NewLine, Text("textBoxResponses"));
    }

    [Fact]
    public void CreateSaveFileLibraryAndSaveFile()
    {
        Start();
        Connect();
        Set("textBoxSaveFileLib", "newlib");
        Set("textBoxSaveFile", "newsavf");
        Click("buttonCreateSaveFileLib_Click");
        Assert.Contains("Command success: True", Text("textBoxResponses"));
        Click("buttonCreateSaveFile_Click");

        Assert.Contains("Running command: CRTSAVF FILE(NEWLIB/NEWSAVF) AUT(*ALL)", Text("textBoxResponses"));
        // CRTSAVF writes an empty file; the upper-case names in the expected command show the
        // typed lower-case names upper-cased.
        Assert.Equal(0, new FileInfo(Path.Combine(root, "TESTSYS", "QSYS.LIB", "NEWLIB.LIB", "NEWSAVF.FILE")).Length);
    }

    [Fact]
    public void UploadWritesPcFileIntoSaveFile()
    {
        string saveFile = Path.Combine(Library("SAVFLIB"), "UP.FILE");
        File.WriteAllText(saveFile, "old");
        string pcFile = PcFile("up.svf", 150000);
        Start();
        Connect();
        Set("textBoxSaveFileLib", "SAVFLIB");
        Set("textBoxSaveFile", "UP");
        Set("textBoxPcFile", pcFile);
        answer = DialogResult.Yes;
        Click("buttonUpload_Click");

        Assert.Equal(1, boxes);
        Assert.Contains("uploaded successfully", Text("textBoxResponses"));
        Assert.Equal(File.ReadAllBytes(pcFile), File.ReadAllBytes(saveFile));
    }

    [Fact]
    public void UploadOfEmptyPcFileIsCancelled()
    {
        string saveFile = Path.Combine(Library("SAVFLIB"), "UP.FILE");
        File.WriteAllText(saveFile, "old");
        Start();
        Connect();
        Set("textBoxSaveFileLib", "SAVFLIB");
        Set("textBoxSaveFile", "UP");
        Set("textBoxPcFile", PcFile("empty.svf", 0));
        Click("buttonUpload_Click");

        Assert.Contains("appears to be 0 bytes. Upload cancelled.", Text("textBoxResponses"));
        // The save file still holds "old", so nothing was written.
        Assert.Equal("old", File.ReadAllText(saveFile));
    }

    [Fact]
    public void DownloadReplacesPcFileWithSaveFile()
    {
        byte[] data = File.ReadAllBytes(PcFile("data", 150000));
        File.WriteAllBytes(Path.Combine(Library("SAVFLIB"), "DOWN.FILE"), data);
        string pcFile = PcFile("down.svf", 10);
        Start();
        Connect();
        Set("textBoxSaveFileLib", "SAVFLIB");
        Set("textBoxSaveFile", "DOWN");
        // The trailing space is expected to be trimmed, as the download lands in the path without
        // it.
        Set("textBoxPcFile", pcFile + " ");
        answer = DialogResult.Yes;
        Click("buttonDownload_Click");

        Assert.Equal(1, boxes);
        Assert.Contains("downloaded successfully", Text("textBoxResponses"));
        Assert.Equal(data, File.ReadAllBytes(pcFile));
    }

    [Fact]
    public void RunClCommandFillsInLibraryAndSaveFile()
    {
        Library("MYLIB");
        Start();
        Connect();
        // Padded lower-case input is expected trimmed and upper-cased into {0}, giving
        // FILE(MYLIB/MYSAVF).
        Set("textBoxSaveFileLib", " mylib ");
        Set("textBoxSaveFile", "mysavf");
        Set("TextBoxClCommand", "CRTSAVF FILE({0}/{1})");
        Click("buttonClCommand_Click");

        Assert.Contains("Running command: CRTSAVF FILE(MYLIB/MYSAVF)", Text("textBoxResponses"));
        Assert.Contains("Command success: True", Text("textBoxResponses"));
        Assert.True(File.Exists(Path.Combine(Library("MYLIB"), "MYSAVF.FILE")));
    }

    [Fact]
    public void FailingClCommandShowsItsMessagesAndBadBraceIsRefused()
    {
        Library("MYLIB");
        Start();
        Connect();
        Set("TextBoxClCommand", "CRTLIB LIB(MYLIB)");
        Click("buttonClCommand_Click");
        Assert.Contains("Command success: False", Text("textBoxResponses"));
        Assert.Contains("CPF Message Count: 1", Text("textBoxResponses"));
        Assert.Contains("Library MYLIB already exists.", Text("textBoxResponses"));

        // {2} points past the two values filled in; the test expects one box and an emptied
        // response box, with no command run.
        Set("TextBoxClCommand", "CRTLIB LIB({2})");
        Click("buttonClCommand_Click");
        Assert.Equal(1, boxes);
        Assert.Equal("", Text("textBoxResponses"));
    }

    [Fact]
    public void ClTemplatesSaveAndRestoreLibraryAndObjects()
    {
        string lib = Library("APPLIB");
        File.WriteAllText(Path.Combine(lib, "PGM1.PGM"), "program");
        File.WriteAllText(Path.Combine(lib, "DTA.DTAARA"), "data");
        // An empty save file for save to write its zip into.
        File.WriteAllText(Path.Combine(Library("SAVFLIB"), "APPLIB.FILE"), "");
        Start();
        Connect();
        Set("textBoxSaveFileLib", "SAVFLIB");
        Set("textBoxSaveFile", "APPLIB");
        string[] templates = { "saveLibrarySAVLIBToolStripMenuItem_Click", "restoreLibraryRSTLIBToolStripMenuItem_Click",
            "saveObjectSAVOBJToolStripMenuItem_Click", "restoreObjectRSTOBJToolStripMenuItem_Click" };
        // Each save template is followed by its restore template; between them PGM1 is deleted and
        // DTA changed, so the restore must bring both back, counted as 2 objects.
        for (int i = 0; i < templates.Length; i += 2)
        {
            Click(templates[i]);
            Assert.Matches(@"^C:\\ZALRIVIA\\APPLIB_\d{8}-\d{12}\.svf$", Text("textBoxPcFile"));
            Click("buttonClCommand_Click");
            File.Delete(Path.Combine(lib, "PGM1.PGM"));
            File.WriteAllText(Path.Combine(lib, "DTA.DTAARA"), "changed");
            Click(templates[i + 1]);
            Click("buttonClCommand_Click");

            Assert.Contains("2 objects restored to library APPLIB", Text("textBoxResponses"));
            Assert.Equal("program", File.ReadAllText(Path.Combine(lib, "PGM1.PGM")));
            Assert.Equal("data", File.ReadAllText(Path.Combine(lib, "DTA.DTAARA")));
        }
    }

    [Fact]
    public void SelectPcFileTakesSaveFileNameFromIt()
    {
        dialogFile = PcFile("mylib_20240101-0300.svf", 1);
        Start();
        Click("buttonSelectPcFile_Click");

        Assert.Equal(dialogFile, Text("textBoxPcFile"));
        // The expected save file name is the part before the underscore, upper-cased.
        Assert.Equal("MYLIB", Text("textBoxSaveFile"));
    }

    [Fact]
    public void OpenIniTransferSettingsFillsFields()
    {
        dialogFile = Path.Combine(root, "pc", "transfer.ini");
        // The [Other] section also has SAVEFILENAME; IniReadValue matches keys only under the
        // section asked for, so INIFILE is expected.
        File.WriteAllText(dialogFile, "[Other]\nSAVEFILENAME=WRONG\n[Setting]\nSAVEFILELIBRARY=INILIB\nSAVEFILENAME=INIFILE\nCLCOMMAND=CLRSAVF FILE({0}/{1})\n");
        Start();
        Click("openINITransferSettingsToolStripMenuItem_Click");

        Assert.Equal("INILIB", Text("textBoxSaveFileLib"));
        Assert.Equal("INIFILE", Text("textBoxSaveFile"));
        Assert.Equal("CLRSAVF FILE({0}/{1})", Text("TextBoxClCommand"));
        // The ini has no PCSAVEFILE key, for which IniReadValue returns "", and this fixed path is
        // expected.
        Assert.Equal("C:\\ZALRIVIA\\ZALRIVIA.SVF", Text("textBoxPcFile"));
    }

    [Fact]
    public void NameChecksAndNotConnectedRefuseBeforeAnyCommand()
    {
        string[] handlers = { "buttonCreateSaveFileLib_Click", "buttonCreateSaveFile_Click", "buttonUpload_Click", "buttonDownload_Click", "buttonClCommand_Click" };
        string pcFile = Path.Combine(root, "pc", "new.svf");
        Start();
        Set("textBoxPcFile", pcFile);
        Set("TextBoxClCommand", "CRTLIB LIB(X)");
        foreach (string handler in handlers)
        {
            Click(handler);
        }
        // Before Connect, each handler is expected to show exactly one box.
        Assert.Equal(handlers.Length, boxes);

        Connect();
        string[,] names = { { "TOOLONGLIB1", "SAVF" }, { "LIB", "TOOLONGSAV1" }, { " ", "SAVF" }, { "LIB", " " } };
        for (int i = 0; i < names.GetLength(0); i++)
        {
            Set("textBoxSaveFileLib", names[i, 0]);
            Set("textBoxSaveFile", names[i, 1]);
            //--Create Save File Library checks only the library name, in the even rows
            foreach (string handler in handlers.Take(4).Skip(i % 2))
            {
                // Reset per handler so each must show exactly one box and leave no "Running
                // command" line.
                boxes = 0;
                Click(handler);
                Assert.Equal(1, boxes);
                Assert.DoesNotContain("Running command", Text("textBoxResponses"));
            }
        }
        Set("TextBoxClCommand", " ");
        Click("buttonClCommand_Click");
        // A blank CL command is refused too; no downloaded file and no QSYS.LIB folder show
        // nothing ran.
        Assert.False(File.Exists(pcFile));
        Assert.False(Directory.Exists(Path.Combine(root, "TESTSYS", "QSYS.LIB")));
    }
}
