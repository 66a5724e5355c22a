/*
 * The main window polls the sensor on a timer, over USB or a serial port, and shows each reading.
 * Each tick first applies pending flags through CheckFlags and re-reads the interval. It then
 * reads a reply, decodes two signed 1/256 values and passes them to ShowReading. ShowReading
 * updates the static vsensor, both charts, the log box, the log file and the alarm. The color,
 * language and Cal flags are cleared once CheckFlags has handled them. The mail window is created
 * on first use and then shown again each time.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using AxTeeChart;
using Garvoria.LanguageLibrary;

using TEMPerV1._0.ClassModle;

using TEMPer232U.ClassModle;
using TEMPer232U.Properties;

namespace TEMPer232U
{
    public partial class TEMPer2 : Form
    {
        // 设置窗体置起的标志，由主窗体处理后清除
        public static bool Cal = false;
        public static bool color = false;
        public static bool language = false;
        /// <summary>
        /// Turns true when the settings window opens, so further clicks open no second one.
        /// </summary>
        public static bool set = false;
        /// <summary>
        /// Static, so its fields, including the running maximum and minimum, outlive any one
        /// window.
        /// </summary>
        public static VSensor vsensor = new VSensor();

        /// <summary>
        /// Read once at construction: true reads over the serial port, false over USB.
        /// </summary>
        public bool uart = Settings.Default.uart;
        /// <summary>
        /// Stays null until the first mail menu click.
        /// </summary>
        Email email = null;
        /// <summary>
        /// True at start and after calibration, so the next reading seeds TempMax and TempMin
        /// instead of being compared with old ones.
        /// </summary>
        bool fresh = true;
        /// <summary>
        /// Path of the current log file and the lines written to it; null makes WriteFile start a
        /// new file.
        /// </summary>
        string logFile = null;
        int logCount = 0;

        public TEMPer2()
        {
            InitializeComponent();
            SetBackColor();
            // invaulTime is in seconds, so 5 gives 5000 ms.
            timer_read.Interval = Settings.Default.invaulTime * 1000;
            timer_read.Enabled = true;
        }

        /// <summary>
        /// 界面语言：utils 为 1 是英文，其它是中文
        /// </summary>
        public static string LangName()
        {
            // Used by both Program and CheckFlags, so the startup culture and later switches
            // agree.
            return Settings.Default.utils == 1 ? "en-US" : "zh-CHS";
        }

        /// <summary>
        /// 背景颜色：MDI 区域
        /// </summary>
        void SetBackColor()
        {
            // With IsMdiContainer the child area is a separate MdiClient control covering the
            // form, so the color must go on it rather than on the form.
            foreach (MdiClient client in this.Controls.OfType<MdiClient>())
            {
                client.BackColor = Settings.Default.backcolor;
            }
        }

        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!set)
            {
                set = true;
                TEMPer_Setting setting = new TEMPer_Setting();
                setting.temper2 = this;
                setting.MdiParent = this;
                // Applying the flags when the window closes shows color and language changes
                // without waiting for the next tick.
                setting.FormClosed += delegate { CheckFlags(); };
                setting.Show();
            }
        }

        private void emailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 关闭邮件窗体只是隐藏，每次显示同一个窗体
            if (email == null)
            {
                email = new Email();
                email.temper = this;
                email.MdiParent = this;
            }
            email.Show();
            email.Activate();
        }

        /// <summary>
        /// 处理设置窗体置起的颜色、语言、校准标志
        /// </summary>
        public void CheckFlags()
        {
            if (color)
            {
                SetBackColor();
                color = false;
            }
            if (language)
            {
                // The mail window is switched too, but only if it has been created.
                SetLanguage.SetLang(LangName(), this, typeof(TEMPer2));
                if (email != null)
                {
                    SetLanguage.SetLang(LangName(), email, typeof(Email));
                }
                language = false;
            }
            if (Cal)
            {
                // 校准后最高、最低温度重新开始
                fresh = true;
                Cal = false;
            }
        }

        private void timer_read_Tick(object sender, EventArgs e)
        {
            // Flags are also applied at every tick, in case they were raised without closing the
            // settings window.
            CheckFlags();
            // Re-reading each tick lets a changed interval take effect from the following tick.
            timer_read.Interval = Settings.Default.invaulTime * 1000;
            double[] reading = uart ? ReadUart() : ReadUSB();
            if (reading != null)
            {
                ShowReading(reading[0], reading[1]);
            }
        }

        /// <summary>
        /// USB 读数：发送 01 80 33 01，回复字节1为 0x80，字节3-4温度、5-6湿度（1/256）
        /// </summary>
        double[] ReadUSB()
        {
            // Each read opens the device by vendor 0x0c45 and product 0x7401.
            IntPtr handle = EvleNo.OpenUSBDevice(0x0c45, 0x7401);
            // The leading 0 is the HID report id; the command follows, padded with zeros to 9
            // bytes.
            byte[] bData = { 0, 0x01, 0x80, 0x33, 0x01, 0, 0, 0, 0 };
            byte[] rData = new byte[9];
            ulong ret = 0;
            EvleNo.WriteUSB(handle, bData, EvleNo.GetOutputLength(handle), ref ret);
            Thread.Sleep(100);
            EvleNo.ReadUSB(handle, rData, EvleNo.GetInputLength(handle), ref ret);
            // A reply without 0x80 in byte 1 gives null, and the tick then shows nothing.
            return rData[1] == 0x80 ? new[] { Raw(rData, 3), Raw(rData, 5) } : null;
        }

        /// <summary>
        /// 串口读数：发送 01 80 33 FE，回复 80 温度(2) 湿度(2) FE
        /// </summary>
        double[] ReadUart()
        {
            // Opened and closed within each read, at 9600 baud on portName.
            SerialPort port = new SerialPort(Settings.Default.portName, 9600);
            port.Open();
            byte[] sendCmd = { 0x01, 0x80, 0x33, 0xfe };
            byte[] receivedData = new byte[6];
            port.Write(sendCmd, 0, sendCmd.Length);
            // Gives the sensor 50 ms before reading; ReadReply then waits up to 500 ms more.
            Thread.Sleep(50);
            ReadReply(port, receivedData);
            port.Close();
            // The buffer starts zeroed, so when nothing arrives byte 0 is not 0x80 and the result
            // is null.
            return receivedData[0] == 0x80 ? new[] { Raw(receivedData, 1), Raw(receivedData, 3) } : null;
        }

        /// <summary>
        /// 读串口回复：传感器 0.5 秒内不回复时放弃，不卡住界面，data 保持原样
        /// </summary>
        public static void ReadReply(SerialPort port, byte[] data)
        {
            // In milliseconds; applies to the Read below.
            port.ReadTimeout = 500;
            try
            {
                port.Read(data, 0, data.Length);
            }
            catch (TimeoutException)
            {
                // 没有回复
            }
        }

        static double Raw(byte[] data, int at)
        {
            // Big-endian signed value in 1/256 units: 0x14 0x00 gives 5120/256 = 20.0, and 0xFA
            // 0x80 gives -1408/256 = -5.5. Without the short cast, the second would read as 250.5.
            return (short)(data[at] << 8 | data[at + 1]) / 256.0;
        }

        /// <summary>
        /// 一次读数：更新 vsensor、曲线、日志、记录文件和报警
        /// </summary>
        void ShowReading(double t, double h)
        {
            // The first reading sets both extremes, so Max and Min below start from it.
            if (fresh)
            {
                vsensor.TempMax = t;
                vsensor.TempMin = t;
                fresh = false;
            }
            vsensor.Temperature = t;
            vsensor.HUM = h;
            vsensor.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            vsensor.TempMax = Math.Max(vsensor.TempMax, t);
            vsensor.TempMin = Math.Min(vsensor.TempMin, t);

            // isCF true keeps Celsius, otherwise Fahrenheit: 30 gives 30*1.8+32 = 86.
            double temp = Settings.Default.isCF ? t : t * 1.8 + 32;
            AddPoint(curvedata.axTChart1, temp);
            AddPoint(curvedata.axTChart2, h);
            string line = vsensor.Time + "  " + temp.ToString("F2") + (Settings.Default.isCF ? "°C" : "°F") + "  " + h.ToString("F1") + "%RH";
            richTextBox_log.AppendText(line + "\n");
            // The file gets the displayed unit, not always Celsius.
            WriteFile(temp, h);

            // Limits are compared with the Celsius value t, not the displayed one, so maxAlart and
            // minAlart are in °C whatever isCF says.
            if (Settings.Default.IsStartAlart && (t > Settings.Default.maxAlart || t < Settings.Default.minAlart))
            {
                // Play returns at once and plays the sound on another thread, so the tick is not
                // held up.
                new SoundPlayer(Settings.Default.MusicUrl).Play();
                richTextBox_log.AppendText((Settings.Default.utils == 1 ? "Alarm! " : "报警！") + line + "\n");
            }
        }

        void AddPoint(AxTChart chart, double value)
        {
            // The time text is the point's label; the oldest points are removed until at most
            // CurveSizeNum remain, so with 2 a third point removes the first.
            chart.Series(0).Add(value, vsensor.Time);
            while (chart.Series(0).Count > Settings.Default.CurveSizeNum)
            {
                chart.Series(0).Delete(0);
            }
        }

        /// <summary>
        /// 记录到 sPath 下的 .txt（制表符）或 .csv（逗号）文件，满 filesizenumber 条换新文件
        /// </summary>
        void WriteFile(double temp, double h)
        {
            string head = Path.Combine(Settings.Default.sPath, "TEMPer_");
            string ext = Settings.Default.radioCheked == 1 ? ".txt" : ".csv";
            // A new file starts on the first write, when logCount reaches filesizenumber, or when
            // sPath or the format has changed, which shows as the old name no longer matching head
            // or ext.
            if (logFile == null || logCount >= Settings.Default.filesizenumber || !logFile.StartsWith(head) || !logFile.EndsWith(ext))
            {
                // Names carry the time to the millisecond, so sorting by name follows creation
                // order.
                logFile = head + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ext;
                logCount = 0;
            }
            string sep = ext == ".txt" ? "\t" : ",";
            File.AppendAllText(logFile, vsensor.Time + sep + temp.ToString("F2") + sep + h.ToString("F1") + "\r\n");
            logCount++;
        }
    }
}
