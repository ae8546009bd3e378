/*
 * Manages a MouseImage folder under the program directory, holding product images named
 * "CID-n_PID-n_model.ext", and a config.ini in it whose first line names the default image.
 * CheckImageFileName is the parser the other methods rely on: GetCid, GetPid and GetProductName
 * re-parse a name through it, and LoadAllProduct and CheckProductFileName run it over every file
 * that decodes as an image. LoadDefaultImageFile stores the default's CID, PID and model in the
 * shared static fields. mouseImageCopy names new copies from that stored Cid, so it depends on an
 * earlier load. Most failures become null, 0 or " " rather than exceptions.
 */
using AlteDor.MessagBox;
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace AlteDor.AddPid
{
    class MouseImageFile
    {
        //格式：CID-12_PID-34_产品型号.png
     
        public static byte Cid = 0;
        public static byte Pid = 0;
        /// <summary>
        /// Stays " " when the name in config.ini can't be split into a model.
        /// </summary>
        public static string productName=" ";//用于显示设备型号，提取于图片文件名
        //获取当前图片文件夹路径
        public static string GetFIleDirectory()
        {
            // Calling this also creates the folder, so every caller can assume the folder exists
            // afterwards.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\MouseImage";

            bool isExists = Directory.Exists(path);
            if (!isExists)
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }

        //获取当前图片信息保存的文件路径
        public static string GetConfigFIleName()
        {
            // Lives inside MouseImage and is created empty when absent, so an empty file reads as
            // "no default".
            string filename = GetFIleDirectory() + "\\config.ini";
            if (!File.Exists(filename))
            {
                using (File.Create(filename))
                {

                }
            }
            return filename;
        }
        //获取图片文件
        public static string GetImageFileName(string cid, string pid, string _productName)
        {
            // GetImageFileName("1", "2", "M") gives "CID-1_PID-2_M"; the caller appends the
            // extension.
            return "CID-" + cid + "_PID-" + pid+ "_"+ _productName;
        }

        /// <summary>
        /// Returns 0 both for an invalid name and for a real PID of 0, so callers can't tell these
        /// apart.
        /// </summary>
        public static byte GetPid(string fileName)
        {
            ImageInfo m_ImageInfo = CheckImageFileName(fileName);
            if (m_ImageInfo != null)
            {
                byte pid;
                try
                {
                    pid = Convert.ToByte(m_ImageInfo.Pid);
                }
                catch
                {
                    pid = 0;
                }
                return pid;
            }
            return 0;

        }
        public static byte GetCid(string fileName)
        {
            ImageInfo m_ImageInfo = CheckImageFileName(fileName);
            if (m_ImageInfo != null)
            {
                byte cid;
                try
                {
                    cid = Convert.ToByte(m_ImageInfo.Cid);
                }
                catch
                {
                    cid = 0;
                }
                return cid;
            }
            return 0;
        }
        /// <summary>
        /// Unlike CheckImageFileName, this splits the raw argument, so the model comes back only
        /// for a bare name with exactly one dot: "CID-1_PID-2_M.png" gives "M", while
        /// "CID-1_PID-2_M" and "CID-1_PID-2_M.v2.png" give " ".
        /// </summary>
        public static string GetProductName(string fileName)
        {
            ImageInfo m_ImageInfo = CheckImageFileName(fileName);
            if (m_ImageInfo != null)
            {
                try
                {
                    string[] arr = fileName.Split('_');
                    if (arr.Length == 3)
                    {
                        string[] arr2 = arr[2].Split('.');
                        if (arr2.Length == 2)
                        {
                            return arr2[0];
                        }
                    }
                    return " ";
                }
                catch
                {
                    return " ";
                }
            }
            return " ";
        }
       
        /// <summary>
        /// The file is read into memory and closed before decoding, and the result is a new Bitmap
        /// copy, so the file isn't held open afterwards. Any failure returns null.
        /// </summary>
        public static Bitmap ReadImageFile(string path) //读取图片文件  根据文件路径
        {
            Bitmap tempBitmap = null;
            try
            {
                FileStream stream = File.OpenRead(path);

                int len = (int)stream.Length;
                byte[] imageBuffer = new byte[len];
                stream.Read(imageBuffer, 0, len);
                stream.Close();
                Image returnImage = Image.FromStream(new MemoryStream(imageBuffer));
                tempBitmap = new Bitmap(returnImage); //嵌入图片
            }
            catch (Exception)
            {
                ;
            }
            return tempBitmap;
        }
        /// <summary>
        /// An empty config.ini yields null. The static Cid, Pid and productName are updated from
        /// the line even when the image file is missing or can't be decoded.
        /// </summary>
        public static Bitmap LoadDefaultImageFile(Rectangle rect)//读取默认的图片 config.ini
        {
            Bitmap loadedImage = null;
            try
            {
                using (FileStream aFile = new FileStream(GetConfigFIleName(), FileMode.Open))
                {
                    using (StreamReader sr = new StreamReader(aFile, Encoding.GetEncoding("gb2312")))
                    {
                        string strLine = sr.ReadLine();
                        if (strLine != null)
                        {
                            //读出保存的具体文件名称
                            Cid = MouseImageFile.GetCid(strLine);
                            Pid = MouseImageFile.GetPid(strLine);
                            productName = MouseImageFile.GetProductName(strLine);
                            // The full-size image is disposed once FitImage has drawn it into its
                            // own bitmap.
                            using (Bitmap image = ReadImageFile(GetFIleDirectory() + "\\" + strLine))
                            {
                                if (image != null)
                                {
                                    loadedImage = FitImage(image, rect);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                ;
            }

            return loadedImage;
        }
        /// <summary>
        /// The image scaled to fit rect's size, its sides kept in proportion and centred.
        /// </summary>
        private static Bitmap FitImage(Image image, Rectangle rect)
        {
            // A 640x320 image in a 320x320 rect gets scale min(0.5, 1) = 0.5, so it is drawn
            // 320x160 at (0, 80). The rest of the bitmap is left as created.
            Bitmap fitted = new Bitmap(rect.Width, rect.Height);
            float scale = Math.Min((float)rect.Width / image.Width, (float)rect.Height / image.Height);
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            using (Graphics g = Graphics.FromImage(fitted))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, (rect.Width - width) / 2, (rect.Height - height) / 2, width, height);
            }
            return fitted;
        }
        //将鼠标的PID及CID写入配置文件中,保存当前选用的PID图片地址，实际保存PID文件名
        public static void WriteConfigFile(string imageFileName)//将所采用的PID名字写入到配置文件中
        {
            //工作图片的名字
            string fileName = GetConfigFIleName();
            // Truncating to length 0 first and then writing in append mode leaves the file holding
            // just this one line in gb2312.
            FileStream fs = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Write);
            //清空文件内容
            fs.Seek(0, SeekOrigin.Begin);
            fs.SetLength(0);
            fs.Close();

            StreamWriter sw = new StreamWriter(fileName, true, Encoding.GetEncoding("gb2312"));

            sw.WriteLine(imageFileName);
            sw.Flush(); //将缓存中的内容写入到文件中
            sw.Close();
        }
        /// <summary>
        ///  复制图片文件到图片文件夹
        /// </summary>
        /// <param name="srcImagePath">源图片文件路径</param>
        /// <param name="_pid">产品PID</param>
        /// <param name="_productName">产品型号</param>
        /// <returns></returns>
        public static bool mouseImageCopy(string srcImagePath, string _pid, string _productName)
        {
           
            // The copy keeps the source's extension, takes its CID from the static Cid field and
            // overwrites any file of the same name. Failures surface as exceptions from File.Copy;
            // otherwise the result is true.
            string extension = Path.GetExtension(srcImagePath);


            string destImagePath = GetFIleDirectory() + "\\" +
                                   GetImageFileName(Cid.ToString(), _pid, _productName) +
                                   extension;


            File.Copy(srcImagePath, destImagePath, true);
            return true;

          

        }
        /// <summary>
        /// 判断是否真实图片文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns></returns>
        public static bool IsRealImage(string path)
        {
            //一：读取文件,判断是否是图片文件
            try
            {
                // Decodes the whole file and releases it at once; any exception, including a
                // missing file, gives false.
                Image.FromFile(path).Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //检查优照片文件名是否合法，合法则返回一个类值ImageInfo，非法则返回null
        public static ImageInfo CheckImageFileName(string filePathName)
        {
            ImageInfo m_ImageInfo = null;
            string fileName = "";
            // Only a directory separator after the first character marks a path. A bare name is
            // cut at its first '.', so "CID-1_PID-2_M.v2.png" keeps "CID-1_PID-2_M".
            if (filePathName.LastIndexOf(Path.DirectorySeparatorChar) > 0)
            {
                fileName = Path.GetFileNameWithoutExtension(filePathName);
            }
            else
            {
                fileName = filePathName.Split('.')[0];
            }
            // "CID-12_PID-34_M" splits into "CID-12", "PID-34" and "M". Only the text after '-' is
            // checked, so "X-12" passes too. A model containing '_', or a part with a second '-',
            // is rejected.
            string[] arrFileName = fileName.Split('_');
            if (arrFileName.Length == 3)
            {
                string[] CID = arrFileName[0].Split('-');
                string[] PID = arrFileName[1].Split('-');
                string ProductName = arrFileName[2];
                if (CID.Length == 2 && PID.Length == 2)
                {
                    try
                    {
                        int cid = Convert.ToInt32(CID[1]);
                        int pid = Convert.ToInt32(PID[1]);
                        // Both numbers must fit a byte: PID-300 returns null, and non-numeric text
                        // throws inside Convert and also ends as null.
                        if (cid >= 0 && cid <= 255 && pid >= 0 && pid <= 255)
                        {
                            // The stored fileName is the argument as given, which is the full path
                            // when LoadAllProduct passes one.
                            m_ImageInfo = new ImageInfo(CID[1], PID[1], ProductName, filePathName);
                        }
                    }
                    catch
                    {
                        m_ImageInfo = null;
                    }
                }
            }
            return m_ImageInfo;
        }
        //加载所有产品列表
        public static List<ImageInfo> LoadAllProduct()
        {
            // Non-images and files with invalid names are skipped without notice. The list follows
            // GetFiles order, and each accepted file is decoded once and parsed twice.
            List<ImageInfo> m_ImageInfoList = new List<ImageInfo>();//保存文件夹下的所有文件信息
            DirectoryInfo NewFolder = new DirectoryInfo(GetFIleDirectory());
            m_ImageInfoList.Clear();
            if (!NewFolder.Exists)
            {
                return m_ImageInfoList;
            }
            foreach (FileInfo FileNext in NewFolder.GetFiles())
            {
                //读取文件,判断是否是图片文件
                if (IsRealImage(FileNext.FullName))
                {
                    //图片文件
                    //检测图片文件名是否是合法的
                    if (CheckImageFileName(FileNext.FullName) != null)
                    {
                        m_ImageInfoList.Add(CheckImageFileName(FileNext.FullName));
                    }
                }
            }


            return m_ImageInfoList;

        }
        //当查看图片文件夹时自检文件夹中图片对应文件名是否存在非法文件名
        public static void CheckProductFileName()
        {
            // Runs the checks in order and stops at the first failure with its own message: folder
            // missing, default image not loadable, any image with an invalid name, mixed CIDs. If
            // all pass, it reports the first image's CID. The default-image check also refreshes
            // the static Cid, Pid and productName.
            List<ImageInfo> m_ImageInfoList = new List<ImageInfo>();
            //检查目标文件夹中的文件格式是否是有效的格式
            DirectoryInfo NewFolder = new DirectoryInfo(GetFIleDirectory());
            m_ImageInfoList.Clear();
            if (!NewFolder.Exists)
            {
                FormMessageBox FormMessageBox = new FormMessageBox(Language.GetString("MouseImageFile_TargetFolderNotExist", "目标文件夹不存在！"));
                FormMessageBox.ShowDialog();
                return ;
            }
            if (LoadDefaultImageFile(new Rectangle(0, 0, 320, 320)) == null)
            {
                FormMessageBox FormMessageBox = new FormMessageBox(Language.GetString("MouseImageFile_DefaultPidNotExist", "默认产品ID不存在！")); 
                FormMessageBox.ShowDialog();
                return ;
            }

            bool status = true;
            foreach (FileInfo FileNext in NewFolder.GetFiles())
            {
                //读取文件,判断是否是图片文件
                if (IsRealImage(FileNext.FullName))
                {
                    //图片文件
                    //检测图片文件名是否是合法的
                    ImageInfo m_ImageInfo = MouseImageFile.CheckImageFileName(FileNext.FullName);
                    if (m_ImageInfo != null)
                    {
                        m_ImageInfoList.Add(m_ImageInfo);
                    }
                    else
                    {
                        status = false;
                    }
                }
            }
            if (!status)
            {
                FormMessageBox FormMessageBox = new FormMessageBox(Language.GetString("MouseImageFile_TargetFolderInvalid", "目标文件夹存在非法文件名！"));
                FormMessageBox.ShowDialog();
                return ;
            }
            for (int i = 0; i < m_ImageInfoList.Count; i++)
            {
                // CIDs are compared as text, so "1" and "01" count as different customers.
                if (m_ImageInfoList[0].Cid != m_ImageInfoList[i].Cid)
                {
                    FormMessageBox FormMessageBox = new FormMessageBox(Language.GetString("MouseImageFile_MultiCID", "目标文件夹下存在多种CID,请注意！"));
                    FormMessageBox.ShowDialog();
                    return ;
                }
            }
            {
                FormMessageBox FormMessageBox = new FormMessageBox(Language.GetString("MouseImageFile_SelfCheckSuccess", "自检成功！客户CID为：") +
                                                                   m_ImageInfoList[0].Cid);
                FormMessageBox.ShowDialog();
                return;
            }
        }
        /// <summary>
        /// Returns null when the file is missing or doesn't decode; a valid file is decoded twice.
        /// </summary>
        public static Image GetImage(string fileName)
        {
            Image image = null;
            if (File.Exists(fileName))
            {
                if (IsRealImage(fileName))
                {
                    image = ReadImageFile(fileName);
                }
            }
            return image;
        }
    }
}
