using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// Controller for the nursing and diet care report. It loads records for one ward, merges both
    /// record types into one row per registration, filters by patient, and records the print date
    /// after printing.
    /// </summary>
    internal class clsCtl_Report_d_bih_newcare : clsController_Base
    {
        private clsDcl_Report_d_bih m_objManage;

        /// <summary>
        /// 新护理记录单的数据报表
        /// </summary>
        private System.Data.DataTable m_dtRecord;

        /// <summary>
        /// 新护理记录单的过滤数据报表
        /// </summary>
        private System.Data.DataView m_dvFilter;

        /// <summary>
        /// The quoted registration IDs chosen in BedList; "" when no patient choice filters the sheet.
        /// </summary>
        private string m_strBedFilter = "";

        /// <summary>
        /// 查询类型
        /// </summary>
        private int m_intSerchType;

        /// <summary>
        /// 新护理记录单报表的ewindows 给全局变量m_objViewer赋值
        /// </summary>
        private frmReport_d_bih_newcare m_objViewer;

        /// <summary>
        /// 打印机的类型，为-1时使用windows打印机窗体来打印；否则使用配置文件中的默认打印机；两种方式打印后都更新打印信息
        /// </summary>
        internal int m_intPrinterType = -1;

        /// <summary>
        /// 无参数构造，初始化成员变量逻辑处理类
        /// </summary>
        public clsCtl_Report_d_bih_newcare()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }
        /// <summary>
        /// 设置当前窗口位置；给全局变量m_objViewer赋值
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">当前窗口</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // This controller works only with this form type; the cast throws for any other child
            // form.
            this.m_objViewer = (frmReport_d_bih_newcare)frmMDI_Child_Base_in;
        }

        #region 病区查询

        /// <summary>
        /// 初始化病区选择listView
        /// </summary>
        /// <param name="lviSelected">病区选择的listView</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 给病区选择listView赋值
        /// </summary>
        /// <param name="strFindCode">查询的内容</param>
        /// <param name="lviSelected">病区选择的listView</param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] m_objItemArr;
            // Results are used only when the lookup returns a positive code and a non-empty array.
            if (m_objManage.m_lngFindArea(strFindCode, out m_objItemArr) > 0 && m_objItemArr != null && m_objItemArr.Length != 0)
            {
                //判断当前员工的可用病区
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList m_ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    m_objItemArr = (clsBIHArea[])GetUsableAreaObject(m_objItemArr, m_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < m_objItemArr.Length; i++)
                {
                    ListViewItem m_vlwItem = lvwList.Items.Add(m_objItemArr[i].code);
                    m_vlwItem.SubItems.Add(m_objItemArr[i].m_strAreaName);
                    // Tag carries the area ID that the query reads. The visible text is the area
                    // name.
                    m_vlwItem.Tag = m_objItemArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 选中病区，显示查询出来的实体对象数组
        /// </summary>
        /// <param name="lviSelected">已经选中的病区</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the name column added in m_txtAreaInitListView.
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                // The Tag must be set before querying, because the query reads the area ID from
                // it.
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                this.m_lngGetBihTreatBill();
            }
        }

        /// <summary>
        /// 得到病区显示数组
        /// </summary>
        /// <param name="p_objArea">后台AreaListVO对象</param>
        /// <param name="p_ilUsableAreaID">登陆者可用病区列表</param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList m_arlData = new System.Collections.ArrayList();
            // Null or empty input gives an empty list rather than null.
            if (p_objArea == null || p_objArea.Length == 0) { return m_arlData; }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Only areas whose trimmed ID is in the user's usable list are kept. Null entries
                // are skipped, and duplicates as judged by Equals are dropped.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()))
                {
                    if (!m_arlData.Contains(p_objArea[i])) { m_arlData.Add(p_objArea[i]); }
                }
            }
            return m_arlData;
        }

        /// <summary>
        /// 得到床位显示数组
        /// </summary>
        /// <param name="p_objItemArr">后台clsT_Opr_Bih_Register_VO对象</param>
        /// <param name="p_ilUsableAreaID">登陆者可用病区列表</param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList m_arlData = new System.Collections.ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0) { return m_arlData; }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // The same rule as for areas, applied to registrations by their trimmed area ID.
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()))
                {
                    if (!m_arlData.Contains(p_objItemArr[i])) { m_arlData.Add(p_objItemArr[i]); }
                }
            }
            return m_arlData;
        }

        #endregion

        #region  (新生儿)护理记录单

        /// <summary>
        ///一装入数据，就开始显示 查询护理记录单的数据
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string m_strAreaID = "";
            string strbedId = "";
            m_strAreaID = (string)this.m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(m_strAreaID))
            {
                return;
            }



            // The begin date is passed to the query as text. With search type 1 the date box is
            // hidden but still holds today's date.
            DateTime dt = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            strbedId = m_objViewer.m_txtBedId.Text.ToString().Trim();
            // "0" selects the long-term query and any other value the temporary one. The same test
            // picks the layout below, so the two must stay in step.
            if (this.m_objViewer.m_strORDERID_VCHR == "0")
            {
                //长嘱护理记录单
                this.m_objManage.m_lngGetBihnewcare(m_strAreaID, strbedId, dt.ToString(), this.m_intSerchType, this.m_objViewer.m_strORDERID_VCHR, this.m_objViewer.m_ckbStoped.Checked, this.m_objViewer.m_ckbRepare.Checked, this.m_objViewer.m_ckbOut.Checked, out m_dtRecord);
            }
            else
            {
                //临时护理记录单
                this.m_objManage.m_lngGetBiheatcare(m_strAreaID, strbedId, dt.ToString(), this.m_intSerchType, this.m_objViewer.m_strORDERID_VCHR, m_objViewer.m_ckbStoped.Checked, m_objViewer.m_ckbRepare.Checked, m_objViewer.m_ckbOut.Checked, out m_dtRecord);
            }
            m_objViewer.dw_1.DataWindowObject = null;
            // The layout has to match the query chosen above: "0" uses d_bih_neweatcare, anything
            // else d_bih_eatcare2.
            if (this.m_objViewer.m_strORDERID_VCHR == "0")
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_neweatcare";
            }
            else
            {
                m_objViewer.dw_1.DataWindowObject = "d_bih_eatcare2";
            }
            m_objViewer.dw_1.Reset();
            // With no rows the DataWindow is left empty and m_dvFilter becomes null, so DwRetrieve
            // does nothing until a later query returns data.
            if (m_dtRecord != null && m_dtRecord.Rows.Count > 0)
            {
                m_dvFilter = new DataView(m_dtRecord);

                DwRetrieve();
            }
            else
            {
                m_dvFilter = null;
            }
        }

        /// <summary>
        /// DW层数据填充
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null)
            {
                return;
            }

            try
            {

                this.m_objViewer.dw_1.SetRedrawOff();
                int m_intRow;
                // Type 1 rows are written first, one DataWindow row each, so that the type 2 pass
                // below can find a row with the same registration and fill its "eat" column.
                // Reversing the two passes would give every type 2 row its own row.
                m_dvFilter.RowFilter = "TYPE_INT = 1";
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    // InsertRow(0) appends at the end. The Sort call at the end decides the order
                    // shown.
                    m_intRow = this.m_objViewer.dw_1.InsertRow(0);

                    
                    this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "registerid_chr", m_dvFilter[i]["REGISTERID_CHR"].ToString());
                    this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "code_chr", m_dvFilter[i]["CODE_CHR"].ToString());
                    this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "lastname_vchr", m_dvFilter[i]["LASTNAME_VCHR"].ToString());
                    this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "nurse", m_dvFilter[i]["NAME_CHR"].ToString());
                }


                // This filter is cleared after the loop below, so later users of the view, such
                // as the patient picker in BedList and the print-date update, see both types.
                m_dvFilter.RowFilter = "TYPE_INT = 2";
                string m_strRegisterid;
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    m_strRegisterid = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    // FindRow returns the first match in rows 1 to RowCount. If one registration
                    // has several type 1 rows, only the first gets the "eat" value. A result of 0
                    // or less means no match.
                    m_intRow = this.m_objViewer.dw_1.FindRow("registerid_chr ='" + m_strRegisterid + "'", 1, this.m_objViewer.dw_1.RowCount);
                    if (m_intRow > 0)
                    {
                        this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "eat", m_dvFilter[i]["NAME_CHR"].ToString());
                    }
                    else
                    {
                        // A type 2 row with no matching type 1 row becomes a row of its own, with
                        // the "nurse" column left empty.
                        m_intRow = this.m_objViewer.dw_1.InsertRow(0);

                        
                        this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "registerid_chr", m_dvFilter[i]["REGISTERID_CHR"].ToString());
                        this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "code_chr", m_dvFilter[i]["CODE_CHR"].ToString());
                        this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "lastname_vchr", m_dvFilter[i]["LASTNAME_VCHR"].ToString());
                        this.m_objViewer.dw_1.SetItemSqlString(m_intRow, "eat", m_dvFilter[i]["NAME_CHR"].ToString());
                    }
                }
                m_dvFilter.RowFilter = "";
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();

            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 获取当前选中的执行分类
        /// </summary>
        /// <param name="m_intExecuteType">外部变量</param>
        public void getTheExecuteType(out int m_intExecuteType,out int ISRECRUIT_INT)
        {
            // Defaults: type 0 means all, and ISRECRUIT_INT -1 means it does not apply. Long gives
            // 1 and short gives 2, each with ISRECRUIT_INT 0 or 1.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
               if (m_objViewer.m_rdoALL.Checked)
                {
                    m_intExecuteType = 0;
                }
                else if (m_objViewer.m_rdoLong.Checked)
                {
                    m_intExecuteType = 1;
                    ISRECRUIT_INT = 0;
                }
                else if (m_objViewer.m_rdoLongRe.Checked)
                {
                    m_intExecuteType = 1;
                    ISRECRUIT_INT = 1;
                }
                else if (m_objViewer.m_rdoShort.Checked)
                {
                    m_intExecuteType = 2;
                    ISRECRUIT_INT = 0;
                }
                else if (m_objViewer.m_rdoShortRe.Checked)
                {
                    m_intExecuteType = 2;
                    ISRECRUIT_INT = 1;
                }
                // This is a separate check, so take-medicine overrides the type set above with 3.
                // ISRECRUIT_INT keeps whatever the earlier branch set.
                if (m_objViewer.m_rdoTakeMed.Checked)//需要取药则选中需要取药的项
                {
                    m_intExecuteType = 3;
                }
            
        }


        /// <summary>
        /// 不打印直接查看
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                DWPrintPreview m_dwPrintPreview;
                // This hjalriria gets the DWPrintPreview window; all others get frmPrintDialog.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DalroTo)
                {
                    m_dwPrintPreview = new DWPrintPreview(this.m_objViewer.dw_1);
                    m_dwPrintPreview.ShowDialog();
                }
                else
                {
                    frmPrintDialog m_DwPrintDialog = new frmPrintDialog(this.m_objViewer.dw_1);
                    m_DwPrintDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 进入窗体的初始化化处理
        /// </summary>
        internal void m_intData()
        {
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_neweatcare";

            this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
            this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;

            // Index 1 is the "new since last print" search type.
            this.m_objViewer.m_cbbSerchType.SelectedIndex = 1;
            // The end date runs to 23:59 today, so orders entered later today are included.
            this.m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            this.m_objViewer.m_txtArea.Focus();
        }

       

        /// <summary>
        /// 打印当前的数据窗体 m_intPrinterType == -1 以winForm的方式来打印 != -1 则配置文件的默认打印机
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                if (m_intPrinterType == -1)
                {
                    PrintDialog printDlg = new PrintDialog();
                    if (printDlg.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = printDlg.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        // The print date is recorded only after Print returns without throwing.
                        // Queries of search type 1 rely on it to show only orders added since the
                        // last print. Cancelling the dialog prints nothing and records nothing.
                        m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                    }
                }
                else
                {
                    // Any value other than -1 skips the dialog and uses the printer configured for
                    // that type.
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                    m_objViewer.dw_1.Print(false, false);
                    m_objManage.UpdateBihOrderExecPrintDate(m_dvFilter, m_strBedFilter);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 查询类型选择变更
        /// </summary>
        internal void SelectType()
        {
            switch (this.m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    this.m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    this.m_intSerchType = 1;
                    this.m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    // Search type 1 needs no start date, because the cut-off is the last print, so
                    // the box is hidden.
                    this.m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    this.m_intSerchType = 2;
                    this.m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    // Search type 2 needs a time as well, so the mask adds hours and minutes and
                    // the value starts at 00:00 today.
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    this.m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                // The default case leaves the date box's visibility as it was.
                default:
                    this.m_intSerchType = 0;
                    this.m_objViewer.m_lbDesc.Text = "查询当天数据";
                    this.m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                    break;
            }
            // Changing the search type runs the query again straight away.
            this.m_objViewer.m_cmdQuery_Click(null, null);
        }

        /// <summary>
        /// 选择床位
        /// </summary>
        internal void BedList()
        {
            System.Collections.ArrayList m_arlBedlist = new System.Collections.ArrayList();
            frmPatientList m_frmPatientList = new frmPatientList(m_dvFilter);
            if (m_frmPatientList.ShowDialog() == DialogResult.OK)
            {
                m_arlBedlist = m_frmPatientList.m_arrRegId;
                string m_strRegList = "";
                for (int i = 0; i < m_arlBedlist.Count; i++)
                {
                    // Builds a quoted, comma-separated list for the IN filter. For example, IDs A1
                    // and B2 give "'A1','B2',", and the trailing comma is trimmed below.
                    m_strRegList = m_strRegList + "'" + m_arlBedlist[i] + "',";
                }
                m_strRegList = m_strRegList.TrimEnd(",".ToCharArray());
                // An empty selection with OK leaves the current filter untouched.
                if (m_strRegList == "")
                {
                    return;
                }

                m_strBedFilter = m_strRegList;
                this.m_objViewer.dw_1.SetRedrawOff();
                this.m_objViewer.dw_1.SetFilter("REGISTERID_CHR in (" + m_strRegList + ")");
                this.m_objViewer.dw_1.Filter();
                // Sort and CalculateGroups run again after filtering so that group headers and
                // totals match the visible rows.
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();

            }
            else
            {
                m_strBedFilter = "";
                this.m_objViewer.dw_1.SetRedrawOff();
                // Cancel clears any earlier patient filter, because "1=1" matches every row.
                this.m_objViewer.dw_1.SetFilter("1=1");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }


        }

        #endregion
    }

#if false // The forms of these two sheets (frmReport_d_bih_outHjalriria, frmReport_d_bih_sicejiludan) are in no file.

    /// <summary>
    /// Controller for the discharge list of one ward between a begin and an end time. Printing here
    /// records no print date.
    /// </summary>
    internal class clsCtl_Report_d_bih_outHjalriria : clsController_Base
    {
        private clsDcl_Report_d_bih m_objManage;
        
        /// <summary>
        /// 设置当前窗口位置；给全局变量m_objViewer赋值
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">当前窗口</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmReport_d_bih_outHjalriria)frmMDI_Child_Base_in;
        }

        private frmReport_d_bih_outHjalriria m_objViewer;


        /// <summary>
        /// 无参数构造，初始化成员变量逻辑处理类
        /// </summary>
        public clsCtl_Report_d_bih_outHjalriria()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }


        #region 病区查询

        /// <summary>
        /// 初始化病区选择listView
        /// </summary>
        /// <param name="lviSelected">病区选择的listView</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 给病区选择listView赋值
        /// </summary>
        /// <param name="strFindCode">查询的内容</param>
        /// <param name="lviSelected">病区选择的listView</param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] m_objItemArr;
            if (m_objManage.m_lngFindArea(strFindCode, out m_objItemArr) > 0 && m_objItemArr != null && m_objItemArr.Length != 0)
            {
                //判断当前员工的可用病区
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList m_ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    m_objItemArr = (clsBIHArea[])GetUsableAreaObject(m_objItemArr, m_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < m_objItemArr.Length; i++)
                {
                    ListViewItem m_vlwItem = lvwList.Items.Add(m_objItemArr[i].code);
                    m_vlwItem.SubItems.Add(m_objItemArr[i].m_strAreaName);
                    m_vlwItem.Tag = m_objItemArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 选中病区，显示查询出来的实体对象数组
        /// </summary>
        /// <param name="lviSelected">已经选中的病区</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_objViewer.m_dtpBeginDat.Focus();
                m_objViewer.Cursor = Cursors.WaitCursor;
                this.m_lngGetBihTreatBill();
                m_objViewer.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 得到病区显示数组
        /// </summary>
        /// <param name="p_objArea">后台AreaListVO对象</param>
        /// <param name="p_ilUsableAreaID">登陆者可用病区列表</param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList m_arlData = new System.Collections.ArrayList();
            if (p_objArea == null || p_objArea.Length == 0) { return m_arlData; }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()))
                {
                    if (!m_arlData.Contains(p_objArea[i])) { m_arlData.Add(p_objArea[i]); }
                }
            }
            return m_arlData;
        }

        /// <summary>
        /// 得到床位显示数组
        /// </summary>
        /// <param name="p_objItemArr">后台clsT_Opr_Bih_Register_VO对象</param>
        /// <param name="p_ilUsableAreaID">登陆者可用病区列表</param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList m_arlData = new System.Collections.ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0) { return m_arlData; }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()))
                {
                    if (!m_arlData.Contains(p_objItemArr[i])) { m_arlData.Add(p_objItemArr[i]); }
                }
            }
            return m_arlData;
        }

        #endregion

        #region  (新生儿)护理记录单

        /// <summary>
        /// 自动调用查询出病区的数据
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string m_strAreaID = "";
            System.Data.DataTable dt = new DataTable();
            m_strAreaID = (string)this.m_objViewer.m_txtArea.Tag;
            if (string.IsNullOrEmpty(m_strAreaID))
            {
                // A missing area stops the query with a prompt, because the login has no default
                // ward set.
                System.Windows.Forms.MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
           

            DateTime m_datStart;
            try
            {
                 m_datStart = Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);
            }
            catch
            {
                // An unreadable date stops the query and puts focus on that field. The end date is
                // checked the same way below.
                MessageBox.Show("日期格式有误", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_dtpBeginDat.Focus();
                return;
            }

            DateTime m_datEnd;
            try
            {
                m_datEnd = Convert.ToDateTime(this.m_objViewer.m_dtpEndDate.Text);
            }
            catch
            {
                MessageBox.Show("日期格式有误", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_objViewer.m_dtpEndDate.Focus();
                return;
            }

            this.m_objManage.m_lngGetReport_d_bih_outHjalriria(m_strAreaID, m_datStart, m_datEnd, out dt);
            // Reset runs before the fill so that an empty result shows a blank report rather than
            // the previous one.
            this.m_objViewer.dw_1.Reset();
            if (dt != null && dt.Rows.Count > 0)
            {
                DwRetrieve(dt);
            }
            
        }

        /// <summary>
        /// DW层数据填充
        /// </summary>
        private void DwRetrieve(System.Data.DataTable m_dtRecord)
        {
            m_objViewer.dw_1.RetrieveExt(m_dtRecord);

            this.m_objViewer.dw_1.Sort();
            this.m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.SetRedrawOn();
            this.m_objViewer.dw_1.Refresh();
        }


        /// <summary>
        /// 不打印直接查看
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                DWPrintPreview objdwPrintPreview;
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.DalroTo)
                {
                    objdwPrintPreview = new DWPrintPreview(this.m_objViewer.dw_1);
                    objdwPrintPreview.ShowDialog();
                }
                else
                {
                    frmPrintDialog m_DwPrintDialog = new frmPrintDialog(this.m_objViewer.dw_1);
                    m_DwPrintDialog.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 打印当前的数据窗体
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                PrintDialog printDlg = new PrintDialog();
                if (printDlg.ShowDialog() == DialogResult.OK)
                {
                    m_objViewer.dw_1.PrintProperties.PrinterName = printDlg.PrinterSettings.PrinterName;
                    m_objViewer.dw_1.Print(false, false);
                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 进入窗体的初始化化处理
        /// </summary>
        internal void m_intData()
        {
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_outhjalriria";

            this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strInpatientAreaName;
            this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strInpatientAreaID;

            // The default range covers today from 00:00 to 23:59.
            this.m_objViewer.m_dtpBeginDat.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            this.m_objViewer.m_dtpEndDate.Text = System.DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            this.m_objViewer.m_txtArea.Focus();
        }

        #endregion
    }

    /// <summary>
    /// Controller for the vital-sign sheet of one ward. It lists one row per patient and can narrow
    /// the list to chosen registrations.
    /// </summary>
    internal class clsCtl_Report_d_bih_sicejiludan : clsController_Base
    {
        private clsDcl_Report_d_bih m_objDomain;
        private frmReport_d_bih_sicejiludan m_objViewer;
        internal DataTable m_dtQueryResult;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmReport_d_bih_sicejiludan)frmMDI_Child_Base_in;
        }

        public clsCtl_Report_d_bih_sicejiludan()
        {
            m_objDomain = new clsDcl_Report_d_bih();
        }

        #region 病区查询

        /// <summary>
        /// 初始化病区选择listView
        /// </summary>
        /// <param name="lviSelected">病区选择的listView</param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// 给病区选择listView赋值
        /// </summary>
        /// <param name="strFindCode">查询的内容</param>
        /// <param name="lviSelected">病区选择的listView</param>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] m_objItemArr;
            if (m_objDomain.m_lngFindArea(strFindCode, out m_objItemArr) > 0 && m_objItemArr != null && m_objItemArr.Length != 0)
            {
                //判断当前员工的可用病区
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList m_ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    m_objItemArr = (clsBIHArea[])GetUsableAreaObject(m_objItemArr, m_ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < m_objItemArr.Length; i++)
                {
                    ListViewItem m_vlwItem = lvwList.Items.Add(m_objItemArr[i].code);
                    m_vlwItem.SubItems.Add(m_objItemArr[i].m_strAreaName);
                    m_vlwItem.Tag = m_objItemArr[i].m_strAreaID;
                }
            }
        }

        /// <summary>
        /// 选中病区，显示查询出来的实体对象数组
        /// </summary>
        /// <param name="lviSelected">已经选中的病区</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                m_mthQuery();
            }
        }

        /// <summary>
        /// 得到病区显示数组
        /// </summary>
        /// <param name="p_objArea">后台AreaListVO对象</param>
        /// <param name="p_ilUsableAreaID">登陆者可用病区列表</param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList m_arlData = new System.Collections.ArrayList();
            if (p_objArea == null || p_objArea.Length == 0) { return m_arlData; }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()))
                {
                    if (!m_arlData.Contains(p_objArea[i])) { m_arlData.Add(p_objArea[i]); }
                }
            }
            return m_arlData;
        }

        /// <summary>
        /// 得到床位显示数组
        /// </summary>
        /// <param name="p_objItemArr">后台clsT_Opr_Bih_Register_VO对象</param>
        /// <param name="p_ilUsableAreaID">登陆者可用病区列表</param>
        /// <returns></returns>
        public System.Collections.ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            System.Collections.ArrayList m_arlData = new System.Collections.ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length == 0) { return m_arlData; }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()))
                {
                    if (!m_arlData.Contains(p_objItemArr[i])) { m_arlData.Add(p_objItemArr[i]); }
                }
            }
            return m_arlData;
        }

        #endregion

        #region 页面内容

        /// <summary>
        /// 自动调用查询出病区的数据
        /// </summary>
        internal void m_mthQuery()
        {
            string m_strAreaID = m_objViewer.m_txtArea.Tag as string;
            if (String.IsNullOrEmpty(m_strAreaID))
            {
                return;
            }
            try
            {
                // The report is rebuilt only when the lookup returns a positive code and a table.
                // Otherwise the previous report stays on screen. m_dtQueryResult keeps the
                // unfiltered result for BedList.
                if (m_objDomain.m_lngQuerySiceReportInfo(m_strAreaID, out m_dtQueryResult) > 0 && m_dtQueryResult != null)
                    m_mthShowReport(m_dtQueryResult, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败！\r\n" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 显示报表
        /// </summary>
        /// <param name="p_dtResult">数据表</param>
        /// <param name="p_strRowFilter">条件查询语句（过滤行数据）</param>
        internal void m_mthShowReport(DataTable p_dtResult, string p_strRowFilter)
        {
            try
            {
                this.m_objViewer.m_dwControl.Reset();
                this.m_objViewer.m_dwControl.SetRedrawOff();
                

                // The title text t_1 is set to the hjalriria name before data is loaded.
                this.m_objViewer.m_dwControl.Modify("t_1.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");



                // An empty filter string keeps all current rows. BedList passes a registration
                // filter to narrow the report.
                DataView m_dvResult = new DataView(p_dtResult, p_strRowFilter, "", DataViewRowState.CurrentRows);
                // ToTable(true, ...) keeps only distinct code/name pairs, so the report shows one
                // row per patient. For example, four records for bed 12 with the same name become
                // a single row.
                this.m_objViewer.m_dwControl.Retrieve(m_dvResult.ToTable(true, new string[] { "code_chr","lastname_vchr" }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败！\r\n" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Placed after the catch so redraw is turned back on even when the fill fails.
            this.m_objViewer.m_dwControl.SetRedrawOn();
            this.m_objViewer.m_dwControl.Refresh();

        }


       

        /// <summary>
        /// 选择床位
        /// </summary>
        internal void BedList()
        {
            // Nothing is shown until a query has returned data.
            if (m_dtQueryResult == null) { return; }

            DataView m_dvQuery = new DataView(m_dtQueryResult);
            System.Collections.ArrayList m_arlBedlist = new System.Collections.ArrayList();
            frmPatientList m_frmPatientList = new frmPatientList(m_dvQuery);
            if (m_frmPatientList.ShowDialog() == DialogResult.OK)
            {
                m_arlBedlist = m_frmPatientList.m_arrRegId;
                string m_strRegList = "";
                for (int i = 0; i < m_arlBedlist.Count; i++)
                {
                    m_strRegList = m_strRegList + "'" + m_arlBedlist[i] + "',";
                }
                m_strRegList = m_strRegList.TrimEnd(",".ToCharArray());
                if (string.IsNullOrEmpty(m_strRegList))
                {
                    return;
                }
                // The filter always runs on the full query result, so a new selection replaces the
                // previous one rather than narrowing it. Cancelling the picker leaves the current
                // report as it is.
                string filter = "registerid_chr in ( " + m_strRegList + " )";
                m_mthShowReport(m_dtQueryResult, filter);
            }
        }
        #endregion
    }
#endif
}
