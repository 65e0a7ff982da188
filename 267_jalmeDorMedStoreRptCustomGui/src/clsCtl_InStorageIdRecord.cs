/*
 * Controller for the receiving-number record report, queried by vendor and time range. The user
 * picks a vendor from a ctlQueryVendor popup. That popup is created once, and its selection writes
 * the vendor ID into m_txtProviderName.Tag and the name into the text box. The query runs only
 * when both the text and the Tag are set. It numbers the rows, loads them into the report window
 * and fills its header. m_dtResult keeps the last result for m_mthExport and m_mthPrint, which do
 * nothing until a query has produced it.
 */
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Med.Control;
using jalmeDor.Med.ValueObject;
using System.Windows.Forms;
using System;
#region DcCommon的引用
using Pub.Utility;
#endregion
namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    class clsCtl_InStorageIdRecord : clsController_Base
    {
        //窗体
        frmInStorageIdRecord m_objViewer;
        //供应商列表
        ctlQueryVendor m_ctlQueryVendor;
        //供应商数据集
        internal DataTable m_dtbVendor;
        //持久层
        clsDcl_InStorageIdRecord m_objDomain;
        //返回数据集
        internal DataTable m_dtResult;

        public clsCtl_InStorageIdRecord()
        {
            m_objDomain = new clsDcl_InStorageIdRecord();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // Here the viewer is set before the base call, the reverse of the order used in the
            // other controllers.
            m_objViewer = (frmInStorageIdRecord)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// 查询供应商
        /// </summary>
        internal void m_mthGetVendor(out DataTable p_dtbVendor)
        {
            m_objDomain.m_lngGetVendor(out p_dtbVendor);
        }

        /// <summary>
        ///显示供应商
        /// </summary>
        internal void m_mthShowVendor(string p_strSearchCon)
        {
            // The popup and the vendor table are built only on first use. Later calls reuse them
            // and just change the search text, so the vendor list is loaded only once per
            // controller.
            if (m_ctlQueryVendor == null)
            {
                m_mthGetVendor(out m_dtbVendor);
                m_ctlQueryVendor = new ctlQueryVendor(this.m_dtbVendor);
                m_objViewer.Controls.Add(m_ctlQueryVendor);
                int x = this.m_objViewer.m_txtProviderName.Location.X;
                // The popup is placed 12 pixels below the bottom edge of the provider text box,
                // aligned with its left edge.
                int y = this.m_objViewer.m_txtProviderName.Location.Y + m_objViewer.m_txtProviderName.Size.Height + 12;
                m_ctlQueryVendor.Location = new System.Drawing.Point(x, y);
                // The handler is attached inside the null check, so it is subscribed only once.
                m_ctlQueryVendor.ReturnInfo += new ReturnVendorInfo(QueryVendor_ReturnInfo);
            }
            m_ctlQueryVendor.BringToFront();
            m_ctlQueryVendor.m_mthSetSearchText(p_strSearchCon);
            m_ctlQueryVendor.Visible = true;
            m_ctlQueryVendor.Focus();
        }

        /// <summary>
        /// 用户选择供应商
        /// </summary>
        internal void QueryVendor_ReturnInfo(clsMS_Vendor MS_VO)
        {
            // The Tag is cleared before the null check, so a null selection leaves no stale vendor
            // ID even though the text is kept.
            this.m_objViewer.m_txtProviderName.Tag = null;
            if (MS_VO == null)
            {
                return;
            }
            this.m_objViewer.m_txtProviderName.Tag = MS_VO.m_strVendorID;
            this.m_objViewer.m_txtProviderName.Text = MS_VO.m_strVendorName;
        }

        /// <summary>
        /// 查询药品入库编号
        /// </summary>
        internal void m_mthQueryInstorageIdRecord()
        { 
            // Value is read directly, keeping the time of day. There is no check that the begin
            // time is not after the end time.
            DateTime dtStartTime=this.m_objViewer.m_dtpSearchBeginDate.Value;
            DateTime dtEndTime=this.m_objViewer.m_dtpSearchEndDate.Value;
            // Typed text alone is not enough; the Tag must hold a vendor ID set by
            // QueryVendor_ReturnInfo.
            if (!string.IsNullOrEmpty(this.m_objViewer.m_txtProviderName.Text.Trim()) && this.m_objViewer.m_txtProviderName.Tag != null)
            {
                long lngRes = m_objDomain.m_lngQueryInstorageIdByVendor(dtStartTime , dtEndTime , this.m_objViewer.m_txtProviderName.Tag.ToString() , out m_dtResult);
                // The range label keeps the full times, joined by a full-width tilde.
                string strDate =this.m_objViewer.m_dtpSearchBeginDate.Value.ToString("yyyy-MM-dd HH:mm:ss")+" ～ "+this.m_objViewer.m_dtpSearchEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                
                // If the call does not return a positive result, nothing on the report changes and
                // no message is shown.
                if (lngRes > 0)
                {
                    // The sort column is numbered from 1 in row order, so three rows get 1, 2 and
                    // 3. The result table must contain a "sort" column.
                    int intSort = 1;
                    foreach (DataRow drTemp in m_dtResult.Rows)
                    {
                        drTemp["sort"] = intSort;
                        intSort = intSort + 1;
                    }             
                    // The rows are retrieved before the header labels are modified. There is no
                    // redraw toggling around these steps here.
                    this.m_objViewer.datWindow.Retrieve(m_dtResult);
                    this.m_objViewer.datWindow.Modify("t_man.text='" + this.m_objViewer.LoginInfo.m_strEmpName + "'");
                    this.m_objViewer.datWindow.Modify("t_printdate.text='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
                    this.m_objViewer.datWindow.Modify("t_vendorname.text='" + this.m_objViewer.m_txtProviderName.Text + "'");
                    this.m_objViewer.datWindow.Modify("t_date.text='" + strDate + "'");
                    m_objViewer.datWindow.Refresh();          
                }
            }
            else
            {
                MessageBox.Show("供应商不能为空!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        public void m_mthExport()
        {
            // Export is allowed only for employees who pass the Excel permission check. A
            // permitted user with no result yet gets no export and no message.
            bool b = clsPublic.s_mthExcelPopedom(m_objViewer.LoginInfo.m_strEmpID);
            if (b)
            {
                if (m_dtResult != null)
                {
                    clsPublic.m_mthExportDataTable(m_dtResult);
                }
            }
            else
            {
                MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            // Printing is skipped until a query has assigned m_dtResult, which also happens after
            // a failed vendor query.
            if (m_dtResult != null)
            {
                m_objViewer.datWindow.Print();
            }
        }
    }
}
