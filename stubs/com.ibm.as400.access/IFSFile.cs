//-- Stand-in for com.ibm.as400.access.IFSFile, with only the members that FormMain calls: a file
//-- of the stand-in IBM i that AS400 signs on to.
using System.IO;

namespace com.ibm.as400.access
{
    public class IFSFile
    {
        private readonly AS400 system;
        private readonly string path;

        public IFSFile(AS400 system, string path)
        {
            this.system = system;
            this.path = path;
        }

        public bool exists()
        {
            return File.Exists(system.localPath(path));
        }

        //--Size in bytes, 0 when the file is missing
        public long length()
        {
            FileInfo file = new FileInfo(system.localPath(path));
            return file.Exists ? file.Length : 0;
        }
    }
}
