/*
 * Covers start-up and shared helpers: Main run on a thread of its own showing the main window, the
 * language file lookup, the retry loop of MessageDialog.ShowInput, the CustomPidVidFile list, and
 * header painting of CustomDataGridView compared with a plain DataGridView. Each test sets up its
 * own inputs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlteDor.MessagBox;
using Xunit;

namespace AlteDor.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainShowsTheMainWindowWithAllItsControls()
        {
            // Nothing plugged in: this window's thread ends with the test.
            Ui.SetDongles("");
            // Main is static and non-public, so it is found and invoked by reflection, on an STA
            // thread as Windows Forms needs, and in the background so it cannot keep the test
            // process running.
            Thread program = new Thread(() =>
                typeof(FormMain).Assembly.GetType("AlteDor.Program").GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.IsBackground = true;
            program.Start();
            // The window belongs to that thread, so it is reached through main.Invoke, not Ui.Do.
            FormMain main = (FormMain)Ui.WaitForForm("FormMain");
            // Load fills the CID/MID label after it has built the background.
            Ui.WaitFor(() => (bool)main.Invoke(new Func<bool>(() => main.label_VID.Text.StartsWith("CID: "))));

            main.Invoke(new Action(() =>
            {
                Assert.Equal("Пара мыши 1.0", main.Text);
                Control setting = main.Controls["wButton_setting"];
                Assert.True(setting.Bottom <= main.ClientSize.Height && main.Controls["wButton_Engineer"].Right <= main.ClientSize.Width);
                Assert.True(main.ClientSize.Width >= 780);
                Assert.Equal("对码(Enter)", main.Controls["wButton_Pair"].Text);
                Assert.NotNull(main.Controls["checkBox_autoPair"]);
                // The window paints the background bitmap, grid lines included (x = 40, 80 …).
                Bitmap shot = new Bitmap(main.ClientSize.Width, main.ClientSize.Height);
                main.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                // The pixel must differ from white on the bitmap and match the screenshot, showing
                // the window paints that bitmap.
                Assert.NotEqual(Color.White.ToArgb(), main.backgroudBitmap.GetPixel(40, 600).ToArgb());
                Assert.Equal(main.backgroudBitmap.GetPixel(40, 600), shot.GetPixel(40, 600));
                main.Close();
            }));
            // Waits at most 5 s for Main to return after Close.
            program.Join(5000);
        }

        [Fact]
        public void LanguageFileReplacesCaptionsAndMissingKeysKeepTheirs()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Language.LANGUAGE_FILE_NAME);
            Assert.Equal("设置", Language.GetString("FormMain_wButton_setting", "设置"));
            // "bad line" has no '=' and must not stop the lookup.
            File.WriteAllText(file, "FormMain_wButton_setting=Settings\nbad line\n");
            try
            {
                Assert.Equal("Settings", Language.GetString("FormMain_wButton_setting", "设置"));
                Assert.Equal("工程模式", Language.GetString("FormMain_wButton_Engineer", "工程模式"));
            }
            finally
            {
                File.Delete(file);
            }
            // Expected to return the caption again after deletion, so the file is read on each
            // call.
            Assert.Equal("设置", Language.GetString("FormMain_wButton_setting", "设置"));
        }

        [Fact]
        public void ShowInputKeepsAskingUntilTheCheckAccepts()
        {
            string result = "unset";
            int checks = 0;
            // Posted because ShowInput blocks until the box closes; the check counts its calls and
            // accepts only "34".
            Ui.Post(() => result = MessageDialog.ShowInput("数量", "12", value => { checks++; return value == "34"; }));
            FormInputBox box = Ui.WaitForForm<FormInputBox>();

            Ui.Do(() => Ui.Click(box, "wButton_OK"));
            // The preset "12" is refused, so the box stays open.
            Assert.True(Ui.IsOpen(box));
            Ui.Do(() => { ((TextBox)Ui.Get(box, "textBox_value")).Text = "34"; Ui.Click(box, "wButton_OK"); });
            Ui.WaitFor(() => result != "unset");
            Assert.Equal("34", result);
            // Exactly two checks: the refused value and the accepted one.
            Assert.Equal(2, checks);
        }

        [Fact]
        public void VidPidListSavesAndLoadsSkippingBadLines()
        {
            CustomPidVidFile.SaveAllPidVid(new System.Collections.Generic.List<string> { "1a2b3c4d", "25A7FA68" });
            string file = CustomPidVidFile.GetPidVidConfigFIleName();
            File.AppendAllText(file, "VID=XYZ1 PID=0000\r\nnonsense\r\n");

            // Lowercase input comes back uppercase, order is kept, and both appended lines are
            // skipped.
            Assert.Equal(new[] { "1A2B3C4D", "25A7FA68" }, CustomPidVidFile.LoadAllPidVid());
        }

        [Fact]
        public void GridPaintsItsHeaderCellsWithAGradient()
        {
            Bitmap custom = Ui.Do(() => PaintGrid(new CustomDataGridView()));
            Bitmap plain = Ui.Do(() => PaintGrid(new DataGridView()));

            // The column header runs from light gray at its top to white at its bottom.
            Color top = custom.GetPixel(120, 2), bottom = custom.GetPixel(120, 19);
            // x = 120 lies in the header, whose 22 px height puts y 2 near its top and y 19 near
            // its bottom.
            Assert.True(top.R < bottom.R && top.R < 220, top + " " + bottom);
            Assert.NotEqual(plain.GetPixel(120, 2), top);
        }

        static Bitmap PaintGrid(DataGridView grid)
        {
            // Same size, header height, columns and row for both grids, so only the grid class
            // differs.
            grid.Size = new Size(300, 120);
            grid.ColumnHeadersHeight = 22;
            grid.Columns.Add("name", "");
            grid.Columns.Add("cid", "");
            grid.Rows.Add("M1", "1");
            Bitmap bitmap = new Bitmap(300, 120);
            grid.DrawToBitmap(bitmap, new Rectangle(0, 0, 300, 120));
            return bitmap;
        }
    }
}
