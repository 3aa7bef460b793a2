/*
 * Shows a fixed About dialog with the software name, version and date from Config.appconfg, and
 * with captions taken from the language table.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// 关于: the software name, version and date of res/config.json.
    /// </summary>
    public class FrmAbout : Form
    {
        private Label lblInfo;
        private Button btnOk;

        public FrmAbout()
        {
            InitializeComponent();
            Text = Common.dictLang["1016"];
            lblInfo.Text = string.Format("{0}\r\n{1}: {2}\r\n{3}: {4}", Config.appconfg.softname,
                Common.dictLang["1371"], Config.appconfg.version, Common.dictLang["1372"], Config.appconfg.date);
            // btnOk carries DialogResult.OK and is both the accept and the cancel button, so Enter
            // or Esc closes the dialog.
            btnOk.Text = Common.dictLang["1031"];
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(280, 72);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(115, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 28);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(320, 145);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
