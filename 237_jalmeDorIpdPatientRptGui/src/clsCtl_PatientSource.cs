/*
 * Builds a patient-source summary report in a DataWindow. One method queries admissions for
 * admission and/or discharge date ranges, labels each row by source, and for the "本市其他区县" source
 * splits the label further by district found in the home address. Each patient is counted as
 * staying more than one day or not, and the counts are summed per label in a Hashtable of
 * clsInPatientDayVo. Each label then becomes one report row. The form reference is set in
 * Set_GUI_Apperance, though the report method works on the DataWindow passed in.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    public class clsCtl_PatientSource : clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; m_mthGetYbCheckBill does not use it and works on its p_dwRpt
        /// argument instead.
        /// </summary>
        private frmRptPatientSource m_objViewer;

        public clsCtl_PatientSource()
        {

        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptPatientSource)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Either the admission range or the discharge range may be empty strings; which one fills
        /// the header is decided by whether p_strStartDate is empty.
        /// </summary>
        public void m_mthGetYbCheckBill(Sybase.DataWindow.DataWindowControl p_dwRpt,  string p_strStartDate, string p_strEndDate, string p_strOutStartDate, string p_strOutEndDate)
        {
            clsDcl_DeptTransfer objDomain = new clsDcl_DeptTransfer();
            System.Data.DataTable dtResult = null;
            // A positive result with rows is required below; otherwise the user gets a "no data"
            // message and the report is left reset and empty.
            long lngResult = objDomain.m_lngGetCollectorReport_PatientSource(p_strStartDate, p_strEndDate, p_strOutStartDate, p_strOutEndDate, out dtResult);

            p_dwRpt.Reset();
            p_dwRpt.SetRedrawOff();
            // With no admission start date the header uses the discharge range; the chosen pair
            // must then parse with DateTime.Parse, or this throws.
            if (string.IsNullOrEmpty(p_strStartDate))
            {
                p_dwRpt.Modify("t_date.text='" + (DateTime.Parse(p_strOutStartDate)).ToShortDateString() + "到" + (DateTime.Parse(p_strOutEndDate)).ToShortDateString() + "'");
            }
            else
            {
                p_dwRpt.Modify("t_date.text='" + (DateTime.Parse(p_strStartDate)).ToShortDateString() + "到" + (DateTime.Parse(p_strEndDate)).ToShortDateString() + "'");
            }
            if (lngResult > 0 && dtResult.Rows.Count > 0)
            {
                int nRowCount = dtResult.Rows.Count;
                System.Data.DataRow objdr = null;
                System.Data.DataTable resultTable = new System.Data.DataTable();
                resultTable.Columns.Add("patientsources_vchr");
                resultTable.Columns.Add("count1");
                resultTable.Columns.Add("count2");

                // Keyed by the final source label; each key maps to one running clsInPatientDayVo
                // total, so duplicate labels merge into one report row.
                System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
                // A single scratch row reused for every source row; it is never added to
                // resultTable and only carries the label and the two 0/1 counts into the hashtable
                // step.
                System.Data.DataRow dr = resultTable.NewRow();
                for (int i = 0; i < nRowCount; i++)
                {
                    objdr = dtResult.Rows[i];
                    // Only this source is split by district. Checks run in the order written, so
                    // an address naming two districts, e.g. both "白云" and "天河", is counted under
                    // 白云, and an address matching none gets "--其他".
                    if (objdr["patientsources_vchr"].ToString() == "本市其他区县")
                    {
                        string strAddress = objdr["homeaddress_vchr"].ToString().Trim();
                        if (strAddress.Contains("荔湾"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "荔湾";
                        }
                        else if (strAddress.Contains("白云"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "白云";
                        }
                        else if (strAddress.Contains("天河"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "天河";
                        }
                        else if (strAddress.Contains("黄埔"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "黄埔";
                        }
                        else if (strAddress.Contains("海珠"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "海珠";
                        }
                        else if (strAddress.Contains("萝岗"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "萝岗";
                        }
                        else if (strAddress.Contains("番禺"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "番禺";
                        }
                        else if (strAddress.Contains("南沙"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "南沙";
                        }
                        else if (strAddress.Contains("花都"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "花都";
                        }
                        else if (strAddress.Contains("从化"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "从化";
                        }
                        else if (strAddress.Contains("增城"))
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "增城";
                        }
                        else
                        {
                            dr["patientsources_vchr"] = objdr["patientsources_vchr"]?.ToString() + "--" + "其他";
                        }
                    }
                    else
                    {
                        // Other sources keep their label unchanged, so each distinct source value
                        // becomes its own group.
                        dr["patientsources_vchr"] = objdr["patientsources_vchr"];
                    }
                    int int_Day = 0;//自然天数
                    int int_Days = 0;//医疗年度
                    int int_MemDays = 0;//记账天数
                    DateTime dateEnding;
                    // A patient not yet discharged is measured up to the current time, so their
                    // count can change between runs.
                    if (!(objdr["outhjalriria_dat"] == System.DBNull.Value))
                    {
                        dateEnding = Convert.ToDateTime(objdr["outhjalriria_dat"]);
                    }
                    else
                    {
                        dateEnding = DateTime.Now;
                    }
                    // Only the natural-day count int_Day is used below; the other two ref values
                    // are computed but ignored.
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_mthGetInHjalririaDays(Convert.ToDateTime(objdr["inpatient_dat"]), dateEnding, ref int_Day, ref int_MemDays, ref int_Days);//计算住院时间
                    // Strictly more than one day counts in count1, so a stay counted as exactly 1
                    // day goes to count2 with shorter stays.
                    if (int_Day > 1)
                    { 
                        //大于一天
                        dr["count1"] = 1;
                        dr["count2"] = 0;
                    }
                    else
                    {
                        //小于一天
                        dr["count1"] = 0;
                        dr["count2"] = 1;
                    }
                    //判断该哈希表中是否含有此病区名称
                    if (!hashtable.Contains(dr["patientsources_vchr"].ToString()))
                    {
                        // First row for a label seeds its totals with this row's 0/1 counts; later
                        // rows for the same label add to them in the else branch.
                        clsInPatientDayVo objInPatientDayVo = new clsInPatientDayVo();
                        objInPatientDayVo.m_intBigger = int.Parse(dr["count1"].ToString());
                        objInPatientDayVo.m_intLitter = int.Parse(dr["count2"].ToString());
                        objInPatientDayVo.m_strArea = dr["patientsources_vchr"].ToString();
                        hashtable.Add(dr["patientsources_vchr"].ToString(), objInPatientDayVo);

                    }
                    else
                    {
                        ((clsInPatientDayVo)hashtable[dr["patientsources_vchr"].ToString()]).m_intLitter += int.Parse(dr["count2"].ToString());
                        ((clsInPatientDayVo)hashtable[dr["patientsources_vchr"].ToString()]).m_intBigger += int.Parse(dr["count1"].ToString());
                    }
                }
                // Hashtable enumeration order is not defined, so the rows go in unordered and the
                // Sort call below gives the final order.
                foreach (System.Collections.DictionaryEntry item in hashtable)
                {
                    clsInPatientDayVo objInPatientDayVo = (clsInPatientDayVo)item.Value;
                    int int_InsertRow = p_dwRpt.InsertRow(); //插入行
                    p_dwRpt.SetItemString(int_InsertRow, "strpatientname", objInPatientDayVo.m_strArea);//病区名
                    p_dwRpt.SetItemDouble(int_InsertRow, "count1", objInPatientDayVo.m_intBigger);
                    p_dwRpt.SetItemDouble(int_InsertRow, "count2", objInPatientDayVo.m_intLitter);
                }

            }
            else
            {
                MessageBox.Show("没有检索到数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Runs on every path, including the no-data one, so the report is always regrouped,
            // sorted by its own criteria and redrawn.
            p_dwRpt.CalculateGroups();
            p_dwRpt.Sort();
            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();

            objDomain = null;
        }
        /// <summary>
        /// Per-label totals: m_intBigger counts stays over one day, m_intLitter the rest, m_strArea
        /// the label printed as the row name.
        /// </summary>
        class clsInPatientDayVo
        {
            public int m_intBigger = 0;
            public int m_intLitter = 0;
            public string m_strArea = string.Empty;
        }
    }
}
