/*
 * Settings window for a temperature reader: Load copies values from Settings.Default into its
 * controls, and each button or radio handler checks its inputs and writes them straight back with
 * Settings.Default.Save. The calibration offset is read in Load and written by
 * btn_applyCalibration_Click, over the serial port when the uart flag is set and otherwise through
 * the EvleNo USB calls. This window keeps the alarm limits in Celsius in Settings and converts
 * them to and from Fahrenheit for display according to isCF. The flags loadingLanguage and isload
 * stop the CheckedChanged events that Load raises while setting radio buttons from switching
 * language or clearing curves. temper2 must be assigned before the unit radios or the calibration
 * button are used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.IO;
using Garvoria.LanguageLibrary;

using Microsoft.Win32;

using TEMPerV1._0.ClassModle;

using TEMPer232U.ClassModle;
using TEMPer232U.Properties;


namespace TEMPer232U
{
    public partial class TEMPer_Setting : Form
    {


        /// <summary>
        /// Created in Load and reused by btn_applyCalibration_Click; each use opens it, exchanges
        /// frames and closes it again.
        /// </summary>
        private SerialPort port = null;
        /// <summary>
        /// The OK and save handlers branch on the codes its jugeNumber returns for each box: 0 for
        /// all boxes goes on to conversion, 1 for all gives the "enter a number" message, a mix
        /// gives the "check your enter" message.
        /// </summary>
        EvleNoHelp helps = new EvleNoHelp();
        /// <summary>
        /// Mirrors Settings.radioCheked: 1 after the .txt handler last ran, 0 after the .csv
        /// handler.
        /// </summary>
        int statusRadioCheked = 0;
        /// <summary>
        /// Its curvedata charts are cleared on a unit change and its uart flag picks the
        /// calibration path, so it must be set before either of those runs.
        /// </summary>
        public TEMPer2 temper2 = null;
        public TEMPer_Setting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called from the unit handlers after loading, so points plotted before the switch are
        /// removed from series 0 of both charts; a null temper2 makes this throw.
        /// </summary>
        public void ClearCurveData()
        {
            temper2.curvedata.axTChart1.Series(0).Clear();
            temper2.curvedata.axTChart2.Series(0).Clear();
        }


        
         int loadingLanguage=0;



        /// <summary>
        /// Field initializers run before the constructor, so this holds the folder saved when the
        /// window was built; Load passes it to initSetting and the folder button replaces it.
        /// </summary>
        string sFolder = Settings.Default.sPath;
       /// <summary>
       /// Replaced by ".csv" or ".txt" each time a file-type radio handler runs.
       /// </summary>
       string fileTypes = Settings.Default.filetype;



        /// <summary>
        /// Copy of Settings.Default.isCF: true means Celsius is selected, false Fahrenheit; checkCF
        /// and the two unit handlers keep both in step.
        /// </summary>
        bool isCF = false;
        /// <summary>
        /// Stays false until the first unit CheckedChanged, which Load raises through checkCF; that
        /// first event only sets it to true, so Load neither clears the curves nor rewrites the
        /// limit boxes.
        /// </summary>
        public bool isload=false;
        /// <summary>
        /// Fills every control from Settings; the radio-checking calls at its start and end raise
        /// CheckedChanged handlers, which loadingLanguage and isload keep from acting as user
        /// input.
        /// </summary>
        private void TEMPer_Setting_Load(object sender, EventArgs e)
        {
            // loadingLanguage = 1 lets the CheckedChanged that checkedLanguage raises during Load
            // pass without switching language. The handler then resets it to 0, so later clicks do
            // switch.
            loadingLanguage=1;
            // Checking a file-type radio raises its CheckedChanged, so radioCheked is saved again
            // with the value just read.
            initSetting(sFolder);
            // Created on every Load, whichever path is configured; btn_applyCalibration_Click
            // reuses it when temper2.uart is set.
            port = new SerialPort();
            if (Settings.Default.uart)
            {
                port.PortName = Settings.Default.portName;
                port.BaudRate = 9600;
                port.Open();
                // Only the first and third bytes of the reply to this frame are used below.
                byte[] sendCmd = { 0x01, 0x82, 0x77, 0xfe };
                byte[] receivedData = new byte[4];
                port.Write(sendCmd, 0, sendCmd.Length);
                // A 50 ms pause separates the write from the read, as in every serial exchange in
                // this class.
                Thread.Sleep(50);
                // A sensor that does not answer gives up the read after 0.5 s instead of hanging.
                TEMPer2.ReadReply(port, receivedData);
                // Byte 2 is only taken as the offset when the reply starts with 0x82, the command
                // byte that was sent. Otherwise, or without a reply, the box keeps its previous text.
                if (receivedData[0] == 0x82)
                {
                    // Byte 2 is a signed count of 0.0625 steps: 0xF0 (240) gives 256 - 240 = 16
                    // steps, shown as -1; 0x08 gives 8 * 0.0625 = 0.5.
                    if (receivedData[2] > 0x7f)
                    {
                        int temp = 256 - receivedData[2];
                        tbx_calibration.Text = (-1 * temp * 0.0625).ToString();
                    }
                    else
                    {
                        tbx_calibration.Text = (receivedData[2] * 0.0625).ToString();
                    }
                }
                // Closed straight after the read; only the calibration handler opens it again.
                port.Close();
            }
            else
            {
                // Without the serial link the box shows the offset last saved by a successful USB
                // write, with two decimals in the current culture, e.g. 0.5 as "0.50".
                tbx_calibration.Text = Settings.Default.TCalibration.ToString("F2");
            }

            txtColor.BackColor = Settings.Default.backcolor;
            // isCF true means Celsius, so the stored limits are shown as they are; otherwise F = C
            // * 1.8 + 32 is applied, e.g. 30 becomes 86, and Convert.ToInt32 rounds to the nearest
            // whole number, so 25.5 (77.9) shows as 78.
            if (Settings.Default.isCF)
            {

                tBx_setMaxAlart.Text = Convert.ToInt32(Settings.Default.maxAlart).ToString();
                tBx_setMinAlart.Text = Convert.ToInt32(Settings.Default.minAlart).ToString();
            }
            else
            {
                tBx_setMaxAlart.Text = (Convert.ToInt32(Settings.Default.maxAlart * 1.8 + 32)).ToString();
                tBx_setMinAlart.Text = (Convert.ToInt32(Settings.Default.minAlart * 1.8 + 32)).ToString();
            }





            tBx_fileName.Text = Settings.Default.sPath.ToString();

            txt_backcolor.BackColor = Settings.Default.backcolor;

            tbx_filesizenumber.Text = Settings.Default.filesizenumber.ToString();

            textBox_invalTime.Text = Settings.Default.invaulTime.ToString();

            // When systemStar is true this changes Checked and raises checkBox1_CheckedChanged,
            // which saves systemStar again and rewrites the Run registry value.
            this.checkBox1.Checked = Settings.Default.systemStar;

            this.txtSizeNum.Text = Settings.Default.CurveSizeNum.ToString();

            this.txtSound.Text = Settings.Default.MusicUrl;
            // IsStartAlart picks which of the two alarm radios starts checked;
            // btn_setting_OK_Click saves it back from radbtn1.
            if (Settings.Default.IsStartAlart)
            {
                this.radbtn1.Checked = true;
            }
            else
            {
                this.radbtn2.Checked = true;
            }
             // Must run while loadingLanguage is still 1, so the language radio it checks does not
             // switch language and close the window.
             checkedLanguage();
            // Both unit radios start unchecked, so checking one here raises one unit handler;
            // while isload is false that handler only sets isload and saves isCF again.
            checkCF();
        }




        /// <summary>
        /// Whatever non-empty folder the dialog holds afterwards is shown, kept in sFolder and
        /// saved as sPath at once.
        /// </summary>
        private void btn_selectFileName_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.ShowDialog();
            if (this.folderBrowserDialog1.SelectedPath != "")
            {
                this.tBx_fileName.Text = this.folderBrowserDialog1.SelectedPath;
                sFolder = tBx_fileName.Text;
                Settings.Default.sPath = sFolder;
                Settings.Default.Save();
            }
        }



        /// <summary>
        /// Shows the folder passed in and checks the file-type radio that matches radioCheked: 1
        /// selects .txt, any other value .csv.
        /// </summary>
        public void initSetting(string sfilename)
        {
            tBx_fileName.Text = sfilename;
            if (Settings.Default.radioCheked == 1)
            {
                this.radioButton_txt.Checked = true;

            }
            else
            {
                radioButton_cvs.Checked = true;
            }

        }
        /// <summary>
        /// It does not test Checked, so it also runs when this button is cleared; a switch between
        /// the two types runs both handlers, and radioCheked ends with the value of whichever ran
        /// last.
        /// </summary>
        private void radioButton_cvs_CheckedChanged(object sender, EventArgs e)
        {
            fileTypes = ".csv";
            statusRadioCheked = 0;
            Settings.Default.radioCheked = statusRadioCheked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Same steps as the .csv handler, with ".txt" and 1.
        /// </summary>
        private void radioButton_txt_CheckedChanged(object sender, EventArgs e)
        {
            fileTypes = ".txt";
            statusRadioCheked = 1;

            Settings.Default.radioCheked = statusRadioCheked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Converts both limit boxes to Celsius and saves them, with the alarm on/off choice, only
        /// when max is above min; messages are English when utils is 1 and Chinese otherwise.
        /// </summary>
        private void btn_setting_OK_Click(object sender, EventArgs e)
        {
            double maxalart;
            double minalart;
            
            if (helps.jugeNumber(tBx_setMaxAlart.Text.ToString()) == 0 && helps.jugeNumber(tBx_setMinAlart.Text.ToString()) == 0)//
            {
                try
                {
                    // Converted only once both boxes have passed the check above.
             if (Settings.Default.isCF == true)
            {
                maxalart = Convert.ToDouble(tBx_setMaxAlart.Text.ToString());
                minalart = Convert.ToDouble(tBx_setMinAlart.Text.ToString());
            }
            else {
                 // Fahrenheit entries are converted back with C = (F - 32) / 1.8, e.g. 86 gives 30
                 // and 32 gives 0.
                 maxalart = ((Convert.ToDouble(tBx_setMaxAlart.Text) - 32) / 1.8);
                 minalart = ((Convert.ToDouble(tBx_setMinAlart.Text) - 32) / 1.8);
            }
                    if (tBx_setMaxAlart.Text.Trim() == "" || tBx_setMinAlart.Text.Trim() == "")
                    {
                        if (Settings.Default.utils == 1)
                        {
                            MessageBox.Show("You are not fill anything.");
                        }
                        else
                        {
                            MessageBox.Show("内容不能为空。");
                        }
                    }
                    else if (maxalart > minalart)
                    {
                        // Reached only when max is strictly above min after conversion, so equal
                        // limits such as 30 and 30 are rejected and nothing is saved.
                        if (radbtn1.Checked)
                        {
                            Settings.Default.IsStartAlart = true;
                        }
                        else
                        {
                            Settings.Default.IsStartAlart = false;
                        }
                        Settings.Default.maxAlart = maxalart;
                        Settings.Default.minAlart = minalart;

                        // One Save persists the alarm flag and both limits together.
                        Settings.Default.Save();

                        if (Settings.Default.utils == 1)
                        {
                            MessageBox.Show("update success！");
                        }
                        else
                        {
                            MessageBox.Show("修改成功！");
                        }
                    }
                    else
                    {
                        if (Settings.Default.utils == 0)
                        {
                            MessageBox.Show("上限值必须大于下限值。");
                        }
                        else
                        {
                            MessageBox.Show("The TQS greater than HYST.");
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any exception thrown in the block ends the handler with no message and
                    // nothing saved.
                    ex.ToString();
                }

            }
            else if (helps.jugeNumber(tBx_setMaxAlart.Text.ToString()) == 1 && helps.jugeNumber(tBx_setMinAlart.Text.ToString()) == 1)
            {
                // Both boxes returned 1 from jugeNumber; any other mix of codes reaches the last
                // branch.
                if (Settings.Default.utils == 1)
                {
                    MessageBox.Show("Please enter a number.");
                }
                else
                {
                    MessageBox.Show("请输入一个合法的数字。");
                }
            }
            else
            {
                if (Settings.Default.utils == 1)
                {
                    MessageBox.Show("Please check your enter.");
                }
                else
                {
                    MessageBox.Show("请检查您的输入内容。");
                }
            }
        }

        /// <summary>
        /// Saves the three integer settings file size number, interval and curve size together,
        /// after the jugeNumber checks and a positive-value check.
        /// </summary>
        private void btn_savefilenumber_Click(object sender, EventArgs e)
        {
            if (helps.jugeNumber(tbx_filesizenumber.Text.Trim()) == 0 &&
                helps.jugeNumber(textBox_invalTime.Text.Trim()) == 0 &&
                helps.jugeNumber(txtSizeNum.Text.Trim()) == 0)
            {
                // All three must be above 0; a single 0 or negative value saves none of them.
                if (Convert.ToInt32(tbx_filesizenumber.Text.Trim()) > 0 && Convert.ToInt32(textBox_invalTime.Text.Trim()) > 0 &&
                    Convert.ToInt32(txtSizeNum.Text.Trim()) > 0)
                {
                    Settings.Default.filesizenumber = Convert.ToInt32(this.tbx_filesizenumber.Text.Trim());
                    Settings.Default.invaulTime = Convert.ToInt32(this.textBox_invalTime.Text.Trim());
                    Settings.Default.CurveSizeNum = Convert.ToInt32(this.txtSizeNum.Text.Trim());
                    Settings.Default.Save();

                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("update success！");
                    }
                    else
                    {
                        MessageBox.Show("修改成功！");
                    }

                }
                else
                {
                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("The number must be greater than 0 .");
                    }
                    else
                    {
                        MessageBox.Show("这个数字必须大于0。");
                    }
                }
            }
            else if (helps.jugeNumber(tbx_filesizenumber.Text.ToString()) == 1 && helps.jugeNumber(textBox_invalTime.Text.ToString()) == 1)
            {
                if (Settings.Default.utils == 1)
                {
                    MessageBox.Show("Please enter a number.");
                }
                else
                {
                    MessageBox.Show("请输入一个合法的数字。");
                }
            }
            else
            {
                if (Settings.Default.utils == 1)
                {
                    MessageBox.Show("Please check your enter.");
                }
                else
                {
                    MessageBox.Show("请检查您的输入内容。");
                }
            }
        }
        /// <summary>
        /// Checks the offset text and its range, then writes it to the sensor over serial or USB
        /// according to temper2.uart; only the USB path sets TEMPer2.Cal and saves TCalibration.
        /// </summary>
        private void btn_applyCalibration_Click(object sender, EventArgs e)
        {
            double d;
            // The USB path reads this button's Tag, which the designer sets to "0".
            Button btn = (Button)sender;
            string cString = tbx_calibration.Text.ToString();

            if (tbx_calibration.Text != null)
            {
               
                // Text that does not parse as a double in the current culture gets the "enter a
                // number" message.
                if (double.TryParse(cString, out d))
                {

                    // The offset goes out as a signed byte of 0.0625 steps, -128..127: -8 is the
                    // lowest, and 8 (128 steps, read back as -8) is rejected before anything is sent.
                    if (Math.Round(d / 0.0625) > 127)
                    {
                        if (Settings.Default.utils == 1)
                        {
                            MessageBox.Show("The digit must between 8 and -8.");
                        }
                        else
                        {
                            MessageBox.Show("输入的数字必须在 -8<x< 8之间");
                        }
                    }
                    else if (d < -8)
                    {

                        // The lower bound is tested on the value itself: -8 (-128 steps) passes,
                        // while -8.01 is rejected.
                        if (Settings.Default.utils == 1)
                        {
                            MessageBox.Show("The digit must between 8 and -8.");
                        }
                        else
                        {
                            MessageBox.Show("输入的数字必须在 -8<x< 8之间");
                        }
                    }
                    else
                    {
                        // The path is chosen from temper2.uart, not from Settings.Default.uart,
                        // which Load uses.
                        if (temper2.uart)
                        {


                            port.PortName = Settings.Default.portName;
                            port.BaudRate = 9600;
                            // Opened before the try, so the finally below closes it whatever
                            // happens inside the exchange.
                            port.Open();
                            try
                            {
                            // This frame is written first, and its reply is not read before the
                            // offset frame goes out.
                            byte[] sendCmd = { 0x01, 0x85, 0xdd, 0x01, 0xfe };
                            port.Write(sendCmd, 0, sendCmd.Length);
                            Thread.Sleep(50);

                            // Bytes 0 to 3 are fixed, byte 4 carries the offset in 0.0625 steps
                            // and byte 5 ends the frame.
                            byte[] sendData = new byte[6];
                            byte[] receivedData = new byte[6];

                            sendData[0] = 0x01;
                            sendData[1] = 0x81;
                            sendData[2] = 0x55;
                            sendData[3] = 0x06;
                            if (Convert.ToDouble(tbx_calibration.Text.ToString()) < 0)
                            {
                                // A negative offset goes out as its two's-complement byte. For
                                // example, -1.0 / 0.0625 = -16 goes out as 240 (0xF0).
                                sendData[4] = (byte)Convert.ToSByte(Convert.ToDouble(tbx_calibration.Text.ToString()) / 0.0625);
                            }
                            else
                            {
                                // Convert.ToByte rounds to the nearest step, e.g. 0.5 / 0.0625 = 8
                                // goes out as 0x08, and 0.53 (8.48) also as 8.
                                sendData[4] = Convert.ToByte(Convert.ToDouble(tbx_calibration.Text.ToString()) / 0.0625);
                            }
                            sendData[5] = 0xfe;
                            port.Write(sendData, 0, sendData.Length);
                            Thread.Sleep(50);
                            TEMPer2.ReadReply(port, receivedData);
                            // Success is judged by byte 3 of the reply; TCalibration is not saved
                            // on this path, and with Settings.Default.uart set Load reads the
                            // offset back from the sensor instead.
                            if (receivedData[3] == 0x55)
                            {
                                MessageBox.Show("update success");
                            }
                            else
                            {
                                MessageBox.Show("update faile");
                            }
                            }
                            finally
                            {
                                port.Close();
                            }
                        }
                        else
                        {



                            // Vendor and product IDs passed to EvleNo.OpenUSBDevice to pick the
                            // device to open.
                            int vid = 0x0c45;
                            int pid = 0x7401;

                            IntPtr handle = EvleNo.OpenUSBDevice(vid, pid);

                            byte[] rData = new byte[9];

                            // USB frames carry one more leading byte than the serial frames, so
                            // the offset sits at index 5 of iData instead of index 4.
                            byte[] bData = { 0, 0x01, 0x85, 0xdd, 0x01, 0x01, 0, 0, 0 };

                            byte[] iData = { 0x00, 0x01, 0x81, 0x55, 0x01, 0x00, 0, 0, 0 };

                            // The report lengths come from the opened device and are passed to
                            // every write and read below.
                            ushort OutputReportLength = EvleNo.GetOutputLength(handle);
                            ushort InputReportLength = EvleNo.GetInputLength(handle);
                            ulong sendRet = 0;
                            ulong readRet = 0;
                            // Tag is "0" from the designer, so the offset is normally filled in;
                            // with any other Tag iData[5] stays 0x00.
                            if (Convert.ToInt32(btn.Tag) == 0)
                            {

                                if (Convert.ToDouble(tbx_calibration.Text.ToString()) < 0)
                                {
                                    // Negative values go out as two's complement, e.g. -0.5 is -8
                                    // steps, sent as 0xF8.
                                    iData[5] = (byte)Convert.ToSByte(Convert.ToDouble(tbx_calibration.Text.ToString()) / 0.0625);
                                }
                                else
                                {
                                    iData[5] = Convert.ToByte(Convert.ToDouble(tbx_calibration.Text.ToString()) / 0.0625);
                                }
                            }

                            #region 重试10次

                            // Up to 10 attempts with the first frame; the loop ends at the first
                            // reply with 0x55 at index 4, and if none of the 10 gives it nothing
                            // is saved and no message appears.
                            for (int i = 0; i < 10; i++)
                            {
                                EvleNo.WriteUSB(handle, bData, OutputReportLength, ref sendRet);
                                Thread.Sleep(100);
                                EvleNo.ReadUSB(handle, rData, InputReportLength, ref readRet);
                                if (rData[4] == 0x55)
                                {
                                    // The offset frame is written only once; its reply, read into
                                    // the same buffer, decides success.
                                    EvleNo.WriteUSB(handle, iData, OutputReportLength, ref sendRet);
                                    Thread.Sleep(100);
                                    EvleNo.ReadUSB(handle, rData, InputReportLength, ref readRet);
                                    if (rData[4] == 0x55)
                                    {
                                        // Only here are TEMPer2.Cal set and the offset saved to
                                        // TCalibration.
                                        TEMPer2.Cal = true;
                                        Settings.Default.TCalibration = Convert.ToDouble(tbx_calibration.Text.ToString());
                                        Settings.Default.Save();
                                        MessageBox.Show("Succeed");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Fail");
                                    }
                                    break;
                                }
                            }
                            #endregion

                        }
                    }
                }
                else
                {
                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("Please enter a number.");
                    }
                    else
                    {
                        MessageBox.Show("请输入一个合法的数字。");
                    }
                }
            }
            else
            {
                // The message language here is picked by comparing the folder button's caption,
                // not by utils.
                if (this.btn_selectFileName.Text == "file directory")
                {
                    MessageBox.Show("please enter something.");

                }
                else
                {
                    MessageBox.Show("内容不能为空。");

                }
            }


        }

        /// <summary>
        /// On OK the chosen colour becomes the background of txtColor and of the form, is saved as
        /// backcolor, and TEMPer2.color is set; Cancel changes nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {


            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                txtColor.BackColor = colorDialog1.Color;
                Settings.Default.backcolor = colorDialog1.Color;
                Settings.Default.Save();
                TEMPer2.color = true;
                this.BackColor = colorDialog1.Color;
            }


        }
        /// <summary>
        /// Copies Settings.isCF into isCF and checks the matching unit radio; a Checked change
        /// raises a unit handler, which saves the value again.
        /// </summary>
        public void checkCF()
        {
            isCF = Settings.Default.isCF;
            try
            {
                if (isCF == true)
                {
                    this.radioButton_centigrade.Checked = true;
                    this.radioButton_Fahrenheit.Checked = false;
                }
                else
                {
                    this.radioButton_centigrade.Checked = false;
                    this.radioButton_Fahrenheit.Checked = true;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// It does not test Checked, so it also runs when Celsius is cleared by a switch to
        /// Fahrenheit; whichever unit handler runs last leaves its value in isCF and Settings.isCF.
        /// </summary>
        private void radioButton_centigrade_CheckedChanged(object sender, EventArgs e)
        {
            if (isload)
            {
               
                ClearCurveData();
                // The limit boxes show the saved limits in the new unit.
                tBx_setMaxAlart.Text = Convert.ToInt32(Settings.Default.maxAlart).ToString();
                tBx_setMinAlart.Text = Convert.ToInt32(Settings.Default.minAlart).ToString();
            }
            else
            {
                isload = true;
            }

            isCF = true;
            Settings.Default.isCF = true;
            Settings.Default.Save();
        }

        /// <summary>
        /// Mirror of the Celsius handler: after loading it clears both charts and shows the stored
        /// Celsius limits as Fahrenheit, e.g. 30 as 86, then stores isCF = false.
        /// </summary>
        private void radioButton_Fahrenheit_CheckedChanged(object sender, EventArgs e)
        {
            if (isload)
            {
                ClearCurveData();
                tBx_setMaxAlart.Text = (Convert.ToInt32(Settings.Default.maxAlart * 1.8 + 32)).ToString();
                tBx_setMinAlart.Text = (Convert.ToInt32(Settings.Default.minAlart * 1.8 + 32)).ToString();
            }
            else
            {
                isload = true;
            }
            isCF = false;
            Settings.Default.isCF = false;
            Settings.Default.Save();
        }

        /// <summary>
        /// Clicking the colour box runs the same steps as btnColorS.
        /// </summary>
        private void textBox1_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                txtColor.BackColor = colorDialog1.Color;
                Settings.Default.backcolor = colorDialog1.Color;
                Settings.Default.Save();
                TEMPer2.color = true;
                this.BackColor = colorDialog1.Color;
            }
        }
        /// <summary>
        /// 切换到zh-CH需要关闭窗体内的所有打开窗体
        /// </summary>
        public void CloseForm()
        {
            // MdiParent must be set; every other MDI child is hidden, not closed, and closing this
            // window is left to the caller.
            Form[] myChild = this.MdiParent.MdiChildren;
            foreach (Form from in myChild)
            {
                if ((from != this) && (from != null))
                {
                    from.Hide();
                }
            }
        }

        /// <summary>
        /// switch languagepack
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdlan1.Checked)
            {
                // While loadingLanguage is 1 this change comes from Load and is ignored. Otherwise
                // the window switches to Chinese, stores utils = 0, flags TEMPer2.language and closes.
                if (loadingLanguage != 1)
                {
                    CloseForm();
                    SetLanguage.SetLang("zh-CHS", this, typeof(TEMPer_Setting));
                    // utils 0 makes the messages chosen by utils appear in Chinese.
                    Settings.Default.utils = 0;
                    Settings.Default.Save();
                    TEMPer2.language = true;
                    this.Close();
                }
                else
                {
                    loadingLanguage = 0;
                }
            }
        }

        /// <summary>
        /// Mirror of radioButton1_CheckedChanged for rdlan2: it switches to en-US and stores utils
        /// = 1.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdlan2.Checked)
            {
                if (loadingLanguage != 1)
                {
                    CloseForm();
                    SetLanguage.SetLang("en-US", this, typeof(TEMPer_Setting));
                    Settings.Default.utils = 1;
                    Settings.Default.Save();
                    TEMPer2.language = true;
                    this.Close();

                }
                else
                {
                    loadingLanguage = 0;
                }
            }
        }

        /// <summary>
        /// Any utils other than 1 selects Chinese; only the radio that goes from unchecked to
        /// checked raises a handler, and that handler resets loadingLanguage.
        /// </summary>
        public void checkedLanguage()
        {
            if (Settings.Default.utils == 1)
            {
                this.rdlan1.Checked = false;
                this.rdlan2.Checked = true;
            }
            else
            {
                this.rdlan1.Checked = true;
                this.rdlan2.Checked = false;
            }
        }

        private void TEMPer_Setting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared whenever this window closes, including the close that follows a language
            // switch.
            TEMPer2.set = false;
        }

        /// <summary>
        /// 是否开机启动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the choice, then adds or removes the Run value for the running executable.
            if (this.checkBox1.Checked == true)
            {

                Settings.Default.systemStar = true;
                Settings.Default.Save();
                SetAutoRun(Application.ExecutablePath, true);//开机自动运行
            }
            else
            {
                Settings.Default.systemStar = false;
                Settings.Default.Save();
                SetAutoRun(Application.ExecutablePath, false);//开机不自动运行
            }
        }
        /// <summary>
        /// 加入到注册表
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="isAutoRun"></param>
        public void SetAutoRun(string fileName, bool isAutoRun)//传入文件名，是否开机自动运行信号。
        {

            RegistryKey reg = null;

            try
            {

                // A missing file throws here and lands in the catch, so the registry is not
                // touched.
                if (!File.Exists(fileName)) throw new Exception("ERROR,NO the file!");//
                // The value name is the text after the last backslash, e.g. C:\Tools\app.exe gives
                // app.exe.
                string Name = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
                // The Run key under HKEY_LOCAL_MACHINE is opened writable and created when it is
                // missing.
                reg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);//获取开机启动注册表对象
                if (reg == null) reg = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                // DeleteValue with false does not throw when the name is absent.
                if (isAutoRun) reg.SetValue(Name, fileName);
                else reg.DeleteValue(Name, false);
            }
            catch (Exception ex)
            {
                // Exceptions, such as a refused registry write, are dropped; the finally closes
                // the key when it was opened.
                ex.Message.ToString();
            }
            finally { if (reg != null) reg.Close(); }
        }

        /// <summary>
        /// On OK with a file name, the chosen sound file path is shown and saved as MusicUrl.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult result = openFileDialog1.ShowDialog();
            // Set after the dialog has closed, so it applies the next time the dialog opens.
            openFileDialog1.InitialDirectory = Settings.Default.MusicUrl;
            if (result == DialogResult.OK && openFileDialog1.FileName != "")
            {
                txtSound.Text = openFileDialog1.FileName;
                Settings.Default.MusicUrl = openFileDialog1.FileName;
                Settings.Default.Save();
            }

        }
    }

}
