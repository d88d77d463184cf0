/*
 * Sends a list of local files to a device over TCP using a simple byte-level handshake, and keeps
 * the connection settings in an INI file read through IniFile. On load the settings fill the text
 * boxes. The user builds a file list, and btnUpload_Click connects, waits for the device's 0x06
 * byte and echoes it back. It then sends "user:password", a one-byte function code and, for each
 * file, its name, an 8-byte length and the data, each step closed by 0x0A and confirmed through
 * WaitAnswer. Once an upload has connected, SYSTEM_HALT makes FormClosed reconnect and send
 * function 'R'; Save_Parameter, set after authorization, lets btnDeviceInfo_Click save the
 * settings.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System;
using RWINI;
using System.Threading;

namespace FileUploader_EM38A
{
    public partial class FileUploader : Form
    {
        /// <summary>
        /// Appended to the INI title in SetDefaultParameters to form the window caption.
        /// </summary>
        private string VersionString = " 2.10";
        /// <summary>
        /// Set to this form in FileUploader_Load and passed to fmDeviceInfomation, so it is null
        /// until the form has loaded.
        /// </summary>
        public FileUploader ThisForm = null;
        public int LanguageID = 0x409;
        public int ConnectCount = 0;
        public string strWorkingPath = String.Empty;
        public string strSystemINIFileName = String.Empty;
        public IniFile RWini;
        /// <summary>
        /// TotalFiles and CurrentFile drive the "n/total" text in lblAll during an upload; FileSize
        /// and CurrentSize are not assigned by the code here.
        /// </summary>
        public int TotalFiles = 0, CurrentFile = 0, FileSize = 0, CurrentSize = 0;
        /// <summary>
        /// Becomes 1 once the device has accepted authorization in btnUpload_Click or
        /// btnTest_Click; btnDeviceInfo_Click checks it before writing the settings back to the INI
        /// file.
        /// </summary>
        public int Save_Parameter = 0;
        /// <summary>
        /// Becomes 1 once btnUpload_Click has connected; when it is 0, FormClosed returns at once
        /// and makes no connection.
        /// </summary>
        public int SYSTEM_HALT = 0;

        public FileUploader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a multi-select dialog filtered to MP3, WAV, INI and TXT files and adds the chosen
        /// full paths to lbxFiles, which is the list btnUpload_Click sends in order.
        /// </summary>
        private void SelectFile()
        {
            OpenFileDialog opnDlg = new OpenFileDialog();
            opnDlg.Filter = "EM-38Air Files (MP3,WAV,INI,TXT)|*.MP3;*.WAV;*.INI;*.TXT|" +
                            "MP3 files (*.MP3)|*.MP3|" +
                            "WAV files (*.WAV)|*.WAV|" +
                            "TXT files (*.TXT)|*.TXT|" +
                            "INI files (*.INI)|*.INI";
            opnDlg.Multiselect = true;
            if (opnDlg.ShowDialog() == DialogResult.OK)
            {
                // With the Overwrite box checked, the new selection replaces the list; unchecked,
                // it is appended, so the same path can appear twice and is then sent twice.
                if (ckxOverwrite.Checked) lbxFiles.Items.Clear();
                foreach (string fn in opnDlg.FileNames) lbxFiles.Items.Add(fn);
            }
        }

        private void btnFiles_Click(object sender, EventArgs e)
        {
            SelectFile();
        }

        /// <summary>
        /// Polls the socket until one byte arrives and compares it with Key. It returns 0 on a
        /// match, 1 if the socket is no longer connected, 3 after more than 10000 ms with no data,
        /// and otherwise the received byte itself. All results are zero or more, so the callers'
        /// "&gt; 0" and "!= 0" tests reject the same values. The loop does not yield, so the UI is
        /// frozen while it waits.
        /// </summary>
        public int WaitAnswer(Socket mySocket, byte Key)
        {
            DateTime dtNow = System.DateTime.Now;
            // 只有確認正確才能執行
            while (true)
            {
                TimeSpan ts = System.DateTime.Now - dtNow;
                // Checked on every pass, so a dropped connection ends the wait with 1 instead of
                // running until the timeout.
                if (mySocket.Connected == false) return 1;
                if (mySocket.Available > 0)
                {
                    byte[] buff = new byte[2];
                    // Exactly one byte is consumed per call; any further bytes stay queued for the
                    // next WaitAnswer.
                    mySocket.Receive(buff, 1, SocketFlags.None);
                    if (buff[0] == Key) return 0;
                    else
                    {
                        lbxProcess.Items.Add("ACK Fail");
                        return buff[0];
                    }
                }
                // The timer starts at entry, so the 10-second limit covers the whole wait, not the
                // time since the last byte.
                if (ts.TotalMilliseconds > 10000) return 3;
            }
        }

        /// <summary>
        /// Builds a string of asterisks as long as the password, e.g. "1234" gives "****" and an
        /// empty password gives an empty string, so the log never shows the real password.
        /// </summary>
        public string Password2SStar(string password)
        {
            string strTemp = string.Empty;
            for (int i = 0; i < password.Length; i++)
            {
                strTemp += "*";
            }
            return strTemp;
        }

        /// <summary>
        /// Checks the IP and port, then runs the whole upload session on the UI thread. The session
        /// is connect, sync, authorize, function 'F', then name, length and data for each file,
        /// then "END". A failure inside a file stops the loop and skips "END"; a failure outside it
        /// is caught by the outer handlers, which close the socket.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            IPAddress ipAddress;
            int port;
            int retCode = 0, retData = 0;

            // 檢查IP及Port是否正確
            try
            {
                // Only the IPv4 socket created below can use this address, so a parsed IPv6
                // address fails later at Connect.
                ipAddress = IPAddress.Parse(tbxIP.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("IP Address Illegal! xxx.xxx.xxx.xxx");
                return;
            }

            try
            {
                port = Convert.ToInt32(tbxPort.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show(string.Format("TCP Port Illegal! 1~65535"));
                return;
            }
            // Convert.ToInt32 accepts any int, e.g. "0" or "70000", so the range has to be checked
            // separately.
            if ((port < 1) || (port > 65535))
            {
                MessageBox.Show(string.Format("TCP Port Illegal! 1~65535"));
                return;
            }

            // The button is disabled for the whole session and re-enabled only in finally, so it
            // comes back even when the session fails.
            btnUpload.Enabled = false;
            lbxProcess.Items.Clear();
            pgbAll.Value = 0;
            pgbFile.Value = 0;
            // A new socket is made for each click and closed on every path out of the try.
            Socket mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                byte[] buff = new byte[8];
                byte[] buff2 = new byte[4308];
                int readSize = 0;
                byte Start_Command = 0x06;
                string strTemp;

                // 開始連接設備             
                lbxProcess.Items.Add(string.Format("Connect to {0}:{1}", tbxIP.Text, tbxPort.Text));
                mySocket.Connect(ipAddress, port);
                // Set as soon as the connection succeeds, before any handshake, so closing the
                // form later tries the 'R' session even if this upload failed.
                SYSTEM_HALT = 1; // 代表需要關機
                mySocket.NoDelay = true;
                // These timeouts bound individual Send and Receive calls; waiting for
                // acknowledgements is limited separately by WaitAnswer's 10 seconds.
                mySocket.SendTimeout = 200;
                mySocket.ReceiveTimeout = 1000;
                // Send sync code
                if ((retData = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Start frame error!{0}", retData));

                buff[0] = Start_Command;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send ACK error"));
                while (mySocket.Available > 0) mySocket.Receive(buff, 1, SocketFlags.None);


                // Send authorize
                lbxProcess.Items.Add(string.Format("Authorize with {0}:{1}", tbxUserName.Text, Password2SStar(tbxPassword.Text)));
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                // User name and password are trimmed and joined with a colon, e.g. "em38air" and
                // "1234" become "em38air:1234", then sent followed by 0x0A.
                strTemp = string.Format("{0}:{1}", tbxUserName.Text.Trim(), tbxPassword.Text.Trim());
                if (mySocket.Send(System.Text.Encoding.Default.GetBytes(strTemp), strTemp.Length, SocketFlags.None) != strTemp.Length) throw new InvalidOperationException(string.Format("Send authorize error{0}", string.Format("{0}:{1}", tbxUserName.Text.Trim(), Password2SStar(tbxPassword.Text.Trim()))));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send authorize 0x0a error"));
                if (WaitAnswer(mySocket, Start_Command) != 0) throw new InvalidOperationException("Authorize Failed");

                // Reached only after the device has acknowledged the credentials.
                Save_Parameter = 1;
                // Send function
                buff[0] = (byte)'F';
                // The function byte 'F' selects the file-sending mode that the per-file steps
                // below follow.
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function error{0}", 'L'));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function 0x0a error"));
                if ((retData = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Set Function Failed({0})", retData));
                
                // The overall bar counts files, e.g. 3 files give Maximum 3, raised by one after
                // each file that completes.
                pgbAll.Maximum = TotalFiles = lbxFiles.Items.Count;
                pgbAll.Value = CurrentFile = 0;

                // Each file is handled in its own try, so an error in one file shows its message,
                // records retCode and ends the loop without sending "END".
                foreach (String fileName in lbxFiles.Items)
                {
                    try
                    {
                        // The file is opened before any bytes are sent for it, so a missing or
                        // locked file fails before its name reaches the device.
                        using (FileStream theFile = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            lblAll.Text = string.Format("{0}/{1}", ++CurrentFile, TotalFiles);
                            lblAll.Update();
                            lblFileName.Text = fileName;
                            lblFileName.Update();
                            // Lets the window repaint and handle input, since the session
                            // otherwise blocks the UI thread.
                            Application.DoEvents();
                            lbxProcess.Items.Add(string.Format("Send {0}", fileName));
                            lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;

                            // Send Name
                            strTemp = Path.GetFileName(fileName);
                            // Only the file name without its folder is sent, encoded with
                            // Encoding.Default and counted in bytes, so the length check holds for
                            // multi-byte characters too.
                            if (mySocket.Send(System.Text.Encoding.Default.GetBytes(strTemp), System.Text.Encoding.Default.GetByteCount(strTemp), SocketFlags.None) != System.Text.Encoding.Default.GetByteCount(strTemp)) throw new InvalidOperationException("Send fileName error");
                            buff[0] = 0x0A;
                            if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send filename 0x0a error!"));
                            if (WaitAnswer(mySocket, Start_Command) > 0) throw new InvalidOperationException("Device check file Name ACK Error!");
                            // The per-file bar counts bytes; it is advanced by each chunk sent
                            // below.
                            pgbFile.Maximum = (int)theFile.Length;
                            pgbFile.Value = 0;

                            // Send Length
                            lbxProcess.Items.Add(string.Format("Send file length = {0}", theFile.Length));
                            lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                            // The length goes as the 8 bytes BitConverter gives for a long, in the
                            // machine's byte order, followed by 0x0A.
                            if (mySocket.Send(System.BitConverter.GetBytes(theFile.Length), 8, SocketFlags.None) != 8) throw new InvalidOperationException("Send file length error");
                            buff[0] = 0x0A;
                            if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send file length 0x0a error!"));
                            if ((retData = WaitAnswer(mySocket, Start_Command)) > 0) throw new InvalidOperationException(string.Format("Device check file length ACK error!{0}", retData));
                            
                            // Send data
                            while ((readSize = theFile.Read(buff2, 0, buff2.Length)) > 0)
                            {
                                // Data is sent in chunks of up to 4308 bytes. After every full
                                // chunk the device must acknowledge before the next read; a
                                // shorter last chunk has no acknowledgement inside the loop.
                                if (mySocket.Send(buff2, readSize, SocketFlags.None) != readSize) throw new InvalidOperationException(string.Format("Send file {0} bytes error", readSize));
                                if (readSize == buff2.Length)
                                    if ((retData = WaitAnswer(mySocket, Start_Command)) > 0) throw new InvalidOperationException(string.Format("Send data length error!{0}", retData));
                                pgbFile.Value += readSize;
                                Application.DoEvents();
                            }
                            // One more acknowledgement closes every file. E.g. 10000 bytes are
                            // sent as 4308 (ACK), 4308 (ACK), 1384, then this ACK. 8616 bytes give
                            // two chunk ACKs plus this one, and an empty file gives only this one.
                            if ((retData = WaitAnswer(mySocket, Start_Command)) > 0) throw new InvalidOperationException(string.Format("Device check file data length error!{0}", retData));

                            lbxProcess.Items.Add(string.Format("File {0} completed successfully", fileName));
                            lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                            pgbFile.Value = pgbFile.Maximum;
                            // Short pause after each finished file before the next name is sent.
                            Thread.Sleep(200);
                        }
                    }
                    catch (System.InvalidOperationException ex)
                    {
                        // Protocol failures raised above end up here with retCode 1; other errors
                        // such as file access land in the next handler with retCode 2.
                        MessageBox.Show(ex.Message);
                        retCode = 1;
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        retCode = 2;
                        break;
                    }
                    // Runs only when the file's try finished without error, since every handler
                    // breaks out first.
                    ++pgbAll.Value;
                }
                // "END" followed by 0x0A is sent only when every file went through; the settings
                // are then saved to the INI file.
                if (retCode == 0)
                {
                    // END
                    if (mySocket.Send(System.Text.Encoding.Default.GetBytes("END"), "END".Length, SocketFlags.None) != "END".Length) throw new InvalidOperationException("Send END error");
                    buff[0] = 0x0A;
                    if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException("Send END 0x0a error");
                    pgbAll.Value = pgbAll.Maximum;
                    lbxProcess.Items.Add("Transfer completed successfully!");
                    WriteParametersToINI();
                    Thread.Sleep(1000);
                }
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                // The session's own socket close on success; the handlers below close it on
                // failure.
                mySocket.Close();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Connection and socket errors, including a refused Connect, are reported here;
                // the log selection moves to its last line.
                MessageBox.Show(ex.Message);
                mySocket.Close();
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                mySocket.Close();
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
            }
            finally
            {
                btnUpload.Enabled = true;
            }
        }

        private void lblProcess_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the INI path from the working directory, the name "EM-38Air" and LanguageID as
        /// four hex digits. E.g. 0x409 gives "&lt;dir&gt;\EM-38Air.0409". Without that file the
        /// application exits; with it the fields are filled and focus goes to the Files button.
        /// </summary>
        private void FileUploader_Load(object sender, EventArgs e)
        {
            strWorkingPath = Directory.GetCurrentDirectory();
            // This value is replaced right after by 0x409, so the path below is built from 0x409.
            LanguageID = System.Globalization.CultureInfo.CurrentCulture.LCID; //zh-TW, zh-CN, en-US
            ThisForm = this;
            LanguageID = 0x409;
            strSystemINIFileName = string.Format("{0}\\{1}.{2:X4}", strWorkingPath, "EM-38Air", LanguageID);
            if (File.Exists(strSystemINIFileName) == true)
                RWini = new IniFile(strSystemINIFileName);
            else
            {
                LanguageID = 0x409;
                strSystemINIFileName = string.Format("{0}\\{1}.{2:X4}", strWorkingPath, "EM-38Air", LanguageID);
                if (File.Exists(strSystemINIFileName) == true)
                    RWini = new IniFile(strSystemINIFileName);
                else
                {
                    MessageBox.Show(strSystemINIFileName + " Not found! Please check.", "EM-38Air Uploader Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returns at once so SetDefaultParameters is not called, since RWini was never
                    // created.
                    Application.Exit();
                    return;
                }
            }

            SetDefaultParameters();
            Show();
            BringToFront();
            btnFiles.Focus();
        }

        /// <summary>
        /// Fills the caption and connection fields from the INI sections "Field_Name" and
        /// "Parameters"; Overwrite is checked only when the stored value is exactly "1".
        /// </summary>
        private void SetDefaultParameters()
        {
            this.Text = RWini.GetValue("Field_Name", "Title") + VersionString;

            tbxIP.Text = RWini.GetValue("Parameters", "IP");
            tbxPort.Text = RWini.GetValue("Parameters", "Port");
            tbxUserName.Text = RWini.GetValue("Parameters", "UserName");
            tbxPassword.Text = RWini.GetValue("Parameters", "Password");
            if (RWini.GetValue("Parameters", "Overwrite") == "1")
                ckxOverwrite.Checked = true;
            else
                ckxOverwrite.Checked = false;
        }

        /// <summary>
        /// Stores the current field values, the password included as entered, under "Parameters",
        /// with Overwrite as "1" or "0", the same keys SetDefaultParameters reads.
        /// </summary>
        private void WriteParametersToINI()
        {
            RWini.SetValue("Parameters", "IP", tbxIP.Text);
            RWini.SetValue("Parameters", "Port", tbxPort.Text);
            RWini.SetValue("Parameters", "UserName", tbxUserName.Text);
            RWini.SetValue("Parameters", "Password", tbxPassword.Text);
            if (ckxOverwrite.Checked == true)
                RWini.SetValue("Parameters", "Overwrite", "1");
            else
                RWini.SetValue("Parameters", "Overwrite", "0");
        }

        /// <summary>
        /// Double-clicking a list entry removes it from the upload list; with nothing selected
        /// nothing changes.
        /// </summary>
        private void lbxFiles_DoubleClick(object sender, EventArgs e)
        {
            if (lbxFiles.SelectedIndex >= 0)
                lbxFiles.Items.RemoveAt(lbxFiles.SelectedIndex);
        }

        /// <summary>
        /// Disables this form while the device-information dialog is shown modally with the current
        /// connection values and ThisForm. Afterwards it saves the settings if Save_Parameter is 1,
        /// then enables the form again.
        /// </summary>
        private void btnDeviceInfo_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            fmDeviceInfomation Device = new fmDeviceInfomation(ThisForm, tbxIP.Text, tbxPort.Text, tbxUserName.Text, tbxPassword.Text);
            Device.ShowDialog();
            if (Save_Parameter == 1)
                WriteParametersToINI();
            this.Enabled = true;
        }

        /// <summary>
        /// Runs the same session as btnUpload_Click with three differences: it leaves SYSTEM_HALT
        /// unchanged, sends each file name without its extension, and tests the name, length and
        /// final acknowledgements with "!= 0".
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            IPAddress ipAddress;
            int port;
            int retCode = 0, retData = 0;

            // 檢查IP及Port是否正確
            try
            {
                ipAddress = IPAddress.Parse(tbxIP.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("IP Address Illegal! xxx.xxx.xxx.xxx");
                return;
            }

            try
            {
                port = Convert.ToInt32(tbxPort.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show(string.Format("TCP Port Illegal! 1~65535"));
                return;
            }
            if ((port < 1) || (port > 65535))
            {
                MessageBox.Show(string.Format("TCP Port Illegal! 1~65535"));
                return;
            }

            // As in the upload handler, the Upload button stays disabled until finally runs.
            btnUpload.Enabled = false;
            lbxProcess.Items.Clear();
            pgbAll.Value = 0;
            pgbFile.Value = 0;
            Socket mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                byte[] buff = new byte[8];
                byte[] buff2 = new byte[4308];
                int readSize = 0;
                byte Start_Command = 0x06;
                string strTemp;

                // 開始連接設備       
                lbxProcess.Items.Add(string.Format("Connect to {0}:{1}", tbxIP.Text, tbxPort.Text));
                mySocket.Connect(ipAddress, port);
                mySocket.NoDelay = true;
                mySocket.SendTimeout = 200;
                mySocket.ReceiveTimeout = 1000;
                // Send sync code
                if ((retData = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Start frame error!{0}", retData));

                buff[0] = Start_Command;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send ACK error"));
                while (mySocket.Available > 0) mySocket.Receive(buff, 1, SocketFlags.None);


                // Send authorize
                lbxProcess.Items.Add(string.Format("Authorize with {0}:{1}", tbxUserName.Text, Password2SStar(tbxPassword.Text)));
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                strTemp = string.Format("{0}:{1}", tbxUserName.Text.Trim(), tbxPassword.Text.Trim());
                if (mySocket.Send(System.Text.Encoding.Default.GetBytes(strTemp), strTemp.Length, SocketFlags.None) != strTemp.Length) throw new InvalidOperationException(string.Format("Send authorize error{0}", string.Format("{0}:{1}", tbxUserName.Text.Trim(), Password2SStar(tbxPassword.Text.Trim()))));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send authorize 0x0a error"));
                if (WaitAnswer(mySocket, Start_Command) != 0) throw new InvalidOperationException("Authorize Failed");

                Save_Parameter = 1;
                // Send function
                buff[0] = (byte)'F';
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function error{0}", 'F'));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function 0x0a error"));
                if ((retData = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Set Function Failed({0})", retData));

                pgbAll.Maximum = TotalFiles = lbxFiles.Items.Count;
                pgbAll.Value = CurrentFile = 0;

                foreach (String fileName in lbxFiles.Items)
                {
                    try
                    {
                        using (FileStream theFile = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            lblAll.Text = string.Format("{0}/{1}", ++CurrentFile, TotalFiles);
                            lblAll.Update();
                            lblFileName.Text = fileName;
                            lblFileName.Update();
                            Application.DoEvents();
                            lbxProcess.Items.Add(string.Format("Send {0}", fileName));
                            lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;

                            // Send Name
                            strTemp = Path.GetFileNameWithoutExtension(fileName);
                            // GetFileNameWithoutExtension, e.g. "C:\a\song.mp3" gives "song", so
                            // the device receives no extension here.
                            if (mySocket.Send(System.Text.Encoding.Default.GetBytes(strTemp), System.Text.Encoding.Default.GetByteCount(strTemp), SocketFlags.None) != System.Text.Encoding.Default.GetByteCount(strTemp)) throw new InvalidOperationException("Send fileName error");
                            buff[0] = 0x0A;
                            if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send filename 0x0a error!"));
                            if (WaitAnswer(mySocket, Start_Command) != 0) throw new InvalidOperationException("Device check file Name ACK Error!");
                            pgbFile.Maximum = (int)theFile.Length;
                            pgbFile.Value = 0;

                            // Send Length
                            lbxProcess.Items.Add(string.Format("Send file length = {0}", theFile.Length));
                            lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                            if (mySocket.Send(System.BitConverter.GetBytes(theFile.Length), 8, SocketFlags.None) != 8) throw new InvalidOperationException("Send file length error");
                            buff[0] = 0x0A;
                            if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send file length 0x0a error!"));
                            if ((retData = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Device check file length ACK error!{0}", retData));

                            // Send data
                            while ((readSize = theFile.Read(buff2, 0, buff2.Length)) > 0)
                            {
                                if (mySocket.Send(buff2, readSize, SocketFlags.None) != readSize) throw new InvalidOperationException(string.Format("Send file {0} bytes error", readSize));
                                if (readSize == buff2.Length)
                                    if ((retData = WaitAnswer(mySocket, Start_Command)) > 0) throw new InvalidOperationException(string.Format("Send data length error!{0}", retData));
                                pgbFile.Value += readSize;
                                Application.DoEvents();
                            }
                            // Closes each file with one acknowledgement, as in the upload handler:
                            // full 4308-byte chunks are each acknowledged inside the loop, and
                            // this last one follows the final read.
                            if ((retData = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Device check file data length error!{0}", retData));

                            lbxProcess.Items.Add(string.Format("File {0} completed successfully", fileName));
                            lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                            pgbFile.Value = pgbFile.Maximum;
                            Thread.Sleep(200);
                        }
                    }
                    catch (System.InvalidOperationException ex)
                    {
                        MessageBox.Show(ex.Message);
                        retCode = 1;
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        retCode = 2;
                        break;
                    }
                    ++pgbAll.Value;
                }
                if (retCode == 0)
                {
                    // END
                    if (mySocket.Send(System.Text.Encoding.Default.GetBytes("END"), "END".Length, SocketFlags.None) != "END".Length) throw new InvalidOperationException("Send END error");
                    buff[0] = 0x0A;
                    if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException("Send END 0x0a error");
                    pgbAll.Value = pgbAll.Maximum;
                    lbxProcess.Items.Add("Transfer completed successfully!");
                    WriteParametersToINI();
                    Thread.Sleep(1000);
                }
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                mySocket.Close();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                MessageBox.Show(ex.Message);
                mySocket.Close();
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                mySocket.Close();
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
            }
            finally
            {
                btnUpload.Enabled = true;
            }
        }

        /// <summary>
        /// After an upload has connected (SYSTEM_HALT is 1), closing the form reconnects with the
        /// current field values. It repeats the sync and authorization handshake and sends function
        /// 'R' followed by 0x0A, waiting for 0x06. No files are sent.
        /// </summary>
        private void FileUploader_FormClosed(object sender, FormClosedEventArgs e)
        {
            // No upload connected during this run, so nothing is sent to the device.
            if (SYSTEM_HALT == 0) return;
            IPAddress ipAddress;
            int port;
            int retCode = 0;

            // 檢查IP及Port是否正確
            try
            {
                ipAddress = IPAddress.Parse(tbxIP.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show("IP Address Illegal! xxx.xxx.xxx.xxx");
                return;
            }

            try
            {
                port = Convert.ToInt32(tbxPort.Text);
            }
            catch (System.Exception)
            {
                MessageBox.Show(string.Format("TCP Port Illegal! 1~65535"));
                return;
            }
            if ((port < 1) || (port > 65535))
            {
                MessageBox.Show(string.Format("TCP Port Illegal! 1~65535"));
                return;
            }

            btnUpload.Enabled = false;
            lbxProcess.Items.Clear();
            pgbAll.Value = 0;
            pgbFile.Value = 0;
            // A separate connection is opened; nothing from the upload session is reused.
            Socket mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                byte[] buff = new byte[8];
                byte Start_Command = 0x06;
                string strTemp;

                // 開始連接設備             
                lbxProcess.Items.Add(string.Format("Connect to {0}:{1}", tbxIP.Text, tbxPort.Text));
                mySocket.Connect(ipAddress, port);
                mySocket.NoDelay = true;
                mySocket.SendTimeout = 200;
                mySocket.ReceiveTimeout = 1000;
                // Send sync code
                if ((retCode = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Start frame error!{0}", retCode));

                buff[0] = Start_Command;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send ACK error"));
                while (mySocket.Available > 0) mySocket.Receive(buff, 1, SocketFlags.None);

                // Send authorize
                lbxProcess.Items.Add(string.Format("Authorize with {0}:{1}", tbxUserName.Text, Password2SStar(tbxPassword.Text)));
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
                strTemp = string.Format("{0}:{1}", tbxUserName.Text.Trim(), tbxPassword.Text.Trim());
                if (mySocket.Send(System.Text.Encoding.Default.GetBytes(strTemp), strTemp.Length, SocketFlags.None) != strTemp.Length) throw new InvalidOperationException(string.Format("Send authorize error{0}", string.Format("{0}:{1}", tbxUserName.Text.Trim(), Password2SStar(tbxPassword.Text.Trim()))));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send authorize 0x0a error"));
                if (WaitAnswer(mySocket, Start_Command) != 0) throw new InvalidOperationException("Authorize Failed");

                // Send function
                buff[0] = (byte)'R';
                // Sent only after the device has acknowledged the credentials.
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function error{0}", 'R'));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function 0x0a error"));
                // The socket is closed once the device acknowledges 'R'; any failure shows a
                // message and the handlers below close the socket.
                if ((retCode = WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Set Function Failed({0})", retCode));
                mySocket.Close();
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                MessageBox.Show(ex.Message);
                mySocket.Close();
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                mySocket.Close();
                lbxProcess.SelectedIndex = lbxProcess.Items.Count - 1;
            }
            finally
            {
                btnUpload.Enabled = true;
            }
        }
    }
}
