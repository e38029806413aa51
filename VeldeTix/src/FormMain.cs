/*
 * Drives a Windows Forms tool that signs on to an IBM i system through the IBM Toolbox for Java
 * classes (AS400, CommandCall, IFSFile streams) and moves save files between a PC file and a *SAVF
 * object. Connect builds and authenticates the shared ibmi object and sets ibmiconnected. Every
 * button that talks to the host checks that flag first, then validates the library and save file
 * names, then either runs a CL command through RunCommand or copies bytes with
 * writeToIFSFileBuffered or readFromIFSFileBuffered, addressing the save file as
 * /QSYS.LIB/LIB.LIB/FILE.FILE. The helpers report failure through a return code plus the shared
 * _LastError string, which each helper clears on entry, so a caller must read it straight after
 * the call it belongs to. Field values start from the designer defaults and can then be replaced
 * from libraryinfo.ini at load, by the CL template menus or by an INI file picked later.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.ibm.as400.access;

using JalviDor.Properties;

using Microsoft.Win32;


namespace VeldeTix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Only builds the controls; saved INI values and settings are applied later in
        /// FormMain_Load.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        #region "Private Variables"
        /// <summary>
        /// Shared error text for the IFS helpers: writeToIFSFileBuffered, readFromIFSFileBuffered,
        /// getIFSFileInfo and fileexistsIFS each set it to empty on entry and to the exception
        /// message on failure, so it only describes the most recent helper call.
        /// </summary>
        private string _LastError = "";
        private string appTitle = "";
        /// <summary>
        /// Gate for every host action. It is set only after authenticate returns, and it is cleared
        /// by a failed connect or a completed disconnect; while it is false the upload, download,
        /// create and CL buttons throw "Not connected.".
        /// </summary>
        private bool ibmiconnected = false;
        //--ibm util
        private AS400 ibmi = null;
        /// <summary>
        /// Holds the CommandCall of the last RunCommand; a new one is made for each command and
        /// bound to the current ibmi.
        /// </summary>
        private CommandCall ibmicmd = null;
        /// <summary>
        /// Result of the last CommandCall.run, written to the results box by RunCommand but not
        /// part of its return value.
        /// </summary>
        private bool iRtncommand = false;
        //-- config setting useTimeStampInPCFile - settings property
        private bool useTimeStampInPCFile = true;
        /// <summary>
        /// CL templates filled by String.Format with {0} as the library and {1} as the save file
        /// name, both trimmed and upper-cased by the callers. For library XFER and file APPLIB this
        /// gives CRTSAVF FILE(XFER/APPLIB) AUT(*ALL).
        /// </summary>
        private string crtsavf = "CRTSAVF FILE({0}/{1}) AUT(*ALL)";
        /// <summary>
        /// Run before each upload so the copied bytes land in an empty save file.
        /// </summary>
        private string clrsavf = "CLRSAVF FILE({0}/{1})";
        private string dltf = "DLTF FILE({0}/{1}) ";
        /// <summary>
        /// Uses only {0}; the save file name that buttonCreateSaveFileLib_Click also passes does
        /// not appear in the text.
        /// </summary>
        private string crtlib = "CRTLIB LIB({0}) TEXT('Temp Save File Upload/Install Library') AUT(*ALL)";
        /// <summary>
        /// In the restore and save templates {1} is both the save file name and the library saved
        /// in it, so they fit a save file named after the library it holds: library XFER and file
        /// APPLIB give RSTLIB SAVLIB(APPLIB) DEV(*SAVF) SAVF(XFER/APPLIB) and so on.
        /// </summary>
        private string rstlib = "RSTLIB SAVLIB({1}) DEV(*SAVF) SAVF({0}/{1}) OPTION(*ALL) ALWOBJDIF(*ALL) MBROPT(*ALL)";
        private string rstobj = "RSTOBJ OBJ(*ALL) SAVLIB({1}) DEV(*SAVF) SAVF({0}/{1}) OPTION(*ALL) ALWOBJDIF(*ALL) MBROPT(*ALL)";
        /// <summary>
        /// CLEAR(*ALL) in the save templates lets the save replace whatever the target save file
        /// already contains.
        /// </summary>
        private string savobj = "SAVOBJ OBJ(*ALL) LIB({1}) DEV(*SAVF) SAVF({0}/{1}) TGTRLS(*CURRENT) SPLFDTA(*ALL) DTACPR(*DEV) CLEAR(*ALL)";
        private string savlib = "SAVLIB LIB({1}) DEV(*SAVF) SAVF({0}/{1}) TGTRLS(*CURRENT) SPLFDTA(*ALL) CLEAR(*ALL)";
        #endregion

        #region "Form event handlers"
        /// <summary>
        /// Ends the message loop through Application.Exit; any exception from it is ignored.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as buttonExit_Click, reached from the File menu.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.Exit();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the product name and version in an information box; any failure while building it
        /// is swallowed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The version is taken from the name of the entry assembly, that is the started
                // executable.
                Version appVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                String aboutMessage2 = Application.ProductName +
                Environment.NewLine + "Version " + appVersion.ToString() + Environment.NewLine +
                "Author: Example Developer" + Environment.NewLine +
                "Web: http://www.savefiletools.example" +
                Environment.NewLine + "Email: support@savefiletools.example";
                MessageBox.Show(aboutMessage2, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs once before any other handler can act, so the timestamp setting and the INI values
        /// are in place before a menu builds a PC file name or a button reads the fields.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                appTitle = Application.ProductName;
                // useTimeStampInPCFile is read only here, so a changed EnablePCFileTimeStamp
                // setting takes effect the next time the form loads.
                useTimeStampInPCFile = Settings.Default.EnablePCFileTimeStamp;
                StatusLabel1.Text = "Disconnected";
                StatusLabel1.ForeColor = Color.Red;
                //--Set initial values from saved ini file if exists
                string cINIFilePath = Application.StartupPath + "\\libraryinfo.ini";
                // The INI sits next to the executable;
                // openINITransferSettingsToolStripMenuItem_Click reads the same Setting keys from
                // a file the user picks.
                IniFile ini = new IniFile(cINIFilePath);
                string cSAVEFILELIBRARY = "";
                string cSAVEFILENAME = "";
                string cPCSAVEFILE = "";
                string cCLCOMMAND = "";

                cSAVEFILELIBRARY = ini.IniReadValue("Setting", "SAVEFILELIBRARY");
                // A value that is empty or all spaces keeps the designer default; a non-blank
                // value is used untrimmed, and the action handlers trim it later.
                if (cSAVEFILELIBRARY.Trim() != "")
                {
                    textBoxSaveFileLib.Text = cSAVEFILELIBRARY;
                }
                cSAVEFILENAME = ini.IniReadValue("Setting", "SAVEFILENAME");
                if (cSAVEFILENAME.Trim() != "")
                {
                    textBoxSaveFile.Text = cSAVEFILENAME;
                }
                cPCSAVEFILE = ini.IniReadValue("Setting", "PCSAVEFILE");
                if (cPCSAVEFILE.Trim() != "")
                {
                    // @@DATETIME becomes the current time, on a 24-hour clock, for example
                    // 20240101-150000000000 at 3 PM.
                    cPCSAVEFILE = cPCSAVEFILE.Replace("@@DATETIME", DateTime.Now.ToString("yyyyMMdd-HHmmssffffff"));
                    textBoxPcFile.Text = cPCSAVEFILE;
                }
                cCLCOMMAND = ini.IniReadValue("Setting", "CLCOMMAND");
                if (cCLCOMMAND.Trim() != "")
                {
                    TextBoxClCommand.Text = cCLCOMMAND;
                }
            }
            catch (Exception ex)
            {
                // An exception here stops the remaining INI reads; fields already set keep their
                // new values and the message is shown as a startup error.
                MessageBox.Show("Startup error: " + ex.Message, Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled and the wait cursor shown for the blocking sign-on;
                // finally restores both on every path, including the validation throws.
                buttonConnect.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                textBoxResponses.Text = "";

                //-- Scenario checks
                if (textBoxHost.Text.Trim() == "")
                {
                    // Validation errors are thrown so they reach the same catch as sign-on
                    // failures, which also marks the state as disconnected.
                    throw new Exception("IBM host name or IP address is required.");
                }
                if (textBoxUser.Text.Trim() == "")
                {
                    throw new Exception("User ID is required.");
                }
                if (textBoxPassword.Text.Trim() == "")
                {
                    throw new Exception("Password is required.");
                }

                // A new AS400 object is created on each connect. The previous one is disconnected
                // first.
                if (ibmi != null)
                    ibmi.disconnectAllServices();
                // A fresh AS400 object on each press makes edited host, user and password values
                // take effect. With setGuiAvailable(false) below, the toolbox cannot open its own
                // sign-on dialog, so bad credentials surface as exceptions. After a failed sign-on
                // ibmi still holds this object, but ibmiconnected stays false.
                ibmi = new AS400();
                //--Need to do this to prevent schedule connection errors for some reason.
                ibmi.setGuiAvailable(false);
                // Host, user and password are all trimmed, so leading or trailing spaces typed in
                // any field are not sent.
                ibmi.setSystemName(textBoxHost.Text.Trim());
                ibmi.setUserId(textBoxUser.Text.Trim());
                ibmi.setPassword(textBoxPassword.Text.Trim());
                // authenticate checks the credentials with the host and throws on rejection, which
                // lands in the catch; only after it returns is the connection marked usable.
                ibmi.authenticate(textBoxUser.Text.Trim(), textBoxPassword.Text.Trim());
                textBoxResponses.Text = textBoxResponses.Text + "Connected" + Environment.NewLine;
                ibmiconnected = true;
                StatusLabel1.Text = "Connected";
                StatusLabel1.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                // The failure goes to the results box and a dialog, and the status bar returns to
                // red Disconnected.
                textBoxResponses.Text = textBoxResponses.Text + "Not connected. Error: " + ex.Message + Environment.NewLine;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ibmiconnected = false;
                StatusLabel1.Text = "Disconnected";
                StatusLabel1.ForeColor = Color.Red;
            }
            finally
            {
                buttonConnect.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void buttonCreateSaveFileLib_Click(object sender, EventArgs e)
        {
            try
            {
                // Host actions share one shape: check ibmiconnected, lock the button, clear the
                // results box, validate, then run. A rejected name is thrown after the box is
                // cleared, so the box stays empty and only a dialog appears.
                if (ibmiconnected)
                {
                    buttonCreateSaveFileLib.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    textBoxResponses.Text = "";

                    //-- Scenario checks
                    if (textBoxSaveFileLib.Text.Trim() == "")
                    {
                        throw new Exception("Library name is required.");
                    }
                    // IBM i object names are limited to 10 characters. The check is on the trimmed
                    // text, so MYLIBRARY1 passes and MYLIBRARY12 is rejected before anything is
                    // sent.
                    if (textBoxSaveFileLib.Text.Trim().Length > 10)
                    {
                        throw new Exception("Library name can only be 10 characters.");
                    }

                    //--Create library
                    RunCommand(String.Format(crtlib, textBoxSaveFileLib.Text.Trim().ToUpper(), textBoxSaveFile.Text.Trim().ToUpper()));
                }
                else
                {
                    throw new Exception("Not connected.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                buttonCreateSaveFileLib.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the same checks as upload and download, in the same order: both names present, then
        /// each at most 10 characters, so an empty name is reported before a long one.
        /// </summary>
        private void buttonCreateSaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (ibmiconnected)
                {
                    buttonCreateSaveFile.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    textBoxResponses.Text = "";

                    //-- Scenario checks
                    if (textBoxSaveFileLib.Text.Trim() == "")
                    {
                        throw new Exception("Save file library name is required.");
                    }

                    if (textBoxSaveFile.Text.Trim() == "")
                    {
                        throw new Exception("Save file name is required.");
                    }

                    if (textBoxSaveFileLib.Text.Trim().Length > 10)
                    {
                        throw new Exception("Save file library name can only be 10 characters.");
                    }

                    if (textBoxSaveFile.Text.Trim().Length > 10)
                    {
                        throw new Exception("Save file name can only be 10 characters.");
                    }

                    // The return value of RunCommand is not checked; whether CRTSAVF worked is
                    // shown by the success flag and CPF messages it writes to the results box.
                    RunCommand(String.Format(crtsavf, textBoxSaveFileLib.Text.Trim().ToUpper(), textBoxSaveFile.Text.Trim().ToUpper()));
                }
                else
                {
                    throw new Exception("Not connected.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                buttonCreateSaveFile.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            try
            {
                if (ibmiconnected)
                {
                    buttonUpload.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    textBoxResponses.Text = "";

                    //-- Scenario checks
                    if (textBoxSaveFileLib.Text.Trim() == "")
                    {
                        throw new Exception("Save file library name is required.");
                    }

                    if (textBoxSaveFile.Text.Trim() == "")
                    {
                        throw new Exception("Save file name is required.");
                    }

                    if (textBoxSaveFileLib.Text.Trim().Length > 10)
                    {
                        throw new Exception("Save file library name can only be 10 characters.");
                    }

                    if (textBoxSaveFile.Text.Trim().Length > 10)
                    {
                        throw new Exception("Save file name can only be 10 characters.");
                    }


                    //-- File names
                    string sIFSFileToUpload = String.Format("/QSYS.LIB/{0}.LIB/{1}.FILE",
                        textBoxSaveFileLib.Text.Trim().ToUpper(),
                        textBoxSaveFile.Text.Trim().ToUpper());
                    //--Check PC file size to make sure it's > 0.
                    //--Our IFS file write utility will write a zero byte file on the IBMI if zero byte file is specified.
                    System.IO.FileInfo fi = new System.IO.FileInfo(textBoxPcFile.Text.Trim());
                    // FileInfo.Length throws for a missing PC file, which ends the upload in the
                    // catch before anything on the host changes. The IFS path above turns library
                    // xfer and file applib into /QSYS.LIB/XFER.LIB/APPLIB.FILE.
                    long lPCFileSize = fi.Length;
                    if (lPCFileSize == 0)
                    {
                        throw new Exception("File " + textBoxPcFile.Text + " appears to be 0 bytes. Upload cancelled.");
                    }
                    // If the lookup fails, the upload stops with the lookup error instead of
                    // skipping the replace prompt.
                    if (fileexistsIFS(sIFSFileToUpload))
                    {
                        // Answering No returns from inside the try, so finally still re-enables
                        // the button and restores the cursor, and the save file is left untouched.
                        var msgres = MessageBox.Show("Replace existing save file " + textBoxSaveFile.Text.Trim() + " in library " + textBoxSaveFileLib.Text.Trim(), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (msgres == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else if (_LastError != "")
                    {
                        // fileexistsIFS returned false here; a non-empty _LastError separates a
                        // failed lookup from a save file that does not exist. getIFSFileInfo
                        // catches its own errors, so this check is where a lookup failure
                        // surfaces.
                        throw new Exception(_LastError);
                    }

                    //--Make sure save file is cleared/0
                    RunCommand(String.Format(clrsavf, textBoxSaveFileLib.Text.Trim().ToUpper(), textBoxSaveFile.Text.Trim().ToUpper()));

                    //--Write local file to IFS use binary conversion so file AS400 expects CCSID 1252
                    long lResult = 0;
                    // CLRSAVF has run first, and its result is not checked. bReplaceFile is true,
                    // so the -2 return for an existing file cannot come back here; 0 means
                    // success, and -1 means _LastError holds the reason.
                    lResult = writeToIFSFileBuffered(textBoxPcFile.Text.Trim(), sIFSFileToUpload, true);
                    if (lResult == 0)
                    {
                        //-- Success
                        textBoxResponses.Text = textBoxResponses.Text + "File " + textBoxPcFile.Text +
                            " uploaded successfully to save file " + textBoxSaveFile.Text.Trim() + " in library " +
                            textBoxSaveFileLib.Text.Trim() + System.Environment.NewLine;
                    }
                    else
                    {
                        //-- Failed
                        throw new Exception(String.Format("Save file upload error. Error: {0}", _LastError));
                    }

                }
                else
                {
                    throw new Exception("Not connected.");
                }
            }

            catch (Exception ex)
            {
                // Every failure, including validation and "Not connected.", is added to the
                // results box and also shown in a dialog.
                textBoxResponses.Text = textBoxResponses.Text + "Upload error. Error: " + ex.Message + Environment.NewLine;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                buttonUpload.Enabled = true;
                this.Cursor = Cursors.Default;
            }

        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (ibmiconnected)
                {
                    buttonDownload.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    textBoxResponses.Text = "";

                    //-- Scenario checks
                    if (textBoxSaveFileLib.Text.Trim() == "")
                    {
                        throw new Exception("Save file library name is required.");
                    }

                    if (textBoxSaveFile.Text.Trim() == "")
                    {
                        throw new Exception("Save file name is required.");
                    }

                    if (textBoxSaveFileLib.Text.Trim().Length > 10)
                    {
                        throw new Exception("Save file library name can only be 10 characters.");
                    }

                    if (textBoxSaveFile.Text.Trim().Length > 10)
                    {
                        throw new Exception("Save file name can only be 10 characters.");
                    }

                    // This checks the trimmed path, the same one that the read below writes to.
                    if (File.Exists(textBoxPcFile.Text.Trim()))
                    {
                        // Answering No leaves the PC file unchanged; the return still runs
                        // finally.
                        var msgres = MessageBox.Show("Replace PC file " + textBoxPcFile.Text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (msgres == DialogResult.No)
                        {
                            return;
                        }
                    }


                    //-- File names
                    string sIFSFileToDownload = String.Format("/QSYS.LIB/{0}.LIB/{1}.FILE", 
                        textBoxSaveFileLib.Text.Trim().ToUpper(),
                        textBoxSaveFile.Text.Trim().ToUpper());

                    //--Read IFS file to local file use binary conversion so file AS400 expects CCSID 1252
                    long lResult = 0;
                    // A -1 result carries the helper's message in _LastError. An exception from
                    // opening the local file is not turned into -1; it comes straight into the
                    // catch below.
                    lResult = readFromIFSFileBuffered(sIFSFileToDownload, textBoxPcFile.Text.Trim());
                    if (lResult == 0)
                    {
                        //-- Success
                        textBoxResponses.Text = textBoxResponses.Text + "Save file " + textBoxSaveFile.Text.Trim().ToUpper() +
                            " in library " + textBoxSaveFileLib.Text.Trim().ToUpper() + " downloaded successfully to file " +
                            textBoxPcFile.Text + System.Environment.NewLine;
                    }
                    else
                    {
                        //-- Failed
                        throw new Exception(String.Format("Save file download error. Error: {0}", _LastError));
                    }
                    //--Check zero byte size
                    System.IO.FileInfo fi = new System.IO.FileInfo(textBoxPcFile.Text.Trim());
                    // Reached only after a read whose size check matched the host length, so a
                    // 0-byte file here means the save file itself reported 0 bytes; this is logged
                    // as a warning, not an error.
                    long lPCFileSize = fi.Length;
                    if (lPCFileSize == 0)
                    {
                        textBoxResponses.Text = textBoxResponses.Text + "WARNING: Downloaded save file " + textBoxPcFile.Text +
                            " appears to be 0 bytes." + System.Environment.NewLine;
                    }

                }
                else
                {
                    throw new Exception("Not connected.");
                }
            }

            catch (Exception ex)
            {
                textBoxResponses.Text = textBoxResponses.Text + "Download error. Error: " + ex.Message + Environment.NewLine;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                buttonDownload.Enabled = true;
                this.Cursor = Cursors.Default;
            }

        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                // This throws a NullReferenceException if Connect was never pressed, and the error
                // is shown as a disconnect error. ibmiconnected is reset here, so later actions
                // are refused until Connect is pressed again.
                ibmi.disconnectAllServices();
                ibmiconnected = false;
                textBoxResponses.Text = textBoxResponses.Text + "Disconnected" + Environment.NewLine;
                StatusLabel1.Text = "Disconnected";
                StatusLabel1.ForeColor = Color.Red;
            }
            catch (Exception ex)
            {
                // Errors here go only to the results box, with no dialog; ibmiconnected and the
                // status bar keep their previous values.
                textBoxResponses.Text = textBoxResponses.Text + "Disconnect error: " + ex.Message + Environment.NewLine;
            }
        }
        #endregion

        //-- Helper Functions
        #region "Helper Functions"
        //--Simple run CL Command
        private bool RunCommand(string strCommand)
        {
            // Runs one CL command on the signed-on ibmi and logs the command, the toolbox success
            // flag and every returned message with ID, text, type and severity. It returns true
            // whenever no exception occurred, even if run reported false, and false after logging
            // an exception, so the log is where a command's real outcome shows.
            try
            {
                ibmicmd = new CommandCall();
                ibmicmd.setSystem(ibmi);
                textBoxResponses.Text = textBoxResponses.Text + "Running command: " + strCommand + System.Environment.NewLine;
                iRtncommand = ibmicmd.run(strCommand);
                Console.WriteLine("Command success: " + iRtncommand.ToString());
                textBoxResponses.Text = textBoxResponses.Text + "Command success: " + iRtncommand.ToString() + System.Environment.NewLine;
                // Messages are listed whether the command succeeded or not, so the reason a
                // command failed appears here.
                AS400Message[] Messagelist = ibmicmd.getMessageList();
                textBoxResponses.Text = textBoxResponses.Text + "CPF Message Count: " + Messagelist.Length + System.Environment.NewLine;
                foreach (AS400Message msg in Messagelist)
                {
                    textBoxResponses.Text = textBoxResponses.Text + "Cpf Msg: " + msg.getID().ToString()
                        + " Text: " + msg.getText().ToString() + " Type: "
                        + msg.getType().ToString() + " Severity: "
                        + msg.getSeverity().ToString() + System.Environment.NewLine;
                }
                return true;
            }
            catch (Exception ex)
            {
                textBoxResponses.Text = textBoxResponses.Text + "Run command error: " + ex.Message + System.Environment.NewLine;
                return false;
            }
        }

        //--User select PC file
        private void buttonSelectPcFile_Click(object sender, EventArgs e)
        {
            // Picks a PC file and derives a save file name from it: the upper-cased name without
            // its extension is cut at the first '_' and then at the first '-'. MYLIB_<stamp>.SVF,
            // as built by the save menus, gives MYLIB, and APP-2.SVF gives APP. Split always
            // returns at least one element, so both length checks pass. The derived name is not
            // length-checked here; the action buttons do that. Cancelling changes nothing.
            try
            {
                OpenFileDialog fileDlg = new OpenFileDialog();

                fileDlg.DereferenceLinks = false;
                fileDlg.InitialDirectory = Application.StartupPath;
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    textBoxPcFile.Text = fileDlg.FileName;
                    textBoxSaveFile.Text = System.IO.Path.GetFileNameWithoutExtension(textBoxPcFile.Text.Trim().ToUpper());
                    char[] delimiter = { '_' };
                    string[] subStrings;
                    subStrings = textBoxSaveFile.Text.Split(delimiter);
                    if (subStrings.Length >= 1)
                    {
                        textBoxSaveFile.Text = subStrings[0];
                    }
                    char[] delimiter2 = { '-' };
                    string[] subStrings2;
                    subStrings2 = textBoxSaveFile.Text.Split(delimiter2);
                    if (subStrings2.Length >= 1)
                    {
                        textBoxSaveFile.Text = subStrings2[0];
                    }

                    textBoxResponses.Text = textBoxResponses.Text + "PC file set to: " + textBoxPcFile.Text + System.Environment.NewLine;
                    textBoxResponses.Text = textBoxResponses.Text + "Save file set to: " + textBoxSaveFile.Text + System.Environment.NewLine;
                }


            }
            catch (Exception) { }
        }


        //--Optimal IFS write to file from PC function combined with savef creation parms
        public long writeToIFSFileBuffered(string sFromPCFileName, string sToIFSFileName, bool bReplaceFile, int buffersize = 64000)
        {
            // Copies a PC file to an IFS path in buffersize chunks, then checks the host size.
            // Returns 0 on success, -2 without writing when the target exists and bReplaceFile is
            // false, and -1 with _LastError set on any exception, including a size mismatch. A
            // failed lookup reports FileExists false, so the write is still attempted.
            IFSFileOutputStream ifsoutstream = null;
            IFSFileInfo f;
            _LastError = "";


            try
            {

                //--See if file exists
                f = getIFSFileInfo(sToIFSFileName);

                //--If file exists and replace is false then return -2
                if ((f.FileExists == true) & (bReplaceFile == false))
                {
                    ifsoutstream = null;
                    return -2;
                }

                //--Read filestream byte buffer
                System.IO.FileStream stream1 = System.IO.File.Open(sFromPCFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The inner finally disposes the PC stream on every way out of the copy; disposing
                // after the explicit Close has no further effect.
                try
                {
                    long lstreamsize;
                    long lstreamread;
                    lstreamsize = stream1.Length;
                    byte[] inbuffer = new byte[buffersize];
                    long ilength = 0;

                    //--Create IFS file for writing
                    ifsoutstream = new IFSFileOutputStream(ibmi, sToIFSFileName, 1252);

                    // Read returns the number of bytes placed in the buffer and 0 at end of file,
                    // which ends the loop; with the 64000 default a 150000-byte file is sent as
                    // 64000, 64000 and 22000 bytes.
                    ilength = stream1.Read(inbuffer, 0, buffersize);

                    while (ilength > 0)
                    {
                        ifsoutstream.write(inbuffer, 0, (int)ilength);
                        ilength = stream1.Read(inbuffer, 0, buffersize);
                    }

                    stream1.Close();
                    ifsoutstream.close();

                    //--After close verify size
                    f = getIFSFileInfo(sToIFSFileName);
                    // The size is read after the host stream is closed, so the finished file is
                    // measured. A lookup error gives FileSize -99999, which can never equal a file
                    // length, so it also fails the write.
                    lstreamread = f.FileSize;
                    if (lstreamsize != lstreamread)
                    {
                        throw new Exception("Local file " + sFromPCFileName + " size does not match new IFS file " +
                            sToIFSFileName + " after local file was written to IFS.");
                    }
                }
                finally
                {
                    if (stream1 != null)
                        stream1.Dispose();
                }

                return 0;
            }
            catch (Exception exx)
            {
                _LastError = exx.Message;
                return -1;
            }
            finally
            {
                if (ifsoutstream != null)
                    ifsoutstream.close();
                ifsoutstream = null;
            }
        }

        //--Write to PC file from IFS file using buffers
        private long readFromIFSFileBuffered(string sFromIFSFileName, string sToLocalPCFileName, int buffersize=64000)
        {
            // Copies an IFS file to a PC file in buffersize chunks and compares the PC file length
            // with the host length read before the copy. Returns 0 on success and -1 with
            // _LastError set on any error inside the try.
            byte[] bytes = new byte[buffersize];
            IFSFileInputStream ifsinputstream = null;
            IFSFile ifs;
            bool f;
            long lIFSFileSize;
            long lPCFileSize;
            // This is opened outside the try, so a bad local path throws straight to the caller
            // instead of returning -1. It is emptied only once the save file is open, so a failed
            // open leaves an existing PC file as it was. The finally block closes it on both
            // paths, and closing it a second time after the explicit close has no effect.
            System.IO.FileStream oStream = new System.IO.FileStream(sToLocalPCFileName, System.IO.FileMode.OpenOrCreate);
            _LastError = "";

            try
            {

                //--Determine if file exists and create instream
                ifsinputstream = new IFSFileInputStream(ibmi, sFromIFSFileName);
                ifs = new IFSFile(ibmi, sFromIFSFileName);

                //-see if file exists
                f = ifs.exists();
                // The host length is taken before the copy. IFSFileInputStream.read returns -1 at
                // end of data, which ends the loop just as 0 would.
                lIFSFileSize = ifs.length();
                oStream.SetLength(0);
                long lReadLength = 0;
                lReadLength = ifsinputstream.read(bytes);
                while (lReadLength > 0)
                {
                    oStream.Write(bytes, 0, (int)lReadLength);
                    lReadLength = ifsinputstream.read(bytes);
                }
                oStream.Close();
                ifsinputstream.close();
                
                //--After close verify size
                System.IO.FileInfo fi = new System.IO.FileInfo(sToLocalPCFileName);
                // FileInfo is created after oStream.Close, so Length counts every byte written.
                lPCFileSize = fi.Length;
                if (lIFSFileSize != lPCFileSize)
                {
                    throw new Exception("Local file " + sToLocalPCFileName + " size does not match new IFS file " +
                        sFromIFSFileName + " after IFS file was written to local file.");
                }
               
                return 0;
            }
            catch (Exception exx)
            {
                _LastError = exx.Message;
                return -1;
            }
            finally
            {
                oStream.Close();
                if (ifsinputstream != null)
                    ifsinputstream.close();
                ifsinputstream = null;
                ifs = null;
            }
        }

        //--Get IFS file info
        public IFSFileInfo getIFSFileInfo(string sIFSFileName)
        {
            // Looks up existence and size of an IFS path on the shared ibmi and does not throw. On
            // error it returns FileExists false, FileSize -99999 and the trimmed name, and leaves
            // the message in _LastError; callers tell a missing file from a failed lookup only by
            // _LastError or that size.
            IFSFile ifsFile;
            IFSFileInfo objFileInfo = new IFSFileInfo();
            _LastError = "";

            try
            {
                //--Check to see if file exists and info
                ifsFile = new IFSFile(ibmi, sIFSFileName);
                objFileInfo.FileExists = ifsFile.exists();
                objFileInfo.FileSize = ifsFile.length();
                objFileInfo.FileName = sIFSFileName;
                return objFileInfo;
            }
            catch (Exception ex)
            {
                _LastError = ex.Message;
                objFileInfo.FileName = sIFSFileName.Trim();
                objFileInfo.FileExists = false;
                objFileInfo.FileSize = -99999; //means error looking up file
                return objFileInfo;
            }
            finally
            {
                ifsFile = null;
            }
        }

        
        //--See if IFS file exists
        private bool fileexistsIFS(string sIFSFileName)
        {
            // Wraps getIFSFileInfo; a failed lookup comes back as false with _LastError set by
            // getIFSFileInfo.
            _LastError = "";
            try
            {
                IFSFileInfo objFileInfo;
                objFileInfo = getIFSFileInfo(sIFSFileName);
                return objFileInfo.FileExists;

            }
            catch (Exception ex)
            {
                _LastError = ex.Message;
                return false;
            }
        }
        #endregion

        private void buttonClCommand_Click(object sender, EventArgs e)
        {
            try
            {
                if (ibmiconnected)
                {
                    buttonClCommand.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    textBoxResponses.Text = "";

                    //-- Scenario checks
                    if (TextBoxClCommand.Text.Trim() == "")
                    {
                        throw new Exception("CL command is required.");
                    }

                    // The typed text is a String.Format pattern: {0} becomes the library and {1}
                    // the save file name, so templates from the menus or an INI file run with the
                    // current fields. A lone brace makes String.Format throw FormatException,
                    // which ends in the dialog. Only trailing spaces are removed before the
                    // command is sent.
                    RunCommand(String.Format(TextBoxClCommand.Text.TrimEnd(), textBoxSaveFileLib.Text.Trim().ToUpper(), textBoxSaveFile.Text.Trim().ToUpper()));
                }
                else
                {
                    throw new Exception("Not connected.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                buttonClCommand.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void restoreLibraryRSTLIBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only fills the command box; nothing runs until Run CL Command is pressed, so the
                // text can be edited first. Names are upper-cased and trimmed here but not
                // length-checked.
                TextBoxClCommand.Text = String.Format(rstlib, textBoxSaveFileLib.Text.ToUpper().Trim(), textBoxSaveFile.Text.ToUpper().Trim());
            }
            catch (Exception) { }
        }

        private void saveLibrarySAVLIBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The save templates also set the PC file to a name under a fixed folder built
                // from the save file name. With timestamps on, APPLIB becomes APPLIB_ plus a
                // yyyyMMdd-HHmmssffffff stamp plus .svf; with them off it becomes APPLIB.svf. The
                // '_' is where buttonSelectPcFile_Click cuts to get the save file name back.
                TextBoxClCommand.Text = String.Format(savlib, textBoxSaveFileLib.Text.ToUpper().Trim(), textBoxSaveFile.Text.ToUpper().Trim());
                //--Set pc file with date value
                if (useTimeStampInPCFile == true)
                {
                    //--User TimeStamp value
                    textBoxPcFile.Text = "C:\\ZALRIVIA\\" + textBoxSaveFile.Text.ToUpper().Trim() + "_" +
                        DateTime.Now.ToString("yyyyMMdd-HHmmssffffff") + ".svf";
                }
                else
                {
                    //--no timestamp
                    textBoxPcFile.Text = "C:\\ZALRIVIA\\" + textBoxSaveFile.Text.ToUpper().Trim() + ".svf";
                }
            }
            catch (Exception) { }
        }

        private void restoreObjectRSTOBJToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the RSTLIB template but restores the saved objects with RSTOBJ; neither
                // restore template changes the PC file field.
                TextBoxClCommand.Text = String.Format(rstobj, textBoxSaveFileLib.Text.ToUpper().Trim(), textBoxSaveFile.Text.ToUpper().Trim());
            }
            catch (Exception) { }
        }

        private void saveObjectSAVOBJToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds the PC file name the same way as
                // saveLibrarySAVLIBToolStripMenuItem_Click, but fills in the SAVOBJ template.
                TextBoxClCommand.Text = String.Format(savobj, textBoxSaveFileLib.Text.ToUpper().Trim(), textBoxSaveFile.Text.ToUpper().Trim());
                //--Set pc file with date value
                if (useTimeStampInPCFile == true)
                {
                    //--User TimeStamp value
                    textBoxPcFile.Text = "C:\\ZALRIVIA\\" + textBoxSaveFile.Text.ToUpper().Trim() + "_" +
                        DateTime.Now.ToString("yyyyMMdd-HHmmssffffff") + ".svf";
                }
                else
                {
                    //--no timestamp
                    textBoxPcFile.Text = "C:\\ZALRIVIA\\" + textBoxSaveFile.Text.ToUpper().Trim() + ".svf";
                }
            }
            catch (Exception) { }
        }

        private void openINITransferSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the same Setting keys as FormMain_Load from a file the user picks, with
                // the same rules: blank values keep the current text, and @@DATETIME in PCSAVEFILE
                // becomes the current timestamp. Errors are swallowed with no message, so a bad
                // file can leave the fields unchanged or only partly updated.
                OpenFileDialog fileDlg = new OpenFileDialog();

                fileDlg.DereferenceLinks = false;
                fileDlg.InitialDirectory = Application.StartupPath;
                fileDlg.Filter = "ini transfer setting files (*.ini)|*.ini|All files (*.*)|*.*";
                fileDlg.FilterIndex = 1;


                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    string cINIFilePath = fileDlg.FileName;
                    //--Set values from selected ini file
                    IniFile ini = new IniFile(cINIFilePath);
                    string cSAVEFILELIBRARY = "";
                    string cSAVEFILENAME = "";
                    string cPCSAVEFILE = "";
                    string cCLCOMMAND = "";

                    cSAVEFILELIBRARY = ini.IniReadValue("Setting", "SAVEFILELIBRARY");
                    if (cSAVEFILELIBRARY.Trim() != "")
                    {
                        textBoxSaveFileLib.Text = cSAVEFILELIBRARY;
                    }
                    cSAVEFILENAME = ini.IniReadValue("Setting", "SAVEFILENAME");
                    if (cSAVEFILENAME.Trim() != "")
                    {
                        textBoxSaveFile.Text = cSAVEFILENAME;
                    }
                    cPCSAVEFILE = ini.IniReadValue("Setting", "PCSAVEFILE");
                    if (cPCSAVEFILE.Trim() != "")
                    {
                        cPCSAVEFILE = cPCSAVEFILE.Replace("@@DATETIME", DateTime.Now.ToString("yyyyMMdd-HHmmssffffff"));
                        textBoxPcFile.Text = cPCSAVEFILE;
                    }
                    cCLCOMMAND = ini.IniReadValue("Setting", "CLCOMMAND");
                    if (cCLCOMMAND.Trim() != "")
                    {
                        TextBoxClCommand.Text = cCLCOMMAND;
                    }
                }

            }
            catch (Exception) { }
        }

        private void docsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the documentation page with the shell's default handler; failures are
                // ignored.
                System.Diagnostics.Process.Start("http://www.savefiletools.example/utils/ibmisavefiletransferutiliity.htm");
            }
            catch (Exception) { }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands the executable's .config path to Notepad; a failure to start it is
                // ignored.
                System.Diagnostics.Process.Start("notepad.exe", Application.ExecutablePath + ".config");
            }
            catch (Exception) { }
        }
    }
}
