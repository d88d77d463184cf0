/*
 * Integration tests run the uploader's upload, device-information and close paths against
 * Device.exe, which StandIn starts under mono as a separate process on a free loopback port. Each
 * test gets a fresh working folder, a device process that stores into its own subfolder, and a
 * settings file that points the form at that port with matching credentials. Results are checked
 * on both sides: the messages Ui.Run reports, the form's lists and bars, the stored files and the
 * device process's console output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using FileUploader_EM38A;
using Xunit;

namespace Tests
{
    /// <summary>The uploader's network functions against the device's stand-in (stubs/Device).</summary>
    public class DeviceTests : InTempFolder
    {
        readonly StandIn device;
        readonly string settings;

        public DeviceTests()
        {
            device = new StandIn(Path.Combine(Folder, "device"));
            // A refused login must leave this whole text unchanged, so it has to match what
            // Started writes, byte for byte.
            settings = string.Format("[Field_Name]\nTitle=Probe\n[Parameters]\nIP=127.0.0.1\nPort={0}\nUserName=em38air\nPassword=1234\nOverwrite=1\n", device.Port);
        }

        public override void Dispose()
        {
            device.Dispose();
            base.Dispose();
        }

        FileUploader Started()
        {
            return UploaderTests.Started(settings);
        }

        [Fact]
        public void Upload_sends_every_file_whole_and_saves_the_parameters()
        {
            var form = Started();
            var random = new Random(7);
            // Names keep a second dot and letters outside ASCII whole.
            var sizes = new Dictionary<string, int> { { "EMPTY.TXT", 0 }, { "BLOCK.2.WAV", 4308 }, { "LONG\u00C9.MP3", 10001 } };
            foreach (var file in sizes)
            {
                var bytes = new byte[file.Value];
                random.NextBytes(bytes);
                File.WriteAllBytes(file.Key, bytes);
                Ui.Get<ListBox>(form, "lbxFiles").Items.Add(Path.Combine(Folder, file.Key));
            }
            // Device.exe compares the login with "em38air:1234" exactly, so the upload only passes
            // if these spaces are trimmed, while the saved settings checked below keep them.
            Ui.SetText(form, "tbxUserName", " em38air ");

            // Another program that has a file open for reading does not stop its upload.
            using (new FileStream("BLOCK.2.WAV", FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Empty(Ui.Run(() => Ui.Call(form, "btnUpload_Click")));
            foreach (string name in sizes.Keys)
                Assert.Equal(File.ReadAllBytes(name), File.ReadAllBytes(Path.Combine(device.Folder, name)));
            Assert.Equal("Transfer completed successfully!", Ui.Get<ListBox>(form, "lbxProcess").Items.Cast<string>().Last());
            foreach (var bar in new[] { Ui.Get<ProgressBar>(form, "pgbAll"), Ui.Get<ProgressBar>(form, "pgbFile") })
                Assert.Equal(bar.Maximum, bar.Value);
            Assert.Contains("UserName= em38air ", File.ReadAllLines("EM-38Air.0409"));
            Ui.Run(form.Close);
        }

        [Fact]
        public void A_wrong_password_is_refused_and_nothing_is_stored_or_saved()
        {
            var form = Started();
            File.WriteAllText("A.TXT", "a");
            Ui.Get<ListBox>(form, "lbxFiles").Items.Add(Path.Combine(Folder, "A.TXT"));
            Ui.SetText(form, "tbxPassword", "wrong");
            Assert.Equal(new[] { "Authorize Failed" }, Ui.Run(() => Ui.Call(form, "btnUpload_Click")));
            Assert.Empty(Directory.GetFiles(device.Folder));
            // The file must be equal byte for byte, because a refused login must not write the
            // parameters back.
            Assert.Equal(settings, File.ReadAllText("EM-38Air.0409"));
            Ui.Run(form.Close);
        }

        [Fact]
        public void Device_Information_lists_the_device_files_and_saves_the_parameters()
        {
            // B is written first, but the device process sorts names ordinally, so the list still
            // reads A then B, with sizes 3 and 10.
            File.WriteAllText(Path.Combine(device.Folder, "B.MP3"), "0123456789");
            File.WriteAllText(Path.Combine(device.Folder, "A.TXT"), "abc");
            var form = Started();
            Ui.SetText(form, "tbxUserName", " em38air ");
            string[] listed = null;
            // The callback runs against the open dialog, copies its information list and closes
            // it.
            var messages = Ui.Run(() => Ui.Call(form, "btnDeviceInfo_Click"), null, dialog =>
            {
                listed = Ui.Get<ListBox>(dialog, "lbxInformation").Items.Cast<string>().ToArray();
                dialog.Close();
            });
            Assert.Empty(messages);
            Assert.Equal(new[] { "A.TXT 3", "B.MP3 10" }, listed);
            Assert.Contains("UserName= em38air ", File.ReadAllLines("EM-38Air.0409"));
            form.Close();
        }

        [Fact]
        public void Closing_after_an_upload_restarts_the_device_and_otherwise_sends_nothing()
        {
            var idle = Started();
            idle.Close();
            var form = Started();
            Assert.Empty(Ui.Run(() => Ui.Call(form, "btnUpload_Click")));
            Assert.Empty(Ui.Run(form.Close));
            device.WaitFor("the device restarts");
            // One connection comes from the upload and one from the restart on close; the idle
            // form, closed without an upload, must add none.
            Assert.Equal(2, device.Output.Count(line => line == "Connected"));
        }

        [Fact]
        public void A_port_out_of_range_is_refused_before_connecting()
        {
            var form = Started();
            // 70000 parses as a number but is above 65535, and the empty process list shows that
            // nothing was started.
            Ui.SetText(form, "tbxPort", "70000");
            Assert.Equal(new[] { "TCP Port Illegal! 1~65535" }, Ui.Run(() => Ui.Call(form, "btnUpload_Click")));
            Assert.Empty(Ui.Get<ListBox>(form, "lbxProcess").Items);
            Assert.Empty(Ui.Run(form.Close));
        }

        /// <summary>The stand-in, started with mono on a free port, serving a folder of its own.</summary>
        sealed class StandIn : IDisposable
        {
            public readonly int Port;
            public readonly string Folder;
            readonly Process process;
            readonly List<string> output = new List<string>();

            public StandIn(string folder)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                // Port 0 makes the system pick a free port, and the probe is stopped so that
                // Device.exe can bind it.
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Folder = folder;
                Directory.CreateDirectory(folder);
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Device.exe");
                process = new Process { StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\" em38air 1234", exe, Port, folder)) { UseShellExecute = false, RedirectStandardOutput = true } };
                // Output lines arrive on another thread, hence the lock; a null line marks the end
                // of the stream.
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                // Waiting for the listening line keeps the first connection from racing the
                // process's start.
                WaitFor("Listening");
            }

            public string[] Output { get { lock (output) return output.ToArray(); } }

            public void WaitFor(string text)
            {
                // This polls up to 100 times at 50 ms, about 5 seconds, then asserts, so a timeout
                // fails with the collected output.
                for (int i = 0; i < 100 && !Output.Any(line => line.Contains(text)); i++) Thread.Sleep(50);
                Assert.Contains(Output, line => line.Contains(text));
            }

            public void Dispose()
            {
                process.Kill();
                process.Dispose();
            }
        }
    }
}
