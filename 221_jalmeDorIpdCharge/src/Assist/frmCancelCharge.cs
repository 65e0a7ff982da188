/*
 * Runs a modal refund-edit dialog: each chargeable item becomes a grid row in which the user types
 * a refund quantity, and the valid entries come back as an array. The constructor copies the
 * dictionary's values into a list. Load turns each list entry into a grid row and tags the row
 * with that entry. Confirm reads every row's edit cell, checks it against the row's tagged entry
 * and, if all rows pass, stores the results and sets DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Assist
{
    public class frmCancelCharge : Form
    {
        private List<clsCancelCharge_VO> m_glsCancelCharge;
        /// <summary>
        /// Stays null until a confirm succeeds; it can then be an empty array.
        /// </summary>
        public clsBihRefCharge_VO[] m_objRefResult;
        private IContainer components;
        private Panel panel1;
        private DataGridView dgvEdit;
        internal Button cmdCancel;
        internal Button cmdConfirm;
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colItemName;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colAmount;
        private DataGridViewTextBoxColumn colCancel;
        private DataGridViewTextBoxColumn colRemain;

        public frmCancelCharge()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the dictionary's values are kept, in its enumeration order, which becomes the row
        /// order.
        /// </summary>
        public frmCancelCharge(Dictionary<string, clsCancelCharge_VO> p_gDicTmp)
        {
            this.InitializeComponent();
            this.m_glsCancelCharge = new List<clsCancelCharge_VO>(p_gDicTmp.Values);
        }

        /// <summary>
        /// Both buttons have DialogResult None, so closing here leaves the form's result unset and
        /// m_objRefResult untouched.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdConfirm_Click(object sender, EventArgs e)
        {
            int rowCount = this.dgvEdit.Rows.Count;
            List<clsBihRefCharge_VO> list = new List<clsBihRefCharge_VO>(rowCount);
            clsCancelCharge_VO tag = null;
            decimal dclL = 0M;
            for (int index = 0; index < rowCount; index++)
            {
                // An empty cell parses as zero and the row is skipped. On a negative return the
                // validator has already shown its message, and nothing is stored.
                if (this.m_lngVerifyNum(this.dgvEdit.Rows[index].Cells["colCancel"].Value, out dclL) < 0L)
                {
                    return;
                }
                if (dclL != 0M)
                {
                    tag = this.dgvEdit.Rows[index].Tag as clsCancelCharge_VO;
                    // The limit is amount plus patch amount, with no Math.Abs applied. For
                    // example, amount 5 and patch -2 give a limit of 3, so entering 4 rejects that
                    // row.
                    if ((tag.m_dclAmount + tag.m_dclPatchAmount) < dclL)
                    {
                        MessageBox.Show("第" + Convert.ToString(index + 1) + "行，输入的数量大于当前剩余的数量！请重新输入。");
                        return;
                    }
                    clsBihRefCharge_VO item = new clsBihRefCharge_VO
                    {
                        PChargeID = tag.m_strPChargeID,
                        RefAmount = dclL,
                        m_strChargeItemName = tag.m_strChargeItemName
                    };
                    list.Add(item);
                }
            }
            list.TrimExcess();
            // If no row has a nonzero quantity, the user is asked to confirm. Answering Yes still
            // finishes with an empty array.
            if ((list.Count < 1) && (MessageBox.Show(this, "没有检测到需要退费的数据,是否继续?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                return;
            }
            this.m_objRefResult = list.ToArray();
            // On a modal form, setting DialogResult closes it.
            base.DialogResult = DialogResult.OK;
        }

        private void frmCancelCharge_Load(object sender, EventArgs e)
        {
            if (this.m_glsCancelCharge != null && this.m_glsCancelCharge.Count >= 1)
            {
                string[] values = null;
                int rowIndex = -1;
                for (int index = 0; index < this.m_glsCancelCharge.Count; index++)
                {
                    // The edit and remain columns both start at the absolute value of amount plus
                    // patch, so the default is to refund the whole remainder.
                    values = new string[] { Convert.ToString(index + 1), this.m_glsCancelCharge[index].m_strItemCode, this.m_glsCancelCharge[index].m_strChargeItemName, this.m_glsCancelCharge[index].m_dclUnitPrice.ToString("0.00"), this.m_glsCancelCharge[index].m_dclAmount.ToString(), Convert.ToString(Math.Abs((this.m_glsCancelCharge[index].m_dclAmount + this.m_glsCancelCharge[index].m_dclPatchAmount))), Convert.ToString(Math.Abs((this.m_glsCancelCharge[index].m_dclAmount + this.m_glsCancelCharge[index].m_dclPatchAmount))) };
                    rowIndex = this.dgvEdit.Rows.Add(values);
                    // The Tag lets confirm get back to the source entry after the user edits the
                    // row.
                    this.dgvEdit.Rows[rowIndex].Tag = this.m_glsCancelCharge[index];
                }
                // The count check above guarantees that row 0 exists.
                this.dgvEdit.CurrentCell = this.dgvEdit.Rows[0].Cells["colCancel"];
            }
        }

        /// <summary>
        /// Returns 1 for a value that is empty, zero or positive, and -1 after telling the user the
        /// text is not a number or is negative.
        /// </summary>
        private long m_lngVerifyNum(object objValues, out decimal dclResult)
        {
            dclResult = 0M;
            if (string.IsNullOrEmpty(objValues.ToString()))
            {
                dclResult = 0M;
                return 1L;
            }
            if (!decimal.TryParse(objValues.ToString(), out dclResult))
            {
                MessageBox.Show("请输入正确的数字!");
                return -1L;
            }
            if (dclResult < 0M)
            {
                MessageBox.Show("请输入正数!");
                return -1L;
            }
            return 1L;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle noStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle codeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle priceStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle amountStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cancelStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle remainStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCancelCharge));
            this.panel1 = new Panel();
            this.cmdCancel = new Button();
            this.cmdConfirm = new Button();
            this.dgvEdit = new DataGridView();
            this.colNo = new DataGridViewTextBoxColumn();
            this.colCode = new DataGridViewTextBoxColumn();
            this.colItemName = new DataGridViewTextBoxColumn();
            this.colPrice = new DataGridViewTextBoxColumn();
            this.colAmount = new DataGridViewTextBoxColumn();
            this.colCancel = new DataGridViewTextBoxColumn();
            this.colRemain = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dgvEdit).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.cmdConfirm);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 435);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(514, 40);
            this.panel1.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.cmdCancel.Cursor = Cursors.Hand;
            this.cmdCancel.DialogResult = DialogResult.None;
            this.cmdCancel.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmdCancel.Location = new Point(416, 2);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(81, 35);
            this.cmdCancel.TabIndex = 20;
            this.cmdCancel.Text = "取消(&C)";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // cmdConfirm
            // 
            this.cmdConfirm.BackColor = Color.FromArgb(0, 212, 208, 200);
            this.cmdConfirm.Cursor = Cursors.Hand;
            this.cmdConfirm.DialogResult = DialogResult.None;
            this.cmdConfirm.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmdConfirm.Location = new Point(315, 2);
            this.cmdConfirm.Name = "cmdConfirm";
            this.cmdConfirm.Size = new Size(81, 35);
            this.cmdConfirm.TabIndex = 0;
            this.cmdConfirm.Text = "确定(&O)";
            this.cmdConfirm.Click += new EventHandler(this.cmdConfirm_Click);
            // 
            // dgvEdit
            // 
            this.dgvEdit.AllowUserToAddRows = false;
            this.dgvEdit.AllowUserToDeleteRows = false;
            this.dgvEdit.BackgroundColor = Color.White;
            this.dgvEdit.BorderStyle = BorderStyle.Fixed3D;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvEdit.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvEdit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEdit.Columns.AddRange(new DataGridViewColumn[] { this.colNo, this.colCode, this.colItemName, this.colPrice, this.colAmount, this.colCancel, this.colRemain });
            this.dgvEdit.Dock = DockStyle.Fill;
            this.dgvEdit.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvEdit.Location = new Point(0, 0);
            this.dgvEdit.MultiSelect = false;
            this.dgvEdit.Name = "dgvEdit";
            this.dgvEdit.RowHeadersVisible = false;
            this.dgvEdit.RowTemplate.Height = 23;
            this.dgvEdit.Size = new Size(514, 435);
            this.dgvEdit.TabIndex = 1;
            // 
            // colNo
            // 
            noStyle.BackColor = SystemColors.Control;
            noStyle.ForeColor = Color.Black;
            noStyle.SelectionBackColor = SystemColors.Control;
            noStyle.SelectionForeColor = Color.Black;
            this.colNo.DefaultCellStyle = noStyle;
            this.colNo.HeaderText = "No.";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 30;
            // 
            // colCode
            // 
            codeStyle.BackColor = SystemColors.Control;
            codeStyle.ForeColor = Color.Black;
            codeStyle.SelectionBackColor = SystemColors.Control;
            codeStyle.SelectionForeColor = Color.Black;
            this.colCode.DefaultCellStyle = codeStyle;
            this.colCode.HeaderText = "项目代码";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colItemName
            // 
            itemNameStyle.BackColor = SystemColors.Control;
            itemNameStyle.ForeColor = Color.Black;
            itemNameStyle.SelectionBackColor = SystemColors.Control;
            itemNameStyle.SelectionForeColor = Color.Black;
            this.colItemName.DefaultCellStyle = itemNameStyle;
            this.colItemName.HeaderText = "项目名称";
            this.colItemName.Name = "colItemName";
            this.colItemName.ReadOnly = true;
            this.colItemName.Width = 170;
            // 
            // colPrice
            // 
            priceStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceStyle.BackColor = SystemColors.Control;
            priceStyle.ForeColor = Color.Black;
            priceStyle.SelectionBackColor = SystemColors.Control;
            priceStyle.SelectionForeColor = Color.Black;
            this.colPrice.DefaultCellStyle = priceStyle;
            this.colPrice.HeaderText = "单价";
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colPrice.Width = 50;
            // 
            // colAmount
            // 
            amountStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            amountStyle.BackColor = SystemColors.Control;
            amountStyle.ForeColor = Color.Black;
            amountStyle.SelectionBackColor = SystemColors.Control;
            amountStyle.SelectionForeColor = Color.Black;
            this.colAmount.DefaultCellStyle = amountStyle;
            this.colAmount.HeaderText = "数量";
            this.colAmount.Name = "colAmount";
            this.colAmount.ReadOnly = true;
            this.colAmount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colAmount.Width = 50;
            // 
            // colCancel
            // 
            cancelStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cancelStyle.BackColor = SystemColors.Info;
            cancelStyle.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            cancelStyle.SelectionBackColor = SystemColors.Info;
            cancelStyle.SelectionForeColor = Color.Black;
            this.colCancel.DefaultCellStyle = cancelStyle;
            this.colCancel.HeaderText = "编辑";
            this.colCancel.Name = "colCancel";
            this.colCancel.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCancel.Width = 50;
            // 
            // colRemain
            // 
            remainStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            remainStyle.BackColor = SystemColors.Control;
            remainStyle.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            remainStyle.ForeColor = Color.FromArgb(192, 0, 0);
            remainStyle.SelectionBackColor = SystemColors.Control;
            remainStyle.SelectionForeColor = Color.Black;
            this.colRemain.DefaultCellStyle = remainStyle;
            this.colRemain.HeaderText = "剩余";
            this.colRemain.Name = "colRemain";
            this.colRemain.ReadOnly = true;
            this.colRemain.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colRemain.Width = 50;
            // 
            // frmCancelCharge
            // 
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(514, 475);
            this.Controls.Add(this.dgvEdit);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCancelCharge";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "退费编辑";
            this.Load += new EventHandler(this.frmCancelCharge_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.dgvEdit).EndInit();
            this.ResumeLayout(false);
        }
    }
}
