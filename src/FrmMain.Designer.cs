using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Radio
{
    partial class FrmMain
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menu1;
        private ToolStripMenuItem menu_File;
        private ToolStripMenuItem menu_New;
        private ToolStripMenuItem menu_Open;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem menu_Save;
        private ToolStripMenuItem menu_SaveAs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menu_Exit;
        private ToolStripMenuItem menu_Program;
        private ToolStripMenuItem menu_Read;
        private ToolStripMenuItem menu_Write;
        private ToolStripMenuItem menu_CommonSet;
        private ToolStripMenuItem menu_Set;
        private ToolStripMenuItem menu_Port;
        private ToolStripMenuItem menu_Lang;
        private ToolStripMenuItem menu_Help;
        private ToolStripMenuItem menu_About;
        private ToolStripMenuItem menu_CHS;
        private ToolStripMenuItem menu_ENG;
        private ToolStripContainer toolContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton tool_New;
        private ToolStripButton tool_Open;
        private ToolStripButton tool_Save;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tool_Read;
        private ToolStripButton tool_Write;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tool_About;
        private StatusStrip statusStrip1;
        private SplitContainer container;
        private ToolStripStatusLabel lblPort;
        private ToolStripStatusLabel lblMsg;
        private ToolStripStatusLabel lblTime;
        private ToolStripSeparator separator1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menu1 = new System.Windows.Forms.MenuStrip();
            this.menu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_New = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menu_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Program = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Write = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_CommonSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Set = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Port = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Lang = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_CHS = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_ENG = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.container = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool_New = new System.Windows.Forms.ToolStripButton();
            this.tool_Open = new System.Windows.Forms.ToolStripButton();
            this.tool_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_Read = new System.Windows.Forms.ToolStripButton();
            this.tool_Write = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_About = new System.Windows.Forms.ToolStripButton();
            this.menu1.SuspendLayout();
            this.toolContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolContainer1.ContentPanel.SuspendLayout();
            this.toolContainer1.TopToolStripPanel.SuspendLayout();
            this.toolContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.container)).BeginInit();
            this.container.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu1
            // 
            this.menu1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_File,
            this.menu_Program,
            this.menu_Set,
            this.menu_Help});
            this.menu1.Location = new System.Drawing.Point(0, 0);
            this.menu1.Name = "menu1";
            this.menu1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.menu1.Size = new System.Drawing.Size(955, 24);
            this.menu1.TabIndex = 0;
            this.menu1.Text = "menuStrip1";
            // 
            // menu_File
            // 
            this.menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_New,
            this.menu_Open,
            this.toolStripSeparator,
            this.menu_Save,
            this.menu_SaveAs,
            this.toolStripSeparator2,
            this.menu_Exit});
            this.menu_File.Name = "menu_File";
            this.menu_File.Size = new System.Drawing.Size(57, 18);
            this.menu_File.Text = "文件(&F)";
            // 
            // menu_New
            // 
            this.menu_New.Image = ((System.Drawing.Image)(resources.GetObject("menu_New.Image")));
            this.menu_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menu_New.Name = "menu_New";
            this.menu_New.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menu_New.Size = new System.Drawing.Size(153, 22);
            this.menu_New.Text = "新建(&N)";
            this.menu_New.Click += new System.EventHandler(this.Menu_New_Click);
            // 
            // menu_Open
            // 
            this.menu_Open.Image = ((System.Drawing.Image)(resources.GetObject("menu_Open.Image")));
            this.menu_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menu_Open.Name = "menu_Open";
            this.menu_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menu_Open.Size = new System.Drawing.Size(153, 22);
            this.menu_Open.Text = "打开(&O)";
            this.menu_Open.Click += new System.EventHandler(this.Menu_Open_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(150, 6);
            // 
            // menu_Save
            // 
            this.menu_Save.Image = ((System.Drawing.Image)(resources.GetObject("menu_Save.Image")));
            this.menu_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menu_Save.Name = "menu_Save";
            this.menu_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menu_Save.Size = new System.Drawing.Size(153, 22);
            this.menu_Save.Text = "保存(&S)";
            this.menu_Save.Click += new System.EventHandler(this.Menu_Save_Click);
            // 
            // menu_SaveAs
            // 
            this.menu_SaveAs.Name = "menu_SaveAs";
            this.menu_SaveAs.Size = new System.Drawing.Size(153, 22);
            this.menu_SaveAs.Text = "另存为(&A)";
            this.menu_SaveAs.Click += new System.EventHandler(this.Menu_SaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // menu_Exit
            // 
            this.menu_Exit.Name = "menu_Exit";
            this.menu_Exit.Size = new System.Drawing.Size(153, 22);
            this.menu_Exit.Text = "退出(&X)";
            this.menu_Exit.Click += new System.EventHandler(this.Menu_Exit_Click);
            // 
            // menu_Program
            // 
            this.menu_Program.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Read,
            this.menu_Write,
            this.separator1,
            this.menu_CommonSet});
            this.menu_Program.Name = "menu_Program";
            this.menu_Program.Size = new System.Drawing.Size(57, 18);
            this.menu_Program.Text = "编程(&P)";
            // 
            // menu_Read
            // 
            this.menu_Read.Name = "menu_Read";
            this.menu_Read.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.menu_Read.Size = new System.Drawing.Size(180, 22);
            this.menu_Read.Text = "读频(&R)";
            this.menu_Read.Click += new System.EventHandler(this.Menu_Read_Click);
            // 
            // menu_Write
            // 
            this.menu_Write.Name = "menu_Write";
            this.menu_Write.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.menu_Write.Size = new System.Drawing.Size(180, 22);
            this.menu_Write.Text = "写频(&W)";
            this.menu_Write.Click += new System.EventHandler(this.Menu_Write_Click);
            //
            // separator1
            //
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(177, 6);
            // 
            // menu_CommonSet
            // 
            this.menu_CommonSet.Name = "menu_CommonSet";
            this.menu_CommonSet.Size = new System.Drawing.Size(180, 22);
            this.menu_CommonSet.Text = "可选功能";
            this.menu_CommonSet.Click += new System.EventHandler(this.Menu_CommonSet_Click);
            // 
            // menu_Set
            // 
            this.menu_Set.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Port,
            this.menu_Lang});
            this.menu_Set.Name = "menu_Set";
            this.menu_Set.Size = new System.Drawing.Size(57, 18);
            this.menu_Set.Text = "设置(&S)";
            // 
            // menu_Port
            // 
            this.menu_Port.Name = "menu_Port";
            this.menu_Port.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menu_Port.Size = new System.Drawing.Size(173, 22);
            this.menu_Port.Text = "通信端口(&C)";
            this.menu_Port.Click += new System.EventHandler(this.Menu_Port_Click);
            // 
            // menu_Lang
            //
            this.menu_Lang.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_CHS,
            this.menu_ENG});
            this.menu_Lang.Name = "menu_Lang";
            this.menu_Lang.Size = new System.Drawing.Size(173, 22);
            this.menu_Lang.Text = "语言(&L)";
            // 
            // menu_CHS
            //
            this.menu_CHS.Checked = true;
            this.menu_CHS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menu_CHS.Name = "menu_CHS";
            this.menu_CHS.Size = new System.Drawing.Size(98, 22);
            this.menu_CHS.Text = "中文";
            this.menu_CHS.Click += new System.EventHandler(this.Menu_CHS_Click);
            // 
            // menu_ENG
            //
            this.menu_ENG.Name = "menu_ENG";
            this.menu_ENG.Size = new System.Drawing.Size(98, 22);
            this.menu_ENG.Text = "英语";
            this.menu_ENG.Click += new System.EventHandler(this.Menu_ENG_Click);
            // 
            // menu_Help
            //
            this.menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_About});
            this.menu_Help.Name = "menu_Help";
            this.menu_Help.Size = new System.Drawing.Size(59, 18);
            this.menu_Help.Text = "帮助(&H)";
            // 
            // menu_About
            //
            this.menu_About.Name = "menu_About";
            this.menu_About.Size = new System.Drawing.Size(122, 22);
            this.menu_About.Text = "关于(&A)...";
            this.menu_About.Click += new System.EventHandler(this.Menu_About_Click);
            // 
            // toolContainer1
            // 
            // 
            // toolContainer1.BottomToolStripPanel
            // 
            this.toolContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // 
            // toolContainer1.ContentPanel
            // 
            this.toolContainer1.ContentPanel.Controls.Add(this.container);
            this.toolContainer1.ContentPanel.Size = new System.Drawing.Size(955, 650);
            this.toolContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolContainer1.Location = new System.Drawing.Point(0, 24);
            this.toolContainer1.Name = "toolContainer1";
            this.toolContainer1.Size = new System.Drawing.Size(955, 697);
            this.toolContainer1.TabIndex = 0;
            this.toolContainer1.Text = "toolStripContainer1";
            // 
            // toolContainer1.TopToolStripPanel
            //
            this.toolContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPort,
            this.lblMsg,
            this.lblTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(955, 22);
            this.statusStrip1.TabIndex = 0;
            // 
            // lblPort
            // 
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(37, 17);
            this.lblPort.Text = "COM1";
            // 
            // lblMsg
            // 
            this.lblMsg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblMsg.Enabled = false;
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(810, 17);
            this.lblMsg.Spring = true;
            // 
            // lblTime
            // 
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(93, 17);
            this.lblTime.Text = "2018-11-13 21:47";
            // 
            // container
            //
            this.container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.container.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.container.IsSplitterFixed = true;
            this.container.Location = new System.Drawing.Point(0, 0);
            this.container.Name = "container";
            this.container.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.container.Size = new System.Drawing.Size(955, 650);
            this.container.SplitterDistance = 180;
            this.container.TabIndex = 7;
            //
            // 工具栏菜单
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_New,
            this.tool_Open,
            this.tool_Save,
            this.toolStripSeparator1,
            this.tool_Read,
            this.tool_Write,
            this.toolStripSeparator3,
            this.tool_About});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(955, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            // 
            // tool_New
            // 
            this.tool_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_New.Image = ((System.Drawing.Image)(resources.GetObject("tool_New.Image")));
            this.tool_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_New.Name = "tool_New";
            this.tool_New.Size = new System.Drawing.Size(23, 22);
            this.tool_New.Text = "新建(&N)";
            // 
            // tool_Open
            // 
            this.tool_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_Open.Image = ((System.Drawing.Image)(resources.GetObject("tool_Open.Image")));
            this.tool_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Open.Name = "tool_Open";
            this.tool_Open.Size = new System.Drawing.Size(23, 22);
            this.tool_Open.Text = "打开(&O)";
            // 
            // tool_Save
            // 
            this.tool_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_Save.Image = ((System.Drawing.Image)(resources.GetObject("tool_Save.Image")));
            this.tool_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Save.Name = "tool_Save";
            this.tool_Save.Size = new System.Drawing.Size(23, 22);
            this.tool_Save.Text = "保存(&S)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tool_Read
            // 
            this.tool_Read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_Read.Image = global::Radio.Properties.Resources.Read;
            this.tool_Read.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Read.Name = "tool_Read";
            this.tool_Read.Size = new System.Drawing.Size(23, 22);
            // 
            // tool_Write
            // 
            this.tool_Write.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_Write.Image = global::Radio.Properties.Resources.Write;
            this.tool_Write.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Write.Name = "tool_Write";
            this.tool_Write.Size = new System.Drawing.Size(23, 22);
            this.tool_Write.Text = "toolStripButton1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tool_About
            // 
            this.tool_About.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tool_About.Image = global::Radio.Properties.Resources.HELP;
            this.tool_About.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_About.Name = "tool_About";
            this.tool_About.Size = new System.Drawing.Size(23, 22);
            this.tool_About.Text = "toolStripButton1";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 721);
            this.Controls.Add(this.toolContainer1);
            this.Controls.Add(this.menu1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.menu1.ResumeLayout(false);
            this.menu1.PerformLayout();
            this.toolContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolContainer1.BottomToolStripPanel.PerformLayout();
            this.toolContainer1.ContentPanel.ResumeLayout(false);
            this.toolContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolContainer1.TopToolStripPanel.PerformLayout();
            this.toolContainer1.ResumeLayout(false);
            this.toolContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.container)).EndInit();
            this.container.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
