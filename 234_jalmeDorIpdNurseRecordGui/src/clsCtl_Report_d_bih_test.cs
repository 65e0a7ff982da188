/*
 * Drives a ward lab-test sheet form: it looks up wards, loads the records for the chosen ward into
 * m_dtRecord, filters them through m_dvFilter and shows the result in the dw_1 data window, then
 * previews or prints it. Set_GUI_Apperance must run first, because every other method reaches the
 * form through m_objViewer. After that, m_intData prepares the window and defaults, and
 * m_lngGetBihTreatBill queries and fills the grid. BedList and m_GetItem can then narrow what is
 * shown. m_dvFilter and m_strBedFilter are the shared state handed to UpdateBihOrderExecPrintDate
 * after a print, so they decide which orders get their print date recorded.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Record.Gui;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 报告单处理类
    /// </summary>
    class clsCtl_Report_d_bih_test : clsController_Base
    {
        #region 相关字段


        /// <summary>
        /// Data-access object built in the constructor; used for the ward lookup, the record query
        /// and the print-date update.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;

        /// <summary>
        /// 查询到的记录
        /// </summary>
        private System.Data.DataTable m_dtRecord;

        /// <summary>
        /// 通过过滤后得到的Table
        /// </summary>
        private System.Data.DataView m_dvFilter;

        /// <summary>
        /// The quoted registration IDs chosen in BedList; "" when no patient choice filters the grid.
        /// </summary>
        private string m_strBedFilter = "";

        /// <summary>
        /// 查询类型
        /// </summary>
        private int m_intSerchType;

        /// <summary>
        /// 视图对象
        /// </summary>
        private frmReport_d_bih_test m_objViewer;

        /// <summary>
        /// 是否已打印
        /// </summary>
        private bool blnPrint;

        /// <summary>
        /// 预打印标题
        /// </summary>
        private string m_strTitle = "病区检验单";



        /// <summary>
        /// Read by PrintTheDwData: the value -1 opens a printer dialog, and any other value is
        /// passed to clsBIHPublic.s_strGetPrinterName.
        /// </summary>
        internal int m_intPrinterType = -1;//查询打印机类型 （-1：路面直接选择打印机；2检验检查打印机；3药品打印机）

        #endregion

        public clsCtl_Report_d_bih_test()
        {
            // Created here so that m_txtAreaFindItem and the query can be used before any form is
            // attached.
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws unless the form is a frmReport_d_bih_test. Every later member
            // dereferences m_objViewer, so this call has to come before any of them.
            this.m_objViewer = (frmReport_d_bih_test)frmMDI_Child_Base_in;

        }


        #region 沉浸响应

        /// <summary>
        /// 科室选择框绑定数据列控制
        /// </summary>
        /// <param name="lvwList"></param>
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Two columns to match m_txtAreaFindItem, which adds the ward code as the item text
            // and the ward name as the first subitem.
            lvwList.Columns.Add("病区编号", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 90, HorizontalAlignment.Left);
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }

        /// <summary>
        /// Fills the ward pick list for the typed code; nothing is added when the lookup returns
        /// zero or less, or returns no wards.
        /// </summary>
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] dtArea = null;
            if (this.m_objManage.m_lngFindArea(strFindCode, out dtArea) > 0 && dtArea != null && dtArea.Length > 0)
            {
                // With a login present, only the wards in the user's usable-area list are kept;
                // without one, every ward found is listed.
                if (this.m_objViewer.LoginInfo != null)
                {
                    IList ilUsableAreaID = this.m_objViewer.LoginInfo.m_ilUsableAreaID;
                    dtArea = (clsBIHArea[])this.GetUsableAreaObject(dtArea, ilUsableAreaID).ToArray(typeof(clsBIHArea));
                }
                for (int i = 0; i < dtArea.Length; i++)
                {
                    ListViewItem lviItem = lvwList.Items.Add(dtArea[i].code);
                    lviItem.SubItems.Add(dtArea[i].m_strAreaName);

                    // The Tag carries the ward ID, which m_txtAreaSelectItem copies to
                    // m_txtArea.Tag for m_lngGetBihTreatBill to read.
                    lviItem.Tag = dtArea[i].m_strAreaID;

                }
            }
        }

        /// <summary>
        /// A null selection leaves the ward box unchanged.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // The box shows the name from SubItems[1], while the ID travels in Tag; focus then
                // moves on to the start date.
                this.m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                this.m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                this.m_objViewer.m_dtpBeginDat.Focus();
            }
        }

        /// <summary>
        /// 获取用户可用管理病区对象
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            // An empty list rather than null is returned for null or empty input, so callers can
            // call ToArray on the result directly.
            ArrayList arlAreaInfo = new ArrayList();
            if (p_objArea == null || p_objArea.Length <= 0)
            {
                return arlAreaInfo;
            }

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // The ward ID is trimmed before the membership test, so padded IDs still match.
                // The Contains check on the result drops a ward that appears twice in the input.
                if (p_objArea[i] != null && p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) && !arlAreaInfo.Contains(p_objArea[i]))
                {
                    arlAreaInfo.Add(p_objArea[i]);
                }
            }

            return arlAreaInfo;
        }

        /// <summary>
        /// 获取用户可见约检对象
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            // Same rule as GetUsableAreaObject, but each registration is matched on its trimmed
            // m_strAREAID_CHR.
            ArrayList arlAreaInfo = new ArrayList();
            if (p_objItemArr == null || p_objItemArr.Length <= 0)
            {
                return arlAreaInfo;
            }

            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                if (p_objItemArr[i] != null && p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) && !arlAreaInfo.Contains(p_objItemArr[i]))
                {
                    arlAreaInfo.Add(p_objItemArr[i]);
                }
            }

            return arlAreaInfo;
        }
        #endregion

        #region 检验报告单预览选项

        /// <summary>
        /// 获取检验报告单
        /// </summary>
        /// <returns></returns>
        internal void m_lngGetBihTreatBill()
        {
            // Queries the server for the chosen ward and rebuilds the grid; the ward ID comes from
            // m_txtArea.Tag, not from the visible text.
            string strAreaId = "";
            string strBedId = "";
            strAreaId = (string)this.m_objViewer.m_txtArea.Tag;//获取病区代码
            if (string.IsNullOrEmpty(strAreaId))
            {
                MessageBox.Show("未找到相关病区信息，请手动选择相关病区 或 联系管理员在[员工管理]界面进行默认护理单元信息维护！");
                return;
            }
            DateTime dtmBegin = System.Convert.ToDateTime(this.m_objViewer.m_dtpBeginDat.Text);
            strBedId = this.m_objViewer.m_txtBedId.Text.ToString().Trim();//床位信息
            // A checked m_cboHis sends 0 and an unchecked one sends 1.
            int intIsdoc = this.m_objViewer.m_cboHis.Checked ? 0 : 1;//是否医嘱

            // m_intSerchType is whatever SelectType last set, and m_dtRecord is replaced by the
            // server result.
            this.m_objManage.m_lngGetBihdriopping(strAreaId, strBedId,
                dtmBegin.ToString(), m_intSerchType, intIsdoc, this.m_objViewer.m_strORDERID_VCHR,
                this.m_objViewer.m_ckbStoped.Checked, this.m_objViewer.m_ckbRepare.Checked, this.m_objViewer.m_ckbOut.Checked,
                out this.m_dtRecord);//调用服务端返回数据

            // The grid is emptied before the result is checked, so a query that returns no rows
            // leaves the grid empty.
            this.m_objViewer.dw_1.Reset();//先清空页面所有数据信息
            if (this.m_dtRecord != null && this.m_dtRecord.Rows.Count > 0)//如果有相关数据，合并数据
            {
                // A new DataView starts with an empty RowFilter, which RadioCheckedChanged then
                // sets from the order-type radios.
                this.m_dvFilter = new DataView(this.m_dtRecord);

                this.DwRetrieve();
                return;
            }

            // A null view makes DwRetrieve, BedList and the preview's print-date update skip their
            // work until a query returns rows.
            this.m_dvFilter = null;

        }


        /// <summary>
        /// 给结果集控件赋值
        /// </summary>
        internal void DwRetrieve()
        {
            // Needs the view built by m_lngGetBihTreatBill; without it the grid is left as it is.
            if (this.m_dvFilter == null) return;

            // The order-type and sample filters must be set before ToTable below, so that only the
            // matching rows are copied.
            this.RadioCheckedChanged();

            // ToTable copies the filtered rows, so the name rewrite below changes the copy and
            // leaves m_dtRecord as it was.
            DataTable dtTemp = this.m_dvFilter.ToTable();
            if (dtTemp.Rows == null)
            {
                return;
            }

            for (int i = 0; i <= dtTemp.Rows.Count - 1; i++)
            {
                // Each NAME_VCHR is rewritten through clsCommon.GetBreakString before display.
                dtTemp.Rows[i]["NAME_VCHR"] = clsCommon.GetBreakString(dtTemp.Rows[i]["NAME_VCHR"].ToString(), 10, 169, 1);
            }



            // Redraw is turned off while the grid loads, sorts and regroups, and turned back on
            // once CalculateGroups has run.
            m_objViewer.dw_1.SetRedrawOff();
            m_objViewer.dw_1.RetrieveExt(dtTemp);
            // The report's t_3 text becomes m_strHJALRIRIA_NAME_CHR followed by "检验单".
            m_objViewer.dw_1.Modify("t_3.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "检验单'");
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }


        /// <summary>
        /// 转化为服务端需要传入的类型
        /// </summary>
        /// <param name="m_intExecuteType">医嘱执行类型</param>
        /// <param name="ISRECRUIT_INT">是否为科室补充</param>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT)
        {
            // Defaults: type 0 with ISRECRUIT_INT -1, which is what m_rdoALL or no checked radio
            // returns.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                m_intExecuteType = 0;
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                // Example: m_rdoLongRe gives (1, 1) and m_rdoShort gives (2, 0).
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

            // Checked on its own after the chain, so m_rdoTakeMed sets type 3 and keeps whatever
            // ISRECRUIT_INT the chain above left; with no other radio checked that is -1.
            if (this.m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }

        }
        #endregion



        #region 预览选项
        /// <summary>
        /// 预览
        /// </summary>
        internal void ViewTheDataWindow()
        {
            try
            {
                // Reset before each dialog so that only a print made from this preview counts.
                blnPrint = false;

                // The GARDEREL setting gets DWPrintPreview and every other setting gets
                // frmPrintDialog; both report through blnPrint whether the user printed.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GARDEREL)
                {
                    DWPrintPreview dlg = new DWPrintPreview(m_objViewer.dw_1);
                    dlg.ShowDialog();
                    blnPrint = dlg.blnPrint;
                }
                else
                {
                    frmPrintDialog dlg = new frmPrintDialog(m_objViewer.dw_1);
                    dlg.ShowDialog();
                    blnPrint = dlg.blnPrint;

                }

                // Print dates are written only when something was printed and a query left rows in
                // the view. m_strBedFilter limits the update to the registrations BedList chose.
                if (this.m_dvFilter != null && this.m_dvFilter.Count > 0 && this.blnPrint)
                {
                    m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter, this.m_strBedFilter);
                }

                

            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 初始赋值
        /// </summary>
        internal void m_intData()
        {
            //大小便临时性检验报告单 若提供则显示选项
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZENDETIX&&!string.IsNullOrEmpty(m_objViewer.m_strLisSampleID))
            {
                // The stool/urine option is shown only for the ZENDETIX setting and only when the
                // form was given sample IDs; RadioCheckedChanged uses the same test.
                m_objViewer.chkDaxiaobian.Visible = true;
            }

            // The library list is set before DataWindowObject so the object named below can be
            // found in it.
            this.m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse.record");

            // System parameter "0206" for the current m_strHJALRIRIAID_CHR picks the variant: "1"
            // gives d_bih_test, and any other value gives d_bih_test_noheader.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0206", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_test";
            }
            else
            {
                this.m_objViewer.dw_1.DataWindowObject = "d_bih_test_noheader";
            }


            // Prefills the user's default nursing unit; m_lngGetBihTreatBill refuses to query
            // while m_txtArea.Tag is empty.
            if (!string.IsNullOrEmpty(this.m_objViewer.LoginInfo.m_strDefaultNursingUnitID))
            {
                this.m_objViewer.m_txtArea.Text = this.m_objViewer.LoginInfo.m_strDefaultNursingUnitName;
                this.m_objViewer.m_txtArea.Tag = this.m_objViewer.LoginInfo.m_strDefaultNursingUnitID;
            }

            m_objViewer.m_cbbSerchType.SelectedIndex = 1;//默认查询为 自上次打印以来的新增医嘱选择

            // The end date is set to the end of the current day.
            m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";

            this.m_objViewer.m_txtArea.Focus();

        }

        /// <summary>
        /// 打印选项
        /// </summary>
        internal void PrintTheDwData()
        {
            try
            {
                // With -1 the user picks the printer; cancelling the dialog skips both the print
                // and the print-date update.
                if (m_intPrinterType == -1)
                {
                    // 显示打印窗口
                    PrintDialog pdlg = new PrintDialog();
                    if (pdlg.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = pdlg.PrinterSettings.PrinterName;
                        m_objViewer.dw_1.Print(false, false);
                        // The print-date update runs right after Print, using the same view and
                        // registration list as the preview path.
                        this.m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter, this.m_strBedFilter);

                    }
                }
                else
                {
                    // Any other type maps to a configured printer through clsBIHPublic, and
                    // printing starts without a dialog.
                    m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);

                    m_objViewer.dw_1.Print(false, false);

                    this.m_objManage.UpdateBihOrderExecPrintDate(this.m_dvFilter, this.m_strBedFilter);

                }
            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 操作
        /// <summary>
        /// 选择类型
        /// </summary>
        internal void SelectType()
        {
            // Maps the search-type combo to m_intSerchType, which m_lngGetBihTreatBill sends to
            // the server. The begin-date mask and default change with it.
            switch (m_objViewer.m_cbbSerchType.SelectedIndex)
            {
                case 0:
                    this.m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                case 1:
                    this.m_intSerchType = 1;
                    m_objViewer.m_lbDesc.Text = "自上次打印以来的新增医嘱";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    // For "since last print" the start date is hidden; its text is still set and
                    // read by m_lngGetBihTreatBill.
                    m_objViewer.m_dtpBeginDat.Visible = false;
                    break;
                case 2:
                    this.m_intSerchType = 2;
                    m_objViewer.m_lbDesc.Text = "于该时间之后新增的医嘱";
                    // Only this type adds hours and minutes; the default is midnight of the
                    // current day.
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日HH时mm分";//服务端先转换为时间格式
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
                    m_objViewer.m_dtpBeginDat.Visible = true;
                    break;
                default:
                    this.m_intSerchType = 0;
                    m_objViewer.m_lbDesc.Text = "查询当天数据";
                    m_objViewer.m_dtpBeginDat.Mask = "yyyy年MM月dd日";
                    m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    // Unlike case 0, the default branch leaves the begin date's Visible state as
                    // it was.
                    break;
            }

            // Each type change starts a new query at once.
            m_objViewer.m_cmdQuery_Click(null, null);

        }

        /// <summary>
        /// 选项各种显示状态
        /// </summary>
        private void RadioCheckedChanged()
        {
            #region 根据医嘱执行类型，确定查询类型
            // Builds m_dvFilter.RowFilter from the order-type radio. If no radio is checked, the
            // filter keeps its old value; a view fresh from m_lngGetBihTreatBill starts empty.
            // Each non-ALL branch also appends a suffix to m_strTitle.
            if (m_objViewer.m_rdoALL.Checked)
            {
                // "1=1" keeps every row. Because the string is not empty, the sample step below
                // wraps it, giving "(1=1) and …".
                m_dvFilter.RowFilter = "1=1";
            }
            else if (m_objViewer.m_rdoLong.Checked)
            {
                m_strTitle += " （长）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0";
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                m_strTitle += " （长+补）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 1";
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                m_strTitle += " （临）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 ";

            }
            else if (m_objViewer.m_rdoShortRe.Checked)
            {
                m_strTitle += " （临+补）";
                // Note this test is an OR: every short-order row plus every supplementary row of
                // any type.
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 2 or ISRECRUIT_INT = 1";
            }
            else if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_strTitle += " （带药）";
                m_dvFilter.RowFilter = "EXECUTETYPE_INT = 3";
            } 
            #endregion

            //添加标本过滤条件
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZENDETIX && !string.IsNullOrEmpty(m_objViewer.m_strLisSampleID))
            {
                // m_strLisSampleID is inserted as it is, so it must already be a valid IN list.
                // Checked keeps only those samples and unchecked excludes them. Example: long
                // orders plus checked gives "(EXECUTETYPE_INT = 1 and ISRECRUIT_INT = 0) and
                // sampleid_vchr in (…)".
                if (m_objViewer.chkDaxiaobian.Checked)
                {
                    if(string.IsNullOrEmpty(m_dvFilter.RowFilter))
                    {

                        m_dvFilter.RowFilter = "sampleid_vchr in (" + m_objViewer.m_strLisSampleID + ")";
                     }else
                    {
                        m_dvFilter.RowFilter = "(" + m_dvFilter.RowFilter + ") and sampleid_vchr in (" + m_objViewer.m_strLisSampleID + ")";
                    }
                    
                }
                else
                {
                      if(string.IsNullOrEmpty(m_dvFilter.RowFilter))
                    {

                        m_dvFilter.RowFilter = "sampleid_vchr not in (" + m_objViewer.m_strLisSampleID + ")";
                     }else
                    {
                        m_dvFilter.RowFilter = "(" + m_dvFilter.RowFilter + ") and sampleid_vchr not in (" + m_objViewer.m_strLisSampleID + ")";
                    }
                }
            }

        }


        #endregion



        /// <summary>
        /// 选择打印患者，规则为 按照床位，医嘱项目，项目id   原来的做法是打印病人
        /// </summary>
        internal void BedList()
        {

            // OBDATIX builds picks registrations and item names; other builds pick patients. Both
            // filter only the dw_1 display and set m_strBedFilter for the print-date update.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.OBDATIX))
            {
                if (m_dvFilter == null)
                {
                    return;
                }
                // The dialog gets a copy of the rows currently passing m_dvFilter.
                frmBedAndItemList_Obdatix dlg = new frmBedAndItemList_Obdatix(m_dvFilter.ToTable());
                if (dlg.ShowDialog() == DialogResult.OK)
                {


                    string filterCondition = "";

                    List<string> selectItemId = dlg.m_lstRegisterId;
                    List<string> selectItemName = dlg.m_lstItemName;

                    StringBuilder strText = new StringBuilder();
                    // Each ID is quoted and joined by commas: IDs A and B give "'A','B'". The same
                    // is done below for item names.
                    if (selectItemId != null && selectItemId.Count > 0)
                    {
                        foreach (string text in selectItemId)
                        {
                            if (strText.Length > 0)
                            {
                                strText.Append(",");
                            }
                            strText.Append("'").Append(text).Append("'");
                        } 
                    }

                    if(strText.Length > 0)
                    {
                        // The text becomes " t_opr_bih_order_registerid_chr in ('A','B') ". A name
                        // condition, when present, is joined with " and ", so a row must match
                        // both lists.
                        filterCondition += string.Format(" t_opr_bih_order_registerid_chr in ({0}) ", strText.ToString().Trim());
                    }

                    // The quoted ID list is kept before the builder is cleared for names, so that
                    // only registration IDs reach m_strBedFilter.
                    string strRegIds = strText.ToString().Trim();
                    strText.Clear();

                    if (selectItemName != null && selectItemName.Count > 0)
                    {
                        foreach (string text in selectItemName)
                        {
                            if (strText.Length > 0)
                            {
                                strText.Append(",");
                            }
                            strText.Append("'").Append(text).Append("'");
                        }
                    }

                    if (strText.Length > 0)
                    {
                        if (filterCondition.Length > 0)
                        {
                            filterCondition += " and ";
                        }
                        filterCondition += string.Format(" t_opr_bih_order_name_vchr in ({0}) ", strText.ToString().Trim());
                    }

                    // With nothing selected, the filter and m_strBedFilter are left as they were.
                    if (filterCondition.Length == 0)
                    {
                        return;
                    }

                    // m_dvFilter is left unchanged; a print records only the chosen registrations.
                    m_strBedFilter = strRegIds;
                    m_objViewer.dw_1.SetRedrawOff();
                    m_objViewer.dw_1.SetFilter(filterCondition);
                    m_objViewer.dw_1.Filter();
                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();

                   

                }
                else
                {
                    // Cancelling clears the patient choice: the grid shows all rows again and the
                    // print-date update covers the whole view.
                    m_strBedFilter = "";
                    m_objViewer.dw_1.SetRedrawOff();
                    m_objViewer.dw_1.SetFilter("1=1");
                    m_objViewer.dw_1.Filter();
                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();

                }
            }


            else
            {


                ArrayList arrRegId = new ArrayList();

                {
                    // The patient dialog gets the view itself rather than a copy.
                    frmPatientList dlg = new frmPatientList(m_dvFilter);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {

                        arrRegId = dlg.m_arrRegId;

                        string strRegID = "";
                        for (int i = 0; i < arrRegId.Count; i++)
                        {
                            // Example: IDs A and B become "'A','B',", and the trailing comma is
                            // trimmed off on the next line.
                            strRegID += "'" + arrRegId[i] + "',";
                        }
                        strRegID = strRegID.TrimEnd(",".ToCharArray());
                        // An OK with no patients chosen changes nothing.
                        if (strRegID == "")
                        {
                            return;
                        }

                        // The same quoted list drives both the grid filter and the later
                        // print-date update.
                        m_strBedFilter = strRegID;
                        m_objViewer.dw_1.SetRedrawOff();
                        m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + strRegID + ")");
                        m_objViewer.dw_1.Filter();

                        m_objViewer.dw_1.Sort();
                        m_objViewer.dw_1.CalculateGroups();

                        m_objViewer.dw_1.SetRedrawOn();
                        m_objViewer.dw_1.Refresh();
                    }
                    else
                    {
                        // Same reset as the OBDATIX cancel path.
                        m_strBedFilter = "";
                        m_objViewer.dw_1.SetRedrawOff();
                        m_objViewer.dw_1.SetFilter("1=1");
                        m_objViewer.dw_1.Filter();

                        m_objViewer.dw_1.Sort();
                        m_objViewer.dw_1.CalculateGroups();

                        m_objViewer.dw_1.SetRedrawOn();
                        m_objViewer.dw_1.Refresh();
                    }
                }
            }


        }


        /// <summary>
        /// 大小便检验单过滤显示
        /// </summary>
        internal void m_mthFilterDaxiaobian()
        {
        }


        #region  3.0增加项目选择功能
        /// <summary>
        /// Keeps the last item selection between calls, so frmDataFilter reopens with the earlier
        /// choice.
        /// </summary>
        private DataTable dtbFilter;

        /// <summary>
        /// 项目选择
        /// </summary>
        internal void m_GetItem()
        {
            // Works on the full query result in m_dtRecord, not on the currently filtered view.
            if (m_dtRecord == null || m_dtRecord.Rows.Count <= 0)
            {
                MessageBox.Show("抱歉，没有找到对应的项目记录!");
                return;

            }
            frmDataFilter frmitem = new frmDataFilter();
            frmitem.StartPosition = FormStartPosition.CenterScreen;
            try {
                frmitem.PreFilterData = m_dtRecord;
                frmitem.AfterFilterData = dtbFilter;


                Dictionary<string, string> dicfields = new Dictionary<string, string>();
                // The dialog shows one column, labelled 项目名称 and bound to name_vchr.
                dicfields.Add("项目名称", "name_vchr");

                frmitem.DicShowField = dicfields;
                frmitem.ItemSort = "项目名称";

                if (frmitem.ShowDialog() == DialogResult.OK)
                {

                    string itemids = string.Empty;
                    dtbFilter = frmitem.AfterFilterData;

                    foreach (DataRow dtr in dtbFilter.Rows)
                    {


                        // The first column of each chosen row is quoted, with embedded single
                        // quotes doubled for the RowFilter syntax: a'b becomes 'a''b'.
                        itemids += "'" + dtr[0].ToString().Replace("'", "''") + "',";
                    }
                    itemids = itemids.TrimEnd(",".ToCharArray());

                    if (itemids == "")
                    {
                        return;
                    }

                    // m_dvFilter now points at the table's DefaultView, and its RowFilter replaces
                    // any order-type or sample filter; those come back the next time DwRetrieve
                    // runs.
                    m_dvFilter = m_dtRecord.DefaultView;
                    m_dvFilter.RowFilter = "name_vchr in (" + itemids + ")";
                    // An item choice drops any earlier patient choice, so the print-date update
                    // then covers the whole filtered view.
                    m_strBedFilter = "";
                    DataTable dt = m_dvFilter.ToTable();
                    m_objViewer.dw_1.SetRedrawOff();
                    // The filtered copy is loaded into the grid directly; unlike DwRetrieve, names
                    // are not passed through GetBreakString here.
                    m_objViewer.dw_1.RetrieveExt(dt);

                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();

                }
            }
            catch (Exception) { }
        }

        #endregion
    }
}
