/*
 * Shows a device's information list. When the dialog loads, it checks the IP and port text,
 * connects over IPv4 TCP and runs the sync, login and function 'L' exchange, then reads text lines
 * into the list box until a line END. Each acknowledgement step goes through the main form's
 * WaitAnswer, and any nonzero result counts as a failure. Any failure shows one message box,
 * closes the socket and leaves the dialog open with whatever lines had already arrived.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace FileUploader_EM38A
{
    public partial class fmDeviceInfomation : Form
    {
        private FileUploader MainForm;
        /// <summary>
        /// These are kept as typed, and nothing checks them until Load, so a bad IP or port only
        /// shows up when the dialog opens.
        /// </summary>
        private string IP, Port, UserName, Password;

        public fmDeviceInfomation(FileUploader mainForm, string ip, string port, string userName, string password)
        {
            InitializeComponent();
            MainForm = mainForm;
            IP = ip;
            Port = port;
            UserName = userName;
            Password = password;
        }

        private void fmDeviceInfomation_Load(object sender, EventArgs e)
        {
            IPAddress ipAddress;
            int port;
            int retData = 0;

            // 檢查IP及Port是否正確
            try
            {
                ipAddress = IPAddress.Parse(IP);
            }
            catch (System.Exception)
            {
                MessageBox.Show("IP Address Illegal! xxx.xxx.xxx.xxx");
                return;
            }

            try
            {
                // A non-number such as "x" throws here, while "70000" parses and is then refused
                // by the range check below.
                port = Convert.ToInt32(Port);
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

            // The socket is created outside the try so the catch can close it, whichever step
            // failed.
            Socket mySocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                byte[] buff = new byte[8];
                byte Start_Command = 0x06;
                string strTemp;

                // 開始連接設備
                mySocket.Connect(ipAddress, port);
                mySocket.NoDelay = true;
                mySocket.SendTimeout = 200;
                // A read that waits more than 1000 ms throws and the catch reports it, so a silent
                // device cannot hang the dialog.
                mySocket.ReceiveTimeout = 1000;
                // Send sync code
                if ((retData = MainForm.WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Start frame error!{0}", retData));

                // This echoes 0x06 back in answer to the device's sync byte.
                buff[0] = Start_Command;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send ACK error"));
                while (mySocket.Available > 0) mySocket.Receive(buff, 1, SocketFlags.None);

                // Send authorize
                strTemp = string.Format("{0}:{1}", UserName.Trim(), Password.Trim());
                // The login line is the trimmed user name and password joined by a colon and ended
                // by the 0x0A sent next; the error text masks the password through Password2SStar.
                if (mySocket.Send(System.Text.Encoding.Default.GetBytes(strTemp), strTemp.Length, SocketFlags.None) != strTemp.Length) throw new InvalidOperationException(string.Format("Send authorize error{0}", string.Format("{0}:{1}", UserName.Trim(), MainForm.Password2SStar(Password.Trim()))));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send authorize 0x0a error"));
                if (MainForm.WaitAnswer(mySocket, Start_Command) != 0) throw new InvalidOperationException("Authorize Failed");

                // This is set only after the login is accepted, so a refused login leaves it as it
                // was.
                MainForm.Save_Parameter = 1;
                // Send function
                buff[0] = (byte)'L';
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function error{0}", 'L'));
                buff[0] = 0x0A;
                if (mySocket.Send(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException(string.Format("Send function 0x0a error"));
                if ((retData = MainForm.WaitAnswer(mySocket, Start_Command)) != 0) throw new InvalidOperationException(string.Format("Set Function Failed({0})", retData));

                // The device sends its information as text lines, each ending in 0x0A, closed by a line END.
                List<byte> line = new List<byte>();
                while (true)
                {
                    // Zero bytes means the device closed the stream before sending END.
                    if (mySocket.Receive(buff, 1, SocketFlags.None) != 1) throw new InvalidOperationException("Device closed the connection");
                    if (buff[0] != 0x0A)
                    {
                        line.Add(buff[0]);
                        continue;
                    }
                    // A line is decoded only when its 0x0A arrives. For example, the bytes of
                    // "A.TXT 3" followed by 0x0A add the item "A.TXT 3", and the terminator itself
                    // is never stored.
                    strTemp = System.Text.Encoding.Default.GetString(line.ToArray());
                    if (strTemp == "END") break;
                    lbxInformation.Items.Add(strTemp);
                    line.Clear();
                }
                mySocket.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                mySocket.Close();
            }
        }
    }
}
