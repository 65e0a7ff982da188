/*
 * Turns a list of medicine detail items into the tables a dispensing list is printed from: a main
 * table and, under one configuration, a second table that holds anesthetic items. Each item
 * becomes a row. Rows without a medicine name are added as separators between register-id groups,
 * at row-count boundaries and after the closing item, and they carry the department, inpatient
 * number, age or diagnosis of the group they belong to. Which columns exist and which get filled
 * depends on the global hjalriria setting, the yz_lean derive version and the viewer's bill style,
 * and these are read again on every step. After the loop each table is numbered in insertion
 * order, re-sorted by department through a DataView and stripped of its helper rowindex column.
 * Items are written back to as well: exec-time strings are rewritten, and under bill style "1"
 * with p_blnSort the caller's list is sorted in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region private DataTable m_mthConvertListToDataTable(List<clsPutMedicineDetailVo> m_objPutMedDetailList, bool p_blnSuccess, bool p_blnSort,out DataTable p_dtbAnaesthetic)
        /// <summary>
        /// 将List数据转换成DataTable
        /// </summary>
        /// <param name="m_objPutMedDetailList">数据集合</param>
        /// <param name="p_blnSuccess">是否成功</param>
        /// <param name="p_blnSort">排序规则</param>
        /// <param name="p_dtbAnaesthetic">麻醉药品</param>
        /// <returns>转换后的数据表</returns>
        private DataTable m_mthConvertListToDataTable(List<clsPutMedicineDetailVo> m_objPutMedDetailList, bool p_blnSuccess, bool p_blnSort,out DataTable p_dtbAnaesthetic)
        {
            // An out parameter has to be assigned on every path. The real table is cloned from the
            // main schema further down, once all conditional columns exist, so callers never get
            // null back.
            p_dtbAnaesthetic = null;
            // The split applies only to zsbjygz_hjalriria without the yz_lean derive version. In
            // every other case anesthetic items go into the main list like any other item.
            bool v_isDifferAnesthetic = (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.zsbjygz_hjalriria &&
                !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.yz_lean));

            // Main table. The rowindex column is only a sort key and is removed before the table
            // is returned.
            DataTable v_dtbPutMedicine = new DataTable();
            // Gets each row's insertion position after the loop. Sorting on deptname and then
            // rowindex groups rows by department and keeps the order they were written in within
            // each department.
            v_dtbPutMedicine.Columns.Add("rowindex", typeof(int)); 
            v_dtbPutMedicine.Columns.Add("deptname", typeof(string));
            v_dtbPutMedicine.Columns.Add("code_chr", typeof(string));           
            v_dtbPutMedicine.Columns.Add("lastname_vchr", typeof(string));
            v_dtbPutMedicine.Columns.Add("isbaby", typeof(string));
            v_dtbPutMedicine.Columns.Add("islong", typeof(string));         
            v_dtbPutMedicine.Columns.Add("medicinename_vchr", typeof(string));
            v_dtbPutMedicine.Columns.Add("inpatientid_vchr", typeof(string));
            v_dtbPutMedicine.Columns.Add("remark", typeof(string));
            v_dtbPutMedicine.Columns.Add("medspec_vchr", typeof(string));
            v_dtbPutMedicine.Columns.Add("getunit", typeof(string));
            v_dtbPutMedicine.Columns.Add("dosunit", typeof(string));
            v_dtbPutMedicine.Columns.Add("freqname_chr", typeof(string));
            v_dtbPutMedicine.Columns.Add("exectime_vchr", typeof(string));
            v_dtbPutMedicine.Columns.Add("usagename", typeof(string));
            v_dtbPutMedicine.Columns.Add("productorid_chr",typeof(string));
            v_dtbPutMedicine.Columns.Add("price", typeof(string));
            v_dtbPutMedicine.Columns.Add("totlemoney", typeof(string));
            v_dtbPutMedicine.Columns.Add("isbuchi", typeof(string));
            v_dtbPutMedicine.Columns.Add("storagerackid_chr", typeof(string));  // 新增货位
            v_dtbPutMedicine.Columns.Add("PatientAge", typeof(string));
            v_dtbPutMedicine.Columns.Add("executor_chr",typeof(string));
            v_dtbPutMedicine.Columns.Add("putmedName", typeof(string));
            v_dtbPutMedicine.Columns.Add("lotnoinfo", typeof(string));
            // Only bill style "1" has a diagnose_vchr column. Every later write to it sits under
            // the same style check, because a DataRow throws for a column its table lacks.
            if (m_objViewer.m_strPutMedBillStyle == "1")
            {
                v_dtbPutMedicine.Columns.Add("diagnose_vchr", typeof(string));
                // List.Sort reorders the caller's own list. The order it leaves is what the loop
                // uses to find groups, because each item's register id is compared with the one
                // before it.
                if (p_blnSort) m_objPutMedDetailList.Sort(m_intCompareRackidForHY);
            }
            // Only beiLong_Hjalriria gets medcode. Every write to it sits under the same hjalriria
            // check, because DataRow throws ArgumentException for a column the table lacks.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
            {
                v_dtbPutMedicine.Columns.Add("medcode", typeof(string));            
            }
            // The count is read once, and the last index (count - 1) is where closing separators
            // are written.
            int v_intCount = m_objPutMedDetailList.Count;
            // v_lstTime collects exec times whose hour is 15 to 24, and v_lstTime1 collects all
            // other hours.
            List<string> v_lstTime = null;
            List<string> v_lstTime1 = null;
            clsPutMedicineDetailVo v_objPutMedicineDetailVo = null;
            DataRow v_drwRow = null;           
            // Clone copies only the schema, including diagnose_vchr or medcode when they were
            // added. Both tables share their columns, and roworder exists only in the anesthetic
            // table.
            p_dtbAnaesthetic = v_dtbPutMedicine.Clone();
            p_dtbAnaesthetic.Columns.Add("roworder", typeof(string));
            // Numbers anesthetic items. Each anesthetic item and the separator written after it
            // get the same roworder value, and then the counter goes up by one.
            int v_rowindex = 0;
            string[] v_strArr = null;
            // Set true once a group has written its first main-table row. While it stays true, the
            // next group change writes a separator for the previous group. A same-register row
            // that copies the group fields onto itself clears it.
            bool IsAdd = false;
            // Despite the names, v_strInpatientNo holds the nurse unit name and v_strzyks holds
            // the inpatient number. Together with v_strAge they describe the item that started the
            // current group, and separators are filled from them.
            string v_strInpatientNo = string.Empty;
            string v_strzyks = string.Empty;           
            string v_strAge = string.Empty;            
            // Running count of main-table rows within the current department. It is reset to 1
            // when the department changes and is compared against the viewer's
            // m_intPutDetailRowCount.
            int intRowCount = 0;
            // True only when the global hospital id equals this literal. In that case the spec is
            // always printed whole, whatever the bill style.
            bool v_blnIsAdd = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000975" ? true : false;
            clsGetCurrentTime v_objTime = new clsGetCurrentTime();
            for (int i = 0; i < v_intCount; i++)
            {
                // NewRow only creates a detached row. Rows enter a table through
                // Rows.Add(ItemArray), which copies the values into a new row, so the same
                // detached object can be added and then reused or refilled.
                v_objPutMedicineDetailVo = m_objPutMedDetailList[i];
                if (v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T")
                {                   
                    v_drwRow = p_dtbAnaesthetic.NewRow();
                }
                else
                {                   
                    v_drwRow = v_dtbPutMedicine.NewRow();
                }

                // The first item has no predecessor to compare register ids with, so it always
                // opens a group.
                if (i == 0)
                {                    
                    v_drwRow["deptname"] = v_objPutMedicineDetailVo.m_strNurserUnitName;                   
                    v_drwRow["isbuchi"] = v_objPutMedicineDetailVo.m_strIsBuchi;
                    v_drwRow["code_chr"] = v_objPutMedicineDetailVo.m_strBedNo;
                    v_drwRow["lastname_vchr"] = v_objPutMedicineDetailVo.m_strPatientName;
                    v_drwRow["storagerackid_chr"] = v_objPutMedicineDetailVo.m_strStoragerackid;                 
                    // The last character of the inpatient number marks a baby, so "123456b" gets
                    // "√" and other rows leave the cell DBNull. An empty inpatient number makes
                    // Substring(-1) throw, and nothing here catches it.
                    if (v_objPutMedicineDetailVo.m_strInpatientNo.Substring(v_objPutMedicineDetailVo.m_strInpatientNo.ToString().Length - 1, 1).ToUpper() == "B")//判断住院号末尾是否有B，如果有就是小孩,没有就不是小孩.
                    {
                        v_drwRow["isbaby"] = "√";
                    }
                    v_drwRow["islong"] = v_objPutMedicineDetailVo.m_strOrderType;
                    v_drwRow["medicinename_vchr"] = v_objPutMedicineDetailVo.m_strMedicineName;
                    // On success, remark gets the comment and getunit joins amount and unit, so 2
                    // and "box" give "2box". On failure, remark gets the message and getunit shows
                    // the inpatient number, and the inpatientid_vchr and isbuchi columns are
                    // dropped after the loop.
                    if (p_blnSuccess)
                    {                       
                        v_drwRow["remark"] = v_objPutMedicineDetailVo.m_strComment;
                        v_drwRow["getunit"] = v_objPutMedicineDetailVo.m_dblGetAmount.ToString() + v_objPutMedicineDetailVo.m_strUnit;
                    }
                    else
                    {                      
                        v_drwRow["remark"] = v_objPutMedicineDetailVo.m_strMsg;
                        v_drwRow["getunit"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                    }
                    // With v_blnIsAdd the whole spec is kept. Otherwise style "0" keeps only the
                    // text before the first '*', so "0.25g*24" prints "0.25g", and any other style
                    // keeps it whole.
                    v_drwRow["medspec_vchr"] = v_blnIsAdd ? v_objPutMedicineDetailVo.m_strMedSpec : (m_objViewer.m_strPutMedBillStyle == "0" ? v_objPutMedicineDetailVo.m_strMedSpec.Split(new char[] { '*' })[0] : v_objPutMedicineDetailVo.m_strMedSpec);
                    v_drwRow["lotnoinfo"] = v_objPutMedicineDetailVo.m_strLotNo;                   
                    v_drwRow["dosunit"] = v_objPutMedicineDetailVo.m_dblDosageAmount.ToString() + v_objPutMedicineDetailVo.m_strDosUnit;
                    // Replace upper-cases every occurrence of the first character, not just the
                    // leading one, so "qd" becomes "Qd". The empty check stops Substring(0, 1)
                    // running on an empty string.
                    v_drwRow["freqname_chr"] = v_objPutMedicineDetailVo.m_strFrequency == string.Empty ? string.Empty : v_objPutMedicineDetailVo.m_strFrequency.Replace(v_objPutMedicineDetailVo.m_strFrequency.Substring(0, 1), v_objPutMedicineDetailVo.m_strFrequency.Substring(0, 1).ToUpper());
                    if (v_objPutMedicineDetailVo.m_strExecTime != string.Empty)
                    {
                        try
                        {
                            // Full-width semicolons and colons are turned into ASCII ones first,
                            // so times typed with either form split the same way.
                            v_strArr = v_objPutMedicineDetailVo.m_strExecTime.Replace("；", ";").Replace("：", ":").Split(new char[] { ';' });//给药时间排序
                            v_lstTime = new List<string>();
                            v_lstTime1 = new List<string>();

                            for (int m = 0; m < v_strArr.Length; m++)
                            {
                                // The hour is the text before the first ':'. Convert.ToInt16
                                // throws on an empty or non-numeric part, and a trailing ';'
                                // produces an empty part, so such input ends up in the catch
                                // below.
                                if (Convert.ToInt16(v_strArr[m].Split(new char[] { ':' })[0]) >= 15 && Convert.ToInt16(v_strArr[m].Split(new char[] { ':' })[0]) <= 24)
                                {
                                    v_lstTime.Add(v_strArr[m]);
                                }
                                else
                                {
                                    v_lstTime1.Add(v_strArr[m]);
                                }
                            }
                            // Within each list the order is whatever m_mthCompareTime gives.
                            v_lstTime.Sort(this.m_mthCompareTime);
                            v_lstTime1.Sort(this.m_mthCompareTime);
                            // Hours 15 to 24 come first and then the rest. For "20:00；08:00" the
                            // first list is ["20:00"] and the second is ["08:00"], which join to
                            // "20:00-08:00".
                            v_lstTime.AddRange(v_lstTime1.ToArray());

                            for (int m = 0; m < v_lstTime.Count; m++)
                            {
                                if (m == 0)
                                {
                                    // The joined string is written back into the item itself, so
                                    // the list the caller holds now carries the reordered,
                                    // dash-joined text.
                                    v_objPutMedicineDetailVo.m_strExecTime = v_lstTime[m];
                                }
                                else
                                {
                                    v_objPutMedicineDetailVo.m_strExecTime += string.Format("-{0}", v_lstTime[m]);
                                }
                            }
                            // Every ":00" is removed, so "20:00-08:00" prints as "20-08", while
                            // "08:30" stays unchanged.
                            v_drwRow["exectime_vchr"] = v_objPutMedicineDetailVo.m_strExecTime.Replace(":00", string.Empty);
                        }
                        catch
                        {
                            // Any exception during parsing or sorting leaves the cell empty. A
                            // hour that fails to parse throws before the write-back, so the item
                            // keeps its original text.
                            v_drwRow["exectime_vchr"] = string.Empty;
                        }
                    }
                    else
                    {
                        v_drwRow["exectime_vchr"] = string.Empty;
                    }                   
                    v_drwRow["usagename"] = v_objPutMedicineDetailVo.m_strUsasge;
                    v_drwRow["productorid_chr"] = v_objPutMedicineDetailVo.m_strProductor;                  
                    // The total is price times amount turned back into a string, so 1.5 and 4 give
                    // "6".
                    v_drwRow["totlemoney"] = Convert.ToString(Convert.ToDouble(v_objPutMedicineDetailVo.m_dblPriceMny) * Convert.ToDouble(v_objPutMedicineDetailVo.m_dblGetAmount));

                    // Assigned as a value and not as text. The DataRow converts it to the string
                    // type of the column.
                    v_drwRow["price"] = v_objPutMedicineDetailVo.m_dblPriceMny;
                    v_drwRow["executor_chr"] = v_objPutMedicineDetailVo.m_strExecutor;
                    v_drwRow["putmedName"] = v_objPutMedicineDetailVo.m_strPutMedName;
                    // beiLong_Hjalriria fills medcode, inpatient number and age on item rows.
                    // yz_lean and ysyy_hjalriria fill only the inpatient number. Any other setting
                    // leaves all three empty on the item row.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
                    {                      
                        v_drwRow["medcode"] = v_objPutMedicineDetailVo.m_strAssistcode;
                        v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                        v_drwRow["PatientAge"] = v_objPutMedicineDetailVo.m_strPatientAge;
                    }
                    else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.yz_lean))
                    {
                        v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;                        
                    }
                    else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ysyy_hjalriria)  //增加患者ID，使之能够分清单
                    {
                        v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;                        
                    }
                    
                    // An anesthetic item goes into the second table and is followed at once by its
                    // own separator row. Both rows carry the same roworder.
                    if (v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T")
                    {
                        //先加一条分割行，用以分隔麻醉药之后的药品
                        IsAdd = false;
                        v_drwRow["roworder"] = v_rowindex.ToString();
                        p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);

                        // The separator starts from an empty row and gets only group fields, so
                        // its medicine name stays empty.
                        v_drwRow = p_dtbAnaesthetic.NewRow();
                        // Separator rows for ysyy_hjalriria carry no inpatient number.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ysyy_hjalriria)  
                        {
                            v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;                        
                        }
                        v_drwRow["deptname"] = v_objPutMedicineDetailVo.m_strNurserUnitName;
                        v_drwRow["PatientAge"] = v_objPutMedicineDetailVo.m_strPatientAge;
                        if (m_objViewer.m_strPutMedBillStyle == "1")//护士新版打印单
                        {
                            v_drwRow["diagnose_vchr"] = v_objPutMedicineDetailVo.m_strdiagnose_vchr;
                        }

                        v_drwRow["roworder"] = v_rowindex.ToString();                        
                        v_rowindex = v_rowindex + 1;//行号
                        p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);
                    }
                    else
                    {
                        // The first main-table row sets the department count to 1 and arms IsAdd,
                        // so the next group change closes this group.
                        intRowCount = intRowCount + 1;
                        IsAdd = true;
                        v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                    }

                    // Remembers the group's inpatient number, unit name and age for the separators
                    // written later.
                    v_strzyks = v_objPutMedicineDetailVo.m_strInpatientNo;
                    v_strInpatientNo = v_objPutMedicineDetailVo.m_strNurserUnitName;
                    v_strAge = v_objPutMedicineDetailVo.m_strPatientAge;

                    // A list with a single item ends here, so the closing separator has to be
                    // written in this branch.
                    if (i == v_intCount - 1)
                    {
                        // When the last item is anesthetic, its separator has already been written
                        // to the second table, so no main-table row is added.
                        if (v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T")
                        {

                        }
                        else
                        {
                            // Closing separator for the main table. For beiLong_Hjalriria it
                            // carries the bed number and medcode "99999999" so that sorting keeps
                            // it with that bed.
                            v_drwRow = v_dtbPutMedicine.NewRow();
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)   
                            {
                                v_drwRow["inpatientid_vchr"] = v_strzyks;
                                v_drwRow["code_chr"] = v_objPutMedicineDetailVo.m_strBedNo;
                                v_drwRow["deptname"] = v_strInpatientNo;
                                v_drwRow["medcode"] = "99999999";
                                v_drwRow["PatientAge"] = v_objPutMedicineDetailVo.m_strPatientAge;
                                v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                            }
                            else
                            {
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ysyy_hjalriria)   
                                {
                                    v_drwRow["inpatientid_vchr"] = v_strzyks;
                                }
                                v_drwRow["deptname"] = v_strInpatientNo;
                                v_drwRow["PatientAge"] = v_strAge;
                                if (m_objViewer.m_strPutMedBillStyle == "1")
                                {
                                    v_drwRow["diagnose_vchr"] = v_objPutMedicineDetailVo.m_strdiagnose_vchr;
                                }                                
                                v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                            }
                        }
                        // The last index has been handled, so the loop ends here.
                        break;
                    }

                }
                else
                {
                    // The same register id as the item before means the same group, so no
                    // separator goes between them. Items with different inpatient numbers but the
                    // same medicine stay apart because their register ids differ.
                    if (v_objPutMedicineDetailVo.m_strRegisterid == m_objPutMedDetailList[i - 1].m_strRegisterid)//添加两条线、加入了住院号不一样却有同一名字的药品
                    {
                        // Arms IsAdd each time the department count reaches a multiple of
                        // m_intPutDetailRowCount, so with 10 it is armed after rows 10, 20 and so
                        // on. A value of 0 throws DivideByZeroException.
                        if (intRowCount % m_objViewer.m_intPutDetailRowCount == 0)
                        {
                            IsAdd = true;
                        }
                        v_drwRow["deptname"] = v_objPutMedicineDetailVo.m_strNurserUnitName;                        
                        v_drwRow["isbuchi"] = v_objPutMedicineDetailVo.m_strIsBuchi;
                        v_drwRow["code_chr"] = v_objPutMedicineDetailVo.m_strBedNo;
                        v_drwRow["lastname_vchr"] = v_objPutMedicineDetailVo.m_strPatientName;
                        v_drwRow["storagerackid_chr"] = v_objPutMedicineDetailVo.m_strStoragerackid;                        
                        if (v_objPutMedicineDetailVo.m_strInpatientNo.Substring(v_objPutMedicineDetailVo.m_strInpatientNo.ToString().Length - 1, 1).ToUpper() == "B")//判断住院号末尾是否有B，如果有就是小孩,没有就不是小孩.
                        {
                            v_drwRow["isbaby"] = "√";
                        }
                        v_drwRow["islong"] = v_objPutMedicineDetailVo.m_strOrderType;
                        v_drwRow["medicinename_vchr"] = v_objPutMedicineDetailVo.m_strMedicineName;
                        if (p_blnSuccess)
                        {                           
                            v_drwRow["remark"] = v_objPutMedicineDetailVo.m_strComment;
                            v_drwRow["getunit"] = v_objPutMedicineDetailVo.m_dblGetAmount.ToString() + v_objPutMedicineDetailVo.m_strUnit;
                        }
                        else
                        {                            
                            v_drwRow["remark"] = v_objPutMedicineDetailVo.m_strMsg;
                            v_drwRow["getunit"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                        }
                        // The field formatting below matches the first-item branch and the
                        // new-group branch. A change to one of the three copies has to be made in
                        // all three.
                        v_drwRow["medspec_vchr"] = v_blnIsAdd ? v_objPutMedicineDetailVo.m_strMedSpec : (m_objViewer.m_strPutMedBillStyle == "0" ? v_objPutMedicineDetailVo.m_strMedSpec.Split(new char[] { '*' })[0] : v_objPutMedicineDetailVo.m_strMedSpec);
                        v_drwRow["lotnoinfo"] = v_objPutMedicineDetailVo.m_strLotNo;                       
                        v_drwRow["dosunit"] = v_objPutMedicineDetailVo.m_dblDosageAmount.ToString() + v_objPutMedicineDetailVo.m_strDosUnit;
                        v_drwRow["freqname_chr"] = v_objPutMedicineDetailVo.m_strFrequency == string.Empty ? string.Empty : v_objPutMedicineDetailVo.m_strFrequency.Replace(v_objPutMedicineDetailVo.m_strFrequency.Substring(0, 1), v_objPutMedicineDetailVo.m_strFrequency.Substring(0, 1).ToUpper());
                        if (v_objPutMedicineDetailVo.m_strExecTime != string.Empty)
                        {
                            try
                            {
                                v_strArr = v_objPutMedicineDetailVo.m_strExecTime.Replace("；", ";").Replace("：", ":").Split(new char[] { ';' });//给药时间排序
                                v_lstTime = new List<string>();
                                v_lstTime1 = new List<string>();

                                for (int m = 0; m < v_strArr.Length; m++)
                                {
                                    if (Convert.ToInt16(v_strArr[m].Split(new char[] { ':' })[0]) >= 15 && Convert.ToInt16(v_strArr[m].Split(new char[] { ':' })[0]) <= 24)
                                    {
                                        v_lstTime.Add(v_strArr[m]);
                                    }
                                    else
                                    {
                                        v_lstTime1.Add(v_strArr[m]);
                                    }
                                }
                                v_lstTime.Sort(this.m_mthCompareTime);
                                v_lstTime1.Sort(this.m_mthCompareTime);
                                v_lstTime.AddRange(v_lstTime1.ToArray());

                                for (int m = 0; m < v_lstTime.Count; m++)
                                {
                                    if (m == 0)
                                    {
                                        v_objPutMedicineDetailVo.m_strExecTime = v_lstTime[m];
                                    }
                                    else
                                    {
                                        v_objPutMedicineDetailVo.m_strExecTime += string.Format("-{0}", v_lstTime[m]);
                                    }
                                }
                                v_drwRow["exectime_vchr"] = v_objPutMedicineDetailVo.m_strExecTime.Replace(":00", string.Empty);
                            }
                            catch
                            {
                                v_drwRow["exectime_vchr"] = string.Empty;
                            }
                        }
                        else
                        {
                            v_drwRow["exectime_vchr"] = string.Empty;
                        }                       
                        v_drwRow["usagename"] = v_objPutMedicineDetailVo.m_strUsasge;
                        v_drwRow["productorid_chr"] = v_objPutMedicineDetailVo.m_strProductor;                       
                        v_drwRow["totlemoney"] = Convert.ToString(Convert.ToDouble(v_objPutMedicineDetailVo.m_dblPriceMny) * Convert.ToDouble(v_objPutMedicineDetailVo.m_dblGetAmount));

                        v_drwRow["price"] = v_objPutMedicineDetailVo.m_dblPriceMny;

                        // Unlike the first-item and new-group branches, there is no ysyy_hjalriria
                        // case here.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
                        {                           
                            v_drwRow["medcode"] = v_objPutMedicineDetailVo.m_strAssistcode;
                            v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                            v_drwRow["PatientAge"] = v_objPutMedicineDetailVo.m_strPatientAge;
                        }
                        else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.yz_lean))
                        {
                            v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;                            
                        }

                        // Copies the group fields onto this item row when IsAdd is still set and
                        // the count is not on a boundary. With a limit of 2, the second row of a
                        // group (count 1) gets them and clears IsAdd. The third row (count 2) only
                        // arms it again, and the fourth (count 3) gets them.
                        if (IsAdd && intRowCount % m_objViewer.m_intPutDetailRowCount != 0 && !(v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T"))
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ysyy_hjalriria)   
                            {
                                v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                            }
                            v_drwRow["deptname"] = v_objPutMedicineDetailVo.m_strNurserUnitName;
                            v_drwRow["PatientAge"] = v_objPutMedicineDetailVo.m_strPatientAge;                            
                            if (m_objViewer.m_strPutMedBillStyle == "1")//护士新版打印单
                            {
                                v_drwRow["diagnose_vchr"] = v_objPutMedicineDetailVo.m_strdiagnose_vchr;
                            }
                            IsAdd = false;
                        }

                        v_drwRow["executor_chr"] = v_objPutMedicineDetailVo.m_strExecutor;
                        v_drwRow["putmedName"] = v_objPutMedicineDetailVo.m_strPutMedName;

                        // Here the anesthetic separator is filled from the stored group values.
                        // This branch does not update them, so they still come from the item that
                        // opened the group.
                        if (v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T")
                        {
                            v_drwRow["roworder"] = v_rowindex.ToString();
                            p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);

                            v_drwRow = p_dtbAnaesthetic.NewRow();
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ysyy_hjalriria)   
                            {
                                v_drwRow["inpatientid_vchr"] = v_strzyks;                                
                            }                            
                            v_drwRow["deptname"] = v_strInpatientNo;
                            v_drwRow["PatientAge"] = v_strAge;
                            if (m_objViewer.m_strPutMedBillStyle == "1")//护士新版打印单
                            {
                                v_drwRow["diagnose_vchr"] = v_objPutMedicineDetailVo.m_strdiagnose_vchr;
                            }
                            v_drwRow["roworder"] = v_rowindex.ToString();
                            v_rowindex = v_rowindex + 1;
                            p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);
                        }
                        else
                        {
                            // Only main-table rows are counted. Anesthetic rows never move the
                            // department count.
                            intRowCount = intRowCount + 1;
                            v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                        }
                    }
                    else
                    {
                        // The register id changed, so a new group begins and the previous group
                        // may still need closing.
                        if (!(v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T"))
                        {
                            // IsAdd still set means the previous group has no separator yet. One
                            // is written from the stored values of that group before the new item.
                            if (IsAdd)
                            {
                                // For beiLong_Hjalriria the separator gets the previous bed number
                                // and medcode "99999999". Under the deptname, code_chr, medcode
                                // sort this puts it after that bed's rows whose codes compare
                                // lower as strings. Both values are blanked again after sorting.
                                v_drwRow = v_dtbPutMedicine.NewRow();
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
                                {
                                    // Uses the bed number of the previous item, because this
                                    // separator belongs to the group that just ended.
                                    v_drwRow["code_chr"] = m_objPutMedDetailList[i - 1].m_strBedNo;
                                    v_drwRow["medcode"] = "99999999";
                                    v_drwRow["PatientAge"] = v_strAge;
                                }
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ysyy_hjalriria)   
                                {
                                    v_drwRow["inpatientid_vchr"] = v_strzyks;
                                }
                                v_drwRow["deptname"] = v_strInpatientNo;
                                v_drwRow["PatientAge"] = v_strAge;
                                if (m_objViewer.m_strPutMedBillStyle == "1")//护士新版打印单
                                {
                                    // The diagnosis also comes from the previous item, for the
                                    // same reason as the bed number.
                                    v_drwRow["diagnose_vchr"] = m_objPutMedDetailList[i - 1].m_strdiagnose_vchr;
                                }                                
                                v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                                IsAdd = false;
                            }
                            // The department count starts again at 1 when the unit name differs
                            // from the previous group's.
                            if (v_strInpatientNo != v_objPutMedicineDetailVo.m_strNurserUnitName)
                            {
                                intRowCount = 1;//如果科室改变就从第一行开始
                            }
                            else
                            {
                                intRowCount = intRowCount + 1;
                            }

                            // Makes sure a row without a medicine name comes before the new group.
                            // If the IsAdd step just wrote one, the last row has an empty name and
                            // this step is skipped. Rows.Count > 0 covers a main table that so far
                            // holds only anesthetic rows.
                            if (v_dtbPutMedicine.Rows.Count > 0 && v_dtbPutMedicine.Rows[v_dtbPutMedicine.Rows.Count - 1]["medicinename_vchr"].ToString().Length != 0)
                            {
                                // IsAdd was false here, so v_drwRow is still the empty row made
                                // for the current item at the top of this pass. It is filled as a
                                // separator and its values are copied into the table.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
                                {
                                    v_drwRow["code_chr"] = m_objPutMedDetailList[i - 1].m_strBedNo;
                                    v_drwRow["deptname"] = v_strInpatientNo;
                                    v_drwRow["medcode"] = "99999999";
                                    v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                                }
                                else
                                {
                                    v_drwRow = v_dtbPutMedicine.NewRow();
                                    v_drwRow["deptname"] = v_strInpatientNo;
                                    v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                                    // The blank row counts toward the department count only when
                                    // the department is unchanged.
                                    if (v_strInpatientNo == v_objPutMedicineDetailVo.m_strNurserUnitName)
                                    {
                                        intRowCount = intRowCount + 1;
                                    }
                                }
                            }

                            // A fresh row for the current item, so no separator values carry over
                            // into it.
                            v_drwRow = v_dtbPutMedicine.NewRow();
                        }
                        else
                        {
                            // Adds the still-empty row made for this anesthetic item to the second
                            // table. That gives a blank row ahead of the item, which is then
                            // filled and added again below with its roworder.
                            p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);
                        }

                        v_drwRow["deptname"] = v_objPutMedicineDetailVo.m_strNurserUnitName;
                        v_drwRow["isbuchi"] = v_objPutMedicineDetailVo.m_strIsBuchi;
                        v_drwRow["code_chr"] = v_objPutMedicineDetailVo.m_strBedNo;
                        v_drwRow["lastname_vchr"] = v_objPutMedicineDetailVo.m_strPatientName;
                        v_drwRow["storagerackid_chr"] = v_objPutMedicineDetailVo.m_strStoragerackid;
                        if (v_objPutMedicineDetailVo.m_strInpatientNo.Substring(v_objPutMedicineDetailVo.m_strInpatientNo.ToString().Length - 1, 1).ToUpper() == "B")//判断住院号末尾是否有B，如果有就是小孩,没有就不是小孩.
                        {
                            v_drwRow["isbaby"] = "√";
                        }
                        v_drwRow["islong"] = v_objPutMedicineDetailVo.m_strOrderType;
                        v_drwRow["medicinename_vchr"] = v_objPutMedicineDetailVo.m_strMedicineName;
                        if (p_blnSuccess)
                        {                          
                            v_drwRow["remark"] = v_objPutMedicineDetailVo.m_strComment;
                            v_drwRow["getunit"] = v_objPutMedicineDetailVo.m_dblGetAmount.ToString() + v_objPutMedicineDetailVo.m_strUnit;
                        }
                        else
                        {
                            v_drwRow["remark"] = v_objPutMedicineDetailVo.m_strMsg;
                            v_drwRow["getunit"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                        }
                        v_drwRow["medspec_vchr"] = v_blnIsAdd ? v_objPutMedicineDetailVo.m_strMedSpec : (m_objViewer.m_strPutMedBillStyle == "0" ? v_objPutMedicineDetailVo.m_strMedSpec.Split(new char[] { '*' })[0] : v_objPutMedicineDetailVo.m_strMedSpec);
                        v_drwRow["lotnoinfo"] = v_objPutMedicineDetailVo.m_strLotNo;                       
                        v_drwRow["dosunit"] = v_objPutMedicineDetailVo.m_dblDosageAmount.ToString() + v_objPutMedicineDetailVo.m_strDosUnit;
                        v_drwRow["freqname_chr"] = v_objPutMedicineDetailVo.m_strFrequency == string.Empty ? string.Empty : v_objPutMedicineDetailVo.m_strFrequency.Replace(v_objPutMedicineDetailVo.m_strFrequency.Substring(0, 1), v_objPutMedicineDetailVo.m_strFrequency.Substring(0, 1).ToUpper());
                        if (v_objPutMedicineDetailVo.m_strExecTime != string.Empty)
                        {
                            try
                            {
                                v_strArr = v_objPutMedicineDetailVo.m_strExecTime.Replace("；", ";").Replace("：", ":").Split(new char[] { ';' });//给药时间排序
                                v_lstTime = new List<string>();
                                v_lstTime1 = new List<string>();

                                for (int m = 0; m < v_strArr.Length; m++)
                                {
                                    if (Convert.ToInt16(v_strArr[m].Split(new char[] { ':' })[0]) >= 15 && Convert.ToInt16(v_strArr[m].Split(new char[] { ':' })[0]) <= 24)
                                    {
                                        v_lstTime.Add(v_strArr[m]);
                                    }
                                    else
                                    {
                                        v_lstTime1.Add(v_strArr[m]);
                                    }
                                }
                                v_lstTime.Sort(this.m_mthCompareTime);
                                v_lstTime1.Sort(this.m_mthCompareTime);
                                v_lstTime.AddRange(v_lstTime1.ToArray());


                                for (int m = 0; m < v_lstTime.Count; m++)
                                {
                                    if (m == 0)
                                    {
                                        v_objPutMedicineDetailVo.m_strExecTime = v_lstTime[m];
                                    }
                                    else
                                    {
                                        v_objPutMedicineDetailVo.m_strExecTime += string.Format("-{0}", v_lstTime[m]);
                                    }
                                }

                                v_drwRow["exectime_vchr"] = v_objPutMedicineDetailVo.m_strExecTime.Replace(":00", string.Empty);
                            }
                            catch
                            {
                                v_drwRow["exectime_vchr"] = string.Empty;
                            }
                        }
                        else
                        {
                            v_drwRow["exectime_vchr"] = string.Empty;
                        }
                        v_drwRow["executor_chr"] = v_objPutMedicineDetailVo.m_strExecutor;
                        v_drwRow["putmedName"] = v_objPutMedicineDetailVo.m_strPutMedName;
                        v_drwRow["usagename"] = v_objPutMedicineDetailVo.m_strUsasge;
                        v_drwRow["productorid_chr"] = v_objPutMedicineDetailVo.m_strProductor;
                        v_drwRow["totlemoney"] = Convert.ToString(Convert.ToDouble(v_objPutMedicineDetailVo.m_dblPriceMny) * Convert.ToDouble(v_objPutMedicineDetailVo.m_dblGetAmount));

                        v_drwRow["price"] = v_objPutMedicineDetailVo.m_dblPriceMny;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
                        {
                            v_drwRow["medcode"] = v_objPutMedicineDetailVo.m_strAssistcode;
                            v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;
                            v_drwRow["PatientAge"] = v_objPutMedicineDetailVo.m_strPatientAge;
                        }
                        else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.yz_lean))
                        {
                            v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;                           
                        }
                        else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ysyy_hjalriria)  //增加病人ID
                        {
                            v_drwRow["inpatientid_vchr"] = v_objPutMedicineDetailVo.m_strInpatientNo;                        
                        }

                        // Arms IsAdd so that the next group change writes a separator for this
                        // group.
                        IsAdd = true;
                        // These now describe the new group and are used for every separator until
                        // the next group change.
                        v_strzyks = v_objPutMedicineDetailVo.m_strInpatientNo;
                        v_strInpatientNo = v_objPutMedicineDetailVo.m_strNurserUnitName;
                        v_strAge = v_objPutMedicineDetailVo.m_strPatientAge;

                        if (v_isDifferAnesthetic && v_objPutMedicineDetailVo.m_strIsAnaesthesia_chr == "T")
                        {
                            v_drwRow["roworder"] = v_rowindex.ToString();
                            p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);

                            v_drwRow = p_dtbAnaesthetic.NewRow();
                            // Unlike the other anesthetic separators, this one sets
                            // inpatientid_vchr for ysyy_hjalriria too.
                            v_drwRow["inpatientid_vchr"] = v_strzyks;
                            v_drwRow["deptname"] = v_strInpatientNo;
                            v_drwRow["PatientAge"] = v_strAge;
                            if (m_objViewer.m_strPutMedBillStyle == "1")//护士新版打印单
                            {
                                v_drwRow["diagnose_vchr"] = v_objPutMedicineDetailVo.m_strdiagnose_vchr;
                            }
                            
                            v_drwRow["roworder"] = v_rowindex.ToString();
                            v_rowindex = v_rowindex + 1;
                            p_dtbAnaesthetic.Rows.Add(v_drwRow.ItemArray);
                        }
                        else
                        {
                            intRowCount = intRowCount + 1;
                            v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);

                            // A list whose last item opens a new group is closed here. When the
                            // last item continues a group, no closing separator is written.
                            if (i == v_intCount - 1)
                            {
                                v_drwRow = v_dtbPutMedicine.NewRow();
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
                                {
                                    // The separator is added only when the last main row is an
                                    // item, so two separators never end up next to each other at
                                    // the end.
                                    if (v_dtbPutMedicine.Rows[v_dtbPutMedicine.Rows.Count - 1]["medicinename_vchr"].ToString().Length != 0)
                                    {
                                        v_drwRow["inpatientid_vchr"] = v_strzyks;
                                        v_drwRow["code_chr"] = v_objPutMedicineDetailVo.m_strBedNo;
                                        v_drwRow["deptname"] = v_strInpatientNo;
                                        v_drwRow["medcode"] = "99999999";
                                        v_drwRow["PatientAge"] = v_strAge;
                                        v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                                    }
                                }
                                else
                                {
                                    v_drwRow["PatientAge"] = v_strAge;                                    
                                    if (m_objViewer.m_strPutMedBillStyle == "1")//护士新版打印单
                                    {
                                        v_drwRow["diagnose_vchr"] = v_objPutMedicineDetailVo.m_strdiagnose_vchr;
                                    }                                    
                                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.ysyy_hjalriria)   
                                    {
                                        v_drwRow["inpatientid_vchr"] = v_strzyks;
                                    }
                                    v_drwRow["deptname"] = v_strInpatientNo;
                                    v_dtbPutMedicine.Rows.Add(v_drwRow.ItemArray);
                                }
                            }
                        }
                    }
                }
            }

            // Marks all main rows as unchanged. Row states play no part in the renumbering and
            // sorting that follow.
            v_dtbPutMedicine.AcceptChanges();
            // The failure layout shows the inpatient number in getunit instead, so both tables
            // drop the inpatientid_vchr and isbuchi columns.
            if(!p_blnSuccess)
            {
                v_dtbPutMedicine.Columns.Remove("inpatientid_vchr");
                v_dtbPutMedicine.Columns.Remove("isbuchi");
                if (p_dtbAnaesthetic != null)
                {
                    p_dtbAnaesthetic.Columns.Remove("inpatientid_vchr");
                    p_dtbAnaesthetic.Columns.Remove("isbuchi");
                }
            }

            // Numbers rows in the order they were added, so the sort below keeps the insertion
            // order within each department.
            for (int i = 0; i < v_dtbPutMedicine.Rows.Count; i++)
            {
                v_dtbPutMedicine.Rows[i]["rowindex"] = i;
            }
            // DataView.ToTable returns a new table in the view's sort order, and the loop's table
            // is replaced by it.
            DataView view = v_dtbPutMedicine.DefaultView;
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
            {
                // String columns are compared as text, and DBNull values sort before any other
                // value.
                view.Sort = "deptname,code_chr,medcode";
            }
            else
            {
                // Because rowindex is unique, this order is fully fixed: department first, then
                // insertion order.
                view.Sort = "deptname,rowindex";
            }
            v_dtbPutMedicine = view.ToTable();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.beiLong_Hjalriria)
            {
                for (int i = 0; i < v_dtbPutMedicine.Rows.Count; i++)//药品名称为空就清空床号、药品编码
                {
                    // A DataRow cell holds DBNull rather than null when it is unset. Its ToString
                    // gives an empty string, so the IsNullOrEmpty test is what finds the separator
                    // rows.
                    if (v_dtbPutMedicine.Rows[i]["medicinename_vchr"] == null || string.IsNullOrEmpty(v_dtbPutMedicine.Rows[i]["medicinename_vchr"].ToString()))
                    {
                        v_dtbPutMedicine.Rows[i]["code_chr"] = "";
                        v_dtbPutMedicine.Rows[i]["medcode"] = "";
                    }
                }
            }

            // rowindex is removed only after both sorts have used it.
            v_dtbPutMedicine.Columns.Remove("rowindex");


            // The anesthetic table is renumbered and sorted the same way, by department and then
            // insertion order. Its roworder column is kept.
            if (p_dtbAnaesthetic!=null)
            {
                for (int i = 0; i < p_dtbAnaesthetic.Rows.Count; i++)
                {
                    p_dtbAnaesthetic.Rows[i]["rowindex"] = i;
                }
                DataView dv = p_dtbAnaesthetic.DefaultView;
                dv.Sort = "deptname,rowindex";
                p_dtbAnaesthetic = dv.ToTable();
                p_dtbAnaesthetic.Columns.Remove("rowindex");
            }
            // For an empty input list the loop never runs, so both tables come back with columns
            // but no rows.
            return v_dtbPutMedicine;

        }
        #endregion       
   
    }
}
