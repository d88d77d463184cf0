/*
 * Tests the settings editor form fmMain, which holds the fields of a 364-byte record kept in
 * DEVICE.INI. Record builds the expected bytes independently, Form fills the twenty boxes in
 * record order and Read returns them, so tests can compare either the boxes or the bytes. Each
 * test runs in its own working folder, which is where the form reads and writes DEVICE.INI.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EM38Air_Parameters;
using Xunit;

namespace Tests
{
    public class SettingsEditorTests : InTempFolder
    {
        // The boxes in the order of their fields in the record.
        static readonly string[] Boxes = { "tbxIP", "tbxNetMask", "tbxGateway", "tbxDNS", "tbxWebUserName", "tbxWebPassword",
            "tbxUpdateUserName", "tbxUpdatePassword", "tbxWiFiSSID", "tbxWiFiPassword", "tbxAPSSID", "tbxAPPassword", "tbxAPIP",
            "tbxAPNetMask", "tbxAPGateway", "tbxGMTOffset", "tbxDaylightSaving", "tbxTCPCommandPort", "tbxTCPTransferPort", "tbxNTPServer" };

        /// <summary>
        /// These are the values the Default button must put back, one per box, in Boxes order.
        /// </summary>
        static readonly string[] Factory = { "192.168.1.101", "255.255.255.0", "192.168.1.1", "8.8.8.8", "em38air", "1234",
            "em38air", "5678", "CYREVEL-Zyxel", "YOUR_WIFI_PASSWORD", "em38air-ap", "12345678", "192.168.1.99",
            "255.255.255.0", "192.168.1.1", "480", "0", "55555", "55556", "asia.pool.ntp.org" };

        static readonly string[] Values = { "10.1.2.3", "255.255.0.0", "10.1.0.254", "1.0.0.1", "webuser", "webpass",
            "upuser", "uppass", "Field-Net", "wifi-secret", "probe-ap", "ap-secret", "172.16.5.1",
            "255.255.255.128", "172.16.5.254", "-300", "1", "6000", "6001", "time.example.org" };

        /// <summary>The 364-byte record as the device reads it, built field by field from its offsets.</summary>
        static byte[] Record(string[] v)
        {
            // The layout is four IPv4 addresses of 4 bytes (16), eight 32-byte texts (256), three
            // more addresses (12), four 32-bit integers (16) and one 64-byte text, so
            // 16+256+12+16+64 = 364.
            var bytes = new MemoryStream();
            var w = new BinaryWriter(bytes);
            for (int i = 0; i < v.Length; i++)
            {
                // Each octet becomes one byte in written order, and BinaryWriter stores integers
                // little-endian, so a GMT offset of "-300" becomes D4 FE FF FF.
                if (i < 4 || (i >= 12 && i < 15)) foreach (string part in v[i].Split('.')) w.Write(byte.Parse(part));
                else if (i >= 15 && i < 19) w.Write(int.Parse(v[i]));
                else
                {
                    // Texts are ASCII and padded with zeros to the field's width; only the last
                    // field, index 19, gets 64 bytes.
                    var text = new byte[i == 19 ? 64 : 32];
                    Encoding.ASCII.GetBytes(v[i]).CopyTo(text, 0);
                    w.Write(text);
                }
            }
            return bytes.ToArray();
        }

        static fmMain Form(string[] values)
        {
            var form = new fmMain();
            for (int i = 0; i < Boxes.Length; i++) Ui.SetText(form, Boxes[i], values[i]);
            return form;
        }

        static string[] Read(fmMain form) { return Boxes.Select(b => Ui.Text(form, b)).ToArray(); }

        [Fact]
        public void Start_fills_every_box_from_DEVICE_INI_and_shows_the_version()
        {
            File.WriteAllBytes("DEVICE.INI", Record(Values));
            var form = new fmMain();
            // Load reads DEVICE.INI from the working folder and puts the version at the end of the
            // title.
            Ui.Call(form, "fmMain_Load");
            Assert.Equal(Values, Read(form));
            Assert.EndsWith(" 1.5", form.Text);
        }

        [Fact]
        public void Default_fills_the_factory_values()
        {
            var form = Form(Values);
            Ui.Call(form, "btnDefault_Click");
            Assert.Equal(Factory, Read(form));
        }

        [Fact]
        public void Refresh_lists_exactly_the_removable_drives()
        {
            var form = new fmMain();
            var list = Ui.Get<ComboBox>(form, "cbxTargetDisk");
            // This stale entry must be cleared by a refresh; the expected count is the test
            // machine's removable drives, which may be none.
            list.Items.Add("X:\\[OLD]");
            Ui.Call(form, "btnRenew_Click");
            Assert.Equal(DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable).Count(), list.Items.Count);
            Assert.DoesNotContain("X:\\[OLD]", list.Items.Cast<string>());
        }

        [Fact]
        public void Save_To_SD_writes_the_record_at_its_offsets()
        {
            var form = Form(Values);
            Assert.Equal(new[] { "Data save successfully!" }, Ui.Run(() => Ui.Call(form, "btnSaveToSD_Click")));
            Assert.Equal(Record(Values), File.ReadAllBytes("DEVICE.INI"));
        }

        [Fact]
        public void Read_From_SD_fills_the_boxes_and_reports_a_short_file()
        {
            // Saving from one form and reading into another that starts with factory values shows
            // that every field makes the round trip.
            Ui.Run(() => Ui.Call(Form(Values), "btnSaveToSD_Click"));
            var form = Form(Factory);
            // Another program that has the file open for reading does not stop the read.
            using (new FileStream("DEVICE.INI", FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Empty(Ui.Run(() => Ui.Call(form, "btnRead_Click")));
            Assert.Equal(Values, Read(form));

            // The form is reset so the boxes hold known values, which a failed read must leave
            // alone.
            Ui.Call(form, "btnDefault_Click");
            // The file is one byte short of 364.
            File.WriteAllBytes("DEVICE.INI", new byte[363]);
            var messages = Ui.Run(() => Ui.Call(form, "btnRead_Click"));
            Assert.StartsWith("File open error! (", Assert.Single(messages));
            Assert.Equal(Factory, Read(form));
        }

        [Fact]
        public void Save_To_HDD_writes_the_same_bytes_to_the_chosen_file()
        {
            var form = Form(Values);
            string chosen = Path.Combine(Folder, "chosen.ini");
            // The path given to Ui.Run is the one the handler writes to, as the message and the
            // byte comparison confirm.
            var messages = Ui.Run(() => Ui.Call(form, "btnSaveToHDD_Click"), chosen);
            Assert.Equal(new[] { "Data save successfully -> " + chosen }, messages);
            Ui.Run(() => Ui.Call(form, "btnSaveToSD_Click"));
            Assert.Equal(File.ReadAllBytes("DEVICE.INI"), File.ReadAllBytes(chosen));
        }

        [Theory]
        [InlineData("btnSaveToSD_Click", "tbxIP", "10.1.2", "IP Error ")]
        [InlineData("btnSaveToSD_Click", "tbxIP", "10.1.2.300", "IP Error ")]
        [InlineData("btnSaveToHDD_Click", "tbxIP", "10.1.2.300", "IP Error ")]
        [InlineData("btnSaveToSD_Click", "tbxTCPCommandPort", "x", "TCP Command Port Error ")]
        [InlineData("btnSaveToHDD_Click", "tbxGMTOffset", "", "GMT Offset Error ")]
        public void A_box_that_does_not_hold_its_value_is_refused_and_nothing_is_written(string handler, string box, string text, string error)
        {
            var form = Form(Values);
            Ui.SetText(form, box, text);
            Assert.Equal(new[] { error + text }, Ui.Run(() => Ui.Call(form, handler), Path.Combine(Folder, "DEVICE.INI")));
            // Neither DEVICE.INI nor any other file may appear once the check fails.
            Assert.Empty(Directory.GetFiles(Folder));
        }
    }
}
