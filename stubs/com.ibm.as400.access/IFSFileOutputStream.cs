//-- Stand-in for com.ibm.as400.access.IFSFileOutputStream, with only the members that FormMain
//-- calls: creates or replaces a file of the stand-in IBM i that AS400 signs on to.
using System.IO;

namespace com.ibm.as400.access
{
    public class IFSFileOutputStream
    {
        private readonly FileStream stream;

        //--Fails when the file's library is missing. The bytes are written as they are, so the
        //--CCSID changes nothing.
        public IFSFileOutputStream(AS400 system, string path, int ccsid)
        {
            stream = new FileStream(system.localPath(path), FileMode.Create, FileAccess.Write);
        }

        public void write(byte[] data, int offset, int count)
        {
            stream.Write(data, offset, count);
        }

        public void close()
        {
            stream.Close();
        }
    }
}
