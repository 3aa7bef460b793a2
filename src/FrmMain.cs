/*
 * Keeps the main window of a channel-data editor that holds a single byte buffer
 * (ModData.dataBuffer) and hands it between files, the two embedded child forms and the read/write
 * clone dialog. Opening a file decodes it into the buffer and then RefreshAll pushes the buffer
 * into the child forms through LoadData. Saving, cloning and changing language first call SaveData
 * so that edits in the child forms reach the buffer before it is written or reloaded. Language can
 * come from the app config or from the menu. When it changes, RefreshAll retranslates every
 * caption through Display. curPath tracks the file in use and drives Save versus Save As and the
 * window title.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ku.util;
using System.Threading;
using System.IO;

namespace Radio
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Empty means the data has not been saved to or opened from a user file yet, so Save falls
        /// through to Save As and the title shows no path.
        /// </summary>
        public string curPath = "";
        /// <summary>
        /// Written before the payload in every saved file and required at the start of every opened
        /// one.
        /// </summary>
        private readonly string authString = "Kuais,W658";
        public FrmMain()
        {
            InitializeComponent();
            // Replaces the icon loaded from resources in InitializeComponent with the file at
            // Common.LogoPath.
            Icon = new Icon(Common.LogoPath);
            // 监控按键
            this.KeyPreview = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.DoubleBuffered = true;

            this.Load += FrmMain_Load;
            this.FormClosing += FrmMain_FormClosing;
            this.KeyDown += FrmMain_KeyDown;

            // The designer wires Click only for the menu items, so each toolbar button is given
            // the matching menu handler here.
            this.tool_New.Click += Menu_New_Click;
            this.tool_Open.Click += Menu_Open_Click;
            this.tool_Save.Click += Menu_Save_Click;
            this.tool_Read.Click += Menu_Read_Click;
            this.tool_Write.Click += Menu_Write_Click;
            this.tool_About.Click += Menu_About_Click;
            // Hides the optional-functions entry and its separator. Their handler stays wired but
            // cannot be reached from the menu.
            this.menu_CommonSet.Visible = false;
            this.separator1.Visible = false;
            Common.Init();
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // 加载频道界面
            Instances.frmChannel.TopLevel = false;
            Instances.frmChannel.FormBorderStyle = FormBorderStyle.None;
            Instances.frmChannel.Dock = DockStyle.Fill;
            // TopLevel must be false before Parent is set, because WinForms will not add a
            // top-level form as a child control.
            Instances.frmChannel.Parent = container.Panel2;
            Instances.frmChannel.Show();
            Instances.frmCommonSet.TopLevel = false;
            Instances.frmCommonSet.FormBorderStyle = FormBorderStyle.None;
            Instances.frmCommonSet.Dock = DockStyle.Fill;
            Instances.frmCommonSet.Parent = container.Panel1;
            Instances.frmCommonSet.Show();

            // Display runs before NewFile so captions are translated before the default data is
            // loaded. Exceptions from NewFile are not caught here.
            Display();
            NewFile();
            // A nonzero config language fixes the language (1 is CHS, 2 is ENG, as RefreshAll
            // applies), so the menu that could change it is hidden.
            if (Config.appconfg.lang > 0)
            {
                menu_Lang.Visible = false;
            }
            lblPort.Text = "COM" + Config.appconfg.port;
            lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A background thread does not keep the process alive after the form closes.
            Thread th = new Thread(UpdateTime) { IsBackground = true };
            th.Start();
        }
        // 实时显示时间
        void UpdateTime()
        {
            try
            {
                while (true)
                {
                    // Each label update is handed to KuFunction.Invoke with this form instead of
                    // touching the label from this worker thread.
                    KuFunction.Invoke(this, () =>
                    {
                        lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    });
                    Thread.Sleep(1000);
                }
            }
            catch { }
        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config.SaveAppConfig();
        }
        // 快捷键
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Control && e.Alt)
            {
                // 快捷键：Shift + Ctrl + Alt + M，原频段界面
                if (e.KeyCode == Keys.M)
                {
                    // Shown modally, so LoadData only runs after the dialog closes, and only when
                    // it reports a change.
                    FrmMemory fmem = new FrmMemory();
                    fmem.ShowDialog(this);
                    if (fmem.flagChanged)
                    {
                        LoadData();
                    }
                }
                // Shift + Ctrl + Alt + N，打开配置编辑器并退出
                if (e.KeyCode == Keys.N)
                {
                    Process.Start("ConfigEditer.exe");
                    // Killing the process skips FormClosing, so on this path SaveAppConfig is not
                    // run.
                    Process.GetCurrentProcess().Kill();
                }
            }
        }
        // 新建
        private void Menu_New_Click(object sender, EventArgs e)
        {
            NewFile();
        }
        internal void NewFile()
        {
            curPath = "";
            // The template goes through the same OpenFile as user files, so it must carry the same
            // prefix and must fit in dataBuffer.
            string s = Path.Combine(Common.appDir, "res", "default.data");
            OpenFile(s);
            RefreshAll();
            UpdateTitle();
        }
        // 打开
        private void Menu_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Open file...";
            dialog.Filter = "data files (*.data)|*.data";
            dialog.DefaultExt = ".data";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // curPath is assigned only after OpenFile returns, so a rejected file leaves
                    // the previous path and title in place.
                    OpenFile(dialog.FileName);
                    this.curPath = dialog.FileName;
                    RefreshAll();
                    UpdateTitle();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void Menu_Save_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.curPath))
            {
                Menu_SaveAs_Click(sender, e);
            }
            else
            {
                SaveFile(this.curPath);
            }
        }
        private void Menu_SaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "SaveAs...";
            dialog.Filter = "data files (*.data)|*.data";
            dialog.DefaultExt = ".data";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SaveFile(dialog.FileName);
                this.curPath = dialog.FileName;
                UpdateTitle();
            }
        }
        private void Menu_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        // 克隆结束
        private void CloneEnd(ECloneFlag flag)
        {
            // Only a read brings new data into the buffer, so only a read needs the controls and
            // title reloaded. For a write there is nothing to refresh.
            KuFunction.Invoke(this, () =>
            {
                if (flag == ECloneFlag.Read)
                {
                    RefreshAll();
                    UpdateTitle();
                }
            });
        }
        private void CloneBegin(ECloneFlag flag)
        {
            // Flushes the child forms into dataBuffer first, so a write sends the current edits.
            SaveData();
            FrmClone frmClone = new FrmClone();
            frmClone.CloneFlag = flag;
            frmClone.AddrBegin = 0x0080;
            frmClone.AddrEnd = 0x0200;
            // Called back by FrmClone when it closes, with the flag it was given.
            frmClone.OnClose = this.CloneEnd;
            frmClone.ShowDialog(this);
        }
        // 读频
        private void Menu_Read_Click(object sender, EventArgs e)
        {
            CloneBegin(ECloneFlag.Read);
        }
        // 写频
        private void Menu_Write_Click(object sender, EventArgs e)
        {
            CloneBegin(ECloneFlag.Write);
        }
        // 可选功能设置
        private void Menu_CommonSet_Click(object sender, EventArgs e)
        {
            // Nothing is reloaded after this dialog closes.
            SaveData();
            FrmCommonSet frmCommonSet = new FrmCommonSet();
            frmCommonSet.ShowDialog(this);
        }
        // 端口设置
        private void Menu_Port_Click(object sender, EventArgs e)
        {
            FrmPort frmPort = new FrmPort();
            frmPort.ShowDialog(this);
            // Refreshed from the config whatever the dialog's result, since FrmPort is expected to
            // store its choice there.
            lblPort.Text = "COM" + Config.appconfg.port;
        }
        // 中文
        private void Menu_CHS_Click(object sender, EventArgs e)
        {
            SetLang("CHS");
        }
        //英文
        private void Menu_ENG_Click(object sender, EventArgs e)
        {
            SetLang("ENG");
        }
        public void SetLang(string lang)
        {
            // Choosing the language already in use does nothing, which avoids a needless save and
            // reload.
            if (!Config.lang.Equals(lang))
            {
                // 如果当前修改不保存，则改变语言导致数据丢失，所以先保存数据
                SaveData();
                Config.lang = lang;
                RefreshAll();
            }
        }
        // 关于
        private void Menu_About_Click(object sender, EventArgs e)
        {
            FrmAbout fabout = new FrmAbout();
            fabout.ShowDialog(this);
        }
        // 刷新显示
        private void Display()
        {
            // Suspending layout keeps the many caption changes from each triggering a relayout.
            // These runtime captions replace the designer texts, including their accelerators.
            this.SuspendLayout();
            this.menu_File.Text = Common.dictLang["1001"] + "(&F)";
            this.menu_New.Text = Common.dictLang["1002"] + "(&N)";
            this.menu_Open.Text = Common.dictLang["1003"] + "(&O)";
            this.menu_Save.Text = Common.dictLang["1004"] + "(&S)";
            this.menu_SaveAs.Text = Common.dictLang["1005"] + "(&A)";
            this.menu_Exit.Text = Common.dictLang["1006"] + "(&Q)";

            this.menu_Program.Text = Common.dictLang["1007"];
            this.menu_CommonSet.Text = Common.dictLang["1017"];
            this.menu_Read.Text = Common.dictLang["1008"] + "(&R)";
            this.menu_Write.Text = Common.dictLang["1009"] + "(&W)";

            this.menu_Set.Text = Common.dictLang["1010"] + "(&S)";
            this.menu_Port.Text = Common.dictLang["1011"] + "(&P)";
            this.menu_Lang.Text = Common.dictLang["1012"] + "(&L)";
            this.menu_CHS.Text = Common.dictLang["1013"];
            this.menu_ENG.Text = Common.dictLang["1014"];

            this.menu_Help.Text = Common.dictLang["1015"];
            this.menu_About.Text = Common.dictLang["1016"];

            tool_New.ToolTipText = Common.dictLang["1002"];
            tool_Open.ToolTipText = Common.dictLang["1003"];
            tool_Save.ToolTipText = Common.dictLang["1004"];
            tool_Read.ToolTipText = Common.dictLang["1008"];
            tool_Write.ToolTipText = Common.dictLang["1009"];
            tool_About.ToolTipText = Common.dictLang["1016"];

            Instances.frmChannel.Display();
            Instances.frmCommonSet.Display();
            this.ResumeLayout();
        }
        // 载入数据
        public void LoadData()
        {
            Instances.frmCommonSet.LoadData();
            Instances.frmChannel.LoadData();
        }
        // 保存数据
        public void SaveData()
        {
            Instances.frmCommonSet.SaveData();
            Instances.frmChannel.SaveData();
        }
        // 刷新所有内容
        public void RefreshAll()
        {
            // The checked menu item records which language the captions currently show. Display is
            // redone only when that differs from Config.lang.
            string langShown = menu_CHS.Checked ? "CHS" : "ENG";
            // A fixed config language overrides Config.lang every time. For example, with
            // appconfg.lang = 2 and CHS checked, Config.lang becomes ENG, the checks flip,
            // InitLang and Display run, and then LoadData. With 0, the value from SetLang is kept.
            if (Config.appconfg.lang == 1)
            {
                Config.lang = "CHS";
            }
            else if (Config.appconfg.lang == 2)
            {
                Config.lang = "ENG";
            }
            if (!langShown.Equals(Config.lang))
            {
                if (Config.lang.Equals("CHS"))
                {
                    menu_CHS.Checked = true;
                    menu_ENG.Checked = false;
                }
                else
                {
                    menu_CHS.Checked = false;
                    menu_ENG.Checked = true;
                }
                Common.InitLang();
                Display();
            }
            // Runs on every call, even with no language change, so the controls always match
            // dataBuffer afterwards.
            LoadData();
        }
        // 标题显示
        private void UpdateTitle()
        {
            this.Text = String.Format("belbero {0} [{1}]", Config.appconfg.softname, Common.FormatFreqRange(Common.freqRange));
            if (!String.IsNullOrEmpty(this.curPath))
            {
                // For example, an opened file appends " [C:\x.data]" after the frequency-range
                // bracket.
                this.Text = String.Format("{0} [{1}]", this.Text, this.curPath);
            }
        }
        // 新建频段界面
        internal void NewFreqRange()
        {
            // Only the channel view is cleared. Nothing is saved here.
            Instances.frmChannel.ClearCH();
            UpdateTitle();
        }
        // 从文件中重新打开文件
        private void OpenFile(string path)
        {
            string text = File.ReadAllText(path);
            // The 10 UTF-8 bytes of authString encode to 16 Base64 characters with padding, so the
            // payload starts its own Base64 run and decodes separately.
            string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes(authString));
            if (!text.StartsWith(auth))
            {
                throw new Exception(Common.dictLang["9007"]);
            }
            // A malformed payload throws FormatException from FromBase64String.
            byte[] data = Convert.FromBase64String(text.Substring(auth.Length));
            // A payload longer than dataBuffer makes BlockCopy throw before anything is copied. A
            // shorter one replaces only the leading bytes: for example, 100 bytes overwrite
            // offsets 0 to 99 and leave the rest as it was.
            Buffer.BlockCopy(data, 0, ModData.dataBuffer, 0, data.Length);
        }
        // 保存文件
        private void SaveFile(string path)
        {
            // Pulls pending edits from the child forms into dataBuffer before encoding it.
            SaveData();
            try
            {
                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                }
                string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes(authString));
                string data = Convert.ToBase64String(ModData.dataBuffer);
                File.WriteAllText(path, auth + data);
                MessageBox.Show(Common.dictLang["9008"]);
            }
            catch (Exception ex)
            {
                // Errors are reported here and not rethrown, so callers such as Save As continue
                // as if the save succeeded.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
