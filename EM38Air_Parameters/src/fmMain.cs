/*
 * Edits the device settings record that is stored as DEVICE.INI at the root of a removable drive,
 * using the form's text boxes. On load and on Refresh the drive list is rebuilt. Reading passes
 * the first record-sized block of the chosen drive's file through RawDeserializeEx into FillData,
 * which formats each field into its box. Both save buttons start from a zero-filled record and
 * parse and check every box in the same order. They stop at the first bad box with a message and
 * focus on it, and otherwise serialize with RawSerializeEx and write either to the chosen drive's
 * root or to a path picked in a dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;

using System.Runtime.InteropServices;

namespace EM38Air_Parameters
{
    public partial class fmMain : Form
    {

        

        /// <summary>
        /// Appended to the window title on load; the leading space separates it from the designer
        /// title.
        /// </summary>
        public string ProgramVersion = " 1.5";

        /// <summary>
        /// InitializeComponent creates the controls and wires the Load and Click handlers, so it
        /// must run before any handler can touch a box.
        /// </summary>
        public fmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies every struct field into its box: four-byte addresses become dotted decimal,
        /// numbers use their default text, and strings are shown as read. Each address array must
        /// hold four bytes, which RawDeserializeEx provides.
        /// </summary>
        private void FillData(_tagDeviceInfo DeviceInfo)
        {
            tbxIP.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.IP[0], DeviceInfo.IP[1], DeviceInfo.IP[2], DeviceInfo.IP[3]);
            tbxNetMask.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.NetMask[0], DeviceInfo.NetMask[1], DeviceInfo.NetMask[2], DeviceInfo.NetMask[3]);
            tbxGateway.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.Gateway[0], DeviceInfo.Gateway[1], DeviceInfo.Gateway[2], DeviceInfo.Gateway[3]);
            tbxDNS.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.DNS[0], DeviceInfo.DNS[1], DeviceInfo.DNS[2], DeviceInfo.DNS[3]);

            // Each string comes back as the marshaler read it, ending at the first zero byte of
            // its slot.
            tbxWebUserName.Text = DeviceInfo.Web_UserName;
            tbxWebPassword.Text = DeviceInfo.Web_Password;
            tbxUpdateUserName.Text = DeviceInfo.Update_UserName;
            tbxUpdatePassword.Text = DeviceInfo.Update_Password;
            tbxWiFiSSID.Text = DeviceInfo.WiFi_SSID;
            tbxWiFiPassword.Text = DeviceInfo.WiFi_Password;
            tbxAPSSID.Text = DeviceInfo.AP_SSID;
            tbxAPPassword.Text = DeviceInfo.AP_Password;
            tbxAPIP.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.AP_IP[0], DeviceInfo.AP_IP[1], DeviceInfo.AP_IP[2], DeviceInfo.AP_IP[3]);
            tbxAPNetMask.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.AP_NetMask[0], DeviceInfo.AP_NetMask[1], DeviceInfo.AP_NetMask[2], DeviceInfo.AP_NetMask[3]);
            tbxAPGateway.Text = string.Format("{0}.{1}.{2}.{3}", DeviceInfo.AP_Gateway[0], DeviceInfo.AP_Gateway[1], DeviceInfo.AP_Gateway[2], DeviceInfo.AP_Gateway[3]);
            tbxGMTOffset.Text = string.Format("{0}", DeviceInfo.GMT_Offset);
            tbxDaylightSaving.Text = string.Format("{0}", DeviceInfo.Daylight_Saving);
            tbxTCPCommandPort.Text = string.Format("{0}", DeviceInfo.TCP_Command_Port);
            tbxTCPTransferPort.Text = string.Format("{0}", DeviceInfo.TCP_Transfer_Port);
            tbxNTPServer.Text = DeviceInfo.NTP_Server;
        }

        /// <summary>
        /// Loads DEVICE.INI from the root of the drive named in TargetDriver and shows it in the
        /// boxes. A Flag above zero shows a message on any failure; a Flag of 0 fails silently.
        /// </summary>
        private void FillDeviceInfo(string TargetDriver, int Flag)
        {
            string DeviceIniPath;
            // Keeps the text up to and including the first backslash, so E:\[CARD] gives E:\ and
            // the path E:\DEVICE.INI. With no backslash IndexOf returns -1, the prefix is empty,
            // and the bare file name is resolved against the current directory.
            DeviceIniPath = TargetDriver.Substring(0, TargetDriver.IndexOf('\\') + 1);
            DeviceIniPath = DeviceIniPath + "DEVICE.INI";

            try
            {
                using (BinaryReader reader = new BinaryReader(File.Open(DeviceIniPath, FileMode.Open, FileAccess.Read, FileShare.Read)))
                {
                    // Reads at most one record's worth of bytes; a shorter file yields fewer
                    // bytes.
                    Byte[] lnByte = reader.ReadBytes(Marshal.SizeOf(typeof(_tagDeviceInfo)));

                    // An empty file leaves the boxes unchanged. A non-empty file shorter than the
                    // record makes RawDeserializeEx return null, the unboxing cast then throws,
                    // and the catch below reports it when Flag is set.
                    if (lnByte.Length != 0)
                    {
                        _tagDeviceInfo deviceSetting = (_tagDeviceInfo)RawDeserializeEx(lnByte, typeof(_tagDeviceInfo));
                        FillData(deviceSetting);
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.Message carries the reason from the file system, for instance that DEVICE.INI
                // does not exist on the chosen drive.
                if (Flag > 0) MessageBox.Show("File open error! (" + ex.Message + ")");
            }
        }

        /// <summary>
        /// Rebuilds the combo box with removable drives only, each shown as its root name followed
        /// by the volume label in brackets. It selects the first entry, so cbxTargetDisk.Text
        /// starts with a root whose backslash ends the path prefix.
        /// </summary>
        private void ReNew_Target_Disk()
        {
            cbxTargetDisk.Items.Clear();

            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                if (d.DriveType == DriveType.Removable)
                {
                    try
                    {
                        // VolumeLabel throws for a drive that is not ready, such as a card reader
                        // with no card, so the catch lists just the root name.
                        cbxTargetDisk.Items.Add(string.Format("{0}[{1}]", d.Name, d.VolumeLabel));
                    }
                    catch(Exception)
                    {
                        cbxTargetDisk.Items.Add(d.Name);
                    }
                }
            }

            // With no removable drive the list stays empty and nothing is selected here.
            if (cbxTargetDisk.Items.Count != 0)
            {
                cbxTargetDisk.SelectedIndex = 0;
                cbxTargetDisk.Text = cbxTargetDisk.Items[0].ToString();
            }
        }

        /// <summary>
        /// The drive list must be built first, because FillDeviceInfo takes its path from
        /// cbxTargetDisk.Text. Flag 0 keeps a missing or unreadable file from raising a message at
        /// startup.
        /// </summary>
        private void fmMain_Load(object sender, EventArgs e)
        {

            ReNew_Target_Disk();
            FillDeviceInfo(cbxTargetDisk.Text, 0);

            this.Text += ProgramVersion;

        }


        private void btnRead_Click(object sender, EventArgs e)
        {
            // Flag 1, so any read failure is shown to the user.
            FillDeviceInfo(cbxTargetDisk.Text, 1);
        }

        /// <summary>
        /// Fills every box with fixed values without touching any file; nothing is written until a
        /// save button is used.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            tbxIP.Text = "192.168.1.101";
            tbxNetMask.Text = "255.255.255.0";
            tbxGateway.Text = "192.168.1.1";
            tbxDNS.Text = "8.8.8.8";
            tbxWebUserName.Text = "em38air";
            tbxWebPassword.Text = "1234";
            tbxUpdateUserName.Text = "em38air";
            tbxUpdatePassword.Text = "5678";
            tbxWiFiSSID.Text = "CYREVEL-Zyxel";
            tbxWiFiPassword.Text = "YOUR_WIFI_PASSWORD";
            tbxAPSSID.Text = "em38air-ap";
            tbxAPPassword.Text = "12345678";
            tbxAPIP.Text = "192.168.1.99";
            tbxAPNetMask.Text = "255.255.255.0";
            tbxAPGateway.Text = "192.168.1.1";
            tbxGMTOffset.Text = "480";
            tbxDaylightSaving.Text = "0";
            tbxTCPCommandPort.Text = "55555";
            tbxTCPTransferPort.Text = "55556";
            tbxNTPServer.Text = "asia.pool.ntp.org";
        }

        /// <summary>
        /// Only the drive list is rebuilt; the boxes keep their current contents.
        /// </summary>
        private void btnRenew_Click(object sender, EventArgs e)
        {
            ReNew_Target_Disk();
        }

        /// <summary>
        /// Builds a record from the boxes and writes it to a file that the user names in a dialog.
        /// </summary>
        private void btnSaveToHDD_Click(object sender, EventArgs e)
        {
            _tagDeviceInfo deviceSetting = new _tagDeviceInfo();
            int structsize = Marshal.SizeOf<_tagDeviceInfo>(deviceSetting);
            byte[] rawData = new byte[structsize];
            // new _tagDeviceInfo() leaves the address arrays and strings null. Deserializing a
            // zero buffer instead yields four-byte arrays and empty strings, so the indexed writes
            // below work and any byte not set stays zero.
            deviceSetting = (_tagDeviceInfo)RawDeserializeEx(rawData, typeof(_tagDeviceInfo));

            string[] sp = tbxIP.Text.Split('.');
            // Each address needs four parts that each parse as a byte (0-255); any other text,
            // such as a part of 300, shows the error and nothing is written.
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                // byte.TryParse has already limited each part to 0-255, so this conversion and
                // cast cannot overflow or wrap.
                deviceSetting.IP[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.IP[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.IP[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.IP[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                // The message repeats the rejected text and focus moves to that box so it can be
                // corrected before trying again; later boxes are not checked.
                MessageBox.Show(string.Format("IP Error {0}", tbxIP.Text));
                tbxIP.Focus();
                return;
            }
            sp = tbxNetMask.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.NetMask[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.NetMask[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.NetMask[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.NetMask[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("NetMask Error {0}", tbxNetMask.Text));
                tbxNetMask.Focus();
                return;
            }
            sp = tbxGateway.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.Gateway[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.Gateway[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.Gateway[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.Gateway[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("Gateway Error {0}", tbxGateway.Text));
                tbxGateway.Focus();
                return;
            }
            sp = tbxDNS.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.DNS[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.DNS[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.DNS[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.DNS[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("DNS Error {0}", tbxDNS.Text));
                tbxDNS.Focus();
                return;
            }

            // Strings are copied unchecked; the record holds them in fixed slots of 32 bytes (64
            // for NTP_Server), so longer text is cut to fit when serialized.
            deviceSetting.Web_UserName = tbxWebUserName.Text;
            deviceSetting.Web_Password = tbxWebPassword.Text;
            deviceSetting.Update_UserName = tbxUpdateUserName.Text;
            deviceSetting.Update_Password = tbxUpdatePassword.Text;
            deviceSetting.WiFi_SSID = tbxWiFiSSID.Text;
            deviceSetting.WiFi_Password = tbxWiFiPassword.Text;
            deviceSetting.AP_SSID = tbxAPSSID.Text;
            deviceSetting.AP_Password = tbxAPPassword.Text;
            sp = tbxAPIP.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.AP_IP[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.AP_IP[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.AP_IP[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.AP_IP[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("AP IP Error {0}", tbxAPIP.Text));
                tbxAPIP.Focus();
                return;
            }
            sp = tbxAPNetMask.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.AP_NetMask[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.AP_NetMask[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.AP_NetMask[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.AP_NetMask[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("AP NetMask Error {0}", tbxAPNetMask.Text));
                tbxAPNetMask.Focus();
                return;
            }
            sp = tbxAPGateway.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.AP_Gateway[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.AP_Gateway[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.AP_Gateway[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.AP_Gateway[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("AP Gateway Error {0}", tbxAPGateway.Text));
                tbxAPGateway.Focus();
                return;
            }

            // Each of these boxes must hold a whole number that fits its field; empty or other
            // text shows the error and nothing is written.
            if (!int.TryParse(tbxGMTOffset.Text, out deviceSetting.GMT_Offset))
            {
                MessageBox.Show(string.Format("GMT Offset Error {0}", tbxGMTOffset.Text));
                tbxGMTOffset.Focus();
                return;
            }
            if (!int.TryParse(tbxDaylightSaving.Text, out deviceSetting.Daylight_Saving))
            {
                MessageBox.Show(string.Format("Daylight Saving Error {0}", tbxDaylightSaving.Text));
                tbxDaylightSaving.Focus();
                return;
            }
            // uint.TryParse accepts 0 through 4294967295; a minus sign, decimals or empty text
            // fail.
            if (!uint.TryParse(tbxTCPCommandPort.Text, out deviceSetting.TCP_Command_Port))
            {
                MessageBox.Show(string.Format("TCP Command Port Error {0}", tbxTCPCommandPort.Text));
                tbxTCPCommandPort.Focus();
                return;
            }
            if (!uint.TryParse(tbxTCPTransferPort.Text, out deviceSetting.TCP_Transfer_Port))
            {
                MessageBox.Show(string.Format("TCP Transfer Port Error {0}", tbxTCPTransferPort.Text));
                tbxTCPTransferPort.Focus();
                return;
            }
            // Assigned without any check, like the other string fields.
            deviceSetting.NTP_Server = tbxNTPServer.Text;

            // Serialization happens only after every check has passed, so a rejected box never
            // produces a partial file.
            rawData = RawSerializeEx(deviceSetting);

            // An open dialog serves as a path picker: with CheckFileExists off the user may type a
            // new name, while CheckPathExists still requires an existing folder.
            OpenFileDialog openFD = new OpenFileDialog();
            openFD.ValidateNames = false;
            openFD.CheckFileExists = false;
            openFD.CheckPathExists = true;
            openFD.FileName = "DEVICE.INI";
            if(openFD.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create truncates an existing file, so the result is exactly one
                    // record long.
                    using (BinaryWriter writer = new BinaryWriter(File.Open(openFD.FileName, FileMode.Create)))
                    {
                        writer.Write(rawData, 0, rawData.Length);
                        // Shown only after the write succeeds; a failure jumps to the catch, which
                        // shows the exception text instead.
                        MessageBox.Show(string.Format("Data save successfully -> {0}", openFD.FileName));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Save data error! (" + ex.Message + ")");
                }

            }
        }

        /// <summary>
        /// Uses the same record building and checks as btnSaveToHDD_Click, but writes straight to
        /// DEVICE.INI at the root of the drive in cbxTargetDisk, without a dialog.
        /// </summary>
        private void btnSaveToSD_Click(object sender, EventArgs e)
        {
            string DeviceIniPath;
            _tagDeviceInfo deviceSetting = new _tagDeviceInfo();
            int structsize = Marshal.SizeOf<_tagDeviceInfo>(deviceSetting);
            byte[] rawData = new byte[structsize];
            // A zero-filled start, so the four-byte arrays exist and unset bytes stay zero.
            deviceSetting = (_tagDeviceInfo)RawDeserializeEx(rawData, typeof(_tagDeviceInfo));

            string[] sp = tbxIP.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.IP[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.IP[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.IP[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.IP[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("IP Error {0}", tbxIP.Text));
                tbxIP.Focus();
                return;
            }
            sp = tbxNetMask.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.NetMask[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.NetMask[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.NetMask[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.NetMask[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("NetMask Error {0}", tbxNetMask.Text));
                tbxNetMask.Focus();
                return;
            }
            sp = tbxGateway.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.Gateway[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.Gateway[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.Gateway[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.Gateway[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("Gateway Error {0}", tbxGateway.Text));
                tbxGateway.Focus();
                return;
            }
            sp = tbxDNS.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.DNS[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.DNS[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.DNS[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.DNS[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("DNS Error {0}", tbxDNS.Text));
                tbxDNS.Focus();
                return;
            }

            deviceSetting.Web_UserName = tbxWebUserName.Text;
            deviceSetting.Web_Password = tbxWebPassword.Text;
            deviceSetting.Update_UserName = tbxUpdateUserName.Text;
            deviceSetting.Update_Password = tbxUpdatePassword.Text;
            deviceSetting.WiFi_SSID = tbxWiFiSSID.Text;
            deviceSetting.WiFi_Password = tbxWiFiPassword.Text;
            deviceSetting.AP_SSID = tbxAPSSID.Text;
            deviceSetting.AP_Password = tbxAPPassword.Text;
            sp = tbxAPIP.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.AP_IP[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.AP_IP[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.AP_IP[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.AP_IP[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("AP IP Error {0}", tbxAPIP.Text));
                tbxAPIP.Focus();
                return;
            }
            sp = tbxAPNetMask.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.AP_NetMask[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.AP_NetMask[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.AP_NetMask[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.AP_NetMask[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("AP NetMask Error {0}", tbxAPNetMask.Text));
                tbxAPNetMask.Focus();
                return;
            }
            sp = tbxAPGateway.Text.Split('.');
            if (sp.Length == 4 && Array.TrueForAll(sp, part => byte.TryParse(part, out _)))
            {
                deviceSetting.AP_Gateway[0] = (byte)(Convert.ToInt16(sp[0]));
                deviceSetting.AP_Gateway[1] = (byte)(Convert.ToInt16(sp[1]));
                deviceSetting.AP_Gateway[2] = (byte)(Convert.ToInt16(sp[2]));
                deviceSetting.AP_Gateway[3] = (byte)(Convert.ToInt16(sp[3]));
            }
            else
            {
                MessageBox.Show(string.Format("AP Gateway Error {0}", tbxAPGateway.Text));
                tbxAPGateway.Focus();
                return;
            }

            // The first box that fails returns here with nothing written; values parsed so far are
            // dropped with the local record.
            if (!int.TryParse(tbxGMTOffset.Text, out deviceSetting.GMT_Offset))
            {
                MessageBox.Show(string.Format("GMT Offset Error {0}", tbxGMTOffset.Text));
                tbxGMTOffset.Focus();
                return;
            }
            if (!int.TryParse(tbxDaylightSaving.Text, out deviceSetting.Daylight_Saving))
            {
                MessageBox.Show(string.Format("Daylight Saving Error {0}", tbxDaylightSaving.Text));
                tbxDaylightSaving.Focus();
                return;
            }
            if (!uint.TryParse(tbxTCPCommandPort.Text, out deviceSetting.TCP_Command_Port))
            {
                MessageBox.Show(string.Format("TCP Command Port Error {0}", tbxTCPCommandPort.Text));
                tbxTCPCommandPort.Focus();
                return;
            }
            if (!uint.TryParse(tbxTCPTransferPort.Text, out deviceSetting.TCP_Transfer_Port))
            {
                MessageBox.Show(string.Format("TCP Transfer Port Error {0}", tbxTCPTransferPort.Text));
                tbxTCPTransferPort.Focus();
                return;
            }
            deviceSetting.NTP_Server = tbxNTPServer.Text;

            // Reached only when every box has passed its check.
            rawData = RawSerializeEx(deviceSetting);
            
            // Same root extraction as FillDeviceInfo: an entry with no backslash gives just
            // DEVICE.INI in the current directory.
            DeviceIniPath = cbxTargetDisk.Text.Substring(0, cbxTargetDisk.Text.IndexOf('\\') + 1);
            DeviceIniPath = DeviceIniPath + "DEVICE.INI";

            try
            {
                // Creates or overwrites the file; a missing drive or a write-protected card raises
                // an exception that the catch below reports.
                using (BinaryWriter writer = new BinaryWriter(File.Open(DeviceIniPath, FileMode.Create)))
                {
                    writer.Write(rawData, 0, rawData.Length);
                    MessageBox.Show("Data save successfully!");
                }
            }
            catch (Exception ex)
            {
                // Any failure from opening or writing ends here; the boxes keep their values, so
                // the save can be retried.
                MessageBox.Show("Save data error! (" + ex.Message + ")");
            }
        }


    }


}
