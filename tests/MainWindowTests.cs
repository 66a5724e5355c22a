/*
 * Tests the main window: its timer-driven reads, the settings and mail windows opening as its MDI
 * children, and how a reading fills vsensor, the charts and the log box. They also check how
 * readings split over log files by count and format, and when an alarm line is written.
 */
using System.IO;
using System.Linq;
using TEMPer232U;
using TEMPer232U.Properties;
using Xunit;

namespace TEMPer232U.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void J0_main_window_reads_on_its_timer_and_opens_settings_and_email_as_children()
        {
            using (var ui = new Ui())
            {
                Assert.True(ui.Main.IsMdiContainer);
                ui.Timer.Enabled = true;
                // Two log lines show that the timer ran two reads.
                Ui.Pump(() => ui.Log.Length >= 2, 5000);
                Assert.Equal(2, ui.Log.Length);
                var setting = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                Assert.Same(ui.Main, setting.temper2);
                // set turns true as the settings window opens.
                Assert.True(TEMPer2.set);
                var email = ui.Open<Email>("emailToolStripMenuItem");
                Assert.Same(ui.Main, email.temper);
                Assert.Equal(2, ui.Main.MdiChildren.Length);
            }
        }

        [Fact]
        public void J1_reading_fills_vsensor_curves_and_log()
        {
            using (var ui = new Ui(() => { Settings.Default.isCF = false; Settings.Default.CurveSizeNum = 2; }))
            {
                // The first reading, 25, seeds both extremes; 30 then raises the maximum and -5.5
                // lowers the minimum.
                Ui.Sensor(25, 50);
                ui.Read();
                Ui.Sensor(30, 55);
                ui.Read();
                Ui.Sensor(-5.5, 60);
                ui.Read();
                Assert.Equal(-5.5, TEMPer2.vsensor.Temperature);
                Assert.Equal(60, TEMPer2.vsensor.HUM);
                Assert.Equal(30, TEMPer2.vsensor.TempMax);
                Assert.Equal(-5.5, TEMPer2.vsensor.TempMin);
                // With isCF false the charts take Fahrenheit, and CurveSizeNum 2 keeps the last
                // two points: 30 gives 86 and -5.5 gives 22.1.
                Assert.Equal(new[] { 86.0, 22.1 }, ui.Main.curvedata.axTChart1.Series(0).Values.Select(v => System.Math.Round(v, 2)));
                Assert.Equal(new[] { 55.0, 60.0 }, ui.Main.curvedata.axTChart2.Series(0).Values);
                Assert.Equal(3, ui.Log.Length);
                Assert.EndsWith("22.10°F  60.0%RH", ui.Log[2]);
            }
        }

        [Fact]
        public void J2_readings_go_to_files_of_filesizenumber_lines_in_the_chosen_format()
        {
            using (var ui = new Ui(() => { Settings.Default.radioCheked = 0; Settings.Default.filesizenumber = 2; }))
            {
                // Reads 1 and 2 fill the first csv file, and read 3 starts a second one because
                // the count reached filesizenumber 2.
                ui.Read();
                ui.Read();
                ui.Read();
                Settings.Default.radioCheked = 1;
                ui.Read();
                var files = Directory.GetFiles(ui.Dir).OrderBy(f => f).ToArray();
                // The switch to txt started a third file, and sorting the timestamped names
                // restores the order of writing.
                Assert.Equal(new[] { ".csv", ".csv", ".txt" }, files.Select(Path.GetExtension));
                Assert.Equal(new[] { 2, 1, 1 }, files.Select(f => File.ReadAllLines(f).Length));
                Assert.EndsWith(",20.00,40.0", File.ReadAllLines(files[0])[0]);
                Assert.EndsWith("\t20.00\t40.0", File.ReadAllLines(files[2])[0]);
            }
        }

        [Fact]
        public void J3_alarm_line_only_while_the_alarm_is_on_and_a_limit_is_crossed()
        {
            using (var ui = new Ui(() => { Settings.Default.maxAlart = 30; Settings.Default.minAlart = 10; }))
            {
                // This 35 comes while the alarm is off, so only the reading line is written.
                Ui.Sensor(35, 40);
                ui.Read();
                Settings.Default.IsStartAlart = true;
                Ui.Sensor(20, 40);
                ui.Read();
                Ui.Sensor(35, 40);
                ui.Read();
                Ui.Sensor(5, 40);
                ui.Read();
                // 20 lies within 10 to 30, while 35 and 5 each add the reading line followed by a
                // line with "Alarm! ", the prefix used when utils is 1.
                Assert.Equal(new[] { false, false, false, true, false, true },
                    ui.Log.Select(l => l.StartsWith("Alarm! ")));
            }
        }
    }
}
