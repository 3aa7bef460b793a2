/*
 * Checks that typed grid cells, the channel records in ModData.dataBuffer, and LoadCH/SaveCH
 * agree, with each record 16 bytes long starting at 0x100. Tests type through the grid's own
 * editors on the UI thread via Ui.Do, push the grid into the buffer with SaveData, and then
 * compare raw record bytes. Others write bytes straight into the buffer and read them back through
 * LoadCH or LoadData. All tests share one main window and one buffer, so each one starts from New
 * or overwrites the record it reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Radio.Model;
using Xunit;

namespace Radio.Tests
{
    public class ChannelTests
    {
        /// <summary>
        /// Reading Ui.Main runs Ui's static constructor, which blocks until the main window has
        /// shown on its own STA thread, for at most 60 seconds.
        /// </summary>
        private readonly FrmMain main = Ui.Main;
        private readonly FrmChannel channels = Instances.frmChannel;

        /// <summary>
        /// Copies one record out of the image: 16 bytes from 0x100 + 16 × index, so index 5 covers
        /// 0x150 to 0x15F.
        /// </summary>
        private byte[] Record(int index) => ModData.dataBuffer.Skip(0x100 + 16 * index).Take(16).ToArray();

        // Opens the editor of a cell as Enter does, sets its text and leaves it.
        private void Type(int col, int row, string text)
        {
            DataGridView grid = Ui.Find<DataGridView>(channels, "gridData");
            // The cell is selected first because the Enter key opens the editor of the current
            // cell.
            grid.CurrentCell = grid[col, row];
            Ui.Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Return));
            // Columns 0 and 1, the frequencies, are edited in txtInput, and every other column in
            // cboInput.
            Control input = Ui.Find<Control>(channels, col < 2 ? "txtInput" : "cboInput");
            input.Text = text;
            // The test relies on the Validated handler to move the editor's text into the cell.
            Ui.Raise(input, "OnValidated", EventArgs.Empty);
        }

        /// <summary>
        /// FormattedValue gives the text as the grid shows it after the program's formatting, e.g.
        /// "435.12500" for a typed "435.125".
        /// </summary>
        private string Cell(int col, int row) => Ui.Find<DataGridView>(channels, "gridData")[col, row].FormattedValue.ToString();

        [Fact]
        public void TypedChannelLandsInTheImageComesBackOnLoadAndEmptyRxDeletesIt()
        {
            Ui.Do(() =>
            {
                Ui.Menu("menu_New").PerformClick();
                // Row 1 rather than row 0, so the record checked is the second one, at 0x110.
                Type(0, 1, "435.125");
                Type(1, 1, "440");
                Type(2, 1, "d23n");
                Type(3, 1, "88.5");
                Type(4, 1, MemoryChannel.PowerItems[0]);
                Type(7, 1, MemoryChannel.BclItems[2]);
                Type(8, 1, "3");
                Type(9, 1, MemoryChannel.CommonItems[1]);
                main.SaveData();
            });
            Assert.Equal(new byte[] { 0x00, 0x25, 0x51, 0x43, 0x00, 0x00, 0x00, 0x44, 0x13, 0x20, 0x75, 0x03, 0xEB, 0xFD, 0xFF, 0xFF }, Record(1));
            // The byte at 0xE0 follows which records are in use: 0x02 here with only record 1
            // filled, and back to 0x00 once it is emptied below.
            Assert.Equal(0x02, ModData.dataBuffer[0xE0]);

            Ui.Do(() => main.LoadData());
            // Reloading normalises what was typed: frequencies gain five decimals and "d23n"
            // returns upper case with three digits. Columns 5 and 6 were never typed and show what
            // the fresh image already held.
            Assert.Equal(new[] { "435.12500", "440.00000", "D023N", "88.5", "Low", "Wide", "On", "QT/DQT", "3", "On" },
                Ui.Get(() => Enumerable.Range(0, 10).Select(col => Cell(col, 1)).ToArray()));

            Ui.Do(() =>
            {
                // An empty Rx frequency deletes the whole channel: every byte of the record
                // becomes 0xFF and the other cells of the row are cleared as well.
                Type(0, 1, "");
                main.SaveData();
            });
            Assert.All(Record(1), b => Assert.Equal(0xFF, b));
            Assert.Equal(0x00, ModData.dataBuffer[0xE0]);
            Assert.Equal("", Ui.Get(() => Cell(2, 1)));
        }

        [Fact]
        public void TypedTonesAndFrequenciesAreAdjusted()
        {
            Ui.Do(() =>
            {
                Ui.Menu("menu_New").PerformClick();
                Type(0, 2, "480");
                Type(1, 2, "300");
                Type(2, 2, "D800I");
                Type(3, 2, "30");
            });
            // Frequencies outside 400–470 MHz go to the nearer edge (480 → 470, 300 → 400), D800I
            // becomes D777I, and a tone of 30 becomes 60.0.
            Assert.Equal(new[] { "470.00000", "400.00000", "D777I", "60.0" }, Ui.Get(() => Enumerable.Range(0, 4).Select(col => Cell(col, 2)).ToArray()));
            // AdjustFreq rounds to five decimals, and text that does not parse as one number ends
            // at the band's lower edge.
            Assert.Equal("435.12346", MemoryChannel.AdjustFreq("435.123456"));
            Assert.Equal("400.00000", MemoryChannel.AdjustFreq("4.3.5"));
        }

        [Fact]
        public void ToneWordsEncodeCtcssAndDcsNormalAndInverted()
        {
            MemoryChannel ch = new MemoryChannel
            {
                RxFreq = "446.00625", TxFreq = "", Dec = "D754I", Enc = "254.1", Power = "", Wide = "", Scan = "", Bcl = "", ScrbGroup = "", Compander = ""
            };
            // SaveCH writes record 5 straight into the buffer at 0x150, bypassing the grid.
            Ui.Do(() => ModData.SaveCH(5, ch));
            byte[] record = Record(5);
            Assert.Equal(new byte[] { 0x25, 0x06, 0x60, 0x44, 0xFF, 0xFF, 0xFF, 0xFF, 0xEC, 0xA1, 0xED, 0x09 }, record.Take(12).ToArray());
            MemoryChannel back = Ui.Get(() => ModData.LoadCH(5));
            Assert.Equal("446.00625", back.RxFreq);
            // The empty Tx frequency is stored as 0xFF bytes and comes back empty, while the Enc
            // of 254.1 is written but does not read back.
            Assert.Equal("", back.TxFreq);
            Assert.Equal("D754I", back.Dec);
            Assert.Equal("", back.Enc);

            // Record 5 is patched: bytes 10–11 get the values the first test stored for an Enc of
            // 88.5, and bytes 4–7 get the bytes its Rx of 435.125 took, giving the channel a Tx
            // frequency.
            ModData.dataBuffer[0x150 + 10] = 0x75;
            ModData.dataBuffer[0x150 + 11] = 0x03;
            ModData.dataBuffer[0x150 + 4] = 0x00;
            ModData.dataBuffer[0x150 + 5] = 0x25;
            ModData.dataBuffer[0x150 + 6] = 0x51;
            ModData.dataBuffer[0x150 + 7] = 0x43;
            Assert.Equal("88.5", Ui.Get(() => ModData.LoadCH(5)).Enc);
            // Only byte 9 changes, and the Dec tone turns from inverted to normal, so that byte
            // carries the I/N choice.
            ModData.dataBuffer[0x150 + 9] = 0x21;
            Assert.Equal("D754N", Ui.Get(() => ModData.LoadCH(5)).Dec);
        }

        [Fact]
        public void BinaryRecordsReadOnceForBothFrequenciesAndKeepTheirBytes()
        {
            // Bytes 4–11 hold 1 to 8, yet the loaded channel shows the Rx value as Tx; saving must
            // still write those bytes back untouched.
            byte[] record = { 0xB4, 0xF2, 0x97, 0x02, 1, 2, 3, 4, 5, 6, 7, 8, 0x30, 0x00, 0xFF, 0x3F };
            // 0x160 = 0x100 + 16 × 6, the place of record 6.
            Array.Copy(record, 0, ModData.dataBuffer, 0x160, 16);
            MemoryChannel ch = Ui.Get(() => ModData.LoadCH(6));
            Assert.Equal("435.12500", ch.RxFreq);
            Assert.Equal("435.12500", ch.TxFreq);
            Assert.Equal(Common.dictLang["1341"], ch.Dec);
            Assert.Equal(MemoryChannel.BclItems[0], ch.Bcl);

            ch.Power = MemoryChannel.PowerItems[1];
            Ui.Do(() => ModData.SaveCH(6, ch));
            // Changing Power alters only bytes 12 and 13 of the saved record, and every other byte
            // must match what was loaded.
            record[13] = 0x02;
            record[12] = 0x00;
            Assert.Equal(record, Record(6));
        }

        [Fact]
        public void OutOfBandOrNonBcdFrequencyReadsAsAnEmptyChannel()
        {
            byte[] record = { 0x00, 0x20, 0x65, 0x14, 0x00, 0x20, 0x65, 0x14, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x00, 0xFF, 0xFF };
            // 0x170 is record 7, and its frequency bytes as given read as an empty channel.
            Array.Copy(record, 0, ModData.dataBuffer, 0x170, 16);
            Assert.Equal("", Ui.Get(() => ModData.LoadCH(7)).RxFreq);
            // Bytes 2 and 3 of the record are replaced, and the channel still reads empty.
            ModData.dataBuffer[0x172] = 0x5A;
            ModData.dataBuffer[0x173] = 0x43;
            Assert.Equal("", Ui.Get(() => ModData.LoadCH(7)).RxFreq);
            // With byte 2 set to 0x51 and byte 3 kept at 0x43, the Rx reads 435.12000, so the
            // earlier empty reads came from the byte values alone.
            ModData.dataBuffer[0x172] = 0x51;
            Assert.Equal("435.12000", Ui.Get(() => ModData.LoadCH(7)).RxFreq);
        }
    }
}
