/*
 * Mails temperature readings over SMTP, either on a fixed repeating interval or whenever the
 * reading rises above the alarm limit. Saved settings are loaded into the text boxes when the form
 * loads and written back on Apply, with the password stored DPAPI-encrypted. A scroll bar from 1
 * to 180 encodes the interval: 1–60 are seconds, 61–120 minutes and 121–180 hours. Both send
 * timers take that interval, and a one-second timer counts a progress bar down between sends. Each
 * send tick rechecks the inputs, then starts a background thread running SendMail, which counts
 * successes and failures and updates the count label on the UI thread through Invoke. The enable
 * box gates the interval and alarm modes, and checking either mode unchecks the other.
 */
#define TRACE
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net.Mail;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using TEMPer232U.Properties;
using TEMPer232U.ClassModle;

namespace TEMPer232U
{
    public partial class Email : Form
    {
    
        /// <summary>
        /// Owner window whose richTextBox_log receives the status lines written by
        /// checkEmailInputInfo, so it must be assigned before Apply is clicked or any send mode
        /// runs.
        /// </summary>
        public TEMPer2 temper = null;
        /// <summary>
        /// Its validAtSym check is applied to the first recipient address in checkEmailInputInfo.
        /// </summary>
        RDingHelp helps = new RDingHelp();
        

        
        /// <summary>
        /// Holds only the most recently started send thread; each tick overwrites it, and being
        /// background threads they do not keep the process alive.
        /// </summary>
        Thread ThreadEmail = null;

               

      

