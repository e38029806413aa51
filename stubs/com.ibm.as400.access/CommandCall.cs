//-- Stand-in for com.ibm.as400.access.CommandCall, with only the members that FormMain calls. It
//-- carries out the CL commands that FormMain builds on the stand-in IBM i that AS400 signs on
//-- to: CRTLIB, CRTSAVF, CLRSAVF, DLTF, SAVLIB, SAVOBJ, RSTLIB and RSTOBJ. A library is a folder
//-- QSYS.LIB/<LIB>.LIB, its objects are the files in it, and a save file <NAME>.FILE holds the
//-- objects saved into it as a zip archive.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace com.ibm.as400.access
{
    public class CommandCall
    {
        //--Keywords that each command takes
        private static readonly Dictionary<string, string[]> keywords = new Dictionary<string, string[]>
        {
            { "CRTLIB", new string[] { "LIB", "TEXT", "AUT" } },
            { "CRTSAVF", new string[] { "FILE", "TEXT", "AUT" } },
            { "CLRSAVF", new string[] { "FILE" } },
            { "DLTF", new string[] { "FILE" } },
            { "SAVLIB", new string[] { "LIB", "DEV", "SAVF", "TGTRLS", "SPLFDTA", "DTACPR", "CLEAR" } },
            { "SAVOBJ", new string[] { "OBJ", "LIB", "DEV", "SAVF", "TGTRLS", "SPLFDTA", "DTACPR", "CLEAR" } },
            { "RSTLIB", new string[] { "SAVLIB", "DEV", "SAVF", "OPTION", "ALWOBJDIF", "MBROPT" } },
            { "RSTOBJ", new string[] { "OBJ", "SAVLIB", "DEV", "SAVF", "OPTION", "ALWOBJDIF", "MBROPT" } },
        };
        private static readonly Regex commandName = new Regex(@"^\s*([A-Za-z][A-Za-z0-9]*)");
        private static readonly Regex parameter = new Regex(@"\G\s+([A-Za-z][A-Za-z0-9]*)\(((?:'[^']*'|[^()'])*)\)");
        private static readonly Regex objectName = new Regex(@"^[A-Z$#@][A-Z0-9$#@_.]{0,9}$");

        private AS400 system;
        private List<AS400Message> messages = new List<AS400Message>();
        private Dictionary<string, string> parameters;
        //--Folder QSYS.LIB of the system that the command runs on
        private string libraries;

        public void setSystem(AS400 system)
        {
            this.system = system;
        }

        //--Messages of the last run
        public AS400Message[] getMessageList()
        {
            return messages.ToArray();
        }

        //--Returns true when the command succeeded and false when it failed; throws when the
        //--sign-on is refused
        public bool run(string command)
        {
            messages = new List<AS400Message>();
            libraries = system.localPath("/QSYS.LIB");
            try
            {
                execute(parse(command));
                return true;
            }
            catch (CommandFailedException)
            {
                return false;
            }
        }

        private class CommandFailedException : Exception
        {
        }

        private void fail(string id, string text)
        {
            messages.Add(new AS400Message(id, text, AS400Message.ESCAPE, 40));
            throw new CommandFailedException();
        }

        private void complete(string id, string text)
        {
            messages.Add(new AS400Message(id, text, AS400Message.COMPLETION, 0));
        }

        //--Reads the command name and its KEYWORD(value) parameters; values are upper-cased
        //--unless quoted
        private string parse(string command)
        {
            Match match = commandName.Match(command);
            string name = match.Groups[1].Value.ToUpper();
            if (!match.Success || !keywords.ContainsKey(name))
            {
                fail("CPD0030", "Command " + command.Trim().Split(' ')[0].ToUpper() + " in library *LIBL not found.");
            }
            parameters = new Dictionary<string, string>();
            int position = match.Length;
            for (match = parameter.Match(command, position); match.Success; match = match.NextMatch())
            {
                string keyword = match.Groups[1].Value.ToUpper();
                if (Array.IndexOf(keywords[name], keyword) < 0)
                {
                    fail("CPD0043", "Keyword " + keyword + " not valid for command " + name + ".");
                }
                string value = match.Groups[2].Value.Trim();
                parameters[keyword] = value.StartsWith("'") ? value.Trim('\'') : value.ToUpper();
                position = match.Index + match.Length;
            }
            if (command.Substring(position).Trim() != "")
            {
                fail("CPD0013", "Parameter " + command.Substring(position).Trim() + " not valid for command " + name + ".");
            }
            return name;
        }

        private void execute(string name)
        {
            string[] file;
            switch (name)
            {
                case "CRTLIB":
                    string lib = objectValue("LIB");
                    if (Directory.Exists(library(lib, false)))
                    {
                        fail("CPF2111", "Library " + lib + " already exists.");
                    }
                    Directory.CreateDirectory(library(lib, false));
                    complete("CPC2102", "Library " + lib + " created.");
                    break;
                case "CRTSAVF":
                    file = qualified("FILE");
                    File.WriteAllBytes(saveFile(file, false), new byte[0]);
                    complete("CPC9801", "Save file " + file[1] + " created in library " + file[0] + ".");
                    break;
                case "CLRSAVF":
                    file = qualified("FILE");
                    File.WriteAllBytes(saveFile(file, true), new byte[0]);
                    complete("CPC3701", "Save file " + file[1] + " in library " + file[0] + " cleared.");
                    break;
                case "DLTF":
                    file = qualified("FILE");
                    File.Delete(saveFile(file, true));
                    complete("CPC2191", "File " + file[1] + " in library " + file[0] + " deleted.");
                    break;
                case "SAVLIB":
                    save("*ALL", objectValue("LIB"));
                    break;
                case "SAVOBJ":
                    save(objects(), objectValue("LIB"));
                    break;
                case "RSTLIB":
                    restore("*ALL", objectValue("SAVLIB"), true);
                    break;
                case "RSTOBJ":
                    restore(objects(), objectValue("SAVLIB"), false);
                    break;
            }
        }

        //--Writes the library's objects, all or the one named, into the save file as a zip,
        //--leaving out the save file itself
        private void save(string obj, string lib)
        {
            string folder = library(lib, true);
            string[] savf = qualified("SAVF");
            string target = saveFile(savf, true);
            device();
            MemoryStream data = new MemoryStream();
            int count = 0;
            using (ZipArchive zip = new ZipArchive(data, ZipArchiveMode.Create, true))
            {
                foreach (string objectFile in Directory.GetFiles(folder))
                {
                    if (objectFile != target && selected(obj, objectFile))
                    {
                        using (Stream entry = zip.CreateEntry(Path.GetFileName(objectFile)).Open())
                        using (FileStream source = File.OpenRead(objectFile))
                        {
                            source.CopyTo(entry);
                        }
                        count++;
                    }
                }
            }
            File.WriteAllBytes(target, data.ToArray());
            complete("CPC3722", count + " objects saved from library " + lib + " to save file " + savf[1] + " in " + savf[0] + ".");
        }

        //--Restores the save file's objects, all or the one named, into the library, replacing
        //--them; RSTLIB creates the library when it is missing
        private void restore(string obj, string lib, bool createLibrary)
        {
            string[] savf = qualified("SAVF");
            string source = saveFile(savf, true);
            device();
            string folder = library(lib, !createLibrary);
            int count = 0;
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(File.ReadAllBytes(source)), ZipArchiveMode.Read))
                {
                    Directory.CreateDirectory(folder);
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (selected(obj, entry.Name))
                        {
                            using (Stream data = entry.Open())
                            using (FileStream target = File.Create(Path.Combine(folder, entry.Name)))
                            {
                                data.CopyTo(target);
                            }
                            count++;
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                fail("CPF3782", "File " + savf[1] + " in " + savf[0] + " holds no saved objects.");
            }
            complete("CPC3703", count + " objects restored to library " + lib + " from save file " + savf[1] + " in " + savf[0] + ".");
        }

        private static bool selected(string obj, string objectFile)
        {
            return obj == "*ALL" || Path.GetFileNameWithoutExtension(objectFile).ToUpper() == obj;
        }

        //--Value of a parameter that the command needs
        private string value(string keyword)
        {
            string value;
            if (!parameters.TryGetValue(keyword, out value) || value == "")
            {
                fail("CPD0071", "Required parameter " + keyword + " omitted.");
            }
            return value;
        }

        //--Object name given in a parameter
        private string objectValue(string keyword)
        {
            return checkedName(keyword, value(keyword));
        }

        private string checkedName(string keyword, string name)
        {
            if (!objectName.IsMatch(name))
            {
                fail("CPD0078", "Value '" + name + "' for parameter " + keyword + " not a valid name.");
            }
            return name;
        }

        //--OBJ: *ALL or an object name
        private string objects()
        {
            string obj = value("OBJ");
            return obj == "*ALL" ? obj : checkedName("OBJ", obj);
        }

        //--Library and name of a qualified parameter LIB/NAME
        private string[] qualified(string keyword)
        {
            string[] names = value(keyword).Split('/');
            if (names.Length != 2)
            {
                fail("CPD0078", "Value '" + value(keyword) + "' for parameter " + keyword + " must be LIBRARY/NAME.");
            }
            checkedName(keyword, names[0]);
            checkedName(keyword, names[1]);
            return names;
        }

        private void device()
        {
            if (value("DEV") != "*SAVF")
            {
                fail("CPD0084", "Value '" + value("DEV") + "' for parameter DEV not valid; only *SAVF is.");
            }
        }

        //--Folder of a library; fails when it must exist and is missing
        private string library(string lib, bool mustExist)
        {
            string folder = Path.Combine(libraries, lib + ".LIB");
            if (mustExist && !Directory.Exists(folder))
            {
                fail("CPF2110", "Library " + lib + " not found.");
            }
            return folder;
        }

        //--Save file of a qualified name; fails when its library is missing, or when it exists
        //--and must not, or the other way round
        private string saveFile(string[] names, bool mustExist)
        {
            string file = Path.Combine(library(names[0], true), names[1] + ".FILE");
            if (File.Exists(file) != mustExist)
            {
                fail(mustExist ? "CPF9812" : "CPF5813", "File " + names[1] + " in library " + names[0] + (mustExist ? " not found." : " already exists."));
            }
            return file;
        }
    }
}
