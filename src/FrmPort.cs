/*
 * A dialog for picking the serial port, COM1 to COM20. Only OK stores the choice, as a number, in
 * Config.appconfg.port; Cancel leaves it unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// 端口设置: picks COM1..COM20; OK keeps the number in Config.appconfg.port.
    /// </summary>
    public class FrmPort : Form
    {
        private Label lblPort;
        private ComboBox cboPort;
        private Button btnOk;
        private Button btnCancel;

        public FrmPort()
        {
            InitializeComponent();
            for (int i = 1; i <= 20; i++)
            {
                cboPort.Items.Add("COM" + i);
            }
            // Port n maps to item n-1: port 5 selects COM5 at index 4, and a number outside 1..20
            // selects COM1.
            cboPort.SelectedIndex = Config.appconfg.port >= 1 && Config.appconfg.port <= 20 ? Config.appconfg.port - 1 : 0;
            Text = Common.dictLang["1011"];
            lblPort.Text = Common.dictLang["1011"];
            btnOk.Text = Common.dictLang["1031"];
            btnCancel.Text = Common.dictLang["1032"];
            btnOk.Click += BtnOk_Click;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The index is turned back into a port number: index 4 gives 5.
            Config.appconfg.port = cboPort.SelectedIndex + 1;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblPort = new Label();
            this.cboPort = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblPort.Location = new Point(20, 20);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(100, 24);
            this.lblPort.TextAlign = ContentAlignment.MiddleLeft;
            this.cboPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPort.Location = new Point(130, 20);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new Size(120, 24);
            this.btnOk.Location = new Point(40, 64);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 28);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(150, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 28);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(280, 110);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cboPort);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPort";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
