/*
 * Controller for frmRegisterQuery. It runs a person-list search through clsDcl_GWJ on a background
 * worker and binds the result to dgvData along with a record count. It also lets the user edit the
 * ljje amount of the selected row in a dialog and saves it by SFZH and rowid. Set_GUI_Apperance
 * must run before either method, since both read m_objViewer.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GZYBProjectApi.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using System;
using System.Linq;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public class clsCtl_RegisterQuery : clsController_Base
    {
        private clsDcl_GWJ objSvc;
        private frmRegisterQuery m_objViewer;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRegisterQuery)frmMDI_Child_Base_in;
        }
        public clsCtl_RegisterQuery()
        {
            this.objSvc = new clsDcl_GWJ();
        }

        /// <summary>
        /// Search type and text are read before the background work starts, so the worker never
        /// touches the form's controls; the grid is filled back on the UI thread through
        /// o.Context.Send.
        /// </summary>
        internal void m_mthQuery()
        {
            this.m_objViewer.dgvData.DataSource = null;
            this.m_objViewer.lblTips.Text = "";
            int searchType = m_objViewer.cboSearchType.SelectedIndex;
            string searchContent = m_objViewer.txtSearchContent.Text.Trim();
            WaittingUI.WaittingForWork(o =>
            {
                System.Data.DataTable dtResult;
                objSvc.m_lngGetPersonList("", "", searchType, searchContent, out dtResult);
                o.Context.Send(t =>
                {
                    m_objViewer.dgvData.DataSource = dtResult;
                    // With a null result, the null-conditional leaves the count blank instead of
                    // throwing.
                    m_objViewer.lblTips.Text = string.Format("共{0}条记录", dtResult?.Rows.Count);
                }, null);
            });
        }

        internal void m_mthEditLJJE()
        {
            if (m_objViewer.dgvData.SelectedRows.Count == 0) return;
            var current = (m_objViewer.dgvData.SelectedRows[0].DataBoundItem as System.Data.DataRowView);
            if (current == null) return;
            using (var frm = new frmEditLJJE())
            {
                // The dialog opens showing the row's current ljje as a decimal.
                frm.LJJE_Mny = clsOpdPublic.m_decConvertObjToDecimal(current["ljje"]);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    string regId = current["SFZH"].ToString();
                    string rowid = current["rowid"].ToString();

                    if (objSvc.m_lngUpdateLJJEByRowid(regId, rowid, frm.LJJE_Mny) > 0)
                    {
                        clsMessageBox.Show("更新成功");
                        // Clicks the query button so the list reloads with the updated amount.
                        m_objViewer.btnQuery.PerformClick();
                    }
                    else
                    {
                        clsMessageBox.Show("更新失败！！");
                    }
                }
            }
        }
    }
}