        /// <summary>
        /// Count of successful sends; together with jj it is shown as "sent/attempted".
        /// </summary>
        int ii = 0;
        /// <summary>
        /// Count of failed sends. Both counters are changed with Interlocked because several send
        /// threads can overlap when the interval is short.
        /// </summary>
        int jj = 0;
        TEMPer_Setting ts = new TEMPer_Setting();
        public Email()
        {
            // Builds the controls and wires their events, so it must run before any control is
            // touched.
            InitializeComponent();
        }
        #region 定义一个委托代理,用于在新线程中改变lable控件的显示
        /// <summary>
        /// Signature matches lblText so the label update can be passed to Control.Invoke from a
        /// worker thread.
        /// </summary>
        public delegate void ChangeText(Label lbltext,int ii,int jj);
        //改变Label的值
        public void lblText( Label lbltext, int ii, int jj)
        {
            // Shows successes over total attempts; for example ii = 3 and jj = 1 gives "3/4".
            lbltext.Text = Convert.ToString(ii) + "/" + Convert.ToString(ii + jj);
        }
        #endregion
         /// <summary>
         /// 间隔事件的换算，防止太长，输入框变成痛苦
         /// </summary>
         /// <param name="i">输入框的值</param>
         /// <returns>转换为秒单位</returns>
        private int returnIntervalAllSeconds(int i)
        {
            // Any value outside 1–180 falls through every branch and returns 0.
            int j = 0;
            if (i <= 60)
            {
                // 1 to 60 are taken as seconds, so 45 gives 45.
                j = i ;
            }
            if (i > 60 && i <= 120) {
                // 61 to 120 are minutes: 75 gives 15 × 60 = 900 s, and 61 gives 60 s, the same as
                // 60.
                j = (i-60) * 60  ;
            }
            if (i > 120 && i <= 180)
            {
                // 121 to 180 are hours: 130 gives 10 × 3600 = 36000 s.
                j = (i-120) * 60*60;
            }
            return j;
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        public void SendMail()
        {
            // 邮件对象
            MailMessage mail = new MailMessage();
            // A malformed address throws here too, and counts as a failed send.
            try
            {
            // 发件人
            string str_sendaddress = tbx_sendEMailName.Text.Trim() + "@" + textBox5.Text.Trim();
            // 发件人Email密码
            string str_sendpassword = tbx_sendEMailPassword.Text.Trim();
            // 收件人
            string str_receiveaddress = tbx_receviceEmailName.Text.Trim();
            // 第二个收件人，可以为空
            string str_receiveaddress2 = tbx_receviceEmailName2.Text.Trim();

            mail.From = new MailAddress(str_sendaddress); 
            // The first recipient is required; checkEmailInputInfo has already made sure it is
            // non-empty and contains an @.
            mail.To.Add(str_receiveaddress);
            // A blank second recipient is skipped, so one recipient is enough.
            if (str_receiveaddress2 != null && str_receiveaddress2 != "") {
                mail.To.Add(str_receiveaddress2);
            }
           
            // 邮件主题
            mail.Subject = "TEMPer232U: "+TEMPer2.vsensor.Temperature.ToString("F2")+"TEMP,"+TEMPer2.vsensor.HUM+"%RH " + Settings.Default.sendName;
            
            // 邮件内容
            mail.Body = sendMessageToEmail();

            // 邮件服务器
            SmtpClient smtpclient = new SmtpClient();

            // 指定邮件传输用于的服务器的名称
            smtpclient.Host = Settings.Default.popsmtp;


            // The host that the type combo's third preset fills in is sent on port 587 with SSL.
            if (smtpclient.Host == "smtp.gmail.com")
            {
                smtpclient.Port = 587;
                 smtpclient.EnableSsl = true;
            }
            else if (smtpclient.Host != "mail.devicemaker.example")
            {
                // Every other host gets SSL on the client's default port. The single host named in
                // the condition gets no SSL and the default port.
                smtpclient.EnableSsl = true;
            }
         
                // The sender's name and password are the credentials used.
                smtpclient.Credentials = new System.Net.NetworkCredential(str_sendaddress, str_sendpassword);//如果verifying user credentials ,那么就需要用这个方法
                // 发送邮件
                smtpclient.Send(mail);
                smtpclient.Dispose();
                // Reached only after Send returns without throwing, so ii counts delivered
                // hand-offs to the server.
                Interlocked.Increment(ref ii);
            }
            catch (SmtpException)
            {
                // SMTP failures such as rejected credentials or an unreachable server count as
                // failures.
                Interlocked.Increment(ref jj);
            }
            catch (Exception)
            {
                // Any other exception, such as a malformed address, counts the same way.
                Interlocked.Increment(ref jj);
            }
            finally
            {
                // The message is disposed whether or not the send succeeded.
                mail.Dispose();
                //newThread中调用标签控件时，需要使用委托代理。
                ChangeText c = new ChangeText(lblText);
                // Controls may only be changed on the UI thread, so the label update is marshalled
                // there; Invoke blocks this worker until it is done.
                this.Invoke(c, new object[]{lb_allmail,ii,jj});
            }
        }
        #region 发送的邮件的信息
        /// <summary>
        /// Builds the mail body from the greeting box and the shared TEMPer2.vsensor reading.
        /// SendMail calls it on the worker thread.
        /// </summary>
        public string sendMessageToEmail()
        {
            string str = "";
            string str_tempneibu = "";
            // Only readings strictly between -39.4 and 119.4 are printed; for example 120.0 is
            // reported as "Overflow".
            if (TEMPer2.vsensor.Temperature > -39.4 && TEMPer2.vsensor.Temperature < 119.4)
            {
                str_tempneibu = TEMPer2.vsensor.Temperature.ToString("F2");
            }
            else {
                str_tempneibu = "Overflow";
            }
             // Layout: greeting line, reading time, then the current, maximum and minimum
             // temperatures. Max and Min are printed without the range check.
             str = tbx_say.Text.ToString()+":  \n"+
                          TEMPer2.vsensor.Time +
                            "\nInner TEMP\nTemp:\t" +str_tempneibu+
                            "\nMax:\t" + TEMPer2.vsensor.TempMax.ToString("F2") +
                            "\nMin:\t" + TEMPer2.vsensor.TempMin.ToString("F2") ;
            return str;
        }
        #endregion
        /// <summary>
        /// 保存邮件设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_applyemail_Click(object sender, EventArgs e)
        {
            // Nothing is saved when the check fails. The check then also stops every timer and
            // unchecks all modes.
            bool emialbool = checkEmailInputInfo();
            if (emialbool)
            {
                Properties.Settings.Default.fromemail=tbx_sendEMailName.Text.Trim();
                // Stored through protectPassword, so the settings file never holds the plain
                // password.
                Properties.Settings.Default.fromemailpassword=protectPassword(tbx_sendEMailPassword.Text.Trim());
                Properties.Settings.Default.toemail2=tbx_receviceEmailName2.Text.Trim();
                Settings.Default.toemail = tbx_receviceEmailName.Text.Trim();
                Settings.Default.mailpop3smtp = textBox5.Text.Trim();
                Settings.Default.receiverName = tbx_recvName.Text.Trim();
                Settings.Default.receiverName2 = tbx_recvName2.Text.Trim();
                Settings.Default.sendName = tBx_sendName.Text.Trim();
                Settings.Default.popsmtp = textBox4.Text.Trim();

                Settings.Default.Email_1by1Flag = checkBox_1by1.Checked;
                Settings.Default.Email_AlarmFlag = checkBox_AlarmSend.Checked;
                Settings.Default.Email_enableFlag = checkBox_Emailenable.Checked;
                Settings.Default.Email_hScrollBar = hScrollBar_EmailInterval.Value;
                Settings.Default.Save();
                Properties.Settings.Default.Save();
                // A utils value of 1 selects English text, and any other value Chinese.
                if (Properties.Settings.Default.utils == 1)
                {
                    MessageBox.Show("save success！");//保存成功
                }
                else
                {
                    MessageBox.Show("保存成功！");//保存成功
                }
               
                // Reloads the boxes from the settings just saved, so they show the trimmed values.
                initemail();
            }
          
        }
        

        #region 邮箱密码加密保存
        // The password is saved encrypted for the current Windows user (DPAPI).
        private static string protectPassword(string password)
        {
            // Encrypted with the current Windows user's DPAPI key and Base64-encoded to fit a
            // string setting. Only that user on that machine can decrypt it.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }
        private static string unprotectPassword(string saved)
        {
            try
            {
                // If decoding or decryption fails, for example because of invalid Base64 or data
                // protected by another user, the stored string is returned unchanged.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                // saved before it was encrypted
                return saved;
            }
        }
        #endregion

        /// <summary>
        /// 对邮件备份初始化
        /// </summary>
        public void initemail()
        {
            // Copies only the address, name, server and password settings into the boxes. The
            // interval and the mode check boxes are restored in Email_Load.
            tbx_sendEMailName.Text = Settings.Default.fromemail;//发件人邮箱
            tbx_sendEMailPassword.Text = unprotectPassword(Settings.Default.fromemailpassword);
            tbx_receviceEmailName.Text = Settings.Default.toemail;//收件人邮箱
            tbx_receviceEmailName2.Text = Settings.Default.toemail2;//收件人邮箱2
            textBox5.Text = Settings.Default.mailpop3smtp;//邮箱后缀
            tbx_recvName.Text = Settings.Default.receiverName;//收件人名字
            tbx_recvName2.Text = Settings.Default.receiverName2;//收件人2名字
            textBox4.Text = Settings.Default.popsmtp;//邮箱服务器
            tBx_sendName.Text = Settings.Default.sendName;//发件人名字
        }
        private void checkBox_startEMail_CheckedChanged(object sender, EventArgs e)
        {
            

            if (checkEmailInputInfo())
            {
                GlobalV.EmailFlag.EmailAlarmSentFlag = true;
            }
            else {
                GlobalV.EmailFlag.EmailAlarmSentFlag = true;
            }
        }

        private void checkBox_TimeInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEmailInputInfo())
            {
                GlobalV.EmailFlag.EmailIntervalSendFlag = true;
            }
            else {
                GlobalV.EmailFlag.EmailIntervalSendFlag = true;
            }
        }
        /// <summary>
        /// 选择邮箱类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_emailType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills in a preset server in textBox4 and mail domain in textBox5. An index of -1 or
            // any unlisted index leaves both boxes as they are.
            switch (comboBox_emailType.SelectedIndex)
            {
                case 0:
                    textBox4.Text = "smtp.live.com";
                    textBox5.Text = "live.cn";
                    break;
                case 1:
                    textBox4.Text = "smtp.live.com";
                    textBox5.Text = "msn.com";
                    break;
                case 2:
                    // This host is the one SendMail sends on port 587 with SSL.
                    textBox4.Text = "smtp.gmail.com";
                    textBox5.Text = "gmail.com";
                    break;
                case 3:
                    textBox4.Text = "mail.devicemaker.example";
                    textBox5.Text = "devicemaker.example";
                    break;
                case 4:
                    textBox4.Text = "smtp.163.com";
                    textBox5.Text = "163.com";
                    break;
                default:
                    break;
            }
        }

