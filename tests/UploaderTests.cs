/*
 * Tests the uploader form without a device: filling it from the settings file EM-38Air.0409, the
 * file list, writing parameters back, and the IniFile reader and writer. Started writes the
 * settings into the test's working folder and shows the form, and the device tests reuse it with
 * their own settings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileUploader_EM38A;
using RWINI;
using Xunit;

namespace Tests
{
    public class UploaderTests : InTempFolder
    {
        /// <summary>
        /// The leading comment line and the blank line must survive the write-back test.
        /// </summary>
        const string Settings = "; kept\n[Field_Name]\nTitle=Probe Uploader\n\n[Parameters]\nIP=10.9.8.7\nPort=6001\nUserName=probe\nPassword=secret\nOverwrite=0\n";

        /// <summary>Shows the uploader as the program does, with the settings file in the working folder.</summary>
        internal static FileUploader Started(string settings = Settings)
        {
            File.WriteAllText("EM-38Air.0409", settings);
            var form = new FileUploader();
            form.Show();
            return form;
        }

        [Fact]
        public void Start_fills_the_form_from_the_settings_file()
        {
            var form = Started();
            // The title is the file's Title with " 2.10" after it.
            Assert.Equal("Probe Uploader 2.10", form.Text);
            Assert.Equal(new[] { "10.9.8.7", "6001", "probe", "secret" }, new[] { "tbxIP", "tbxPort", "tbxUserName", "tbxPassword" }.Select(b => Ui.Text(form, b)));
            Assert.False(Ui.Get<CheckBox>(form, "ckxOverwrite").Checked);
            form.Close();
        }

        [Fact]
        public void Start_without_the_settings_file_reports_it()
        {
            var messages = Ui.Run(() => new FileUploader().Show());
            // Application.Exit has posted a quit message that would end the next test's message loop.
            Application.DoEvents();
            Assert.EndsWith("\\EM-38Air.0409 Not found! Please check.", Assert.Single(messages));
        }

        [Fact]
        public void Files_are_added_from_the_dialog_and_removed_by_a_double_click()
        {
            var form = Started();
            var files = Ui.Get<ListBox>(form, "lbxFiles");
            string first = Path.Combine(Folder, "FIRST.MP3"), second = Path.Combine(Folder, "SECOND.WAV");
            File.WriteAllText(first, "1");
            File.WriteAllText(second, "2");
            // This is an earlier list entry: with Overwrite unchecked, the dialog's file is
            // appended, and with it checked, the list is replaced.
            files.Items.Add("KEPT.TXT");

            Ui.Run(() => Ui.Call(form, "btnFiles_Click"), first);
            Assert.Equal(new[] { "KEPT.TXT", first }, files.Items.Cast<string>());

            Ui.Get<CheckBox>(form, "ckxOverwrite").Checked = true;
            Ui.Run(() => Ui.Call(form, "btnFiles_Click"), second);
            Assert.Equal(new[] { second }, files.Items.Cast<string>());

            files.SelectedIndex = 0;
            Ui.Call(form, "lbxFiles_DoubleClick");
            Assert.Empty(files.Items);
            form.Close();
        }

        [Fact]
        public void Parameters_are_written_to_the_settings_file_and_its_other_lines_kept()
        {
            var form = Started();
            Ui.SetText(form, "tbxIP", "127.0.0.1");
            Ui.SetText(form, "tbxPort", "7000");
            Ui.SetText(form, "tbxUserName", "other");
            Ui.SetText(form, "tbxPassword", "pw");
            Ui.Get<CheckBox>(form, "ckxOverwrite").Checked = true;
            Ui.Call(form, "WriteParametersToINI");
            // Replace is case-sensitive, so "probe" changes only the user name and leaves "Probe
            // Uploader" alone, and "=0" matches only Overwrite; carriage returns are dropped
            // before comparing.
            Assert.Equal(Settings.Replace("10.9.8.7", "127.0.0.1").Replace("6001", "7000").Replace("probe", "other").Replace("secret", "pw").Replace("=0", "=1"),
                File.ReadAllText("EM-38Air.0409").Replace("\r", ""));
            form.Close();
        }

        [Fact]
        public void IniFile_matches_names_without_case_and_adds_what_is_absent()
        {
            File.WriteAllText("t.ini", "[Main]\nKey = value \n\n[Other]\nKey=other\n");
            var ini = new IniFile(Path.Combine(Folder, "t.ini"));
            // Section and key names match in any case, and the value comes back without its
            // surrounding spaces; an absent key or section gives an empty string.
            Assert.Equal("value", ini.GetValue("MAIN", "key"));
            Assert.Equal("", ini.GetValue("Main", "Absent"));
            Assert.Equal("", ini.GetValue("Absent", "Key"));
            ini.SetValue("main", "New", "2");
            ini.SetValue("Added", "Key", "3");
            // A new key goes after the last key of its section, before the blank line, and an
            // absent section is appended at the end, with the original lines untouched.
            Assert.Equal("[Main]\nKey = value \nNew=2\n\n[Other]\nKey=other\n[Added]\nKey=3\n", File.ReadAllText("t.ini").Replace("\r", ""));
        }
    }
}
