/*
 * Shows the memory channels in a ten-column grid and lets the user edit them in place, using a
 * floating text box for the two frequency columns and a floating combo box for the other columns.
 * A left click or Enter calls EditGrid, which places the right overlay over the current cell and
 * records the cell's old text in strBak. The KeyPress handlers filter keystrokes, and the
 * Validated handlers normalise the text, write it back to the cell at curRow/curCol and return
 * focus to the grid. LoadData fills the rows from ModData.LoadCH, SaveData writes each row back
 * through ModData.SaveCH, and RefreshAll calls Display before LoadData so headers and rows are
 * rebuilt together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Radio.Model;

namespace Radio
{
    public class FrmChannel : Form
    {
        /// <summary>
        /// Row and column of the cell being edited; EditGrid sets them and both Validated handlers
        /// read them to know where the result goes.
        /// </summary>
        private int curRow;
        private int curCol;
        private string strBak = null;       // 用来记录编辑前的内容

        private IContainer components;
        /// <summary>
        /// Overlay editor for the receive (column 0) and transmit (column 1) frequency cells.
        /// </summary>
        private TextBox txtInput;
        /// <summary>
        /// Overlay editor for columns 2 to 9; it is refilled with the matching item list each time
        /// it is shown.
        /// </summary>
        private ComboBox cboInput;
        private DataGridView gridData;

        public FrmChannel()
        {
            InitializeComponent();

            // Left clicks and Enter in the grid both open an overlay editor; the grid itself is
            // read-only and only edited programmatically.
            gridData.CellMouseClick += new DataGridViewCellMouseEventHandler(this.GridData_CellMouseClick);
            gridData.KeyDown += new KeyEventHandler(this.GridData_KeyDown);

            txtInput.KeyPress += new KeyPressEventHandler(this.TxtInput_KeyPress);
            // Validated fires when focus leaves the overlay, so moving focus back to the grid is
            // what commits an edit.
            txtInput.Validated += new EventHandler(this.TxtInput_Validated);
            // 允许输入的最大长度,MT5711全频段的输入为080.00000
                txtInput.MaxLength = 10;
            // 输入框中的文本居中
            txtInput.TextAlign = HorizontalAlignment.Center;

            // The combo box uses the same commit path as the text box: Validated writes the result
            // and KeyPress filters keys.
            cboInput.Validated += new EventHandler(this.CboInput_Validated);
            cboInput.KeyPress += new KeyPressEventHandler(this.CboInput_KeyPress);

            gridData.SuspendLayout();
            // 行的列头
            gridData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 列头高度
            gridData.ColumnHeadersHeight = 28;
            // 可以放大列头的高度（主要用于可以显示3行）
            gridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // 列的行头
            gridData.RowHeadersWidth = 58;
            gridData.RowHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            // 设置单元格的内容为中心显示
            gridData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Overlays are placed in form coordinates, so they must be hidden when the grid
            // scrolls.
            gridData.Scroll += new ScrollEventHandler(this.GridData_Scroll);

            // 清除已有的列
            gridData.Columns.Clear();
            // 定义表格的列（10个列）
            for (int col = 0; col < 10; col++)
            {
                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                // 所有的列均不接受用户的排序
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Every column starts 84 pixels wide; column 8 is widened just below.
                column.Width = 84;
                gridData.Columns.Add(column);
            }
            // 信道的宽度
            gridData.Columns[8].Width = 116;

            gridData.ResumeLayout();
        }

        // 清除信道显示
        internal void ClearCH()
        {
            // Blanks every cell but keeps the rows, so the row count and channel numbers in the
            // row headers stay the same.
            for (int row = 0; row < gridData.Rows.Count; row++)
            {
                for (int col = 0; col < gridData.Columns.Count; col++)
                {
                    gridData[col, row].Value = "";
                }
            }
        }

        // 更新收发亚音色码显示内容（厂家定制）
        internal void UpdateCdcssMode()
        {
        }

        /// <summary>
        /// Accepts only keys that can build a tone entry: a number such as 67.0, or a code such as
        /// D023N or D023I. Any other key is marked handled so it never reaches the box.
        /// </summary>
        private void CboInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 若是回车符表示输入完毕
            if (e.KeyChar == '\r')
            {
                gridData.Focus();
                return;
            }

            // 若是取消符表示取消输入
            if (e.KeyChar == '\x1b')
            {
                // Escape puts back the text the cell had before editing began.
                cboInput.Text = this.strBak;
                return;
            }

            // Backspace键
            if (e.KeyChar == '\b')
            {
                return;
            }

            // 小数点（第一个字符不能是小数点，数字0-9之后可以是小数点）
            if (e.KeyChar == '.' && cboInput.Text.Length > 0 && cboInput.Text.IndexOf('D') < 0)
            {
                return;
            }

            // 数字（数字亚音只能输入0-7）
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                // When the text starts with D, the digits 8 and 9 are rejected, so D codes take
                // only the digits 0 to 7.
                if (e.KeyChar > '7' && cboInput.Text.IndexOf('D') == 0)
                {
                    e.Handled = true;
                }
                return;
            }

            // 转换成大写
            if (e.KeyChar == 'd' || e.KeyChar == 'n' || e.KeyChar == 'i')
            {
                // Subtracting 0x20 turns an ASCII lower-case letter into its upper-case form, e.g.
                // 'd' (0x64) becomes 'D' (0x44).
                e.KeyChar = (Char)(e.KeyChar - 0x20);
            }

            // 大写D
            if (e.KeyChar == 'D' && cboInput.SelectionLength == cboInput.Text.Length)
            {
                return;
            }
            if (e.KeyChar == 'D' && cboInput.Text.Length == 0)
            {
                return;
            }

            // 大写N或I
            if (e.KeyChar == 'N' || e.KeyChar == 'I')
            {
                if (cboInput.Text.Length == 4)
                {
                    return;
                }
            }
            e.Handled = true;
        }

        private void CboInput_Validated(object sender, EventArgs e)
        {
            // If the combo box is already hidden (for example by scrolling or by an earlier pass),
            // nothing is written back, so that edit is dropped.
            if (!cboInput.Visible)
            {
                return;
            }

            // 保存收发亚音内容
            cboInput.Visible = false;
            string strTemp = cboInput.Text;
            // Unchanged text leaves the cell as it was.
            if (strTemp.Equals(this.strBak))
            {
                return;
            }

            // 检测亚音是否合法
            string CdcssMode = strTemp;
            // Only the two tone columns are parsed; for other columns the chosen list item is
            // stored as it is. Blank tone text becomes the first QtDqtCode entry.
            if (curCol == 2 || curCol == 3)
            {
                CdcssMode = MemoryChannel.QtDqtCode[0];
                try
                {
                    if (strTemp.Length > 0)
                    {
                        char cCodeFirstAlpha = strTemp.ToCharArray()[0];
                        // 数字码
                        if (cCodeFirstAlpha == 'D' || cCodeFirstAlpha == 'd')
                        {
                            // Conversion.Val reads leading digits and stops at the first character
                            // it cannot use, so D999N gives 999, which is then capped to 777 and
                            // stored as D777N.
                            double fTemp = Conversion.Val(strTemp.Substring(1));
                            if (fTemp > 777)
                            {
                                fTemp = 777;
                            }

                            // The fifth character decides the suffix: D754I keeps I, and anything
                            // else, including a bare D23, ends in N (D023N).
                            if (strTemp.Length >= 5 && strTemp.Substring(4, 1).Equals("I"))
                            {
                                CdcssMode = string.Format("D{0:000}I", fTemp);
                            }
                            else
                            {
                                CdcssMode = string.Format("D{0:000}N", fTemp);
                            }
                        }
                        // 模拟码
                        else if (cCodeFirstAlpha >= '0' && cCodeFirstAlpha <= '9')
                        {
                            // Numeric tones are clamped to 60 to 259.9 and kept to one decimal
                            // place: 5 becomes 60.0, 300 becomes 259.9 and 67 becomes 67.0.
                            double fQT = Conversion.Val(strTemp);
                            if (fQT < 60)
                            {
                                fQT = 60;
                            }
                            else if (fQT > 259.9)
                            {
                                fQT = 259.9;
                            }
                            CdcssMode = string.Format("{0:0.0}", fQT);
                        }
                    }
                }
                catch
                {
                    // If parsing throws, the method returns and the cell keeps its old value.
                    return;
                }

                // 亚音重复的处理
                if (curCol == 2 && gridData[2, curRow].Value.Equals(MemoryChannel.QtDqtCode[0])
                               && gridData[3, curRow].Value.Equals(MemoryChannel.QtDqtCode[0]))
                {
                    gridData[3, curRow].Value = CdcssMode;
                }
            }
            gridData[curCol, curRow].Value = CdcssMode;

            // 亚音方向"TSQ"的处理（非法值）
            if (gridData[2, curRow].Value.Equals(Common.dictLang["1341"]))
            {
                gridData[2, curRow].Value = Common.dictLang["1028"];
            }
            if (gridData[3, curRow].Value.Equals(Common.dictLang["1341"]))
            {
                gridData[3, curRow].Value = Common.dictLang["1028"];
            }

            gridData.Focus();
        }

        /// <summary>
        /// Lets through only digits, the decimal point and Backspace; MaxLength limits the text to
        /// 10 characters.
        /// </summary>
        private void TxtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 输入完毕
            if (e.KeyChar == '\r')
            {
                // Enter moves focus to the grid, which commits the edit through
                // TxtInput_Validated. The key then falls through to e.Handled, so no line break
                // goes into the multiline box.
                gridData.Focus();
            }

            // 取消输入
            if (e.KeyChar == '\x1b')
            {
                // Escape restores the old text and is then marked handled like any other rejected
                // key.
                txtInput.Text = this.strBak;
            }

            // 小数点和BS键
            if (e.KeyChar == '.' || e.KeyChar == '\b')
            {
                return;
            }

            // 0-9数字
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                return;
            }

            // 小数点
            if (e.KeyChar == '.')
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Commits a frequency edit. Clearing column 0 deletes the whole channel, and a first entry
        /// in column 0 fills in defaults for the rest of the row.
        /// </summary>
        private void TxtInput_Validated(object sender, EventArgs e)
        {
            if (!txtInput.Visible)
            {
                return;
            }

            txtInput.Visible = false;
            string strTemp = txtInput.Text;

            // 没有进行任何修改
            if (strTemp.Equals(this.strBak))
            {
                return;
            }

            // 第一列是接收频率
            if (curCol == 0)
            {
                // 空文本:删除信道
                if (string.IsNullOrEmpty(strTemp))
                {
                    // Blank receive frequency: columns 1 to 9 are blanked here and column 0 is
                    // blanked by the common write below.
                    for (int col = 1; col < 10; col++)
                    {
                        gridData[col, curRow].Value = "";
                    }
                }
                else
                {
                    // 检测并调整是否合法
                    strTemp = MemoryChannel.AdjustFreq(strTemp);

                    // 第一次设置本信道，则需要对发送频率/亚音(收)/亚音(收发)/扫描/功率/带宽/清晰度/群组/解码进行初始化
                    if ("".Equals(gridData[2, curRow].FormattedValue))
                    {
                        gridData[1, curRow].Value = strTemp;

                        gridData[2, curRow].Value = MemoryChannel.QtDqtCode[0];
                        gridData[3, curRow].Value = MemoryChannel.QtDqtCode[0];
                        gridData[6, curRow].Value = MemoryChannel.ScanItems[1];
                        gridData[4, curRow].Value = MemoryChannel.PowerItems[1];
                        gridData[5, curRow].Value = MemoryChannel.WideItems[1];
                        gridData[7, curRow].Value = MemoryChannel.BclItems[0];

                        gridData[8, curRow].Value = MemoryChannel.DialItems[0];
                        gridData[9, curRow].Value = MemoryChannel.CommonItems[0];
                    }
                }
            }
            else if (curCol == 1)
            {
                // 空文本:删除相应的记录
                if (string.IsNullOrEmpty(strTemp))
                {
                    // Blank transmit frequency: the transmit tone in column 3 is also blanked,
                    // since EditGrid will not open column 3 while column 1 is blank.
                    gridData[3, curRow].Value = "";
                }
                else
                {
                    // 检测并调整是否合法
                    strTemp = MemoryChannel.AdjustFreq(strTemp);

                    // 第一次设置本信道，则需要对收发亚音(发)进行初始化
                    if ("".Equals(gridData[3, curRow].FormattedValue))
                    {
                        gridData[3, curRow].Value = MemoryChannel.QtDqtCode[0];
                    }
                }
            }

            // 保存输入的值
            gridData[curCol, curRow].Value = strTemp;

            // 亚音方向"TSQ"的处理(非法值)
            if (gridData[2, curRow].Value.Equals(Common.dictLang["1341"]))
            {
                gridData[2, curRow].Value = Common.dictLang["1028"];
            }
            if (gridData[3, curRow].Value.Equals(Common.dictLang["1341"]))
            {
                gridData[3, curRow].Value = Common.dictLang["1028"];
            }

            gridData.Focus();
        }

        private void GridData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 判断是否是鼠标左键
            if (e.Button != MouseButtons.Left)
            {
                // Right and middle clicks only move the selection without opening an editor.
                return;
            }
            EditGrid();
        }

        private void GridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Handled stops the grid from also moving to the next row on Enter.
                e.Handled = true;
                EditGrid();
            }
        }

        /*** 功能描述：滚动时隐藏输入控件 ***/
        private void GridData_Scroll(object sender, ScrollEventArgs e)
        {
            if (txtInput.Visible)
            {
                // An edit hidden this way is not committed, because both Validated handlers return
                // at once when their control is invisible.
                txtInput.Hide();
            }
            if (cboInput.Visible)
            {
                cboInput.Hide();
            }
        }

        /*** 功能描述：编辑一个单元格 ***/
        private void EditGrid()
        {
            // 不允许被编辑的字段
            if (gridData.CurrentCell.Style.BackColor == Color.SlateGray)
            {
                return;
            }

            // 获得当前的单元格及其宽度
            curRow = gridData.CurrentCell.RowIndex;
            curCol = gridData.CurrentCell.ColumnIndex;

            // 必须是有效的单元
            if (curRow < 0)
            {
                return;
            }
            if (curCol < 0)
            {
                return;
            }

            // 接收频率空，不能编辑第2-10列
            if (curCol != 0 && "".Equals(gridData[0, curRow].FormattedValue))
            {
                curCol = 0;
            }

            // 发送频率空，不能编辑第4列
            if (curCol == 3 && "".Equals(gridData[1, curRow].FormattedValue))
            {
                curCol = 1;
            }

            // 重新选中编辑的单元格
            gridData.CurrentCell = gridData[curCol, curRow];
            // With cutOverflow true, a cell that is scrolled out of view gives a zero-sized
            // rectangle, and no editor is opened.
            System.Drawing.Rectangle selectRect = gridData.GetCellDisplayRectangle(curCol, curRow, true);
            if (selectRect.Size.Width == 0 || selectRect.Size.Height == 0)
            {
                return;
            }

            // 接收频率和发送频率用文本框实现
            strBak = gridData.CurrentCell.FormattedValue.ToString();
            if (curCol == 0 || curCol == 1)
            {
                // The overlays are children of the form, not of the grid, so the grid's offset is
                // added to the cell rectangle.
                txtInput.Left = selectRect.Left + gridData.Left;
                txtInput.Top = selectRect.Top + gridData.Top;
                txtInput.Size = new System.Drawing.Size(selectRect.Width, selectRect.Height);
                txtInput.Text = strBak;
                // 允许输入的最大长度,MT5711全频段的输入为080.00000
                txtInput.MaxLength = 10;
                txtInput.Visible = true;
                txtInput.Focus();
                txtInput.SelectAll();
            }
            // 亚音/亚音(收发)/功率/带宽/扫描/清晰度/群组/解码用下拉列表实现
            else
            {
                cboInput.Left = selectRect.Left + gridData.Left;
                cboInput.Top = selectRect.Top + gridData.Top;
                cboInput.Size = new Size(selectRect.Width, selectRect.Height);
                cboInput.DropDownWidth = selectRect.Width;

                cboInput.Items.Clear();
                // The style is reset to a fixed list each time, and only the tone columns switch
                // to free typing, so a style set for a tone cell does not carry over.
                cboInput.DropDownStyle = ComboBoxStyle.DropDownList;
                switch (curCol)
                {
                    case 2:
                    case 3:
                        cboInput.Items.AddRange(MemoryChannel.QtDqtCode);
                        cboInput.DropDownStyle = ComboBoxStyle.DropDown;
                        // Five characters fit both forms a tone can take, such as D023N or 259.9.
                        cboInput.MaxLength = 5;      // DXXXN|60.0
                        break;
                    case 4:
                        cboInput.Items.AddRange(MemoryChannel.PowerItems);
                        break;
                    case 5:
                        cboInput.Items.AddRange(MemoryChannel.WideItems);
                        break;
                    case 6:
                        cboInput.Items.AddRange(MemoryChannel.ScanItems);
                        break;
                    case 7:
                        cboInput.Items.AddRange(MemoryChannel.BclItems);
                        break;
                    case 8:
                        cboInput.Items.AddRange(MemoryChannel.ScrbGroupItems);
                        break;
                    // The default case covers column 9, the last column.
                    default:
                        cboInput.Items.AddRange(MemoryChannel.CommonItems);
                        break;
                }
                // For fixed-list columns, setting Text selects the matching item; text not found
                // in the list leaves no item selected.
                cboInput.Text = this.strBak;
                cboInput.Visible = true;
                cboInput.BringToFront();
                cboInput.Focus();
            }
        }

        internal void Display()
        {
            // Column headers come from dictLang, so calling this again after the language changes
            // relabels the grid.
            gridData.SuspendLayout();
            gridData.Columns[0].HeaderText = Common.dictLang["1100"];// "接收频率";
            gridData.Columns[1].HeaderText = Common.dictLang["1101"];// "发送频率";
            gridData.Columns[2].HeaderText = Common.dictLang["1102"];// "亚音(接收)";
            gridData.Columns[3].HeaderText = Common.dictLang["1103"];// "亚音(收发)";
            gridData.Columns[4].HeaderText = Common.dictLang["1106"];// "功率";
            gridData.Columns[5].HeaderText = Common.dictLang["1105"];// "带宽";
            gridData.Columns[6].HeaderText = Common.dictLang["1107"];// "扫描";
            gridData.Columns[7].HeaderText = Common.dictLang["1104"];// "清晰度";
            gridData.Columns[8].HeaderText = Common.dictLang["1110"];// "群组";
            gridData.Columns[9].HeaderText = Common.dictLang["1109"];// "解码"
            gridData.ResumeLayout();
        }

        internal void LoadData()
        {
            // 增加新行
            gridData.SuspendLayout();
            // Rows are rebuilt from scratch, one for each of MemoryChannel.RowCount channels; the
            // grid does not let users add or delete rows.
            gridData.Rows.Clear();
            for (int row = 0; row < MemoryChannel.RowCount; row++)
            {
                DataGridViewRow datarow = new DataGridViewRow();
                datarow.HeaderCell.Value = (row + 1).ToString();          // 信道号从1开始
                gridData.Rows.Add(datarow);
            }
            // 读取记录
            for (int row = 0; row < MemoryChannel.RowCount; row++)
            {
                MemoryChannel ch = ModData.LoadCH(row);
                // Grid columns map to channel fields in this order: 0 RxFreq, 1 TxFreq, 2 Dec, 3
                // Enc, 4 Power, 5 Wide, 6 Scan, 7 Bcl, 8 ScrbGroup, 9 Compander; SaveData uses the
                // same map.
                gridData[0, row].Value = ch.RxFreq;
                gridData[1, row].Value = ch.TxFreq;
                gridData[2, row].Value = ch.Dec;
                gridData[3, row].Value = ch.Enc;
                gridData[6, row].Value = ch.Scan;
                gridData[4, row].Value = ch.Power;
                gridData[5, row].Value = ch.Wide;
                gridData[7, row].Value = ch.Bcl;
                gridData[8, row].Value = ch.ScrbGroup;
                gridData[9, row].Value = ch.Compander;
            }
            gridData.ResumeLayout();
        }

        internal void SaveData()
        {
            // 结束正在编辑的状态
            gridData.Focus();

            // 保存记录
            for (int row = 0; row < MemoryChannel.RowCount; row++)
            {
                MemoryChannel ch = new MemoryChannel();
                // Each row, blank or not, is read as the FormattedValue string of its cells and
                // saved through ModData.SaveCH under the same row index.
                ch.RxFreq = gridData[0, row].FormattedValue.ToString();
                ch.TxFreq = gridData[1, row].FormattedValue.ToString();
                ch.Dec = gridData[2, row].FormattedValue.ToString();
                ch.Enc = gridData[3, row].FormattedValue.ToString();
                ch.Power = gridData[4, row].FormattedValue.ToString();
                ch.Wide = gridData[5, row].FormattedValue.ToString();
                ch.Scan = gridData[6, row].FormattedValue.ToString();
                ch.Bcl = gridData[7, row].FormattedValue.ToString();
                ch.ScrbGroup = gridData[8, row].FormattedValue.ToString();
                ch.Compander = gridData[9, row].FormattedValue.ToString();
                ModData.SaveCH(row, ch);
            }
        }

        internal void RefreshAll()
        {
            // Headers are set first, then every row is rebuilt and reloaded from ModData.
            Display();
            LoadData();
        }

        internal void TransferFocus()
        {
            // Moving focus to the grid also commits any edit still open in an overlay.
            gridData.Focus();
        }

        /*** 功能描述：资源释放 ***/
        protected override void Dispose( bool disposing )
        {
            // The base Form.Dispose still runs when components is null.
            if( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /*** 功能描述：使用Visual Studio.NET Windows窗体创建的代码 ***/
        private void InitializeComponent()
		{
            this.gridData = new System.Windows.Forms.DataGridView();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.cboInput = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.SuspendLayout();
            // 
            // gridData
            // 
            this.gridData.AllowUserToAddRows = false;
            this.gridData.AllowUserToDeleteRows = false;
            this.gridData.BackgroundColor = System.Drawing.Color.White;
            this.gridData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridData.Location = new System.Drawing.Point(10, 6);
            this.gridData.MultiSelect = false;
            this.gridData.Name = "gridData";
            this.gridData.ReadOnly = true;
            this.gridData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gridData.RowTemplate.Height = 23;
            this.gridData.Size = new System.Drawing.Size(780, 507);
            this.gridData.TabIndex = 0;
            // 
            // txtInput
            // 
            this.txtInput.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.Location = new System.Drawing.Point(138, 104);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(124, 34);
            this.txtInput.TabIndex = 9;
            this.txtInput.TabStop = false;
            this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtInput.Visible = false;
            // 
            // cboInput
            // 
            this.cboInput.DropDownHeight = 120;
            this.cboInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInput.DropDownWidth = 120;
            this.cboInput.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cboInput.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInput.FormattingEnabled = true;
            this.cboInput.IntegralHeight = false;
            this.cboInput.ItemHeight = 14;
            this.cboInput.Location = new System.Drawing.Point(384, 86);
            this.cboInput.Name = "cboInput";
            this.cboInput.Size = new System.Drawing.Size(120, 22);
            this.cboInput.TabIndex = 10;
            this.cboInput.TabStop = false;
            this.cboInput.Visible = false;
            // 
            // FrmChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 525);
            this.Controls.Add(this.cboInput);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.gridData);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmChannel";
            this.Padding = new System.Windows.Forms.Padding(10, 6, 10, 12);
            this.Text = "FrmChannel";
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
