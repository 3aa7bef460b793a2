/*
 * An embedded page that shows the model list and the frequency bands of Common.freqRanges, and
 * keeps the chosen band index in the image through ModData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// 机型与频段: the model name and the band of the image, embedded in FrmCommonSet.
    /// </summary>
    public class FrmModel : KuFrame.FrmTemplate
    {
        private Label lblModel;
        private ComboBox cboModel;
        private Label lblFreqRange;
        private ComboBox cboFreqRange;

        public FrmModel()
        {
            InitializeComponent();
            cboModel.Items.AddRange(Items.ModelItems);
            foreach (int[] range in Common.freqRanges)
            {
                cboFreqRange.Items.Add(Common.FormatFreqRange(range));
            }
            // SelectionChangeCommitted fires only when the user makes a choice, so setting
            // SelectedIndex in LoadData neither saves nor calls NewFreqRange.
            cboFreqRange.SelectionChangeCommitted += CboFreqRange_SelectionChangeCommitted;
        }

        // 用户选择频段
        private void CboFreqRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ModData.SaveFreqRange(cboFreqRange.SelectedIndex);
            // The band is stored before the main form is told, so the choice is already in the
            // image when NewFreqRange runs.
            Instances.frmMain.NewFreqRange();
        }

        public override void Display()
        {
            lblModel.Text = Common.dictLang["1350"];
            lblFreqRange.Text = Common.dictLang["1351"];
        }

        public override void LoadData()
        {
            // A model index past the end of the list falls back to the first model.
            cboModel.SelectedIndex = Common.curModel < cboModel.Items.Count ? Common.curModel : 0;
            cboFreqRange.SelectedIndex = ModData.LoadFreqRange();
        }

        public override void SaveData()
        {
            ModData.SaveFreqRange(cboFreqRange.SelectedIndex);
        }

        private void InitializeComponent()
        {
            this.lblModel = new Label();
            this.cboModel = new ComboBox();
            this.lblFreqRange = new Label();
            this.cboFreqRange = new ComboBox();
            this.SuspendLayout();
            this.lblModel.Location = new Point(10, 14);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new Size(150, 24);
            this.lblModel.TextAlign = ContentAlignment.MiddleLeft;
            this.cboModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboModel.Location = new Point(170, 14);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new Size(220, 24);
            this.lblFreqRange.Location = new Point(10, 52);
            this.lblFreqRange.Name = "lblFreqRange";
            this.lblFreqRange.Size = new Size(150, 24);
            this.lblFreqRange.TextAlign = ContentAlignment.MiddleLeft;
            this.cboFreqRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFreqRange.Location = new Point(170, 52);
            this.cboFreqRange.Name = "cboFreqRange";
            this.cboFreqRange.Size = new Size(220, 24);
            this.ClientSize = new Size(414, 93);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.cboModel);
            this.Controls.Add(this.lblFreqRange);
            this.Controls.Add(this.cboFreqRange);
            this.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "FrmModel";
            this.ResumeLayout(false);
        }
    }
}
