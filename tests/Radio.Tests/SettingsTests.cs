/*
 * Checks that the settings panel stores function settings at 0xF0–0xF7, the model's band at 0xD8
 * and the clone password at 0xC0, and shows them again. Each test sets controls and calls
 * SaveData, then compares raw bytes. It then writes bytes into ModData.dataBuffer and calls
 * LoadData to see what the panel shows.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Radio.Tests
{
    public class SettingsTests
    {
        private readonly FrmMain main = Ui.Main;
        private readonly FrmCommonSet settings = Instances.frmCommonSet;

        private ComboBox Combo(string name) => Ui.Find<ComboBox>(settings, name);

        private CheckBox Check(string name) => Ui.Find<CheckBox>(settings, name);

        /// <summary>
        /// Copies count bytes of the image, starting at addr.
        /// </summary>
        private byte[] Bytes(int addr, int count) => ModData.dataBuffer.Skip(addr).Take(count).ToArray();

        [Fact]
        public void FunctionSettingsAreSavedInF0ToF7AndShownAgain()
        {
            Ui.Do(() =>
            {
                Ui.Menu("menu_New").PerformClick();
                Combo("cboSQL").SelectedIndex = 5;
                Combo("cboTot").SelectedIndex = 40;
                Combo("cboVoice").SelectedIndex = 2;
                Combo("cboSideKey").SelectedIndex = 1;
                Combo("cboSideKey2").SelectedIndex = 4;
                Combo("cboTopKey").SelectedIndex = 3;
                Combo("cboTopKey2").SelectedIndex = 1;
                Check("chkVoxFunc").Checked = true;
                Combo("cboVoxLevel").SelectedIndex = 8;
                Check("chkScrambleEnable").Checked = true;
                Check("chkPowSave").Checked = false;
                Check("chkCodeSwitch").Checked = true;
                Check("chkBeep").Checked = false;
                Check("chkRoger").Checked = true;
                Check("chkReAlarm").Checked = true;
                main.SaveData();
            });
            // cboTot index 40 lands as 40 in 0xF1, and cboSQL index 5 as 5 in 0xF3, each stored as
            // the index itself.
            Assert.Equal(new byte[] { 0xF4, 40, 0, 5, 8, 0x41, 0, 0xB3 }, Bytes(0xF0, 8));

            // Values beyond a list, such as 200 at 0xF1 and 0xFF at 0xF3, come back as index 0.
            Array.Copy(new byte[] { 0x18, 200, 0, 0xFF, 2, 0x77, 0, 0x40 }, 0, ModData.dataBuffer, 0xF0, 8);
            Ui.Do(() => main.LoadData());
            Assert.Equal(new[] { 0, 0, 1, 0, 0, 0, 0, 2 }, Ui.Get(() => new[] { "cboSQL", "cboTot", "cboVoice", "cboSideKey", "cboSideKey2", "cboTopKey", "cboTopKey2", "cboVoxLevel" }
                .Select(name => Combo(name).SelectedIndex).ToArray()));
            Assert.Equal(new[] { false, true, false, false, true, false, false }, Ui.Get(() => new[] { "chkVoxFunc", "chkPowSave", "chkScrambleEnable", "chkCodeSwitch", "chkBeep", "chkRoger", "chkReAlarm" }
                .Select(name => Check(name).Checked).ToArray()));
            // cboVoxLevel is disabled while chkVoxFunc is unchecked.
            Assert.False(Ui.Get(() => Combo("cboVoxLevel").Enabled));
        }

        [Fact]
        public void ModelAndBandAreShownAndAPickedBandIsSavedAndClearsTheChannels()
        {
            Ui.Do(() => Ui.Menu("menu_New").PerformClick());
            Assert.Equal("Radio CH16", Ui.Get(() => Combo("cboModel").Text));
            Assert.Equal("400 - 470 MHz", Ui.Get(() => Combo("cboFreqRange").Text));

            Ui.Do(() =>
            {
                Ui.Find<DataGridView>(Instances.frmChannel, "gridData")[0, 0].Value = "446.00625";
                // Zeroing 0xD8–0xDF first shows that the committed band writes all eight bytes.
                Array.Clear(ModData.dataBuffer, 0xD8, 8);
                // SelectionChangeCommitted stands for a user's pick, which setting SelectedIndex
                // from code does not raise.
                Ui.Raise(Combo("cboFreqRange"), "OnSelectionChangeCommitted", EventArgs.Empty);
            });
            Assert.Equal(new byte[] { 0x50, 0x33, 0x32, 0x30, 0x37, 0x33, 0xF8, 0xFF }, Bytes(0xD8, 8));
            // Picking a band clears the channel typed into row 0.
            Assert.Equal("", Ui.Get(() => Ui.Find<DataGridView>(Instances.frmChannel, "gridData")[0, 0].Value));
            Assert.Equal("belbero Radio [400 - 470 MHz]", Ui.Get(() => main.Text));

            Common.freqRange = null;
            // With freqRange cleared and byte 0xDD changed, LoadData still yields 400–470.
            ModData.dataBuffer[0xDD] = 0x99;
            Ui.Do(() => main.LoadData());
            Assert.Equal(new[] { 400, 470 }, Common.freqRange);
        }

        [Fact]
        public void ClonePasswordIsKeptAtC0AsAtMostSixAsciiCharacters()
        {
            TextBox psw = Ui.Find<TextBox>(settings, "txtPsw");
            Ui.Do(() =>
            {
                Ui.Menu("menu_New").PerformClick();
                psw.Text = "12ab";
                main.SaveData();
            });
            // "12ab" is stored as ASCII, with 0xFF filling out the six bytes.
            Assert.Equal(new byte[] { 0x31, 0x32, 0x61, 0x62, 0xFF, 0xFF }, Bytes(0xC0, 6));

            Array.Copy(Encoding.ASCII.GetBytes("654321"), 0, ModData.dataBuffer, 0xC0, 6);
            Ui.Do(() => main.LoadData());
            Assert.Equal("654321", Ui.Get(() => psw.Text));
            Assert.Equal(6, psw.MaxLength);
            // A non-ASCII character is rejected: the key handler marks it as handled.
            KeyPressEventArgs key = new KeyPressEventArgs('é');
            Ui.Do(() => Ui.Raise(psw, "OnKeyPress", key));
            Assert.True(key.Handled);
        }
    }
}
