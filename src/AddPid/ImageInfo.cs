/*
 * Holds one parsed product image name: its CID and PID as text, the model name, and the path or
 * name it came from.
 */
namespace AlteDor.AddPid
{
    public class ImageInfo
    {
        public string Cid;
        public string Pid;
        public string fileName;
        public string productName;
        public ImageInfo(string _Cid, string _Pid, string _productName, string _fileName)
        {
            Cid = _Cid;
            Pid = _Pid;
            productName = _productName;
            fileName = _fileName;
        }
    }
}
