/*
 * Exercises the main window's mouse test by calling FormMain's private mouse, key, wheel and
 * window-message handlers directly, then reading private readout labels, static settings and
 * pixels of the background bitmap. Because FormSetting's modes and zoom are static, each test
 * first resets them so that one test's settings do not leak into the next. Settings changes that
 * go through the dialog are made by ticking its checkboxes and clicking OK. Tests that read pixels
 * rely on the background bitmap, which the constructor waits for after the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace AlteDor.Tests
{
    /// <summary>
    /// The mouse test on the main window, driven through FormMain's own event handlers.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly FormMain main;

        public MainWindowTests()
        {
            FormSetting.autoMode = FormSetting.checkBox_auto_state = FormSetting.dpiMode = false;
            FormSetting.isWhiteColorMode = true;
            FormSetting.zoom = 2;
            main = Ui.Do(() => { FormMain form = new FormMain(); form.Show(); return form; });
            // Pixel checks read this bitmap, so the tests cannot start until it has been created.
            Ui.WaitFor(() => main.backgroudBitmap != null);
        }

        public void Dispose()
        {
            Ui.Close(main);
        }

        void Down(MouseButtons button, int x = 300, int y = 400)
        {
            Ui.Do(() => Ui.Call(main, "FormMain_MouseDown", main, new MouseEventArgs(button, 1, x, y, 0)));
        }

        void Up(MouseButtons button, int x = 300, int y = 400)
        {
            Ui.Do(() => Ui.Call(main, "FormMain_MouseUp", main, new MouseEventArgs(button, 1, x, y, 0)));
        }

        void Move(int x, int y)
        {
            Ui.Do(() => Ui.Call(main, "FormMain_MouseMove", main, new MouseEventArgs(MouseButtons.None, 0, x, y, 0)));
        }

        string LabelText(object component, string label, int index = -1)
        {
            // The named field holds either a single label or an array of labels indexed by button
            // ID; a negative index selects the single-label case.
            object field = Ui.Get(component, label);
            return ((BackgroundLabel)(index < 0 ? field : ((Array)field).GetValue(index))).Text;
        }

        Color Pixel(int x, int y)
        {
            return Ui.Do(() => main.backgroudBitmap.GetPixel(x, y));
        }

        [Fact]
        public void ButtonPressShowsItsReadoutAndCounts()
        {
            Down(MouseButtons.Right);
            Up(MouseButtons.Right);
            Down(MouseButtons.Right);

            // Two downs and one up on the right button give ↓2 and ↑1, while the untouched left
            // button stays at ↓0.
            Assert.Equal("↓2", LabelText(main.mouseButton, "downCountLabel", MouseButton.RIGHT_BUTTON_ID));
            Assert.Equal("↑1", LabelText(main.mouseButton, "upCountLabel", MouseButton.RIGHT_BUTTON_ID));
            Assert.Equal("↓0", LabelText(main.mouseButton, "downCountLabel", MouseButton.LEFT_BUTTON_ID));
        }

        [Fact]
        public void MoveWithAButtonHeldDrawsTheTraceInThatButtonsColour()
        {
            Down(MouseButtons.Middle, 100, 330);
            Move(100, 330);
            Move(200, 330);

            // The midpoint of the 100 to 200 drag along y 330 is painted in the middle button's
            // colour.
            Assert.Equal(Color.Blue.ToArgb(), Pixel(150, 330).ToArgb());
            Up(MouseButtons.Middle, 200, 330);
            Move(250, 330);
            // Once the button is up, moving on draws nothing, so the point between 200 and 250
            // keeps the white background.
            Assert.Equal(Color.White.ToArgb(), Pixel(225, 330).ToArgb());
        }

        [Fact]
        public void MoveWithNoButtonHeldShowsTheCursorPosition()
        {
            Move(123, 45);

            Assert.Equal("X: 123", LabelText(main.mouseCursor, "cursorXLabel"));
            Assert.Equal("Y: 45", LabelText(main.mouseCursor, "cursorYLabel"));
        }

        [Fact]
        public void ReportRateShowsWhileMovingAndClearsAfterwards()
        {
            // Twenty moves spaced 20 ms apart keep the rate readout active long enough to show a
            // value in Hz; after the moves stop, it must clear within two seconds.
            for (int i = 0; i < 20; i++)
            {
                Move(100 + i, 300);
                System.Threading.Thread.Sleep(20);
            }

            Assert.EndsWith(" Hz", LabelText(main.mouseReportRate, "rateLabel"));
            Ui.WaitFor(() => LabelText(main.mouseReportRate, "rateLabel") == "", 2000);
        }

        [Fact]
        public void WheelCountsTurnsAndTiltsAndStepsTheZoom()
        {
            Ui.Do(() => Ui.Call(main, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 300, 300, 120)));
            Ui.Do(() => Ui.Call(main, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 300, 300, -120)));
            Ui.Do(() => Ui.Call(main, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 300, 300, 120)));
            // The horizontal delta sits in the high word of wParam, so shifting -120 left by 16
            // gives one tilt step that is counted to the left.
            Message tilt = Message.Create(IntPtr.Zero, MouseWheel.WM_MOUSEHWHEEL, new IntPtr(-120 << 16), IntPtr.Zero);
            Ui.Do(() => Ui.Call(main, "DefWndProc", tilt));

            Assert.Equal("↑2 ↓1", LabelText(main.mouseWheel, "wheelLabel"));
            Assert.Equal("←1 →0", LabelText(main.mouseWheel, "tiltLabel"));
            // Zoom was set to 2 in the constructor and ends at 3 after the three wheel turns.
            Assert.Equal(3, FormSetting.zoom);
        }

        FormSetting OpenSettings()
        {
            Ui.Post(() => Ui.Click(main, "wButton_setting"));
            return Ui.WaitForForm<FormSetting>();
        }

        [Fact]
        public void AutoModeFromTheSettingsDrawsTheTraceWithoutAButton()
        {
            FormSetting setting = OpenSettings();
            Ui.Do(() => { ((CheckBox)Ui.Get(setting, "checkBox_auto")).Checked = true; Ui.Click(setting, "wButton_OK"); });
            Move(100, 500);
            Move(200, 500);

            Assert.NotEqual(Color.White.ToArgb(), Pixel(150, 500).ToArgb());
            // In auto mode the cursor readout is not updated to the latest position.
            Assert.NotEqual("X: 200", LabelText(main.mouseCursor, "cursorXLabel"));
        }

        [Fact]
        public void WhiteModeOffTurnsTheWindowBlackWithLightText()
        {
            FormSetting setting = OpenSettings();
            Ui.Do(() => { ((CheckBox)Ui.Get(setting, "checkBox_white")).Checked = false; Ui.Click(setting, "wButton_OK"); });

            Assert.Equal(Color.Black.ToArgb(), Ui.Do(() => main.BackColor).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Pixel(300, 300).ToArgb());
            // The trace's dots follow the mode; a larger zoom leaves their centres unblended.
            FormSetting.zoom = 6;
            Down(MouseButtons.Left, 100, 500);
            Move(100, 500);
            Move(200, 500);
            Assert.Equal(Color.White.ToArgb(), Pixel(200, 500).ToArgb());
        }

        [Fact]
        public void DpiModeShowsTheSummedHorizontalMovement()
        {
            FormSetting setting = OpenSettings();
            Ui.Do(() => { ((CheckBox)Ui.Get(setting, "checkBox_dpi")).Checked = true; Ui.Click(setting, "wButton_OK"); });
            Move(10, 300);
            Move(60, 300);
            Move(40, 300);

            // Counted from 0, where the clear left it: 10 + 50 - 20.
            Assert.Equal("40", Ui.Do(() => main.mouseDPI.lastDPIValueText));
        }

        [Fact]
        public void SpaceAndALeftRightChordClear()
        {
            Down(MouseButtons.Left);
            Up(MouseButtons.Left);
            Ui.Do(() => Ui.Call(main, "FormMain_KeyUp", main, new KeyEventArgs(Keys.Space)));
            Assert.Equal("↓0", LabelText(main.mouseButton, "downCountLabel", MouseButton.LEFT_BUTTON_ID));

            Down(MouseButtons.Left);
            Down(MouseButtons.Right);
            Up(MouseButtons.Left);
            // The clear waits until every button is up.
            Assert.Equal("↓1", LabelText(main.mouseButton, "downCountLabel", MouseButton.RIGHT_BUTTON_ID));
            Up(MouseButtons.Right);
            Assert.Equal("↓0", LabelText(main.mouseButton, "downCountLabel", MouseButton.RIGHT_BUTTON_ID));
        }

        [Fact]
        public void BackgroundAndPictureFollowTheWindowSize()
        {
            Ui.Do(() => main.ClientSize = new Size(main.ClientSize.Width + 100, main.ClientSize.Height + 50));

            // The bitmap matches the window's outer Size, not its ClientSize.
            Assert.Equal(Ui.Do(() => main.Size), Ui.Do(() => main.backgroudBitmap.Size));
            Rectangle picture = main.application.mouseImage.imageRect;
            Assert.Equal(Ui.Do(() => new Point(main.Width, main.Height)), new Point(picture.Right, picture.Bottom));
        }

        [Fact]
        public void ButtonIdsAndTheColourOfTheLowestHeldButton()
        {
            Assert.Equal(MouseButton.XBUTTON2_BUTTON_ID, MouseButton.GetButtonsId(MouseButtons.XButton2));
            Assert.Equal(MouseButton.MIDDLE_BUTTON_ID, MouseButton.GetButtonsId(MouseButtons.Middle));
            // When several buttons are held, the colour of the lowest button wins: red for Left
            // with Right, blue for Middle with XButton2, and translucent gray (alpha 100) when
            // none is held.
            Assert.Equal(Color.Red, main.mouseButton.GetColor((int)(MouseButtons.Left | MouseButtons.Right)));
            Assert.Equal(Color.Blue, main.mouseButton.GetColor((int)(MouseButtons.XButton2 | MouseButtons.Middle)));
            Assert.Equal(Color.FromArgb(100, Color.Gray), main.mouseButton.GetColor(0));
        }

        [Fact]
        public void AutoModeAfterMouseUpFollowsTheAutoCheckboxAndHeldButtons()
        {
            Down(MouseButtons.Left);
            Down(MouseButtons.Right);
            Up(MouseButtons.Left);
            // Auto mode stays on while any button of the chord is still held and switches off once
            // all are up, unless the auto checkbox state is set.
            Assert.True(FormSetting.autoMode);
            Up(MouseButtons.Right);
            Assert.False(FormSetting.autoMode);

            FormSetting.checkBox_auto_state = true;
            Down(MouseButtons.Left);
            Up(MouseButtons.Left);
            Assert.True(FormSetting.autoMode);
        }

        [Fact]
        public void DpiIgnoresTheJumpBackAfterTheWarp()
        {
            FormSetting.dpiMode = true;
            MouseDPI dpi = main.mouseDPI;
            Ui.Do(() =>
            {
                dpi.Show(100);
                // A position 50 pixels from the right edge is followed by a jump to 0 that must
                // leave the sum unchanged; the next move, to 20, must add exactly 20.
                dpi.Show(main.Width - 50);
                int afterWarp = dpi.currentDPIValue;
                dpi.Show(0);
                Assert.Equal(afterWarp, dpi.currentDPIValue);
                dpi.Show(20);
                Assert.Equal(afterWarp + 20, dpi.currentDPIValue);
            });
        }
    }
}
