/*
 * Drives the settings window opened from the main menu, checking that each control shows the saved
 * settings and writes user changes back to them. Each test builds a fresh Ui, which resets the
 * settings, points the save folder at a new temp directory, and closes message boxes by timer so
 * their texts land in ui.Messages in click order. Temperature limits are shown in the chosen unit
 * but saved in Celsius. The file format, unit, language and start-with-system choices are saved as
 * soon as their control changes, without any OK press.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using TEMPer232U;
using TEMPer232U.Properties;
using TEMPerV1._0.ClassModle;
using Xunit;

namespace TEMPer232U.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void J5_open_shows_every_saved_value()
        {
            // Setup runs inside the Ui constructor after the reset but before the main window is
            // built, so these are the values the windows read when they open.
            using (var ui = new Ui(() =>
            {
                Settings.Default.radioCheked = 0; Settings.Default.filesizenumber = 5; Settings.Default.invaulTime = 3;
                Settings.Default.CurveSizeNum = 7; Settings.Default.MusicUrl = "/a.wav"; Settings.Default.IsStartAlart = true;
                Settings.Default.isCF = false; Settings.Default.TCalibration = 1.5; Settings.Default.backcolor = Color.Blue;
            }))
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                // tBx_fileName shows sPath, which the Ui constructor sets to the test's own temp
                // folder.
                Assert.Equal(ui.Dir, Ui.C<TextBox>(s, "tBx_fileName").Text);
                Assert.True(Ui.C<RadioButton>(s, "radioButton_cvs").Checked);
                // isCF is false, so the limits show in Fahrenheit: 86 and 50 are (86 − 32) × 5 / 9
                // = 30 and (50 − 32) × 5 / 9 = 10 in Celsius. The offset 1.5 is shown with two
                // decimals.
                Assert.Equal(new[] { "5", "3", "7", "/a.wav", "86", "50", "1.50" },
                    new[] { "tbx_filesizenumber", "textBox_invalTime", "txtSizeNum", "txtSound", "tBx_setMaxAlart", "tBx_setMinAlart", "tbx_calibration" }
                    .Select(n => Ui.C<TextBox>(s, n).Text));
                // radbtn1 follows IsStartAlart being true. rdlan2 and the unchecked checkBox1
                // reflect the reset language and start-with-system settings.
                Assert.True(Ui.C<RadioButton>(s, "radbtn1").Checked);
                Assert.True(Ui.C<RadioButton>(s, "radioButton_Fahrenheit").Checked);
                Assert.Equal(Color.Blue.ToArgb(), Ui.C<TextBox>(s, "txtColor").BackColor.ToArgb());
                Assert.True(Ui.C<RadioButton>(s, "rdlan2").Checked);
                Assert.False(Ui.C<CheckBox>(s, "checkBox1").Checked);
                // Filling the controls on open must not write anything back, even though checking
                // these radio buttons saves at once (see J7 and J12).
                Assert.Equal(0, Settings.Default.radioCheked);
                Assert.False(Settings.Default.isCF);
            }
        }

        [Fact]
        public void J7_format_saved_as_radioCheked()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                // Each radio button stores its number as soon as it is checked: CSV is 0 and text
                // is 1.
                Ui.C<RadioButton>(s, "radioButton_cvs").Checked = true;
                Assert.Equal(0, Settings.Default.radioCheked);
                Ui.C<RadioButton>(s, "radioButton_txt").Checked = true;
                Assert.Equal(1, Settings.Default.radioCheked);
            }
        }

        [Fact]
        public void J8_sizes_saved_only_when_all_are_whole_numbers_above_zero()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                var boxes = new[] { "tbx_filesizenumber", "textBox_invalTime", "txtSizeNum" }.Select(n => Ui.C<TextBox>(s, n)).ToArray();
                var save = Ui.C<Button>(s, "btn_savefilenumber");
                // There are four attempts, each one click: a zero size, two non-numbers, one
                // non-number among numbers, and then a valid set.
                foreach (var typed in new[] { new[] { "10", "2", "0" }, new[] { "x", "y", "5" }, new[] { "10", "x", "5" }, new[] { "10", "2", "50" } })
                {
                    for (int i = 0; i < 3; i++) boxes[i].Text = typed[i];
                    ui.Answering(() => Ui.Click(save));
                }
                // The texts are compared exactly, including the full-width exclamation mark in the
                // success message.
                Assert.Equal(new[] { "The number must be greater than 0 .", "Please enter a number.", "Please check your enter.", "update success！" }, ui.Messages);
                // The last, valid set of 10, 2 and 50 is what the settings hold.
                Assert.Equal(new[] { 10, 2, 50 }, new[] { Settings.Default.filesizenumber, Settings.Default.invaulTime, Settings.Default.CurveSizeNum });
            }
        }

        [Fact]
        public void J9_limits_stored_in_celsius_and_mistakes_get_their_message()
        {
            // With isCF false, the limit boxes take Fahrenheit.
            using (var ui = new Ui(() => Settings.Default.isCF = false))
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                var max = Ui.C<TextBox>(s, "tBx_setMaxAlart");
                var min = Ui.C<TextBox>(s, "tBx_setMinAlart");
                // radbtn1 turns the alarm on, which OK saves as IsStartAlart.
                Ui.C<RadioButton>(s, "radbtn1").Checked = true;
                // A max of 50 below a min of 86 breaks the order rule. An empty max and then words
                // each give their own message, and 86 over 50 is accepted.
                foreach (var typed in new[] { new[] { "50", "86" }, new[] { "", "50" }, new[] { "hot", "cold" }, new[] { "86", "50" } })
                {
                    max.Text = typed[0];
                    min.Text = typed[1];
                    ui.Answering(() => Ui.Click(Ui.C<Button>(s, "btn_setting_OK")));
                }
                Assert.Equal(new[] { "The TQS greater than HYST.", "Please check your enter.", "Please enter a number.", "update success！" }, ui.Messages);
                // The saved values are Celsius: (86 − 32) × 5 / 9 = 30 and (50 − 32) × 5 / 9 = 10.
                // The precision of 6 digits absorbs floating-point rounding from the conversion.
                Assert.Equal(30, Settings.Default.maxAlart, 6);
                Assert.Equal(10, Settings.Default.minAlart, 6);
                Assert.True(Settings.Default.IsStartAlart);
                // After a unit change the boxes show the limits in the new unit.
                Ui.C<RadioButton>(s, "radioButton_centigrade").Checked = true;
                Assert.Equal(new[] { "30", "10" }, new[] { max.Text, min.Text });
                // Pressing OK again with the Celsius text must keep 30 rather than converting it a
                // second time.
                ui.Answering(() => Ui.Click(Ui.C<Button>(s, "btn_setting_OK")));
                Assert.Equal(30, Settings.Default.maxAlart, 6);
            }
        }

        [Fact]
        public void J10_offset_sent_over_usb_saved_and_range_checked()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                var box = Ui.C<TextBox>(s, "tbx_calibration");
                // 9 lies outside the range −8 to 8 and abc is not a number, while −0.01 and 1.5
                // are in range and both succeed. The last one applied stays in effect.
                foreach (var typed in new[] { "9", "abc", "-0.01", "1.5" })
                {
                    box.Text = typed;
                    ui.Answering(() => Ui.Click(Ui.C<Button>(s, "btn_applyCalibration")));
                }
                Assert.Equal(new[] { "The digit must between 8 and -8.", "Please enter a number.", "Succeed", "Succeed" }, ui.Messages);
                Assert.Equal(24, EvleNo.Offset);
                Assert.Equal(1.5, Settings.Default.TCalibration);
                // Cal is a static flag that the Ui constructor clears for each test, so true here
                // comes from this apply.
                Assert.True(TEMPer2.Cal);
                // The sensor gives 20, so one tick reads 20 + 1.5 = 21.5. With a single reading
                // taken, the minimum equals it.
                ui.Read();
                Assert.Equal(21.5, TEMPer2.vsensor.Temperature);
                Assert.Equal(21.5, TEMPer2.vsensor.TempMin);
                // EvleNo.Offset is static and the Ui constructor does not reset it, so it is set
                // back here for the tests that follow.
                EvleNo.Offset = 0;
            }
        }

        [Fact]
        public void J12_unit_saved_and_curves_cleared_only_by_the_user()
        {
            using (var ui = new Ui())
            {
                // One tick puts one point on the first series of the first chart, so that emptying
                // it later can be seen.
                ui.Read();
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                Assert.Equal(1, ui.Main.curvedata.axTChart1.Series(0).Count);
                // Checking Fahrenheit saves isCF as false at once and empties the first series of
                // both charts.
                Ui.C<RadioButton>(s, "radioButton_Fahrenheit").Checked = true;
                Assert.False(Settings.Default.isCF);
                Assert.Equal(0, ui.Main.curvedata.axTChart1.Series(0).Count);
                Assert.Equal(0, ui.Main.curvedata.axTChart2.Series(0).Count);
            }
        }

        [Fact]
        public void J13_language_switch_reaches_every_window()
        {
            using (var ui = new Ui())
            {
                // The email window is opened first so the switch can be checked on a child window
                // that was already open.
                var email = ui.Open<Email>("emailToolStripMenuItem");
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                // rdlan1 stores 0 and sets the thread's UI culture. The Ui constructor puts en-US
                // back, since the culture belongs to the thread and would otherwise carry into
                // later tests.
                Ui.C<RadioButton>(s, "rdlan1").Checked = true;
                Assert.Equal(0, Settings.Default.utils);
                Assert.Equal("zh-CHS", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                // The language change closes the settings window and hides the email window, yet
                // both the menu text and the email title are already in Chinese.
                Assert.True(s.IsDisposed);
                Assert.False(email.Visible);
                Assert.Equal("设置", Ui.Get<ToolStripMenuItem>(ui.Main, "settingToolStripMenuItem").Text);
                Assert.Equal("邮件", email.Text);
                // A newly opened settings window is built in the new language.
                s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                Assert.Equal("设置", s.Text);
                // Switching back stores 1 and returns the menu and new windows to English.
                Ui.C<RadioButton>(s, "rdlan2").Checked = true;
                Assert.Equal(1, Settings.Default.utils);
                Assert.Equal("Settings", Ui.Get<ToolStripMenuItem>(ui.Main, "settingToolStripMenuItem").Text);
                Assert.Equal("Settings", ui.Open<TEMPer_Setting>("settingToolStripMenuItem").Text);
            }
        }

        [Fact]
        public void J14_start_with_the_system_writes_the_run_value()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                // The executable path is both the name and the data of the run value.
                string exe = Application.ExecutablePath;
                Ui.C<CheckBox>(s, "checkBox1").Checked = true;
                Assert.True(Settings.Default.systemStar);
                // The Run key under LocalMachine is opened again after each change, and the value
                // is looked up by the executable path.
                var run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                Assert.Equal(exe, run.GetValue(exe));
                Ui.C<CheckBox>(s, "checkBox1").Checked = false;
                Assert.False(Settings.Default.systemStar);
                run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                // Unchecking deletes the value, so looking it up gives null.
                Assert.Null(run.GetValue(exe));
            }
        }

        [Fact]
        public void J16_closed_settings_window_opens_again()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                // A second menu click while the window is open adds no second child window.
                ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                Assert.Single(ui.Main.MdiChildren);
                s.Close();
                // TEMPer2.set is static and drops to false when the window closes, so the next
                // click builds a new window instead of reusing the closed one.
                Assert.False(TEMPer2.set);
                Assert.NotSame(s, ui.Open<TEMPer_Setting>("settingToolStripMenuItem"));
            }
        }

        [Fact]
        public void J6_folder_picked_is_saved_and_cancel_keeps_it()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                // The dialog is taken from the window's private field, because Ui.Press needs the
                // instance before it is shown.
                var dialog = Ui.Get<FolderBrowserDialog>(s, "folderBrowserDialog1");
                // The picked folder lies inside ui.Dir, so Dispose deletes it along with the rest.
                string picked = Directory.CreateDirectory(Path.Combine(ui.Dir, "picked")).FullName;
                // Press has to come before the click, because the click shows the dialog modally
                // and Press's timer ticks inside that modal loop to set the path and press OK.
                Ui.Press(dialog, "okButton", () => dialog.SelectedPath = picked);
                Ui.Click(Ui.C<Button>(s, "btn_selectFileName"));
                Assert.Equal(picked, Ui.C<TextBox>(s, "tBx_fileName").Text);
                Assert.Equal(picked, Settings.Default.sPath);
                // Cancel leaves the saved path as it was.
                Ui.Press(dialog, "cancelButton");
                Ui.Click(Ui.C<Button>(s, "btn_selectFileName"));
                Assert.Equal(picked, Settings.Default.sPath);
            }
        }

        [Fact]
        public void J11_colour_is_saved_and_taken_by_the_main_window()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                var dialog = Ui.Get<ColorDialog>(s, "colorDialog1");
                Ui.Press(dialog, "okButton", () => dialog.Color = Color.Red);
                // The colour dialog opens from the button here and from a click on the colour box
                // below; OK saves red.
                Ui.Click(Ui.C<Button>(s, "btnColorS"));
                Assert.Equal(Color.Red.ToArgb(), Settings.Default.backcolor.ToArgb());
                Ui.Press(dialog, "cancelButton");
                // Cancel from the colour box keeps red.
                Ui.Click(Ui.C<TextBox>(s, "txtColor"));
                Assert.Equal(Color.Red.ToArgb(), Settings.Default.backcolor.ToArgb());
                s.Close();
                // After the settings window closes, the main window's MDI client area, the space
                // behind the child windows, has taken the saved colour.
                Assert.Equal(Color.Red.ToArgb(), ui.Main.Controls.OfType<MdiClient>().Single().BackColor.ToArgb());
            }
        }

        [Fact]
        public void J15_sound_file_picked_is_saved_and_cancel_keeps_it()
        {
            using (var ui = new Ui())
            {
                var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                var dialog = Ui.Get<OpenFileDialog>(s, "openFileDialog1");
                // An empty file is enough, since only its path is picked.
                string wav = Path.Combine(ui.Dir, "alarm.wav");
                File.WriteAllText(wav, "");
                // Mono's dialog otherwise opens in the folder it used last, which may be gone.
                dialog.InitialDirectory = ui.Dir;
                // The full path is typed into the dialog's file name box and then Open is pressed.
                Ui.Press(dialog, "openSaveButton", () => Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = wav);
                Ui.Click(Ui.C<Button>(s, "btnChoose"));
                Assert.Equal(wav, Ui.C<TextBox>(s, "txtSound").Text);
                Assert.Equal(wav, Settings.Default.MusicUrl);
                // Cancel keeps the saved sound path.
                Ui.Press(dialog, "cancelButton");
                Ui.Click(Ui.C<Button>(s, "btnChoose"));
                Assert.Equal(wav, Settings.Default.MusicUrl);
            }
        }
    }
}
