/*
 * Runs one clone session over the serial port as soon as the window is shown, and reports it in a
 * label and a progress bar. FrmClone_Shown builds a Serial1 from this form's fields, the
 * configured port number and the image's clone password, and passes the form itself as the
 * progress sink. The callbacks go through KuFunction.Invoke, so they run on the UI thread even
 * when they are raised from another thread. OnStop and OnError both end in Finish, which closes
 * the port, reports the flag to OnClose and closes the form.
 */
using Ku;
using Ku.util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// 克隆窗体: runs one Serial1 session on COM&lt;port&gt; as soon as it is shown, with the
    /// image's password, and shows its progress; on the end or an error it closes the port, calls
    /// OnClose and closes itself.
    /// </summary>
    public class FrmClone : Form, IProgress
    {
        /// <summary>
        /// The caller sets these before showing the form. FrmClone_Shown copies them into Serial1
        /// once, so a change made after the window appears is not used.
        /// </summary>
        internal ECloneFlag CloneFlag;
        internal int AddrBegin;
        internal int AddrEnd;
        internal Action<ECloneFlag> OnClose;
        private Serial1 serial;
        private Label lblMsg;
        private ProgressBar progressBar;

        public FrmClone()
        {
            InitializeComponent();
            Shown += FrmClone_Shown;
        }

        private void FrmClone_Shown(object sender, EventArgs e)
        {
            Text = Common.dictLang[CloneFlag == ECloneFlag.Read ? "1008" : "1009"];
            serial = new Serial1();
            serial.PortName = "COM" + Config.appconfg.port;
            serial.clonePsw = ModData.LoadClonePsw();
            serial.clonePswNew = serial.clonePsw;
            serial.flagWritePsw = true;
            serial.cloneFlag = CloneFlag;
            serial.addrBegin = AddrBegin;
            serial.addrEnd = AddrEnd;
            serial.progress = this;
            try
            {
                serial.Start();
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        public void OnStart()
        {
            KuFunction.Invoke(this, () => lblMsg.Text = "COM" + Config.appconfg.port);
        }

        public void OnProgress(int done, int total)
        {
            KuFunction.Invoke(this, () =>
            {
                progressBar.Maximum = total;
                // Maximum is set first and Value is clamped to it, because ProgressBar throws when
                // Value exceeds Maximum. For example, done 300 of total 256 shows 256.
                progressBar.Value = Math.Min(done, total);
                lblMsg.Text = string.Format("{0} / {1}", done, total);
            });
        }

        public void OnStop()
        {
            KuFunction.Invoke(this, () => Finish(null));
        }

        public void OnError(Exception ex)
        {
            KuFunction.Invoke(this, () => Finish(ex));
        }

        // 关闭端口并通知主窗体
        private void Finish(Exception ex)
        {
            serial.Close();
            if (ex != null)
            {
                MessageBox.Show(this, ex.Message);
            }
            OnClose?.Invoke(CloneFlag);
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMsg = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblMsg.Location = new Point(20, 16);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(360, 24);
            this.progressBar.Location = new Point(20, 48);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(360, 24);
            this.ClientSize = new Size(400, 92);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClone";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
