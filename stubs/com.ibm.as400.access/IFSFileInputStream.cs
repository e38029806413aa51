//-- Stand-in for com.ibm.as400.access.IFSFileInputStream, with only the members that FormMain
//-- calls: reads a file of the stand-in IBM i that AS400 signs on to.
using System.IO;

namespace com.ibm.as400.access
{
    public class IFSFileInputStream
    {
        private readonly FileStream stream;

        //--Fails when the file is missing
        public IFSFileInputStream(AS400 system, string path)
        {
            stream = new FileStream(system.localPath(path), FileMode.Open, FileAccess.Read);
        }

        //--Returns the count of bytes read, -1 at the end of the file
        public int read(byte[] data)
        {
            int count = stream.Read(data, 0, data.Length);
            return (count == 0 && data.Length > 0) ? -1 : count;
        }

        public void close()
        {
            stream.Close();
        }
    }
}
