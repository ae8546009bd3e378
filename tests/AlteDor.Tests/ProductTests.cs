/*
 * Exercises product models: PNG pictures named CID-n_PID-n_name.png in the MouseImage folder, the
 * password-guarded list FormImagePid opened from the engineer window, the add dialog FormPidAdd,
 * and the static MouseImageFile helpers for the default product, the self check and name parsing.
 * The constructor empties the folder, resets MouseImageFile's static fields, writes two pictures
 * and a text file, and opens a main window with nothing plugged in; Dispose closes it. Dialogs are
 * opened through Ui.Post, then awaited, filled in and clicked by reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlteDor.AddPid;
using AlteDor.MessagBox;
using Xunit;

namespace AlteDor.Tests
{
    /// <summary>
    /// Product models: 工程模式 → 型号选择 → password → FormImagePid, FormPidAdd and MouseImageFile.
    /// </summary>
    public class ProductTests : IDisposable
    {
        /// <summary>
        /// The password every prompt in these tests is expected to accept.
        /// </summary>
        const string Password = "brasalor";
        /// <summary>
        /// Type name of the system message box; Ui.CloseMessage reads its msgbox_text field, while
        /// the program's FormMessageBox is read from label1.
        /// </summary>
        const string SystemMessage = "MessageBoxForm";
        /// <summary>
        /// Folder beside the test binaries that MouseImageFile is expected to read; config.ini for
        /// the default product is expected here too.
        /// </summary>
        static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MouseImage");
        readonly FormMain main;

        public ProductTests()
        {
            // Emptied for every test, so files added, deleted or made default earlier cannot
            // change row counts or the self check.
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(folder))
            {
                File.Delete(file);
            }
            // MouseImageFile keeps static state across tests, so CID, PID and name are reset by
            // hand.
            MouseImageFile.Cid = MouseImageFile.Pid = 0;
            MouseImageFile.productName = " ";
            Image("CID-12_PID-34_M1.png", Color.Orange);
            Image("CID-12_PID-35_M2.png", Color.SkyBlue);
            // Not a picture, so it must stay out of the list and the self check.
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");
            Ui.SetDongles("");
            main = Ui.Do(() => { FormMain form = new FormMain(); form.Show(); return form; });
            Ui.WaitFor(() => main.backgroudBitmap != null);
        }

        public void Dispose()
        {
            Ui.Close(main);
        }

        /// <summary>
        /// Fills a 40×30 PNG with one colour, so a test can tell which picture is shown by sampling
        /// any pixel.
        /// </summary>
        static string Image(string name, Color color)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        static void EnterPassword(string password)
        {
            FormPassword dialog = Ui.WaitForForm<FormPassword>();
            Ui.Do(() => ((TextBox)Ui.Get(dialog, "textBox_password")).Text = password);
            // Posted, since OK may open another modal window that would block a Do call.
            Ui.Post(() => Ui.Click(dialog, "wButton_OK"));
        }

        FormImagePid OpenProducts()
        {
            // The product button's OnClick is called by reflection, and posted because the
            // password dialog it opens blocks the call.
            Ui.Post(() => Ui.Call(Ui.Get(main.application.formFactory, "wButton_product"), "OnClick", EventArgs.Empty));
            EnterPassword(Password);
            return Ui.WaitForForm<FormImagePid>();
        }

        static DataGridView Grid(FormImagePid products)
        {
            return (DataGridView)Ui.Get(products, "dataGridView_Pid");
        }

        static string[] Rows(FormImagePid products)
        {
            // Joins name, CID and PID as "M1 12 34" and sorts, so grid order does not matter.
            return Ui.Do(() => Grid(products).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value).OrderBy(r => r).ToArray());
        }

        static void Select(FormImagePid products, string productName)
        {
            Ui.Do(() =>
            {
                // First throws when no row carries the name, which fails the test; setting
                // CurrentCell selects the row the buttons act on.
                DataGridViewRow row = Grid(products).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == productName);
                Grid(products).CurrentCell = row.Cells[0];
            });
        }

        static void Click(Form form, string button)
        {
            // Always posts, so a button that opens a modal window cannot block the test thread.
            Ui.Post(() => Ui.Click(form, button));
        }

        [Fact]
        public void ListShowsEachNamedPictureAndTheSelectedOne()
        {
            // No CID/PID pattern in this name, so it is expected to be left out like notes.txt.
            Image("photo.png", Color.Red);
            FormImagePid products = OpenProducts();

            Assert.Equal(new[] { "M1 12 34", "M2 12 35" }, Rows(products));
            Select(products, "M2");
            Color shown = Ui.Do(() => ((Bitmap)((PictureBox)Ui.Get(products, "pictureBox1")).Image).GetPixel(5, 5));
            // Compared as ARGB because Color equality also compares named-colour state, which
            // GetPixel never returns.
            Assert.Equal(Color.SkyBlue.ToArgb(), shown.ToArgb());
            Click(products, "wButton_exit");
            Ui.WaitFor(() => !products.Visible);
        }

        [Fact]
        public void WrongPasswordSaysSoAndKeepsTheDialogOpen()
        {
            Ui.Post(() => Ui.Call(Ui.Get(main.application.formFactory, "wButton_product"), "OnClick", EventArgs.Empty));
            // A wrong password must show the message and leave the password dialog open, which
            // Cancel then closes.
            EnterPassword("wrong");

            Assert.Equal("密码错误！", Ui.CloseMessage("FormMessageBox"));
            FormPassword dialog = Ui.WaitForForm<FormPassword>();
            Ui.Do(() => Ui.Click(dialog, "wButton_Cancel"));
            Ui.WaitFor(() => !dialog.Visible);
        }

        FormPidAdd OpenAdd(FormImagePid products)
        {
            Click(products, "wButton_add");
            EnterPassword(Password);
            return Ui.WaitForForm<FormPidAdd>();
        }

        /// <summary>
        /// Fills all four fields, posts OK and returns the text of the system box the dialog shows
        /// on rejection, closing it so the dialog stays for the next try.
        /// </summary>
        static string Answer(FormPidAdd add, string cid, string pid, string name, string path)
        {
            Ui.Do(() =>
            {
                ((TextBox)Ui.Get(add, "textBox_Cid")).Text = cid;
                ((TextBox)Ui.Get(add, "textBox_pid")).Text = pid;
                ((TextBox)Ui.Get(add, "textBox_productName")).Text = name;
                ((TextBox)Ui.Get(add, "textBox_path")).Text = path;
            });
            Click(add, "wButton_OK");
            return Ui.CloseMessage(SystemMessage);
        }

        [Fact]
        public void AddCopiesAGoodEntryIntoTheListWithTheCidTyped()
        {
            // The source picture sits outside the folder; it is expected to be copied in under
            // CID-12_PID-36_M3.png.
            string source = Path.Combine(Path.GetTempPath(), "altedor-new-mouse.png");
            using (Bitmap bitmap = new Bitmap(20, 20))
            {
                bitmap.Save(source, ImageFormat.Png);
            }
            FormImagePid products = OpenProducts();
            FormPidAdd add = OpenAdd(products);
            Ui.Do(() =>
            {
                ((TextBox)Ui.Get(add, "textBox_Cid")).Text = "12";
                ((TextBox)Ui.Get(add, "textBox_pid")).Text = "36";
                ((TextBox)Ui.Get(add, "textBox_productName")).Text = "M3";
                ((TextBox)Ui.Get(add, "textBox_path")).Text = source;
            });
            Click(add, "wButton_OK");

            // Two pictures at the start plus the new one.
            Ui.WaitFor(() => Rows(products).Length == 3);
            Assert.Contains("M3 12 36", Rows(products));
            Assert.True(File.Exists(Path.Combine(folder, "CID-12_PID-36_M3.png")));
            Click(products, "wButton_exit");
        }

        [Fact]
        public void AddAnswersEachBadInput()
        {
            FormImagePid products = OpenProducts();
            FormPidAdd add = OpenAdd(products);
            string picture = Path.Combine(folder, "CID-12_PID-34_M1.png");

            // Each bad field in turn; "034" must count as the existing PID 34, the name of spaces
            // as empty, and the slash message is matched by its start only.
            Assert.Equal("CID输入不正确，只能输入数字！", Answer(add, "", "36", "M3", picture));
            Assert.Equal("CID超出范围，应为0~255", Answer(add, "256", "36", "M3", picture));
            Assert.Equal("PID输入不正确，只能输入数字！", Answer(add, "12", "x", "M3", picture));
            Assert.Equal("PID超出范围，应为0~255", Answer(add, "12", "-1", "M3", picture));
            Assert.Equal("该产品ID已存在！", Answer(add, "12", "034", "M3", picture));
            Assert.Equal("请输入产品型号", Answer(add, "12", "36", "  ", picture));
            Assert.StartsWith("产品型号含有非法字符！", Answer(add, "12", "36", "M/3", picture));
            Assert.Equal("请选择相应图片！", Answer(add, "12", "36", "M3", ""));
            Assert.True(Ui.IsOpen(add));
            Click(add, "wButton_cancel");
            Ui.WaitFor(() => !add.Visible);
            // No rejected try may have added a row.
            Assert.Equal(2, Rows(products).Length);
            Click(products, "wButton_exit");
        }

        [Fact]
        public void DeleteAsksPasswordAndConfirmationThenRemovesTheFile()
        {
            FormImagePid products = OpenProducts();
            Select(products, "M1");
            Click(products, "wButton_del");
            // Deleting asks for the password and then a yes/no confirmation before the row and
            // file go.
            EnterPassword(Password);
            FormMessageBoxYN confirm = Ui.WaitForForm<FormMessageBoxYN>();
            Ui.Do(() => Ui.Click(confirm, "wButton_OK"));

            Ui.WaitFor(() => Rows(products).Length == 1);
            Assert.False(File.Exists(Path.Combine(folder, "CID-12_PID-34_M1.png")));
            Click(products, "wButton_exit");
        }

        [Fact]
        public void DefaultIsWrittenAndTheMainWindowShowsIt()
        {
            // config.ini is written in GB2312, as the product names are Chinese.
            Image("CID-12_PID-36_鼠标.png", Color.SkyBlue);
            FormImagePid products = OpenProducts();
            Select(products, "鼠标");
            Ui.Do(() => Ui.Click(products, "wButton_default"));

            // Read back in GB2312 with Trim, which drops the line ending.
            Assert.Equal("CID-12_PID-36_鼠标.png", File.ReadAllText(Path.Combine(folder, "config.ini"), System.Text.Encoding.GetEncoding("gb2312")).Trim());
            Assert.Equal(12, MouseImageFile.Cid);
            Assert.Equal(36, MouseImageFile.Pid);
            Assert.Equal("鼠标", Ui.Get<BackgroundLabel>(main.application.mouseImage, "productNameLabel").Text);
            Rectangle picture = main.application.mouseImage.imageRect;
            // Samples the middle of the picture area on the main window's bitmap to check the new
            // default was drawn.
            Color shown = Ui.Do(() => main.backgroudBitmap.GetPixel(picture.X + picture.Width / 2, picture.Y + picture.Height / 2));
            Assert.Equal(Color.SkyBlue.ToArgb(), shown.ToArgb());
            Click(products, "wButton_exit");
        }

        [Fact]
        public void SelfCheckGivesTheCustomerCid()
        {
            // Writes a default first so the self check has one to report.
            MouseImageFile.WriteConfigFile("CID-12_PID-34_M1.png");
            FormImagePid products = OpenProducts();
            Click(products, "wButton_selfCheck");

            Assert.Equal("自检成功！客户CID为：12", Ui.CloseMessage("FormMessageBox"));
            Click(products, "wButton_exit");
        }

        static string CheckProducts()
        {
            // Posted because the check shows a modal message box.
            Ui.Post(() => MouseImageFile.CheckProductFileName());
            return Ui.CloseMessage("FormMessageBox");
        }

        [Fact]
        public void SelfCheckFindsAMissingDefaultBadNamesAndSeveralCids()
        {
            // A fresh folder has no config.ini, so no default product.
            Assert.Equal("默认产品ID不存在！", CheckProducts());

            MouseImageFile.WriteConfigFile("CID-12_PID-34_M1.png");
            Image("CID-13_PID-1_Other.png", Color.Green);
            Assert.Equal("目标文件夹下存在多种CID,请注意！", CheckProducts());

            Image("photo.png", Color.Red);
            // The CID-13 picture is still there, so with both faults the bad-name message is
            // expected.
            Assert.Equal("目标文件夹存在非法文件名！", CheckProducts());
        }

        [Fact]
        public void ImageFileNameRules()
        {
            // Dots, dashes and underscores in the folders do not count; the numbers keep their
            // leading zeros as text and the name may contain spaces.
            ImageInfo info = MouseImageFile.CheckImageFileName(Path.Combine(Path.GetTempPath(), "a.b", "x-y_z", "CID-012_PID-007_Mouse One.png"));
            Assert.Equal("012", info.Cid);
            Assert.Equal("007", info.Pid);
            Assert.Equal("Mouse One", info.productName);
            // The name ends at its first dot.
            Assert.Equal("M1", MouseImageFile.CheckImageFileName("CID-1_PID-2_M1.v2.png").productName);

            // Rejected: no name part, an underscore in the name, no dash after CID, a PID that is
            // not a number, a CID above 255 and a negative PID.
            Assert.Null(MouseImageFile.CheckImageFileName("CID-1_PID-2.png"));
            Assert.Null(MouseImageFile.CheckImageFileName("CID-1_PID-2_M_3.png"));
            Assert.Null(MouseImageFile.CheckImageFileName("CID1_PID-2_M.png"));
            Assert.Null(MouseImageFile.CheckImageFileName("CID-1_PID-x_M.png"));
            Assert.Null(MouseImageFile.CheckImageFileName("CID-256_PID-2_M.png"));
            Assert.Null(MouseImageFile.CheckImageFileName("CID-1_PID--1_M.png"));
        }
    }
}
