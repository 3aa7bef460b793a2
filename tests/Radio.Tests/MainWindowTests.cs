/*
 * Drives the main window through its menus, a key shortcut and its dialogs. It checks the title,
 * the status bar, the data file format, the language switch, the memory map, the port choice and
 * the config file. A data file is the Prefix text followed by the Base64 of the image, as
 * DefaultImage reads it and the Open and Save tests write it. The window and ModData.dataBuffer
 * are shared by every test, so tests begin with New, and several put the title, language, model or
 * port back before they end.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Radio.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The 10 UTF-8 bytes give 16 Base64 characters including padding; a data file starts with
        /// exactly these characters, and the image's own Base64 follows.
        /// </summary>
        internal static readonly string Prefix = Convert.ToBase64String(Encoding.UTF8.GetBytes("Kuais,W658"));
        private readonly FrmMain main = Ui.Main;

        internal static byte[] DefaultImage()
        {
            // Reads res/default.data, drops the Prefix.Length characters in front, and decodes the
            // rest into the image that New loads.
            string text = File.ReadAllText(Path.Combine(Common.appDir, "res", "default.data"));
            return Convert.FromBase64String(text.Substring(Prefix.Length));
        }

        internal static string TempFile(string name)
        {
            // Returns a path under the temp folder that does not exist yet: the folder is created
            // and any earlier file is deleted.
            string path = Path.Combine(Path.GetTempPath(), "radio-tests", name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Delete(path);
            return path;
        }

        private ComboBox Sql => Ui.Find<ComboBox>(Instances.frmCommonSet, "cboSQL");

        [Fact]
        public void StartShowsTitleTextsImagePortAndClock()
        {
            Assert.Equal("belbero Radio [400 - 470 MHz]", Ui.Get(() => main.Text));
            Assert.Equal("File(&F)", Ui.Get(() => Ui.Menu("menu_File").Text));
            // 16 rows, one per channel record.
            Assert.Equal(16, Ui.Get(() => Ui.Find<DataGridView>(main, "gridData").RowCount));
            Assert.Equal("COM1", Ui.Status("lblPort"));
            string time = Ui.Status("lblTime");
            // More than two seconds pass, so a clock that keeps updating must show different text
            // by then.
            Thread.Sleep(2100);
            Assert.NotEqual(time, Ui.Status("lblTime"));
        }

        [Fact]
        public void NewReloadsTheDefaultImageAndClearsThePath()
        {
            Ui.Do(() =>
            {
                // New must undo both a stale path and a changed byte at 0x100.
                main.curPath = "old.data";
                ModData.dataBuffer[0x100] = 0x12;
                Ui.Menu("menu_New").PerformClick();
            });
            Assert.Equal(DefaultImage(), ModData.dataBuffer);
            Assert.Equal("belbero Radio [400 - 470 MHz]", Ui.Get(() => main.Text));
        }

        [Fact]
        public void OpenShowsADataFileAndRefusesOneWithoutThePrefix()
        {
            byte[] image = DefaultImage();
            // Byte 0xF3 shows as cboSQL index 7 once the file is loaded.
            image[0xF3] = 7;
            string good = TempFile("open.data");
            File.WriteAllText(good, Prefix + Convert.ToBase64String(image));
            Form dialog = Ui.Open(() => Ui.Menu("menu_Open").PerformClick());
            // Do is enough here because no message box follows a good file.
            Ui.Do(() => Ui.ChooseFile(dialog, good));
            // The title gains the path in brackets once the load finishes; it is polled because
            // the menu action runs through BeginInvoke.
            Ui.Wait(() => main.Text.EndsWith("[" + good + "]") ? main : null);
            Assert.Equal(7, Ui.Get(() => Sql.SelectedIndex));

            string bad = TempFile("bad.data");
            image[0xF3] = 2;
            // There is no Prefix in front, so Open must refuse the file.
            File.WriteAllText(bad, Convert.ToBase64String(image));
            dialog = Ui.Open(() => Ui.Menu("menu_Open").PerformClick());
            // Start is used rather than Do, so the test thread stays free to collect the message
            // box that follows.
            Ui.Start(() => Ui.ChooseFile(dialog, bad));
            Assert.Equal(Common.dictLang["9007"], Ui.Message());
            // The refused file changes neither the buffer, still 7 from the good file, nor the
            // title.
            Assert.Equal(7, ModData.dataBuffer[0xF3]);
            Assert.EndsWith("[" + good + "]", Ui.Get(() => main.Text));
        }

        [Fact]
        public void SaveAsWritesPrefixAndImageAndSaveReusesThePath()
        {
            string path = TempFile("save.data");
            Ui.Do(() =>
            {
                Ui.Menu("menu_New").PerformClick();
                // Index 6 should end up in byte 0xF3 of the saved image.
                Sql.SelectedIndex = 6;
            });
            Form dialog = Ui.Open(() => Ui.Menu("menu_SaveAs").PerformClick());
            Ui.Start(() => Ui.ChooseFile(dialog, path));
            Assert.Equal(Common.dictLang["9008"], Ui.Message());
            string text = File.ReadAllText(path);
            Assert.StartsWith(Prefix, text);
            byte[] saved = Convert.FromBase64String(text.Substring(Prefix.Length));
            Assert.Equal(6, saved[0xF3]);
            // The whole saved image equals the buffer, so Save As writes the panels into the
            // buffer before encoding it.
            Assert.Equal(ModData.dataBuffer, saved);

            Ui.Do(() => Sql.SelectedIndex = 2);
            // Save reuses the path from Save As without a dialog and again reports 9008.
            Ui.Start(() => Ui.Menu("menu_Save").PerformClick());
            Assert.Equal(Common.dictLang["9008"], Ui.Message());
            Assert.Equal(2, Convert.FromBase64String(File.ReadAllText(path).Substring(Prefix.Length))[0xF3]);
            // Save As put the path in the title; New clears it for the tests that follow.
            Ui.Do(() => Ui.Menu("menu_New").PerformClick());
        }

        [Fact]
        public void LanguageSwitchRelabelsEverythingAndKeepsEdits()
        {
            try
            {
                Ui.Do(() =>
                {
                    Ui.Menu("menu_New").PerformClick();
                    // SQL index 8 must survive the relabelling.
                    Sql.SelectedIndex = 8;
                    // Model 2 adds a side-key option beyond the shared key list.
                    Common.curModel = 2;
                    // ShowItem rebuilds the settings panel for the model just set.
                    Instances.frmCommonSet.ShowItem();
                    Ui.Menu("menu_CHS").PerformClick();
                });
                // Item index 5 of cboSideKey2 is also taken from the language table.
                Assert.Equal(Common.dictLang["1398"], Ui.Get(() => Ui.Find<ComboBox>(Instances.frmCommonSet, "cboSideKey2").Items[5]));
                Assert.Equal("文件(&F)", Ui.Get(() => Ui.Menu("menu_File").Text));
                Assert.Equal("接收频率", Ui.Get(() => Ui.Find<DataGridView>(Instances.frmChannel, "gridData").Columns[0].HeaderText));
                Assert.Equal("静噪等级", Ui.Get(() => Ui.Find<Label>(Instances.frmCommonSet, "lblSQL").Text));
                Assert.Equal("关闭", Ui.Get(() => Ui.Find<ComboBox>(Instances.frmCommonSet, "cboSideKey").Text));
                Assert.Equal(8, Ui.Get(() => Sql.SelectedIndex));
            }
            finally
            {
                // Restores English, model 0 and its panel even after a failed assertion.
                Ui.Do(() => Ui.Menu("menu_ENG").PerformClick());
                Common.curModel = 0;
                Ui.Do(() => Instances.frmCommonSet.ShowItem());
            }
            Assert.Equal("File(&F)", Ui.Get(() => Ui.Menu("menu_File").Text));
        }

        [Fact]
        public void MemoryMapEditChangesTheImageAndReloadsTheScreen()
        {
            Ui.Do(() => Ui.Menu("menu_New").PerformClick());
            // Ctrl+Shift+Alt+M on the main window opens the memory map dialog.
            Form map = Ui.Open(() => Ui.Raise(main, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.Control | Keys.Alt | Keys.M)));
            Ui.Do(() =>
            {
                TextBox addr = Ui.Find<TextBox>(map, "txtAddr");
                addr.Text = "F3";
                // Leaving each box applies it: the address F3 is chosen first, then 05 is written
                // there.
                Ui.Raise(addr, "OnLeave", EventArgs.Empty);
                TextBox input = Ui.Find<TextBox>(map, "txtInput");
                input.Text = "05";
                Ui.Raise(input, "OnLeave", EventArgs.Empty);
                map.Close();
            });
            // Closing the map reloads the screen, which this poll waits for.
            Ui.Wait(() => Sql.SelectedIndex == 5 ? Sql : null);
            Assert.Equal(5, ModData.dataBuffer[0xF3]);
        }

        [Fact]
        public void PortChoiceShowsInTheStatusBarAndExitSavesItInTheConfig()
        {
            Form dialog = Ui.Open(() => Ui.Menu("menu_Port").PerformClick());
            Assert.Equal("COM1", Ui.Get(() => Ui.Find<ComboBox>(dialog, "cboPort").Text));
            Ui.Do(() =>
            {
                // List index 2 is COM3, since the list starts at COM1.
                Ui.Find<ComboBox>(dialog, "cboPort").SelectedIndex = 2;
                Ui.Find<Button>(dialog, "btnOk").PerformClick();
            });
            Ui.Wait(() => Ui.Status("lblPort") == "COM3" ? dialog : null);
            // OK stores the port number 3 in Config.appconfg.
            Assert.Equal(3, Config.appconfg.port);

            dialog = Ui.Open(() => Ui.Menu("menu_Port").PerformClick());
            Ui.Do(() =>
            {
                Ui.Find<ComboBox>(dialog, "cboPort").SelectedIndex = 6;
                // Cancel must leave the port unchanged even though index 6 was picked.
                Ui.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            Ui.WaitClosed(dialog);
            Assert.Equal(3, Config.appconfg.port);

            string file = Path.Combine(Common.appDir, "res", "config.json");
            // Cancelling FormClosing keeps the shared main window open while Exit still writes the
            // config.
            FormClosingEventHandler keepOpen = (s, e) => e.Cancel = true;
            Ui.Do(() =>
            {
                main.FormClosing += keepOpen;
                Ui.Menu("menu_Exit").PerformClick();
                main.FormClosing -= keepOpen;
                // The in-memory port is reset at once, while the file written by Exit still says
                // 3.
                Config.appconfg.port = 1;
            });
            string json = File.ReadAllText(file);
            Assert.Contains("\"port\":3", json);
            Assert.Contains("\"curlang\":\"ENG\"", json);
            // Writes the config again, now with port 1, so the file holds port 1 once more.
            Config.SaveAppConfig();
        }

        [Fact]
        public void AboutShowsNameVersionAndDateOfTheConfig()
        {
            Form about = Ui.Open(() => Ui.Menu("menu_About").PerformClick());
            string text = Ui.Get(() => Ui.Find<Label>(about, "lblInfo").Text);
            // The dialog is closed before the assertions, so a failure does not leave it open.
            Ui.Do(about.Close);
            Assert.Contains("Radio", text);
            Assert.Contains("1.0.0.0", text);
            Assert.Contains("2021-03-31", text);
        }
    }
}
