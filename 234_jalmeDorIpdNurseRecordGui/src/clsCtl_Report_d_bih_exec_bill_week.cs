/*
 * Builds a weekly order-execution sheet for one ward: it loads that ward's execution records for
 * the picked day, filters them by order type, order category and item, and shows them in dw_1,
 * while dw_2 holds the same layout for printing one patient at a time. m_intData fills the ward
 * and category pickers and calls the form's query handler. m_lngGetBihTreatBill loads m_dtbRecord
 * through m_objManage and wraps it in m_dvFilter, and DwRetrieve applies RadioCheckedChanged's
 * filter and pushes a copy into dw_1. m_dvFilter is the shared state read by BedList, m_GetItem
 * and both PrintTheDwData overloads, and m_GetItem can replace it with an item-filtered view.
 * BedList fills m_strBedSet, which alone decides which patients the per-patient print covers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// Every method that touches the grids goes through m_objViewer, so Set_GUI_Apperance must run
    /// before any of them. The constructor only creates m_objManage. Nothing in this class changes
    /// m_intPrinterType from -1, and with that value each print opens a PrintDialog.
    /// </summary>
    public class clsCtl_Report_d_bih_exec_bill_week : clsController_Base
    {
        //声明经办类对象
        private clsDcl_Report_d_bih m_objManage;

        //声明变量（打印机类型，-1表示未指定）
        internal int m_intPrinterType = -1;

        //声明变量（记录存放病人记录）
        internal DataTable m_dtbRecord;

        //声明变量（用于存放过滤后的数据）
        internal DataView m_dvFilter;

        //声明变量（存放活动窗体）
        private frmReport_d_bih_exec_bill_week m_objViewer;

        //声明变量（存放所选项目的数据）
        private DataTable dtbFilter;

        //声明集合存放需要打印的病人唯一标识
        private SortedSet<string> m_strBedSet = new SortedSet<string>() ;

        /// <summary>
        /// 无参数的构造函数
        /// </summary>
        public clsCtl_Report_d_bih_exec_bill_week()
        {
            m_objManage = new clsDcl_Report_d_bih();
        }

        /// <summary>
        /// Prepends the date part of CREATEDATE_DAT to EXECUTEDATE_VCHR, giving yyyy-MM-dd, a
        /// space, then the old text. An empty or DBNull value, whose ToString is empty, is left
        /// alone. It handles rows appended to an existing per-patient print table, while the first
        /// row of each table gets the same change in an inline loop.
        /// </summary>
        private static void PrefixExecuteDate(DataRow dr)
        {
            if (!string.IsNullOrEmpty(dr["EXECUTEDATE_VCHR"].ToString()))
            {
                // DateTime.Parse uses the current culture and throws on an empty or unparsable
                // CREATEDATE_DAT; the print methods that call this catch it and show the message.
                dr["EXECUTEDATE_VCHR"] = DateTime.Parse(dr["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " "
                                         + dr["EXECUTEDATE_VCHR"];
            }
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">本体对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any other form type, and every later method
            // depends on m_objViewer being set here.
            m_objViewer = (frmReport_d_bih_exec_bill_week)frmMDI_Child_Base_in;
        }

        #region 文本框输入

        /// <summary>
        /// 选择病区选项后得到病区的名称和唯一标识
        /// </summary>
        /// <param name="lviSelected">选择的对象</param>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            // A null item, meaning nothing was chosen, leaves the ward box and the grid unchanged.
            if (lviSelected != null)
            {
                // SubItems[1] is the shown name of the picked row; the query below reads the ward
                // ID from m_txtArea.SelectedValue, not from this text.
                m_objViewer.m_txtArea.SelectedText = lviSelected.SubItems[1].Text;
                // Picking a ward runs the whole query at once, with no separate search click.
                m_lngGetBihTreatBill();
            }
        }

        /// <summary>
        /// 根据病区对象数组和病区ID数组得到一个病区对象集合
        /// </summary>
        /// <param name="p_objArea">病区对象数组</param>
        /// <param name="p_ilUsableAreaID">病区ID数组</param>
        /// <returns>返回一个病区对象的集合</returns>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList alUsableObject = new ArrayList();
            // A null or empty area array gives an empty list. The ID list must not be null,
            // because Contains is called on it for each non-null area.
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return alUsableObject;
            }
            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Only the area's ID is trimmed before the lookup, so area "A1 " matches list
                // entry "A1", but area "A1" does not match list entry "A1 ". ArrayList.Contains
                // keeps one entry per object as judged by Equals, and array order is kept.
                if (p_objArea[i] != null &&
                    p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim()) &&
                    !alUsableObject.Contains(p_objArea[i]))
                {
                    alUsableObject.Add(p_objArea[i]);
                }
            }

            return alUsableObject;

        }

        /// <summary>
        /// 根据病人记录数组和病区ID数组得到一个病人记录的集合
        /// </summary>
        /// <param name="p_objItemArr">病人记录对象数组</param>
        /// <param name="p_ilUsableAreaID">病区ID集合</param>
        /// <returns>返回病人记录对象的集合</returns>
        public ArrayList GetUsableRegisterObject(clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            ArrayList alUsableObject = new ArrayList();
            // Same rules as GetUsableAreaObject: a null or empty array gives an empty list, and
            // the ID list must not be null.
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return alUsableObject;
            }
            for (int i = 0; i < p_objItemArr.Length; i++)
            {
                // A patient record is kept when its trimmed ward ID m_strAREAID_CHR is in the list
                // and the same object is not already present.
                if (p_objItemArr[i] != null &&
                    p_ilUsableAreaID.Contains(p_objItemArr[i].m_strAREAID_CHR.Trim()) &&
                    !alUsableObject.Contains(p_objItemArr[i]))
                {
                    alUsableObject.Add(p_objItemArr[i]);
                }
            }

            return alUsableObject;
        }

        /// <summary>
        /// 医嘱类型选择后
        /// </summary>
        /// <param name="lviSelected"></param>
        public void m_txtOderCateSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected == null)
            {
                return;
            }
            // Text is what RadioCheckedChanged and strRadioCheckedFilter test for the
            // all-categories entry.
            m_objViewer.m_txtOderCate.Text = lviSelected.SubItems[1].Text;
            // Tag holds the item's tag wrapped in single quotes; the filter expressions in this
            // class take the category ID from SelectedValue instead.
            m_objViewer.m_txtOderCate.Tag = "'"+ lviSelected.Tag.ToString()+"'";
            // Unlike a ward change, a category change only refilters the rows already loaded and
            // does not query again.
            DwRetrieve();
        }

        #endregion

        #region 查询数据
        /// <summary>
        /// 查询病区期间的所有医嘱信息
        /// </summary>
        internal void m_lngGetBihTreatBill()
        {
            string p_strAreaID;//病区ID
            string p_strREGISTERID_CHR;//病人唯一标识
            int p_intBegin;//开始时间范围
            int p_intEnd;//结束时间范围
            System.DateTime dateStart;
            System.DateTime dateEnd;

            p_strAreaID = m_objViewer.m_txtArea.SelectedValue;
            // An empty bed box passes an empty string to the query.
            p_strREGISTERID_CHR = m_objViewer.m_txtBedId.Text.ToString().Trim();

            dateStart = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // The window ends at 23:59:59 of the start day, so the query runs from the picker's
            // time to the end of that one day; with the picker at 00:00 it covers the whole day.
            dateEnd = Convert.ToDateTime(Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text).ToString("yyyy-MM-dd") + " 23:59:59");
            // Both row-range bounds are passed as 0.
            p_intBegin = 0;
            p_intEnd = 0;

            // The execute type is fixed at 1 for the query; the radio buttons act later, as
            // filters on the loaded rows in RadioCheckedChanged.
            int ExecuteType = 1;
            m_objManage.m_lngGetBihExec_Bill(p_strAreaID, p_strREGISTERID_CHR, dateStart, dateEnd, p_intBegin,
                p_intEnd, ExecuteType, m_objViewer.m_orderType, out m_dtbRecord);
            // m_dtbRecord comes back through an out parameter and may be null; null and zero rows
            // both take the else branch.
            if (m_dtbRecord != null && m_dtbRecord.Rows.Count > 0)
            {
                //如果没有勾上 “显示已停止医嘱项目“ 则删除已停止的医嘱项目
                if (!m_objViewer.m_chkStop.Checked)
                {
                    // RowFilter plus ToTable copies only rows with no finish date into a new
                    // table, so m_dtbRecord itself loses stopped orders and m_GetItem never sees
                    // them either.
                    m_dtbRecord.DefaultView.RowFilter = "finishdate_dat is null";
                    m_dtbRecord = m_dtbRecord.DefaultView.ToTable();
                }
                // A new view replaces any view m_GetItem left behind, so its item-name filter is
                // dropped on every new query.
                m_dvFilter = new DataView(m_dtbRecord);
                //得到本次行的所有病人唯一标识
                for (int i = 0; i < m_dvFilter.Count; ++i)
                {
                    // The form's m_hasRegId gathers register IDs across queries and nothing here
                    // clears it; the Contains check keeps Add from being called twice for one key.
                    string registerId = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(registerId))
                    {
                        m_objViewer.m_hasRegId.Add(registerId, registerId);
                    }
                }
                // Filtering and drawing happen in DwRetrieve, which the category picker also
                // calls.
                this.DwRetrieve();
            }
            else
            {
                // A null view makes DwRetrieve return early, so dw_1 is emptied here instead.
                m_dvFilter = null;
                m_objViewer.dw_1.Reset();
            }
        }

        /// <summary>
        /// 查询数据后将数据加载到DataWindow中
        /// </summary>
        internal void DwRetrieve()
        {
            //当查询后没有信息则立即返回
            if (m_dvFilter == null)
            {
                return;
            }
            // RadioCheckedChanged sets RowFilter on m_dvFilter itself, so the copy below and every
            // later print see the order-type filter.
            this.RadioCheckedChanged();
            DataView tmpView = m_dvFilter;
            // dateOne is the first of the seven heading days, and only its date part is shown.
            DateTime dateOne = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            // ToTable makes a detached copy of the visible rows, so dropping repare_int and
            // rewriting EXECUTEDATE_VCHR below leave m_dtbRecord as it was. The column must stay
            // in the view, because the filter expressions test repare_int.
            DataTable dtbReCol = tmpView.ToTable();
            // repare_int must exist in the query result; if it is missing, Columns[...] gives null
            // and Remove throws.
            dtbReCol.Columns.Remove(dtbReCol.Columns["repare_int"]);


            // This inline prefixing repeats PrefixExecuteDate, and the per-patient print loops and
            // m_GetItem repeat it too, so a format change must be made in all of these places.
            foreach (DataRow drRow in dtbReCol.Rows)
            {
                if (!string.IsNullOrEmpty(drRow["EXECUTEDATE_VCHR"].ToString()))
                {
                    drRow["EXECUTEDATE_VCHR"] = DateTime.Parse(drRow["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " "
                        + drRow["EXECUTEDATE_VCHR"];
                }
            }

            // Redraw stays off until the headings, rows, sort and groups are all set, and is
            // turned back on below.
            m_objViewer.dw_1.SetRedrawOff();

            // Heading t_3 is the name in m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR followed by
            // the fixed title for the ward weekly execution sheet.
            m_objViewer.dw_1.Modify("t_3.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "病区周执行单'");
            m_objViewer.dw_1.Modify("t_day1.text='" + dateOne.ToString("yyyy-MM-dd") + "'");

            // t_day2 to t_day7 show the next six days as MM-dd, after t_day1 and t_starttime show
            // the start day in full. AddDays crosses month ends: starting on day 30 of a 31-day
            // month, t_day3 shows the next month's 01.
            m_objViewer.dw_1.Modify("t_day2.text='" + dateOne.AddDays(1).ToString("MM-dd") + "'");
            m_objViewer.dw_1.Modify("t_day3.text='" + dateOne.AddDays(2).ToString("MM-dd") + "'");
            m_objViewer.dw_1.Modify("t_day4.text='" + dateOne.AddDays(3).ToString("MM-dd") + "'");
            m_objViewer.dw_1.Modify("t_day5.text='" + dateOne.AddDays(4).ToString("MM-dd") + "'");
            m_objViewer.dw_1.Modify("t_day6.text='" + dateOne.AddDays(5).ToString("MM-dd") + "'");
            m_objViewer.dw_1.Modify("t_day7.text='" + dateOne.AddDays(6).ToString("MM-dd") + "'");
            m_objViewer.dw_1.Modify("t_starttime.text='" + dateOne.ToString("yyyy-MM-dd") + "'");

            // RetrieveExt loads the prepared DataTable as the rows, and Sort and CalculateGroups
            // then rebuild order and groups for them.
            m_objViewer.dw_1.RetrieveExt(dtbReCol);
            m_objViewer.dw_1.Sort();
            m_objViewer.dw_1.CalculateGroups();
            m_objViewer.dw_1.SetRedrawOn();
            m_objViewer.dw_1.Refresh();
        }

        #endregion

        #region 单选框选择

        /// <summary>
        /// 获取医嘱类型
        /// </summary>
        /// <param name="m_intExecuteType">出参（执行医嘱的类型：如长、临等）</param>
        /// <param name="ISRECRUIT_INT">出参（医嘱是否重整c）</param>
        /// <param name="p_intHisPatient">出参（是否已出院下床病人0：不显示已出或下床病人，其他显示全部）</param>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT,
                                      out int p_intHisPatient)
        {
            m_intExecuteType = 0; //医嘱类型 0 全部 1 常规重新 2 常规暂停 3 长期重新

            ISRECRUIT_INT = -1;//医嘱是否重整
            p_intHisPatient = 1;//是否已出院下床病人0：不显示已出或下床病人，其他显示全部

            // The radios are tested in order and the first checked one wins. When none of these
            // five is checked, the defaults stay: execute type 0 and ISRECRUIT_INT -1.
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
            // The take-medicine radio is tested on its own, so it overrides only the execute type
            // with 3 and keeps ISRECRUIT_INT from the chain above. For example, with m_rdoTakeMed
            // checked alone the result is 3 and -1.
            if (m_objViewer.m_rdoTakeMed.Checked)
            {
                m_intExecuteType = 3;
            }
            //如果勾选：在指定床号包含历史病人时
            if (m_objViewer.m_cboHis.Checked)
            {
                // Ticking m_cboHis gives 0; otherwise the value stays 1.
                p_intHisPatient = 0;
            }

        }


        /// <summary>
        /// 选择医嘱类型或数据加载前过滤后会被调用
        /// </summary>
        public void RadioCheckedChanged()
        {
                   //按医嘱类型
                    if (m_objViewer.m_rdoALL.Checked)
                    {
                        // m_dvFilter must not be null here; DwRetrieve checks that before calling.
                        // Each branch replaces RowFilter as a whole, so filters never stack, and
                        // the all-categories entry is recognised by its text containing 全部. If
                        // m_rdoShortRe or m_rdoTakeMed is the checked radio, no branch runs and
                        // RowFilter keeps its last value, which for a freshly queried view is
                        // empty and shows every row.
                        if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                        {
                            m_dvFilter.RowFilter = "1=1";
                        }
                        else
                        {
                            string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                            strTag = strTag.Substring(0, strTag.Length - 1);
                            m_dvFilter.RowFilter = "ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                        }

                    }
                    //查询长期医嘱
                    else if (m_objViewer.m_rdoLong.Checked)
                    {
                        if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                        {
                            m_dvFilter.RowFilter = "executetype_int = 1 and repare_int = 0";
                        }
                        else
                        {
                            string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                            strTag = strTag.Substring(0, strTag.Length - 1);
                            m_dvFilter.RowFilter = "executetype_int = 1 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                        }
                    }
                    else if (m_objViewer.m_rdoLongRe.Checked)
                    {
                        if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                        {
                            m_dvFilter.RowFilter = "executetype_int = 3 and repare_int = 0";
                        }
                        else
                        {
                            string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                            strTag = strTag.Substring(0, strTag.Length - 1);
                            m_dvFilter.RowFilter = "executetype_int = 3 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                        }
                    }
                    else if (m_objViewer.m_rdoShort.Checked)
                    {
                        if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                        {
                            m_dvFilter.RowFilter = "executetype_int = 2 ";
                        }
                        else
                        {
                            string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                            strTag = strTag.Substring(0, strTag.Length - 1);
                            m_dvFilter.RowFilter = "executetype_int = 2 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                        }
                    }
                    //如果医院为指定类型
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zalvibex)
                    {
                        //如果drpType的类型是短期不显示日间手术的医嘱
                        if (m_objViewer.m_orderType == 0 || m_objViewer.m_orderType == 1)
                        {
                            // For the zalvibex hjalriria, when m_orderType is 0 or 1, this
                            // assignment replaces the order-type and category filter set above,
                            // leaving isrecruit_int = 0 as the only condition.
                            m_dvFilter.RowFilter = "isrecruit_int = 0";
                        }
                    }
        }

        #endregion

        #region 查询操作

        /// <summary>
        /// 查询显示数据
        /// </summary>
     
        internal void ViewTheDataWindow()
        {
            // Only a preview opens here; printing starts from the preview or dialog. Any exception
            // while building or showing it is reported in a message box.
            try
            {
                //如果医院为指定类型则使用带打印字体大小的界面
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.quaronex)
                {
                    // The preview form hands back the zoom as a string, and that string goes to
                    // the PrintTheDwData(string) overload. Other hjalririas get the plain dialog,
                    // which has no zoom callback.
                    DWPrintPreview win = new DWPrintPreview(m_objViewer.dw_1, obj =>
                    {
                        this.PrintTheDwData(obj);
                    });

                    // ShowDialog blocks until the preview closes, and the callback can run a whole
                    // print, with its own questions, before that.
                    win.ShowDialog();
                }
                else
                {
                    // frmPrintDialog gets dw_1 as displayed, so what it prints carries the current
                    // filters and headings.
                    frmPrintDialog frmPrintDialog = new frmPrintDialog(m_objViewer.dw_1);
                    frmPrintDialog.ShowDialog();
                }


            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 加载数据

        /// <summary>
        /// 加载病区下拉列表的数据及数据窗口数据
        /// </summary>
        internal void m_intData()
        {
            // dw_1 and dw_2 are given the same library and DataWindow object, so rows and headings
            // built for one fit the other; dw_2 is used only by the per-patient print.
            m_objViewer.dw_1.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record",
                                                                                               "d_bih_exec_bill_week");
            m_objViewer.dw_1.DataWindowObject = "d_bih_exec_bill_week";

            m_objViewer.dw_2.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record",
                                                                                               "d_bih_exec_bill_week");
            m_objViewer.dw_2.DataWindowObject = "d_bih_exec_bill_week";

            //加载病区下拉列表的数据
            DataTable dtblArea = null;
            Inf_clsBIHNoTransation objThis = null;
            // If the service call fails, the error is only logged, dtblArea stays null, the ward
            // picker gets no columns or data, and loading continues.
            try
            {
                objThis = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                objThis.m_lngGetAllNurseUnit(objPrincipal, ref dtblArea, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsBIHNoTransation)操作异常，" + ex.Message);

            }
            finally
            {
                if (objThis != null)
                {
                    objThis = null;
                }
            }

            if (dtblArea != null)
            {
                // The ID column gets width 0, while code, name and the two input codes get visible
                // widths.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] txt = new ctlTextBoxItemSelected.TextBoxFilterColumn[5];
                txt[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr", "科室ID", 0);
                txt[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "科室编码", 60);
                txt[2] = new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr", "科室名称", 80);
                txt[3] = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 40);
                txt[4] = new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr", "五笔码", 40);
                this.m_objViewer.m_txtArea.Columns.AddRange(txt);
                // deptid_chr as ValueMember is what m_lngGetBihTreatBill reads back through
                // SelectedValue as the ward ID.
                this.m_objViewer.m_txtArea.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtArea.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_txtArea.DataSource = dtblArea;
                this.m_objViewer.m_txtArea.IsEnterShow = true;
            }

            //加载医嘱类型

            DataTable dtblOderCate = null;
            // Order categories follow the same pattern: a failure is only logged and the category
            // picker is left without data.
            try
            {
                Inf_clsCommonQuery objCommonQuery = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                objCommonQuery.m_lngGetOrderCate(objPrincipal, ref dtblOderCate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsCommonQuery)操作异常，" + ex.Message);

            }
            finally
            {
                if (objThis != null)
                {
                    objThis = null;
                }
            }

            if (dtblOderCate != null)
            {
                //添加一个全部选项
                DataRow drr = dtblOderCate.NewRow();
                drr[0] = "00";
                drr[1] = "全部";
                dtblOderCate.Rows.InsertAt(drr, 0);

                ctlTextBoxItemSelected.TextBoxFilterColumn[] txt = new ctlTextBoxItemSelected.TextBoxFilterColumn[2];
                txt[0] = new ctlTextBoxItemSelected.TextBoxFilterColumn("ordercateid_chr", "编号", 60);
                txt[1] = new ctlTextBoxItemSelected.TextBoxFilterColumn("name_chr", "名称", 90);
                this.m_objViewer.m_txtOderCate.Columns.AddRange(txt);
                this.m_objViewer.m_txtOderCate.ValueMember = "ordercateid_chr";
                this.m_objViewer.m_txtOderCate.DisplayMember = "name_chr";
                m_objViewer.m_txtOderCate.DataSource = dtblOderCate;
                this.m_objViewer.m_txtOderCate.IsEnterShow = true;

            }
            //设置医嘱类型为全部
            m_objViewer.m_txtOderCate.SelectedText = "全部";

            // 默认选择护士工作站
            if (!string.IsNullOrEmpty(m_objViewer.LoginInfo.m_strDefaultNursingUnitID))
            {
                m_objViewer.m_txtArea.SelectedText = m_objViewer.LoginInfo.m_strDefaultNursingUnitName;


                m_objViewer.m_txtArea.SelectedValue = m_objViewer.LoginInfo.m_strDefaultNursingUnitID;

            }
            //设置日期为当前日期
            m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";

            //查询按钮被点击 查询数据

            m_objViewer.m_cmdQuery_Click(null, null);
            m_objViewer.m_txtArea.Focus();
        }
        #endregion

        #region 打印操作

        /// <summary>
        /// 打印执行单
        /// </summary>
        internal void PrintTheDwData()
        {
            // Yes prints each patient in m_strBedSet separately on dw_2, No prints dw_1 as shown,
            // and Cancel does nothing. Exceptions from any step, such as date parsing or printing,
            // go to a message box.
            try
            {
                //询问是否逐条打印
                var dialog = MessageBox.Show("是否逐条打印", "", MessageBoxButtons.YesNoCancel);

                //选择是
                if (dialog == DialogResult.Yes)
                {
                    //把m_dvFilter数据表的数据给dtblResult进行处理(REGISTERID_CHR)为KEY
                    DataTable dtblResult = m_dvFilter.ToTable();

                    // Rows are grouped by watching REGISTERID_CHR change from one kept row to the
                    // next, so one patient's rows must be adjacent in m_dvFilter's order. With
                    // selected patients A and B and row order A, A, B, A, three tables are
                    // printed: A with two rows, B, then A again.
                    string REGISTERID_CHR = "";
                    List<DataTable> listResult = new List<DataTable> { };
                    DataTable newDatatTableResults = null;

                    foreach (DataRow dataRow in dtblResult.Rows)
                    {
                        //得到病人唯一标识
                        string opr = dataRow["REGISTERID_CHR"].ToString();
                        //如果集合中有则证明要打印
                        if (m_strBedSet.Contains(opr))
                        {
                            if (REGISTERID_CHR.Equals(opr))
                            {
                                // This table is already in listResult, so a row appended here
                                // needs its own date prefix.
                                newDatatTableResults.ImportRow(dataRow);
                                PrefixExecuteDate(newDatatTableResults.Rows[newDatatTableResults.Rows.Count - 1]);
                            }
                            else
                            {
                                // Clone copies the schema without rows, repare_int included, so
                                // the first row is imported before that column is dropped.
                                newDatatTableResults = dtblResult.Clone();
                                REGISTERID_CHR = opr;
                                newDatatTableResults.ImportRow(dataRow);
                                // A blank register ID never gets its table added to listResult.
                                if (!REGISTERID_CHR.Equals(""))
                                {
                                    newDatatTableResults.Columns.Remove(newDatatTableResults.Columns["repare_int"]);

                                    // The table holds only its first row at this point, so this
                                    // loop prefixes exactly that row.
                                    foreach (DataRow dr in newDatatTableResults.Rows)
                                    {
                                        if (!string.IsNullOrEmpty(dr["EXECUTEDATE_VCHR"].ToString()))
                                        {
                                            dr["EXECUTEDATE_VCHR"] = DateTime.Parse(dr["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " "
                                                                     + dr["EXECUTEDATE_VCHR"];
                                        }
                                    }

                                    // The table is added after its first row and keeps filling
                                    // afterwards, because listResult holds the same object.
                                    listResult.Add(newDatatTableResults);
                                }

                            }
                        }
                    }
                    //开始逐条打印

                    foreach (DataTable dtblTable in listResult)
                    {
                        // Each table is drawn into dw_2 with the same headings as DwRetrieve and
                        // printed before the next table replaces it.
                        DateTime dateOne = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

                        m_objViewer.dw_2.SetRedrawOff();

                        m_objViewer.dw_2.Modify("t_3.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "病区周执行单'");
                        m_objViewer.dw_2.Modify("t_day1.text='" + dateOne.ToString("yyyy-MM-dd") + "'");

                        m_objViewer.dw_2.Modify("t_day2.text='" + dateOne.AddDays(1).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day3.text='" + dateOne.AddDays(2).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day4.text='" + dateOne.AddDays(3).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day5.text='" + dateOne.AddDays(4).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day6.text='" + dateOne.AddDays(5).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day7.text='" + dateOne.AddDays(6).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_starttime.text='" + dateOne.ToString("yyyy-MM-dd") + "'");

                        m_objViewer.dw_2.RetrieveExt(dtblTable);
                        m_objViewer.dw_2.Sort();
                        m_objViewer.dw_2.CalculateGroups();
                        m_objViewer.dw_2.SetRedrawOn();
                        m_objViewer.dw_2.Refresh();
                        #region 
                        //未指定打印机类型时弹出打印对话框选择打印机

                        if (m_intPrinterType == -1)
                        {

                            // With no printer type, a PrintDialog opens for every patient's table,
                            // and cancelling it skips only that patient.
                            PrintDialog printDialog = new PrintDialog();



                            if (printDialog.ShowDialog() == DialogResult.OK)
                            {
                                m_objViewer.dw_2.PrintProperties.PrinterName = printDialog.PrinterSettings.PrinterName;

                                m_objViewer.dw_2.Print(false, false);

                            }

                        }

                        else
                        {

                            // Otherwise the printer name comes from clsBIHPublic for
                            // m_intPrinterType, and no dialog is shown.
                            m_objViewer.dw_2.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                            m_objViewer.dw_2.Print(false, false);

                        }
                        #endregion
                    }
                }
                //选择否
                else if (dialog == DialogResult.No)
                {
                    //未指定打印机类型时弹出打印对话框选择打印机

                    if (m_intPrinterType == -1)
                    {

                        PrintDialog printDialog = new PrintDialog();



                        if (printDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The No branch prints dw_1 as it stands, including any BedList
                            // DataWindow filter and any item filter from m_GetItem.
                            m_objViewer.dw_1.PrintProperties.PrinterName = printDialog.PrinterSettings.PrinterName;

                            m_objViewer.dw_1.Print(false, false);

                        }

                    }

                    else
                    {

                        m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                        m_objViewer.dw_1.Print(false, false);

                    }
                }


            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 打印执行单
        /// </summary>
        internal void PrintTheDwData(string fontSize)
        {
            // Same flow as the parameterless overload, plus the zoom from the preview. fontSize
            // must parse as an integer; int.Parse throws on other text, and the catch reports it.
            try
            {
                //询问是否逐条打印
                var dialog = MessageBox.Show("是否逐条打印", "", MessageBoxButtons.YesNoCancel);

                //选择是
                if (dialog == DialogResult.Yes)
                {
                    //把m_dvFilter数据表的数据给dtblResult进行处理(REGISTERID_CHR)为KEY
                    DataTable dtblResult = m_dvFilter.ToTable();

                    string REGISTERID_CHR = "";
                    List<DataTable> listResult = new List<DataTable> { };
                    DataTable newDatatTableResults = null;

                    foreach (DataRow dataRow in dtblResult.Rows)
                    {
                        //得到病人唯一标识
                        string opr = dataRow["REGISTERID_CHR"].ToString();
                        //如果集合中有则证明要打印
                        if (m_strBedSet.Contains(opr))
                        {
                            // The branches are in the opposite order from the other overload, but
                            // grouping is the same: a new table starts whenever the ID differs
                            // from the previous kept row.
                            if (!REGISTERID_CHR.Equals(opr))
                            {
                                newDatatTableResults = dtblResult.Clone();
                                REGISTERID_CHR = opr;
                                newDatatTableResults.ImportRow(dataRow);
                                if (!REGISTERID_CHR.Equals(""))
                                {
                                    newDatatTableResults.Columns.Remove(newDatatTableResults.Columns["repare_int"]);

                                    foreach (DataRow dr in newDatatTableResults.Rows)
                                    {
                                        if (!string.IsNullOrEmpty(dr["EXECUTEDATE_VCHR"].ToString()))
                                        {
                                            dr["EXECUTEDATE_VCHR"] = DateTime.Parse(dr["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " "
                                                                     + dr["EXECUTEDATE_VCHR"];
                                        }

                                    }

                                    listResult.Add(newDatatTableResults);
                                }

                            }
                            else
                            {
                                // A row appended to a table already in listResult is prefixed on
                                // its own.
                                newDatatTableResults.ImportRow(dataRow);
                                PrefixExecuteDate(newDatatTableResults.Rows[newDatatTableResults.Rows.Count - 1]);
                            }
                        }
                    }
                    //开始逐条打印

                    foreach (DataTable dtblTable in listResult)
                    {
                        DateTime dateOne = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);

                        m_objViewer.dw_2.SetRedrawOff();

                        m_objViewer.dw_2.Modify("t_3.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "病区周执行单'");
                        m_objViewer.dw_2.Modify("t_day1.text='" + dateOne.ToString("yyyy-MM-dd") + "'");

                        m_objViewer.dw_2.Modify("t_day2.text='" + dateOne.AddDays(1).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day3.text='" + dateOne.AddDays(2).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day4.text='" + dateOne.AddDays(3).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day5.text='" + dateOne.AddDays(4).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day6.text='" + dateOne.AddDays(5).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_day7.text='" + dateOne.AddDays(6).ToString("MM-dd") + "'");
                        m_objViewer.dw_2.Modify("t_starttime.text='" + dateOne.ToString("yyyy-MM-dd") + "'");

                        m_objViewer.dw_2.RetrieveExt(dtblTable);
                         //如果选择文字大小不为100%则进行修改text样式的Zoom数值
                        if (int.Parse(fontSize) != 100)
                        {
                            // The zoom is applied after the rows are loaded and before sort and
                            // grouping. At exactly 100, Modify is not called.
                            m_objViewer.dw_2.Modify("DataWindow.Zoom =" + fontSize);
                        }
                        m_objViewer.dw_2.Sort();
                        m_objViewer.dw_2.CalculateGroups();
                        m_objViewer.dw_2.SetRedrawOn();
                        m_objViewer.dw_2.Refresh();
                        #region 
                        //未指定打印机类型时弹出打印对话框选择打印机

                        if (m_intPrinterType == -1)
                        {

                            PrintDialog printDialog = new PrintDialog();



                            if (printDialog.ShowDialog() == DialogResult.OK)
                            {
                                m_objViewer.dw_2.PrintProperties.PrinterName = printDialog.PrinterSettings.PrinterName;

                                m_objViewer.dw_2.Print(false, false);

                            }

                        }

                        else
                        {

                            // A fixed printer type prints each patient's table straight away, with
                            // no dialog.
                            m_objViewer.dw_2.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                            m_objViewer.dw_2.Print(false, false);

                        }
                        #endregion
                    }
                }
                //选择否
                else if (dialog == DialogResult.No)
                {
                    //如果选择文字大小不为100%则进行修改text样式的Zoom数值
                    if (int.Parse(fontSize) != 100)
                    {
                        // For the whole sheet, sort and groups are recalculated only when the zoom
                        // changes; dw_1 already holds the rows from DwRetrieve or m_GetItem.
                        m_objViewer.dw_1.Modify("DataWindow.Zoom =" + fontSize);
                        m_objViewer.dw_1.Sort();
                        m_objViewer.dw_1.CalculateGroups();
                    }
                    //未指定打印机类型时弹出打印对话框选择打印机

                    if (m_intPrinterType == -1)
                    {

                        PrintDialog printDialog = new PrintDialog();



                        if (printDialog.ShowDialog() == DialogResult.OK)
                        {
                            m_objViewer.dw_1.PrintProperties.PrinterName = printDialog.PrinterSettings.PrinterName;

                            m_objViewer.dw_1.Print(false, false);

                        }

                    }

                    else
                    {

                        m_objViewer.dw_1.PrintProperties.PrinterName = clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                        m_objViewer.dw_1.Print(false, false);

                    }
                }


            }
            catch (Exception ex)
            {
                clsMessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 逐条打印病人病历

        /// <summary>
        /// 选择逐条打印病人
        /// </summary>
        internal void BedList()
        {
            // frmPatientList is handed m_dvFilter, and its m_arrRegId supplies the chosen register
            // IDs on OK.
            ArrayList s = new ArrayList();
            frmPatientList f = new frmPatientList(m_dvFilter);
            this.m_strBedSet.Clear();
            if (f.ShowDialog() == DialogResult.OK)
            {
                s = f.m_arrRegId;
                string regIDArr = "";
                for (int i = 0; i < s.Count; i++)
                {
                    // Each ID is wrapped in single quotes and followed by a comma, and the
                    // trailing comma is trimmed below. IDs A and B give 'A','B', so the filter
                    // becomes t_opr_bih_order_registerid_chr in ('A','B').
                    regIDArr = regIDArr + "'" + s[i] + "',";
                    // Each choice replaces the patients selected for printing.
                    this.m_strBedSet.Add(s[i].ToString());
                }
                regIDArr = regIDArr.TrimEnd(",".ToCharArray());
                // OK with no patient ticked returns here: dw_1 keeps its previous filter while the
                // print set is now empty.
                if (regIDArr == "")
                {
                    return;
                }
                m_objViewer.dw_1.SetRedrawOff();
                // This filter applies to dw_1 only; m_dvFilter and the per-patient print tables
                // are built without it.
                m_objViewer.dw_1.SetFilter(
                    "t_opr_bih_order_registerid_chr in (" + regIDArr + ")"
                    );
                m_objViewer.dw_1.Filter();

                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
            else
            {
                m_objViewer.dw_1.SetRedrawOff();
                // Cancelling clears the DataWindow filter and the patients selected for printing.
                m_objViewer.dw_1.SetFilter(
                    "1=1"
                    );
                m_objViewer.dw_1.Filter();

                m_objViewer.dw_1.Sort();
                m_objViewer.dw_1.CalculateGroups();
                m_objViewer.dw_1.SetRedrawOn();
                m_objViewer.dw_1.Refresh();
            }
        }
        #endregion

        #region 项目过滤部分

        #region 获取选择及单选框单选情况并返回过滤后的表名称

        /// <summary>
        /// 根据订单类型单选框及医嘱类型进行过滤
        /// </summary>
        /// <returns>返回合法输出的SQL过滤语句</returns>
        public string strRadioCheckedFilter()
        {
            // Builds the same expression RadioCheckedChanged assigns, but returns it instead of
            // touching m_dvFilter. With no matching radio and no zalvibex override, the result is
            // an empty string, which as a RowFilter shows every row.
            string inputStr="";
            //按医嘱类型
            if (m_objViewer.m_rdoALL.Checked)
            {
                if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    inputStr = "1=1";
                }
                else
                {
                    string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                    strTag = strTag.Substring(0, strTag.Length - 1);
                    inputStr = "ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }

            }
            //查询长期医嘱
            else if (m_objViewer.m_rdoLong.Checked)
            {
                if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    inputStr = "executetype_int = 1 and repare_int = 0";

                }
                else
                {
                    string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                    strTag = strTag.Substring(0, strTag.Length - 1);
                    inputStr = "executetype_int = 1 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }
            }
            else if (m_objViewer.m_rdoLongRe.Checked)
            {
                if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    inputStr = "executetype_int = 3 and repare_int = 0";
                }
                else
                {
                    string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                    strTag = strTag.Substring(0, strTag.Length - 1);
                    inputStr = "executetype_int = 3 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }
            }
            else if (m_objViewer.m_rdoShort.Checked)
            {
                if (m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    inputStr = "executetype_int = 2 ";
                }
                else
                {
                    string strTag = m_objViewer.m_txtOderCate.Tag.ToString();
                    strTag = strTag.Substring(0, strTag.Length - 1);
                    inputStr = "executetype_int = 2 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }
            }
            //如果医院为指定类型
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zalvibex)
            {
                //如果drpType的类型是短期不显示日间手术的医嘱
                if (m_objViewer.m_orderType == 0 || m_objViewer.m_orderType == 1)
                {
                    // As in RadioCheckedChanged, this override replaces the whole expression with
                    // one condition.
                    inputStr = "isrecruit_int = 0";
                }
            }

            return inputStr;
        }

        #endregion

        #region 过滤项目选择
        /// <summary>
        /// 过滤项目选择
        /// </summary>
        internal void m_GetItem()
        {
            // Item filtering starts from m_dtbRecord, not m_dvFilter, so each use begins from all
            // loaded rows with only the current order-type filter applied.
            if (m_dtbRecord == null || m_dtbRecord.Rows.Count <= 0)
            {
                MessageBox.Show("抱歉，没有找到对应的项目记录!");
                return;
            }
            DataView tvv = new DataView(m_dtbRecord);
            string tm=strRadioCheckedFilter();
            tvv.RowFilter = tm;
            // fdv is a detached copy that becomes the base of m_dvFilter if the dialog returns OK.
            DataTable fdv = tvv.ToTable();
            if (fdv.Rows.Count <= 0)
            {
                MessageBox.Show("抱歉，没有找到对应的医嘱类型项目记录!");
                return;
            }
            frmDataFilter frmFilter = new frmDataFilter();
            frmFilter.StartPosition = FormStartPosition.CenterScreen;
            // Any exception from here on is caught and dropped without a message, so the grid
            // keeps what it showed before.
            try
            {
                frmFilter.PreFilterData = fdv;
                // The previous selection in dtbFilter is passed back in, and it is null on first
                // use.
                frmFilter.AfterFilterData = this.dtbFilter;
                Dictionary<string, string> dic = new Dictionary<string, string>();

                // The display names map to the columns the dialog shows: the first two become
                // categories and the third is the item name.
                dic.Add("费用类型", "name_chr");
                dic.Add("项目用法", "dosetypename_chr");
                dic.Add("项目名称", "name_vchr");

                frmFilter.DicShowField = dic;

                //按照医嘱类型，项目名称排序
                frmFilter.ItemSort = "费用类型,项目用法,项目名称";
                frmFilter.M_StrItemsCategoryName = new System.Collections.Generic.List<string>() { "费用类型", "项目用法" };

                if (frmFilter.ShowDialog() == DialogResult.OK)
                {
                    string strSQL = string.Empty;
                    dtbFilter = frmFilter.AfterFilterData;
                    #region 循环获取过滤后的SQL过滤项目名称并查询数据封装绑定到窗体上

                    foreach (DataRow dr in dtbFilter.Rows)
                    {
                        // Column 2 of each chosen row is quoted with any single quote doubled, as
                        // DataView expressions need, so a'b becomes 'a''b' in the IN list.
                        strSQL = strSQL + "'" + dr[2].ToString().Replace("'", "''") + "',";
                    }
                    strSQL = strSQL.TrimEnd(",".ToCharArray());
                    // If no items were chosen, the method returns and the grid stays as it was.
                    if (strSQL == "")
                    {
                        return;
                    }

                    // m_dvFilter now wraps fdv, so BedList and the prints use only the chosen
                    // items. A later DwRetrieve sets a new RowFilter on this view, replacing the
                    // name filter, and a new query replaces the view entirely.
                    m_dvFilter = fdv.DefaultView;
                    m_dvFilter.RowFilter = "name_vchr in (" + strSQL + ")";

                    DataTable tcv = m_dvFilter.ToTable();


                    // The column is dropped and dates are prefixed on a detached copy, as in
                    // DwRetrieve.
                    tcv.Columns.Remove(tcv.Columns["repare_int"]);
                    foreach (DataRow dr in tcv.Rows)
                    {
                        if (!string.IsNullOrEmpty(dr["EXECUTEDATE_VCHR"].ToString()))
                        {
                            dr["EXECUTEDATE_VCHR"] = DateTime.Parse(dr["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " "
                                                     + dr["EXECUTEDATE_VCHR"];
                        }
                    }
                    m_objViewer.dw_1.SetRedrawOff();
                    // Headings are not rewritten here; dw_1 keeps those set by the last
                    // DwRetrieve.
                    m_objViewer.dw_1.RetrieveExt(tcv);
                    m_objViewer.dw_1.Sort();
                    m_objViewer.dw_1.CalculateGroups();
                    m_objViewer.dw_1.SetRedrawOn();
                    m_objViewer.dw_1.Refresh();
                    #endregion
                }
            }
            catch(Exception)
            {
               
            }
        }
        #endregion
        #endregion
    }
}
