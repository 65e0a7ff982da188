/*
 * Controller for frmYHRegisterQuery. It searches the person list through clsDcl_YH on a background
 * worker and binds the result and record count on the UI thread. It also opens frmAddYHRegister
 * either blank or for a given ID card number. The list is queried again only when that dialog
 * returns DialogResult.Yes, not OK.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GZYBProjectApi.Gui;
using System;
using System.Linq;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    public class clsCtl_YHRegisterQuery : clsController_Base
    {
        private clsDcl_YH objSvc;
        private frmYHRegisterQuery m_objViewer;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYHRegisterQuery)frmMDI_Child_Base_in;
        }
        public clsCtl_YHRegisterQuery()
        {
            this.objSvc = new clsDcl_YH();
        }

        /// <summary>
        /// Reads the search type and text before the worker starts; o.Context.Send then binds
        /// dgvData and the count on the UI thread.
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
                objSvc.m_lngGetYHPersonList("", "", searchType, searchContent, out dtResult);
                o.Context.Send(t =>
                {
                    m_objViewer.dgvData.DataSource = dtResult;
                    // With a null result, the count shows blank instead of throwing.
                    m_objViewer.lblTips.Text = string.Format("共{0}条记录", dtResult?.Rows.Count);
                }, null);
            });
        }
        public void m_mthAdd()
        {
            var frm = new frmAddYHRegister();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes) m_mthQuery();
        }
        /// <summary>
        /// Opens the add form for the given ID card number and refreshes the list only on a Yes
        /// result.
        /// </summary>
        public void m_mthShowfrmByIdCard(string strIdCard)
        {
            var frm = new frmAddYHRegister(strIdCard);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes) m_mthQuery();
        }
    }
}
