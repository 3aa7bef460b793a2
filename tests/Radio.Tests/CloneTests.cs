/*
 * Runs Read and Write from the menus against a serial link and checks the bytes that cross it.
 * Link builds the link for one test and puts back the working directory and port on Dispose.
 * RadioImage builds what the radio holds, and NewWithPassword prepares the program's own image.
 * The tests then compare ModData.dataBuffer, or the radio's image file, with a copy spliced
 * together from both. Each Link sits in a using block, so the directory and port are restored even
 * when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Radio.Tests
{
    /// <summary>
    /// Read and Write as the program runs them, FrmClone driving Serial1 on COM1, joined by socat
    /// to the radio's stand-in; the test runner needs the modem-signal stand-in preloaded.
    /// </summary>
    public class CloneTests
    {
        private readonly FrmMain main = Ui.Main;

        private sealed class Link : IDisposable
        {
            private readonly Process socat;
            /// <summary>
            /// Captured when the Link is created, so Dispose can put the working directory back.
            /// </summary>
            private readonly string oldDir = Environment.CurrentDirectory;
            /// <summary>
            /// Path of the radio's image file; it stays null when no image is given.
            /// </summary>
            internal readonly string Image;

            // radio: the stand-in's image, or null when nothing answers
            internal Link(byte[] radio)
            {
                // Each Link gets a fresh empty directory, and any leftover one from an earlier
                // Link is deleted first.
                string dir = Path.Combine(Path.GetTempPath(), "radio-tests", "link");
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
                Directory.CreateDirectory(dir);
                socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=radio") { WorkingDirectory = dir, UseShellExecute = false });
                // Polls up to 100 times at 50 ms, about 5 seconds, for socat to create the radio
                // link; if it never appears, the constructor goes on anyway.
                for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "radio")); i++) Thread.Sleep(50);
                // The COM1 link lives in this directory, which becomes the current one while port
                // 1 is selected.
                Environment.CurrentDirectory = dir;
                Config.appconfg.port = 1;
                // With no image, no RadioStandIn is started, so the program's port gets no answer.
                if (radio == null) return;
                Image = Path.Combine(dir, "radio.img");
                File.WriteAllBytes(Image, radio);
                // Runs on a background thread, so it does not keep the test process alive.
                new Thread(new RadioStandIn.RadioStandIn(Path.Combine(dir, "radio"), Image).Run) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                Environment.CurrentDirectory = oldDir;
                Config.appconfg.port = 1;
                socat.Kill();
                // Waits for socat to exit before the test moves on.
                socat.WaitForExit();
            }
        }

        private static byte[] PasswordBlock(string psw)
        {
            // 16 bytes of 0xFF with the ASCII password at the front; "1234" gives 0x31 0x32 0x33
            // 0x34 and twelve 0xFF. CopyTo throws for more than 16 characters.
            byte[] block = Enumerable.Repeat((byte)0xFF, 16).ToArray();
            Encoding.ASCII.GetBytes(psw).CopyTo(block, 0);
            return block;
        }

        private static byte[] RadioImage(string psw)
        {
            byte[] image = MainWindowTests.DefaultImage();
            PasswordBlock(psw).CopyTo(image, 0xC0);
            // Record 0 gets a channel that shows as 446.00625 after a Read, and 0xE0 is set to
            // 0x01 alongside it.
            new byte[] { 0x25, 0x06, 0x60, 0x44, 0x25, 0x06, 0x60, 0x44, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x03, 0xFF, 0xFF }.CopyTo(image, 0x100);
            image[0xE0] = 0x01;
            // Byte 0xF3 shows as cboSQL index 9 after a Read.
            image[0xF3] = 9;
            return image;
        }

        private void NewWithPassword(string psw)
        {
            Ui.Do(() =>
            {
                Ui.Menu("menu_New").PerformClick();
                Ui.Find<TextBox>(Instances.frmCommonSet, "txtPsw").Text = psw;
                // Saving puts the panel's password into the buffer before any clone runs.
                main.SaveData();
            });
        }

        private static byte[] Part(byte[] image, int begin, int end) => image.Skip(begin).Take(end - begin).ToArray();

        [Fact]
        public void ReadFillsTheImageFrom80To200ButThePasswordBlock()
        {
            byte[] radio = RadioImage("1234");
            using (new Link(radio))
            {
                NewWithPassword("1234");
                byte[] expected = (byte[])ModData.dataBuffer.Clone();
                // Read takes 0x80–0xBF (0x40 bytes) and 0xD0–0x1FF (0x130 bytes, since 0xD0 +
                // 0x130 = 0x200) from the radio. Within 0x80–0x1FF, only the password block
                // 0xC0–0xCF keeps the local bytes.
                Array.Copy(radio, 0x80, expected, 0x80, 0x40);
                Array.Copy(radio, 0xD0, expected, 0xD0, 0x130);
                // Open returns the clone dialog once it is visible, and WaitClosed then waits for
                // it to hide when the transfer ends.
                Form clone = Ui.Open(() => Ui.Menu("menu_Read").PerformClick());
                Ui.WaitClosed(clone);
                Assert.Equal(expected, ModData.dataBuffer);
                Assert.Equal("446.00625", Ui.Get(() => Ui.Find<DataGridView>(Instances.frmChannel, "gridData")[0, 0].Value));
                Assert.Equal(9, Ui.Get(() => Ui.Find<ComboBox>(Instances.frmCommonSet, "cboSQL").SelectedIndex));
            }
        }

        [Fact]
        public void WriteSendsTheImageAndThePanelsPasswordToTheRadio()
        {
            // The radio has an empty password, and the write still goes through.
            byte[] radio = RadioImage("");
            using (Link link = new Link(radio))
            {
                NewWithPassword("777");
                // cboSQL changes after NewWithPassword has saved, so 0xF3 can hold 4 only if Write
                // itself copies the panels into the buffer first.
                Ui.Do(() => Ui.Find<ComboBox>(Instances.frmCommonSet, "cboSQL").SelectedIndex = 4);
                Form clone = Ui.Open(() => Ui.Menu("menu_Write").PerformClick());
                Ui.WaitClosed(clone);
                byte[] expected = (byte[])radio.Clone();
                // Write sends 0x80–0x1FF (0x180 bytes) of the program's buffer and puts the
                // panel's password into the radio's block at 0xC0.
                Array.Copy(ModData.dataBuffer, 0x80, expected, 0x80, 0x180);
                PasswordBlock("777").CopyTo(expected, 0xC0);
                Assert.Equal(4, expected[0xF3]);
                // The file is polled because the RadioStandIn thread may still be writing it; Wait
                // needs a non-null reference, so link serves as the found marker.
                Ui.Wait(() => File.ReadAllBytes(link.Image).SequenceEqual(expected) ? link : null);
            }
        }

        [Fact]
        public void CloneReportsWrongPasswordNoAnswerAndAPortThatWillNotOpen()
        {
            using (new Link(RadioImage("1234")))
            {
                // The passwords differ, so Read must stop with message 9006 and leave the buffer
                // untouched.
                NewWithPassword("9999");
                byte[] before = (byte[])ModData.dataBuffer.Clone();
                Form clone = Ui.Open(() => Ui.Menu("menu_Read").PerformClick());
                Assert.Equal(Common.dictLang["9006"], Ui.Message());
                Ui.WaitClosed(clone);
                Assert.Equal(before, ModData.dataBuffer);
                // The same link is reused with the matching password, showing that a refused Read
                // leaves the link usable.
                NewWithPassword("1234");
                clone = Ui.Open(() => Ui.Menu("menu_Read").PerformClick());
                Ui.WaitClosed(clone);
                Assert.Equal("446.00625", Ui.Get(() => Ui.Find<DataGridView>(Instances.frmChannel, "gridData")[0, 0].Value));
            }
            using (new Link(null))
            {
                Form clone = Ui.Open(() => Ui.Menu("menu_Read").PerformClick());
                // With nothing answering, message 9003 can take longer to appear, so up to 15
                // seconds are allowed.
                Assert.Equal(Common.dictLang["9003"], Ui.Message(15));
                Ui.WaitClosed(clone);
            }
            Config.appconfg.port = 9;
            try
            {
                // The expected text is whatever opening COM9 throws on this machine, because the
                // program shows that exception's message.
                string refused = Assert.ThrowsAny<Exception>(() => new System.IO.Ports.SerialPort("COM9").Open()).Message;
                Form clone = Ui.Open(() => Ui.Menu("menu_Write").PerformClick());
                Assert.Equal(refused, Ui.Message());
                Ui.WaitClosed(clone);
            }
            finally
            {
                // Port 1 is restored even when an assertion fails, for the tests that follow.
                Config.appconfg.port = 1;
            }
        }
    }
}
