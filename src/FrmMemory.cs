/*
 * Shows the bytes of ModData.dataBuffer as a 16-column hex grid and lets the user edit one byte at
 * a time. The grid is read-only, so EditGrid lays a hidden text box over the current cell and
 * saves its old text. TxtInput_Leave parses the entry as hex and writes it to both grid and
 * buffer, setting flagChanged when the byte differs. The address box jumps to a cell, then opens
 * it for editing. RefreshAll rebuilds the columns and then the rows, since LoadData fills cells by
 * column index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    ///     Summary description for FrmMemory.
    /// </summary>
    public class FrmMemory : Form
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components;

        /// <summary>
        /// Cell under edit, set by EditGrid and read by TxtInput_Leave to know where to write back.
        /// </summary>
        private int bakRow, bakCol;
        /// <summary>
        /// Cell text before editing, restored on Escape or when the entry does not parse as a byte.
        /// </summary>
        private string strBak;
        /// <summary>
        /// Set only when a stored byte really changes; nothing in this class resets it.
        /// </summary>
        public bool flagChanged;
        private TextBox txtAddr;
        private Label lblAddr;
        private Button btnClose;
        private TextBox txtInput;
        private DataGridView gridData;
        private Panel panel2;

        public FrmMemory()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            btnClose.Click += BtnClose_Click;
            gridData.CellMouseDoubleClick += GridData_CellMouseDoubleClick;
            gridData.KeyDown += GridData_KeyDown;
            txtInput.KeyPress += TxtInput_KeyPress;
            txtInput.Leave += TxtInput_Leave;
            // Two characters are enough for one byte in hex.
            txtInput.MaxLength = 2;
            txtInput.TextAlign = HorizontalAlignment.Center;
            txtAddr.Leave += TxtAddr_Leave;
            txtAddr.MaxLength = 4;
            // The address box shares the hex key filter, so Enter there moves focus to the grid,
            // which fires TxtAddr_Leave and opens the chosen cell.
            txtAddr.KeyPress += TxtInput_KeyPress;
            txtAddr.GotFocus += TxtAddr_GotFocus;
            RefreshAll();
            Shown += FrmMemory_Shown;
        }

        private void FrmMemory_Shown(object sender, EventArgs e)
        {
            txtAddr.Focus();
        }

        private void TxtAddr_GotFocus(object sender, EventArgs e)
        {
            // Selecting all lets a new address replace the old one as it is typed.
            txtAddr.SelectAll();
        }

        private void TxtAddr_Leave(object sender, EventArgs e)
        {
            //Calculate the address
            string strTmp = txtAddr.Text.PadLeft(4, '0');
            int row, col;
            if (!int.TryParse(strTmp.Substring(0, 3), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out row) ||
                !int.TryParse(strTmp.Substring(3, 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out col) ||
                row >= gridData.RowCount || col >= gridData.ColumnCount)
            {
                // Bad hex or an address past the grid is ignored without a message.
                return;
            }
            // CurrentCell must be set first, because EditGrid reads the cell from it.
            gridData.CurrentCell = gridData[col, row];
            EditGrid();
        }

        private void TxtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Moving focus away makes the active box lose focus, which commits the entry
                // through its Leave handler; the Enter key is then swallowed below.
                gridData.Focus();
            }
            if (e.KeyChar == 27)
            {
                // Escape puts back the saved text in the edit box, even when typed in the address
                // box.
                txtInput.Text = strBak;
            }
            if ((e.KeyChar == '.') || (e.KeyChar == 8))
            {
                // A '.' passes here but fails the hex parse in TxtInput_Leave, so that entry is
                // rejected.
                return;
            }
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                return;
            }
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {
                // Lowercase becomes uppercase by subtracting 32, e.g. 'b' (98) becomes 'B' (66),
                // and is then accepted below.
                e.KeyChar = (char)(e.KeyChar - 32);
            }
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
                return;
            }
            e.Handled = true;
        }

        private void TxtInput_Leave(object sender, EventArgs e)
        {
            txtInput.Visible = false;
            byte val;
            // Empty text fails here too, so clearing a cell keeps its old value.
            if (!byte.TryParse(txtInput.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val))
            {
                txtInput.Text = strBak;
                return;
            }
            // The cell shows the text as typed, e.g. "5" rather than "05", until LoadData runs
            // again.
            gridData[bakCol, bakRow].Value = txtInput.Text;
            //data updated!
            if (val != ModData.dataBuffer[bakRow * 16 + bakCol])
            {
                ModData.dataBuffer[bakRow * 16 + bakCol] = val;
                flagChanged = true;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void GridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking Enter handled stops the grid from moving to the next row before the edit
                // box opens.
                e.Handled = true;
                EditGrid();
            }
        }


        private void GridData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            EditGrid();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel2 = new Panel();
            txtAddr = new TextBox();
            lblAddr = new Label();
            btnClose = new Button();
            txtInput = new TextBox();
            gridData = new DataGridView();

            panel2.SuspendLayout();
            ((ISupportInitialize)(gridData)).BeginInit();
            SuspendLayout();
            panel2.Controls.Add(txtAddr);
            panel2.Controls.Add(lblAddr);
            panel2.Controls.Add(btnClose);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new Point(0, 378);
            panel2.Name = "panel2";
            panel2.Size = new Size(847, 69);
            panel2.TabIndex = 11;
            txtAddr.Location = new Point(121, 23);
            txtAddr.Name = "txtAddr";
            txtAddr.Size = new Size(100, 21);
            txtAddr.TabIndex = 5;
            txtAddr.Text = "0000";
            txtAddr.TextAlign = HorizontalAlignment.Center;
            lblAddr.AutoSize = true;
            lblAddr.FlatStyle = FlatStyle.System;
            lblAddr.Location = new Point(44, 26);
            lblAddr.Name = "lblAddr";
            lblAddr.Size = new Size(71, 12);
            lblAddr.TabIndex = 4;
            lblAddr.Text = "Address[0x]";
            btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnClose.FlatStyle = FlatStyle.System;
            btnClose.Location = new Point(707, 19);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(105, 27);
            btnClose.TabIndex = 3;
            btnClose.TabStop = false;
            btnClose.Text = "关闭";
            btnClose.UseVisualStyleBackColor = true;
            txtInput.Location = new Point(371, 35);
            txtInput.Multiline = true;
            txtInput.Name = "txtInput";
            txtInput.Size = new Size(124, 30);
            txtInput.TabIndex = 13;
            txtInput.TextAlign = HorizontalAlignment.Center;
            txtInput.Visible = false;
            gridData.AllowUserToAddRows = false;
            gridData.AllowUserToDeleteRows = false;
            gridData.BackgroundColor = Color.WhiteSmoke;
            gridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridData.Dock = DockStyle.Fill;
            gridData.Location = new Point(0, 0);
            gridData.Name = "gridData";
            gridData.ReadOnly = true;
            gridData.RowTemplate.Height = 23;
            gridData.Size = new Size(847, 378);
            gridData.TabIndex = 12;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(847, 447);
            Controls.Add(txtInput);
            Controls.Add(gridData);
            Controls.Add(panel2);
            Name = "FrmMemory";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Memory Map";
            TopMost = true;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)(gridData)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private void Display()
        {
            gridData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridData.ColumnHeadersHeight = 28;
            gridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            gridData.RowHeadersWidth = 58;
            gridData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Clearing first lets RefreshAll run more than once without adding columns.
            gridData.Columns.Clear();
            for (int i = 0; i < 16; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Width = 48;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = i.ToString("X");
                gridData.Columns.Add(column);
            }
        }

        private void LoadData()
        {
            int i = 0;
            int row = 0;
            gridData.Rows.Clear();
            DataGridViewRow dr = null;
            for (; i < ModData.dataBuffer.Length; i++)
            {
                // A new row starts every 16 bytes, headed by its row number in three hex digits,
                // e.g. index 0x120 starts row "012"; a short last row leaves its trailing cells
                // empty.
                if (i % 16 == 0)
                {
                    dr = new DataGridViewRow();
                    dr.HeaderCell.Value = (i / 16).ToString("X3"); //地址要加标题
                    row = gridData.Rows.Add(dr);
                }
                gridData[i % 16, row].Value = ModData.dataBuffer[i].ToString("X2");
            }
        }

        private void EditGrid()
        {
            bakRow = gridData.CurrentCell.RowIndex;
            bakCol = gridData.CurrentCell.ColumnIndex;
            // A negative index means there is no cell to edit.
            if (bakRow < 0)
            {
                return;
            }
            if (bakCol < 0)
            {
                return;
            }
            strBak = gridData.CurrentCell.FormattedValue.ToString();
            // The rectangle is relative to the grid, so the grid's offset is added because the
            // edit box belongs to the form.
            Rectangle rect = gridData.GetCellDisplayRectangle(bakCol, bakRow, true);
            txtInput.Left = rect.Left + gridData.Left;
            txtInput.Top = rect.Top + gridData.Top;
            txtInput.Size = new Size(rect.Width, rect.Height);
            txtInput.Text = strBak;
            txtInput.Visible = true;
            // Focus then select-all lets typing replace the old byte; the edit is committed when
            // the box loses focus.
            txtInput.Focus();
            txtInput.SelectAll();
        }


        public void RefreshAll()
        {
            //Display data
            Display();
            LoadData();
        }
    }
}