        private void Email_Load(object sender, EventArgs e)
        {
            //加载备份的邮箱数据
            initemail();
            tbx_sendEMailName.Text = Settings.Default.fromemail;//发件人邮箱
            tbx_sendEMailPassword.Text = unprotectPassword(Settings.Default.fromemailpassword);
            tbx_receviceEmailName.Text = Settings.Default.toemail;//收件人邮箱
            tbx_receviceEmailName2.Text = Settings.Default.toemail2;//收件人邮箱2
            textBox5.Text = Settings.Default.mailpop3smtp;//邮箱后缀
            tbx_recvName.Text = Settings.Default.receiverName;//收件人名字
            tbx_recvName2.Text = Settings.Default.receiverName2;//收件人2名字
            textBox4.Text = Settings.Default.popsmtp;//邮箱服务器
            tBx_sendName.Text = Settings.Default.sendName;//发件人名字

            // ScrollBar.Value throws ArgumentOutOfRangeException outside 1–180, so the saved value
            // must stay in that range.
            hScrollBar_EmailInterval.Value = Settings.Default.Email_hScrollBar;
            // Sets both timer intervals and the interval display from the restored scroll value
            // before any mode box is checked.
            hScrollBar2EmailTimerInterval();      
            // Maximum is set before Value so that the value stays within the bar's range; for
            // example a saved 75 gives 900 on both.
            progressBar_emailRemain.Maximum = returnIntervalAllSeconds(Settings.Default.Email_hScrollBar);
            progressBar_emailRemain.Value = returnIntervalAllSeconds(Settings.Default.Email_hScrollBar);
            hScrollBar_EmailInterval.Value = Settings.Default.Email_hScrollBar;
            label_Remain.Text = returnIntervalAllSeconds(Settings.Default.Email_hScrollBar).ToString();


            //enable  emailEnable
            checkBox_Emailenable.Checked = Settings.Default.Email_enableFlag;
            //1--by--1
            checkBox_1by1.Checked = Settings.Default.Email_1by1Flag;
            // -------> alarm//AlarmFlag
            checkBox_AlarmSend.Checked = Settings.Default.Email_AlarmFlag;

            // Setting Checked to false when it is already false raises no event, so the handler is
            // called directly to sync groupBox1 either way. Checking the mode boxes above does
            // fire their handlers, which start timers or show the alarm-off message.
            checkBox1_CheckedChanged(null, null);
        }
        /// <summary>
        /// Updates only the sender name and domain in memory; it does not call Save.
        /// </summary>
        public void SaveEmailInfo() {
            Settings.Default.fromemail = tbx_sendEMailName.Text; 
            Settings.Default.mailpop3smtp = textBox5.Text ;
        }

