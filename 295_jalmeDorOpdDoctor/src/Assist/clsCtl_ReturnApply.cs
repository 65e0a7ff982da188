/*
 * Controller for the return-application form. m_mthQuery lists return applications within a date
 * range, optionally filtered by card and recipe ID, into dgvClientInfo. m_mthCancel sends the IDs
 * of the ticked rows to the update service to withdraw them and then queries again.
 * Set_GUI_Apperance must run first to bind m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Doctor.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Doctor.Assist
{
    public class clsCtl_ReturnApply : clsController_Base
    {
        private frmReturnapply m_objViewer = null;

        public clsCtl_ReturnApply()
        { }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmReturnapply)frmMDI_Child_Base_in;
        }
        #region 自定义方法
        public void m_mthQuery()
        {
            // The fixed yyyy-MM-dd format keeps the range text in the same form whatever the
            // culture; the begin date starts at 00:00:00 and the end date stops at 23:59:59.
            string strBegin = m_objViewer.dtpBegin.Value.ToString("yyyy-MM-dd").Trim() + " 00:00:00";
            string strEnd = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd").Trim() + " 23:59:59";
            string strCard = m_objViewer.txtCardID.Text;
            string strRecipe = m_objViewer.txtRecipeid.Text;
            DataTable dtbValue = new DataTable();
            // The new DataTable is replaced by the grid's current source, and clearing its rows
            // empties the grid before the query, so a failed or empty result leaves an empty grid.
            dtbValue = (DataTable)m_objViewer.dgvClientInfo.DataSource ;
            if (dtbValue != null)
            {
                dtbValue.Rows.Clear();
                m_objViewer.dgvClientInfo.DataSource = dtbValue;
            }
            long lngRes = -1;
            Inf_clsSvc_DoctorAssist_Query m_obj = null;
            try
            {
                m_obj = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorAssist_Query>();
                
                // The card and recipe text are passed exactly as typed, without trimming.
                lngRes = m_obj.m_lngQueryReturnApply(strBegin,strEnd,strCard,strRecipe,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbValue);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_OPCharge_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_obj != null)
                    m_obj = null;
            }
            // The grid is bound to the result only when the call succeeded and returned rows.
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                m_objViewer.dgvClientInfo.DataSource = dtbValue;   
            }
            
        }
        public void m_mthCancel()
        {
            List<string> m_lstRefundlID = new List<string>();
            for (int i = 0; i < m_objViewer.dgvClientInfo.Rows.Count; i++)
            {
                // A row whose check cell is null counts as unticked; the null test has to come
                // before the bool cast.
                if (m_objViewer.dgvClientInfo.Rows[i].Cells["colcheck"].Value != null && (bool)m_objViewer.dgvClientInfo.Rows[i].Cells["colcheck"].Value == true)
                {
                    m_lstRefundlID.Add(m_objViewer.dgvClientInfo.Rows[i].Cells["RefundlID"].Value.ToString());
                }

            }
            long lngRes = -1;
            Inf_clsSvc_DoctorAssist_Update m_obj = null;
            try
            {
                m_obj = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorAssist_Update>();

                // The list is sent even when no row is ticked.
                lngRes = m_obj.m_lngCancelReturnApply(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,m_lstRefundlID);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件clsSvc_DoctorAssist_Update)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_obj != null)
                    m_obj = null;
            }
            // On success m_mthQuery runs again with the current filters to show the updated list.
            if (lngRes > 0 )
            {
                clsMessageBox.Show("撤销申请成功。");
                m_mthQuery();
            }
            else
            {
                clsMessageBox.Show("申请失败。");
            }
        }
        #endregion
    }
}
