/*
 * Implements a settings dialog for the radio's general options: squelch, time-out timer, voice,
 * side and top key assignments, VOX and several on/off flags. The constructor fills each combo
 * box's list from Radio.Items. Form_Load then embeds a FrmModel and a FrmPassword inside two
 * panels. Display applies localized text, LoadData copies values from ModData into the controls,
 * and SaveData writes them back. The OK button saves and closes. Display, LoadData and SaveData
 * first forward to the two child forms, so they need the Load event to have run.
 */
namespace Radio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmCommonSet : KuFrame.FrmTemplate
    {
        /// <summary>
        /// Created in Form_Load and null until then, so Display, LoadData or SaveData called before
        /// the form loads would throw NullReferenceException.
        /// </summary>
        private FrmModel frmModel;
        private FrmPassword frmPassword;
        /// <summary>
        /// Holds a combo box's text while ShowItem removes an item, so it can be given back to
        /// SetComboText afterwards.
        /// </summary>
        private string strBak;
        private IContainer components;
        private Label lblTot;
        private ComboBox cboTot;
        private Label lblSQL;
        private ComboBox cboSQL;
        private Label lblVoice;
        private ComboBox cboVoice;
        private Label lblTotWarnTime;
        private ComboBox cboTotWarnTime;
        private CheckBox chkScrambleEnable;
        private GroupBox groupBox2;
        private CheckBox chkPowSave;
        private ComboBox cboSideKey;
        private Label lblSideKey;
        private Button btnCancel;
        private Button btnOk;
        private ComboBox cboVoxLevel;
        private Label lblVoxLevel;
        private Panel panelModel;
        private Panel panelPassword;
        private CheckBox chkCodeSwitch;
        private CheckBox chkVoxFunc;
        private ComboBox cboSideKey2;
        private Label lblSideKey2;
        private ComboBox cboTopKey;
        private Label lblTopKey;
        private CheckBox chkBeep;
        private CheckBox chkReAlarm;
        private CheckBox chkRoger;
        private ComboBox cboTopKey2;
        private Label lblTopKey2;

        public FrmCommonSet()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(this.Form_Load);
            this.btnOk.Click += new EventHandler(this.Btn_Click);
            this.btnCancel.Click += new EventHandler(this.Btn_Click);
            this.chkVoxFunc.CheckedChanged += new EventHandler(this.ChkVoxFunc_CheckedChanged);
            // The lists are filled once here. Later calls only overwrite entries in place, so the
            // item counts set here bound the indices that LoadData and SaveData use.
            this.cboSQL.Items.AddRange(Radio.Items.SqlItems);
            this.cboTot.Items.AddRange(Radio.Items.TotItems);
            this.cboTotWarnTime.Items.AddRange(Radio.Items.TotWarnItems);
            this.cboVoxLevel.Items.AddRange(Radio.Items.VoxGainItems);
            this.cboVoice.Items.AddRange(Radio.Items.VoiceItems);
            this.cboSideKey.Items.AddRange(Radio.Items.KeyItems);
            this.cboSideKey2.Items.AddRange(Radio.Items.KeyItems);
            this.cboTopKey.Items.AddRange(Radio.Items.KeyItems);
            // The second top key draws from TopKeyItems, while the other three key boxes share
            // KeyItems.
            this.cboTopKey2.Items.AddRange(Radio.Items.TopKeyItems);
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.frmModel = new FrmModel();
            this.ShowForm(this.panelModel, this.frmModel);
            this.frmPassword = new FrmPassword();
            this.ShowForm(this.panelPassword, this.frmPassword);
        }

        /// <summary>
        /// Setting TopLevel to false must come before assigning Parent, because WinForms rejects a
        /// top-level form as a child control.
        /// </summary>
        private void ShowForm(Panel panel, Form frm)
        {
            frm.TopLevel = false;
            frm.Parent = panel;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            frm.Show();
        }

        internal void ShowItem()
        {
            // For any model other than 2, the dictLang["1398"] entry is removed from both side-key
            // lists, and each box's text is saved first and passed back through SetComboText. For
            // model 2 the entry is appended. The else branch checks only cboSideKey, so the two
            // lists are assumed to stay in step.
            if ((Common.curModel != 2) && this.cboSideKey.Items.Contains(Common.dictLang["1398"]))
            {
                this.strBak = this.cboSideKey.Text;
                this.cboSideKey.Items.Remove(Common.dictLang["1398"]);
                this.SetComboText(this.cboSideKey, this.strBak);
                this.strBak = this.cboSideKey2.Text;
                this.cboSideKey2.Items.Remove(Common.dictLang["1398"]);
                this.SetComboText(this.cboSideKey2, this.strBak);
            }
            else if ((Common.curModel == 2) && !this.cboSideKey.Items.Contains(Common.dictLang["1398"]))
            {
                // Appended at the end, so its index equals KeyItems.Length. This is the slot
                // Display recognises when relabeling.
                this.cboSideKey.Items.Add(Common.dictLang["1398"]);
                this.cboSideKey2.Items.Add(Common.dictLang["1398"]);
            }
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            // Dispatch goes by control name. Only OK saves, and a sender other than the two
            // buttons returns without closing.
            string name = (sender as Button).Name;
            if (name == "btnOk")
            {
                this.SaveData();
                base.Close();
            }
            else
            {
                if (name != "btnCancel")
                {
                    return;
                }
                base.Close();
            }
        }

        private void ChkVoxFunc_CheckedChanged(object sender, EventArgs e)
        {
            this.cboVoxLevel.Enabled = this.chkVoxFunc.Checked;
        }

        /// <summary>
        /// Tells the channel form to refresh its CDCSS mode after a selection change.
        /// </summary>
        private void CboSet10_SelectedIndexChanged(object sender, EventArgs e)
        {
            Instances.frmChannel.UpdateCdcssMode();
        }

        public override void Display()
        {
            // The child forms relabel themselves first, before this form's own text changes.
            this.frmModel.Display();
            this.frmPassword.Display();
            base.SuspendLayout();
            this.Text = Common.dictLang["1017"];
            this.btnOk.Text = Common.dictLang["1031"] + "(&O)";
            this.btnCancel.Text = Common.dictLang["1032"] + "(&C)";
            this.lblSQL.Text = Common.dictLang["1301"];
            this.lblTot.Text = Common.dictLang["1302"];
            this.lblVoice.Text = Common.dictLang["1313"];
            this.lblTotWarnTime.Text = Common.dictLang["1337"];
            this.lblSideKey.Text = Common.dictLang["1310"];
            this.lblSideKey2.Text = Common.dictLang["1311"];
            this.lblTopKey.Text = Common.dictLang["1400"];
            this.lblTopKey2.Text = Common.dictLang["1401"];
            this.lblVoxLevel.Text = Common.dictLang["1303"];
            this.chkScrambleEnable.Text = Common.dictLang["1338"];
            this.chkPowSave.Text = Common.dictLang["1318"];
            this.chkCodeSwitch.Text = Common.dictLang["1342"];
            this.chkVoxFunc.Text = Common.dictLang["1303"];
            this.chkBeep.Text = Common.dictLang["1317"];
            this.chkRoger.Text = Common.dictLang["1327"];
            this.chkReAlarm.Text = Common.dictLang["1334"];
            // Entry 0 of both time-out lists is replaced with dictLang["1020"], while the rest
            // keep their constructor values.
            this.cboTot.Items[0] = Common.dictLang["1020"];
            this.cboTotWarnTime.Items[0] = Common.dictLang["1020"];
            for (int i = 0; i < this.cboVoice.Items.Count; i++)
            {
                this.cboVoice.Items[i] = Radio.Items.VoiceItems[i];
            }
            for (int j = 0; j < this.cboSideKey.Items.Count; j++)
            {
                // Indices past the end of KeyItems can only be the extra entry ShowItem appended,
                // so they get dictLang["1398"] instead of reading past the array.
                this.cboSideKey.Items[j] = (j < Radio.Items.KeyItems.Length) ? Radio.Items.KeyItems[j] : Common.dictLang["1398"];
            }
            for (int k = 0; k < this.cboSideKey2.Items.Count; k++)
            {
                this.cboSideKey2.Items[k] = (k < Radio.Items.KeyItems.Length) ? Radio.Items.KeyItems[k] : Common.dictLang["1398"];
            }
            for (int m = 0; m < this.cboTopKey.Items.Count; m++)
            {
                // Indexes KeyItems directly, relying on this box's item count matching the array
                // length set in the constructor.
                this.cboTopKey.Items[m] = Radio.Items.KeyItems[m];
            }
            for (int n = 0; n < this.cboTopKey2.Items.Count; n++)
            {
                this.cboTopKey2.Items[n] = Radio.Items.TopKeyItems[n];
            }
            base.ResumeLayout();
        }

        public override void LoadData()
        {
            // Reads the model from byte 0xdb of the data buffer before the child forms load their
            // own values.
            ModData.GetModel(ModData.dataBuffer[0xdb]);
            this.frmModel.LoadData();
            this.frmPassword.LoadData();
            base.SuspendLayout();
            int num = ModData.LoadTOT();
            // Any stored value at or beyond the list size falls back to index 0. For example, a
            // value of 40 with 10 items selects item 0. Negative values are not clamped.
            this.cboTot.SelectedIndex = (num >= this.cboTot.Items.Count) ? 0 : num;
            num = ModData.LoadSQL();
            this.cboSQL.SelectedIndex = (num >= this.cboSQL.Items.Count) ? 0 : num;
            num = ModData.LoadVoice();
            // Stored voice values above 1 shift down one: stored 0→0, 1→1, 2→1, 3→2. SaveData
            // applies the reverse mapping shown there.
            if (num > 1)
            {
                num--;
            }
            this.cboVoice.SelectedIndex = (num >= this.cboVoice.Items.Count) ? 0 : num;
            num = ModData.LoadTotWarnTime();
            this.cboTotWarnTime.SelectedIndex = (num >= this.cboTotWarnTime.Items.Count) ? 0 : num;
            num = ModData.LoadSideKey();
            this.cboSideKey.SelectedIndex = (num >= this.cboSideKey.Items.Count) ? 0 : num;
            num = ModData.LoadSideKey2();
            this.cboSideKey2.SelectedIndex = (num >= this.cboSideKey2.Items.Count) ? 0 : num;
            num = ModData.LoadTopKey();
            this.cboTopKey.SelectedIndex = (num >= this.cboTopKey.Items.Count) ? 0 : num;
            num = ModData.LoadTopKey2();
            this.cboTopKey2.SelectedIndex = (num >= this.cboTopKey2.Items.Count) ? 0 : num;
            num = ModData.LoadScrambleEnable();
            this.chkScrambleEnable.Checked = num == 1;
            num = ModData.LoadPowSave();
            this.chkPowSave.Checked = num == 1;
            num = ModData.LoadCodeSwitch();
            this.chkCodeSwitch.Checked = num == 1;
            num = ModData.LoadVoxLevel();
            this.cboVoxLevel.SelectedIndex = (num >= this.cboVoxLevel.Items.Count) ? 0 : num;
            num = ModData.LoadVoxFunc();
            this.chkVoxFunc.Checked = num == 1;
            // Set explicitly because CheckedChanged fires only when Checked actually changes. If
            // the box already held the loaded value, the handler would not run.
            this.cboVoxLevel.Enabled = this.chkVoxFunc.Checked;
            this.chkBeep.Checked = ModData.LoadBeep() == 1;
            this.chkRoger.Checked = ModData.LoadRogerTone() == 1;
            this.chkReAlarm.Checked = ModData.LoadRemoteAlarm() == 1;
            base.ResumeLayout();
        }

        /// <summary>
        /// Combo boxes are saved as raw SelectedIndex values, so a box with no selection passes -1.
        /// </summary>
        public override void SaveData()
        {
            this.frmModel.SaveData();
            this.frmPassword.SaveData();
            ModData.SaveTOT(this.cboTot.SelectedIndex);
            ModData.SaveSQL(this.cboSQL.SelectedIndex);
            // Index 0 saves as 0, and higher indices save one up: index 1→2, 2→3.
            int index = this.cboVoice.SelectedIndex;
            if (index > 0)
            {
                index++;
            }
            ModData.SaveVoice(index);
            ModData.SaveTotWarnTime(this.cboTotWarnTime.SelectedIndex);
            ModData.SaveSideKey(this.cboSideKey.SelectedIndex);
            ModData.SaveSideKey2(this.cboSideKey2.SelectedIndex);
            ModData.SaveTopKey(this.cboTopKey.SelectedIndex);
            ModData.SaveTopKey2(this.cboTopKey2.SelectedIndex);
            // Saved whether or not the VOX checkbox leaves this combo enabled.
            ModData.SaveVoxLevel(this.cboVoxLevel.SelectedIndex);
            // Checkboxes are stored as 1 when checked and 0 otherwise, matching the == 1 tests in
            // LoadData.
            ModData.SaveScrambleEnable(this.chkScrambleEnable.Checked ? 1 : 0);
            ModData.SavePowSave(this.chkPowSave.Checked ? 1 : 0);
            ModData.SaveCodeSwitch(this.chkCodeSwitch.Checked ? 1 : 0);
            ModData.SaveVoxFunc(this.chkVoxFunc.Checked ? 1 : 0);
            ModData.SaveBeep(this.chkBeep.Checked ? 1 : 0);
            ModData.SaveRogerTone(this.chkRoger.Checked ? 1 : 0);
            ModData.SaveRemoteAlarm(this.chkReAlarm.Checked ? 1 : 0);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. The time-out warning label and combo, and the VOX level label,
        /// start hidden, yet the warning time is still loaded and saved. The OK and Cancel captions
        /// set here are replaced by Display.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTot = new Label();
            this.cboTot = new ComboBox();
            this.lblSQL = new Label();
            this.cboSQL = new ComboBox();
            this.lblVoice = new Label();
            this.cboVoice = new ComboBox();
            this.lblTotWarnTime = new Label();
            this.cboTotWarnTime = new ComboBox();
            this.chkScrambleEnable = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.cboTopKey2 = new ComboBox();
            this.lblTopKey2 = new Label();
            this.cboVoxLevel = new ComboBox();
            this.chkReAlarm = new CheckBox();
            this.chkRoger = new CheckBox();
            this.chkBeep = new CheckBox();
            this.chkVoxFunc = new CheckBox();
            this.cboSideKey2 = new ComboBox();
            this.lblSideKey2 = new Label();
            this.cboTopKey = new ComboBox();
            this.lblTopKey = new Label();
            this.chkCodeSwitch = new CheckBox();
            this.cboSideKey = new ComboBox();
            this.lblSideKey = new Label();
            this.chkPowSave = new CheckBox();
            this.lblVoxLevel = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.panelModel = new Panel();
            this.panelPassword = new Panel();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.lblTot.FlatStyle = FlatStyle.Flat;
            this.lblTot.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTot.Location = new Point(0x11, 0x3f);
            this.lblTot.Margin = new Padding(6, 0, 6, 0);
            this.lblTot.Name = "lblTot";
            this.lblTot.Size = new Size(0x9d, 0x1d);
            this.lblTot.TabIndex = 8;
            this.lblTot.Text = "Time Out Timer[s]";
            this.lblTot.TextAlign = ContentAlignment.MiddleLeft;
            this.cboTot.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTot.FlatStyle = FlatStyle.System;
            this.cboTot.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboTot.FormattingEnabled = true;
            this.cboTot.Location = new Point(0xad, 0x3f);
            this.cboTot.Margin = new Padding(6, 3, 6, 3);
            this.cboTot.Name = "cboTot";
            this.cboTot.Size = new Size(0x71, 0x1c);
            this.cboTot.TabIndex = 0;
            this.lblSQL.FlatStyle = FlatStyle.Flat;
            this.lblSQL.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSQL.Location = new Point(0x11, 0x18);
            this.lblSQL.Margin = new Padding(6, 0, 6, 0);
            this.lblSQL.Name = "lblSQL";
            this.lblSQL.Size = new Size(0x9d, 0x1d);
            this.lblSQL.TabIndex = 9;
            this.lblSQL.Text = "Squelch level";
            this.lblSQL.TextAlign = ContentAlignment.MiddleLeft;
            this.cboSQL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSQL.FlatStyle = FlatStyle.System;
            this.cboSQL.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboSQL.FormattingEnabled = true;
            this.cboSQL.Location = new Point(0xad, 0x18);
            this.cboSQL.Margin = new Padding(6, 3, 6, 3);
            this.cboSQL.Name = "cboSQL";
            this.cboSQL.Size = new Size(0x71, 0x1c);
            this.cboSQL.TabIndex = 1;
            this.lblVoice.FlatStyle = FlatStyle.Flat;
            this.lblVoice.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVoice.Location = new Point(0x13, 0x65);
            this.lblVoice.Margin = new Padding(6, 0, 6, 0);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Size = new Size(0xa7, 0x1d);
            this.lblVoice.TabIndex = 0x18;
            this.lblVoice.Text = "Voice Annunciation";
            this.lblVoice.TextAlign = ContentAlignment.MiddleLeft;
            this.cboVoice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVoice.FlatStyle = FlatStyle.System;
            this.cboVoice.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboVoice.FormattingEnabled = true;
            this.cboVoice.Location = new Point(0xad, 0x65);
            this.cboVoice.Margin = new Padding(6, 3, 6, 3);
            this.cboVoice.Name = "cboVoice";
            this.cboVoice.Size = new Size(0x71, 0x1c);
            this.cboVoice.TabIndex = 2;
            this.lblTotWarnTime.FlatStyle = FlatStyle.Flat;
            this.lblTotWarnTime.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTotWarnTime.Location = new Point(640, 0xa9);
            this.lblTotWarnTime.Margin = new Padding(6, 0, 6, 0);
            this.lblTotWarnTime.Name = "lblTotWarnTime";
            this.lblTotWarnTime.Size = new Size(0xba, 0x1d);
            this.lblTotWarnTime.TabIndex = 0x27;
            this.lblTotWarnTime.Text = "TOT Warning Time[S]";
            this.lblTotWarnTime.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTotWarnTime.Visible = false;
            this.cboTotWarnTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTotWarnTime.FlatStyle = FlatStyle.System;
            this.cboTotWarnTime.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboTotWarnTime.FormattingEnabled = true;
            this.cboTotWarnTime.Location = new Point(0x32d, 0xa9);
            this.cboTotWarnTime.Margin = new Padding(6, 3, 6, 3);
            this.cboTotWarnTime.Name = "cboTotWarnTime";
            this.cboTotWarnTime.Size = new Size(0x62, 0x1c);
            this.cboTotWarnTime.TabIndex = 3;
            this.cboTotWarnTime.Visible = false;
            this.chkScrambleEnable.AutoSize = true;
            this.chkScrambleEnable.FlatStyle = FlatStyle.System;
            this.chkScrambleEnable.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkScrambleEnable.Location = new Point(0x245, 0x40);
            this.chkScrambleEnable.Margin = new Padding(6, 3, 6, 3);
            this.chkScrambleEnable.Name = "chkScrambleEnable";
            this.chkScrambleEnable.Size = new Size(0xa8, 0x19);
            this.chkScrambleEnable.TabIndex = 12;
            this.chkScrambleEnable.Text = "Scramble Enable";
            this.chkScrambleEnable.UseVisualStyleBackColor = true;
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.cboTopKey2);
            this.groupBox2.Controls.Add(this.lblTopKey2);
            this.groupBox2.Controls.Add(this.cboVoxLevel);
            this.groupBox2.Controls.Add(this.chkReAlarm);
            this.groupBox2.Controls.Add(this.chkRoger);
            this.groupBox2.Controls.Add(this.chkBeep);
            this.groupBox2.Controls.Add(this.chkVoxFunc);
            this.groupBox2.Controls.Add(this.cboTotWarnTime);
            this.groupBox2.Controls.Add(this.lblTotWarnTime);
            this.groupBox2.Controls.Add(this.cboSideKey2);
            this.groupBox2.Controls.Add(this.lblSideKey2);
            this.groupBox2.Controls.Add(this.cboTopKey);
            this.groupBox2.Controls.Add(this.lblTopKey);
            this.groupBox2.Controls.Add(this.chkCodeSwitch);
            this.groupBox2.Controls.Add(this.cboSideKey);
            this.groupBox2.Controls.Add(this.lblSideKey);
            this.groupBox2.Controls.Add(this.chkPowSave);
            this.groupBox2.Controls.Add(this.chkScrambleEnable);
            this.groupBox2.Controls.Add(this.cboVoice);
            this.groupBox2.Controls.Add(this.lblVoice);
            this.groupBox2.Controls.Add(this.cboSQL);
            this.groupBox2.Controls.Add(this.lblSQL);
            this.groupBox2.Controls.Add(this.cboTot);
            this.groupBox2.Controls.Add(this.lblTot);
            this.groupBox2.Controls.Add(this.lblVoxLevel);
            this.groupBox2.Location = new Point(0x1bc, 0x21);
            this.groupBox2.Margin = new Padding(6, 3, 6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(6, 3, 6, 3);
            this.groupBox2.Size = new Size(0x416, 0xc0);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.cboTopKey2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTopKey2.FlatStyle = FlatStyle.System;
            this.cboTopKey2.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboTopKey2.FormattingEnabled = true;
            this.cboTopKey2.Location = new Point(0x1bb, 0x65);
            this.cboTopKey2.Margin = new Padding(6, 3, 6, 3);
            this.cboTopKey2.Name = "cboTopKey2";
            this.cboTopKey2.Size = new Size(0x71, 0x1c);
            this.cboTopKey2.TabIndex = 0x4c;
            this.lblTopKey2.FlatStyle = FlatStyle.Flat;
            this.lblTopKey2.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTopKey2.Location = new Point(0x133, 0x65);
            this.lblTopKey2.Margin = new Padding(6, 0, 6, 0);
            this.lblTopKey2.Name = "lblTopKey2";
            this.lblTopKey2.Size = new Size(0x9d, 0x1d);
            this.lblTopKey2.TabIndex = 0x4d;
            this.lblTopKey2.Text = "Top Key2";
            this.lblTopKey2.TextAlign = ContentAlignment.MiddleLeft;
            this.cboVoxLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVoxLevel.FlatStyle = FlatStyle.System;
            this.cboVoxLevel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboVoxLevel.FormattingEnabled = true;
            this.cboVoxLevel.Location = new Point(700, 0x18);
            this.cboVoxLevel.Margin = new Padding(6, 3, 6, 3);
            this.cboVoxLevel.Name = "cboVoxLevel";
            this.cboVoxLevel.Size = new Size(0x4d, 0x1c);
            this.cboVoxLevel.TabIndex = 60;
            this.chkReAlarm.AutoSize = true;
            this.chkReAlarm.FlatStyle = FlatStyle.System;
            this.chkReAlarm.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkReAlarm.Location = new Point(0x2ed, 0x8f);
            this.chkReAlarm.Margin = new Padding(6, 3, 6, 3);
            this.chkReAlarm.Name = "chkReAlarm";
            this.chkReAlarm.Size = new Size(0x97, 0x19);
            this.chkReAlarm.TabIndex = 0x4b;
            this.chkReAlarm.Text = "Remote Alarm";
            this.chkReAlarm.UseVisualStyleBackColor = true;
            this.chkRoger.AutoSize = true;
            this.chkRoger.FlatStyle = FlatStyle.System;
            this.chkRoger.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkRoger.Location = new Point(0x245, 0x8f);
            this.chkRoger.Margin = new Padding(6, 3, 6, 3);
            this.chkRoger.Name = "chkRoger";
            this.chkRoger.Size = new Size(90, 0x19);
            this.chkRoger.TabIndex = 0x4a;
            this.chkRoger.Text = "Roger";
            this.chkRoger.UseVisualStyleBackColor = true;
            this.chkBeep.AutoSize = true;
            this.chkBeep.FlatStyle = FlatStyle.System;
            this.chkBeep.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkBeep.Location = new Point(0x2ed, 0x40);
            this.chkBeep.Margin = new Padding(6, 3, 6, 3);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new Size(0x54, 0x19);
            this.chkBeep.TabIndex = 0x49;
            this.chkBeep.Text = "Beep";
            this.chkBeep.UseVisualStyleBackColor = true;
            this.chkVoxFunc.AutoSize = true;
            this.chkVoxFunc.FlatStyle = FlatStyle.System;
            this.chkVoxFunc.Location = new Point(0x245, 0x19);
            this.chkVoxFunc.Margin = new Padding(6, 3, 6, 3);
            this.chkVoxFunc.Name = "chkVoxFunc";
            this.chkVoxFunc.Size = new Size(0x77, 0x19);
            this.chkVoxFunc.TabIndex = 0x3f;
            this.chkVoxFunc.Text = "Vox Level";
            this.chkVoxFunc.UseVisualStyleBackColor = true;
            this.cboSideKey2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSideKey2.FlatStyle = FlatStyle.System;
            this.cboSideKey2.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboSideKey2.FormattingEnabled = true;
            this.cboSideKey2.Location = new Point(0x1bb, 0x3f);
            this.cboSideKey2.Margin = new Padding(6, 3, 6, 3);
            this.cboSideKey2.Name = "cboSideKey2";
            this.cboSideKey2.Size = new Size(0x71, 0x1c);
            this.cboSideKey2.TabIndex = 0x44;
            this.lblSideKey2.FlatStyle = FlatStyle.Flat;
            this.lblSideKey2.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSideKey2.Location = new Point(0x133, 0x3f);
            this.lblSideKey2.Margin = new Padding(6, 0, 6, 0);
            this.lblSideKey2.Name = "lblSideKey2";
            this.lblSideKey2.Size = new Size(0x9d, 0x1d);
            this.lblSideKey2.TabIndex = 0x45;
            this.lblSideKey2.Text = "Side Key2";
            this.lblSideKey2.TextAlign = ContentAlignment.MiddleLeft;
            this.cboTopKey.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTopKey.FlatStyle = FlatStyle.System;
            this.cboTopKey.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboTopKey.FormattingEnabled = true;
            this.cboTopKey.Location = new Point(0x1bb, 0x8d);
            this.cboTopKey.Margin = new Padding(6, 3, 6, 3);
            this.cboTopKey.Name = "cboTopKey";
            this.cboTopKey.Size = new Size(0x71, 0x1c);
            this.cboTopKey.TabIndex = 0x40;
            this.lblTopKey.FlatStyle = FlatStyle.Flat;
            this.lblTopKey.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTopKey.Location = new Point(0x133, 0x8d);
            this.lblTopKey.Margin = new Padding(6, 0, 6, 0);
            this.lblTopKey.Name = "lblTopKey";
            this.lblTopKey.Size = new Size(0x9d, 0x1d);
            this.lblTopKey.TabIndex = 0x41;
            this.lblTopKey.Text = "Top Key";
            this.lblTopKey.TextAlign = ContentAlignment.MiddleLeft;
            this.chkCodeSwitch.AutoSize = true;
            this.chkCodeSwitch.FlatStyle = FlatStyle.System;
            this.chkCodeSwitch.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkCodeSwitch.Location = new Point(0x245, 0x67);
            this.chkCodeSwitch.Margin = new Padding(6, 3, 6, 3);
            this.chkCodeSwitch.Name = "chkCodeSwitch";
            this.chkCodeSwitch.Size = new Size(0x8b, 0x19);
            this.chkCodeSwitch.TabIndex = 0x3e;
            this.chkCodeSwitch.Text = "Code Switch";
            this.chkCodeSwitch.UseVisualStyleBackColor = true;
            this.cboSideKey.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSideKey.FlatStyle = FlatStyle.System;
            this.cboSideKey.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboSideKey.FormattingEnabled = true;
            this.cboSideKey.Location = new Point(0x1bb, 0x18);
            this.cboSideKey.Margin = new Padding(6, 3, 6, 3);
            this.cboSideKey.Name = "cboSideKey";
            this.cboSideKey.Size = new Size(0x71, 0x1c);
            this.cboSideKey.TabIndex = 4;
            this.lblSideKey.FlatStyle = FlatStyle.Flat;
            this.lblSideKey.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSideKey.Location = new Point(0x133, 0x18);
            this.lblSideKey.Margin = new Padding(6, 0, 6, 0);
            this.lblSideKey.Name = "lblSideKey";
            this.lblSideKey.Size = new Size(0x9d, 0x1d);
            this.lblSideKey.TabIndex = 0x3b;
            this.lblSideKey.Text = "Side Key";
            this.lblSideKey.TextAlign = ContentAlignment.MiddleLeft;
            this.chkPowSave.AutoSize = true;
            this.chkPowSave.FlatStyle = FlatStyle.System;
            this.chkPowSave.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkPowSave.Location = new Point(0x2ed, 0x67);
            this.chkPowSave.Margin = new Padding(6, 3, 6, 3);
            this.chkPowSave.Name = "chkPowSave";
            this.chkPowSave.Size = new Size(140, 0x19);
            this.chkPowSave.TabIndex = 13;
            this.chkPowSave.Text = "Battery Save\t";
            this.chkPowSave.UseVisualStyleBackColor = true;
            this.lblVoxLevel.FlatStyle = FlatStyle.Flat;
            this.lblVoxLevel.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVoxLevel.Location = new Point(0x291, 0x18);
            this.lblVoxLevel.Margin = new Padding(6, 0, 6, 0);
            this.lblVoxLevel.Name = "lblVoxLevel";
            this.lblVoxLevel.Size = new Size(0x5e, 0x1c);
            this.lblVoxLevel.TabIndex = 0x3d;
            this.lblVoxLevel.Text = "Vox Level";
            this.lblVoxLevel.TextAlign = ContentAlignment.MiddleLeft;
            this.lblVoxLevel.Visible = false;
            this.btnCancel.Anchor = AnchorStyles.Top;
            this.btnCancel.Location = new Point(0x309, 0x2f9);
            this.btnCancel.Margin = new Padding(6, 3, 6, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(150, 0x25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOk.Anchor = AnchorStyles.Top;
            this.btnOk.Location = new Point(0x244, 0x2f9);
            this.btnOk.Margin = new Padding(6, 3, 6, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(150, 0x25);
            this.btnOk.TabIndex = 0x12;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.panelModel.Location = new Point(0x13, 0x25);
            this.panelModel.Margin = new Padding(6, 3, 6, 3);
            this.panelModel.Name = "panelModel";
            this.panelModel.Size = new Size(0x19e, 0x5d);
            this.panelModel.TabIndex = 0x13;
            this.panelPassword.Location = new Point(0x13, 0x83);
            this.panelPassword.Margin = new Padding(6, 3, 6, 3);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new Size(0x19e, 0x5f);
            this.panelPassword.TabIndex = 20;
            base.AutoScaleDimensions = new SizeF(10f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x5e2, 0x10b);
            base.Controls.Add(this.panelModel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.panelPassword);
            base.Margin = new Padding(6, 3, 6, 3);
            base.Name = "FrmCommonSet";
            base.Padding = new Padding(14, 0, 14, 8);
            base.ShowIcon = false;
            this.Text = "FrmCommonSet";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
