/*
 * Keeps the department list of frmAnaAnaDept: it loads the list into a DataTable bound to
 * m_dgAnaDept, saves the name box as an insert or an update depending on the box's Tag, and
 * toggles a department's status. Each successful domain call is mirrored in the bound table.
 * m_mthGetAllAnaDeptInfo must have produced a non-null table before an insert, because the insert
 * path calls NewRow on it.
 */
using System;
using jalmeDor.Ana.ValueObject;
using System.Data;
namespace jalmeDor.Ana.Dict.Gui
{
    class clsCtl_AnaDept
    {
        private frmAnaAnaDept m_objViewer = null;
        private clsDcl_AnaDept m_objDomain = null;
        internal DataTable m_dtAnaDeptInfo = null;
        public clsCtl_AnaDept(frmAnaAnaDept p_objFrom)
        {
            m_objDomain = new clsDcl_AnaDept();
            m_objViewer = p_objFrom;
        }
        /// <summary>
        /// 检索所有记录
        /// </summary>
        internal void m_mthGetAllAnaDeptInfo()
        {
            long t_lngRes = 0;
            t_lngRes = m_objDomain.m_lngGetAllAnaDept(out m_dtAnaDeptInfo);
            // A null table leaves the grid unbound, while an empty table is still bound.
            if (m_dtAnaDeptInfo != null)
            { 
                m_objViewer.m_dgAnaDept.DataSource = m_dtAnaDeptInfo;
            }
        }
        /// <summary>
        /// 保存科室信息
        /// </summary>
        internal void m_mthSave()
        {
            jalmeDor.Ana.ValueObject.clsAnaDeptVO t_objAnaDeptVO = new clsAnaDeptVO();
            //赋值
            t_objAnaDeptVO.m_strAnaDeptname_vchr = m_objViewer.m_txtAnaDeptName.Text;
            long t_lngRes = 0;
            // A null Tag selects insert; any other Tag value selects an update of the selected
            // grid row.
            if (m_objViewer.m_txtAnaDeptName.Tag == null)//新增
            {
                t_lngRes = m_objDomain.m_lngInsertAnaDeptInfo(ref t_objAnaDeptVO);
                // Only a result above 0 adds the row, which takes the key the insert wrote back
                // into the ref VO. New departments start enabled with status 1.
                if (t_lngRes > 0)
                {
                    DataRow t_NewRow = this.m_dtAnaDeptInfo.NewRow();
                    t_NewRow["anadeptid_chr"] = t_objAnaDeptVO.m_strAnaDeptid_chr;
                    t_NewRow["anadeptname_vchr"] = t_objAnaDeptVO.m_strAnaDeptname_vchr;
                    t_NewRow["status_int"] = "1";
                    this.m_dtAnaDeptInfo.Rows.Add(t_NewRow);
                    this.m_dtAnaDeptInfo.AcceptChanges();
                }
            }
            else//修改
            {
                // An update with no selected row returns without saving anything.
                if (m_objViewer.m_dgAnaDept.SelectedRows.Count <= 0)
                    return;
                // The id comes from the grid's colAnaDeptID cell, and the name comes from the text
                // box.
                t_objAnaDeptVO.m_strAnaDeptid_chr = m_objViewer.m_dgAnaDept.SelectedRows[0].Cells["colAnaDeptID"].Value.ToString();
                t_lngRes = m_objDomain.m_lngUpdateAnaDept(t_objAnaDeptVO);
                if (t_lngRes > 0)
                {
                    DataRow row = ((DataRowView)m_objViewer.m_dgAnaDept.SelectedRows[0].DataBoundItem).Row;//当前选中行
                    row["anadeptname_vchr"] = t_objAnaDeptVO.m_strAnaDeptname_vchr;
                    this.m_dtAnaDeptInfo.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// 启用或停用
        /// </summary>
        internal void m_mthStopOrUse()
        {
            // Without a selected row, nothing is toggled.
            if (m_objViewer.m_dgAnaDept.SelectedRows.Count <= 0)
                return;
            string t_strAnaDeptID = m_objViewer.m_dgAnaDept.SelectedRows[0].Cells["colAnaDeptID"].Value.ToString();
            string t_intStatus = m_objViewer.m_dgAnaDept.SelectedRows[0].Cells["colStatus"].Value.ToString();
            long t_lngRes = 0;
            int t_intNewStatus = 0;
            // Status is compared as text: "1" becomes 0 and any other value becomes 1. The new
            // value is written to the row only when the result is above 0.
            if (t_intStatus == "1")
            {
                t_intNewStatus = 0;
            }
            else
            {
                t_intNewStatus = 1;
            }
            t_lngRes = m_objDomain.m_lngStopOrUseAnaDept(t_strAnaDeptID,t_intNewStatus);
            if (t_lngRes > 0)
            {
                DataRow row = ((DataRowView)m_objViewer.m_dgAnaDept.SelectedRows[0].DataBoundItem).Row;//当前选中行
                row["status_int"] = t_intNewStatus;
                this.m_dtAnaDeptInfo.AcceptChanges();
            }
        }
    }
}
