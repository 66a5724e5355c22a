/*
 * Tests the mail window through its controls and Settings. They cover loading saved values, the
 * provider list filling server and domain, field checks on save, enabling and the two send modes,
 * and the scroll-bar scale for intervals. They also cover interval mails and alarm mails, read
 * back from an SmtpSink. Sends are started by raising a timer's OnTick directly rather than by
 * waiting out the interval.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TEMPer232U;
using TEMPer232U.Properties;
using Xunit;

namespace TEMPer232U.Tests
{
    public class EmailTests
    {
        /// <summary>Mail settings as saved by an earlier Save, sending to the local server.</summary>
        static void Saved()
        {
            // Email_hScrollBar 65 stands for 5 minutes, and Email_enableFlag for a checked enable
            // box, as J17 checks.
            Settings.Default.fromemail = "me";
            Settings.Default.fromemailpassword = "pw";
            Settings.Default.toemail = "you@devicemaker.example";
            Settings.Default.mailpop3smtp = "devicemaker.example";
            Settings.Default.popsmtp = "mail.devicemaker.example";
            Settings.Default.sendName = "Lab";
            Settings.Default.Email_hScrollBar = 65;
            Settings.Default.Email_enableFlag = true;
        }

        static void Tick(Email email, string timer)
        {
            // Raising OnTick runs the timer's handler now, whatever its Interval.
            Ui.Raise(Ui.Get<Timer>(email, timer), "OnTick", EventArgs.Empty);
        }

        [Fact]
        public void J17_open_shows_saved_values_interval_and_countdown()
        {
            using (var ui = new Ui(Saved))
            {
                var e = ui.Open<Email>("emailToolStripMenuItem");
                // Each saved setting shows in its own box, and 65 on the bar shows as 5 with the
                // unit text "minuts".
                Assert.Equal(new[] { "me", "pw", "you@devicemaker.example", "devicemaker.example", "mail.devicemaker.example", "Lab", "5", "minuts" },
                    new[] { "tbx_sendEMailName", "tbx_sendEMailPassword", "tbx_receviceEmailName", "textBox5", "textBox4", "tBx_sendName", "tbx_TimeInterval", "textBox_S_M_H" }
                    .Select(n => Ui.C<TextBox>(e, n).Text));
                // The countdown is in seconds: 5 minutes gives 300.
                Assert.Equal("300", Ui.C<Label>(e, "label_Remain").Text);
                Assert.True(Ui.C<CheckBox>(e, "checkBox_Emailenable").Checked);
                Assert.True(Ui.C<GroupBox>(e, "groupBox1").Enabled);
            }
        }

        [Fact]
        public void J18_provider_fills_server_and_domain()
        {
            using (var ui = new Ui())
            {
                var e = ui.Open<Email>("emailToolStripMenuItem");
                // Index 2 is the Gmail entry, and choosing it fills both server and domain.
                Ui.C<ComboBox>(e, "comboBox_emailType").SelectedIndex = 2;
                Assert.Equal("smtp.gmail.com", Ui.C<TextBox>(e, "textBox4").Text);
                Assert.Equal("gmail.com", Ui.C<TextBox>(e, "textBox5").Text);
            }
        }

        [Fact]
        public void J19_save_needs_every_field_and_an_at_sign()
        {
            using (var ui = new Ui())
            {
                var e = ui.Open<Email>("emailToolStripMenuItem");
                Ui.C<ComboBox>(e, "comboBox_emailType").SelectedIndex = 3;
                // Spaces around the sender are dropped on save, as the fromemail check shows.
                Ui.C<TextBox>(e, "tbx_sendEMailName").Text = " me ";
                Ui.C<TextBox>(e, "tbx_sendEMailPassword").Text = "pw";
                Ui.C<TextBox>(e, "tbx_receviceEmailName").Text = "you@devicemaker.example";
                ui.Answering(() => Ui.Click(Ui.C<Button>(e, "btn_applyemail")));
                Assert.Equal(new[] { "save success！" }, ui.Messages);
                Assert.Equal("me", Settings.Default.fromemail);
                Assert.Equal("mail.devicemaker.example", Settings.Default.popsmtp);
                Assert.Equal("you@devicemaker.example", Settings.Default.toemail);
                // The stored password differs from the typed text, while the box still shows it as
                // typed.
                Assert.NotEqual("pw", Settings.Default.fromemailpassword);
                Assert.Equal("pw", Ui.C<TextBox>(e, "tbx_sendEMailPassword").Text);
                // Each pass turns enable and interval mode on, then breaks one field: a receiver
                // without @, or an empty password. The failed save logs "email error.. ", unchecks
                // both boxes and stops the interval timer.
                foreach (var bad in new[] { "tbx_receviceEmailName", "tbx_sendEMailPassword" })
                {
                    Ui.C<CheckBox>(e, "checkBox_Emailenable").Checked = true;
                    Ui.C<CheckBox>(e, "checkBox_1by1").Checked = true;
                    Ui.C<TextBox>(e, bad).Text = bad == "tbx_sendEMailPassword" ? "" : "you";
                    ui.Answering(() => Ui.Click(Ui.C<Button>(e, "btn_applyemail")));
                    Assert.Single(ui.Messages);
                    Assert.Equal("email error.. ", ui.Log.Last());
                    Assert.False(Ui.C<CheckBox>(e, "checkBox_Emailenable").Checked);
                    Assert.False(Ui.C<CheckBox>(e, "checkBox_1by1").Checked);
                    Assert.False(Ui.Get<Timer>(e, "timer1by1Email").Enabled);
                }
                // The failed saves left the stored receiver at its last good value.
                Assert.Equal("you@devicemaker.example", Settings.Default.toemail);
            }
        }

        [Fact]
        public void J20_enable_allows_the_modes_and_disable_stops_them()
        {
            using (var ui = new Ui())
            {
                var e = ui.Open<Email>("emailToolStripMenuItem");
                // groupBox1 holds the send modes and follows the enable box.
                Assert.False(Ui.C<GroupBox>(e, "groupBox1").Enabled);
                Ui.C<CheckBox>(e, "checkBox_Emailenable").Checked = true;
                Assert.True(Ui.C<GroupBox>(e, "groupBox1").Enabled);
                // Interval mode starts its timer and disables the alarm-mode box.
                Ui.C<CheckBox>(e, "checkBox_1by1").Checked = true;
                Assert.True(Ui.Get<Timer>(e, "timer1by1Email").Enabled);
                Assert.False(Ui.C<CheckBox>(e, "checkBox_AlarmSend").Enabled);
                // Clearing enable also unchecks interval mode and stops both timer1by1Email and
                // timer_1s.
                Ui.C<CheckBox>(e, "checkBox_Emailenable").Checked = false;
                Assert.False(Ui.C<CheckBox>(e, "checkBox_1by1").Checked);
                Assert.False(Ui.Get<Timer>(e, "timer1by1Email").Enabled);
                Assert.False(Ui.Get<Timer>(e, "timer_1s").Enabled);
            }
        }

        [Fact]
        public void J21_scroll_bar_sets_seconds_minutes_or_hours_for_both_timers()
        {
            // 180 stands for 60 hours, so the countdown starts at 60*3600 = 216000 seconds.
            using (var ui = new Ui(() => Settings.Default.Email_hScrollBar = 180))
            {
                var e = ui.Open<Email>("emailToolStripMenuItem");
                Assert.Equal("216000", Ui.C<Label>(e, "label_Remain").Text);
                var bar = Ui.C<HScrollBar>(e, "hScrollBar_EmailInterval");
                // 60 is 60 seconds, 61 is 1 minute (65 is 5, as J17 shows), 120 is 60 minutes, 121
                // is 1 hour and 180 is 60 hours. Both timers get the same interval in ms, so 61
                // gives 60000.
                foreach (int v in new[] { 60, 61, 120, 121, 180 })
                {
                    bar.Value = v;
                    // Setting Value in code raises no Scroll event in WinForms, so the test raises
                    // OnScroll itself to make the window react.
                    Ui.Raise(bar, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, v));
                    ui.Messages.Add(Ui.C<TextBox>(e, "tbx_TimeInterval").Text + " " + Ui.C<TextBox>(e, "textBox_S_M_H").Text + " "
                        + Ui.Get<Timer>(e, "timer1by1Email").Interval + " " + Ui.Get<Timer>(e, "timerAlarmEmail").Interval);
                }
                Assert.Equal(new[] { "60 seconds 60000 60000", "1 minuts 60000 60000", "60 minuts 3600000 3600000",
                    "1 hours 3600000 3600000", "60 hours 216000000 216000000" }, ui.Messages);
            }
        }

        [Fact]
        public void J22_interval_mail_carries_the_reading_and_is_counted()
        {
            using (var ui = new Ui(() => { Saved(); Settings.Default.Email_1by1Flag = true; }))
            {
                ui.Read();
                var e = ui.Open<Email>("emailToolStripMenuItem");
                // lb_allmail shows successful sends over attempts, so one failure and then one
                // success read 0/1 and then 1/2.
                var count = Ui.C<Label>(e, "lb_allmail");
                using (var smtp = new SmtpSink())
                {
                    // A sender typed as a whole address makes a malformed address: a failed send.
                    Ui.C<TextBox>(e, "tbx_sendEMailName").Text = "me@devicemaker.example";
                    Tick(e, "timer1by1Email");
                    // The counter changes only once a send has ended, hence the wait on it.
                    Ui.Pump(() => count.Text == "0/1", 20000);
                    Assert.Equal("0/1", count.Text);
                    Ui.C<TextBox>(e, "tbx_sendEMailName").Text = "me";
                    Tick(e, "timer1by1Email");
                    Ui.Pump(() => count.Text == "1/2", 20000);
                    Assert.Equal("1/2", count.Text);
                    // After both sends the countdown still shows the full 300 seconds.
                    Assert.Equal("300", Ui.C<Label>(e, "label_Remain").Text);
                    // Only the second, well-formed send reached the receiver.
                    string mail = smtp.Mails.Single();
                    // The subject carries the temperature with two decimals, the humidity and
                    // sendName; 20 and 40 are the reading in force before any Ui.Sensor call, the
                    // same as in J2's files.
                    Assert.Contains("Subject: TEMPer232U: 20.00TEMP,40%RH Lab", mail);
                    Assert.Contains("Temp:\t20.00", mail);
                    Assert.Contains("To: you@devicemaker.example", mail);
                }
            }
        }

        [Fact]
        public void J23_alarm_mail_only_above_maxAlart_and_refused_while_the_alarm_is_off()
        {
            using (var ui = new Ui(Saved))
            {
                ui.Read();
                var e = ui.Open<Email>("emailToolStripMenuItem");
                var alarm = Ui.C<CheckBox>(e, "checkBox_AlarmSend");
                // With IsStartAlart off, checking alarm mode is refused with a message and the box
                // goes back to unchecked.
                ui.Answering(() => alarm.Checked = true);
                Assert.Equal(new[] { "Alarm isn't open" }, ui.Messages);
                Assert.False(alarm.Checked);
                Settings.Default.IsStartAlart = true;
                alarm.Checked = true;
                Assert.True(Ui.Get<Timer>(e, "timerAlarmEmail").Enabled);
                using (var smtp = new SmtpSink())
                {
                    // At 20 degrees no limit is crossed, so the tick sends nothing and says so in
                    // label_MSG.
                    Tick(e, "timerAlarmEmail");
                    // Waits a fixed time, since no counter change is expected.
                    Ui.Pump(() => false, 1000);
                    Assert.Equal("not give an alarm...", Ui.C<Label>(e, "label_MSG").Text);
                    Assert.Empty(smtp.Mails);
                    // 35 crosses the alarm limit in this setup, so the next tick sends one alarm
                    // mail.
                    Ui.Sensor(35, 40);
                    ui.Read();
                    Tick(e, "timerAlarmEmail");
                    // Waits for the counter, so that the send has ended before the window goes.
                    Ui.Pump(() => Ui.C<Label>(e, "lb_allmail").Text == "1/1", 20000);
                    Assert.Equal("give an alarm...", Ui.C<Label>(e, "label_MSG").Text);
                    Assert.Contains("TEMPer232U: 35.00TEMP", smtp.Mails.Single());
                }
            }
        }
    }
}