        private void checkBox_1by1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_1by1.Checked)
            {
                // Interval mode and alarm mode exclude each other.
                checkBox_AlarmSend.Enabled = false;
                if (checkBox_AlarmSend.Checked)
                {
                    // Unchecking fires the alarm handler's off branch, which disables timer_1s and
                    // re-enables checkBox_1by1.
                    checkBox_AlarmSend.Checked = false;
                }
                // Enabled after the alarm box has been unchecked, so the alarm handler cannot
                // switch timer_1s back off. A WinForms timer first ticks one full interval after
                // it is enabled.
                timer1by1Email.Enabled = true;
                timer_1s.Enabled = true;
                // The countdown is in seconds; for example an interval of 900000 ms gives 900.
                progressBar_emailRemain.Maximum = timer1by1Email.Interval / 1000;
                label_Remain.Text = Convert.ToString(timer1by1Email.Interval/1000);
                progressBar_emailRemain.Value = timer1by1Email.Interval / 1000;
               
            }
            else {
                // Stops both the sending and the countdown, and frees the alarm box again.
                timer_1s.Enabled = false;
                timer1by1Email.Enabled = false;
                checkBox_AlarmSend.Enabled = true;
            }
        }

        private void Email_FormClosing(object sender, FormClosingEventArgs e)
        {
            //cancel colse event
            this.Hide();
            // Cancelling the close keeps the form and its timers alive, so mails keep going out
            // while the window is hidden.
            e.Cancel = true;

        }

        /// <summary>
        /// 检测email信息是否完整
        /// </summary>
        /// <returns></returns>
        private bool checkEmailInputInfo()
        {
            try
            {
                // All five of sender name, server, first recipient, password and domain must be
                // non-empty, and the recipient must have an @. Otherwise every timer stops and every
                // mode is unchecked; unchecking fires those boxes' CheckedChanged handlers.
                if (tbx_sendEMailName.Text != "" && textBox4.Text != "" && tbx_receviceEmailName.Text != ""
                    && tbx_sendEMailPassword.Text != "" && textBox5.Text != "" && helps.validAtSym(tbx_receviceEmailName.Text.Trim()))
                {
                    if (helps.validAtSym(tbx_receviceEmailName.Text.Trim()))
                    {
                        label_MSG.Text = "email running...";
                        // Each successful check also appends a line to the owner's log, once per
                        // send tick.
                        temper.richTextBox_log.AppendText("email running.. \n");
                        return true;
                    }
                }
                else {
                    // A utils value of 0 writes a Chinese log line only. Any other value writes
                    // English text to both the log and label_MSG.
                    if (Settings.Default.utils == 0)
                    {
                        temper.richTextBox_log.AppendText("Email地址错误.. ");
                    }
                    else {
                        temper.richTextBox_log.AppendText("email error.. \n");
                        label_MSG.Text = "Email error ^_^ ";
                        
                    }
                   
                    // Stops every timer here, before the check boxes are unchecked.
                    timer_1s.Enabled = false;
                    timer1by1Email.Enabled = false;
                    timerAlarmEmail.Enabled = false;                   
                    checkBox_1by1.Checked = false;
                    checkBox_AlarmSend.Checked = false;
                    checkBox_Emailenable.Checked = false;                 
                    return false;
                }
            }
            catch (System.Threading.ThreadStateException)
            {
                return false;
            }
            return true;
        }

        private void tbx_TimeInterval_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The enable box gates the two mode boxes inside groupBox1.
            if (checkBox_Emailenable.Checked)
            {
                groupBox1.Enabled = true;// 1by1  and  alarm
            }
            else {
                groupBox1.Enabled = false;
                // Unchecking the modes runs their handlers, which stop the send timers and
                // timer_1s.
                checkBox_1by1.Checked = false;
                checkBox_AlarmSend.Checked = false;
            }
        }

        private void hScrollBar_EmailInterval_Scroll(object sender, ScrollEventArgs e)
        {
            // Recomputes the timer intervals on every scroll step. The countdown bar is left as it
            // is until the next send tick or mode change.
            hScrollBar2EmailTimerInterval();
        }
        /// <summary>
        /// This uses the same encoding as returnIntervalAllSeconds, but the result is in
        /// milliseconds for the timers. The largest value, 180, gives 60 h = 216,000,000 ms, which
        /// still fits in an int. Both send timers always get the same interval.
        /// </summary>
        private void hScrollBar2EmailTimerInterval()
        {

            if (hScrollBar_EmailInterval.Value <= 60)
            {
                tbx_TimeInterval.Text = Convert.ToString(hScrollBar_EmailInterval.Value);
                textBox_S_M_H.Text = "seconds";//second
                timer1by1Email.Interval = hScrollBar_EmailInterval.Value * 1000;
                timerAlarmEmail.Interval = hScrollBar_EmailInterval.Value * 1000;
                label_timer1by1emailInterval.Text = Convert.ToString(timer1by1Email.Interval);
            }
            // For example 75 shows "15 minuts" and sets 15 × 60000 = 900000 ms.
            if (hScrollBar_EmailInterval.Value > 60 && hScrollBar_EmailInterval.Value <= 120)
            {
                tbx_TimeInterval.Text = Convert.ToString(hScrollBar_EmailInterval.Value - 60);
                textBox_S_M_H.Text = "minuts";//m
                timer1by1Email.Interval = (hScrollBar_EmailInterval.Value - 60) * 1000 * 60;
                timerAlarmEmail.Interval = (hScrollBar_EmailInterval.Value - 60) * 1000 * 60;
                label_timer1by1emailInterval.Text = Convert.ToString((hScrollBar_EmailInterval.Value - 60) * 1000 * 60);
            }

            // For example 121 shows "1 hours" and sets 3600000 ms.
            if (hScrollBar_EmailInterval.Value > 120 && hScrollBar_EmailInterval.Value <= 180)
            {
                tbx_TimeInterval.Text = Convert.ToString(hScrollBar_EmailInterval.Value - 120);
                textBox_S_M_H.Text = "hours";//H
                timer1by1Email.Interval = (hScrollBar_EmailInterval.Value - 120) * 1000 * 60 * 60;
                timerAlarmEmail.Interval = (hScrollBar_EmailInterval.Value - 120) * 1000 * 60 * 60;
                label_timer1by1emailInterval.Text = Convert.ToString((hScrollBar_EmailInterval.Value - 120) * 1000 * 60 * 60);
            }
        }



      

        /// <summary>
        /// Interval mode: every tick rechecks the inputs and starts one send, without looking at
        /// the temperature.
        /// </summary>
        private void timer1by1Email_Tick(object sender, EventArgs e)
        {
            bool emialbool = checkEmailInputInfo();
            if (emialbool)
            {
                // The send runs on its own thread so that the SMTP call does not block the UI
                // thread; ThreadEmail is overwritten each tick.
                ThreadEmail = new Thread(new ThreadStart(SendMail));
                ThreadEmail.IsBackground = true;
                ThreadEmail.Start();
            }
            else {
                // On a failed check every mode is turned off and both mode boxes are made
                // clickable again.
                timer1by1Email.Enabled = false;
                timerAlarmEmail.Enabled = false;
                checkBox_1by1.Checked = false;
                checkBox_AlarmSend.Checked = false;
                checkBox_Emailenable.Checked = false;
                checkBox_1by1.Enabled = true;
                checkBox_AlarmSend.Enabled = true;
            }
            //邮件倒计时显示
            int maxTime = 0;
            // Resets the countdown to the full interval in seconds, which timer_1s then
            // decrements; for example 30000 ms gives 30.
            maxTime = timer1by1Email.Interval / 1000;
            progressBar_emailRemain.Maximum = maxTime;
            progressBar_emailRemain.Value = maxTime;
            label_Remain.Text = Convert.ToString(maxTime);
        }

        /// <summary>
        /// Alarm mode: the reading is checked each tick, and a mail is sent only when it lies
        /// inside the valid range and is above Settings.Default.maxAlart.
        /// </summary>
        private void timerAlarmEmail_Tick(object sender, EventArgs e)
        {
            bool emialbool = checkEmailInputInfo();
            if (emialbool)
            {
                if (TEMPer2.vsensor.Temperature > -39.4 && TEMPer2.vsensor.Temperature < 119.4)
                {
               
                            if (TEMPer2.vsensor.Temperature > Settings.Default.maxAlart)
                            {
                                // Shows the counts as they stand before this send starts; SendMail
                                // updates the label again when it finishes.
                                lb_allmail.Text = Convert.ToString(ii) + "/" + Convert.ToString(ii + jj);
                                ThreadEmail = new Thread(new ThreadStart(SendMail));
                                ThreadEmail.IsBackground = true;
                                ThreadEmail.Start();
                                if (Settings.Default.utils == 1)
                                {
                                    label_MSG.Text = "give an alarm...";
                                }
                                else
                                {
                                    label_MSG.Text = "已报警...";
                                }
                            }
                            else
                            {
                                if (Settings.Default.utils == 1)
                                {
                                    label_MSG.Text = "not give an alarm...";
                                }
                                else
                                {
                                    label_MSG.Text = "未报警...";
                                }
                            }
                }
                //alarm mail run out time to show
                progressBar_emailRemain.Maximum = timerAlarmEmail.Interval / 1000;
                // The countdown is reset even when no alarm mail was sent.
                progressBar_emailRemain.Value = timerAlarmEmail.Interval / 1000;
                label_Remain.Text = Convert.ToString(timerAlarmEmail.Interval/1000);
            }
            else {
                // Same shutdown as the interval timer's failure path.
                timer1by1Email.Enabled = false;
                timerAlarmEmail.Enabled = false;
                checkBox_1by1.Checked = false;
                checkBox_AlarmSend.Checked = false;
                checkBox_1by1.Enabled = true;
                checkBox_AlarmSend.Enabled = true;
                checkBox_Emailenable.Checked = false;
                
            }
        }

        private void checkBox_AlarmSend_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_AlarmSend.Checked)
            {
                // The alarm mode is refused and unchecked while the alarm is off.
                if (!Settings.Default.IsStartAlart)
                {
                    if (Settings.Default.utils == 1)
                    {
                        MessageBox.Show("Alarm isn't open", "Proport", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show("警报没有开启", "提示", MessageBoxButtons.OK);
                    }
                    // Unchecking re-enters this handler with Checked false, and that branch stops
                    // the alarm timers and re-enables checkBox_1by1.
                    checkBox_AlarmSend.Checked = false;
                }
                else
                {
                    // The interval box is disabled and unchecked first; its off branch disables
                    // timer_1s, which is re-enabled just below.
                    checkBox_1by1.Enabled = false;
                    if (checkBox_1by1.Checked)
                    {
                        checkBox_1by1.Checked = false;
                    }

                    timerAlarmEmail.Enabled = true;
                    timer_1s.Enabled = true;
                    //邮件倒计时显示

                    progressBar_emailRemain.Maximum = intervalAllMs() / 1000;
                    // intervalAllMs returns milliseconds, so dividing by 1000 gives seconds; for
                    // example a scroll value of 75 gives 900000 / 1000 = 900.
                    label_Remain.Text = Convert.ToString(intervalAllMs() / 1000);
                    progressBar_emailRemain.Value = intervalAllMs() / 1000;

                    
                }
            }
            else {
                timer_1s.Enabled = false;
                timerAlarmEmail.Enabled = false;             
                
                
                checkBox_1by1.Enabled = true;
            }
        }

        /// <summary>
        /// Same encoding as returnIntervalAllSeconds but in milliseconds, with 0 outside 1–180; for
        /// example 130 gives 36000000. For values up to 120 it also sets the progress bar's Maximum
        /// and Value to that millisecond count.
        /// </summary>
        private int intervalAllMs()
        {            
            int i;
            if (hScrollBar_EmailInterval.Value <= 60)
            {
                i = hScrollBar_EmailInterval.Value * 1000;
                progressBar_emailRemain.Maximum = i;
                progressBar_emailRemain.Value = i;
                return i;
            }
            else if (hScrollBar_EmailInterval.Value > 60 && hScrollBar_EmailInterval.Value <= 120)
            {
                i = (hScrollBar_EmailInterval.Value - 60) * 1000 * 60 ;
                progressBar_emailRemain.Maximum = i;
                progressBar_emailRemain.Value = i;//转换成timer时间单位
                return i;
            }
            else if (hScrollBar_EmailInterval.Value > 120 && hScrollBar_EmailInterval.Value <= 180)
            {
                i = (hScrollBar_EmailInterval.Value - 120) * 1000 * 60 * 60;
                return i;
            }
            return 0;
        }

        /// <summary>
        /// Counts the progress bar down once per second and stops at 0. The send timers' ticks
        /// reset it to the full interval.
        /// </summary>
        private void timer_1s_Tick(object sender, EventArgs e)
        {
            if (progressBar_emailRemain.Value > 0) {
                progressBar_emailRemain.Value= progressBar_emailRemain.Value-1;
            }
            label_Remain.Text = Convert.ToString(progressBar_emailRemain.Value);    
            // Shows the current interval timer setting in milliseconds.
            label_timer1by1emailInterval.Text = Convert.ToString(timer1by1Email.Interval);
        }




    }
}
