//-- Stand-in for com.ibm.as400.access.AS400, with only the members that FormMain calls.
//-- It signs on to a stand-in IBM i: the folder $IBMI_HOME/<system name> on this machine
//-- (IBMI_HOME defaults to ~/ibmi), whose file "users" holds one "USER PASSWORD" line per
//-- user profile, and whose folder QSYS.LIB holds the libraries as <LIB>.LIB folders.
using System;
using System.IO;

namespace com.ibm.as400.access
{
    public class AS400
    {
        private string systemName = "";
        private string userId = "";
        private string password = "";
        //--Folder of the system while signed on, else null
        private string signedOnFolder = null;

        public void setGuiAvailable(bool guiAvailable)
        {
        }

        public void setSystemName(string systemName)
        {
            this.systemName = systemName;
        }

        public void setUserId(string userId)
        {
            this.userId = userId;
        }

        public void setPassword(string password)
        {
            this.password = password;
        }

        //--Checks the user and password on the system; throws when they are refused
        public bool authenticate(string userId, string password)
        {
            signOn(userId, password);
            return true;
        }

        //--Ends the sign-on; the next command or IFS call signs on again
        public void disconnectAllServices()
        {
            signedOnFolder = null;
        }

        //--Signs on with the stored system, user and password when not signed on, and maps an
        //--IFS path such as /QSYS.LIB/LIB.LIB/F.FILE onto the system's folder
        internal string localPath(string ifsPath)
        {
            if (signedOnFolder == null)
            {
                signedOnFolder = signOn(userId, password);
            }
            return Path.Combine(signedOnFolder, ifsPath.TrimStart('/'));
        }

        private string signOn(string userId, string password)
        {
            string home = Environment.GetEnvironmentVariable("IBMI_HOME");
            if (String.IsNullOrEmpty(home))
            {
                home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "ibmi");
            }
            string folder = Path.Combine(home, systemName);
            string usersFile = Path.Combine(folder, "users");
            if (!File.Exists(usersFile))
            {
                throw new IOException("System " + systemName + " is not known.");
            }
            foreach (string line in File.ReadAllLines(usersFile))
            {
                string[] fields = line.Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 0 && String.Equals(fields[0], userId, StringComparison.OrdinalIgnoreCase))
                {
                    if (fields.Length == 2 && fields[1] == password)
                    {
                        return folder;
                    }
                    throw new UnauthorizedAccessException("Password is not correct for user profile " + userId.ToUpper() + ".");
                }
            }
            throw new UnauthorizedAccessException("User profile " + userId.ToUpper() + " does not exist.");
        }
    }
}
