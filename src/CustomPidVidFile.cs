/*
 * Keeps a list of VID/PID pairs in a text file named VidPidConfig.ini inside the directory given
 * by MouseImageFile.GetFIleDirectory. GetPidVidConfigFIleName creates that file empty when it is
 * absent, so LoadAllPidVid and SaveAllPidVid can both open it by path. Loading turns each valid
 * line into an 8-character uppercase key, 4 VID digits then 4 PID digits. Saving writes each key
 * back as one "VID=xxxx PID=yyyy" line, the form that loading parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using AlteDor.AddPid;

namespace AlteDor
{
    public class CustomPidVidFile
    {
        /// <summary>
        /// Upper- and lower-case hex digits are both accepted; loading uppercases them afterwards.
        /// </summary>
        private static IList<char> HexSet = new List<char>()
        { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'a', 'b', 'c', 'd', 'e', 'f' };

        public static string GetPidVidConfigFIleName()
        {
            string path = MouseImageFile.GetFIleDirectory() + "\\VidPidConfig.ini";
            if (!File.Exists(path))
            {
                using (File.Create(path)) { }
            }
            return path;
        }

        /// <summary>
        /// Scans every character and returns false at the first one not in HexSet.
        /// </summary>
        public static bool IsIHexString(string hex)
        {
            for (int i = 0; i < hex.Length; i++)
            {
                char chr = hex[i];
                if (!HexSet.Contains(chr))
                {
                    return false;
                }
            }
            return true;
        }

        public static List<string> LoadAllPidVid()
        {
            List<string> vidPidList = new List<string>();
            try
            {
                using (FileStream fs = new FileStream(GetPidVidConfigFIleName(), FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // With all spaces removed, "VID=1a2b PID=3C4D" becomes
                            // "VID=1a2bPID=3C4D", 16 characters, so the digits sit at offsets 4
                            // and 12.
                            line = line.Replace(" ", "");
                            if (line.Length == 16)
                            {
                                string vid = line.Substring(4, 4);
                                string pid = line.Substring(12, 4);
                                if (IsIHexString(vid) && IsIHexString(pid))
                                {
                                    // The example gives "1A2B3C4D"; lines of any other length or
                                    // with a non-hex digit are skipped without notice.
                                    vidPidList.Add(vid.ToUpper() + pid.ToUpper());
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            // A read error leaves the list holding only the lines parsed before it.
            return vidPidList;
        }

        public static void SaveAllPidVid(List<string> vidPidList)
        {
            string path = GetPidVidConfigFIleName();
            // The file is cut to zero length first, so the appending writer below starts on an
            // empty file.
            FileStream fileStream = File.Open(path, FileMode.OpenOrCreate, FileAccess.Write);
            fileStream.Seek(0, SeekOrigin.Begin);
            fileStream.SetLength(0);
            fileStream.Close();
            
            StreamWriter writer = new StreamWriter(path, true, Encoding.GetEncoding("gb2312"));
            for (int i = 0; i < vidPidList.Count; i++)
            {
                // Each entry must have at least 8 characters, or Substring throws; the first 4 are
                // the VID and the next 4 the PID.
                string str = "VID=" + vidPidList[i].Substring(0, 4).ToUpper() + " PID=" + vidPidList[i].Substring(4, 4).ToUpper();
                writer.WriteLine(str);
            }
            writer.Flush();
            writer.Close();
        }
    }
}
