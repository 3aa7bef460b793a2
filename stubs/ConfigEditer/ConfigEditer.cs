// Stand-in for ConfigEditer.exe, the maker's configuration editor (another program, not to be had
// here): a plain window that shows res/config.json beside it for editing and saves it.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ConfigEditer
{
    public class FrmConfigEditer : Form
    {
        private readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "res", "config.json");
        private readonly TextBox txtConfig = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
        private readonly Button btnSave = new Button { Text = "Save", Dock = DockStyle.Bottom, Height = 32 };

        public FrmConfigEditer()
        {
            Text = "ConfigEditer - " + file;
            ClientSize = new Size(640, 360);
            Controls.Add(txtConfig);
            Controls.Add(btnSave);
            txtConfig.Text = File.ReadAllText(file);
            btnSave.Click += (sender, e) => File.WriteAllText(file, txtConfig.Text);
        }

        [STAThread]
        public static void Main()
        {
            Application.Run(new FrmConfigEditer());
        }
    }
}
