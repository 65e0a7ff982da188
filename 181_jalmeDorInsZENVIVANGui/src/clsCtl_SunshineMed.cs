/*
 * Drives a Windows Forms screen that lists inpatient charge records, uploads selected records to
 * an external web service, withdraws them again, and exports medical-record front-page data to
 * Excel. Set_GUI_ApperanceEx must run first, because it binds the form and creates the domain
 * object that every other method uses. Query results go to the form's grid, and m_mthProcessSelect
 * filters them by upload flag and attaches stored error text. The upload and withdraw methods walk
 * the grid's ticked rows and build a SunshineMedPayVO for each one from the domain layer and
 * insurance settlement data. They then call YGCGWebService and record success through
 * m_lngSaveSuessce. m_mthExport pivots code/value rows into one column per code with
 * transRowToCol.
 */
#region
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Newtonsoft;
using Newtonsoft.Json;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
#endregion
namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Controller层 c#类
    /// </summary>
    public class clsCtl_SunshineMed : clsController_Base
    {
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">界面的Form窗体对象</param>
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            // The base setup runs before the fields are bound, so the base form state already
            // exists when this controller attaches its own objects.
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not a frmSunshineMedPay; every other method
            // reads its controls through this field.
            m_objViewer = (frmSunshineMedPay)frmMDI_Child_Base_in;
            m_objDomain = new clsDcl_SunShineMedPay();
        }
        /// <summary>
        /// 调用相应的数据查询层按日期获取住院收费记录
        /// </summary>
        public void m_mthGetIpdChargeByDate(string strDateStart, string strDateEnd, out DataTable dt,string strStatus)
        {
            // With ylFlag set, the _yl query is used, which also takes the form's strCaseid and
            // ignores strStatus; otherwise strStatus is passed through and strCaseid is not used.
            if (m_objViewer.ylFlag) m_objDomain.m_lngGetIpdChargeByDate_yl(strDateStart, strDateEnd, m_objViewer.strCaseid,out dt);
            else m_objDomain.m_lngGetIpdChargeByDate(strDateStart, strDateEnd, out dt,strStatus);
        }
        /// <summary>
        /// 调用相应的数据查询层获取姓名
        /// </summary>
        public void m_mthGetLastName(out DataTable dtb1)
        {
            m_objDomain.m_lngGetLastName(out dtb1);
        }


        /// <summary>
        /// Binds the query result to the grid. cmbUpload picks the view: index 1 shows not-uploaded
        /// rows (scbz 0), index 2 shows uploaded rows (scbz 1), and any other index shows the whole
        /// table. The row count label is updated in every case.
        /// </summary>
        public void m_mthProcessSelect(DataTable dt)
        {
            int rowcount = 0;
            // Each filtered branch works on a new table made by DataView.ToTable, so error text
            // written into its cuowu column does not change the dt passed in.
            if (m_objViewer.cmbUpload.SelectedIndex==1)
            {
               
               // The row filter needs a scbz column in dt; rows whose scbz is null do not pass an
               // "= 0" filter.
               DataView dv = new DataView(dt);
               dv.RowFilter = "scbz = 0";//判断是否已上传,0为没有上传，1已上传
               DataTable m_dtD = dv.ToTable();
               if (m_dtD != null && m_dtD.Rows.Count > 0)
                {
                    DataTable returndtb = null;
                    for (int i=0;i<m_dtD.Rows.Count;i++)
                    {
                        // An empty scbz is treated like 0 here, meaning not yet uploaded.
                        if (m_dtD.Rows[i]["scbz"].ToString() == "0"|| string.IsNullOrEmpty(m_dtD.Rows[i]["scbz"].ToString()))
                        {
                            if (m_objViewer.cmbType.SelectedIndex == 0)
                            {
                                // cmbType decides the key for the stored error lookup: index 0
                                // looks up by cfh, index 1 by zlkh, and any other index leaves
                                // cuowu untouched.
                                m_objDomain.m_lngGetErrorMessage(m_dtD.Rows[i]["cfh"].ToString(), out returndtb);
                                if (returndtb != null && returndtb.Rows.Count > 0)
                                {
                                    // Only the first returned error row is used, joined as
                                    // msg_chr, a comma, then extendresult_chr; for example
                                    // "timeout" and "retry" become "timeout,retry".
                                    m_dtD.Rows[i]["cuowu"] = returndtb.Rows[0]["msg_chr"].ToString() + ',' + returndtb.Rows[0]["extendresult_chr"].ToString();
                                }
                            }
                            else if (m_objViewer.cmbType.SelectedIndex == 1)
                            {
                                m_objDomain.m_lngGetErrorMessage(m_dtD.Rows[i]["zlkh"].ToString(), out returndtb);
                                if (returndtb != null && returndtb.Rows.Count > 0)
                                {
                                    m_dtD.Rows[i]["cuowu"] = returndtb.Rows[0]["msg_chr"].ToString() + ',' + returndtb.Rows[0]["extendresult_chr"].ToString();
                                }
                            }
                        }
                    }
                }
                m_objViewer.m_gdvChargeDetail.DataSource = m_dtD;
                if (m_dtD != null && m_dtD.Rows.Count > 0)
                    rowcount = m_dtD.Rows.Count;
            }
            else if (m_objViewer.cmbUpload.SelectedIndex == 2)
            {
                DataView dv = new DataView(dt);
                dv.RowFilter = "scbz = 1";//判断是否已上传,0为没有上传，1已上传
                DataTable m_dtD = dv.ToTable();
                if (m_dtD != null && m_dtD.Rows.Count > 0)
                {
                    DataTable returndtb = null;
                    for (int i = 0; i < m_dtD.Rows.Count; i++)
                    {
                            // The same scbz test as the not-uploaded branch gates the error lookup
                            // for the rows kept by this filter.
                            if (m_dtD.Rows[i]["scbz"].ToString() == "0" || string.IsNullOrEmpty(m_dtD.Rows[i]["scbz"].ToString()))
                            {
                                if (m_objViewer.cmbType.SelectedIndex == 0)
                                {
                                    m_objDomain.m_lngGetErrorMessage(m_dtD.Rows[i]["cfh"].ToString(), out returndtb);
                                    if (returndtb != null && returndtb.Rows.Count > 0)
                                    {
                                        m_dtD.Rows[i]["cuowu"] = returndtb.Rows[0]["msg_chr"].ToString() + ',' + returndtb.Rows[0]["extendresult_chr"].ToString();
                                    }
                                }
                                else if (m_objViewer.cmbType.SelectedIndex == 1)
                                {
                                    m_objDomain.m_lngGetErrorMessage(m_dtD.Rows[i]["zlkh"].ToString(), out returndtb);
                                    if (returndtb != null && returndtb.Rows.Count > 0)
                                    {
                                        m_dtD.Rows[i]["cuowu"] = returndtb.Rows[0]["msg_chr"].ToString() + ',' + returndtb.Rows[0]["extendresult_chr"].ToString();
                                    }
                                }
                            }
                    }
                }
                m_objViewer.m_gdvChargeDetail.DataSource = m_dtD;
                if (m_dtD != null && m_dtD.Rows.Count > 0)
                    rowcount = m_dtD.Rows.Count;
            }

            else
            {
                // For the unfiltered view the caller's own table is bound, so later edits made
                // through the grid land in dt itself.
                m_objViewer.m_gdvChargeDetail.DataSource = dt;
                if (dt != null && dt.Rows.Count > 0)
                    rowcount = dt.Rows.Count;
            }
            // rowcount stays 0 when the bound table is null or empty, so the label then reports
            // zero rows.
            m_objViewer.lblShowCount.Text = "总共有" + rowcount.ToString() + " 条数据";
        }
        /// <summary>
        /// 上传选中记录的住院明细
        /// </summary>
        public void m_mthIpdDetailUp()
        {
                // Builds one upload (transaction HJ001) per ticked grid row and shows a summary at
                // the end. counttotal counts every ticked row, and countsucess counts only rows
                // the service accepted.
                long lngRes = -1;
                int TotalRowCount = m_objViewer.m_gdvChargeDetail.Rows.Count;
                int counttotal=0;
                int countsucess = 0;
                DataGridViewRow dgvR = null;
                DataTable dtbReturn = null;
                // System parameter 0889 holds ';'-separated connection data. The whole string
                // configures the web service client, and its second part (strurl[1]) goes to the
                // detail query, so the value needs at least one ';'.
                string strUrl = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0889", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string[] strurl = strUrl.ToString().Split(';');
                YGCGWebService bld = new YGCGWebService();
                bld.m_mthSetBaseInfo(strUrl);
                // Fills the shared dtbKeshiBianMa field through the domain layer when it is null
                // or already holds rows; the department-code mapping below runs only if it ends up
                // holding rows.
                if (dtbKeshiBianMa == null || dtbKeshiBianMa.Rows.Count > 0)
                {//交易2804  查询医保科室编码
                    m_objDomain.m_lngGetYBKeShi( out dtbKeshiBianMa);
                }
                for (int i = 0; i < TotalRowCount; i++)
                {
                dgvR = m_objViewer.m_gdvChargeDetail.Rows[i];
                   
                // EditedFormattedValue includes a checkbox edit not yet committed, so a tick the
                // user just clicked counts. Any value other than "false" (case-insensitive) is
                // treated as selected.
                var selrow = dgvR.Cells["selectflag"].EditedFormattedValue.ToString();
                    if (selrow.ToLower() == "false")
                        continue;
                    // The row is counted as selected before the insurance lookup, so rows skipped
                    // below still count toward the total in the summary.
                    counttotal++;
                    DataTable returndtb = new DataTable();
                    clsYbPublic_DB2 objdomain = new clsYbPublic_DB2();//查询医保结果集
                    // The settlement lookup is keyed by cfh and zycs; int.Parse throws if zycs is
                    // not a whole number.
                    objdomain.m_lngGetYBChargeResult_ZY(dgvR.Cells["cfh"].Value.ToString(), int.Parse(dgvR.Cells["zycs"].Value.ToString()), out returndtb);
                    var m_strmedno = "";
                    // Rows with no insurance settlement result are skipped without logging, so
                    // they lower the success count but leave no error entry.
                    if (returndtb.Rows.Count > 0)
                        m_strmedno = returndtb.Rows[0]["medno"].ToString();
                    else continue;
                    SunshineMedPayVO svoYL_in = new SunshineMedPayVO();
                    string m_lsh = "";
                    // Loads the upload payload and the serial number m_lsh from the database. The
                    // medno from the settlement and the connection part strurl[1] are passed in
                    // with fixed markers.
                    lngRes = m_objDomain.m_lngGetIpdChargeDetail(strurl[1], clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, dgvR.Cells["zlkh"].Value.ToString(), dgvR.Cells["fph"].Value.ToString(), m_strmedno, "icd", "chuyuan", out svoYL_in, out m_lsh);//获取数据库中的信息准备上传数据
                   if (dtbKeshiBianMa != null && dtbKeshiBianMa.Rows.Count > 0)
                    {
                        if (svoYL_in != null)
                        {
                            List<SunshineMedPayDetailVO> m_detail = svoYL_in.detail;
                            if (m_detail != null && m_detail.Count > 0)
                            {
                                for (int j = 0; j < m_detail.Count; j++)
                                {
                                    // Looks up each detail's local department code in
                                    // his_code_chr. When no row matches, the detail keeps its
                                    // local ksbm and ksmc.
                                    DataRow[] drss = dtbKeshiBianMa.Select(string.Format("his_code_chr = '{0}'", m_detail[j].ksbm));
                                    if (drss == null || drss.Length==0)                                        
                                    {
                                        continue;
                                    }

                                    // code_chr holds an insurance code and a name separated by a
                                    // comma. Part one replaces ksbm and part two becomes ksmc, so
                                    // a value without a comma makes tmpcode[1] throw.
                                    string[] tmpcode = drss[0]["code_chr"].ToString().Split(',');
                                    
                                    m_detail[j].ksbm = tmpcode[0];
                                    m_detail[j].ksmc = tmpcode[1];
                                    
                                }
                            }
                        }
                    }
                    // Settlement totals and diagnosis codes are added to the payload only when the
                    // detail query produced one.
                    if (svoYL_in != null)
                    {
                        if (returndtb != null && returndtb.Rows.Count > 0)
                        { //医保金额信息
                            // The insurance total YLFYZE is copied as text. The self-pay ratio
                            // GRBLZF is converted to decimal and written with two decimals, so a
                            // converted value of 0.1 is sent as "0.10".
                            svoYL_in.zje = returndtb.Rows[0]["YLFYZE"].ToString();//把医保的总金额，个人自费比例传过来
                            svoYL_in.zfbl = clsPublic.m_decConvertObjToDecimal(returndtb.Rows[0]["GRBLZF"].ToString()).ToString("F2");
                        }
                        //病案首页数据
                        List<string> tmpid = new List<string>();
                        tmpid.Add(dgvR.Cells["zlkh"].Value.ToString());
                        // Reads front-page (BASY) entries for this one zlkh; m_mthExport calls the
                        // same query with the form's strCaseid in place of this fixed argument.
                        m_objDomain.m_lngGetInpatientRecordByRegisterID(tmpid,"000000006202", "BASY",out dtbReturn);
                        if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                        {
                            DataRow[] drss = dtbReturn.Select("code_vchr = 'RYZDBM'");
                            // Only the first RYZDBM entry is used for the admission diagnosis.
                            if (drss.Length > 0) svoYL_in.ryzdbm = drss[0]["value_vchr"].ToString();
                            drss = dtbReturn.Select("code_vchr = 'CYZDBM'");
                            // CYZDBM entries are tried in order, and the first value for which the
                            // pattern does not match becomes cyzdbm. If every value matches,
                            // cyzdbm keeps whatever the detail query set.
                            for (int k = 0; k < drss.Length; k++ ) 
                            {
                                bool blnRtn = Regex.IsMatch(drss[k]["value_vchr"].ToString(), "[^0-9a-zA-Z-._!@#$%\\^&*()\\+]~\\{\\'}");
                                if (!blnRtn)
                                {
                                    svoYL_in.cyzdbm = drss[k]["value_vchr"].ToString();
                                    break;
                                }
                            }
                        }
                    
                    }

                    // The whole SunshineMedPayVO is serialized with Json.NET default settings, so
                    // property names go out as declared on the VO.
                    var jsoninfo = JsonConvert.SerializeObject(svoYL_in);
                    var response = bld.YGCGComm_WEB("HJ001", new System.Text.StringBuilder(jsoninfo), dgvR.Cells["zlkh"].Value.ToString(), m_lsh);
                     JObject json = (JObject)JsonConvert.DeserializeObject(response);
                     // Success is read only from the response's Code field. On success the record
                     // is marked uploaded ("1") by zlkh; any other code is logged with the invoice
                     // number fph and the raw response.
                     if (json["Code"].ToString() == "EMI_R_00")
                      {//表示上传成功
                         lngRes = m_objDomain.m_lngSaveSuessce("1", dgvR.Cells["zlkh"].Value.ToString());
                         countsucess++;
                      }
                      else
                      {
                          clsLogText bld1ls = new clsLogText();
                          bld1ls.LogError(dgvR.Cells["fph"].Value.ToString()+"上传明细失败。原因为:" + response);
                      }
                }
                // The summary appears once, after all rows are processed, even when nothing was
                // ticked.
                MessageBox.Show("上传明细完成,总选中记录行数"+counttotal+"条,上传成功记录行数"+countsucess+"条。");
        }
        /// <summary>
        /// 撤销选中记录的住院明细
        /// </summary>
        public void m_mthIpdBack()
        {
                long lngRes = -1;
                int TotalRowCount = m_objViewer.m_gdvChargeDetail.Rows.Count;
                int counttotal = 0;
                int countsucess = 0;
                DataGridViewRow dgvR = null;
                DataTable dtbReturn = null;
                string strUrl = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0889", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string[] strurl = strUrl.ToString().Split(';');
                YGCGWebService bld = new YGCGWebService();
                bld.m_mthSetBaseInfo(strUrl);
                for (int i = 0; i < TotalRowCount; i++)
                {
                dgvR = m_objViewer.m_gdvChargeDetail.Rows[i];
                
                var selrow = dgvR.Cells["selectflag"].EditedFormattedValue.ToString();
                    if (selrow.ToLower() == "false")
                        continue;
                    counttotal++;
                    DataTable returndtb = new DataTable();
                    clsYbPublic_DB2 objdomain = new clsYbPublic_DB2();//查询医保结果集
                    // Withdrawal (transaction HJ002) repeats the upload's per-row preparation: it
                    // needs the same settlement lookup, and rows with no settlement result are
                    // skipped.
                    objdomain.m_lngGetYBChargeResult_ZY(dgvR.Cells["cfh"].Value.ToString(), int.Parse(dgvR.Cells["zycs"].Value.ToString()), out returndtb);
                    var m_strmedno = "";
                    if (returndtb.Rows.Count > 0)
                        m_strmedno = returndtb.Rows[0]["medno"].ToString();
                    else continue;
                    SunshineMedPayVO svoYL_in = new SunshineMedPayVO();
                    string m_lsh = "";
                    lngRes = m_objDomain.m_lngGetIpdChargeDetail(strurl[1], clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, dgvR.Cells["zlkh"].Value.ToString(), dgvR.Cells["fph"].Value.ToString(), m_strmedno, "icd", "chuyuan", out svoYL_in, out m_lsh);//获取数据库中的信息准备上传数据
                    // This uses dtbKeshiBianMa exactly as the last upload left it, because this
                    // method never loads it; when it is null or empty, the department mapping is
                    // skipped.
                    if (dtbKeshiBianMa != null && dtbKeshiBianMa.Rows.Count > 0)
                    {
                        if (svoYL_in != null)
                        {
                            List<SunshineMedPayDetailVO> m_detail = svoYL_in.detail;
                            if (m_detail != null && m_detail.Count > 0)
                            {
                                for (int j = 0; j < m_detail.Count; j++)
                                {
                                    DataRow[] drss = dtbKeshiBianMa.Select(string.Format("his_code_chr = '{0}'", m_detail[j].ksbm));
                                    if (drss == null || drss.Length == 0)
                                    {
                                        continue;
                                    }

                                    string[] tmpcode = drss[0]["code_chr"].ToString().Split(',');

                                    m_detail[j].ksbm = tmpcode[0];
                                    m_detail[j].ksmc = tmpcode[1];

                                }
                            }
                        }
                    }
                    if (svoYL_in != null)
                    {
                        if (returndtb != null && returndtb.Rows.Count > 0)
                        { //医保金额信息
                            svoYL_in.zje = returndtb.Rows[0]["YLFYZE"].ToString();//把医保的总金额，个人自费比例传过来
                            svoYL_in.zfbl = clsPublic.m_decConvertObjToDecimal(returndtb.Rows[0]["GRBLZF"].ToString()).ToString("F2");
                        }
                        //病案首页数据
                        List<string> tmpid = new List<string>();
                        tmpid.Add(dgvR.Cells["zlkh"].Value.ToString());
                        m_objDomain.m_lngGetInpatientRecordByRegisterID(tmpid, "000000006202", "BASY", out dtbReturn);
                        if (dtbReturn != null && dtbReturn.Rows.Count > 0)
                        {
                            DataRow[] drss = dtbReturn.Select("code_vchr = 'RYZDBM'");
                            if (drss.Length > 0) svoYL_in.ryzdbm = drss[0]["value_vchr"].ToString();
                            drss = dtbReturn.Select("code_vchr = 'CYZDBM'");
                            for (int k = 0; k < drss.Length; k++)
                            {
                                bool blnRtn = Regex.IsMatch(drss[k]["value_vchr"].ToString(), "[^0-9a-zA-Z-._!@#$%\\^&*()\\+]~\\{\\'}");
                                if (!blnRtn)
                                {
                                    svoYL_in.cyzdbm = drss[k]["value_vchr"].ToString();
                                    break;
                                }
                            }
                        }

                    }
                    // A row is only sent when the detail query returned a payload.
                    if (svoYL_in == null) continue;
                    // The withdraw request carries only the payload's wylsh and the settlement
                    // medno as sfdjh, so the other payload fields prepared above do not reach this
                    // request.
                    var jsoninfo = "{\"wylsh\":\""+svoYL_in.wylsh+"\",\"sfdjh\": \""+m_strmedno+"\"}";
                     var response = bld.YGCGComm_WEB("HJ002",  new System.Text.StringBuilder(jsoninfo));
                     JObject json = (JObject)JsonConvert.DeserializeObject(response);
                     // On success the record's flag is set back to "0" by zlkh, so
                     // m_mthProcessSelect lists it again among not-uploaded rows.
                     if (json["Code"].ToString() == "EMI_R_00")
                      {//表示撤销成功
                         lngRes = m_objDomain.m_lngSaveSuessce("0", dgvR.Cells["zlkh"].Value.ToString());
                         countsucess++;
                      }
                      else
                      {
                          clsLogText bld1ls = new clsLogText();
                          bld1ls.LogError(dgvR.Cells["fph"].Value.ToString() + "撤销明细失败。原因为:" + response);
                      }
                }
                 
                // Same summary format as the upload, where counttotal includes ticked rows skipped
                // for having no settlement result.
                MessageBox.Show("撤销明细完成,总选中记录行数" + counttotal + "条,撤销成功记录行数" + countsucess + "条。");
        }
        /// <summary>
        /// Exports the front-page data of all ticked rows as one xlsx sheet, with one row per
        /// register ID and one column per code.
        /// </summary>
        public void m_mthExport()
        {
            int TotalRowCount = m_objViewer.m_gdvChargeDetail.Rows.Count;
            DataGridViewRow dgvR = null;
            DataTable dtbData = null;
            // Collects the zlkh of each ticked row, so the query returns code/value rows for all
            // selected patients at once.
            List<string> tmpselectid = new List<string>();//已选中列表
            for (int i = 0; i < TotalRowCount; i++)
            {
                dgvR = m_objViewer.m_gdvChargeDetail.Rows[i];
                var selrow = dgvR.Cells["selectflag"].EditedFormattedValue.ToString();
                if (selrow.ToLower() == "false") continue;
                tmpselectid.Add(dgvR.Cells["zlkh"].Value.ToString());
            }
            // dtbData must come back non-null, since its row count is read right after; when it
            // has no rows, nothing is exported and no dialog appears.
            m_objDomain.m_lngGetInpatientRecordByRegisterID(tmpselectid,m_objViewer.strCaseid, "BASY", out dtbData);
            if (dtbData.Rows.Count > 0) 
            {
                DataTable dtc = new DataTable();
                clsDataSetHelper dthl = new clsDataSetHelper();
                List<string> selectid = null;
                // name_vchr is dropped before pivoting, so only the register ID, code and value
                // columns carry into the result.
                dtbData.Columns.Remove("name_vchr");
                // Groups by REGISTERID_CHR and turns each distinct code_vchr into a column holding
                // value_vchr, with "" where a patient has no entry for a code.
                dtc= transRowToCol(dtbData, "REGISTERID_CHR","code_vchr", "value_vchr", "");
                DataView dv = dtc.DefaultView;
                // Drops pivoted rows with a null or empty register ID before the ID column itself
                // is removed.
                dv.RowFilter = "REGISTERID_CHR is not null and REGISTERID_CHR <>''";
                dtc= dv.ToTable();

                dtc.Columns.Remove("REGISTERID_CHR");
                int m_columncount = dtc.Columns.Count;

                 // When more than 255 columns remain, every column that is empty in all rows is
                 // removed. Narrower tables keep their empty columns.
                 if (m_columncount > 255)
                {
                     // Walks from the last index down, so RemoveAt never shifts a column that has
                     // not been checked yet.
                     for (int i = dtc.Columns.Count - 1; i >= 0; i--)
                     {
                         bool notnull = false;
                         foreach (DataRow dr in dtc.Rows)
                         {
                             if (!string.IsNullOrEmpty(dr[i].ToString()))
                             {
                                 notnull = true;
                                 break;
                             }
                         }
                         if (!notnull) dtc.Columns.RemoveAt(i);
                     }
                 }

                    // The pivoted table is wrapped in a new DataSet because the exporter takes a
                    // DataSet as its source.
                    var exportmanager = new clsExcelExporterNPOI();
                    DataSet dst = new DataSet();
                    dst.Tables.Add(dtc);
                    exportmanager.DataSource = dst;
                    var oso = new SaveFileDialog();
                    oso.Filter = "Excel文件|*.xlsx";
                    oso.FileName = "病案首页";
                    // Nothing is written if the user cancels the dialog, and "export complete" is
                    // shown only when m_mthExport returns true.
                    if (oso.ShowDialog() == DialogResult.OK)
                    {
                        if (exportmanager.m_mthExport(oso.FileName))
                            MessageBoxEx.Show("导出完成");
                    }
            }
        }
        /// <summary>
        /// DataTable 行转列
        /// </summary>
        /// <param name="DataTableSource">需要转的表格</param>
        /// <param name="groupbyDataMeber">分组字段</param>
        /// <param name="needTransDataMenber">需要转成行的列名</param>
        /// <param name="data">需要转成行列的数据</param>
        /// <param name="defaultvalue">默认值</param>
        public System.Data.DataTable transRowToCol(DataTable DataTableSource, string groupbyDataMeber, string needTransDataMenber, string data,string defaultvalue)
       {
           System.Data.DataTable dtb1 = new System.Data.DataTable();      //需行转列的表格
           // The pivot works on a copy because matched rows are deleted from dtb1 as they are
           // merged; DataTableSource is left unchanged.
           dtb1 = DataTableSource.Copy();
           System.Data.DataTable dtb2 = new System.Data.DataTable();      //存放完成行转列的表格
           // Shared across all iterations, it is reset for each candidate row by the group
           // comparison below.
           bool IsSameColumn = true;                                      //判断行数据与列数据是否相同
           //将groupbyDataMeber中的列名依次添加到列表中
           string[] groupbydata = groupbyDataMeber.Split(','); 
           // groupbyDataMeber may list several comma-separated key columns. The first colcount
           // columns of the result hold these keys, and every later column is one distinct code.
           int colcount = groupbydata.Length;      //分组列的个数
           for (int i = 0; i < groupbydata.Length; i++)
           {
               DataColumn newdc = new DataColumn();
               newdc.ColumnName = groupbydata[i].ToString();
               dtb2.Columns.Add(newdc);
           }
           //将needTransDataMenber列中的值依次添加为新列
           for (int i = 0; i < dtb1.Rows.Count; i++)
           {
                // Each code value becomes a column the first time it is seen, so columns follow
                // first-appearance order. For example, codes A, B, A give the columns A and B.
                string tmp = dtb1.Rows[i][needTransDataMenber].ToString();
                //检查列名没有出现重复
                for (int j = dtb2.Columns.Count - 1; j >= 0; j--)
                {
                    //某列名称与字段名称相同，跳出循环
                    if (tmp == dtb2.Columns[j].ColumnName)
                    {
                        // The scan runs from the last column down to index 0, and a new column is
                        // added only after index 0 is compared without a match.
                        break;
                    }
                    //到最后一列仍未找到相同列名称，添加新列
                    if (j == 0)
                    {
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = tmp;
                        dtb2.Columns.Add(dc);
                    }
                }
           }
           //遍历源表的每一行
           for (int i = 0; i < dtb1.Rows.Count; i++)
           {
               // Each source row still left in dtb1 starts a new result row, and later rows of the
               // same group are folded into it and removed.
               DataRow newdr = dtb2.NewRow();  
               //给新数据行的groupby列赋值
               for (int j = 0; j < colcount; j++)
               { 
                   // Keys are written as strings, so a DBNull key becomes "" in the result.
                   newdr[groupbydata[j]] = dtb1.Rows[i][groupbydata[j]].ToString();
               }

               //给新数据行的其余列赋值
                for (int j = colcount; j < dtb2.Columns.Count; j++)
                {
                    if (dtb1.Rows[i][needTransDataMenber].ToString() == dtb2.Columns[j].ColumnName)
                    {
                        //被找到的列给新数据行对应的列赋值
                        newdr[dtb2.Columns[j].ColumnName] = dtb1.Rows[i][data].ToString();
                    }
                    else
                    {
                        //没有相同列，对应列赋值为默认值
                        newdr[dtb2.Columns[j].ColumnName] = defaultvalue;
                    }
                }
                //将赋值完成的新数据行加入结果表
                dtb2.Rows.Add(newdr);
                //合并后续属于同一分组的行
                for (int x = i + 1; x < dtb1.Rows.Count; x++)
                {
                    // A later row joins the current result row only if every key column matches.
                    // Rows need not be next to each other, because the scan covers all remaining
                    // rows.
                    for (int j = 0; j < colcount; j++)
                    {
                        //分组值不同，不属于当前行
                        if (dtb1.Rows[x][groupbydata[j]].ToString() != dtb2.Rows[dtb2.Rows.Count - 1][groupbydata[j]].ToString())
                        {
                            // The first differing key ends the comparison. IsSameColumn ends true
                            // only after every key matched.
                            IsSameColumn = false;
                            break;
                        }
                        IsSameColumn = true;
                    }
                    if (IsSameColumn)
                    {
                        for (int y = colcount; y < dtb2.Columns.Count; y++)
                        {
                            //dtb1.Rows[x]属于dtb2最后一行，把该行的data记录到对应列上
                            if (dtb1.Rows[x][needTransDataMenber].ToString() == dtb2.Columns[y].ColumnName)
                            {
                                // A later row with a code already filled in for this group
                                // overwrites the earlier value. For example, rows (R1,A,1),
                                // (R1,B,2) and (R2,A,3) give R1 with A=1 and B=2, and R2 with A=3
                                // and B="".
                                dtb2.Rows[dtb2.Rows.Count - 1][y] = dtb1.Rows[x][data].ToString();
                                //原来的行已经完成转换，不需要再一次转换
                                dtb1.Rows.RemoveAt(x);
                                // Stepping x back after RemoveAt makes the row that moved into
                                // slot x the next one checked.
                                x--;
                                break;  
                            }
                        }
                    }
                }
           }
           // One row is returned per distinct group value, in the order each group first appears
           // in the source.
           return dtb2;
       }
        #region 私有变量定义
        /// <summary>
        /// Set by Set_GUI_ApperanceEx; until then every method that reads grid or combo state would
        /// fail on null.
        /// </summary>
        frmSunshineMedPay m_objViewer = null;									//界面对象声明
        /// <summary>
        /// Created by Set_GUI_ApperanceEx; it carries out every database query and flag update for
        /// this controller.
        /// </summary>
        clsDcl_SunShineMedPay m_objDomain = null;		    //领域层对象
        /// <summary>
        /// Department code table shared between calls. It is loaded only by m_mthIpdDetailUp, and
        /// m_mthIpdBack reads whatever that left behind.
        /// </summary>
        DataTable dtbKeshiBianMa = null;//科室编码
        #endregion
    }
}
