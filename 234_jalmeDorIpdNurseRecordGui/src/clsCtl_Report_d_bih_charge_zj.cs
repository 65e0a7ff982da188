/*
 * Queries inpatient charge records for one ward and a time range and shows them in the form's
 * DataWindow dw_1. The form is attached through Set_GUI_Apperance. Picking a ward from the lookup
 * list stores its ID in m_txtArea.Tag and calls m_lngGetBihTreatBill, which reads the form's
 * criteria, queries through m_objManage and keeps the rows in m_dtRecord and a view in m_dvFilter.
 * DwRetrieve loads that view into dw_1, and BedList then narrows or restores the shown rows by
 * registration ID; preview, print and startup defaults also work on dw_1.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// d_bih_charge_zj
    /// </summary>
    internal class clsCtl_Report_d_bih_charge_zj : clsController_Base
    {
        /// <summary>
        /// Data access object created in the constructor; it serves both the ward lookup and the
        /// charge query.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;

        /// <summary>
        /// Filled through the out parameter of the charge query on each run of
        /// m_lngGetBihTreatBill.
        /// </summary>
        private DataTable m_dtRecord;
        /// <summary>
        /// View over m_dtRecord, or null when the last query returned no rows; DwRetrieve and
        /// BedList both check it for null before touching dw_1.
        /// </summary>
        private DataView m_dvFilter;

        /// <summary>
        /// Set only in Set_GUI_Apperance, so every method that reads the form needs that call to
        /// have run first, or m_objViewer is still null.
        /// </summary>
        private frmReport_d_bih_charge_zj m_objViewer;

        /// <summary>
        /// 初始化类数据的构造函数
        /// </summary>
        public clsCtl_Report_d_bih_charge_zj()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        /// <summary>
        /// 设置界面的显示外观， 可继承
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">要传入的界面(this)</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if any other form type is passed in.
            this.m_objViewer = (frmReport_d_bih_charge_zj)frmMDI_Child_Base_in;

        }

        #region 病区Forcus

        /// <summary>
        /// [病区初始化List]
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns match the items built in m_txtAreaFindItem: the code as item text and
            // the ward name as the first subitem.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);

            lvwList.HeaderStyle = ColumnHeaderStyle.None;

            lvwList.Width = 170;
        }
        /// <summary>
        /// [病区匹配List]
        /// </summary>
        /// <param name="lvwList"></param>
        /// <param name="strFindCode"></param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objBihAreaVO_Coll;

            // Rows are added only when the lookup returns a positive result and a non-empty array;
            // otherwise the list is left as it is.
            if (this.m_objManage.m_lngFindArea(strFindCode, out objBihAreaVO_Coll) > 0 && objBihAreaVO_Coll != null && objBihAreaVO_Coll.Length != 0)
            {
                // With login info present, the result is narrowed to the wards the user may use;
                // without it, every found ward is shown.
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList list = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    objBihAreaVO_Coll = (clsBIHArea[])GetUsableAreaObject(objBihAreaVO_Coll, list).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < objBihAreaVO_Coll.Length; i++)
                {
                    ListViewItem lviItem = lvwList.Items.Add(objBihAreaVO_Coll[i].code);
                    lviItem.SubItems.Add(objBihAreaVO_Coll[i].m_strAreaName);
                    // The ward ID goes in Tag so that m_txtAreaSelectItem can copy it to
                    // m_txtArea.Tag, where the query reads it.
                    lviItem.Tag = objBihAreaVO_Coll[i].m_strAreaID;
                }
            }
        }
        /// <summary>
        /// [病区选项List]
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the ward name column, so the text box shows the name while Tag
                // carries the ID.
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Choosing a ward reruns the query at once with the new ward.
                this.m_lngGetBihTreatBill();
            }
        }

        /// <summary>
        /// 获取病区可用列表
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList alUsableArea = new ArrayList();
            // Null or empty input gives an empty list rather than null, so the caller's ToArray
            // still works.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return alUsableArea;
            }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Area IDs are trimmed before the lookup, so padded IDs still match; null entries
                // and entries already in the result are skipped.
                if (p_objArea[i] != null &&
                    p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())
                    && !alUsableArea.Contains(p_objArea[i]))
                {
                    alUsableArea.Add(p_objArea[i]);
                }
            }
            return alUsableArea;
        }

        /// <summary>
        /// 获取患者项目可用列表
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList alUsableArea = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return alUsableArea;
            }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // Same filtering as GetUsableAreaObject, but keyed on the registration's area ID.
                if (p_objItemArr[i] != null &&
                    p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim())
                    && !alUsableArea.Contains(p_objItemArr[i]))
                {
                    alUsableArea.Add(p_objItemArr[i]);
                }
            }
            return alUsableArea;
        }


        #endregion

        /// <summary>
        /// 收费信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            //  医嘱执行记录,给住院病人使用

            string m_strAreaId = "";
            string m_strpatientId = "";
            int m_intExecuteType = 0;//0-所有，1-长期，2-临时
            int m_intFeeTakeMedType = 0;
            int m_intStatue = 0;

            #region 确定条件

            // The ward ID comes from the text box Tag set by m_txtAreaSelectItem or m_intData, not
            // from the shown text.
            m_strAreaId = (string)this.m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(m_strAreaId))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }

            if (this.m_objViewer.m_dtpBeginDat.Text == null || this.m_objViewer.m_dtpBeginDat.Text == "")
            {
                MessageBox.Show("开始时间为空,请手动选择开始时间！");
                return;
            }
            // Convert.ToDateTime throws if the picker text cannot be parsed; nothing here catches
            // it.
            DateTime dtmStartTime = Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);

            if (this.m_objViewer.m_dtpEndDate.Text == null || this.m_objViewer.m_dtpEndDate.Text == "")
            {
                MessageBox.Show("结束时间为空,请手动选择结束时间！");
                return;
            }
            // The string "59" is appended to the end picker text before parsing.
            DateTime dtmEndTime = Convert.ToDateTime(this.m_objViewer.m_dtpEndDate.Text + "59");


            // The bed text box content is trimmed and passed as the patient argument; an empty
            // string is passed unchanged.
            m_strpatientId = this.m_objViewer.m_txtBedId.Text.ToString().Trim();

            // Both values come from the radio buttons; see getTheExecuteType for the pairs
            // produced.
            getTheExecuteType(out m_intExecuteType, out m_intFeeTakeMedType);

            // Returns -1 when none of the four confirm options is checked, and that value is
            // passed to the query as is.
            m_intStatue = this.ComfirmChangeStatue();

            #endregion

            this.m_objManage.m_lngGetBihCharge_zj(m_strAreaId, m_strpatientId, dtmStartTime, dtmEndTime, m_intExecuteType, m_intFeeTakeMedType, m_intStatue, out m_dtRecord);


            // With no rows, dw_1 is cleared so no earlier results remain on screen.
            // m_dvFilter becomes null, so BedList skips its reset branch.
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);
                this.DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
                this.m_objViewer.dw_1.Reset();
            }

        }


        /// <summary>
        /// 绑定数据到datawindow
        /// </summary>
        internal void DwRetrieve()
        {
            // Guards calls made before any query, or after a query with no rows.
            if (this.m_dvFilter == null)
            {
                return;
            }

            // Repainting is suspended while the rows are loaded, sorted and grouped, then turned
            // back on and refreshed once.
            this.m_objViewer.dw_1.SetRedrawOff();
            // ToTable gives dw_1 a new table built from the view, not the view itself.
            this.m_objViewer.dw_1.Retrieve(this.m_dvFilter.ToTable());
            this.m_objViewer.dw_1.Sort();
            this.m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.SetRedrawOn();
            this.m_objViewer.dw_1.Refresh();
        }


        /// <summary>
        /// 确认
        /// </summary>
        internal int ComfirmChangeStatue()
        {
            // Maps the four confirm radio buttons to 0 to 3, checked in that order; the first
            // checked one wins.
            int m_intStatue = -1;
            if (this.m_objViewer.m_rdoComfirm1.Checked)
            {
                m_intStatue = 0;
            }
            else if (this.m_objViewer.m_rdoComfirm2.Checked)
            {
                m_intStatue = 1;
            }
            else if (this.m_objViewer.m_rdoComfirm3.Checked)
            {
                m_intStatue = 2;
            }
            else if (this.m_objViewer.m_rdoComfirmAll.Checked)
            {
                m_intStatue = 3;
            }

            return m_intStatue;
        }

        /// <summary>
        /// 判断类型
        /// </summary>
        /// <param name="m_intExecuteType"></param>
        /// <param name="ISRECRUIT_INT"></param>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            // The defaults give type 0 with -1 for the second value, the same as choosing
            // m_rdoALL.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                m_intExecuteType = 0;
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 0;
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                m_intExecuteType = 1;
                ISRECRUIT_INT = 1;
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 0;
            }
            else if (this.m_objViewer.m_rdoShortRe.Checked)
            {
                m_intExecuteType = 2;
                ISRECRUIT_INT = 1;
            }
            // Checked apart from the chain above, so when m_rdoTakeMed is checked the type becomes
            // 3 while ISRECRUIT_INT keeps the value set above; for example m_rdoShortRe plus
            // m_rdoTakeMed gives 3 and 1.
            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
        }


        /// <summary>
        /// 查看预览
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                // The hjalriria setting decides which preview dialog is shown.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.林芝)
                {
                    jalmeDor.Pub.PrintPreview.DWPrintPreview frm = new jalmeDor.Pub.PrintPreview.DWPrintPreview(m_objViewer.dw_1);
                    frm.ShowDialog();
                }
                else
                {
                    jalmeDor.Pub.PrintPreview.frmPrintDialog frm = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.dw_1);
                    frm.ShowDialog();
                }
            }
            catch (Exception exp)
            {
                // Any error from building or showing the preview is shown in a message box, not
                // passed on.
                jalmeDor.Pub.Utility.clsMessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        internal void m_intData()
        {
            // Only one hjalriria setting configures the DataWindow, sets defaults and runs the
            // first query. With any other setting, this method does nothing.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.西藏自治区藏医院)
            {
                //初始化
                this.m_objViewer.dw_1.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
                // The library list must be set before the object name so that dw_1 can find this
                // DataWindow.
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_charge_zj";   //DataWindow moth名

                // The default ward comes from the login info; its ID in Tag is what the first
                // query uses.
                this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
                this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;

                // The range covers today from 00:00 to 23:59 in the picker's text format.
                this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                this.m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

                // Runs the form's query handler once the defaults are in place, then puts focus on
                // the ward box.
                this.m_objViewer.m_cmdQuery_Click(null, null);

                this.m_objViewer.m_txtArea.Focus();
            }
        }

        /// <summary>
        /// 打印固定模板的预览打印
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                // The printer chosen in the dialog is copied to dw_1; cancelling prints nothing.
                PrintDialog printDialog = new PrintDialog();

                if (printDialog.ShowDialog() == DialogResult.OK)
                {

                    this.m_objViewer.dw_1.PrintProperties.PrinterName = printDialog.PrinterSettings.PrinterName;
                    this.m_objViewer.dw_1.Print(false, false);
                }
            }
            catch (Exception exp)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(exp.Message);
            }

        }


        internal void BedList()
        {
            ArrayList arrlist = new ArrayList();
            // m_dvFilter may be null here when the last query returned no rows.
            frmPatientList frm = new frmPatientList(this.m_dvFilter);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                arrlist = frm.m_arrRegId;
                string m_strReg = "";
                for (int i = 0; i < arrlist.Count; i++)
                {
                    // Builds a quoted, comma-separated list; for IDs A and B the loop gives
                    // 'A','B', and the trailing comma is trimmed off below.
                    m_strReg = m_strReg + "'" + arrlist[i] + "',";
                }

                m_strReg = m_strReg.TrimEnd(",".ToCharArray());

                // Accepting with no patients selected leaves the current filter on dw_1 as it is.
                if (m_strReg == "")
                {
                    return;
                }

                this.m_objViewer.dw_1.SetRedrawOff();
                // The filter keeps only rows whose registration ID is in the list; sorting and
                // regrouping follow so the groups match the rows that remain.
                this.m_objViewer.dw_1.SetFilter("t_opr_bih_patientcharge_registerid_chr in (" + m_strReg + ")");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }
            else
            {
                // Without data there is nothing to reset, so dw_1 is left alone.
                if (this.m_dvFilter == null)
                {
                    return;
                }

                this.m_objViewer.dw_1.SetRedrawOff();
                // A condition that is always true shows every loaded row again, undoing an earlier
                // patient filter.
                this.m_objViewer.dw_1.SetFilter("1 = 1");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }

        }
    }

}
