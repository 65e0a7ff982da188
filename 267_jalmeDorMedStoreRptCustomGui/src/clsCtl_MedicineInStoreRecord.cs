/*
 * Controller for the in-store purchase record form. It loads medicines for the viewer's store and
 * shows a lookup popup, created once, beneath the medicine box. The picked medicine goes into that
 * box: its Text is for display and its Tag is the query key. The query reads the date and the Tag,
 * picks a filter mode, binds m_dtResult to the grid and sets the data-window header texts. Both
 * print methods reuse m_dtResult, so a query must run before them, and Set_GUI_Apperance must run
 * before anything that touches m_objViewer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Med.Control;

using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Store.Rpt.Custom.DclServices;

using jalmeDor.Base.Rpt.DclServices;
using jalmeDor.Base.Gui;
using jalmeDor.Base.DclServices;
using jalmeDor.Dao.Eop.RulePublic.VO;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    internal class clsCtl_MedicineInStoreRecord : clsController_Base
    {
        private frmMedicineInStoreRecord m_objViewer;
        /// <summary>
        /// Lookup popup, null until the first m_mthShowMedince call and reused on every later call.
        /// </summary>
        ctlQueryMedicintLeastElement m_ctlMedQuery;
        private clsDcl_MedicineInStoreRecord m_objDomain;
        /// <summary>
        /// Result of the latest query, shared by the query and both print methods; null until a
        /// query has run.
        /// </summary>
        public DataTable m_dtResult = null;
        public clsCtl_MedicineInStoreRecord()
            : base()
        {
            m_objDomain = new clsDcl_MedicineInStoreRecord();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form type is passed in.
            m_objViewer = ((frmMedicineInStoreRecord)frmMDI_Child_Base_in);
        }
        // 获取药品基本信息
        public void m_mthGetMedBaseInfo(out DataTable p_dtMedicine)
        {
            clsDcl_Public objPublic = new clsDcl_Public();
            // Fills the caller's table with base medicine rows for the viewer's store ID.
            objPublic.m_lngGetBaseMedicine(false, true, string.Empty, m_objViewer.m_strStoreId, out p_dtMedicine);
        }

        public void m_mthShowMedince(string p_strMedid)
        {
            // The popup is built and its three events subscribed only on the first call, so
            // handlers are not attached twice; later calls just show it, focus it and search
            // again.
            if (this.m_ctlMedQuery == null)
            {
                m_ctlMedQuery = new ctlQueryMedicintLeastElement(m_objViewer.m_dtMedicine);
                this.m_objViewer.Controls.Add(this.m_ctlMedQuery);
                // The popup keeps the box's X and sits three box heights lower, e.g. a box at Y=20
                // with height 21 puts the popup at Y=83.
                m_ctlMedQuery.Location = new Point(m_objViewer.m_txtMedicineId.Location.X,
                    m_objViewer.m_txtMedicineId.Location.Y + m_objViewer.m_txtMedicineId.Size.Height * 3);
                m_ctlMedQuery.ReturnInfo += new ReturnMedicineInfo(m_ctlMedQuery_ReturnInfo);
                m_ctlMedQuery.CancelResult += new MecicineCancelAndReturn(m_ctlMedQuery_CancelResult);
                m_ctlMedQuery.RefreshMedicine += new RefreshMedicineInfo(m_ctlMedQuery_RefreshMedicine);
            }
            m_ctlMedQuery.Visible = true;
            m_ctlMedQuery.BringToFront();
            m_ctlMedQuery.Focus();
            // Passes the typed text so the popup filters as soon as it appears.
            m_ctlMedQuery.m_mthSetSearchText(p_strMedid);
        }

        #region 药品列表事件
        internal void m_ctlMedQuery_RefreshMedicine()
        {
            // Reloads into the viewer's table and hands that same reference to the popup, so both
            // work from one list.
            m_mthGetMedBaseInfo(out m_objViewer.m_dtMedicine);
            m_ctlMedQuery.m_dtbMedicineInfo = m_objViewer.m_dtMedicine;
        }
        internal void m_ctlMedQuery_CancelResult()
        {
            // Focus returns to the medicine box before the popup hides, so typing continues there.
            m_objViewer.m_txtMedicineId.Focus();
            this.m_ctlMedQuery.Visible = false;
        }

        internal void m_ctlMedQuery_ReturnInfo(clsMS_MedicintLeastElement_VO objVO)
        {
            // In combine mode the box holds the medicine code as both Text and Tag. Otherwise it
            // shows tab-separated name, spec and manufacturer and keeps the internal ID in Tag.
            // The query reads only Tag.
            if (m_objViewer.m_rbtCombine.Checked)
            {
                m_objViewer.m_txtMedicineId.Text = objVO.m_strMedicineCode;
                m_objViewer.m_txtMedicineId.Tag = objVO.m_strMedicineCode;
            }
            else
            {
                m_objViewer.m_txtMedicineId.Text = objVO.m_strMedicineName + "\t" + objVO.m_strMedicineSpec + "\t" + objVO.m_strManufacturer;
                m_objViewer.m_txtMedicineId.Tag = objVO.m_strMedicineID;
            }

        }
        #endregion 药品列表事件

        public void m_mthMedicineInstoreRecord()
        {
            // Convert.ToDateTime throws FormatException if the picker text can't be parsed.
            DateTime dateInStore = Convert.ToDateTime(m_objViewer.m_dtmInStoreDate.Text);
            int rbtCheck = 0;
            string strMedCode = null;
            // A blank box means no medicine filter: strMedCode stays null and rbtCheck stays 0.
            // Text with a null Tag, that is typed but not picked from the popup, ends the method
            // without querying.
            if (!string.IsNullOrEmpty(m_objViewer.m_txtMedicineId.Text.Trim()))
            {
                if (m_objViewer.m_txtMedicineId.Tag == null)
                {
                    return;
                }
                strMedCode = m_objViewer.m_txtMedicineId.Tag.ToString();
                // Mode 2 means Tag holds a code (combine mode) and mode 1 means it holds an ID,
                // matching what m_ctlMedQuery_ReturnInfo stored.
                if (m_objViewer.m_rbtCombine.Checked)
                {
                    rbtCheck = 2;

                }
                else
                {
                    rbtCheck = 1;
                }
            }
            long lngQueryRes = m_objDomain.m_lngMedicineInStoreRecord(dateInStore, m_objViewer.m_strStoreId, strMedCode, rbtCheck, out m_dtResult);
            m_objViewer.m_dgvMedicine.AutoGenerateColumns = false;

            // The header texts are set before the result check, so they update even when nothing
            // is found.
            m_objViewer.m_dwcData.Modify("t_men.text='" + m_objViewer.LoginInfo.m_strEmpName + "'");
            m_objViewer.m_dwcData.Modify("t_title.text='" + m_objViewer.m_dtmInStoreDate.Text + "药品购进记录表'");

            // The grid is bound only for a positive return with at least one row; otherwise it is
            // cleared and a message box is shown.
            if (lngQueryRes > 0 && m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                m_objViewer.m_dgvMedicine.DataSource = m_dtResult;
                m_dtResult.Dispose();
            }
            else
            {
                m_objViewer.m_dgvMedicine.DataSource = null;
                MessageBox.Show("该时间段查询不到任何药品购进信息!", "药品购进记录查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        internal void m_mthPrint()
        {
            // EndEdit pushes pending cell edits into the bound table, and AcceptChanges then marks
            // every row unchanged before the table goes to the data window.
            m_objViewer.m_dgvMedicine.EndEdit();
            m_dtResult.AcceptChanges();
            m_objViewer.m_txtMedicineId.Focus();
            // Prints only when the grid has rows; the dialog variant below has no such check.
            if (m_objViewer.m_dgvMedicine.Rows.Count > 0)
            {
                m_objViewer.m_dwcData.Retrieve(m_dtResult);
                m_objViewer.m_dwcData.Print();
            }

        }
        internal void m_mthPrintDialog()
        {
            m_objViewer.m_dgvMedicine.EndEdit();
            m_dtResult.AcceptChanges();
            m_objViewer.m_txtMedicineId.Focus();
            m_objViewer.m_dwcData.Retrieve(m_dtResult);
            clsPublic.PrintDialog(m_objViewer.m_dwcData);
        }
    }
}
