/*
 * Builds medical insurance fund settlement lists (request 4101A) for settled stays and either
 * uploads them to the insurance service or passes them to a print callback. GetData has to run
 * first. It loads the department and employee national-code tables, publishes them on the static
 * Api4101ADataUploadData holder, and fills dtResult with the stays in the time range. The batch
 * UploadData walks dtResult and sends each row to the row-level UploadData. That method checks the
 * person with query 1101, then fills the request from a prepared key/value set or assembles it
 * from hjalriria records and the 5203, 5201 and 5202 queries. It then submits the request and
 * saves the returned list id. GetFYXX supplies the fee lines. The Convert helpers turn free-text
 * names into the code values the request carries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.Dal;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    ///  医疗保障基金结算清单信息上传(1)
    /// </summary>
    public class Api4101ADataUpload : IAutoUpload
    {
        #region Fields

        /// <summary>
        /// Data-access object for the main-record query in GetData, for the front-page block data
        /// read by GetEmrOprninfos_SYRIDEX, and for the upload status saved after a successful
        /// 4101A call.
        /// </summary>
        private clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();
        /// <summary>
        /// Shared lookup object used across the instance: departments, employee national codes,
        /// insurance dictionaries, the prepared 4101A input, charges, executor ids, admission route
        /// and the operation code map.
        /// </summary>
        private clsDcl_Common objCom = new clsDcl_Common();

        /// <summary>
        /// Stays to upload, filled by GetData and read by the batch UploadData. It stays as it was
        /// until GetData runs again, so the batch method works on whatever the last GetData call
        /// returned.
        /// </summary>
        internal System.Data.DataTable dtResult;
        /// <summary>
        /// One provider serves every call of the instance. Its insuplc_admdvs property is set again
        /// for each row before the 1101 call and may be replaced later in the assembled path. Every
        /// following call for that row, up to the 4101A submission, uses the value it holds at that
        /// moment.
        /// </summary>
        internal YBProjectApiProvider provider = new YBProjectApiProvider();

        /// <summary>
        /// Department mapping table loaded by GetData. The assembled path filters its DefaultView
        /// in place to turn insurance department codes and names into national codes, so each new
        /// RowFilter replaces the previous one on the same view.
        /// </summary>
        internal System.Data.DataTable dtDept;
        /// <summary>
        /// Operation code map, loaded on first need in the assembled path and then kept for later
        /// rows on the same instance. It is reloaded only while it is null or empty.
        /// </summary>
        System.Data.DataTable dtYBOprtIcd = null;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Loads the two reference tables and then the stays between begintime and endtime. The
        /// method returns only the main-record query's result, so the return codes of the two
        /// reference loads are not checked. It must run before either UploadData overload, because
        /// the assembled path reads dtDept and the operation lookup reads the employee table
        /// published here.
        /// </summary>
        public long GetData(string begintime, string endtime)
        {
            objCom.m_lngGetHisDeptInfo(out dtDept);
            Api4101ADataUploadData.dtbNationalDept = dtDept;
            DataTable dtData;
            // The employee national-code table goes onto the static holder, where
            // GetEmrOprninfos_SYRIDEX reads it to replace surgeon and anaesthetist names with
            // national codes.
            objCom.m_lngLoadEmpNationalData(out dtData);
            Api4101ADataUploadData.dtEmpNationalData = dtData;
            return objSvc.m_lngGet4101MainRecord(begintime, endtime, out dtResult);
        }

        /// <summary>
        /// Uploads every row of dtResult in order and returns 1 in every case, including when there
        /// is nothing to upload. The outcome of each row is not collected here.
        /// </summary>
        public long UploadData(System.Action<int, int, string> action)
        {
            if (dtResult.IsNullOrEmpty())
            {
                // With no rows the callback gets a total and index of 0 and a no-data message
                // built from Title.
                action(0, 0, Title + "无数据");
                return 1;
            }

            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                // The progress callback receives the row total, the 1-based index and a message.
                // For three rows the calls are (3,1,…), (3,2,…) and (3,3,…), each made before its
                // row is processed.
                action?.Invoke(dtResult.Rows.Count, i + 1, $"{Title}正在上传 {i + 1}/{dtResult.Rows.Count}");
                System.Data.DataRow dr = dtResult.Rows[i];
                // Calls the two-argument overload, which passes no print action, so each row goes
                // to the insurance service rather than to a printer.
                UploadData(dr, null);
            }
            return 1;
        }

        /// <summary>
        /// Builds the 4101A settlement list for one stay and then either hands it to printAction or
        /// uploads it. The fields come from a prepared key/value set when one exists for mdtrt_id.
        /// Otherwise they are assembled from hjalriria records and the 5203, 5201 and 5202 queries.
        /// The method returns 1 on upload or print and -1 on any failure, and exceptions end as -1
        /// with their message and stack trace.
        /// </summary>
        public long UploadData(System.Data.DataRow dr, System.Action<string> actionError, Action<RequestApi4101A_Vo, System.Data.DataRow> printAction)
        {
            try
            {
                // The 1101 person query runs first for every row, on both the prepared and the
                // assembled path. Its response is only checked to be present. None of its fields
                // are copied into the 4101A request.
                RequestApi1101_Vo api1101 = new RequestApi1101_Vo();
                api1101.data = new RequestApi1101_Data_Vo();
                api1101.data.mdtrt_cert_type = "02";    ///就医凭证类型
                api1101.data.mdtrt_cert_no = dr["idcard"].ToString();
                api1101.data.card_sn = "";
                api1101.data.psn_name = dr["PSN_NAME"].ToString();
                // Only the admission date is kept. The time part is fixed to the start of that day
                // in the 1101 begntime.
                api1101.data.begntime = Convert.ToDateTime(dr["inhspdate"]).ToString("yyyy-MM-dd 00:00:00");
                api1101.data.psn_cert_type = "";
                string insuplc_admdvs = string.Empty;
                // The insurance region is looked up by ID card and set on the shared provider
                // before 1101. The same value then stays in force for the rest of this row unless
                // the assembled path finds an insuplc_admdvs column on the row.
                new clsDcl_Common().m_lngGetPatientInsuplcAdmdvsByIdcard(dr["idcard"].ToString(), out insuplc_admdvs);
                provider.insuplc_admdvs = insuplc_admdvs;
                ResponseYBApiListData<ResponseApi1101_Vo> api1101R = provider.ExcuteList<RequestApi1101_Vo, ResponseApi1101_Vo>(api1101, "");
                // These four checks show a warning dialog through UtilHelper.ShowWarn instead of
                // calling actionError, and each ends the row with -1. They run in order: error
                // code, empty output, missing base info, then missing or empty insurance info.
                if (api1101R.infcode != 0)
                {
                    UtilHelper.ShowWarn($"{api1101.infno}接口出错：{api1101R.err_msg}");
                    return -1;
                }
                if (api1101R.output == null || api1101R.output.Count == 0)
                {
                    UtilHelper.ShowWarn($"医保返回的参保人员信息为空，请检查身份证号是否正确");
                    return -1;
                }
                if (api1101R.output[0].baseinfo == null)
                {
                    UtilHelper.ShowWarn($"{api1101.infno}医保返回，人员基本信息为空，请检查");
                    return -1;
                }
                if (api1101R.output[0].insuinfo == null || api1101R.output[0].insuinfo.Count == 0)
                {
                    UtilHelper.ShowWarn($"{api1101.infno}接口出参，人员参保信息为空！");
                    return -1;
                }
                RequestApi4101A_Vo api4101A = new RequestApi4101A_Vo();
                #region 			

                DataTable dt, dtInput;
                // The MED_TYPE dictionary is loaded for every row but is read only on the
                // assembled path, where the parent code of the matching entry becomes hi_paymtd.
                objCom.m_lngGetYBDictItems("MED_TYPE", out dt);
                // Prepared data for the stay, one row per field with key and value columns. Some
                // keys also carry a name column for display text. A non-empty result selects the
                // prepared path.
                objCom.m_lngGetInput4101AData(dr["mdtrt_id"].ToString(), out dtInput);
                if (!dtInput.IsNullOrEmpty())
                {

                    // Most fields below use the dictionary indexer. A prepared set missing any of
                    // those keys therefore throws KeyNotFoundException and the row ends as -1 in
                    // the outer catch. A key repeated in the table makes ToDictionary throw the
                    // same way.
                    var dict = dtInput.AsEnumerable().ToDictionary(p => p["key"].ToString(), p => p["value"].ToString());
                    api4101A.setlinfo = new RequestApi4101A_setlinfo();
                    // The identifiers mdtrt_id, setl_id and psn_no, and psn_name below, come from
                    // the stay row itself and not from the prepared set.
                    api4101A.setlinfo.mdtrt_id = dr["mdtrt_id"].ToString();
                    api4101A.setlinfo.setl_id = dr["setl_id"].ToString();
                    api4101A.setlinfo.psn_no = dr["psn_no"].ToString();
                    api4101A.setlinfo.fixmedins_name = dict["fixmedins_name"];
                    api4101A.setlinfo.fixmedins_code = dict["fixmedins_code"];
                    api4101A.setlinfo.hi_setl_lv = dict["hosp_lv"];  ///2级以上医院填2
                    api4101A.setlinfo.hi_no = dict.GetValue("hi_no");  ///医保编号
                    api4101A.setlinfo.medcasno = dict["medcasno"]; ///住院号
                    api4101A.setlinfo.dcla_time = dict["dcla_time"];  ///结算日期+结算时间
                    api4101A.setlinfo.psn_name = dr["psn_name"].ToString(); ///姓名
                    api4101A.setlinfo.gend = dict["gend"];           ///性别
                    api4101A.setlinfo.brdy = dict["brdy"];           ///出生日期+时间
                    api4101A.setlinfo.age = dict["age"];         ///年龄
                    api4101A.setlinfo.ntly = dict["ntly"];        ///国籍
                    api4101A.setlinfo.naty = dict["naty"];          ///民族
                    api4101A.setlinfo.patn_cert_type = dict["patn_cert_type"];  ///
                    api4101A.setlinfo.certno = dict["certno"];//人员证件号码
                    api4101A.setlinfo.prfs = dict["prfs"];  /// 职业
                    api4101A.setlinfo.curr_addr = dict["curr_addr"];   ///现住地址
                    // Each employer field is cleared when it is blank or contains a hyphen, so a
                    // prepared value of "-" is sent as an empty string.
                    api4101A.setlinfo.emp_name = string.IsNullOrWhiteSpace(dict["emp_name"].ToString()) ||
                        dict["emp_name"].ToString().Contains("-") ? "" : dict["emp_name"];   /// 单位名称
                    api4101A.setlinfo.emp_addr = string.IsNullOrWhiteSpace(dict["emp_addr"].ToString()) ||
                        dict["emp_addr"].ToString().Contains("-") ? "" : dict["emp_addr"];   ////单位地址
                    api4101A.setlinfo.emp_tel = string.IsNullOrWhiteSpace(dict["emp_tel"].ToString()) ||
                        dict["emp_tel"].ToString().Contains("-") ? "" : dict["emp_tel"];    //单位电话
                    api4101A.setlinfo.poscode = string.IsNullOrWhiteSpace(dict["poscode"].ToString()) ||
                        dict["poscode"].ToString().Contains("-") ? "" : dict["poscode"];    //单位邮编

                    // The four employer fields are all-or-nothing. If a name and address are
                    // present but the phone is blank, all four are sent empty.
                    if (string.IsNullOrWhiteSpace(api4101A.setlinfo.emp_name) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.emp_addr) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.emp_tel) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.poscode)
                        )
                    {
                        api4101A.setlinfo.emp_name = "";
                        api4101A.setlinfo.emp_addr = "";
                        api4101A.setlinfo.emp_tel = "";
                        api4101A.setlinfo.poscode = "";
                    }

                    api4101A.setlinfo.coner_name = dict["coner_name"];  ///联系人姓名
                    api4101A.setlinfo.patn_rlts = dict["patn_rlts"];    //与患者关系
                    api4101A.setlinfo.coner_addr = dict["coner_addr"];   ///联系人地址
                    api4101A.setlinfo.coner_tel = dict["coner_tel"];    //联系人电话
                    // The contact fields follow the same all-or-nothing rule. Unlike the employer
                    // fields they are not checked for hyphens first.
                    if (string.IsNullOrWhiteSpace(api4101A.setlinfo.coner_name) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.patn_rlts) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.coner_addr) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.coner_tel)
                        )
                    {
                        api4101A.setlinfo.coner_name = "";
                        api4101A.setlinfo.patn_rlts = "";
                        api4101A.setlinfo.coner_addr = "";
                        api4101A.setlinfo.coner_tel = "";
                    }
                    api4101A.setlinfo.hi_type = dict["hi_type"];    ///医疗类别
                    api4101A.setlinfo.insuplc = dict["insuplc"];   //参保地
                    api4101A.setlinfo.ipt_med_type = dict["ipt_med_type"];  /// 住院医疗类型
                    api4101A.setlinfo.adm_way = dict["adm_way"]; ///入院途径
                    api4101A.setlinfo.trt_type = dict["trt_type"];   ///治疗类别
                    api4101A.setlinfo.adm_time = dict["adm_time"];
                    // adm_time first takes the raw prepared text. Parsing then turns any value
                    // readable as a DateTime into yyyy-MM-dd HH:mm:ss. An unparsable value is kept
                    // as it was, because the catch swallows the error.
                    try
                    {
                        api4101A.setlinfo.adm_time = Convert.ToDateTime(dict["adm_time"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                    }
                    // A prepared adm_caty_name row supplies the display name from its name column,
                    // and adm_caty takes the same row's value. The fallback to the plain value is
                    // reached only when the key is absent, and in that case the dictionary indexer
                    // throws.
                    DataRow[] ds = dtInput.Select("key='adm_caty_name'");
                    api4101A.setlinfo.adm_caty_name = ds is null || ds.Length == 0 ? dict["adm_caty_name"] : ds[0]["name"].ToString(); ///入院科别
                    api4101A.setlinfo.adm_caty = dict["adm_caty_name"]; ///入院科别名称

                    // The admission department key is optional because it is read only through
                    // Select. Without it, the code and name fall back to the stay row's indept and
                    // indeptname columns.
                    ds = dtInput.Select("key='adm_dept_name'");
                    api4101A.setlinfo.adm_dept_codg = ds is null || ds.Length == 0 ? dr["indept"].ToString() : ds[0]["value"].ToString(); ///入院科室编码
                    api4101A.setlinfo.adm_dept_name = ds is null || ds.Length == 0 ? dr["indeptname"].ToString() : ds[0]["name"].ToString(); ///入院科室名称

                    // The transfer department name comes from the name column of the refldept_dept
                    // row, and the code from its value.
                    DataRow[] ts = dtInput.Select("key='refldept_dept'");
                    api4101A.setlinfo.refldept_dept_name = ts is null || ts.Length == 0 ? dict["refldept_dept"] : ts[0]["name"].ToString(); ///转科科室名称
                    api4101A.setlinfo.refldept_dept = dict["refldept_dept"]; ///转科科室
                    api4101A.setlinfo.traf_dept_flat = dict.GetValue("traf_dept_flat"); ///外伤科室标志

                    // dscg_time uses the same parse-or-keep rule as adm_time.
                    api4101A.setlinfo.dscg_time = dict["dscg_time"];
                    try
                    {
                        api4101A.setlinfo.dscg_time = Convert.ToDateTime(dict["dscg_time"]).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                    }
                    // The discharge category name is empty when no dscg_caty row exists. The code
                    // is still read through the indexer, so that key must be present.
                    ds = dtInput.Select("key='dscg_caty'");
                    api4101A.setlinfo.dscg_caty_name = ds is null || ds.Length == 0 ? "" : ds[0]["name"].ToString(); ///出院科别名称
                    api4101A.setlinfo.dscg_caty = dict["dscg_caty"]; //出院科别

                    // The discharge department mirrors the admission department: prepared value
                    // and name when the key exists, otherwise the row's outdept and outdeptname.
                    ds = dtInput.Select("key='dscg_dept_name'");
                    api4101A.setlinfo.dscg_dept_codg = ds is null || ds.Length == 0 ? dr["outdept"].ToString() : ds[0]["value"].ToString(); ///出院科室编码
                    api4101A.setlinfo.dscg_dept_name = ds is null || ds.Length == 0 ? dr["outdeptname"].ToString() : ds[0]["name"].ToString(); ///出院科室名称

                    api4101A.setlinfo.dscg_way = dict["dscg_way"]; ///离院方式
                    api4101A.setlinfo.act_ipt_days = dict["act_ipt_days"].ToString(); ///实际住院天数
                    api4101A.setlinfo.wm_dise_code = dict["wm_dise_code"]; ///西医主要诊断编码
                    api4101A.setlinfo.otp_wm_dise = dict["otp_wm_dise"];  ///门(急)诊西医诊断名称
                    api4101A.setlinfo.otp_tcm_dise = dict["otp_tcm_dise"];   ///门(急)诊中医诊断名称
                    api4101A.setlinfo.tcm_dise_code = dict["tcm_dise_code"]; ///中医主病诊断编码
                    api4101A.setlinfo.vent_used_dura = dict["vent_used_dura"];///使用呼吸机时间
                    api4101A.setlinfo.pwcry_bfadm_coma_dura = dict["pwcry_bfadm_coma_dura"];///颅脑损伤患者昏迷时长(入院前)
                    api4101A.setlinfo.pwcry_afadm_coma_dura = dict["pwcry_afadm_coma_dura"];///颅脑损伤患者昏迷时长(入院后)
                    // Nursing days are set only for inpatient rows, meaning rows that are neither
                    // "门诊" nor med_type 14. A blank prepared value becomes "0". Outpatient rows
                    // leave the four fields unset.
                    if (dr["rectype"].ToString() == "门诊" || dr["med_type"].ToString() == "14")
                    {
                    }
                    else
                    {
                        api4101A.setlinfo.spga_nurscare_days = string.IsNullOrWhiteSpace(dict["spga_nurscare_days"]) ? "0" : dict["spga_nurscare_days"];///特级护理天数
                        api4101A.setlinfo.lv1_nurscare_days = string.IsNullOrWhiteSpace(dict["lv1_nurscare_days"]) ? "0" : dict["lv1_nurscare_days"];//一级护理天数
                        api4101A.setlinfo.scd_nurscare_days = string.IsNullOrWhiteSpace(dict["scd_nurscare_days"]) ? "0" : dict["scd_nurscare_days"];   ///二级护理天数               
                        api4101A.setlinfo.lv3_nurscare_days = string.IsNullOrWhiteSpace(dict["lv3_nurscare_days"]) ? "0" : dict["lv3_nurscare_days"];   ///三级护理天数
                    }
                    api4101A.setlinfo.acp_medins_name = dict["acp_medins_name"];
                    api4101A.setlinfo.acp_optins_code = dict["acp_optins_code"];
                    api4101A.setlinfo.bill_code = dict["bill_code"];
                    api4101A.setlinfo.bill_no = dict["bill_no"];
                    api4101A.setlinfo.biz_sn = dict["biz_sn"];
                    api4101A.setlinfo.days_rinp_flag_31 = dict["days_rinp_flag_31"];//连续住院标识
                    api4101A.setlinfo.days_rinp_pup_31 = dict["days_rinp_pup_31"];///连续住院原因
                    // A readmission reason of "无" forces flag "1" and clears the reason. Any other
                    // reason is sent with its prepared flag unchanged.
                    if (dict["days_rinp_pup_31"] == "无")
                    {
                        api4101A.setlinfo.days_rinp_flag_31 = "1";
                        api4101A.setlinfo.days_rinp_pup_31 = "";
                    }
                    api4101A.setlinfo.chfpdr_name = dict["chfpdr_name"]; ///主任医师姓名
                    api4101A.setlinfo.chfpdr_code = dict["chfpdr_code"]; ///主任医师CODE
                    api4101A.setlinfo.setl_begn_date = dict["setl_begn_date"];  ///医疗服务开始日期
                    api4101A.setlinfo.setl_end_date = dict["setl_end_date"];   ///医疗服务结束日期
                    api4101A.setlinfo.hi_paymtd = dict["hi_paymtd"];  ///医保支付方式
                    api4101A.setlinfo.medins_fill_dept = dict["medins_fill_dept"];  ///医院审核部门
                    api4101A.setlinfo.medins_fill_psn = dict["medins_fill_psn"];   ///医院审核医生
                    api4101A.setlinfo.psn_selfpay = dict["psn_selfpay"];  ///个人自费    
                    api4101A.setlinfo.psn_ownpay = dict["psn_ownpay"];  ///个人自付    
                    api4101A.setlinfo.acct_pay = dict["acct_pay"]; ///个人账户支付
                    api4101A.setlinfo.psn_cashpay = dict["psn_cashpay"]; ///现金支付金额
                    api4101A.setlinfo.resp_nurs_code = dict["resp_nurs_code"];   ///责任护士编码
                    api4101A.setlinfo.resp_nurs_name = dict["resp_nurs_name"];  ///责任护士名称
                    // Each detail section is stored in the prepared set as JSON text and
                    // deserialized as is. Empty text gives an empty list, so every section is
                    // non-null after this block.
                    if (!dict["payinfo"].IsNullOrEmpty())
                    {
                        api4101A.payinfo = JsonHelper.DeserializeObject<List<RequestApi4101_payinfo>>(dict["payinfo"]);
                    }
                    else
                    {
                        api4101A.payinfo = new List<RequestApi4101_payinfo>();
                    }
                    if (!dict["opspdiseinfo"].IsNullOrEmpty())
                    {
                        api4101A.opspdiseinfo = JsonHelper.DeserializeObject<List<RequestApi4101A_opspdiseinfo>>(dict["opspdiseinfo"]);
                    }
                    else
                    {
                        api4101A.opspdiseinfo = new List<RequestApi4101A_opspdiseinfo>();
                    }
                    #region 中途结算为门诊
                    // For outpatient or med_type 14 rows the inpatient medical type is cleared and
                    // stays empty.
                    if (dr["rectype"].ToString() == "门诊" || dr["med_type"].ToString() == "14")
                    {
                        api4101A.setlinfo.ipt_med_type = "";
                        api4101A.setlinfo.adm_way = "";
                    }
                    #endregion

                    // Outpatient or med_type 14 rows send no diagnoses and a count of "0" even
                    // when prepared diagnosis JSON exists. Otherwise the count is the number of
                    // deserialized entries, for example "3" for three entries.
                    if (!dict["diseinfo"].IsNullOrEmpty())
                    {
                        if (dr["rectype"].ToString() == "门诊" || dr["med_type"].ToString() == "14")
                        {
                            api4101A.diseinfo = new List<RequestApi4101A_diseinfo>();
                            api4101A.setlinfo.diag_code_cnt = "0";
                        }
                        else
                        {
                            api4101A.diseinfo = JsonHelper.DeserializeObject<List<RequestApi4101A_diseinfo>>(dict["diseinfo"]);
                            api4101A.setlinfo.diag_code_cnt = api4101A.diseinfo?.Count.ToString() ?? null;
                        }
                    }
                    else
                    {
                        api4101A.diseinfo = new List<RequestApi4101A_diseinfo>();
                        api4101A.setlinfo.diag_code_cnt = "0";
                    }
                    // Without prepared item JSON, the fee lines are fetched through GetFYXX. A
                    // non-empty message from it is reported through actionError and ends the row
                    // with -1 before anything is sent.
                    if (!dict["iteminfo"].IsNullOrEmpty())
                    {
                        api4101A.iteminfo = JsonHelper.DeserializeObject<List<RequestApi4101_iteminfo>>(dict["iteminfo"]);
                    }
                    else
                    {
                        List<RequestApi4101_iteminfo> lst = new List<RequestApi4101_iteminfo>();
                        var msg = GetFYXX(dr["mdtrt_id"].ToString(), dr["psn_no"].ToString(), dr["setl_id"].ToString(), out lst);
                        if (!string.IsNullOrEmpty(msg))
                        {
                            actionError?.Invoke(msg);
                            return -1;
                        }
                        api4101A.iteminfo = lst;
                    }
                    // Operations, ICU stays and blood transfusions default to empty lists when
                    // their prepared JSON is empty.
                    if (!dict["oprninfo"].IsNullOrEmpty())
                    {
                        api4101A.oprninfo = JsonHelper.DeserializeObject<List<RequestApi4101A_oprninfo>>(dict["oprninfo"]);
                    }
                    else
                    {
                        api4101A.oprninfo = new List<RequestApi4101A_oprninfo>();
                    }

                    if (!dict["icuinfo"].IsNullOrEmpty())
                    {
                        api4101A.icuinfo = JsonHelper.DeserializeObject<List<RequestApi4101A_icuinfo>>(dict["icuinfo"]);
                    }
                    else
                    {
                        api4101A.icuinfo = new List<RequestApi4101A_icuinfo>();
                    }

                    if (!dict["bldinfo"].IsNullOrEmpty())
                    {
                        api4101A.bldinfo = JsonHelper.DeserializeObject<List<RequestApi4101A_bldinfo>>(dict["bldinfo"]);
                    }
                    else
                    {
                        api4101A.bldinfo = new List<RequestApi4101A_bldinfo>();
                    }

                }
                else
                {
                    // No prepared data exists, so every field is assembled from hjalriria records
                    // and insurance queries.
                    clsCtl_MedicalRecordUpload objmedical = new clsCtl_MedicalRecordUpload();
                    System.Data.DataTable dtData1, dtBasyDiseinfo, dtICU, dtOpsInfo;
                    // The front-page data comes back as separate tables. dtData1 feeds the
                    // readmission reason and dtBasyDiseinfo feeds the diagnoses at m_blTYhjalriria
                    // sites.
                    objmedical.GetMedicalDetail(dr["registerid_chr"].ToString(), out dtData1, out dtBasyDiseinfo, out dtICU, out dtOpsInfo);
                    // A missing front page is fatal only for typefrom_int "2" rows at
                    // m_blTYhjalriria sites. Elsewhere the upload continues without it.
                    if (dtData1.IsNullOrEmpty() && dr["typefrom_int"].ToString() == "2" && UtilHelper.m_blTYhjalriria())
                    {
                        actionError?.Invoke($"{dr["inpat"].ToString()}没有填写病案首页");
                        return -1;
                    }
                    System.Data.DataTable dtCharge;
                    // The stay's charge items are the source of the four nursing-day counts below.
                    objCom.m_lngGetChargeItem(dr["registerid_chr"].ToString(), out dtCharge);

                    string ACP_DOCT_CODE;
                    // Executor id for the stay, later mapped to the responsible nurse's national
                    // code and name.
                    objCom.m_lngGetExecuteId(dr["registerid_chr"].ToString(), out ACP_DOCT_CODE);
                    string lv1_nurscare_days = "0";///一级护理天数
                    string scd_nurscare_days = "0"; ///二级护理天数
                    string lv3_nurscare_days = "0"; ///三级护理天数
                    string spga_nurscare_days = "0";///特级护理天数编码

                    // Each nursing level sums the amount column of the charges whose name contains
                    // that level in either numeral form. For example, two "一级护理" charges with
                    // amounts 3 and 2 give lv1_nurscare_days "5". A level with no matching charge
                    // keeps its initial "0".
                    if (dtCharge.Rows.Count > 0)
                    {
                        // DefaultView is the same view object each time, so every RowFilter below
                        // replaces the one before. ToTable copies only the rows the current filter
                        // admits.
                        DataView dv = dtCharge.DefaultView;
                        dv.RowFilter = "chargeitemname_chr like '%Ⅰ级护理%' or chargeitemname_chr like '%一级护理%'";
                        if (dv.ToTable().Rows.Count > 0)
                        {
                            DataTable dttmp = dv.ToTable();
                            object obj = dttmp.Compute("sum(amount)", null);
                            lv1_nurscare_days = Convert.ToDouble(obj).ToString();
                        }
                        dv = dtCharge.DefaultView;
                        dv.RowFilter = "chargeitemname_chr like '%Ⅱ级护理%' or chargeitemname_chr like '%二级护理%'";
                        if (dv.ToTable().Rows.Count > 0)
                        {
                            DataTable dttmp = dv.ToTable();
                            object obj = dttmp.Compute("sum(amount)", null);
                            scd_nurscare_days = Convert.ToDouble(obj).ToString();
                        }
                        dv = dtCharge.DefaultView;
                        dv.RowFilter = "chargeitemname_chr like '%Ⅲ级护理%' or chargeitemname_chr like '%三级护理%'";
                        if (dv.ToTable().Rows.Count > 0)
                        {
                            DataTable dttmp = dv.ToTable();
                            object obj = dttmp.Compute("sum(amount)", null);
                            lv3_nurscare_days = Convert.ToDouble(obj).ToString();
                        }

                        dv = dtCharge.DefaultView;
                        dv.RowFilter = "chargeitemname_chr like '%特级护理%'";
                        if (dv.ToTable().Rows.Count > 0)
                        {
                            DataTable dttmp = dv.ToTable();
                            object obj = dttmp.Compute("sum(amount)", null);
                            spga_nurscare_days = Convert.ToDouble(obj).ToString();
                        }
                    }
                    // A non-empty insuplc_admdvs column on the stay row overrides the ID-card
                    // value on the provider. It then applies to 5203, 5201, 5202, the fee queries
                    // and the final 4101A submission for this row.
                    if (dr.Table.Columns.Contains("insuplc_admdvs") && !string.IsNullOrWhiteSpace(dr["insuplc_admdvs"].ToString()))
                    {
                        provider.insuplc_admdvs = dr["insuplc_admdvs"].ToString();
                    }
                    #region 5203接口
                    // Query 5203 returns the settlement. Its setlinfo supplies identity, insurance
                    // type and payment amounts, and its setldetail becomes payinfo. A non-zero
                    // infcode is reported through actionError and ends the row with -1.
                    RequestApi5203_Vo req = new RequestApi5203_Vo()
                    {
                        data = new RequestApi5203_data_Vo()
                        {
                            mdtrt_id = dr["mdtrt_id"].ToString(),
                            psn_no = dr["psn_no"].ToString(),
                            setl_id = dr["setl_id"].ToString()
                        }
                    };
                    var res = provider.Excute<RequestApi5203_Vo, ResponseApi5203_Vo>(req);
                    if (res.infcode != 0)
                    {
                        actionError?.Invoke($"{req.infno}调用医保接口出错：{res.err_msg}");
                        return -1;
                    }
                    var setlinfo_Vo = res.output.setlinfo;
                    #endregion
                    #region 5201接口
                    // The 5201 stay query covers the period from the settlement's begin date to
                    // the end of the current day. Its med_type starts as the row's value and is
                    // replaced by the code of the first med_type dictionary entry whose Name
                    // equals the settlement's med_type.
                    RequestApi5201_Vo api5201 = new RequestApi5201_Vo() {
                        data=new RequestApi5201_data_Vo() {
                            mdtrt_id= dr["mdtrt_id"].ToString(), psn_no=dr["psn_no"].ToString(),
                            begntime=setlinfo_Vo.begndate, endtime= DateTime.Now.ToString("yyyy-MM-dd 23:59:59"),
                            med_type=dr["med_type"].ToString()
                        }
                    };
                    var mtTypes = YBDictManage.GetInstance["med_type"].Where(p => p.Name == setlinfo_Vo.med_type).ToList();
                    if (mtTypes?.Count>0)
                    {
                        api5201.data.med_type = mtTypes[0].Code;
                    }
                    var api5201R = provider.Excute<RequestApi5201_Vo, ResponseApi5201_Vo>(api5201);
                    if (api5201R.infcode != 0)
                    {
                        actionError?.Invoke($"{api5201.infno}调用医保接口出错：{api5201R.err_msg}");
                        return -1;
                    }
                    // Takes the first 5201 record whose mdtrt_id matches the stay. If none
                    // matches, indexing the empty list throws and the row ends as -1 in the outer
                    // catch.
                    var mdtrtinfo_Vo = api5201R.output.mdtrtinfo.Where(p => p.mdtrt_id == dr["mdtrt_id"].ToString()).ToList()[0];
                    #endregion
                    #region 5202接口
                    // Query 5202 returns the diagnoses of the stay. They serve as the fallback for
                    // the main western diagnosis, for the outpatient diagnosis list and for
                    // diseinfo when no register record exists.
                    RequestApi5202_Vo api5202 = new RequestApi5202_Vo()
                    {
                        data = new RequestApi5202_data_Vo()
                        {
                            mdtrt_id = dr["mdtrt_id"].ToString(),
                            psn_no = dr["psn_no"].ToString()
                        }
                    };
                    var res5202 = provider.Excute<RequestApi5202_Vo, ResponseApi5202_Vo>(api5202);
                    if (res5202.infcode != 0)
                    {
                        actionError?.Invoke($"{api5202.infno}调用医保接口出错：{res5202.err_msg}");
                        return -1;
                    }
                    #endregion
                    api4101A.setlinfo = new RequestApi4101A_setlinfo();
                    api4101A.setlinfo.mdtrt_id = setlinfo_Vo.mdtrt_id;
                    api4101A.setlinfo.setl_id = setlinfo_Vo.setl_id;
                    api4101A.setlinfo.psn_no = setlinfo_Vo.psn_no;
                    api4101A.setlinfo.fixmedins_name = setlinfo_Vo.fixmedins_name;  ///医保机构名称
                    api4101A.setlinfo.fixmedins_code = setlinfo_Vo.fixmedins_code; ///医保机构编码
                    // The default is "1". Only hjalririas 0001020 and 0001117 change it to "2", and
                    // the other two listed ids set "1" again.
                    api4101A.setlinfo.hi_setl_lv = "1";  ///2级以上医院填2
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001020")
                        api4101A.setlinfo.hi_setl_lv = "2";  ///2级以上医院填2
                    else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
                        api4101A.setlinfo.hi_setl_lv = "2";  ///2级以上医院填2
                    else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001150")
                        api4101A.setlinfo.hi_setl_lv = "1";  ///2级以上医院填2
                    else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001065")
                        api4101A.setlinfo.hi_setl_lv = "1";  ///2级以上医院填2
                    // hi_no repeats the settlement's psn_no on this path.
                    api4101A.setlinfo.hi_no = setlinfo_Vo.psn_no; ///医保编号
                    api4101A.setlinfo.medcasno = dr["inpat"].ToString(); ///住院号
                    // dcla_time is the current date only, without a time part.
                    api4101A.setlinfo.dcla_time = System.DateTime.Now.ToString("yyyy-MM-dd");  ///结算日期+结算时间
                    api4101A.setlinfo.psn_name = setlinfo_Vo.psn_name; ///姓名
                    api4101A.setlinfo.gend = setlinfo_Vo.gend;           ///性别
                    api4101A.setlinfo.brdy = setlinfo_Vo.brdy;  ///出生日期+时间
                    api4101A.setlinfo.age = setlinfo_Vo.age;      ///年龄
                    api4101A.setlinfo.ntly = "CHN";        ///国籍
                    // The ethnicity comes from 5203 when present, then from the hjalriria value
                    // mapped through the NATY dictionary, then "01".
                    if (!string.IsNullOrEmpty(setlinfo_Vo.naty))      ///民族
                        api4101A.setlinfo.naty = setlinfo_Vo.naty;
                    else if (!string.IsNullOrEmpty(dr["naty"].ToString()))      ///民族
                        api4101A.setlinfo.naty = YBDictManage.GetInstance["NATY", dr["naty"].ToString()].Code;
                    if (string.IsNullOrEmpty(api4101A.setlinfo.naty))
                        api4101A.setlinfo.naty = "01";
                    // The certificate type comes from the 5201 record, and the certificate number
                    // from the 5203 settlement.
                    api4101A.setlinfo.patn_cert_type = mdtrtinfo_Vo.psn_cert_type; ///证件类型
                    api4101A.setlinfo.certno = setlinfo_Vo.certno;//人员证件号码
                    api4101A.setlinfo.prfs = ConvertToPRFS(dr["occ"].ToString());  /// 职业
                    api4101A.setlinfo.curr_addr = dr["curr_addr"].ToString();   ///现住地址
                    // The employer name comes from the 5203 settlement, while address, phone and
                    // postcode come from the stay row. All four then pass through the same hyphen
                    // filter and all-or-nothing rule as the prepared path.
                    api4101A.setlinfo.emp_name = string.IsNullOrWhiteSpace(setlinfo_Vo.emp_name) ||
                        setlinfo_Vo.emp_name.Contains("-") ? "" : setlinfo_Vo.emp_name;   /// 单位名称
                    api4101A.setlinfo.emp_addr = string.IsNullOrWhiteSpace(dr["emp_addr"].ToString()) ||
                        dr["emp_addr"].ToString().Contains("-") ? "" : dr["emp_addr"].ToString();   ////单位地址
                    api4101A.setlinfo.emp_tel = string.IsNullOrWhiteSpace(dr["emp_tel"].ToString()) ||
                        dr["emp_tel"].ToString().Contains("-") ? "" : dr["emp_tel"].ToString();    //单位电话
                    api4101A.setlinfo.poscode = string.IsNullOrWhiteSpace(dr["poscode"].ToString()) ||
                        dr["poscode"].ToString().Contains("-") ? "" : dr["poscode"].ToString();    //单位邮编

                    if (string.IsNullOrWhiteSpace(api4101A.setlinfo.emp_name) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.emp_addr) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.emp_tel) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.poscode)
                        )
                    {
                        api4101A.setlinfo.emp_name = "";
                        api4101A.setlinfo.emp_addr = "";
                        api4101A.setlinfo.emp_tel = "";
                        api4101A.setlinfo.poscode = "";
                    }

                    api4101A.setlinfo.coner_name = string.IsNullOrWhiteSpace(dr["coner_name"].ToString()) ||
                        dr["coner_name"].ToString().Contains("-") ? "" : dr["coner_name"].ToString();  ///联系人姓名
                    // ConvertToPATN returns "01" for an empty relation and a code otherwise, so
                    // patn_rlts is never blank. The all-or-nothing check that follows therefore
                    // depends on the name, address and phone only.
                    api4101A.setlinfo.patn_rlts = ConvertToPATN(dr["rel"].ToString());    //与患者关系
                    api4101A.setlinfo.coner_addr = string.IsNullOrEmpty(dr["coner_addr"].ToString()) ? "" : dr["coner_addr"].ToString();   ///联系人地址
                    api4101A.setlinfo.coner_tel = string.IsNullOrEmpty(dr["tel"].ToString()) ? "" : dr["tel"].ToString();    //联系人电话
                    if (string.IsNullOrWhiteSpace(api4101A.setlinfo.coner_name) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.patn_rlts) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.coner_addr) ||
                            string.IsNullOrWhiteSpace(api4101A.setlinfo.coner_tel)
                        )
                    {
                        api4101A.setlinfo.coner_name = "";
                        api4101A.setlinfo.patn_rlts = "";
                        api4101A.setlinfo.coner_addr = "";
                        api4101A.setlinfo.coner_tel = "";
                    }
                    // hi_type takes the settlement's insurance type, insuplc takes the 5201
                    // record's insu_optins, and the inpatient medical type is fixed to "1" on this
                    // path.
                    api4101A.setlinfo.hi_type = setlinfo_Vo.insutype;    ///医疗类别
                    api4101A.setlinfo.insuplc = mdtrtinfo_Vo.insu_optins;   //参保地
                    api4101A.setlinfo.ipt_med_type = "1";  /// 住院医疗类型
                    api4101A.setlinfo.adm_way = dr["adm_way"].ToString(); ///入院途径
                    // An empty treatment type defaults to "1".
                    if (string.IsNullOrEmpty(dr["trt_type"].ToString()))
                        api4101A.setlinfo.trt_type = "1";
                    else
                        api4101A.setlinfo.trt_type = dr["trt_type"].ToString();   ///治疗类别
                    api4101A.setlinfo.adm_time = Convert.ToDateTime(dr["inhspdate"]).ToString("yyyy-MM-dd HH:mm:ss");



                    // The admission category is mapped in two steps. First dtDept is filtered for
                    // rows whose akf001 contains the 5201 department code and whose bka020 equals
                    // its name, and the national code and name come from the first such row that
                    // has a national code. Failing that, the code's last six characters are
                    // searched inside nationalcode_chr.
                    DataView dv1 = dtDept.DefaultView;
                    dv1.RowFilter = "akf001 like '%" + mdtrtinfo_Vo.adm_dept_codg + "%' and bka020 = '" + mdtrtinfo_Vo.adm_dept_name + "'";
                    // Start value for the category code: the last six characters of the 5201 code,
                    // for example "345678" from "12345678". It stays in place, together with the
                    // 5201 name, when neither filter matches.
                    string akf001 = ConvertSubString(mdtrtinfo_Vo.adm_dept_codg, 6);
                    api4101A.setlinfo.adm_caty_name = mdtrtinfo_Vo.adm_dept_name; ///入院科别名称
                    if (dv1.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv1.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                    {
                        akf001 = dv1.ToTable().Rows[0]["nationalcode_chr"].ToString();
                        api4101A.setlinfo.adm_caty_name = dv1.ToTable().Rows[0]["nationalname_chr"].ToString(); ///入院科别名称
                    }
                    else
                    {
                        dv1.RowFilter = "nationalcode_chr like '%" + akf001 + "%'";
                        if (dv1.ToTable().Rows.Count > 0)
                        {
                            akf001 = dv1.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            api4101A.setlinfo.adm_caty_name = dv1.ToTable().Rows[0]["nationalname_chr"].ToString(); ///入院科别名称
                        }
                    }
                    // At m_blTYhjalriria sites the department code comes from the hjalriria's indept
                    // mapping, and elsewhere it is the category code. The name is always the
                    // category name.
                    if (UtilHelper.m_blTYhjalriria())
                    {
                        api4101A.setlinfo.adm_dept_codg = DeptNationalStaManage.Instance[dr["indept"].ToString()].Code; //入院科室编码
                    }
                    else
                    {
                        api4101A.setlinfo.adm_dept_codg = akf001; //入院科室编码
                    }
                    // The admission department name is the mapped category name, so both fields
                    // carry the same text.
                    api4101A.setlinfo.adm_dept_name = api4101A.setlinfo.adm_caty_name?.ToString(); ///入院科室名称
                    api4101A.setlinfo.traf_dept_flat = "";
                    api4101A.setlinfo.refldept_dept = "";
                    ///出院时间一定要有值，如果出院时间没有则给入院时间，否则无法结算
                    api4101A.setlinfo.dscg_time = dr["outhspdate"] == DBNull.Value ? Convert.ToDateTime(dr["inhspdate"]).ToString("yyyy-MM-dd HH:mm:ss") :
                        Convert.ToDateTime(dr["outhspdate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    // The register record read here supplies the fallback department code
                    // (akf001), the main diagnosis (AKC193 and AKC193_DEC), the
                    // admission-condition column AKE024 and the per-stay match column JYDJH_VCHR
                    // used below.
                    clsDcl_Common objComm = new clsDcl_Common();
                    DataTable dtData;
                    objComm.m_lngGetGZApiRegisterRecord(dr["registerid_chr"].ToString(), out dtData);

                    // The discharge category name falls back to the 5201 admission department name
                    // when the discharge name is empty.
                    api4101A.setlinfo.dscg_caty_name = string.IsNullOrEmpty(mdtrtinfo_Vo.dscg_dept_name) ? mdtrtinfo_Vo.adm_dept_name : mdtrtinfo_Vo.dscg_dept_name; ///出院科别名称
                    // The discharge code is chosen in this order: the last six characters of the
                    // 5201 discharge code, then the last six of the admission code, then the
                    // register record's akf001, then an empty string. For example, an empty
                    // discharge code with admission code "12345678" gives "345678".
                    string outDeptCode = string.IsNullOrEmpty(mdtrtinfo_Vo.dscg_dept_codg) ? (string.IsNullOrEmpty(mdtrtinfo_Vo.adm_dept_codg) ?
                        (dtData.Rows.Count > 0 ? dtData.Rows[0]["akf001"].ToString() : "") : ConvertSubString(mdtrtinfo_Vo.adm_dept_codg, 6)) : ConvertSubString(mdtrtinfo_Vo.dscg_dept_codg, 6);
                    clsLogText log = new clsLogText();
                    // These debug traces go through LogError, so they appear in the error log on
                    // every row of this path.
                    log.LogError($"DEBUG:mdtrtinfo_Vo.dscg_dept_codg={mdtrtinfo_Vo.dscg_dept_codg};mdtrtinfo_Vo.adm_dept_codg={mdtrtinfo_Vo.adm_dept_codg};dtData.Rows.Count>0?{dtData.Rows.Count > 0};{ (dtData.Rows.Count > 0 ? dtData.Rows[0]["akf001"].ToString() : "")}");

                    // The discharge department is mapped with the same two-step dtDept lookup as
                    // the admission department. The filter uses the discharge name chosen above.
                    dv1 = dtDept.DefaultView;
                    dv1.RowFilter = "akf001 like '%" + outDeptCode + "%' and bka020 = '" + api4101A.setlinfo.dscg_caty_name?.ToString() + "'";
                    if (dv1.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv1.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                    {
                        outDeptCode = dv1.ToTable().Rows[0]["nationalcode_chr"].ToString();
                        log.LogError($"DEBUG:take nationalcode_chr={outDeptCode}");
                        api4101A.setlinfo.dscg_caty_name = dv1.ToTable().Rows[0]["nationalname_chr"].ToString(); ///出院科别名称
                    }
                    else
                    {
                        dv1.RowFilter = "nationalcode_chr like '%" + outDeptCode + "%'";
                        if (dv1.ToTable().Rows.Count > 0)
                        {
                            log.LogError($@"DEBUG:take nationalcode_chr like '%{outDeptCode}%'");
                            log.LogError($"DEBUG:take nationalcode_chr={outDeptCode}");
                            outDeptCode = dv1.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            api4101A.setlinfo.dscg_caty_name = dv1.ToTable().Rows[0]["nationalname_chr"].ToString(); ///出院科别名称
                        }
                    }

                    // Category code and department code for discharge are both the single mapped
                    // outDeptCode, and the department name repeats the category name.
                    api4101A.setlinfo.dscg_caty = outDeptCode; //出院科别

                    api4101A.setlinfo.dscg_dept_codg = outDeptCode; ///出院科室编码
                    api4101A.setlinfo.dscg_dept_name = api4101A.setlinfo.dscg_caty_name?.ToString(); ///出院科室名称
                    api4101A.setlinfo.dscg_caty = api4101A.setlinfo.dscg_dept_codg;///医保对应的出院科别编码                                                            
                    // Actual inpatient days are computed by UtilHelper.InPatDays from the 5201
                    // begin and end times. Either time failing to convert throws and ends the row
                    // as -1.
                    api4101A.setlinfo.act_ipt_days = UtilHelper.InPatDays(Convert.ToDateTime(mdtrtinfo_Vo.begntime),
                        Convert.ToDateTime(mdtrtinfo_Vo.endtime)).ToString(); ///实际住院天数
                    // The main western diagnosis comes from the register record when one exists.
                    // Otherwise it comes from the first 5202 diagnosis, whose diag_code goes into
                    // both fields, and with no diagnosis at all both fields are empty.
                    if (dtData.Rows.Count > 0)
                    {
                        api4101A.setlinfo.wm_dise_code = dtData.Rows[0]["AKC193"].ToString(); ///西医主要诊断编码
                        api4101A.setlinfo.otp_wm_dise = dtData.Rows[0]["AKC193_DEC"].ToString();  ///门(急)诊西医诊断名称
                    }
                    else
                    {
                        var dise = res5202.output?.diseinfo?.FirstOrDefault();
                        if (dise != null)
                        {
                            api4101A.setlinfo.wm_dise_code = dise.diag_code;
                            api4101A.setlinfo.otp_wm_dise = dise.diag_code;
                        }
                        else
                        {
                            api4101A.setlinfo.wm_dise_code = "";
                            api4101A.setlinfo.otp_wm_dise = "";
                        }

                    }
                    // Each non-empty diagnosis value is replaced by the ybcode of its entry in the
                    // insurance ICD table. A value with no entry is sent unchanged.
                    if (!string.IsNullOrEmpty(api4101A.setlinfo.wm_dise_code))
                    {
                        System.Data.DataTable dtDisease = null;
                        objComm.m_lngGetInsICDInfo(api4101A.setlinfo.wm_dise_code, "0", out dtDisease);
                        if (dtDisease.Rows.Count > 0)
                        {
                            api4101A.setlinfo.wm_dise_code = dtDisease.Rows[0]["ybcode"].ToString();
                        }
                    }
                    if (!string.IsNullOrEmpty(api4101A.setlinfo.otp_wm_dise))
                    {
                        System.Data.DataTable dtDisease = null;
                        objComm.m_lngGetInsICDInfo(api4101A.setlinfo.otp_wm_dise, "0", out dtDisease);
                        if (dtDisease.Rows.Count > 0)
                        {
                            api4101A.setlinfo.otp_wm_dise = dtDisease.Rows[0]["ybcode"].ToString();
                        }
                    }
                    #region 中途结算为门诊
                    // Outpatient or med_type 14 rows send the nursing-day fields as empty strings
                    // instead of "0".
                    if (dr["rectype"].ToString() == "门诊" || dr["med_type"].ToString() == "14")
                    {
                        //走外伤门诊，护理天数置空
                        spga_nurscare_days = "";
                        lv1_nurscare_days = "";
                        scd_nurscare_days = "";
                        lv3_nurscare_days = "";
                    }
                    #endregion
                    // Chinese-medicine diagnoses, coma durations and ventilator time are sent
                    // empty on this path. diag_code_cnt and oprn_oprt_code_cnt are reset here and
                    // set again further down.
                    api4101A.setlinfo.otp_tcm_dise = ""; ///门(急)诊中医诊断名称
                    api4101A.setlinfo.tcm_dise_code = ""; ///中医主病诊断编码
                    api4101A.setlinfo.diag_code_cnt = "";
                    api4101A.setlinfo.oprn_oprt_code_cnt = "";
                    api4101A.setlinfo.vent_used_dura = "";///使用呼吸机时间
                    api4101A.setlinfo.pwcry_bfadm_coma_dura = "";///颅脑损伤患者昏迷时长(入院前)
                    api4101A.setlinfo.pwcry_afadm_coma_dura = "";///颅脑损伤患者昏迷时长(入院后)
                    api4101A.setlinfo.spga_nurscare_days = spga_nurscare_days;///特级护理天数
                    api4101A.setlinfo.lv1_nurscare_days = lv1_nurscare_days;///一级护理天数
                    api4101A.setlinfo.scd_nurscare_days = scd_nurscare_days; ///二级护理天数               
                    api4101A.setlinfo.lv3_nurscare_days = lv3_nurscare_days; ///三级护理天数
                    api4101A.setlinfo.acp_medins_name = dr["acp_medins_name"].ToString();
                    api4101A.setlinfo.acp_optins_code = dr["acp_optins_code"].ToString();
                    // The bill number starts as the row's invoice number. The bill code comes from
                    // BILLBATCHCODE_CHR only when the row has that column.
                    var invoiceno_vchr = dr["invoiceno_vchr"].ToString();
                    string BillCode = string.Empty;
                    if (dr.Table.Columns.Contains("BILLBATCHCODE_CHR"))
                        BillCode = dr["BILLBATCHCODE_CHR"].ToString();
                    // At m_blTYhjalriria sites and hjalriria 0001033, an empty bill code takes the
                    // last 12 characters of setl_id, and an empty bill number takes the last 8.
                    // registerid_chr is used instead when setl_id is shorter. A source shorter
                    // than that still makes Substring throw and ends the row as -1.
                    if (UtilHelper.m_blTYhjalriria() || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001033")
                    {
                        if (string.IsNullOrEmpty(BillCode))
                        {
                            string tmpcode = setlinfo_Vo.setl_id;
                            if (string.IsNullOrEmpty(tmpcode) || tmpcode.Length < 12) tmpcode = dr["registerid_chr"].ToString();
                            BillCode = tmpcode.Substring(tmpcode.Length - 12, 12);
                        }

                        if (string.IsNullOrEmpty(invoiceno_vchr))
                        {
                            string tmpcode = setlinfo_Vo.setl_id;
                            if (string.IsNullOrEmpty(tmpcode) || tmpcode.Length < 8) tmpcode = dr["registerid_chr"].ToString();
                            invoiceno_vchr = tmpcode.Substring(tmpcode.Length - 8, 8);
                        }

                        // On these sites the bill number keeps only its digits after the fallback,
                        // so "A12-34" becomes "1234". Other sites send the invoice number
                        // unchanged.
                        invoiceno_vchr = System.Text.RegularExpressions.Regex.Replace(invoiceno_vchr, "\\D", "");
                    }
                    api4101A.setlinfo.bill_code = BillCode;
                    api4101A.setlinfo.bill_no = invoiceno_vchr;
                    // biz_sn carries the settlement's mdtrt_id.
                    api4101A.setlinfo.biz_sn = setlinfo_Vo.mdtrt_id;
                    api4101A.setlinfo.days_rinp_flag_31 = "";
                    api4101A.setlinfo.days_rinp_pup_31 = "";

                    // Only typefrom_int "2" rows at m_blTYhjalriria sites read the 31-day
                    // readmission reason. A blank reason or "无" gives flag "1", and any other
                    // reason gives "2". All other rows send both fields empty.
                    if (UtilHelper.m_blTYhjalriria() && dr["typefrom_int"].ToString() == "2")
                    {
                        // Rows[0] exists here because the check after GetMedicalDetail already
                        // returned -1 when dtData1 was empty for a typefrom_int "2" row at an
                        // m_blTYhjalriria site. That is the same condition as this branch.
                        api4101A.setlinfo.days_rinp_pup_31 = dtData1.Rows[0]["dscg_31days_rinp_pup"].ToString();
                        if (!api4101A.setlinfo.days_rinp_pup_31.IsNullOrEmpty() && api4101A.setlinfo.days_rinp_pup_31 != "无")
                        {
                            api4101A.setlinfo.days_rinp_flag_31 = "2";
                        }
                        else
                        {
                            api4101A.setlinfo.days_rinp_flag_31 = "1";
                            api4101A.setlinfo.days_rinp_pup_31 = "";
                        }
                    }



                    // The chief physician's name comes from casename. The code is the row's
                    // nationalcode_chr when non-empty, otherwise caseid.
                    api4101A.setlinfo.chfpdr_name = dr["casename"].ToString(); ///主任医师姓名
                    string caseid = dr["caseid"].ToString();
                    if (!string.IsNullOrEmpty(dr["nationalcode_chr"].ToString()))
                    {
                        caseid = dr["nationalcode_chr"].ToString();
                    }
                    api4101A.setlinfo.chfpdr_code = caseid; ///主任医师CODE
                    // The service period runs from admission to discharge. A missing discharge
                    // date falls back to the admission date, as dscg_time does.
                    api4101A.setlinfo.setl_begn_date = Convert.ToDateTime(dr["inhspdate"]).ToString("yyyy-MM-dd HH:mm:ss");  ///医疗服务开始日期
                    api4101A.setlinfo.setl_end_date = dr["outhspdate"] == DBNull.Value ? Convert.ToDateTime(dr["inhspdate"]).ToString("yyyy-MM-dd HH:mm:ss") :
                        Convert.ToDateTime(dr["outhspdate"]).ToString("yyyy-MM-dd HH:mm:ss");   ///医疗服务结束日期

                    // Hjalriria 0001020 always sends "4". Other hjalririas send the parent code of
                    // the MED_TYPE entry for the settlement med_type when that column and value
                    // exist, and "1" otherwise.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        == "0001020")
                    {
                        api4101A.setlinfo.hi_paymtd = "4";  ///医保支付方式
                    }
                    else
                    {
                        api4101A.setlinfo.hi_paymtd = "1";  ///医保支付方式
                        // dt is the MED_TYPE dictionary loaded at the start of the row, matched on
                        // ybdictcode_chr against the settlement's med_type. The null-conditional
                        // Select covers a dictionary load that produced no table.
                        DataRow[] dRows = dt?.Select("ybdictcode_chr='" + setlinfo_Vo.med_type + "'");
                        if (dRows != null && dRows.Length > 0 && dt.Columns.Contains("PRNT_YBDICTCODE_CHR"))
                        {
                            if (!String.IsNullOrEmpty(dRows[0]["PRNT_YBDICTCODE_CHR"].ToString()))
                            {
                                api4101A.setlinfo.hi_paymtd = dRows[0]["PRNT_YBDICTCODE_CHR"].ToString();
                            }
                        }
                    }
                    // The reviewing department and person are those of the logged-in user running
                    // the upload, not values stored with the stay.
                    api4101A.setlinfo.medins_fill_dept = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strdepartmentName ;  ///医院审核部门
                    api4101A.setlinfo.medins_fill_psn = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;   ///医院审核医生
                    // Self-paid amount is the in-scope amount minus the fund payment plus the
                    // pre-set self-pay amount. For example, 1000 − 700 + 50 gives "350". Own-paid
                    // amount is the full own-pay amount plus the over-limit self-pay, so 120 + 30
                    // gives "150". An empty or non-numeric field makes decimal.Parse throw, and
                    // the row ends as -1.
                    api4101A.setlinfo.psn_selfpay = (decimal.Parse(setlinfo_Vo.inscp_scp_amt) -
                        decimal.Parse(setlinfo_Vo.hifp_pay)+ decimal.Parse(setlinfo_Vo.preselfpay_amt)).ToString();  ///个人自费    
                    api4101A.setlinfo.psn_ownpay = (decimal.Parse(setlinfo_Vo.fulamt_ownpay_amt) +
                        decimal.Parse(setlinfo_Vo.overlmt_selfpay)).ToString();  ///个人自付    
                    api4101A.setlinfo.acct_pay = setlinfo_Vo.acct_pay;   ///个人账户支付
                    api4101A.setlinfo.psn_cashpay = setlinfo_Vo.cash_payamt;   ///现金支付金额
                    // stas_type is set to "0" only on the assembled path.
                    api4101A.setlinfo.stas_type = "0";  ///统计类型
                    // The responsible nurse is the executor id from the hjalriria record mapped to
                    // its national code and name.
                    api4101A.setlinfo.resp_nurs_code = EmpNationalStaManage.Instance[ACP_DOCT_CODE].Code;    ///责任护士编码
                    api4101A.setlinfo.resp_nurs_name = EmpNationalStaManage.Instance[ACP_DOCT_CODE].Name;     ///责任护士名称

                    #region 中途结算为门诊
                    // Unlike the other outpatient blocks, this check looks at med_type 14 alone. A
                    // "门诊" row with another med_type keeps its ipt_med_type "1" and its adm_way
                    // here.
                    if (dr["med_type"].ToString() == "14")
                    {
                        api4101A.setlinfo.ipt_med_type = "";
                        api4101A.setlinfo.adm_way = "";
                    }
                    #endregion

                    // Each fund payment of the 5203 settlement becomes one payinfo entry with its
                    // amount and fund type.
                    api4101A.payinfo = new List<RequestApi4101_payinfo>();
                    foreach (var item in res.output.setldetail)
                    {
                        var pay = new RequestApi4101_payinfo();
                        pay.fund_payamt = item.fund_payamt;
                        pay.fund_pay_type = item.fund_pay_type;
                        api4101A.payinfo.Add(pay);
                    }
                    api4101A.opspdiseinfo = new List<RequestApi4101A_opspdiseinfo>();
                    #region 中途结算为门诊
                    // Outpatient or med_type 14 rows list the 5202 diagnoses whose inout_diag_type
                    // is "2". A 5202 response with no diagnosis list instead gives a single entry
                    // built from the 5201 record's disease code and name. A list without any type
                    // "2" entry leaves opspdiseinfo empty.
                    if (dr["rectype"].ToString() == "门诊" || dr["med_type"].ToString() == "14")
                    {
                        //门诊中途结算
                        var diseList = res5202.output?.diseinfo;
                        if (diseList != null)
                        {
                            for (int i = 0; i < diseList.Count; i++)
                            {
                                if (diseList[i].inout_diag_type != "2")
                                    continue;
                                RequestApi4101A_opspdiseinfo rd = new RequestApi4101A_opspdiseinfo()
                                {
                                    diag_code = diseList[i].diag_code,
                                    diag_name = diseList[i].diag_name,
                                    oprn_oprt_code = "",
                                    oprn_oprt_name = ""
                                };
                                api4101A.opspdiseinfo.Add(rd);
                            }
                        }
                        else
                        {
                            RequestApi4101A_opspdiseinfo rd = new RequestApi4101A_opspdiseinfo()
                            {
                                diag_code = mdtrtinfo_Vo.dise_codg,
                                diag_name = mdtrtinfo_Vo.dise_name,
                                oprn_oprt_code = "",
                                oprn_oprt_name = ""
                            };
                            api4101A.opspdiseinfo.Add(rd);
                        }
                        // The outpatient diagnosis category uses only the first dtDept filter,
                        // matching code and name. Without a match it keeps the raw 5201 admission
                        // code, with no six-character trim. The visit date is the 5201 begin time.
                        akf001 = mdtrtinfo_Vo.adm_dept_codg;
                        dv1 = dtDept.DefaultView;
                        dv1.RowFilter = "akf001 like '%" + mdtrtinfo_Vo.adm_dept_codg + "%' and bka020 = '" + mdtrtinfo_Vo.adm_dept_name + "'";
                        if (dv1.ToTable().Rows.Count > 0 && !string.IsNullOrEmpty(dv1.ToTable().Rows[0]["nationalcode_chr"].ToString()))
                            akf001 = dv1.ToTable().Rows[0]["nationalcode_chr"].ToString();
                        api4101A.setlinfo.opsp_diag_caty = akf001;
                        api4101A.setlinfo.opsp_mdtrt_date = mdtrtinfo_Vo.begntime;
                    }
                    else
                    {
                        // For inpatient rows the discharge way is taken from the stay row and
                        // defaults to "1". Outpatient rows leave it unset.
                        if (!string.IsNullOrEmpty(dr["dscg_way"].ToString()))
                            api4101A.setlinfo.dscg_way = dr["dscg_way"].ToString();
                        else
                            api4101A.setlinfo.dscg_way = "1"; //离院方式
                    }
                    #endregion
                    string ybtype = "1";
                    #region 诊断&科主任
                    // Outpatient or med_type 14 rows keep this empty diagnosis list. Other rows
                    // replace it from the front page at m_blTYhjalriria sites, or from the
                    // register record or the 5202 response elsewhere.
                    api4101A.diseinfo = new List<RequestApi4101A_diseinfo>();
                    #region 中途结算为门诊
                    if (dr["rectype"].ToString() == "门诊" || dr["med_type"].ToString() == "14")
                    {
                    }
                    else
                    #endregion
                    {

                        if (UtilHelper.m_blTYhjalriria())
                        {
                            api4101A.diseinfo = GetEmrDiagnosis_TYYY(dtBasyDiseinfo);
                        }
                        else
                        {
                            clsLogText lg = new clsLogText();
                            lg.LogError($"dtData：{dtData.Rows.Count.ToString()}");
                            //诊断信息
                            if (!dtData.IsNullOrEmpty())
                            {
                                lg.LogError("11111");
                                api4101A.diseinfo = new List<RequestApi4101A_diseinfo>();

                                // The register rows belonging to this stay are the ones whose
                                // JYDJH_VCHR equals mdtrt_id. The first of them supplies AKE024
                                // for the admission condition of the discharge diagnoses.
                                DataRow[] dataRow = dtData.Select($"JYDJH_VCHR = '{dr["mdtrt_id"].ToString()}'");
                                //2023-07-13 出院诊断存中间值的情况
                                List<KeyValuePair<string, string>> outDiags = new List<KeyValuePair<string, string>>();
                                objComm.m_lngGetOutDiagList(dr["registerid_chr"].ToString(), out outDiags);
                                // Stored discharge diagnoses take priority. Each becomes a
                                // non-main discharge entry with adm_cond_type "3" when AKE024 is
                                // empty and "1" otherwise. Its code and name are replaced by the
                                // insurance ICD entry when one exists.
                                if (outDiags.Count > 0)
                                {
                                    for (int i = 0; i < outDiags.Count; i++)
                                    {
                                        RequestApi4101A_diseinfo d = new RequestApi4101A_diseinfo();
                                        d.maindiag_flag = "0";
                                        d.adm_cond_type = string.IsNullOrEmpty(dataRow[0]["AKE024"].ToString()) ? "3" : "1";
                                        d.diag_type = "1";
                                        d.diag_code = outDiags[i].Key;
                                        d.diag_name = outDiags[i].Value;
                                        d.inout_diag_type = "2";
                                        System.Data.DataTable dtDisease = null;
                                        objComm.m_lngGetInsICDInfo(d.diag_code, "0", out dtDisease);
                                        if (dtDisease.Rows.Count > 0)
                                        {
                                            d.diag_code = dtDisease.Rows[0]["ybcode"].ToString();
                                            d.diag_name = dtDisease.Rows[0]["ybname"].ToString();
                                        }
                                        api4101A.diseinfo.Add(d);
                                    }
                                }
                                else if (dataRow.Length != 0)
                                {
                                    lg.LogError("2222");
                                    if (!string.IsNullOrEmpty(dataRow[0]["outicd_chr"].ToString()))
                                    {
                                        //用户表中填写的已经是区域编码，特殊处理
                                        if (dataRow[0]["outicd_chr"].ToString() != dataRow[0]["AKC193"].ToString())
                                        {
                                            string outIcds = dataRow[0]["outicd_chr"].ToString();
                                            string[] icds = outIcds.Split(new char[] { '、' }, StringSplitOptions.RemoveEmptyEntries);
                                            for (int i = 0; i < icds.Length; i++)
                                            {
                                                RequestApi4101A_diseinfo d = new RequestApi4101A_diseinfo();
                                                d.maindiag_flag = "0";
                                                d.adm_cond_type = string.IsNullOrEmpty(dataRow[0]["AKE024"].ToString()) ? "3" : "1";
                                                d.diag_type = "1";
                                                d.diag_code = icds[i];
                                                System.Data.DataTable dtDisease = null;
                                                objComm.m_lngGetInsICDInfo(icds[i], "0", out dtDisease);
                                                if (dtDisease.Rows.Count > 0)
                                                {
                                                    d.diag_code = dtDisease.Rows[0]["ybcode"].ToString();
                                                    d.diag_name = dtDisease.Rows[0]["ybname"].ToString();
                                                }
                                                d.inout_diag_type = "2";
                                                api4101A.diseinfo.Add(d);
                                            }
                                        }
                                    }
                                }
                                // The admission diagnosis is built from the register record's
                                // first row, which is not necessarily the JYDJH_VCHR match. It is
                                // added only if no entry has the same code. inDise carries
                                // maindiag_flag "1" itself, and then the first list entry is set
                                // to "1" as well.
                                RequestApi4101A_diseinfo inDise = new RequestApi4101A_diseinfo()
                                {
                                    maindiag_flag = "1",
                                    adm_cond_type = string.IsNullOrEmpty(dtData.Rows[0]["AKE024"].ToString()) ? "3" : "1",
                                    diag_type = ybtype,
                                    diag_code = dtData.Rows[0]["AKC193"].ToString(),
                                    diag_name = dtData.Rows[0]["AKC193_DEC"].ToString(),
                                    inout_diag_type = "1"
                                };
                                if (!api4101A.diseinfo.Exists(m => m.diag_code == inDise.diag_code))
                                    api4101A.diseinfo.Add(inDise);
                                api4101A.diseinfo[0].maindiag_flag = "1";
                            }
                            else
                            {

                                // With no register record, every 5202 diagnosis is copied in
                                // order. The first is flagged as main, adm_cond_type is "3" when
                                // adm_cond is empty and "1" otherwise, and inout_diag_type is kept
                                // from 5202.
                                if (res5202.output?.diseinfo?.Count > 0)
                                {
                                    api4101A.diseinfo = new List<RequestApi4101A_diseinfo>();
                                    var diseList = res5202.output?.diseinfo?.ToList();
                                    if (diseList.Count > 0)
                                    {
                                        for (int i = 0; i < diseList.Count; i++)
                                        {
                                            ybtype = "1";
                                            RequestApi4101A_diseinfo rd = new RequestApi4101A_diseinfo()
                                            {
                                                maindiag_flag = i == 0 ? "1" : "0",
                                                adm_cond_type = string.IsNullOrEmpty(diseList[i].adm_cond) ? "3" : "1",
                                                diag_type = ybtype,
                                                diag_code = diseList[i].diag_code,
                                                diag_name = diseList[i].diag_name,
                                                inout_diag_type = diseList[i].inout_diag_type
                                            };
                                            api4101A.diseinfo.Add(rd);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The diagnosis count is the number of entries sent, for example "0" for
                    // outpatient rows.
                    if (api4101A.diseinfo == null)
                    {
                        api4101A.setlinfo.diag_code_cnt = "0";
                    }
                    else
                    {
                        api4101A.setlinfo.diag_code_cnt = api4101A.diseinfo?.Count.ToString() ?? null;
                    }
                    #endregion
                    //费用明细
                    List<RequestApi4101_iteminfo> lstiteminfo = new List<RequestApi4101_iteminfo>();
                    // Fee lines always come from GetFYXX on this path. A non-empty message means
                    // the fallback query failed, and the row ends with -1 before anything is
                    // submitted.
                    var str = GetFYXX(dr["mdtrt_id"].ToString(), dr["psn_no"].ToString(), dr["setl_id"].ToString(), out lstiteminfo);
                    if (!string.IsNullOrEmpty(str))
                    {
                        actionError?.Invoke(str);
                        return -1;
                    }

                    api4101A.iteminfo = lstiteminfo;
                    //手术信息
                    api4101A.oprninfo = new List<RequestApi4101A_oprninfo>();
                    // Surgeries are read from the front page only at m_blTYhjalriria sites. Other
                    // sites send an empty list and a count of 0. Codes with an entry in the
                    // surgery map are replaced by its insurance code and name.
                    if (UtilHelper.m_blTYhjalriria())
                    {
                        api4101A.oprninfo = GetEmrOprninfos_SYRIDEX(dr["registerid_chr"].ToString());

                        if (api4101A.oprninfo.Count > 0)
                        {
                            // The operation code map is loaded once and then reused. Codes not
                            // found in it keep their front-page code and name.
                            if (dtYBOprtIcd == null || dtYBOprtIcd.Rows.Count == 0)
                                objCom.m_lngGetOprtIcdInfo(out dtYBOprtIcd);
                            if (dtYBOprtIcd != null && dtYBOprtIcd.Rows.Count > 0)
                            {
                                foreach (var oprn in api4101A.oprninfo)
                                {
                                    DataRow[] drs = dtYBOprtIcd.Select($"code='{oprn.oprn_oprt_code}'");
                                    if (drs.Length > 0)
                                    {
                                        oprn.oprn_oprt_code = drs[0]["ybcode"].ToString();
                                        oprn.oprn_oprt_name = drs[0]["ybname"].ToString();
                                    }
                                }
                            }
                        }
                    }
                    // The operation count is the number of operations sent, "0" at sites that read
                    // no front-page operations.
                    api4101A.setlinfo.oprn_oprt_code_cnt = api4101A.oprninfo.Count.ToString();
                    api4101A.icuinfo = new List<RequestApi4101A_icuinfo>();
                    api4101A.bldinfo = new List<RequestApi4101A_bldinfo>();
                }

                // A blank current address is sent as "-", on both the prepared and the assembled
                // path.
                if (string.IsNullOrWhiteSpace(api4101A.setlinfo.curr_addr))     //现住地址
                    api4101A.setlinfo.curr_addr = "-";
                // An empty admission route is filled from the hjalriria record, falling back to
                // "9". The return code of the lookup is ignored and only the returned string is
                // checked. This also refills adm_way on outpatient and med_type 14 rows that the
                // branches above cleared.
                if (string.IsNullOrEmpty(api4101A.setlinfo.adm_way))    //入院途径
                {
                    string admway = "9";    //9-其他
                    long rtn = objCom.m_lngGetADMWAY(dr["registerid_chr"].ToString(), out admway);
                    if (string.IsNullOrEmpty(admway))
                        admway = "9";
                    api4101A.setlinfo.adm_way = admway;
                }
                #endregion 			


                // For med_type 14, an empty outpatient category falls back to the admission
                // department code and an empty visit date falls back to the admission time. This
                // covers the prepared path, which never sets these two fields.
                if (dr["med_type"].ToString() == "14")
                {
                    if (string.IsNullOrEmpty(api4101A.setlinfo.opsp_diag_caty))
                        api4101A.setlinfo.opsp_diag_caty = api4101A.setlinfo.adm_dept_codg;
                    if (string.IsNullOrEmpty(api4101A.setlinfo.opsp_mdtrt_date))
                        api4101A.setlinfo.opsp_mdtrt_date = api4101A.setlinfo.adm_time;
                }

                // With a print action, the finished request and its row go to the callback and the
                // method returns 1. Nothing is submitted and no upload status is saved.
                if (printAction != null)
                {
                    printAction(api4101A, dr);
                    return 1;
                }

                // Submits the 4101A request. A non-zero infcode is reported through actionError
                // and returns -1 without saving any status.
                var api4101AR = provider.Excute<RequestApi4101A_Vo, ResponseApi4101A_Vo>(api4101A);
                if (api4101AR.infcode != 0)
                {
                    actionError?.Invoke($"{api4101A.infno}调用医保接口出错：{api4101AR.err_msg}");
                    return -1;
                }
                // On success the stay is marked with status "1" together with the setl_list_id
                // returned by the service. The result of this save does not affect the returned 1.
                objSvc.m_lngSaveUploadStatus4101(dr["setl_id"].ToString(), dr["mdtrt_id"].ToString(), "1", api4101AR.output.setl_list_id, "");

                return 1;
            }
            catch (Exception ex)
            {
                // Any exception thrown while building or sending, including parse failures,
                // missing keys and rethrown fee errors, reaches actionError as its message
                // followed by its stack trace.
                actionError?.Invoke($"{ex.Message}{ex.StackTrace}");
                return -1;
            }

        }

        /// <summary>
        /// Fills lst with fee lines for one settlement and returns an empty string on success or an
        /// error message otherwise. It tries query 5260 first and falls back to the 5204 detail
        /// when 5260 reports a non-zero infcode. The 5260 error text is not passed on.
        /// </summary>
        private string GetFYXX(string mdtrt_id, string psn_no, string setl_id, out List<RequestApi4101_iteminfo> lst)
        {
            lst = new List<RequestApi4101_iteminfo>();
            ///5260费用查询接口
            RequestApi5260_Vo req = new RequestApi5260_Vo()
            {
                data = new RequestApi5260_Data_Vo()
                {
                    mdtrt_id = mdtrt_id,
                    psn_no = psn_no,
                    setl_id = setl_id
                }
            };
            var res = provider.Excute<RequestApi5260_Vo, ResponseApi5260_Vo>(req);
            var hasdata = res.infcode == 0;
            if (hasdata)
            {
                var details = res.output.setldetail;
                // Each 5260 detail row becomes one fee line with its amounts copied as returned,
                // in the service's order.
                for (int j = 0; j < res.output.setldetail.Count; j++)
                {
                    ResponseApi5260_setldetail item = details[j];
                    RequestApi4101_iteminfo i = new RequestApi4101_iteminfo()
                    {
                        med_chrgitm = item.med_chrgitm_type,//费用的医保药品目录类别（限定使用国家的统一规则）
                        amt = item.item_sumamt,// 发生的费用总额
                        claa_sumfee = item.item_claa_amt,//先期自付（与医保政策有关的自负）
                        clab_amt = item.item_clab_amt,//自费（与医保政策无关的自负）
                        fulamt_ownpay_amt = item.item_ownpay_amt,//全自费
                        oth_amt = item.item_oth_amt//其他（与医保政策无关的自负）
                    };
                    lst.Add(i);
                }
                return string.Empty;
            }
            else
            {
                //添加5204接口的处理
                RequestApi5204GZ_Vo api5204 = new RequestApi5204GZ_Vo()
                {
                    data = new RequestApi5204GZ_data_Vo()
                    {
                        mdtrt_id = mdtrt_id,
                        psn_no = psn_no,
                        setl_id = setl_id
                    }
                };
                var api5204R = provider.Excute<RequestApi5204GZ_Vo, ResponseApi5204GZ_Vo>(api5204);
                if (api5204R.infcode != 0)
                {
                    return $"{api5204.infno}调用医保接口出错：{api5204R.err_msg}";
                }

                // The 5204 rows are summed per charge category into five totals: overall, level
                // "01", level "02", level "03" and every other level. For example, rows of 100
                // (level "01"), 40 (level "03") and 10 (blank level) give amt 150, claa_sumfee
                // 100, clab_amt 0, fulamt_ownpay_amt 40 and oth_amt 10.
                YBCatalogManage mgr = new YBCatalogManage();
                Dictionary<string, decimal[]> dic = new Dictionary<string, decimal[]>();
                DataTable dt = null;
                try
                {
                    dt = mgr.m_mthDownLoad5204(setl_id, api5204R.output);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var row = dt.Rows[i];
                        string med = row["med_chrgitm_type"].ToString();
                        // Detail rows without a charge category are skipped and count toward no
                        // total.
                        if (string.IsNullOrEmpty(med))
                            continue;
                        if (!dic.ContainsKey(med))
                            dic.Add(med, new decimal[5]);
                        var arraydec = dic[med];
                        arraydec[0] += Convert.ToDecimal(row["det_item_fee_sumamt"]);
                        arraydec[1] += row["chrgitm_lv"].ToString() == "01" ? Convert.ToDecimal(row["det_item_fee_sumamt"]) : Decimal.Zero;
                        arraydec[2] += row["chrgitm_lv"].ToString() == "02" ? Convert.ToDecimal(row["det_item_fee_sumamt"]) : Decimal.Zero;
                        arraydec[3] += row["chrgitm_lv"].ToString() == "03" ? Convert.ToDecimal(row["det_item_fee_sumamt"]) : Decimal.Zero;
                        arraydec[4] += (row["chrgitm_lv"].ToString() != "01" && row["chrgitm_lv"].ToString() != "02" && row["chrgitm_lv"].ToString() != "03") ? Convert.ToDecimal(row["det_item_fee_sumamt"]) : Decimal.Zero;
                    }
                }
                catch (Exception ex)
                {
                    // The failure and the downloaded table are written to the log before the
                    // exception is rethrown. The row-level UploadData catches it and returns -1.
                    clsLogText log = new clsLogText();
                    log.LogError(ex);
                    if (dt != null)
                        log.LogError(JsonHelper.SerializeObject(dt));
                    throw ex;
                }

                foreach (var item in dic)
                {
                    RequestApi4101_iteminfo i = new RequestApi4101_iteminfo()
                    {
                        med_chrgitm = item.Key,//费用的医保药品目录类别（限定使用国家的统一规则）
                        amt = item.Value[0].ToString(),// 发生的费用总额
                        claa_sumfee = item.Value[1].ToString(),//先期自付（与医保政策有关的自负）
                        clab_amt = item.Value[2].ToString(),//自费（与医保政策无关的自负）
                        fulamt_ownpay_amt = item.Value[3].ToString(),//全自费
                        oth_amt = item.Value[4].ToString()//其他（与医保政策无关的自负）
                    };
                    lst.Add(i);
                }
                // Fee lines from the 5204 fallback are ordered by category code. Lines from 5260
                // keep the service's order.
                lst = lst.OrderBy(m => m.med_chrgitm).ToList();
                return string.Empty;
            }

        }


        /// <summary>
        /// 病案首页手术信息
        /// </summary>
        /// <param name="registerId"></param>
        /// <returns></returns>
        private List<RequestApi4101A_oprninfo> GetEmrOprninfos_SYRIDEX(string registerId)
        {
            // Reads up to eight operations from the front-page block data of the stay. Each
            // operation uses its own group of block ids, and an operation is added only when its
            // code block has a value. The first is typed "1" and the rest "2". Begin and end time
            // come from the same block. Surgeon and anaesthetist names double as codes until a
            // matching national name replaces them. Needs the employee table that GetData
            // publishes.
            List<RequestApi4101A_oprninfo> lstOprn = new List<RequestApi4101A_oprninfo>();
            System.Data.DataTable dt;
            objSvc.m_lngBlockDataByCaseId("000000007403", registerId, out dt);

            // No block data or an empty table gives an empty operation list.
            if (dt?.Rows.Count > 0)
            {
                string oprn_oprt_code = m_strGetBlockValue(dt, "000000003262");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code))
                {
                    RequestApi4101A_oprninfo o1 = new RequestApi4101A_oprninfo();
                    o1.oprn_oprt_code = oprn_oprt_code;
                    o1.oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003263");
                    o1.oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003263");
                    o1.oprn_oprt_name = m_strGetBlockValue(dt, "000000003265");
                    o1.oprn_oprt_type = "1";
                    o1.oper_dr_name = m_strGetBlockValue(dt, "000000003266");
                    o1.oper_dr_code = m_strGetBlockValue(dt, "000000003266");
                    o1.anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003270"));
                    o1.anst_dr_name = m_strGetBlockValue(dt, "000000003271");
                    o1.anst_dr_code = m_strGetBlockValue(dt, "000000003271");
                    // The surgeon's code is swapped for the national code of the employee whose
                    // nationalname_chr equals the surgeon's name exactly. Without a match the name
                    // stays in the code field.
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o1.oper_dr_code}'");
                    if (row?.Length > 0)
                        o1.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o1.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o1.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o1);
                }
                string oprn_oprt_code2 = m_strGetBlockValue(dt, "000000003272");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code2))
                {
                    RequestApi4101A_oprninfo o2 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code2,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003273"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003273"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003275"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003276"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003276"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003280")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003281"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003281")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o2.oper_dr_code}'");
                    if (row?.Length > 0)
                        o2.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o2.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o2.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o2);
                }
                string oprn_oprt_code3 = m_strGetBlockValue(dt, "000000003282");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code3))
                {
                    RequestApi4101A_oprninfo o3 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code3,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003283"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003283"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003285"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003286"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003286"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003290")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003291"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003291")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o3.oper_dr_code}'");
                    if (row?.Length > 0)
                        o3.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o3.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o3.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o3);
                }
                string oprn_oprt_code4 = m_strGetBlockValue(dt, "000000003531");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code4))
                {
                    RequestApi4101A_oprninfo o4 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code4,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003536"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003536"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003561"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003546"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003546"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003571")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003576"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003576")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o4.oper_dr_code}'");
                    if (row?.Length > 0)
                        o4.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o4.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o4.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o4);
                }
                string oprn_oprt_code5 = m_strGetBlockValue(dt, "000000003532");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code5))
                {
                    RequestApi4101A_oprninfo o5 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code5,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003537"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003537"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003562"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003547"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003547"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003572")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003577"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003577")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o5.oper_dr_code}'");
                    if (row?.Length > 0)
                        o5.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o5.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o5.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o5);
                }
                string oprn_oprt_code6 = m_strGetBlockValue(dt, "000000003533");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code6))
                {
                    RequestApi4101A_oprninfo o6 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code6,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003538"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003538"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003563"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003548"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003548"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003573")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003578"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003578")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o6.oper_dr_code}'");
                    if (row?.Length > 0)
                        o6.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o6.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o6.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o6);
                }
                string oprn_oprt_code7 = m_strGetBlockValue(dt, "000000003534");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code7))
                {
                    RequestApi4101A_oprninfo o7 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code7,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003539"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003539"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003564"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003549"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003549"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003574")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003579"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003579")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o7.oper_dr_code}'");
                    if (row?.Length > 0)
                        o7.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o7.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o7.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o7);
                }
                string oprn_oprt_code8 = m_strGetBlockValue(dt, "000000003535");
                if (!string.IsNullOrWhiteSpace(oprn_oprt_code8))
                {
                    RequestApi4101A_oprninfo o8 = new RequestApi4101A_oprninfo()
                    {
                        oprn_oprt_code = oprn_oprt_code8,
                        oprn_oprt_begntime = m_strGetBlockValue(dt, "000000003540"),
                        oprn_oprt_endtime = m_strGetBlockValue(dt, "000000003540"),
                        oprn_oprt_name = m_strGetBlockValue(dt, "000000003565"),
                        oprn_oprt_type = "2",
                        oper_dr_name = m_strGetBlockValue(dt, "000000003550"),
                        oper_dr_code = m_strGetBlockValue(dt, "000000003550"),
                        anst_way = ConvertSSMZFS(m_strGetBlockValue(dt, "000000003575")),
                        anst_dr_name = m_strGetBlockValue(dt, "000000003580"),
                        anst_dr_code = m_strGetBlockValue(dt, "000000003580")
                    };
                    var row = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o8.oper_dr_code}'");
                    if (row?.Length > 0)
                        o8.oper_dr_code = row[0]["nationalcode_chr"].ToString();

                    var row1 = Api4101ADataUploadData.dtEmpNationalData.Select($"nationalname_chr = '{o8.anst_dr_code}'");
                    if (row1?.Length > 0)
                        o8.anst_dr_code = row1[0]["nationalcode_chr"].ToString();

                    lstOprn.Add(o8);
                }
            }

            return lstOprn;
        }

        /// <summary>
        /// Returns the first non-empty value_vchr among the rows carrying blockid, in table order,
        /// skipping DBNull and empty values. If no row has a value the result is an empty string.
        /// </summary>
        private string m_strGetBlockValue(System.Data.DataTable dt, string blockid)
        {
            DataRow[] drs = dt.Select($"blockid_vchr='{blockid}'");
            for (int i = 0; i < drs.Length; i++)
            {
                if (drs[i]["value_vchr"] == DBNull.Value)
                    continue;
                string value = drs[i]["value_vchr"].ToString();
                if (!string.IsNullOrEmpty(value))
                    return value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Copies each front-page diagnosis row as stored, including its main flag and admission
        /// condition. Every entry is sent with diag_type "1" and inout_diag_type "2". A null or
        /// empty table gives an empty list.
        /// </summary>
        private List<RequestApi4101A_diseinfo> GetEmrDiagnosis_TYYY(DataTable dtBasyDiseinfo)
        {
            List<RequestApi4101A_diseinfo> lstOprn = new List<RequestApi4101A_diseinfo>();
            //诊断信息
            if (!dtBasyDiseinfo.IsNullOrEmpty())
            {
                DataRow row = null;
                for (int i = 0; i < dtBasyDiseinfo.Rows.Count; i++)
                {
                    row = dtBasyDiseinfo.Rows[i];
                    RequestApi4101A_diseinfo c = new RequestApi4101A_diseinfo();
                    c.maindiag_flag = row["maindiag_flag"].ToString();
                    c.adm_cond_type = row["adm_cond_code"].ToString();
                    c.diag_type = "1";
                    c.diag_code = row["diag_code"].ToString();
                    c.diag_name = row["diag_name"].ToString();
                    c.inout_diag_type = "2";
                    lstOprn.Add(c);
                }
            }
            return lstOprn;
        }

        /// <summary>
        /// 2021年转换单独抽出来方法
        /// </summary>
        public string ConvertSSMZFS(string name)
        {
            string result = string.Empty;
            switch (name)
            {
                case "全身麻醉":
                    result = "1";
                    break;
                case "椎管内麻醉":
                    result = "2";
                    break;
                case "局部麻醉":
                    result = "3";
                    break;
                case "复合麻醉":
                    result = "4";
                    break;
                case "其他麻醉方法":
                    result = "9";
                    break;
                case "吸入麻醉":
                    result = "11";
                    break;
                case "静脉麻醉":
                    result = "12";
                    break;
                case "基础麻醉":
                    result = "13";
                    break;
                case "蛛网膜下腔阻滞麻醉":
                    result = "21";
                    break;
                case "硬脊膜外腔阻滞麻醉":
                    result = "22";
                    break;
                case "神经丛阻滞麻醉":
                    result = "31";
                    break;
                case "神经节阻滞麻醉":
                    result = "32";
                    break;
                case "神经阻滞麻醉":
                    result = "33";
                    break;
                case "区域阻滞麻醉":
                    result = "34";
                    break;
                case "局部浸润麻醉":
                    result = "35";
                    break;
                case "表面麻醉":
                    result = "36";
                    break;
                case "静吸复合全麻":
                    result = "41";
                    break;
                case "针药复合麻醉":
                    result = "42";
                    break;
                case "神经丛与硬膜外阻滞复合麻醉":
                    result = "43";
                    break;
                case "全麻复合全身降温":
                    result = "44";
                    break;
                case "全麻复合控制性降压":
                    result = "45";
                    break;
            }
            return result;
        }
        /// <summary>
        /// 转换成规定职业代码
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string ConvertToPRFS(string msg)
        {
            // Checks are made in order and the first substring found wins. "退休职工" contains "职" and
            // so gives "17" before the retirement check is reached, while "国家机关职员" gives "11".
            // Empty or unmatched text gives "90".
            if (string.IsNullOrEmpty(msg))
            {
                return "90";
            }
            else if (msg.Contains("国家"))
            {
                return "11";
            }
            else if (msg.Contains("事业") || msg.Contains("职"))
            {
                return "17";
            }
            else if (msg.Contains("学生"))
            {
                return "31";
            }
            else if (msg.Contains("军人"))
            {
                return "37";
            }
            else if (msg.Contains("技术"))
            {
                return "13";
            }
            else if (msg.Contains("农"))
            {
                return "27";
            }
            else if (msg.Contains("自由"))
            {
                return "51";
            }
            else if (msg.Contains("无业"))
            {
                return "70";
            }
            else if (msg.Contains("退休") || msg.Contains("离休"))
            {
                return "80";
            }
            else if (msg.Contains("企业"))
            {
                return "21";
            }
            else if (msg.Contains("工人"))
            {
                return "24";
            }
            else
                return "90";

        }
        /// <summary>
        /// 转换成parint 代码
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string ConvertToPATN(string msg)
        {
            // Relations are matched by substring in order. "妻子" hits the spouse check before "子"
            // and gives "10". "孙女" skips the "女" check because it contains "孙" and gives "40".
            // "姐夫" and "妹夫" are excluded from the spouse check and reach "76" and "78". Empty text
            // gives "01" and anything unmatched gives "80".
            string result = string.Empty;
            if (string.IsNullOrEmpty(msg))
                result = "01";
            else
            {
                if ((msg.Contains("夫") && !msg.Contains("姐夫") && !msg.Contains("妹夫")) || msg.Contains("妻") || msg.Contains("配偶"))
                {
                    result = "10";
                }
                else if (msg.Contains("子") && !msg.Contains("孙"))
                {
                    result = "20";
                }
                else if (msg.Contains("女") && !msg.Contains("孙"))
                {
                    result = "30";
                }
                else if (msg.Contains("孙"))
                {
                    result = "40";
                }
                else if (msg.Contains("父"))
                {
                    result = "51";
                }
                else if (msg.Contains("母"))
                {
                    result = "52";
                }
                else if (msg.Contains("姐夫"))
                {
                    result = "76";
                }
                else if (msg.Contains("姐"))
                {
                    result = "75";
                }

                else if (msg.Contains("兄"))
                {
                    result = "71";
                }
                else if (msg.Contains("弟媳"))
                {
                    result = "74";
                }
                else if (msg.Contains("弟"))
                {
                    result = "73";
                }
                else if (msg.Contains("妹夫"))
                {
                    result = "78";
                }
                else if (msg.Contains("妹"))
                {
                    result = "77";
                }
                else
                    result = "80";
            }
            return result;
        }
        /// <summary>
        /// 取子字符串
        /// </summary>
        /// <param name="msg">需要截取的原字符串</param>
        /// <param name="length">截取长度</param>
        /// <returns></returns>
        private string ConvertSubString(string msg, int length)
        {
            if (msg.Length > length)
            {
                return msg.Substring(msg.Length - length, length);
            }
            else
                return msg;
        }


        /// <summary>
        /// Prefix used in the batch progress and no-data messages.
        /// </summary>
        public string Title { get; set; } = "4101A - 医疗保障基金结算清单信息上传";
        #endregion Methods

        /// <summary>
        /// Uploads a single row without a print action, so the row is always submitted to the
        /// insurance service rather than printed.
        /// </summary>
        public long UploadData(DataRow dr, Action<string> actionError)
        {
            return UploadData(dr, actionError, null);
        }
    }
}
