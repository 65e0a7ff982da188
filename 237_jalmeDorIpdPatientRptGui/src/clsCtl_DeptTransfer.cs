/*
 * Drives a department transfer report form. An area picker list view is filled from area records
 * that are loaded once from the domain object and filtered by name. Choosing an entry stores its
 * area ID in the department text box and runs the query, and the returned transfer records are
 * written row by row into the form's DataWindow under a date-range heading. Set_GUI_Apperance must
 * run first, because every other method goes through the viewer field it assigns.
 */
using System;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    public class clsCtl_DeptTransfer : clsController_Base
    {
        //数据表示界面对象
        private frmRptDeptTransfer m_objViewer = null;
        //类对象
        private clsDcl_DeptTransfer m_objDomain = null;
        //病区全局
        private clsBIHArea[] m_objBIHArea = null;
        public clsCtl_DeptTransfer()
        {
            this.m_objDomain = new clsDcl_DeptTransfer();
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptDeptTransfer)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 病区信息
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // The first column holds the area code at width 0, so only the name shows, while the
            // code stays available as the item's Text.
            lvwList.Columns.Add("病区编号", 0, System.Windows.Forms.HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 130, System.Windows.Forms.HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 136;
        }
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            // Area records are fetched only when the cache is null or empty, so later searches
            // reuse them; an empty fetch is retried on the next search.
            if (this.m_objBIHArea == null || this.m_objBIHArea.Length == 0)
            {
                this.m_objDomain.m_lngGetConfigDept(out this.m_objBIHArea);
            }
            if (this.m_objBIHArea != null && this.m_objBIHArea.Length != 0)
            {
                int length = m_objBIHArea.Length;
                for (int i = 0; i < length; i++)
                {
                    // Matching is a case-sensitive substring test on the area name, so an empty
                    // strFindCode lists every area, while a null strFindCode makes Contains throw.
                    if (!(this.m_objBIHArea[i].m_strAreaName.Contains(strFindCode)))
                    {
                        continue;
                    }
                    else
                    {
                        // Item Text is the area code, SubItems[1] the name and Tag the area ID;
                        // m_txtAreaSelectItem reads the last two.
                        ListViewItem list = lvwList.Items.Add(this.m_objBIHArea[i].code);
                        list.SubItems.Add(this.m_objBIHArea[i].m_strAreaName);
                        list.Tag = this.m_objBIHArea[i].m_strAreaID;
                    }
                }
            }
        }
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The box shows the name, while its Tag carries the area ID that m_mthGetDeptData
                // takes as the sign that an area was chosen.
                m_objViewer.m_txtDept.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtDept.Tag = lviSelected.Tag;
                m_objViewer.m_dtpBeginDat.Focus();
                m_objViewer.Cursor = Cursors.WaitCursor;
                this.m_mthGetDeptData();
                m_objViewer.Cursor = Cursors.Default;

            }
        }
        internal void m_mthGetDeptData()
        {
            ///执行操作之前先检验输入是否正确
            if (m_objViewer.m_txtDept.Tag == null)
            {
                // A null Tag means no area was picked from the list, even if text was typed into
                // the box, so the query stops before the DataWindow is touched.
                MessageBox.Show("请选择科室", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string strDeptCode = m_objViewer.m_txtDept.Tag.ToString();
            DateTime dtBeginDat = m_objViewer.m_dtpBeginDat.Value;
            DateTime dtEndDat = m_objViewer.m_dtpEndDat.Value;
            
            clsPatientTransfer[] objTransferInfoArr = null;
            // The DataWindow is cleared before the query, so a run that finds nothing leaves it
            // empty instead of showing the previous result.
            this.m_objViewer.dw_1.Reset();
            long lngRes = this.m_objDomain.m_lngGetDeptData(strDeptCode, dtBeginDat, dtEndDat, out objTransferInfoArr);
            // Only a null array counts as no data; an empty array still reaches m_mthShowDW and
            // yields a heading with no rows.
            if (objTransferInfoArr != null)
            {
                this.m_mthShowDW(objTransferInfoArr);
               
            }
            else
            {
                MessageBox.Show("没有查询到数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }
        }
        /// <summary>
        /// 显示结果
        /// </summary>
        /// <param name="p_objTransferInfoArr"></param>
        private void m_mthShowDW(clsPatientTransfer[] p_objTransferInfoArr)
        {
            this.m_objViewer.dw_1.Reset();
            // Redraw stays off while rows are inserted and comes back with a refresh at the end,
            // so the grid repaints once instead of once per row.
            this.m_objViewer.dw_1.SetRedrawOff();
            // The heading reads the pickers at display time and joins both dates in yyyy年MM月dd日
            // form with 至 between them.
            this.m_objViewer.dw_1.Modify("t_date.text = '" + this.m_objViewer.m_dtpBeginDat.Value.ToString("yyyy年MM月dd日") + " 至 " + this.m_objViewer.m_dtpEndDat.Value.ToString("yyyy年MM月dd日") + "'");

            int length = p_objTransferInfoArr.Length;
            int rownum = 0;
            for (int i = 0; i < length; i++)
            {

                rownum = this.m_objViewer.dw_1.InsertRow();
                this.m_objViewer.dw_1.SetItemString(rownum, "deptname", p_objTransferInfoArr[i].m_strDeptName.ToString());

                this.m_objViewer.dw_1.SetItemString(rownum, "bednum", p_objTransferInfoArr[i].m_intBedNum.ToString());
                this.m_objViewer.dw_1.SetItemString(rownum, "inhjalriria", p_objTransferInfoArr[i].m_intInHjalririaNum.ToString());
                this.m_objViewer.dw_1.SetItemString(rownum, "deptin", p_objTransferInfoArr[i].m_intDeptIn.ToString());
                this.m_objViewer.dw_1.SetItemString(rownum, "areain", p_objTransferInfoArr[i].m_intAreaIn.ToString());

                this.m_objViewer.dw_1.SetItemString(rownum, "outhjalriria", p_objTransferInfoArr[i].m_intOutHjalririaNum.ToString());
                this.m_objViewer.dw_1.SetItemString(rownum, "death", p_objTransferInfoArr[i].m_intDeathNum.ToString());
                this.m_objViewer.dw_1.SetItemString(rownum, "deptout", p_objTransferInfoArr[i].m_intDeptOut.ToString());
                this.m_objViewer.dw_1.SetItemString(rownum, "areaout", p_objTransferInfoArr[i].m_intAreaOut.ToString());

                this.m_objViewer.dw_1.SetItemString(rownum, "userate", p_objTransferInfoArr[i].m_strUseRate.ToString()); 

            }
            this.m_objViewer.dw_1.SetRedrawOn();
            this.m_objViewer.dw_1.Refresh();
        }
        internal void m_intInitData()
        {
            // Both pickers start on yesterday, which gives a one-day range by default.
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.AddDays(-1).ToString("yyyy年MM月dd日");
            m_objViewer.m_dtpEndDat.Text = DateTime.Now.AddDays(-1).ToString("yyyy年MM月dd日");
            // This binding must come before any query, since m_mthShowDW writes into columns that
            // this DataWindow object defines.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
            m_objViewer.dw_1.DataWindowObject = "d_bih_depttransfer";

            m_objViewer.m_txtDept.Focus();
        }
    }
}
