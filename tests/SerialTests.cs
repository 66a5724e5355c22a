/*
 * Runs the main window against an RS-232 sensor on the port named by TEMPER_SERIAL. It checks
 * three things: an offset applied in the settings window still shows when the window is reopened,
 * the offset shifts the next reading, and a port that never answers shows no offset, reports a
 * failed update and adds nothing to the log.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TEMPer232U;
using TEMPer232U.Properties;
using Xunit;

namespace TEMPer232U.Tests
{
    /// <summary>Runs against the RS-232 sensor stand-in that stubs/with-standins starts on TEMPER_SERIAL.</summary>
    public class SerialTests
    {
        [Fact]
        public void J4_serial_interface_reads_and_shows_and_sets_the_offset()
        {
            // Setup runs before the main window is built, so the window opens on the serial
            // interface and that port.
            using (var ui = new Ui(() => { Settings.Default.uart = true; Settings.Default.portName = Environment.GetEnvironmentVariable("TEMPER_SERIAL"); }))
            {
                foreach (string offset in new[] { "-1", "1.5" })
                {
                    var s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                    Ui.C<TextBox>(s, "tbx_calibration").Text = offset;
                    ui.Answering(() => Ui.Click(Ui.C<Button>(s, "btn_applyCalibration")));
                    s.Close();
                    s = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                    Assert.Equal(offset, Ui.C<TextBox>(s, "tbx_calibration").Text);
                    s.Close();
                }
                Assert.Equal(new[] { "update success", "update success" }, ui.Messages);
                // The sensor gives 20 and 40. The last offset applied, 1.5, makes 20 + 1.5 = 21.5,
                // and humidity stays at 40.
                ui.Read();
                Assert.Equal(21.5, TEMPer2.vsensor.Temperature);
                Assert.Equal(40, TEMPer2.vsensor.HUM);
                // A sensor that does not answer: no offset shown, "update faile", no reading.
                Settings.Default.portName = "/dev/ptmx";
                var silent = ui.Open<TEMPer_Setting>("settingToolStripMenuItem");
                Assert.Equal("", Ui.C<TextBox>(silent, "tbx_calibration").Text);
                Ui.C<TextBox>(silent, "tbx_calibration").Text = "1";
                ui.Answering(() => Ui.Click(Ui.C<Button>(silent, "btn_applyCalibration")));
                Assert.Equal("update faile", ui.Messages.Last());
                // Log drops blank lines, so an unchanged count means the failed tick wrote
                // nothing.
                int lines = ui.Log.Length;
                ui.Read();
                Assert.Equal(lines, ui.Log.Length);
            }
        }
    }
}
