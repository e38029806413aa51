namespace VeldeTix
{
    //--What getIFSFileInfo finds of an IFS file
    public class IFSFileInfo
    {
        public string FileName { get; set; }
        public bool FileExists { get; set; }
        public long FileSize { get; set; }
    }
}
