/*
 * Runs a dialog that adds or edits one bed of a nursing unit, together with the extra charge items
 * attached to it. The form gathers input and hands loading, item lookup, saving and attach
 * deletion to a clsCtlNursUnitBedInfo controller. Which constructor runs sets the mode: the
 * nurse-unit constructor leaves m_strBedID empty, so Load fills add-mode defaults, while the
 * bed-ID constructor makes Load fetch that bed. In the attach grid, finishing an edit of the item
 * code looks items up. One match is written straight into the row; several appear in a floating
 * list, and a pick goes to the row saved in m_intEditRow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Bed.Dict.Gui
{
    public partial class frmNurseUnitBedInfo : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
      /// <summary>
      /// Gets the same nurse-unit ID as m_strNurseunitID in the add-mode constructor; in edit mode
      /// it stays null.
      /// </summary>
      internal string    m_strAreaID = null;
        /// <summary>
        /// 护理单元ID
        /// </summary>
        internal string m_strNurseunitID = null;
        /// <summary>
        /// An empty string here is what tells Load to run in add mode, so the add constructor
        /// relies on this initial value.
        /// </summary>
        internal string m_strBedID = "";
        internal string m_strDefaultDeptID = "";
       internal jalmeDor.Ipd.ValueObject.clsT_BSE_DEPTDESC_VO[] m_objDeptArr;

       /// <summary>
       /// 主界面
       /// </summary>
       /// <param name="p_strNurseunitID">护理单元ID</param>
        public frmNurseUnitBedInfo(string p_strNurseunitID)
        {
            // InitializeComponent must run before the LostFocus hookup below, because
            // m_txtCODE_CHR only exists after it.
            InitializeComponent();
            this.m_strNurseunitID = p_strNurseunitID;
            this.m_strAreaID = p_strNurseunitID;
            #region ListView
            // The charge-item popup is built in code rather than in the designer; it is placed on
            // groupBox1 only when a lookup returns several matches.
            this.lsvChargeItemInfo = new ListView();
            this.lsvChargeItemInfo.Font=new Font("微软雅黑",9.75F);
            this.lsvChargeItemInfo.DoubleClick += new EventHandler(lsvChargeItemInfo_DoubleClick);
            this.lsvChargeItemInfo.KeyDown += new KeyEventHandler(lsvChargeItemInfo_KeyDown);
            this.lsvChargeItemInfo.Leave += new EventHandler(lsvChargeItemInfo_Leave);
            #endregion
            // One 100 ms tick delays opening a combo box's drop-down until after its Enter event
            // has returned.
            this.m_timer = new Timer();
            this.m_timer.Interval = 100;
            this.m_timer.Tick += new EventHandler(m_timer_Tick);

            m_txtCODE_CHR.LostFocus += new EventHandler(M_txtCODE_CHR_LostFocus);
        }

        /// <summary>
        /// 修改病床
        /// </summary>
        public frmNurseUnitBedInfo(string p_strBedID, string p_null)
        {
            InitializeComponent();
            // m_strNurseunitID is left null on this path, so Load takes the edit branch and asks
            // the controller for the bed by this ID.
            this.m_strBedID = p_strBedID;
            #region ListView
            this.lsvChargeItemInfo = new ListView();
            this.lsvChargeItemInfo.DoubleClick += new EventHandler(lsvChargeItemInfo_DoubleClick);
            this.lsvChargeItemInfo.KeyDown += new KeyEventHandler(lsvChargeItemInfo_KeyDown);
            this.lsvChargeItemInfo.Leave += new EventHandler(lsvChargeItemInfo_Leave);
            #endregion
            this.m_timer = new Timer();
            this.m_timer.Interval = 100;
            this.m_timer.Tick += new EventHandler(m_timer_Tick);

            m_txtCODE_CHR.LostFocus += new EventHandler(M_txtCODE_CHR_LostFocus);
        }

        /// <summary>
        /// 当输入的值帮迅好给排序号赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void M_txtCODE_CHR_LostFocus(object sender, System.EventArgs e)
        {
            // Copies the bed code into the sort number only when the whole text parses as an
            // Int32, for example "007" becomes "7" and " 12" becomes "12". A code such as "A12",
            // or one too large for Int32, leaves the sort number unchanged.
            int iParse;
            if (Int32.TryParse(this.m_txtCODE_CHR.Text, out iParse))
            {
                this.m_txtBedNO.Text = iParse.ToString();
            }
        }

        #region Helper Functions
        public override void CreateController()
        {
            // Every handler below casts objController to clsCtlNursUnitBedInfo, so it must be this
            // type.
            this.objController = new jalmeDor.Ipd.Bed.Dict.Gui.clsCtlNursUnitBedInfo();
            this.objController.Set_GUI_ApperanceEx(this);
        }
        #endregion

        #region Event Handlers
        private void frmNurseUnitBedInfo_Load(object sender, System.EventArgs e)
        {
            // Enter in these two item-selector boxes is mapped to tab navigation by the base form.
            Control[] objControl = { this.m_txtBedMoney, this.m_txtAirCondistionMoney };
            base.m_mthSetEnter2Tab(objControl);
            // Index 3 is the last search type, "用户编码".
            this.m_cboSearchType.SelectedIndex = 3;
            if (this.m_strBedID != "")
            {
                ((clsCtlNursUnitBedInfo)this.objController).m_mthSetBedInfo(this.m_strBedID);
            }
            else
            {
                // Add-mode defaults: status index 1 ("空床"), sex index 2 ("不限") and category index
                // 1 ("开放"). The status box is disabled, so the user cannot change its value here.
                this.m_cboSTATUS_INT.SelectedIndex = 1;
                this.m_cboSEX_INT.SelectedIndex = 2;
                this.m_cboCATEGORY_INT.SelectedIndex = 1;
            
                ((clsCtlNursUnitBedInfo)objController).m_mthGetDeptArrByNurseUnitID(this.m_strNurseunitID);
            }
            ((clsCtlNursUnitBedInfo)this.objController).m_mthInitData();
		}

        /// <summary>
        /// The combo box that last raised Enter. The timer tick reads it, and the field is never
        /// cleared.
        /// </summary>
        ComboBox m_comBox = null;
        private void m_cboInpatientNoType_Enter(object sender, System.EventArgs e)
        {
            // The same handler serves all four combo boxes wired to it, so sender decides which
            // one drops down.
            this.m_comBox = (ComboBox)sender;
            this.m_timer.Start();
        }

        private void m_timer_Tick(object sender, System.EventArgs e)
        {
            // Stops first so each Enter opens the list only once; the DroppedDown check skips
            // boxes that are already open.
            m_timer.Stop();
            if (m_comBox != null && !m_comBox.DroppedDown)
            {
                m_comBox.DroppedDown = true;
            }
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            ((clsCtlNursUnitBedInfo)this.objController).m_mthSaveBedInfo();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel reports No to the caller; closing with Escape in the KeyDown handler sets no
            // result.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        #region ListView
        /// <summary>
        /// Row index saved when the multi-match popup is shown; the one-match path does not change
        /// it.
        /// </summary>
        private int m_intEditRow = 0;

        private void lsvChargeItemInfo_DoubleClick(object sender, System.EventArgs e)
        {
            // Nothing happens without a selection. SubItems 0 to 4 are read as code, name, pinyin
            // code, wubi code and price, the same order as the popup's column headers.
            if (this.lsvChargeItemInfo.SelectedItems.Count > 0)
            {
                // Targets the row whose item code was edited when the popup was shown.
                int iRow = this.m_intEditRow;

                this.m_dgvAttach.Rows[iRow].Cells["ITEMCODE_VCHR"].Value = this.lsvChargeItemInfo.SelectedItems[0].SubItems[0].Text;
                this.m_dgvAttach.Rows[iRow].Cells["ITEMNAME_VCHR"].Value = this.lsvChargeItemInfo.SelectedItems[0].SubItems[1].Text;
                this.m_dgvAttach.Rows[iRow].Cells["ITEMPYCODE_CHR"].Value = this.lsvChargeItemInfo.SelectedItems[0].SubItems[2].Text;
                this.m_dgvAttach.Rows[iRow].Cells["ITEMWBCODE_CHR"].Value = this.lsvChargeItemInfo.SelectedItems[0].SubItems[3].Text;
                this.m_dgvAttach.Rows[iRow].Cells["ITEMPRICE_MNY"].Value = this.lsvChargeItemInfo.SelectedItems[0].SubItems[4].Text;
                // The item ID comes from the Tag of the selected list item, which is cast to
                // clsChargeItem_VO.
                this.m_dgvAttach.Rows[iRow].Cells["ITEMID_CHR"].Value = ((ValueObject.clsChargeItem_VO)this.lsvChargeItemInfo.SelectedItems[0].Tag).m_strItemID;
                this.m_dgvAttach.Rows[iRow].Cells["CHARGEFLAG_INT"].Value = "0";
                this.m_dgvAttach.Rows[iRow].Cells["IFSTOP_INT"].Value = "0";
                this.m_dgvAttach.Rows[iRow].Cells["CREATEBY_CHR"].Value = this.LoginInfo.m_strEmpID;
                this.m_dgvAttach.Rows[iRow].Cells["CREATEDATE_DAT"].Value = DateTime.Now.ToString();
                this.m_dgvAttach.Rows[iRow].Cells["MODIFYBY_CHR"].Value = this.LoginInfo.m_strEmpID;
                this.m_dgvAttach.Rows[iRow].Cells["MODIFYDATE_DAT"].Value = DateTime.Now.ToString();
                // After the values are written, the popup hides and focus moves to the row's
                // leave-charge checkbox cell.
                this.lsvChargeItemInfo.Visible = false;
                this.m_dgvAttach.Focus();
                this.m_dgvAttach.Rows[iRow].Cells["CHARGEFLAG_INT"].Selected = true;
            }
        }

        void lsvChargeItemInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the double-click path; passing null is fine because that handler
                // never reads its arguments.
                this.lsvChargeItemInfo_DoubleClick(null, null);
            }
        }

        void lsvChargeItemInfo_Leave(object sender, System.EventArgs e)
        {
            // Moving focus anywhere else hides the popup without writing to the grid.
            this.lsvChargeItemInfo.Visible = false;
        }

        private void m_dgvAttach_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Only column index 1, ITEMCODE_VCHR, triggers a lookup; edits to any other cell do
            // nothing here.
            if (e.ColumnIndex != 1)
            {
                return;
            }
            this.ColumnCode = new ColumnHeader();
            ColumnCode.Text = "项目编号";
            ColumnCode.Width = 80;
            ColumnName = new ColumnHeader();
            ColumnName.Text = "项目名称";
            ColumnName.Width = 200;
            ColumnPYCode = new ColumnHeader();
            ColumnPYCode.Text = "拼音码";
            ColumnPYCode.Width = 120;
            ColumnWBCode = new ColumnHeader();
            ColumnWBCode.Text = "五笔码";
            ColumnWBCode.Width = 120;
            ColumnPrice = new ColumnHeader();
            ColumnPrice.Text = "价格";
            ColumnPrice.Width = 50;
            this.lsvChargeItemInfo.Size = new Size(600, 144);
            this.lsvChargeItemInfo.Columns.AddRange(new ColumnHeader[] { ColumnCode, ColumnName, ColumnPYCode, ColumnWBCode, ColumnPrice});
            this.lsvChargeItemInfo.View = View.Details;
            this.lsvChargeItemInfo.FullRowSelect = true;
            this.lsvChargeItemInfo.GridLines = true;

            // An emptied code cell ends the edit without a lookup.
            if (this.m_dgvAttach.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }
            ((clsCtlNursUnitBedInfo)this.objController).m_mthLoadChargeItem(this.m_dgvAttach.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            // After the lookup with the typed code, the popup's item count picks the case: zero,
            // exactly one, or several.
            if (this.lsvChargeItemInfo.Items.Count < 1)
            {
                // No match leaves the typed code in place and only selects the row.
                this.m_dgvAttach.Rows[e.RowIndex].Selected = true;
                return;
            }
            else
            {
                // A single match fills the row directly and also sets SEQ_INT to "0". Because
                // SEQ_INT is now non-null, CellBeginEdit locks this row's code cell afterwards.
                if (this.lsvChargeItemInfo.Items.Count == 1)
                {
                    this.lsvChargeItemInfo.Items[0].Selected = true;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["ITEMCODE_VCHR"].Value = this.lsvChargeItemInfo.Items[0].SubItems[0].Text;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["ITEMNAME_VCHR"].Value = this.lsvChargeItemInfo.Items[0].SubItems[1].Text;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["ITEMPYCODE_CHR"].Value = this.lsvChargeItemInfo.Items[0].SubItems[2].Text;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["ITEMWBCODE_CHR"].Value = this.lsvChargeItemInfo.Items[0].SubItems[3].Text;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["ITEMPRICE_MNY"].Value = this.lsvChargeItemInfo.Items[0].SubItems[4].Text;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["ITEMID_CHR"].Value = ((ValueObject.clsChargeItem_VO)this.lsvChargeItemInfo.Items[0].Tag).m_strItemID;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["CHARGEFLAG_INT"].Value = "0";
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["SEQ_INT"].Value = "0";
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["IFSTOP_INT"].Value = "0";
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["CREATEBY_CHR"].Value = this.LoginInfo.m_strEmpID;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["CREATEDATE_DAT"].Value = DateTime.Now;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["MODIFYBY_CHR"].Value = this.LoginInfo.m_strEmpID;
                    this.m_dgvAttach.Rows[e.RowIndex].Cells["MODIFYDATE_DAT"].Value = DateTime.Now;
                }
                else
                {
                    // The popup joins groupBox1, the grid's own parent, so the grid location plus
                    // the cell rectangle gives coordinates in that panel. For example, the grid at
                    // (20,245) and a cell with X 50 and Bottom 51 put the popup at (70,296), just
                    // under the cell.
                    this.groupBox1.Controls.Add(this.lsvChargeItemInfo);
                    int iStartX = this.m_dgvAttach.Location.X;
                    int iStartY = this.m_dgvAttach.Location.Y;
                    int iDotX = this.m_dgvAttach.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X;
                    int iDotY = this.m_dgvAttach.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Bottom;

                    this.lsvChargeItemInfo.Location = new Point(iStartX + iDotX, iStartY + iDotY);
                    // The first match is preselected, so pressing Enter at once picks it.
                    this.lsvChargeItemInfo.Items[0].Selected = true;
                    // Saved so that a later pick in the popup writes to the edited row, even if
                    // the grid selection changes first.
                    this.m_intEditRow = e.RowIndex;
                    this.lsvChargeItemInfo.Show();
                    this.lsvChargeItemInfo.BringToFront();
                    this.lsvChargeItemInfo.Focus();
                }
            }
        }
        #endregion

        private void m_dgvAttach_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            // Blocks editing the item code in any row whose SEQ_INT already holds a value. Rows
            // filled from the popup list get no SEQ_INT, so their code stays editable.
            if (e.ColumnIndex == 1)
            {
                if (this.m_dgvAttach.Rows[e.RowIndex].Cells["SEQ_INT"].Value != null)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Deletion and undo are both carried out by the controller; the form only forwards the
        /// menu clicks.
        /// </summary>
        private void m_smiDel_Click(object sender, System.EventArgs e)
        {
            ((clsCtlNursUnitBedInfo)this.objController).m_mthDelBedAttach();
        }

        private void m_tsmiUndoDel_Click(object sender, System.EventArgs e)
		{
			((clsCtlNursUnitBedInfo)this.objController).m_mthUndoDelBedAttach();
		}

        private void m_ctmsBedAttach_Opened(object sender, System.EventArgs e)
        {
           
        }

        private void m_ctmsBedAttach_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.m_dgvAttach.SelectedRows.Count <= 0 || this.m_dgvAttach.SelectedRows[0].Cells["IFSTOP_INT"].Value == null)
            {
                e.Cancel = true;
                return;
            }

            if (this.m_dgvAttach.SelectedRows[0].Cells["IFSTOP_INT"].Value.ToString() == "0")
            {
                this.m_ctmsBedAttach.Items[0].Enabled = true;
                this.m_ctmsBedAttach.Items[1].Enabled = false;
            }
            else
            {
                this.m_ctmsBedAttach.Items[0].Enabled = false;
                this.m_ctmsBedAttach.Items[1].Enabled = true;
            }
        }

        private void frmNurseUnitBedInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next field, Escape asks for confirmation before closing,
            // and F2 saves the same way the OK button does.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    base.m_mthSetKeyTab(e);
                    break;
                case Keys.Escape:
                    if (MessageBox.Show("是否确定退出", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        base.Close();
                    }
                    break;
                case Keys.F2:
                    cmdOK_Click(sender,e);
                    break;
            }
        }
        #endregion
    }
}
