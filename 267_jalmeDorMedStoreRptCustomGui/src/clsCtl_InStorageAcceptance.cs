/*
 * Controller for the drug receiving acceptance form. It widens the chosen dates to whole days,
 * fetches the rows for the form's storage ID, and rewrites two date columns as date-only text. The
 * same table is bound to a grid and retrieved into the report window. m_mthInitdw must pick the
 * report object before the rows are retrieved. m_dtResult keeps the last result between calls.
 */
using System;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
#region DcCommon的引用
using Pub.Utility;
#endregion
namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// 入库验收单
    /// </summary>
    public class clsCtl_InStorageAcceptance : clsController_Base
    {
        //窗体
        internal frmInStorageAcceptance m_objViewer;
        //持久层
        public clsDcl_InStorageAcceptance m_objDomain;
        //返回数据集
        private DataTable m_dtResult;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The viewer is set only here, so m_getDate and m_mthPrint depend on this call having
            // run.
            m_objViewer = (frmInStorageAcceptance)frmMDI_Child_Base_in;
        }

        public clsCtl_InStorageAcceptance()
        {
            m_objDomain = new clsDcl_InStorageAcceptance();
        }

        /// <summary>
        /// 根据时间段获取药品入库验收信息
        /// </summary>
        public void m_getDate()
        {
            DateTime dtmBeginDate;
            // Unlike the other reports, a parse failure here does not move focus, and there is no
            // check that the begin date is not after the end date.
            if (!DateTime.TryParse(this.m_objViewer.m_dtpBeginDat.Text, out dtmBeginDate))
            {
                MessageBox.Show("请输入查询开始时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DateTime dtmEndDate;
            if (!DateTime.TryParse(this.m_objViewer.m_dtpEndDat.Text, out dtmEndDate))
            {
                MessageBox.Show("请输入查询结束时间", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The begin value is rebuilt as midnight and the end value as 23:59:59 of the chosen
            // days, so both days are fully included. For example, an end picker showing 10:15
            // becomes 23:59:59 on that day.
            dtmBeginDate = DateTime.Parse(Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text).ToString("yyyy-MM-dd 00:00:00"));
            dtmEndDate = DateTime.Parse(Convert.ToDateTime(this.m_objViewer.m_dtpEndDat.Text).ToString("yyyy-MM-dd 23:59:59"));
            string storageid = m_objViewer.strStorageid;
            // Only a positive return counts as success. Anything else falls through to the "no
            // data" message at the end.
            if (m_objDomain.m_getDate(dtmBeginDate, dtmEndDate, storageid, out m_dtResult) > 0)
            {

                // A successful call with no rows skips the reformatting but is still bound and
                // retrieved, showing an empty report with no message.
                if (m_dtResult != null && m_dtResult.Rows.Count != 0)
                {
                    m_dtResult = m_dtResult.DefaultView.ToTable();

                    foreach (DataRow dr in m_dtResult.Rows)
                    {                        
                        // The value is compared as text with the minimum date 0001-01-01; such a
                        // date is treated as "no date" and cleared to DBNull.
                        if (Convert.ToDateTime(dr["invoicedater_dat"]).ToString("yyyy-MM-dd").Trim() == "0001-01-01")
                        {
                            dr["invoicedater_dat"] = DBNull.Value;
                        }
                        else
                        {
                            // Any other date is written back as "yyyy-MM-dd" text, with the time
                            // dropped.
                            dr["invoicedater_dat"] = Convert.ToDateTime(dr["invoicedater_dat"]).ToString("yyyy-MM-dd");
                        }
                        if (Convert.ToDateTime(dr["validperiod_dat"]).ToString("yyyy-MM-dd").Trim() == "0001-01-01")
                        {
                            dr["validperiod_dat"] = DBNull.Value;
                        }
                        else
                        {
                            dr["validperiod_dat"] = Convert.ToDateTime(dr["validperiod_dat"]).ToString("yyyy-MM-dd");
                        }
                    }
                    // AcceptChanges marks the rewritten rows as unchanged, so the date edits do
                    // not show up as pending changes.
                    m_dtResult.AcceptChanges();
                }
                // The grid and the report window share this same table instance.
                m_objViewer.m_dgvInstorageDetail.DataSource = m_dtResult;
                
                // The report object must be set before Retrieve. m_mthInitdw also writes the
                // hjalriria header after choosing the object.
                m_mthInitdw();
                m_objViewer.dw.SetRedrawOff();
                // Any exception from Retrieve is swallowed, so redraw is still turned back on and
                // the method returns normally.
                try
                {
                    m_objViewer.dw.Retrieve(m_dtResult);
                }
                catch
                {
                    
                }
            
                m_objViewer.dw.SetRedrawOn();
                m_objViewer.dw.Refresh();             
                return;
            }
            MessageBox.Show("此时间段内没有相应数据,请重新输入时间查询", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 初始化报表
        /// </summary>
        internal void m_mthInitdw()
        {
            string strhjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // The library path must be set before DataWindowObject, or the object cannot be found.
            m_objViewer.dw.LibraryList = clsPublic.PBLPath; //首先设置查找PBL文件工程位置
            m_objViewer.dw.DataWindowObject = "ms_storageacceptance";
            // The header is the hjalriria name followed by a fixed acceptance-form title.
            m_objViewer.dw.Modify("t_hjalriria.text='" + strhjalriria + "药库药品入库验收单'");
        }

        /// <summary>
        /// 打印按钮
        /// </summary>
        internal void m_mthPrint()
        {
            // Printing goes through the shared print dialog for the report window and prints
            // whatever was last retrieved.
            clsPublic.ChoosePrintDialog(m_objViewer.dw, true);
        }
    }
}
