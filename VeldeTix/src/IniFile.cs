using System;
using System.IO;

namespace VeldeTix
{
    //--Reads an INI file of [Section] headers and Key=Value lines
    public class IniFile
    {
        private string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        //--Value of the key in the section, "" when the file, section or key is missing
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string cSection = "";
            foreach (string cLine in File.ReadAllLines(path))
            {
                string cText = cLine.Trim();
                int iEquals = cText.IndexOf('=');
                if (cText.StartsWith("[") && cText.EndsWith("]"))
                {
                    cSection = cText.Substring(1, cText.Length - 2).Trim();
                }
                else if (iEquals > 0 && String.Equals(cSection, Section, StringComparison.OrdinalIgnoreCase)
                    && String.Equals(cText.Substring(0, iEquals).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    return cText.Substring(iEquals + 1).Trim();
                }
            }
            return "";
        }
    }
}
