/*
 * Drives the ward execution-sheet report. It fetches execution records for a ward, bed and time
 * range through clsDcl_Report_d_bih, narrows them by the form's radio buttons and order-category
 * box, and shows the result in the DataWindow dw_1. The fetched rows stay in m_dtbRecord and the
 * current selection in the DataView m_dvFilter, which DwRetrieve, BedList, m_GetItem and both
 * PrintTheDwData overloads read or replace. Set_GUI_Apperance must run before the form-bound
 * methods, since they reach the form through m_objViewer; m_intData then binds the lookup boxes
 * and starts the first query. Printing either sends dw_1 as shown or copies each chosen patient's
 * rows into dw_2 and prints them one by one, and m_ExportItem saves dw_1 to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 项目执行单
    /// </summary>
    public class clsCtl_Report_d_bih_exec_bill : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Data access object created in the constructor; m_lngGetBihTreatBill fetches the
        /// execution records through it.
        /// </summary>
        private clsDcl_Report_d_bih m_objManage;
        /// <summary>
        /// Records from the last query, already reduced by the stopped-order check; m_GetItem
        /// builds its own view over this table rather than starting from m_dvFilter.
        /// </summary>
        internal DataTable m_dtbRecord;
        /// <summary>
        /// Working view of m_dtbRecord: RadioCheckedChanged sets its RowFilter, m_GetItem may
        /// replace it with a view over its own filtered copy, and printing and BedList read it. It
        /// is null after a query that found nothing.
        /// </summary>
        internal DataView m_dvFilter;
        /// <summary>
        /// The form this controller drives; assigned in Set_GUI_Apperance and used by nearly every
        /// method below.
        /// </summary>
        private frmReport_d_bih_exec_bill m_objViewer;
        /// <summary>
        /// Printer choice: -1 opens a PrintDialog for each print job, any other value is passed to
        /// clsBIHPublic.s_strGetPrinterName to get the printer name.
        /// </summary>
        internal int m_intPrinterType = -1;
        /// <summary>
        /// Registration IDs picked in BedList. Per-patient printing only prints rows whose
        /// REGISTERID_CHR is in this set, so nothing is printed that way until patients are picked;
        /// as a set it stores each ID once.
        /// </summary>
        private SortedSet<string> m_strBedSet = new SortedSet<string>();

        public clsCtl_Report_d_bih_exec_bill()
        {
            this.m_objManage = new clsDcl_Report_d_bih();
        }

        /// <summary>
        /// 画主Form
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);//基类

            // The cast requires the child form to be a frmReport_d_bih_exec_bill; any other form
            // type throws InvalidCastException here.
            this.m_objViewer = (frmReport_d_bih_exec_bill)frmMDI_Child_Base_in;//UI类            

        }


        /// <summary>
        /// Called with the row picked in the ward list: puts its second sub-item text into the ward
        /// box and runs a new query for that ward; a null selection does nothing.
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                this.m_objViewer.m_txtArea.SelectedText = lviSelected.SubItems[1].Text;               
                this.m_lngGetBihTreatBill();
            }
            else return;
        }
        /// <summary>
        /// 遍历区域
        /// </summary>
        /// <param name="p_objArea"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableAreaObject(jalmeDor.Ipd.ValueObject.clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            // Keeps the areas whose trimmed m_strAreaID appears in p_ilUsableAreaID, in input
            // order, skipping null entries and entries already added. Example: IDs " 101", "102"
            // and a null entry with the list {"101"} give one area, the first. A null or empty
            // array gives an empty list.
            ArrayList arlTmpAreaObject = new ArrayList();
            // check
            if (p_objArea == null || p_objArea.Length == 0)
            {
                return arlTmpAreaObject;
            }

            for (int intIndex = 0; intIndex < p_objArea.Length; intIndex++)
            {
                if (p_objArea[intIndex] != null
                    && p_ilUsableAreaID.Contains(p_objArea[intIndex].m_strAreaID.Trim())
                    && arlTmpAreaObject.Contains(p_objArea[intIndex]) == false)
                {
                    arlTmpAreaObject.Add(p_objArea[intIndex]);
                }
            }

            return arlTmpAreaObject;
        }
       
        /// <summary>
        /// 遍历病人登记
        /// </summary>
        /// <param name="p_objItemArr"></param>
        /// <param name="p_ilUsableAreaID"></param>
        /// <returns></returns>
        public ArrayList GetUsableRegisterObject(jalmeDor.Ipd.ValueObject.clsT_Opr_Bih_Register_VO[] p_objItemArr, IList p_ilUsableAreaID)
        {
            // Same filtering as GetUsableAreaObject applied to registrations, matched on the
            // trimmed m_strAREAID_CHR: null entries and repeats are skipped, input order is kept,
            // and a null or empty array yields an empty list.
            ArrayList arlTmpAreaObject = new ArrayList();
            // check
            if (p_objItemArr == null || p_objItemArr.Length == 0)
            {
                return arlTmpAreaObject;
            }

            for (int intIndex = 0; intIndex < p_objItemArr.Length; intIndex++)
            {
                if (p_objItemArr[intIndex] != null
                    && p_ilUsableAreaID.Contains(p_objItemArr[intIndex].m_strAREAID_CHR.Trim())
                    && arlTmpAreaObject.Contains(p_objItemArr[intIndex]) == false)
                {
                    arlTmpAreaObject.Add(p_objItemArr[intIndex]);
                }
            }

            return arlTmpAreaObject;
        }

        /// <summary>
        /// Picking a category only refilters the rows already fetched, through DwRetrieve; it does
        /// not query again. The Tag gets the ID wrapped in single quotes, so 01 becomes '01'.
        /// </summary>
        public void m_txtOderCateSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected == null) return;
            m_objViewer.m_txtOderCate.Text = lviSelected.SubItems[1].Text;
            m_objViewer.m_txtOderCate.Tag = "'" + lviSelected.Tag.ToString() + "'";
            DwRetrieve();
        }

        internal void m_lngGetBihTreatBill()
        {
            string strAreaId = "";
            string strBedID = "";
            int intLongPrint = 0;
            int intShortPrint = 0;

            // Query inputs come straight from the form: the ward box's selected value, the two
            // date pickers' text converted with Convert.ToDateTime, and the trimmed bed text; two
            // zero-valued ints and the constant 1 are passed to m_lngGetBihExec_Bill together with
            // the form's m_orderType.
            strAreaId = m_objViewer.m_txtArea.SelectedValue;           
            DateTime dat_Begin = Convert.ToDateTime(m_objViewer.m_dtpBeginDat.Text);
            DateTime dat_End = Convert.ToDateTime(m_objViewer.m_dtpEndDate.Text);
            strBedID = m_objViewer.m_txtBedId.Text.ToString().Trim();
            //DataTable:m_dtbRecord用于明细列表
            this.m_objManage.m_lngGetBihExec_Bill(strAreaId, strBedID, dat_Begin, dat_End, intLongPrint, intShortPrint, 1,m_objViewer.m_orderType, out m_dtbRecord);
            // A null or empty result sets m_dvFilter to null, which makes DwRetrieve return at
            // once; dw_1 is not touched on that path.
            if (m_dtbRecord != null && m_dtbRecord.Rows.Count > 0)
            {

                // With the stopped-order box unchecked only rows whose finishdate_dat is null are
                // kept; ToTable builds a new table, so m_dtbRecord itself is replaced and
                // m_GetItem later sees the same reduced rows.
                if (!m_objViewer.m_chkStop.Checked)
                {
                    m_dtbRecord.DefaultView.RowFilter = "finishdate_dat is null";
                    m_dtbRecord = m_dtbRecord.DefaultView.ToTable(); 
                }


                // A fresh view is built on every query, so an item choice made through m_GetItem
                // is dropped here, while DwRetrieve reapplies the radio and category filter.
                m_dvFilter = new DataView(m_dtbRecord);//筛选用

                string strRegID;
                for (int i = 0; i < m_dvFilter.Count; i++)
                {
                    // Each registration ID in the result is added to the form's m_hasRegId with
                    // itself as key and value; IDs already present are skipped.
                    strRegID = m_dvFilter[i]["REGISTERID_CHR"].ToString();
                    if (!m_objViewer.m_hasRegId.Contains(strRegID))
                    {
                        m_objViewer.m_hasRegId.Add(strRegID, strRegID);
                    }
                    
                }
                //DataWindow绑定数据
                DwRetrieve();
            }
            else
            {
                //没有记录
                m_dvFilter = null;
            }
        }
        /// <summary>
        /// Rebuilds dw_1 from m_dvFilter: it first reapplies the radio and category filter, then
        /// formats a copy, so the view keeps its raw values for printing and BedList. Does nothing
        /// while m_dvFilter is null.
        /// </summary>
        internal void DwRetrieve()
        {
            if (m_dvFilter == null) return;

            RadioCheckedChanged();
            //筛选使用
            DataTable dtbPrecord = this.m_dvFilter.ToTable();
            //remove extral column
            dtbPrecord.Columns.Remove(dtbPrecord.Columns["repare_int"]);
            //execute time
            foreach (DataRow  row in dtbPrecord.Rows)
            {
                // A non-empty execute time is prefixed with the creation date as yyyy-MM-dd and a
                // space; empty ones stay empty. CREATEDATE_DAT must parse with DateTime.Parse, or
                // the loop throws.
                if (!string.IsNullOrEmpty(row["EXECUTEDATE_VCHR"].ToString()))
                {
                    row["EXECUTEDATE_VCHR"] = DateTime.Parse(row["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " " + row["EXECUTEDATE_VCHR"];
                }
                // Name and execute-time text pass through clsCommon.GetBreakString with the
                // arguments shown; the per-patient print copies and m_GetItem skip this step.
                row["NAME_VCHR"] =  jalmeDor.Pub.Utility.clsCommon.GetBreakString(row["NAME_VCHR"].ToString(), 9, 170, 1) ;
                row["executedate_vchr"] = jalmeDor.Pub.Utility.clsCommon.GetBreakString(row["executedate_vchr"].ToString(),9, 112, 1);

            }
            // Redraw is switched off while data, title, sort and group totals change, then
            // switched back on. The title t_3 becomes m_strHJALRIRIA_NAME_CHR followed by 病区总执行单.
            this.m_objViewer.dw_1.SetRedrawOff();
            this.m_objViewer.dw_1.Modify("t_3.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "病区总执行单'");
            this.m_objViewer.dw_1.RetrieveExt(dtbPrecord);
            this.m_objViewer.dw_1.Sort();
            this.m_objViewer.dw_1.CalculateGroups();
            this.m_objViewer.dw_1.SetRedrawOn();
            this.m_objViewer.dw_1.Refresh();
        }

        /// <summary>
        /// 筛选判断
        /// </summary>
        /// <param name="m_intExecuteType"></param>
        /// <param name="ISRECRUIT_INT"></param>
        /// <param name="p_intHisPatient"></param>
        public void getTheExecuteType(out int m_intExecuteType, out int ISRECRUIT_INT, out int p_intHisPatient)
        {
            // Maps the radio buttons to codes: m_rdoALL gives 0 and -1, m_rdoLong 1 and 0,
            // m_rdoLongRe 1 and 1, m_rdoShort 2 and 0, m_rdoShortRe 2 and 1; with none of them
            // checked the defaults 0, -1 and 1 stay.
            m_intExecuteType = 0;
            ISRECRUIT_INT = -1;
            p_intHisPatient = 1;
            if (m_objViewer.m_rdoALL.Checked)
            { m_intExecuteType = 0; }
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
            // This check sits outside the chain, so a checked m_rdoTakeMed sets the type to 3
            // while ISRECRUIT_INT keeps what the chain left; a checked m_cboHis turns
            // p_intHisPatient from 1 to 0.
            if (m_objViewer.m_rdoTakeMed.Checked)
            { m_intExecuteType = 3; }
            if (m_objViewer.m_cboHis.Checked)
                p_intHisPatient = 0;
        }


        /// <summary>
        /// 按单选项筛选
        /// </summary>
       public void RadioCheckedChanged()
        {
            // Sets m_dvFilter.RowFilter from the checked radio button and the category box.
            // Category text containing 全部 adds no category condition; otherwise ordercateid_chr is
            // compared with the box's SelectedValue as written, without quotes. Only m_rdoALL,
            // m_rdoLong, m_rdoLongRe and m_rdoShort are handled, so with another button checked
            // the previous filter stays.
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    m_dvFilter.RowFilter = "1=1";
                }
                else
                {
                    string str = m_objViewer.m_txtOderCate.Tag.ToString();
                    str = str.Substring(0, str.Length - 1);
                    m_dvFilter.RowFilter = "ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }
                
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                // m_rdoLong and m_rdoLongRe also require repare_int = 0, which is why DwRetrieve
                // removes that column only after filtering; m_rdoShort has no such condition.
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    //1长期
                    //3临时(长期停嘱)
                    //2临时(长期+1)
                    m_dvFilter.RowFilter = "executetype_int = 1 and repare_int = 0";
                }
                else
                {
                    string str = this.m_objViewer.m_txtOderCate.Tag.ToString();
                    str = str.Substring(0, str.Length - 1);
                    // Example: m_rdoLong with category value 01 gives executetype_int = 1 and
                    // repare_int = 0 and ordercateid_chr=01.
                    m_dvFilter.RowFilter = "executetype_int = 1 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }
                
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    //3临时(长期停嘱)
                    m_dvFilter.RowFilter = "executetype_int = 3 and repare_int = 0";
                }
                else
                {
                    string str = this.m_objViewer.m_txtOderCate.Tag.ToString();
                    str = str.Substring(0, str.Length - 1);
                    m_dvFilter.RowFilter = "executetype_int = 3 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }                
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    //2 临
                    m_dvFilter.RowFilter = "executetype_int = 2 ";
                }
                else
                {
                    //2 临 
                    string str = this.m_objViewer.m_txtOderCate.Tag.ToString();
                    str = str.Substring(0, str.Length - 1);
                    m_dvFilter.RowFilter = "executetype_int = 2 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }                
            }
            // For the beltalin hjalriria with order type 0 or 1, this assignment replaces the whole
            // filter set above, so type and category conditions are dropped and only isrecruit_int
            // = 0 applies.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.beltalin)
            {
                if (m_objViewer.m_orderType == 0 || m_objViewer.m_orderType == 1)
                {
                    m_dvFilter.RowFilter = "isrecruit_int = 0";
                }
            }
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        internal void ViewTheDataWindow()
        {
            // Exceptions from building or showing either preview end in a message box. The text
            // the brinotro preview hands back reaches int.Parse in PrintTheDwData(string), so it
            // must be a whole number.
            try
            {

                // The brinotro hjalriria gets a preview that calls PrintTheDwData with a zoom value
                // as text. All other hjalririas use frmPrintDialog on dw_1.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.brinotro)
                {
                    jalmeDor.Pub.PrintPreview.DWPrintPreview objTextForm = new Pub.PrintPreview.DWPrintPreview(this.m_objViewer.dw_1, (str) => this.PrintTheDwData(str));
                    objTextForm.ShowDialog();
                }
                else
                {
                    Pub.PrintPreview.frmPrintDialog formPrint = new Pub.PrintPreview.frmPrintDialog(this.m_objViewer.dw_1);
                    formPrint.ShowDialog();
                }               
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
            }

        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        internal void m_intData()
        {
            // dw_1 and dw_2 get the same DataWindow object d_bih_exec_bill, so the per-patient
            // copies printed through dw_2 share the on-screen layout.
            this.m_objViewer.dw_1.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record.dll", "d_bih_exec_bill");
            this.m_objViewer.dw_1.DataWindowObject = "d_bih_exec_bill";
            this.m_objViewer.dw_2.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("ipd.nurse.record.dll", "d_bih_exec_bill");
            this.m_objViewer.dw_2.DataWindowObject = "d_bih_exec_bill";

            //绑定病区下拉列表
            DataTable dtbData = null;
            jalmeDor.Ipd.Base.Svc.Inf_clsBIHNoTransation objProxyBase = null;
            try
            {
                // If the ward list cannot be fetched the error is only logged; dtbData stays null
                // and the ward box is left unbound.
                objProxyBase = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHNoTransation>();
                objProxyBase.m_lngGetAllNurseUnit(objPrincipal, out dtbData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsBIHNoTransation)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objProxyBase != null)
                {
                    objProxyBase = null;
                }
            }
            if (dtbData != null)
            {
                // The ID column has width 0, so it is kept for ValueMember without being shown;
                // the box displays deptname_vchr and returns deptid_chr as its value.
                this.m_objViewer.m_txtArea.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
									new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","科室ID",0),
									new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","科室编码",60),
									new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",80),
									new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",40),
                                    new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr","五笔码",40)});

                this.m_objViewer.m_txtArea.ValueMember = "deptid_chr";
                this.m_objViewer.m_txtArea.DisplayMember = "deptname_vchr";
                this.m_objViewer.m_txtArea.DataSource = dtbData;//病区
                this.m_objViewer.m_txtArea.IsEnterShow = true;
            }
            DataTable p_dtbCode = null;
            try
            {
                //医嘱子类
                jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery objProxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsCommonQuery>();
                // Order categories load the same way; on failure the error is logged and the box
                // stays unbound, though its text is still set to 全部 below.
                objProxy.m_lngGetOrderCate(objPrincipal, out p_dtbCode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError("连接中间件iCare.Ipd.Base.Svc.clsCommonQuery)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objProxyBase != null)
                {
                    objProxyBase = null;
                }
            }
            if (p_dtbCode != null)
            {
                // A row with ID 00 and name 全部 is inserted at the top. Values are set by position,
                // so the first two columns of the returned table receive them; any text containing
                // 全部 means no category condition in the filters.
                DataRow drow = p_dtbCode.NewRow();
                drow[0] = "00";
                drow[1] = "全部";
                p_dtbCode.Rows.InsertAt(drow,0);
                this.m_objViewer.m_txtOderCate.Columns.AddRange(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn[] {
									new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("ordercateid_chr","编号",60),
									new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("name_chr","名称",90)});
                m_objViewer.m_txtOderCate.ValueMember = "ordercateid_chr";
                m_objViewer.m_txtOderCate.DisplayMember = "name_chr";
                m_objViewer.m_txtOderCate.DataSource = p_dtbCode;//医嘱子类
                m_objViewer.m_txtOderCate.IsEnterShow = true;
            }
            m_objViewer.m_txtOderCate.SelectedText = "全部";
            // When the login carries a default nursing unit it preselects the ward; otherwise the
            // ward box has no selection before the first query.
            if (!(string.IsNullOrEmpty(this.m_objViewer.LoginInfo.m_strDefaultNursingUnitID)))
            {
                this.m_objViewer.m_txtArea.SelectedText = this.m_objViewer.LoginInfo.m_strDefaultNursingUnitName;
                this.m_objViewer.m_txtArea.SelectedValue = this.m_objViewer.LoginInfo.m_strDefaultNursingUnitID;
            }
            this.m_objViewer.m_txtBedId.Text = "";
            // The range defaults to today from 00:00 to 23:59 in the pickers' text format, and the
            // query button's handler is then called directly to run the first query.
            this.m_objViewer.m_dtpBeginDat.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "00时00分";
            this.m_objViewer.m_dtpEndDate.Text = DateTime.Now.ToString("yyyy年MM月dd日") + "23时59分";
            this.m_objViewer.m_cmdQuery_Click(null, null);//查询方法。



            this.m_objViewer.m_txtArea.Focus();
        }
        /// <summary>
        /// 打印
        /// </summary>
        internal void PrintTheDwData()
        {
            // Asks whether to print patient by patient: Yes prints each chosen patient separately
            // through dw_2, No prints dw_1 as shown, Cancel prints nothing. Exceptions end in a
            // message box.
            DialogResult objResult;
            try
            {
                objResult = MessageBox.Show("是否逐条打印", "", MessageBoxButtons.YesNoCancel);
                if (objResult == DialogResult.Yes)
                {
                    // Works from m_dvFilter, so the radio, category or item filter applies but
                    // dw_1's BedList filter does not; patients are limited by m_strBedSet instead.
                    DataTable odt = this.m_dvFilter.ToTable();
                    string regid = "";
                    List<DataTable> lstRegID = new List<DataTable>();
                    DataTable newDT = null;
                    foreach (DataRow dr in odt.Rows)
                    {
                        string id = dr["REGISTERID_CHR"].ToString();
                        // Rows are grouped by REGISTERID_CHR only while consecutive: a new ID
                        // starts a fresh copy of the table layout and an unchanged ID appends to
                        // the current one. Example: IDs A, A, B, A give the tables {A, A}, {B} and
                        // {A}, each printed as its own job.
                        if (m_strBedSet.Contains(id))
                        {
                            if (!regid.Equals(id))
                            {
                                newDT = odt.Clone();
                                regid = id;
                                newDT.ImportRow(dr);
                                if (!regid.Equals(""))
                                {
                                    // repare_int is removed once, when the table is created, and
                                    // its first row gets the date prefix; rows appended later get
                                    // the same prefix in the else branch.
                                    newDT.Columns.Remove(newDT.Columns["repare_int"]);
                                    //执行时间
                                    foreach (DataRow row in newDT.Rows)
                                    {
                                        if (!string.IsNullOrEmpty(row["EXECUTEDATE_VCHR"].ToString()))
                                        {
                                            row["EXECUTEDATE_VCHR"] = DateTime.Parse(row["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " " + row["EXECUTEDATE_VCHR"];
                                        }
                                    }
                                    lstRegID.Add(newDT);
                                }
                            }
                            else
                            {
                                newDT.ImportRow(dr);
                                DataRow row = newDT.Rows[newDT.Rows.Count - 1];
                                if (!string.IsNullOrEmpty(row["EXECUTEDATE_VCHR"].ToString()))
                                {
                                    row["EXECUTEDATE_VCHR"] = DateTime.Parse(row["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " " + row["EXECUTEDATE_VCHR"];
                                }
                            }
                        }
                        
                    }                    
                    // Each table is loaded into dw_2 and printed in turn; with m_intPrinterType -1
                    // a PrintDialog opens for every table, and cancelling it skips only that
                    // patient.
                    foreach (DataTable item in lstRegID)
                    {
                        this.m_objViewer.dw_2.SetRedrawOff();
                        this.m_objViewer.dw_2.Modify("t_3.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "病区总执行单'");
                        this.m_objViewer.dw_2.RetrieveExt(item);
                        this.m_objViewer.dw_2.Sort();
                        this.m_objViewer.dw_2.CalculateGroups();
                        this.m_objViewer.dw_2.SetRedrawOn();
                        this.m_objViewer.dw_2.Refresh();
                        if (m_intPrinterType == -1)
                        {
                            PrintDialog dialog = new PrintDialog();
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                m_objViewer.dw_2.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                                this.m_objViewer.dw_2.Print(false, false);
                            }
                        }
                        else
                        {
                            m_objViewer.dw_2.PrintProperties.PrinterName = jalmeDor.Ipd.Base.Gui.clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                            this.m_objViewer.dw_2.Print(false, false);
                        }
                    }
                }
                else if (objResult == DialogResult.No)
                {
                    // Printing dw_1 prints what it currently shows, including a BedList filter or
                    // an item choice from m_GetItem.
                    if (m_intPrinterType == -1)
                    {
                        PrintDialog dialog = new PrintDialog();
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                            this.m_objViewer.dw_1.Print(false, false);
                        }
                    }
                    else
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = jalmeDor.Ipd.Base.Gui.clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                        this.m_objViewer.dw_1.Print(false, false);
                    }
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
            }

        }

        /// <summary>
        /// Same flow as PrintTheDwData() with a zoom given as text: any value other than 100 is
        /// written into DataWindow.Zoom, so "80" gives DataWindow.Zoom =80. Text that is not a
        /// whole number makes int.Parse throw, which ends in the message box.
        /// </summary>
        internal void PrintTheDwData(string fontSize)
        {
            DialogResult objResult;
            try
            {
                objResult = MessageBox.Show("是否逐条打印", "", MessageBoxButtons.YesNoCancel);
                if (objResult == DialogResult.Yes)
                {
                    DataTable odt = this.m_dvFilter.ToTable();
                    string regid = "";
                    List<DataTable> lstRegID = new List<DataTable>();
                    DataTable newDT = null;
                    foreach (DataRow dr in odt.Rows)
                    {
                        string id = dr["REGISTERID_CHR"].ToString();
                        if (m_strBedSet.Contains(id))
                        {
                            if (!regid.Equals(id))
                            {
                                newDT = odt.Clone();
                                regid = id;
                                newDT.ImportRow(dr);
                                if (!regid.Equals(""))
                                {
                                    newDT.Columns.Remove(newDT.Columns["repare_int"]);
                                    //执行时间
                                    foreach (DataRow row in newDT.Rows)
                                    {
                                        if (!string.IsNullOrEmpty(row["EXECUTEDATE_VCHR"].ToString()))
                                        {
                                            row["EXECUTEDATE_VCHR"] = DateTime.Parse(row["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " " + row["EXECUTEDATE_VCHR"];
                                        }
                                    }
                                    lstRegID.Add(newDT);
                                }
                            }
                            else
                            {
                                newDT.ImportRow(dr);
                                DataRow row = newDT.Rows[newDT.Rows.Count - 1];
                                if (!string.IsNullOrEmpty(row["EXECUTEDATE_VCHR"].ToString()))
                                {
                                    row["EXECUTEDATE_VCHR"] = DateTime.Parse(row["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " " + row["EXECUTEDATE_VCHR"];
                                }
                            }
                        }

                    }
                    foreach (DataTable item in lstRegID)
                    {
                        this.m_objViewer.dw_2.SetRedrawOff();
                        this.m_objViewer.dw_2.Modify("t_3.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "病区总执行单'");
                        this.m_objViewer.dw_2.RetrieveExt(item);
                        // dw_2 gets the zoom after each load, before sorting and grouping.
                        if (int.Parse(fontSize) != 100)
                         {
                             this.m_objViewer.dw_2.Modify("DataWindow.Zoom =" + fontSize);
                         }
                        this.m_objViewer.dw_2.Sort();
                        this.m_objViewer.dw_2.CalculateGroups();
                        this.m_objViewer.dw_2.SetRedrawOn();
                        this.m_objViewer.dw_2.Refresh();
                        if (m_intPrinterType == -1)
                        {
                            PrintDialog dialog = new PrintDialog();
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                m_objViewer.dw_2.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                                this.m_objViewer.dw_2.Print(false, false);
                            }
                        }
                        else
                        {
                            m_objViewer.dw_2.PrintProperties.PrinterName = jalmeDor.Ipd.Base.Gui.clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                            this.m_objViewer.dw_2.Print(false, false);
                        }
                    }
                }
                else if (objResult == DialogResult.No)
                {
                    // Nothing here resets the zoom on dw_1 after printing, so the on-screen view
                    // keeps it.
                    if (int.Parse(fontSize) != 100)
                    {
                        m_objViewer.dw_1.Modify("DataWindow.Zoom =" + fontSize);
                        this.m_objViewer.dw_1.Sort();
                        this.m_objViewer.dw_1.CalculateGroups();
                    }
                    if (m_intPrinterType == -1)
                    {
                        PrintDialog dialog = new PrintDialog();
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            m_objViewer.dw_1.PrintProperties.PrinterName = dialog.PrinterSettings.PrinterName;
                            this.m_objViewer.dw_1.Print(false, false);
                        }
                    }
                    else
                    {
                        m_objViewer.dw_1.PrintProperties.PrinterName = jalmeDor.Ipd.Base.Gui.clsBIHPublic.s_strGetPrinterName(m_intPrinterType);
                        this.m_objViewer.dw_1.Print(false, false);
                    }
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
            }

        }

        /// <summary>
        /// 病人集合
        /// </summary>
        internal void BedList()
        {
            // Shows the patient list built from m_dvFilter and turns the chosen registration IDs
            // into a dw_1 filter and into m_strBedSet. Example: picking A and B builds 'A','B'
            // once the trailing comma is trimmed, giving t_opr_bih_order_registerid_chr in
            // ('A','B').
            ArrayList arrSelID = new ArrayList();
            jalmeDor.Ipd.Base.Gui.frmPatientList frmList = new Ipd.Base.Gui.frmPatientList(this.m_dvFilter);
            m_strBedSet.Clear();
            if (frmList.ShowDialog() == DialogResult.OK)
            {
                //病人数组
                arrSelID = frmList.m_arrRegId;
                string strID = "";
                for (int i = 0; i < arrSelID.Count; i++)
                {
                    strID += "'" + arrSelID[i] + "',";
                    // Each choice replaces the patients selected for printing.
                    m_strBedSet.Add(arrSelID[i].ToString());
                }
                strID = strID.TrimEnd(",".ToCharArray());
                // OK with nothing picked returns here, leaving dw_1's current filter in place and
                // m_strBedSet empty.
                if (strID == "")
                    return;
                m_objViewer.dw_1.SetRedrawOff();
                // This filter acts on dw_1 only; m_dvFilter is left unchanged.
                this.m_objViewer.dw_1.SetFilter("t_opr_bih_order_registerid_chr in (" + strID + ")");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }
            else
            {
                // Closing the list any other way clears the patient filter and the patients
                // selected for printing, and shows every row again.
                m_objViewer.dw_1.SetRedrawOff();
                this.m_objViewer.dw_1.SetFilter("1=1");
                this.m_objViewer.dw_1.Filter();
                this.m_objViewer.dw_1.Sort();
                this.m_objViewer.dw_1.CalculateGroups();
                this.m_objViewer.dw_1.SetRedrawOn();
                this.m_objViewer.dw_1.Refresh();
            }
        }


        /// <summary>
        /// Returns the filter text RadioCheckedChanged would set, including the beltalin override,
        /// without touching m_dvFilter. With none of the four handled buttons checked it returns an
        /// empty string, which as a RowFilter keeps every row.
        /// </summary>
        public string strRadioCheckedFilter()
        {
            string str = "";
            if (this.m_objViewer.m_rdoALL.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    str = "1=1";
                }
                else
                {
                    string str1 = m_objViewer.m_txtOderCate.Tag.ToString();
                    str1 = str1.Substring(0, str1.Length - 1);
                    str = "ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }         
            }
            else if (this.m_objViewer.m_rdoLong.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    //1长期
                    //3临时(长期停嘱)
                    //2临时(长期+1)
                    str = "executetype_int = 1 and repare_int = 0";
                }
                else
                {
                    string str1 = m_objViewer.m_txtOderCate.Tag.ToString();
                    str1 = str1.Substring(0, str1.Length - 1);
                    str = "executetype_int = 1 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }
                
            }
            else if (this.m_objViewer.m_rdoLongRe.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    //3临时(长期停嘱)
                    str = "executetype_int = 3 and repare_int = 0";
                }
                else
                {
                    string str1 = m_objViewer.m_txtOderCate.Tag.ToString();
                    str1 = str1.Substring(0, str1.Length - 1);
                    str = "executetype_int = 3 and repare_int = 0 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }                
            }
            else if (this.m_objViewer.m_rdoShort.Checked)
            {
                if (this.m_objViewer.m_txtOderCate.Text.Contains("全部"))
                {
                    //2 临
                    str = "executetype_int = 2 ";
                }
                else
                {
                    //2 临 
                    string str1 = m_objViewer.m_txtOderCate.Tag.ToString();
                    str1 = str1.Substring(0, str1.Length - 1);
                    str = "executetype_int = 2 and ordercateid_chr=" + m_objViewer.m_txtOderCate.SelectedValue.ToString();
                }         
            }
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.beltalin)
            {
                if (m_objViewer.m_orderType == 0 || m_objViewer.m_orderType == 1)
                {
                    str = "isrecruit_int = 0";
                }
            }
            return str;
        }


        /// <summary>
        /// 项目筛选
        /// </summary>
        internal void m_GetItem()
        {
            // Lets the user pick items from the current records. It starts from m_dtbRecord with
            // strRadioCheckedFilter applied, so neither a BedList filter nor an earlier item
            // choice is carried in; the two messages cover no records at all and none of the
            // chosen type.
            if (m_dtbRecord.Rows.Count <= 0)
            {
                MessageBox.Show("抱歉，没有找到对应的项目记录!");
                return;
            }
            DataView tmpDataView = new DataView(m_dtbRecord);
           
            string str = strRadioCheckedFilter();
            tmpDataView.RowFilter = str;
            DataTable dt = tmpDataView.ToTable();
            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("抱歉，没有找到对应的医嘱类型项目记录!");
                return;
            }

            jalmeDor.Base.Control.frmDataFilter frmFilter = new jalmeDor.Base.Control.frmDataFilter();
            frmFilter.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                // The previous result kept in dtbFilter is handed in as AfterFilterData; the
                // dictionary maps shown captions to name_chr, dosetypename_chr and name_vchr, and
                // the first two captions are given as categories.
                frmFilter.PreFilterData = dt;
                frmFilter.AfterFilterData = dtbFilter;
                Dictionary<string, string> dicCol = new Dictionary<string, string>();//过滤字段和显示字段集合
                dicCol.Add("费用类型", "name_chr");
                dicCol.Add("项目用法", "dosetypename_chr");
                dicCol.Add("项目名称", "name_vchr");
                frmFilter.DicShowField = dicCol;
                frmFilter.ItemSort = "费用类型,项目用法,项目名称";	
                frmFilter.M_StrItemsCategoryName = new List<string>() { "费用类型", "项目用法" };
                if (frmFilter.ShowDialog() == DialogResult.OK)
                {
                    string strName = string.Empty;
                    dtbFilter = frmFilter.AfterFilterData;
                    // The third column of each returned row is quoted into a list such as 'X','Y'
                    // for the name_vchr filter; an empty result returns without changing dw_1.
                    foreach (DataRow row in dtbFilter.Rows)
                    {
                        strName += "'" + row[2].ToString() + "'" + ",";
                    }
                    strName = strName.TrimEnd(",".ToCharArray());
                    if (strName == "") return;
                    // m_dvFilter now points at the default view of this local copy, so later
                    // printing uses the item choice until RadioCheckedChanged overwrites its
                    // RowFilter or a new query replaces the view.
                    m_dvFilter = dt.DefaultView;
                    m_dvFilter.RowFilter = "name_vchr in (" + strName + ")";
                    DataTable dtbPrecord = this.m_dvFilter.ToTable();
                    //remove the col
                    dtbPrecord.Columns.Remove(dtbPrecord.Columns["repare_int"]);
                    //exe time
                    foreach (DataRow row in dtbPrecord.Rows)
                    {
                        // Same date prefix as in DwRetrieve; the GetBreakString step and the title
                        // change are not repeated here.
                        if (!string.IsNullOrEmpty(row["EXECUTEDATE_VCHR"].ToString()))
                        {
                            row["EXECUTEDATE_VCHR"] = DateTime.Parse(row["CREATEDATE_DAT"].ToString()).ToString("yyyy-MM-dd") + " " + row["EXECUTEDATE_VCHR"];
                        }
                    }
                    this.m_objViewer.dw_1.SetRedrawOff();
                    this.m_objViewer.dw_1.RetrieveExt(dtbPrecord);
                    this.m_objViewer.dw_1.Sort();
                    this.m_objViewer.dw_1.CalculateGroups();
                    this.m_objViewer.dw_1.SetRedrawOn();
                    this.m_objViewer.dw_1.Refresh();

                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Returns at once when dw_1 is missing or empty. The name gets .xls added unless it
        /// already ends with it in any case: report becomes report.xls, DATA.XLS stays. An existing
        /// file of that name is deleted before SaveAs writes Excel5 format in UTF-16 little endian.
        /// </summary>
        public void m_ExportItem()
        {
            if (this.m_objViewer.dw_1 == null || this.m_objViewer.dw_1.RowCount == 0)
                return;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel 文档|*.xls";
            dialog.Title = "导出Excel 文档";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string strFileName = dialog.FileName.Trim();
                if (!strFileName.ToLower().EndsWith(".xls"))
                {
                    strFileName += ".xls";
                }
                if (File.Exists(strFileName))
                {
                    File.Delete(strFileName);
                }
                this.m_objViewer.dw_1.SaveAs(strFileName, Sybase.DataWindow.FileSaveAsType.Excel5, true, Sybase.DataWindow.FileSaveAsEncoding.UTF16LittleEndian);
            }
            dialog.Dispose();
            dialog = null;
        }

        /// <summary>
        /// 筛选编辑框
        /// </summary>
        private DataTable dtbFilter;
    }
}
