/*
 * An embedded page for editing the clone password held in the image. LoadData reads it into a text
 * box limited to 6 characters, and SaveData writes it back through ModData.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// 克隆密码: the radio's clone password, at most 6 ASCII characters, kept in the image at
    /// ModData.addrClonePsw; FrmClone checks it against the radio and writes it there.
    /// </summary>
    public class FrmPassword : KuFrame.FrmTemplate
    {
        private Label lblPsw;
        private TextBox txtPsw;

        public FrmPassword()
        {
            InitializeComponent();
            txtPsw.MaxLength = 6;
            txtPsw.KeyPress += TxtPsw_KeyPress;
        }

        // 只允许ASCII字符
        private void TxtPsw_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass. Any other key above 0x7E, which is past '~', is
            // dropped, so typed characters stay within ASCII.
            e.Handled = !char.IsControl(e.KeyChar) && e.KeyChar > 0x7E;
        }

        public override void Display()
        {
            lblPsw.Text = Common.dictLang["1352"];
        }

        public override void LoadData()
        {
            txtPsw.Text = ModData.LoadClonePsw();
        }

        public override void SaveData()
        {
            ModData.SaveClonePsw(txtPsw.Text);
        }

        private void InitializeComponent()
        {
            this.lblPsw = new Label();
            this.txtPsw = new TextBox();
            this.SuspendLayout();
            this.lblPsw.Location = new Point(10, 14);
            this.lblPsw.Name = "lblPsw";
            this.lblPsw.Size = new Size(150, 24);
            this.lblPsw.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPsw.Location = new Point(170, 14);
            this.txtPsw.Name = "txtPsw";
            this.txtPsw.Size = new Size(220, 24);
            this.ClientSize = new Size(414, 95);
            this.Controls.Add(this.lblPsw);
            this.Controls.Add(this.txtPsw);
            this.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "FrmPassword";
            this.ResumeLayout(false);
        }
    }
}
