/*
 * Builds ward transfer statistics. A lookup list shows configured wards whose names contain the
 * typed text. Picking one stores its ward ID in the department text box's Tag and immediately
 * queries transfer figures for the chosen date range. The DataWindow is then refilled with one row
 * per returned record. The ward list is fetched lazily and cached in m_objBIHArea. Every method
 * works through m_objViewer, so Set_GUI_Apperance must run first, and m_intInitData sets the
 * DataWindow object the rows are written into.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Charge.Rpt.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 病区转入转出统计
    /// </summary>
    public class clsCtl_DeptTransfer : clsController_Base
    {
        /// <summary>
        /// 设置界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">界面对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmRptDeptTransfer.
            m_objViewer = (frmRptDeptTransfer)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 系统管理窗体
        /// </summary>
        private frmRptDeptTransfer m_objViewer = null;
        /// <summary>
        /// 通讯对象
        /// </summary>
        private clsDcl_DeptTransfer m_objDomain = null;
        /// <summary>
        /// 放置病区对象的数组
        /// </summary>
        private clsBIHArea[] m_objBIHArea = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_DeptTransfer()
        {
            // The domain object is created once and used both for the ward list and for the
            // transfer query.
            m_objDomain = new clsDcl_DeptTransfer();
        }
        /// <summary>
        /// 初始化ListView
        /// </summary>
        /// <param name="lvwList">ListView控件</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // A zero-width first column keeps the ward code in each item without showing it; only
            // the name column is visible.
            lvwList.Columns.Add("病区编号", 0, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 110;
        }
        /// <summary>
        /// 根据输入信息查找可能的数据列表
        /// </summary>
        /// <param name="strFindCode"></param>
        /// <param name="lvwList"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            // The ward list is fetched only while the cache is null or empty, so an empty result
            // is re-queried on the next search.
            if (m_objBIHArea == null || m_objBIHArea.Length == 0)
            {
                m_objDomain.m_lngGetConfigDept(out m_objBIHArea);
            }
            if (m_objBIHArea != null && m_objBIHArea.Length > 0)
            {
                int intLength = m_objBIHArea.Length;
                for (int i = 0; i < intLength; i++)
                {
                    // String.Contains is case-sensitive, and an empty search text matches every
                    // ward.
                    if (!m_objBIHArea[i].m_strAreaName.Contains(strFindCode))
                    {
                        continue;
                    }
                    // Item text holds the code, SubItems[1] holds the name and Tag holds the ward
                    // ID; m_txtAreaSelectItem relies on this layout.
                    ListViewItem _ListViewItem = lvwList.Items.Add(m_objBIHArea[i].code);
                    _ListViewItem.SubItems.Add(m_objBIHArea[i].m_strAreaName);
                    _ListViewItem.Tag = m_objBIHArea[i].m_strAreaID;
                }
            }
        }
        /// <summary>
        /// 选择节点处理
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                m_objViewer.m_txtDept.Text = lviSelected.SubItems[1].Text;
                // The Tag, not the displayed name, is what m_mthGetDeptData checks and sends as
                // the ward ID.
                m_objViewer.m_txtDept.Tag = lviSelected.Tag;
                m_objViewer.m_dtpBeginDat.Focus();
                // The wait cursor covers the synchronous query and redraw, then is restored.
                m_objViewer.Cursor = Cursors.WaitCursor;
                this.m_mthGetDeptData();
                m_objViewer.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        internal void m_mthGetDeptData()
        {
            // Tag is null until a ward has been picked from the list.
            if (m_objViewer.m_txtDept.Tag == null)
            {
                MessageBox.Show("请选择科室", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strDeptID = m_objViewer.m_txtDept.Tag.ToString();
            DateTime dtmBeginDat = m_objViewer.m_dtpBeginDat.Value;
            DateTime dtmEndDat = m_objViewer.m_dtpEndDat.Value;
            clsPatientTransfer[] objTransferInfo = null;
            // Only a null array counts as no data; an empty array reaches m_mthShowDW and leaves
            // the report with no rows.
            long lngRes = m_objDomain.m_lngGetDeptData(strDeptID, dtmBeginDat, dtmEndDat, out objTransferInfo);
            if (objTransferInfo != null)
            {
                this.m_mthShowDW(objTransferInfo);
            }
            else
            {
                MessageBox.Show("没有查询到数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        /// <summary>
        /// 显示数据窗体
        /// </summary>
        /// <param name="p_objTransferInfoArr"></param>
        private void m_mthShowDW(clsPatientTransfer[] p_objTransferInfoArr)
        {
            m_objViewer.dw_1.SetRedrawOff();
            // Reset clears the previous query's rows before the new ones are inserted.
            m_objViewer.dw_1.Reset();
            m_objViewer.dw_1.Modify("t_date.text = '" + m_objViewer.m_dtpBeginDat.Value.ToString("yyyy年MM月dd日") + " 至 " + m_objViewer.m_dtpEndDat.Value.ToString("yyyy年MM月dd日") + "'");
            int intArrCount = p_objTransferInfoArr.Length;
            int intRowIndex = 0;
            for (int i = 0; i < intArrCount; i++)
            {
                // InsertRow returns the new row's index, and every column is written as text, so
                // numeric counts are converted with ToString.
                intRowIndex = m_objViewer.dw_1.InsertRow();
                m_objViewer.dw_1.SetItemString(intRowIndex, "deptname", p_objTransferInfoArr[i].m_strDeptName.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "bednum", p_objTransferInfoArr[i].m_intBedNum.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "inhjalriria", p_objTransferInfoArr[i].m_intInHjalririaNum.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "deptin", p_objTransferInfoArr[i].m_intDeptIn.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "areain", p_objTransferInfoArr[i].m_intAreaIn.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "outhjalriria", p_objTransferInfoArr[i].m_intOutHjalririaNum.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "death", p_objTransferInfoArr[i].m_intDeathNum.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "deptout", p_objTransferInfoArr[i].m_intDeptOut.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "areaout", p_objTransferInfoArr[i].m_intAreaOut.ToString());
                m_objViewer.dw_1.SetItemString(intRowIndex, "userate", p_objTransferInfoArr[i].m_strUseRate.ToString());
            }
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        internal void m_intInitData()
        {
            // Both dates default to yesterday, set through Text in the yyyy年MM月dd日 format.
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.AddDays(-1).ToString("yyyy年MM月dd日");
            m_objViewer.m_dtpEndDat.Text = DateTime.Now.AddDays(-1).ToString("yyyy年MM月dd日");
            // The DataWindow library is resolved by the "ipd.charge" key, and the
            // d_bih_depttransfer object must exist in it before any rows can be inserted.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.charge");
            m_objViewer.dw_1.DataWindowObject = "d_bih_depttransfer";
            m_objViewer.m_txtDept.Focus();
        }
    }
}
