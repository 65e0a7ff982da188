/*
 * Builds a settlement-list payload (settlelist4101_vo) for one visit row, then either passes it to
 * a print callback or submits it through YBProjectApiProvider and saves the returned list id or
 * error message against the row's setl_id. UploadData fills the payload from a prepared key/value
 * table for the visit when one exists. Otherwise it rebuilds the payload: for inpatients from
 * charges, pivoted record detail, department and staff tables and saved record text; for other
 * rows from the row and its charges. The constructor's department and staff tables are shared
 * across calls through their DefaultView, and the provider is rebuilt on each call. Private
 * helpers turn Chinese text into codes by ordered substring tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Ins.SDJNYB.ValueObject;
using System.Data;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
// using jalmeDor.Ins.SDJNYB.Gui.Common; (no part of the tree holds this namespace)

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// Holds the department and staff tables for a batch and turns one DataRow at a time into an
    /// upload. UploadData reassigns ybInterface at the start of every call, so the instance always
    /// carries the provider built for the last row it handled. Department and staff lookups set
    /// RowFilter on the tables' DefaultView. Any filter left by a previous call is replaced before
    /// each lookup, not combined with it.
    /// </summary>
    public class Api4101ADataUpload
    {
        //科室数据
        private DataTable dtDept = null;
        //人员信息数据
        private DataTable dtEmp = null;

        //相关信息
        YBProjectApiProvider ybInterface = null;
        /// <summary>
        /// Starts as ShiYiBao and is replaced by the constructor. UploadData passes it to
        /// YBProjectApiProvider.Build. When it equals ShengFenvelioYiBao, every path also replaces
        /// the institution code with the same fixed value.
        /// </summary>
        YBClassEnum ybEnum = YBClassEnum.ShiYiBao;

        /// <summary>
        /// Column names read from the pivoted record detail for diagnoses. The code treats C03C as
        /// the main diagnosis and pairs each C06x0nC diagnosis code with the C08x0nC value of the
        /// same suffix, which becomes adm_cond_type. This gives at most ten rows: one main and nine
        /// others.
        /// </summary>
        string[] diseinfoColumns = new string[] {"C03C","C06x01C","C06x02C","C06x03C","C06x04C","C06x05C","C06x06C","C06x07C","C06x08C",
                                                 "C06x09C","C08x01C","C08x02C","C08x03C","C08x04C","C08x05C","C08x06C","C08x07C","C08x08C",
                                                 "C08x09C"};

        /// <summary>
        /// Columns projected from the pivoted record detail for contact and readmission data. Only
        /// the first row of the result is read, at the block that fills emp_name, poscode,
        /// coner_addr, coner_name, coner_tel, patn_rlts, days_rinp_pup_31 and curr_addr.
        /// </summary>
        string[] basicinfoColumns = new string[] { "coner_addr","coner_name","coner_tel","curr_addr","poscode",
                                                   "emp_name","patn_rlts","vent_used_dura",
                                                   "pwcry_bfadm_coma_dura","pwcry_afadm_coma_dura","bld_cat",
                                                   "days_rinp_flag_31","days_rinp_pup_31"};

        /// <summary>
        /// Columns projected from the pivoted record detail for operations. Suffixes x01 to x07 are
        /// seven operation slots. In each slot, C35 is the code, C36 the name, C37 the date, C39
        /// the operator name, C43 the anaesthesia way and C44 the anaesthetist name, as the
        /// positional Rows.Add calls below map them.
        /// </summary>
        string[] oprninfoColumns = new string[] {"C14x01C","C15x01N","C16x01","C17x01",
                                                 "C18x01","C22x01C","C23x01","C35x01C",
                                                 "C36x01N","C37x01","C38x01","C39x01",
                                                 "C43x01C","C44x01","C35x02C","C36x02N",
                                                 "C37x02","C38x02","C39x02","C43x02C",
                                                 "C44x02","C35x03C","C36x03N","C37x03",
                                                 "C38x03","C39x03","C43x03C","C44x03",
                                                 "C35x04C","C36x04N","C37x04","C38x04",
                                                 "C39x04","C43x04C","C44x04","C35x05C",
                                                 "C36x05N","C37x05","C38x05","C39x05",
                                                 "C43x05C","C44x05","C35x06C","C36x06N",
                                                 "C37x06","C38x06","C39x06","C43x06C",
                                                 "C44x06","C35x07C","C36x07N","C37x07",
                                                 "C38x07","C39x07","C43x07C","C44x07"
                                                    };
        
        /// <summary>
        /// These names match settlelist4101_icuinfo properties one for one. Rows projected with
        /// them are copied field by field into icuinfo items.
        /// </summary>
        string[] icuinfoColumns = new string[] { "scs_cutd_ward_type","scs_cutd_inpool_time","scs_cutd_exit_time","scs_cutd_sum_dura" };
         
        /// <summary>
        /// Data-access object used for every database lookup in this class, and for saving the
        /// upload outcome against setl_id.
        /// </summary>
        clsDcl_Common objDomain = new clsDcl_Common();
        //Api4101ADataUpload
        public Api4101ADataUpload(YBClassEnum _ybEnum, DataTable _dtDept, DataTable _dtEmp)
        {
            // dtDept must contain akf001, nationalcode_chr and bka020, which the department
            // lookups filter on and read.
            dtDept = _dtDept;
            // dtEmp must contain lastname_vchr, empno_chr and nationalcode_chr. Operators and
            // anaesthetists are found in it by exact name match.
            dtEmp = _dtEmp;
            ybEnum = _ybEnum;
            // Also publishes the department table through a static member, so whichever instance
            // is constructed last decides what that member holds.
            Api4101ADataUploadData.dtbNationalDept = dtDept;
        }
        //UploadData
        public long UploadData(DataRow dr, Action<settlelist4101_vo, Object> actionError, Action<settlelist4101_vo, DataRow> printAction = null)
        {
            // Everything below runs inside one try. A missing dictionary key, missing column, bad
            // date text or failing lookup ends in the catch at the bottom. That catch logs the
            // error, calls actionError with a null payload and the message plus stack trace, and
            // returns -1.
            try
            {
                // The payment type name picks the insurance type passed to the provider: names
                // starting with "市" get the first code and everything else gets the second. The
                // provider built here supplies the institution name, code and area below, and it
                // also performs the final Excute call.
                string insutype = dr["paytypename_vchr"].ToString().StartsWith("市") ? "013614" : "H37010500361";
                ybInterface = YBProjectApiProvider.Build(ybEnum, insutype);

                // A single payload object is filled by whichever of the three paths runs. It is
                // then either printed or sent.
                settlelist4101_vo obj = new settlelist4101_vo();

                DataTable dtb;
                // Fetches prepared key/value rows for the visit, keyed by mdtrt_id. When rows come
                // back, every field is taken from them, and the charge, record and department
                // lookups of the other paths are skipped.
                objDomain.m_lngGetInput4101AData(dr["mdtrt_id"].ToString(), out dtb);
                // dtb is used below both through ToDictionary over its key and value columns and
                // through Select on key, which reads an extra name column.
                if (!dtb.IsNullOrEmpty())
                {
                    //新流程
                    var strs = dtb.AsEnumerable().ToDictionary(p => p["key"].ToString(), p => p["value"].ToString());
                    /****************顶层字段************************/
                    obj.setlinfo = new settlelist4101_setlinfo();
                    // strs is built by ToDictionary over the key column. A duplicate key throws
                    // while the dictionary is built. Each strs["…"] lookup below throws
                    // KeyNotFoundException when the table lacks that key. Both errors reach the
                    // outer catch, so the prepared table must carry every key read here, even when
                    // its value is empty.
                    obj.setlinfo.mdtrt_sn = dr["mdtrt_id"].ToString();
                    //就诊机构名称
                    obj.setlinfo.fixmedins_name = strs["fixmedins_name"];
                    //就诊机构编码
                    obj.setlinfo.fixmedins_code = strs["fixmedins_code"];
                    //是否是省直医保正式环境
                    if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
                    {
                        // All three paths override the institution code with the same fixed value
                        // under ShengFenvelioYiBao, and they should stay in step.
                        obj.setlinfo.fixmedins_code = "990243";
                    }
                    //医院等级
                    obj.setlinfo.hi_setl_lv = strs["hosp_lv"];
                    //个人编号
                    obj.setlinfo.hi_no = strs["hi_no"];
                    //病历号
                    obj.setlinfo.medcasno = strs["medcasno"];
                    //操作日期
                    obj.setlinfo.dcla_time = strs["dcla_time"];
                    //患者姓名
                    obj.setlinfo.psn_name = dr["psn_name"].ToString();
                    //性别处理:dictionarytermruncate_bas
                    obj.setlinfo.gend = strs["gend"];
                    // The gender in the row overrides whatever the prepared table held: "男" gives
                    // "1", "女" gives "2", and anything else, empty text included, gives "0". The
                    // inner inequality tests only skip rewriting an equal value, so the result is
                    // the same as an unconditional assignment.
                    if (dr["gend"].ToString() == "男")
                    {
                        if (obj.setlinfo.gend != "1")
                        {
                            obj.setlinfo.gend = "1";
                        }
                    }
                    else if (dr["gend"].ToString() == "女")
                    {
                        if (obj.setlinfo.gend != "2")
                        {
                            obj.setlinfo.gend = "2";
                        }
                    }
                    else
                    {
                        // This branch also covers a gender column that is empty or holds text
                        // other than the two expected values.
                        if (obj.setlinfo.gend != "0")
                        {
                            obj.setlinfo.gend = "0";
                        }
                    }
                    //出生日期
                    obj.setlinfo.brdy = strs["brdy"];
                    //年龄
                    obj.setlinfo.age = strs["age"];
                    //国家编码
                    obj.setlinfo.ntly = strs["ntly"];
                    //民族
                    obj.setlinfo.naty = strs["naty"];
                    //证件类型
                    obj.setlinfo.patn_cert_type = strs["patn_cert_type"];
                    //证件号码
                    obj.setlinfo.certno = strs["certno"];
                    //职业
                    obj.setlinfo.prfs = strs["prfs"];
                    //地址的处理
                    obj.setlinfo.curr_addr = strs["curr_addr"];
                    // Address codes are taken exactly as prepared. The province, city and area
                    // lookups used on the inpatient rebuild path do not run here.
                    obj.setlinfo.curr_addr_provcode = strs["curr_addr_provcode"];
                    obj.setlinfo.curr_addr_rdgncode = strs["curr_addr_rdgncode"];
                    obj.setlinfo.curr_addr_cotycode = strs["curr_addr_cotycode"];
                    //单位名称
                    obj.setlinfo.emp_name = strs["emp_name"];
                    //单位地址
                    obj.setlinfo.emp_addr = strs["emp_addr"];
                    //单位电话
                    obj.setlinfo.emp_tel = strs["emp_tel"];
                    //单位邮编
                    obj.setlinfo.poscode = strs["poscode"];
                    //联系人名称
                    obj.setlinfo.coner_name = strs["coner_name"];
                    //联系人关系
                    obj.setlinfo.patn_rlts = strs["patn_rlts"];
                    //联系人地址
                    obj.setlinfo.coner_addr = strs["coner_addr"];
                    //联系人电话
                    obj.setlinfo.coner_tel = strs["coner_tel"];

                    //医疗付款方式
                    obj.setlinfo.hi_type = strs["hi_type"];
                    //参保地
                    obj.setlinfo.insuplc = strs["insuplc"];
                    // These four fields are copied verbatim from the prepared values. They get no
                    // mapping like the adm_way and ipt_med_type handling of the rebuild paths.
                    obj.setlinfo.ipt_med_type = strs["ipt_med_type"];
                    obj.setlinfo.adm_way = strs["adm_way"];
                    obj.setlinfo.trt_type = strs["trt_type"];
                    obj.setlinfo.adm_time = strs["adm_time"];
                    //入院科室
                    var rows = dtb.Select("key='adm_caty_name'");
                    // A prepared row keyed adm_caty_name may carry a display name in its name
                    // column. If a row matches, the first match's name becomes the caption;
                    // otherwise the stored value is used as the caption.
                    obj.setlinfo.adm_caty_name = (rows == null || rows.Length == 0) ? strs["adm_caty_name"] : rows[0]["name"].ToString();

                    // The code comes from the value stored under the adm_caty_name key. The name
                    // column of the same row supplies the caption, so one prepared row carries
                    // both the code and its display name.
                    obj.setlinfo.adm_caty = strs["adm_caty_name"];
                    //出院科室
                    var rows1 = dtb.Select("key='refldept_dept'");
                    // Same pairing for the transfer department: the caption comes from the name
                    // column of the refldept_dept row, and the code from its value.
                    obj.setlinfo.refldept_dept_name = (rows1 == null || rows1.Length == 0) ? strs["refldept_dept"] : rows1[0]["name"].ToString();
                    obj.setlinfo.refldept_dept = strs["refldept_dept"];
                    obj.setlinfo.dscg_time = strs["dscg_time"];
                    var rows2 = dtb.Select("key='dscg_caty'");
                    // Unlike the two lookups above, a missing dscg_caty row leaves the discharge
                    // department caption as an empty string instead of falling back to the value.
                    obj.setlinfo.dscg_caty_name = (rows2 == null || rows2.Length == 0) ? "" : rows2[0]["name"].ToString();
                    obj.setlinfo.dscg_caty = strs["dscg_caty"];
                    obj.setlinfo.dscg_way = strs["dscg_way"];
                    obj.setlinfo.act_ipt_days = strs["act_ipt_days"];
                    // From here down to the list sections, fields are copied one to one from the
                    // key of the same name. The only rename on this path is hosp_lv feeding
                    // hi_setl_lv above.
                    obj.setlinfo.wm_dise_code = strs["wm_dise_code"];
                    obj.setlinfo.otp_wm_dise = strs["otp_wm_dise"];
                    obj.setlinfo.otp_tcm_dise = strs["otp_tcm_dise"];
                    obj.setlinfo.tcm_dise_code = strs["tcm_dise_code"];
                    obj.setlinfo.vent_used_dura = strs["vent_used_dura"];
                    obj.setlinfo.pwcry_bfadm_coma_dura = strs["pwcry_bfadm_coma_dura"];
                    obj.setlinfo.pwcry_afadm_coma_dura = strs["pwcry_afadm_coma_dura"];
                    obj.setlinfo.spga_nurscare_days = strs["spga_nurscare_days"];
                    obj.setlinfo.lv1_nurscare_days = strs["lv1_nurscare_days"];
                    obj.setlinfo.scd_nurscare_days = strs["scd_nurscare_days"];
                    obj.setlinfo.lv3_nurscare_days = strs["lv3_nurscare_days"];
                    obj.setlinfo.acp_medins_name = strs["acp_medins_name"];
                    obj.setlinfo.acp_optins_code = strs["acp_optins_code"];
                    obj.setlinfo.bill_code = strs["bill_code"];
                    obj.setlinfo.bill_no = strs["bill_no"];
                    obj.setlinfo.biz_sn = strs["biz_sn"];
                    obj.setlinfo.days_rinp_flag_31 = strs["days_rinp_flag_31"];
                    obj.setlinfo.days_rinp_pup_31 = strs["days_rinp_pup_31"];
                    obj.setlinfo.chfpdr_name = strs["chfpdr_name"];
                    obj.setlinfo.chfpdr_code = strs["chfpdr_code"];
                    obj.setlinfo.chfpdr_code_std = strs["chfpdr_code_std"];
                    obj.setlinfo.setl_begn_date = strs["setl_begn_date"];
                    obj.setlinfo.setl_end_date = strs["setl_end_date"];
                    obj.setlinfo.hi_paymtd = strs["hi_paymtd"];
                    obj.setlinfo.medins_fill_dept = strs["medins_fill_dept"];
                    obj.setlinfo.medins_fill_psn = strs["medins_fill_psn"];
                    obj.setlinfo.resp_nurs_code = strs["resp_nurs_code"];
                    obj.setlinfo.resp_nurs_name = strs["resp_nurs_name"];
                    obj.setlinfo.resp_nurs_code_std = strs["resp_nurs_code_std"];
                    /****************payinfo************************/
                    if (!strs["payinfo"].IsNullOrEmpty())
                    {
                        // Each list section is stored as serialized text under its own key and is
                        // turned into a typed list by the DeserializeObject extension. An empty
                        // value gives an empty list instead of leaving the property unassigned.
                        obj.payinfo = strs["payinfo"].DeserializeObject<List<settlelist4101_payinfo>>();
                    }
                    else
                    {
                        obj.payinfo = new List<settlelist4101_payinfo>();
                    }
                    /****************opspdiseinfo************************/
                    if (!strs["opspdiseinfo"].IsNullOrEmpty())
                    {
                        // Outpatient special-disease entries are filled only on this path. The two
                        // rebuild paths never assign opspdiseinfo.
                        obj.opspdiseinfo = strs["opspdiseinfo"].DeserializeObject<List<settlelist4101_opspdiseinfo>>();
                    }
                    else
                    {
                        obj.opspdiseinfo = new List<settlelist4101_opspdiseinfo>();
                    }
                    /****************diseinfo************************/
                    if (!strs["diseinfo"].IsNullOrEmpty())
                    {
                        // The diagnosis count is derived from the deserialized list instead of
                        // being read from the table. For example, three entries give diag_code_cnt
                        // "3".
                        obj.diseinfo = strs["diseinfo"].DeserializeObject<List<settlelist4101_diseinfo>>();
                        // The null-conditional leaves the count null if deserialization yields
                        // null. When the diseinfo value is empty, the count is not assigned on
                        // this path at all.
                        obj.setlinfo.diag_code_cnt = obj.diseinfo?.Count.ToString();
                    }
                    else
                    {
                        obj.diseinfo = new List<settlelist4101_diseinfo>();
                    }
                    /****************iteminfo************************/
                    if (!strs["iteminfo"].IsNullOrEmpty())
                    {
                        // Item rows arrive already grouped. The invcate grouping and decimal merge
                        // of the rebuild paths do not run here.
                        obj.iteminfo = strs["iteminfo"].DeserializeObject<List<settlelist4101_iteminfo>>();
                    }
                    else
                    {
                        obj.iteminfo = new List<settlelist4101_iteminfo>();
                    }
                    /****************oprninfo************************/
                    if (!strs["oprninfo"].IsNullOrEmpty())
                    {
                        obj.oprninfo = strs["oprninfo"].DeserializeObject<List<settlelist4101_oprninfo>>();
                        // Operation count is derived the same way as diag_code_cnt and is likewise
                        // left unassigned when the oprninfo value is empty.
                        obj.setlinfo.oprn_oprt_code_cnt = obj.oprninfo?.Count.ToString();
                    }
                    else
                    {
                        obj.oprninfo = new List<settlelist4101_oprninfo>();
                    }
                    /****************icuinfo************************/
                    if (!strs["icuinfo"].IsNullOrEmpty())
                    {
                        // ICU entries are taken as given, without the ward-type and entry-time
                        // checks the inpatient rebuild applies.
                        obj.icuinfo = strs["icuinfo"].DeserializeObject<List<settlelist4101_icuinfo>>();
                    }
                    else
                    {
                        obj.icuinfo = new List<settlelist4101_icuinfo>();
                    }
                }
                else
                {
                    //住院人员数据
                    if (dr["type"].ToString().Contains("住院"))
                    {
                        // basicEmpNo is filled from the registration and is later used as the key
                        // into EmpNationalStaManage for the three responsible-nurse fields.
                        string basicEmpNo = "";
                        objDomain.m_lngGetExecuteId_HasNATIONAL(dr["registerid_chr"].ToString(), out basicEmpNo);
                        //费用信息表
                        DataTable dt_ChargeItem;
                        // These charge items are used only to sum nursing charges by level.
                        // Settlement item amounts come from dt_ChargeInfo.
                        objDomain.m_lngGetChargeItem(dr["registerid_chr"].ToString(), out dt_ChargeItem);
                        //结算费用明细
                        DataTable dt_ChargeInfo;
                        // Charge details for this settlement, fetched with the row's biz_sn and
                        // mode 2. The outpatient path calls the same method with an empty biz_sn
                        // and mode 1. These rows are grouped by invcate into iteminfo.
                        objDomain.m_lngGetChargeInfo(dr["registerid_chr"].ToString(), dr["biz_sn"].ToString(), 2, out dt_ChargeInfo);
                        //费用不同护理级别的分类
                        string zhuyuaning = string.Empty;//一级
                        string zhuyuaner = string.Empty;//二级
                        string zhuyuansan = string.Empty;//三级
                        string zhuyuante = string.Empty;//特级
                        // A charge table with no rows skips all four sums, leaving every nursing
                        // level empty.
                        if (dt_ChargeItem.Rows.Count > 0)
                        {
                            // DefaultView is the table's single shared view. Setting RowFilter
                            // replaces any earlier filter, so the four level filters below never
                            // stack. Each filter matches both the Roman-numeral and
                            // Chinese-numeral spelling of the level.
                            var dv = dt_ChargeItem.DefaultView;
                            dv.RowFilter = "chargeitemname_chr like '%Ⅰ级护理%' or chargeitemname_chr like '%一级护理%'";
                            // ToTable copies the filtered rows into a new table, so the sum works
                            // on the matching rows only.
                            if (dv.ToTable().Rows.Count > 0)
                            {
                                var tab = dv.ToTable();
                                // Compute adds the amount column over the filtered copy, and the
                                // result is turned into double text. For example, matching amounts
                                // 3 and 2.5 give "5.5".
                                object total = tab.Compute("sum(amount)", null);
                                zhuyuaning = Convert.ToDouble(total).ToString();
                            }

                            // Reassigning the same DefaultView is needed only because the variable
                            // is reused. The new RowFilter discards the previous level's filter.
                            dv = dt_ChargeItem.DefaultView;
                            dv.RowFilter = "chargeitemname_chr like '%Ⅱ级护理%' or chargeitemname_chr like '%二级护理%'";
                            if (dv.ToTable().Rows.Count > 0)
                            {
                                var tab = dv.ToTable();
                                object total = tab.Compute("sum(amount)", null);
                                zhuyuaner = Convert.ToDouble(total).ToString();
                            }

                            dv = dt_ChargeItem.DefaultView;
                            dv.RowFilter = "chargeitemname_chr like '%Ⅲ级护理%' or chargeitemname_chr like '%三级护理%'";
                            if (dv.ToTable().Rows.Count > 0)
                            {
                                var tab = dv.ToTable();
                                object total = tab.Compute("sum(amount)", null);
                                zhuyuansan = Convert.ToDouble(total).ToString();
                            }

                            dv = dt_ChargeItem.DefaultView;
                            // The special nursing level has a single spelling, so only "特级护理" is
                            // matched.
                            dv.RowFilter = "chargeitemname_chr like '%特级护理%'";
                            if (dv.ToTable().Rows.Count > 0)
                            {
                                var tab = dv.ToTable();
                                object total = tab.Compute("sum(amount)", null);
                                zhuyuante = Convert.ToDouble(total).ToString();
                            }
                        }

                        // These four tables start with no columns. When no record detail exists
                        // they stay empty, so later Rows.Count tests see 0 instead of a null
                        // table.
                        DataTable basicinfo = new DataTable();
                        DataTable icuinfo = new DataTable();
                        DataTable oprninfo = new DataTable();
                        DataTable diseinfo = new DataTable();
                        //获取病案信息
                        DataTable dtMedicalRecordDetail = new DataTable();
                        // Fetches the medical-record detail lines for the registration. Each line
                        // is a code_vchr/VALUE_VCHR pair.
                        objDomain.m_lngGetMedicalRecordDetail(dr["registerid_chr"].ToString(), out dtMedicalRecordDetail);
                        if (dtMedicalRecordDetail != null && dtMedicalRecordDetail.Rows.Count > 0)
                        {
                            // The call is given the registration id, code and value column names,
                            // and its result is later read through the code names in the field
                            // arrays. The pairs therefore end up as columns, such as C03C, on a
                            // row per registration.
                            DataTable dtTarget = UtilHelper.transRowToCol(dtMedicalRecordDetail, "REGISTERID_CHR", "code_vchr", "VALUE_VCHR", "");

                            // Projects the pivoted table onto the contact columns and the
                            // operation columns. Only the first row of each projection is used
                            // below.
                            basicinfo = UtilHelper.GetDataTable(basicinfoColumns, dtTarget);
                            oprninfo = UtilHelper.GetDataTable(oprninfoColumns, dtTarget);

                            //处理手术数据
                            DataTable oprninfoTemp = new DataTable();
                            // Column names match the settlelist4101_oprninfo properties they are
                            // later read into. Their order matters, because the Rows.Add calls
                            // below fill columns by position.
                            oprninfoTemp.Columns.Add("oprn_oprt_type");
                            oprninfoTemp.Columns.Add("oprn_oprt_code");
                            oprninfoTemp.Columns.Add("oprn_oprt_name");
                            oprninfoTemp.Columns.Add("oprn_oprt_date");
                            oprninfoTemp.Columns.Add("oprn_oprt_begn_date");
                            oprninfoTemp.Columns.Add("oprn_oprt_end_date");
                            oprninfoTemp.Columns.Add("anst_way");
                            oprninfoTemp.Columns.Add("oper_dr_name");
                            oprninfoTemp.Columns.Add("oper_dr_code");
                            oprninfoTemp.Columns.Add("oper_dr_code_std");
                            oprninfoTemp.Columns.Add("anst_dr_name");
                            oprninfoTemp.Columns.Add("anst_dr_code");
                            oprninfoTemp.Columns.Add("anst_dr_code_std");
                            oprninfoTemp.Columns.Add("anst_begn_date");
                            oprninfoTemp.Columns.Add("anst_end_date");
                            // Only the first projected row is read; its seven column groups become
                            // seven operation rows.
                            if (oprninfo?.Rows.Count > 0)
                            {
                                var row = oprninfo.Rows[0];
                                //生成手术
                                oprninfoTemp.Rows.Add("1", row["C35x01C"].ToString(), row["C36x01N"].ToString(), row["C37x01"].ToString(), "", "", row["C43x01C"].ToString(), row["C39x01"].ToString(), "", "", row["C44x01"].ToString(), "", "", "", "");
                                oprninfoTemp.Rows.Add("2", row["C35x02C"].ToString(), row["C36x02N"].ToString(), row["C37x02"].ToString(), "", "", row["C43x02C"].ToString(), row["C39x02"].ToString(), "", "", row["C44x02"].ToString(), "", "", "", "");
                                oprninfoTemp.Rows.Add("2", row["C35x03C"].ToString(), row["C36x03N"].ToString(), row["C37x03"].ToString(), "", "", row["C43x03C"].ToString(), row["C39x03"].ToString(), "", "", row["C44x03"].ToString(), "", "", "", "");
                                oprninfoTemp.Rows.Add("2", row["C35x04C"].ToString(), row["C36x04N"].ToString(), row["C37x04"].ToString(), "", "", row["C43x04C"].ToString(), row["C39x04"].ToString(), "", "", row["C44x04"].ToString(), "", "", "", "");
                                oprninfoTemp.Rows.Add("2", row["C35x05C"].ToString(), row["C36x05N"].ToString(), row["C37x05"].ToString(), "", "", row["C43x05C"].ToString(), row["C39x05"].ToString(), "", "", row["C44x05"].ToString(), "", "", "", "");
                                oprninfoTemp.Rows.Add("2", row["C35x06C"].ToString(), row["C36x06N"].ToString(), row["C37x06"].ToString(), "", "", row["C43x06C"].ToString(), row["C39x06"].ToString(), "", "", row["C44x06"].ToString(), "", "", "", "");
                                oprninfoTemp.Rows.Add("2", row["C35x07C"].ToString(), row["C36x07N"].ToString(), row["C37x07"].ToString(), "", "", row["C43x07C"].ToString(), row["C39x07"].ToString(), "", "", row["C44x07"].ToString(), "", "", "", "");
                            }

                            // From here on oprninfo holds the reshaped seven-row table, or an
                            // empty table with these columns when the detail had no operation row.
                            oprninfo = oprninfoTemp;

                            icuinfo = UtilHelper.GetDataTable(icuinfoColumns, dtTarget);
                            // The diagnosis columns are projected from the same pivoted table and
                            // reshaped into one row per diagnosis below.
                            diseinfo = UtilHelper.GetDataTable(diseinfoColumns, dtTarget);
                            //处理诊断数据
                            DataTable diseinfoTemp = new DataTable();
                            // Column names match settlelist4101_diseinfo properties and are filled
                            // positionally by the Rows.Add calls below.
                            diseinfoTemp.Columns.Add("diag_type");
                            diseinfoTemp.Columns.Add("diag_code");
                            diseinfoTemp.Columns.Add("diag_name");
                            diseinfoTemp.Columns.Add("adm_cond_type");
                            diseinfoTemp.Columns.Add("maindiag_flag");
                            diseinfoTemp.Columns.Add("tcm_dise_flag");
                            if (diseinfo?.Rows.Count > 0)
                            {
                                // The main diagnosis comes from C03C with type "1", admission
                                // condition "1", main flag "1" and TCM flag "0". It is added only
                                // when the code is non-empty. The name comes from
                                // m_lngGetIcdNameByCode.
                                if (!diseinfo.Rows[0]["C03C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("1", diseinfo.Rows[0]["C03C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C03C"].ToString()), "1", "1", "0");
                                // Each other diagnosis takes its code from C06x0nC and its
                                // admission condition from the C08x0nC of the same suffix, with
                                // type "2" and both flags "0". Empty codes are skipped, so the
                                // table ends with between zero and ten rows.
                                if (!diseinfo.Rows[0]["C06x01C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x01C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x01C"].ToString()), diseinfo.Rows[0]["C08x01C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x02C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x02C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x02C"].ToString()), diseinfo.Rows[0]["C08x02C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x03C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x03C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x03C"].ToString()), diseinfo.Rows[0]["C08x03C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x04C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x04C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x04C"].ToString()), diseinfo.Rows[0]["C08x04C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x05C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x05C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x05C"].ToString()), diseinfo.Rows[0]["C08x05C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x06C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x06C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x06C"].ToString()), diseinfo.Rows[0]["C08x06C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x07C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x07C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x07C"].ToString()), diseinfo.Rows[0]["C08x07C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x08C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x08C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x08C"].ToString()), diseinfo.Rows[0]["C08x08C"].ToString(), "0", "0");
                                if (!diseinfo.Rows[0]["C06x09C"].ToString().IsNullOrEmpty())
                                    diseinfoTemp.Rows.Add("2", diseinfo.Rows[0]["C06x09C"].ToString(), objDomain.m_lngGetIcdNameByCode(diseinfo.Rows[0]["C06x09C"].ToString()), diseinfo.Rows[0]["C08x09C"].ToString(), "0", "0");
                            }
                            // Runs only when record detail existed. Without detail, diseinfo stays
                            // the column-less empty table and the HIS fallback below supplies the
                            // diagnoses.
                            diseinfo = diseinfoTemp;
                        }
                        /****************顶层字段************************/
                        obj.setlinfo = new settlelist4101_setlinfo();
                        // From here on the inpatient top-level fields come from the visit row, the
                        // provider and the record tables, not from a prepared table.
                        obj.setlinfo.mdtrt_sn = dr["mdtrt_id"].ToString();
                        //就诊机构名称
                        obj.setlinfo.fixmedins_name = ybInterface.GetOrganName();
                        //就诊机构编码
                        obj.setlinfo.fixmedins_code = ybInterface.GetOrganCode();
                        //是否是省直医保正式环境
                        if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
                        {
                            obj.setlinfo.fixmedins_code = "990243";
                        }
                        //医院等级
                        obj.setlinfo.hi_setl_lv = "2";
                        //个人编号
                        obj.setlinfo.hi_no = dr["hi_no"].ToString();
                        //病历号
                        obj.setlinfo.medcasno = dr["medcasno"].ToString();
                        // A non-empty declaration time is parsed with Convert.ToDateTime and
                        // rewritten as "yyyy-MM-dd HH:mm:ss". Text that cannot be parsed throws
                        // into the outer catch. An empty value falls back to the current local
                        // time in the same format.
                        if (!dr["dcla_time"].ToString().IsNullOrEmpty())
                            obj.setlinfo.dcla_time = Convert.ToDateTime(dr["dcla_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");//操作时间
                        else
                            obj.setlinfo.dcla_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//操作时间
                        //患者姓名
                        obj.setlinfo.psn_name = dr["psn_name"].ToString();
                        //性别处理
                        //dictionarytermruncate_bas
                        if (dr["gend"].ToString() == "男")
                            obj.setlinfo.gend = "1";
                        else if (dr["gend"].ToString() == "女")
                            obj.setlinfo.gend = "2";
                        else
                            obj.setlinfo.gend = "0";
                        //出生日期
                        obj.setlinfo.brdy = Convert.ToDateTime(dr["brdy"].ToString()).ToString("yyyy-MM-dd");
                        //年龄
                        if (dr["AGE"].ToString().Contains("岁"))
                            obj.setlinfo.age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                        else
                            obj.setlinfo.nwb_age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                        //国家编码
                        obj.setlinfo.ntly = "CHN";
                        //民族
                        obj.setlinfo.naty = ConvertTontly(dr["naty"].ToString());
                        //证件类型
                        obj.setlinfo.patn_cert_type = "01";
                        //证件号码
                        obj.setlinfo.certno = dr["certno"].ToString();
                        //职业
                        obj.setlinfo.prfs = ConvertToPRFS(dr["prfs"].ToString());
                        //地址的处理
                        obj.setlinfo.curr_addr = dr["curr_addr"].ToString();
                        // The three codes start empty. Each one still empty after the lookups is
                        // written as "-".
                        string retVal = "";
                        string retVal1 = "";
                        string retVal2 = "";
                        
                        if (!dr["curr_addr"].ToString().IsNullOrEmpty())
                        {
                            // The address is split on commas, and element 0 is never used. Element
                            // 1 is looked up as the province. Elements 2 and 3 are looked up as
                            // city and area only when a province code was found, using the
                            // province code's first two characters. For example "a,P,C" yields a
                            // province and city code, and "-" for the area.
                            var arr = dr["curr_addr"].ToString().Split(',');
                            if (arr.Length > 1)
                                retVal = AddressCodeManage.Instance.GetProvinceCode(arr[1]);
                            if (!retVal.IsNullOrEmpty())
                            {
                                if (arr.Length > 2)
                                    retVal1 = AddressCodeManage.Instance.GetCityAreaCode(retVal.Substring(0,2), arr[2]);
                                if (arr.Length > 3)
                                    retVal2 = AddressCodeManage.Instance.GetCityAreaCode(retVal.Substring(0, 2), arr[3]);
                            }
                        }
                        obj.setlinfo.curr_addr_provcode = retVal.EmptyStringDefault("-");
                        obj.setlinfo.curr_addr_rdgncode = retVal1.EmptyStringDefault("-");
                        obj.setlinfo.curr_addr_cotycode = retVal2.EmptyStringDefault("-");

                        // When the record detail supplied contact data, it wins over the visit
                        // row, and each empty value becomes "-".
                        if (basicinfo?.Rows.Count > 0)
                        {
                            var row = basicinfo.Rows[0];
                            //单位
                            obj.setlinfo.emp_name = row["emp_name"].ToString().EmptyStringDefault("-");
                            //单位邮编
                            obj.setlinfo.poscode = row["poscode"].ToString().EmptyStringDefault("-");
                            //联系人地址
                            obj.setlinfo.coner_addr = row["coner_addr"].ToString().EmptyStringDefault("-");

                            //联系人
                            obj.setlinfo.coner_name = row["coner_name"].ToString().EmptyStringDefault("-");
                            //联系人电话
                            obj.setlinfo.coner_tel = row["coner_tel"].ToString().EmptyStringDefault("-");
                            //联系人关系
                            obj.setlinfo.patn_rlts = ConvertToPATN(row["patn_rlts"].ToString());

                            // days_rinp_pup_31 is assigned only on this branch. The readmission
                            // flag set further down reads it, so without record detail the flag
                            // stays "1".
                            obj.setlinfo.days_rinp_pup_31 = row["days_rinp_pup_31"].ToString();
                            // This overwrites curr_addr with the record's address. The province,
                            // city and area codes above were still derived from the visit row's
                            // address.
                            obj.setlinfo.curr_addr = row["curr_addr"].ToString();
                        }
                        else
                        {
                            //单位
                            obj.setlinfo.emp_name = dr["emp_name"].ToString().EmptyStringDefault("-");
                            //单位邮编
                            obj.setlinfo.poscode = dr["poscode"].ToString().EmptyStringDefault("-");
                            //联系人地址
                            obj.setlinfo.coner_addr = dr["coner_addr"].ToString();

                            //联系人
                            obj.setlinfo.coner_name = dr["coner_name"].ToString().EmptyStringDefault("-");
                            //联系人电话
                            obj.setlinfo.coner_tel = dr["coner_tel"].ToString();
                            //联系人关系
                            obj.setlinfo.patn_rlts = ConvertToPATN(dr["patn_rlts"].ToString());
                        }
                        
                        //单位地址
                        obj.setlinfo.emp_addr = dr["emp_addr"].ToString();
                        //单位电话
                        obj.setlinfo.emp_tel = dr["emp_tel"].ToString().EmptyStringDefault("-");
                        
                        //医疗付款方式
                        //是否是职工医疗，城镇职工基本医疗保险
                        if (dr["hi_type"].ToString().Contains("职工")) obj.setlinfo.hi_type = "310";
                        else if (dr["hi_type"].ToString().Contains("居民")) obj.setlinfo.hi_type = "390";
                        else obj.setlinfo.hi_type = "999";
                        //参保地
                        if (!dr["insuplc"].ToString().IsNullOrEmpty())
                            obj.setlinfo.insuplc = dr["insuplc"].ToString();
                        else
                            obj.setlinfo.insuplc = ybInterface.GetAdmvsArea();
                        //单病种
                        obj.setlinfo.sp_psn_type = "0";
                        //新生儿注入类型
                        obj.setlinfo.nwb_adm_type = "";
                        //新生儿出生体重
                        obj.setlinfo.nwb_bir_wt = "";
                        //新生儿入院体重
                        obj.setlinfo.nwb_adm_wt = "";

                        //门诊特殊病分类
                        obj.setlinfo.opsp_diag_caty = "";
                        obj.setlinfo.opsp_mdtrt_date = "";
                        //住院医疗类型
                        //普通住院,单病种门诊
                        obj.setlinfo.ipt_med_type = "1";
                        //入院途径
                        if (dr["adm_way"].ToString().Contains("门诊"))
                            obj.setlinfo.adm_way = "2";
                        else if (dr["adm_way"].ToString().Contains("急诊"))
                            obj.setlinfo.adm_way = "1";
                        else
                            obj.setlinfo.adm_way = "9";
                        //治疗类别
                        obj.setlinfo.trt_type = dr["trt_type"].ToString();
                        //入院时间
                        obj.setlinfo.adm_time = dr["adm_time"].ToString();
                        //入院科室
                        DataView dvDept = dtDept.DefaultView;
                        // The admitting department is found by matching its code against akf001 in
                        // the shared department view. The RowFilter set here replaces the filter
                        // left by any earlier lookup on dtDept.
                        dvDept.RowFilter = $"akf001 = '{dr["adm_caty"].ToString()}'";
                        string name = string.Empty;
                        string nationalcode_chr = string.Empty;
                        // A match counts only if its nationalcode_chr is non-empty. The name then
                        // comes from bka020 of the same first row.
                        if (dvDept.ToTable().Rows.Count > 0 && !dvDept.ToTable().Rows[0]["nationalcode_chr"].ToString().IsNullOrEmpty())
                        {
                            nationalcode_chr = dvDept.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            name = dvDept.ToTable().Rows[0]["bka020"].ToString();
                        }
                        // With no usable match, the department falls back to "A02" and the caption
                        // "其他", so both fields are never left empty.
                        if (string.IsNullOrEmpty(nationalcode_chr))
                        {
                            nationalcode_chr = "A02";//其他科室
                            name = "其他";
                        }

                        obj.setlinfo.adm_caty = nationalcode_chr;
                        obj.setlinfo.adm_caty_name = name;

                        // All six referral department fields are sent as empty strings on the
                        // rebuild paths.
                        obj.setlinfo.refldept_dept = "";
                        obj.setlinfo.refldept_dept1 = "";
                        obj.setlinfo.refldept_dept2 = "";
                        obj.setlinfo.refldept_dept3 = "";
                        obj.setlinfo.refldept_dept4 = "";
                        obj.setlinfo.refldept_dept5 = "";
                        //出院时间
                        obj.setlinfo.dscg_time = dr["dscg_time"].ToString().EmptyStringDefault("-");
                        //出院科室
                        dvDept = dtDept.DefaultView;
                        // Same lookup as for the admitting department, including the "A02"/"其他"
                        // fallback, keyed this time on the row's dscg_caty.
                        dvDept.RowFilter = $"akf001 = '{dr["dscg_caty"].ToString()}'";
                        name = string.Empty;
                        nationalcode_chr = string.Empty;
                        if (dvDept.ToTable().Rows.Count > 0 && !dvDept.ToTable().Rows[0]["nationalcode_chr"].ToString().IsNullOrEmpty())
                        {
                            nationalcode_chr = dvDept.ToTable().Rows[0]["nationalcode_chr"].ToString();
                            name = dvDept.ToTable().Rows[0]["bka020"].ToString();
                        }
                        if (string.IsNullOrEmpty(nationalcode_chr))
                        {
                            nationalcode_chr = "A02";//其他科室
                            name = "其他";
                        }
                        obj.setlinfo.dscg_caty = nationalcode_chr;
                        obj.setlinfo.dscg_caty_name = name;
                        //实际住院天数
                        obj.setlinfo.act_ipt_days = dr["act_ipt_days"].ToString();
                        //门诊诊断
                        obj.setlinfo.otp_wm_dise = dr["mzdiagnose_vchr"].ToString();

                        // The western-medicine diagnosis code is searched by the outpatient
                        // diagnosis text first. If nothing is found, the row's p_cyzd is used, and
                        // if that is also empty, "-". This code may be overwritten again below
                        // when the record has no diagnoses.
                        objDomain.m_lngGetICD10(dr["mzdiagnose_vchr"].ToString(), out string strWmDiseaCode);
                        strWmDiseaCode = strWmDiseaCode.IsNullOrEmpty() ? dr["p_cyzd"].ToString() : strWmDiseaCode;
                        strWmDiseaCode = strWmDiseaCode.EmptyStringDefault("-");
                        obj.setlinfo.wm_dise_code = strWmDiseaCode;

                        // These fields are sent empty here. The diagnosis and operation counts are
                        // filled later from the built lists.
                        obj.setlinfo.otp_tcm_dise = "";
                        obj.setlinfo.tcm_dise_code = "";
                        obj.setlinfo.diag_code_cnt = "";
                        obj.setlinfo.oprn_oprt_code_cnt = "";
                        //机械通气时长
                        //机械通气、持续性植物状态、昏迷
                        obj.setlinfo.vent_used_dura = "";
                        obj.setlinfo.pwcry_bfadm_coma_dura = "";
                        obj.setlinfo.pwcry_afadm_coma_dura = "";
                        //输血
                        obj.setlinfo.bld_cat = "";
                        obj.setlinfo.bld_amt = "";
                        obj.setlinfo.bld_unt = "";

                        //特级护理天数？
                        obj.setlinfo.spga_nurscare_days = zhuyuante;
                        //一级护理天数？
                        obj.setlinfo.lv1_nurscare_days = zhuyuaning;
                        //二级护理天数？
                        obj.setlinfo.scd_nurscare_days = zhuyuaner;
                        //三级护理天数？
                        obj.setlinfo.lv3_nurscare_days = zhuyuansan;
                        //出院状态
                        if (dr["dscg_way"].ToString() == "治愈")
                            obj.setlinfo.dscg_way = "1";
                        else if (dr["dscg_way"].ToString() == "转院")
                            obj.setlinfo.dscg_way = "2";
                        else if (dr["dscg_way"].ToString() == "死亡")
                            obj.setlinfo.dscg_way = "5";
                        else
                            obj.setlinfo.dscg_way = "1";
                        //转入医院编号/名称
                        obj.setlinfo.acp_medins_name = dr["ACP_MEDINS_NAME"].ToString();
                        //转诊关联协议代码
                        obj.setlinfo.acp_optins_code = dr["ACP_OPTINS_CODE"].ToString();
                        //费用发票号码
                        obj.setlinfo.bill_code = dr["bill_code"].ToString().EmptyStringDefault("-");
                        // bill_no repeats the bill_code value; both fall back to "-" when empty.
                        obj.setlinfo.bill_no = dr["bill_code"].ToString().EmptyStringDefault("-");
                        //交易流水号
                        obj.setlinfo.biz_sn = dr["biz_sn"].ToString().EmptyStringDefault("-");



                        //出院31天内再住院计划
                        obj.setlinfo.days_rinp_flag_31 = "1";
                        if (!obj.setlinfo.days_rinp_pup_31.IsNullOrEmpty())
                        {
                            obj.setlinfo.days_rinp_flag_31 = "2";
                        }
                        //主诊医师姓名
                        obj.setlinfo.chfpdr_name = dr["chfpdr_name"].ToString();
                        //主诊医师代码
                        obj.setlinfo.chfpdr_code = dr["chfpdr_code"].ToString();
                        obj.setlinfo.chfpdr_code_std = dr["chfpdr_code_std"].ToString().EmptyStringDefault("-");

                        //责任护士代码
                        obj.setlinfo.resp_nurs_code = EmpNationalStaManage.Instance[basicEmpNo].Code;
                        //责任护士名称
                        obj.setlinfo.resp_nurs_name = EmpNationalStaManage.Instance[basicEmpNo].Name;
                        //责任护士代码(标准)
                        obj.setlinfo.resp_nurs_code_std = EmpNationalStaManage.Instance[basicEmpNo].Code;
                        //结算开始日期
                        obj.setlinfo.setl_begn_date = obj.setlinfo.adm_time;
                        //结算结束日期
                        obj.setlinfo.setl_end_date = obj.setlinfo.dscg_time;

                        //个人自费
                        obj.setlinfo.psn_selfpay = "";
                        //个人自付
                        obj.setlinfo.psn_ownpay = "";
                        //账户支付
                        obj.setlinfo.acct_pay = "";
                        //现金支付
                        obj.setlinfo.psn_cashpay = "";

                        //医疗付费方式
                        obj.setlinfo.hi_paymtd = "";
                        // Payment-method and handling-organisation fields are sent empty on both
                        // rebuild paths.
                        obj.setlinfo.hsorg_code = "";
                        obj.setlinfo.hsorg = "";
                        obj.setlinfo.hsorg_opter_code = "";
                        obj.setlinfo.hsorg_opter = "";
                        obj.setlinfo.medins_fill_dept = "医保科";
                        obj.setlinfo.medins_fill_psn = "张三";

                        /*********************处理,诊断信息***************************/
                        obj.diseinfo = new List<settlelist4101_diseinfo>();
                        //诊断信息
                        if (diseinfo?.Rows.Count > 0)
                        {
                            // Each reshaped record diagnosis becomes one item. Its code and name
                            // are replaced by the SYBCode and SYBName that ICDMatchedManage maps
                            // from the record's ICD code. Type, condition and flags are copied as
                            // reshaped above.
                            for (int i = 0; i < diseinfo.Rows.Count; i++)
                            {
                                settlelist4101_diseinfo item = new settlelist4101_diseinfo();
                                //诊断类别
                                item.diag_type = diseinfo.Rows[i]["diag_type"].ToString();
                                //诊断代码
                                item.diag_code = ICDMatchedManage.Instance[CodeEnum.IcdCode, diseinfo.Rows[i]["diag_code"].ToString()].SYBCode;
                                //诊断名
                                item.diag_name = ICDMatchedManage.Instance[CodeEnum.IcdCode, diseinfo.Rows[i]["diag_code"].ToString()].SYBName;
                                //入院病情
                                item.adm_cond_type = diseinfo.Rows[i]["adm_cond_type"].ToString();
                                //是否主诊断
                                item.maindiag_flag = diseinfo.Rows[i]["maindiag_flag"].ToString();
                                //中医诊断标志
                                item.tcm_dise_flag = diseinfo.Rows[i]["tcm_dise_flag"].ToString();
                                obj.diseinfo.Add(item);
                            }
                        }
                        else
                        {
                            //病案中无诊断时,取HIS的诊断
                            settlelist4101_diseinfo _temp = new settlelist4101_diseinfo();
                            _temp.diag_type = "1";//主诊断
                            _temp.diag_code = ICDMatchedManage.Instance[CodeEnum.IcdCode, dr["p_jbbm"].ToString()].SYBCode;
                            _temp.diag_name = ICDMatchedManage.Instance[CodeEnum.IcdCode, dr["p_jbbm"].ToString()].SYBName;
                            if (dr["p_bqsm"].ToString().IsNullOrEmpty())
                                _temp.adm_cond_type = "1";
                            else
                                _temp.adm_cond_type = "4";
                            _temp.maindiag_flag = "1";
                            _temp.tcm_dise_flag = "0";
                            obj.diseinfo.Add(_temp);
                            // The fallback main diagnosis also overwrites the code and text set
                            // earlier from the outpatient diagnosis, so both fields match
                            // diseinfo[0].
                            obj.setlinfo.wm_dise_code = _temp.diag_code;
                            obj.setlinfo.otp_wm_dise = _temp.diag_name;
                            // A second diagnosis is added only when P_CYZD is non-empty and
                            // differs from p_jbbm, so one code is never listed twice. The fallback
                            // yields one or two items.
                            if (!dr["P_CYZD"].ToString().IsNullOrEmpty() && dr["P_CYZD"].ToString() != dr["p_jbbm"].ToString())
                            {
                                _temp = new settlelist4101_diseinfo();
                                _temp.diag_type = "2";//其他诊断
                                _temp.diag_code = ICDMatchedManage.Instance[CodeEnum.IcdCode, dr["P_CYZD"].ToString()].SYBCode;
                                _temp.diag_name = ICDMatchedManage.Instance[CodeEnum.IcdCode, dr["P_CYZD"].ToString()].SYBName;
                                if (dr["p_bqsm"].ToString().IsNullOrEmpty())
                                    _temp.adm_cond_type = "1";
                                else
                                    _temp.adm_cond_type = "4";
                                _temp.maindiag_flag = "0";
                                _temp.tcm_dise_flag = "0";
                                obj.diseinfo.Add(_temp);
                            }
                        }
                        // Count of whichever list was built. For example, a record with a main and
                        // two other diagnoses gives "3".
                        obj.setlinfo.diag_code_cnt = obj.diseinfo.Count.ToString();
                        /*********************处理,项目信息***************************/
                        obj.iteminfo = new List<settlelist4101_iteminfo>();
                        // Settlement items are built per invoice category. Rows are sorted by
                        // invcate, and ToTable(true, …) yields each distinct invcate once.
                        if (dt_ChargeInfo.Rows.Count > 0)
                        {
                            var dv_t = dt_ChargeInfo.DefaultView;
                            dv_t.Sort = "invcate asc";
                            dt_ChargeInfo = dv_t.ToTable();
                            var dt_ChargeItem_Cate = dv_t.ToTable(true, new string[] { "invcate" });

                            for (int i = 0; i < dt_ChargeItem_Cate.Rows.Count; i++)
                            {
                                var dv_pp = dt_ChargeInfo.DefaultView;
                                // The filter is rebuilt for each category on the sorted copy's
                                // DefaultView, and it replaces the previous category's filter.
                                dv_pp.RowFilter = $"invcate ='{dt_ChargeItem_Cate.Rows[i]["invcate"]?.ToString()}'";
                                var tab_pp = dv_pp.ToTable();
                                // amt is the category's summed total column in double text, such
                                // as totals 10 and 2.5 giving "12.5".
                                object total_pp = tab_pp.Compute("sum(total)", null);
                                settlelist4101_iteminfo item = new settlelist4101_iteminfo();
                                item.med_chrgitm = ConvertTochrgitm(dt_ChargeItem_Cate.Rows[i]["invcate"].ToString());
                                item.amt = Convert.ToDouble(total_pp).ToString();
                                // Each row's typename picks the class its total goes to: "甲", then
                                // "乙", then "自费", otherwise other. Each match assigns rather than
                                // adds, so when one category has several rows of a class, the last
                                // row's total is kept.
                                for (int j = 0; j < tab_pp.Rows.Count; j++)
                                {
                                    if (tab_pp.Rows[j]["typename"].ToString().Contains("甲"))
                                    {
                                        item.claa_sumfee = tab_pp.Rows[j]["total"].ToString();
                                    }
                                    else if (tab_pp.Rows[j]["typename"].ToString().Contains("乙"))
                                    {
                                        item.clab_amt = tab_pp.Rows[j]["total"].ToString();
                                    }
                                    else if (tab_pp.Rows[j]["typename"].ToString().Contains("自费"))
                                    {
                                        item.fulamt_ownpay_amt = tab_pp.Rows[j]["total"].ToString();
                                    }
                                    else
                                        item.oth_amt = tab_pp.Rows[j]["total"].ToString();
                                }
                                // Empty classes are set to "0" so that the decimal sums in the
                                // merge below can parse every value.
                                if (string.IsNullOrEmpty(item.claa_sumfee)) item.claa_sumfee = "0";
                                if (string.IsNullOrEmpty(item.clab_amt)) item.clab_amt = "0";
                                if (string.IsNullOrEmpty(item.fulamt_ownpay_amt)) item.fulamt_ownpay_amt = "0";
                                if (string.IsNullOrEmpty(item.oth_amt)) item.oth_amt = "0";

                                obj.iteminfo.Add(item);
                            }
                            //项目筛选去重
                            var all = obj.iteminfo.GroupBy(c => new { c.med_chrgitm })
                                                    .Select(qq => new settlelist4101_iteminfo()
                                                    {
                                                        med_chrgitm = qq.Key.med_chrgitm,
                                                        amt = qq.Sum(itm => Convert.ToDecimal(itm.amt)).ToString(),
                                                        claa_sumfee = qq.Sum(itm => Convert.ToDecimal(itm.claa_sumfee)).ToString(),
                                                        clab_amt = qq.Sum(itm => Convert.ToDecimal(itm.clab_amt)).ToString(),
                                                        fulamt_ownpay_amt = qq.Sum(itm => Convert.ToDecimal(itm.fulamt_ownpay_amt)).ToString(),
                                                        oth_amt = qq.Sum(itm => Convert.ToDecimal(itm.oth_amt)).ToString()
                                                    });
                            obj.iteminfo = all.ToList();
                        }
                        /*********************处理,手术信息***************************/
                        //手术信息
                        if (oprninfo.Rows.Count > 0)
                        {
                            obj.oprninfo = new List<settlelist4101_oprninfo>();
                            //直接从病历读取
                            var date = ParseOprnDate(dr["registerid_chr"].ToString());
                            for (int i = 0; i < oprninfo.Rows.Count; i++)
                            {
                                // Empty operation slots from the reshaped table are skipped, so
                                // the count below includes only slots that had a code.
                                if (oprninfo.Rows[i]["oprn_oprt_code"].ToString().IsNullOrEmpty()) continue;
                                settlelist4101_oprninfo item = new settlelist4101_oprninfo();

                                // Failures for one operation are logged without stopping the loop.
                                // The item is still added below with whatever fields were set
                                // before the error.
                                try
                                {
                                    //麻醉方式
                                    string strAnstType = oprninfo.Rows[i]["anst_way"].ToString();
                                    if (!string.IsNullOrEmpty(strAnstType))
                                        item.anst_way = YBDictManage.GetInstance.getItemFromName("ANST_MTD_CODE", strAnstType).Code;
                                    
                                    item.oprn_oprt_type = oprninfo.Rows[i]["oprn_oprt_type"].ToString();
                                    item.oprn_oprt_name = oprninfo.Rows[i]["oprn_oprt_name"].ToString();
                                    // The record's operation code is replaced by the SYBCode that
                                    // ICDMatchedManage maps for operation codes.
                                    item.oprn_oprt_code = ICDMatchedManage.Instance[CodeEnum.OprnCode, oprninfo.Rows[i]["oprn_oprt_code"].ToString()].SYBCode;
                                    // A parseable operation date is reformatted as "yyyy-MM-dd
                                    // HH:mm:ss". Text that cannot be parsed leaves oprn_oprt_date
                                    // unset.
                                    if (DateTime.TryParse(oprninfo.Rows[i]["oprn_oprt_date"].ToString(), out DateTime dateTime))
                                        item.oprn_oprt_date = dateTime.ToString("yyyy-MM-dd HH:mm:ss");

                                    // When record times were found, the start and end come from
                                    // the record, the anaesthesia times are copied only if an
                                    // anaesthesia way exists, and the operation date is replaced
                                    // by the record's start time.
                                    if (date != null)
                                    {
                                        //病历中的手术开始时间
                                        item.oprn_oprt_begn_date = date.str手术开始时间;
                                        item.oprn_oprt_end_date = date.str手术结束时间;
                                        if (!string.IsNullOrEmpty(item.anst_way))
                                        {
                                            item.anst_begn_date = date.str麻醉开始时间;
                                            item.anst_end_date = date.str麻醉结束时间;
                                        }
                                        item.oprn_oprt_date = date.str手术开始时间;
                                    }
                                    else
                                    {
                                        //病历中的手术开始时间
                                        item.oprn_oprt_begn_date = oprninfo.Rows[i]["oprn_oprt_begn_date"].ToString();
                                        item.oprn_oprt_end_date = oprninfo.Rows[i]["oprn_oprt_begn_date"].ToString();
                                        if (!string.IsNullOrEmpty(item.anst_way))
                                        {
                                            item.anst_begn_date = oprninfo.Rows[i]["anst_begn_date"].ToString();
                                            item.anst_end_date = oprninfo.Rows[i]["anst_end_date"].ToString();
                                        }
                                    }
                                    
                                    // When the row has a declaration time and the start is still
                                    // empty, the operation date is used for both start and end.
                                    if (!dr["dcla_time"].ToString().IsNullOrEmpty())
                                    {
                                        if (item.oprn_oprt_begn_date.IsNullOrEmpty())
                                        {
                                            item.oprn_oprt_begn_date = item.oprn_oprt_date;
                                            item.oprn_oprt_end_date = item.oprn_oprt_date;
                                        }
                                    }

                                    item.oper_dr_name = oprninfo.Rows[i]["oper_dr_name"].ToString();
                                    // Operators are found by exact name against lastname_vchr in
                                    // the shared staff view. The first match gives empno_chr as
                                    // the code, and a non-empty nationalcode_chr as the standard
                                    // code.
                                    DataView dv = dtEmp.DefaultView;
                                    dv.RowFilter = $"lastname_vchr = '{oprninfo.Rows[i]["oper_dr_name"].ToString()}'";
                                    if (dv?.ToTable()?.Rows.Count > 0)
                                    {
                                        item.oper_dr_code = dv.ToTable().Rows[0]["empno_chr"].ToString();
                                        if (!dv.ToTable().Rows[0]["nationalcode_chr"].ToString().IsNullOrEmpty())
                                            item.oper_dr_code_std = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                                    }

                                    item.anst_dr_name = oprninfo.Rows[i]["anst_dr_name"].ToString();
                                    // The anaesthetist is looked up the same way. This RowFilter
                                    // replaces the operator filter on the same shared view.
                                    DataView dv_1 = dtEmp.DefaultView;
                                    dv_1.RowFilter = $"lastname_vchr = '{oprninfo.Rows[i]["anst_dr_name"].ToString()}'";
                                    if (dv_1?.ToTable()?.Rows.Count > 0)
                                    {
                                        item.anst_dr_code = dv_1.ToTable().Rows[0]["empno_chr"].ToString();
                                        if (!dv_1.ToTable().Rows[0]["nationalcode_chr"].ToString().IsNullOrEmpty())
                                            item.anst_dr_code_std = dv_1.ToTable().Rows[0]["nationalcode_chr"].ToString();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    new clsLogText().LogError(ex.Message + Environment.NewLine + ex.StackTrace);
                                }
                                obj.oprninfo.Add(item);
                            }
                            // Counts the items added, including any whose inner try failed part
                            // way.
                            obj.setlinfo.oprn_oprt_code_cnt = obj.oprninfo.Count.ToString();
                        }
                        /*********************ICU使用信息***************************/
                        if (icuinfo.Rows.Count > 0 && !icuinfo.Rows[0]["scs_cutd_ward_type"].ToString().IsNullOrEmpty())
                        {
                            obj.icuinfo = new List<settlelist4101_icuinfo>();
                            for (int i = 0; i < icuinfo.Rows.Count; i++)
                            {
                                settlelist4101_icuinfo item = new settlelist4101_icuinfo();
                                item.scs_cutd_ward_type = icuinfo.Rows[i]["scs_cutd_ward_type"].ToString();
                                item.scs_cutd_inpool_time = icuinfo.Rows[i]["scs_cutd_inpool_time"].ToString();
                                item.scs_cutd_exit_time = icuinfo.Rows[i]["scs_cutd_exit_time"].ToString();
                                item.scs_cutd_sum_dura = icuinfo.Rows[i]["scs_cutd_sum_dura"].ToString();
                                // A row is kept only if it has a ward type and an entry time that
                                // is neither empty nor "-".
                                if (!string.IsNullOrEmpty(item.scs_cutd_ward_type) &&
                                    !string.IsNullOrEmpty(item.scs_cutd_inpool_time) && 
                                    item.scs_cutd_inpool_time != "-")
                                {
                                    obj.icuinfo.Add(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        DataTable dt_ChargeItem;
                        // Outpatient and other rows use charge details fetched with an empty
                        // biz_sn and mode 1. These feed the item list, and no nursing sums are
                        // built.
                        objDomain.m_lngGetChargeInfo(dr["registerid_chr"].ToString(), "", 1, out dt_ChargeItem);
                        /*************************顶层字段***********************/
                        obj.setlinfo = new settlelist4101_setlinfo();
                        obj.setlinfo.mdtrt_sn = dr["mdtrt_id"].ToString();
                        //就诊机构名称
                        obj.setlinfo.fixmedins_name = ybInterface.GetOrganName();
                        //就诊机构编码
                        obj.setlinfo.fixmedins_code = ybInterface.GetApplicationCode();
                        //是否是省直医保正式环境
                        if (ybEnum == YBClassEnum.ShengFenvelioYiBao)
                        {
                            obj.setlinfo.fixmedins_code = "990243";
                        }
                        //医院等级
                        obj.setlinfo.hi_setl_lv = "2";
                        //个人编号
                        obj.setlinfo.hi_no = dr["hi_no"].ToString();
                        //病历号
                        obj.setlinfo.medcasno = "-";
                        if (!dr["dcla_time"].ToString().IsNullOrEmpty())
                            obj.setlinfo.dcla_time = Convert.ToDateTime(dr["dcla_time"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");//操作时间
                        else
                            obj.setlinfo.dcla_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//操作时间
                        //患者姓名
                        obj.setlinfo.psn_name = dr["psn_name"].ToString();
                        //性别处理
                        //dictionarytermruncate_bas
                        if (dr["gend"].ToString() == "男")
                            obj.setlinfo.gend = "1";
                        else if (dr["gend"].ToString() == "女")
                            obj.setlinfo.gend = "2";
                        else
                            obj.setlinfo.gend = "0";
                        //出生日期
                        obj.setlinfo.brdy = Convert.ToDateTime(dr["brdy"].ToString()).ToString("yyyy-MM-dd");
                        //年龄
                        if (dr["AGE"].ToString().Contains("岁"))
                            obj.setlinfo.age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                        else
                            obj.setlinfo.nwb_age = dr["AGE"].ToString().Substring(0, dr["AGE"].ToString().Length - 1);
                        //国家编码
                        obj.setlinfo.ntly = "CHN";
                        //民族
                        obj.setlinfo.naty = ConvertTontly(dr["naty"].ToString());
                        //证件类型
                        obj.setlinfo.patn_cert_type = "01";
                        //证件号码
                        obj.setlinfo.certno = dr["certno"].ToString();
                        //职业
                        obj.setlinfo.prfs = ConvertToPRFS(dr["prfs"].ToString());
                        //地址的处理
                        if (!dr["curr_addr"].ToString().IsNullOrEmpty())
                            obj.setlinfo.curr_addr = dr["curr_addr"].ToString();
                        else
                            obj.setlinfo.curr_addr = "-";
                        obj.setlinfo.curr_addr_provcode = "-";
                        obj.setlinfo.curr_addr_rdgncode = "-";
                        obj.setlinfo.curr_addr_cotycode = "-";
                        //单位
                        obj.setlinfo.emp_name = dr["emp_name"].ToString().EmptyStringDefault("-");
                        //单位地址
                        obj.setlinfo.emp_addr = dr["emp_addr"].ToString().EmptyStringDefault("-"); ;
                        //单位电话
                        obj.setlinfo.emp_tel = dr["emp_tel"].ToString().EmptyStringDefault("-"); ;
                        //单位邮编
                        obj.setlinfo.poscode = dr["poscode"].ToString().EmptyStringDefault("-"); ;
                        //联系人
                        obj.setlinfo.coner_name = dr["coner_name"].ToString().EmptyStringDefault("-"); ;
                        //联系人关系
                        obj.setlinfo.patn_rlts = ConvertToPATN(dr["patn_rlts"].ToString());
                        //联系人地址
                        obj.setlinfo.coner_addr = dr["coner_addr"].ToString().EmptyStringDefault("-"); ;
                        //联系人电话
                        obj.setlinfo.coner_tel = dr["coner_tel"].ToString().EmptyStringDefault("-"); ;

                        //医疗付款方式
                        //是否是职工医疗，城镇职工基本医疗保险
                        if (dr["hi_type"].ToString().Contains("职工"))
                            obj.setlinfo.hi_type = "310";
                        else if (dr["hi_type"].ToString().Contains("居民"))
                            obj.setlinfo.hi_type = "390";
                        else
                            obj.setlinfo.hi_type = "999";
                        //参保地
                        obj.setlinfo.insuplc = dr["insuplc"].ToString().EmptyStringDefault("-");
                        //单病种
                        obj.setlinfo.sp_psn_type = "0";
                        //新生儿注入类型
                        obj.setlinfo.nwb_adm_type = "";
                        //新生儿出生体重
                        obj.setlinfo.nwb_bir_wt = "";
                        //新生儿入院体重
                        obj.setlinfo.nwb_adm_wt = "";

                        //门诊特殊病分类
                        //yltclb：'1':普通门诊,'5':普小门诊,'4':慢特门诊,'0':住院
                        DataView dv = dtDept.DefaultView;
                        // Same department lookup as on the inpatient path, falling back to "A02".
                        // No department caption is assigned on this path.
                        dv.RowFilter = $"akf001 = '{dr["adm_caty"].ToString()}'";
                        string str_admcaty = string.Empty;
                        if (dv.ToTable().Rows.Count > 0 && !dv.ToTable().Rows[0]["nationalcode_chr"].ToString().IsNullOrEmpty())
                            str_admcaty = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                        if (string.IsNullOrEmpty(str_admcaty))
                            str_admcaty = "A02";

                        // Only yltclb "4" fills the special-disease department and visit date,
                        // which reuses the admission time. Every other value sends both fields
                        // empty.
                        if (dr["yltclb"].ToString() == "4")
                        {
                            obj.setlinfo.opsp_diag_caty = str_admcaty;
                            obj.setlinfo.opsp_mdtrt_date = dr["adm_time"].ToString();
                        }
                        else
                        {
                            obj.setlinfo.opsp_diag_caty = "";
                            obj.setlinfo.opsp_mdtrt_date = "";
                        }
                        // Non-inpatient settlements are marked "0" here, against "1" on the
                        // inpatient path.
                        obj.setlinfo.ipt_med_type = "0";

                        //入院途径
                        obj.setlinfo.adm_way = "-";
                        //治疗类别
                        obj.setlinfo.trt_type = dr["trt_type"].ToString();
                        //入院时间
                        obj.setlinfo.adm_time = dr["adm_time"].ToString();
                        //入院科室
                        obj.setlinfo.adm_caty = str_admcaty;
                        // All six referral department fields are sent empty, as on the inpatient
                        // path.
                        obj.setlinfo.refldept_dept = "";
                        obj.setlinfo.refldept_dept1 = "";
                        obj.setlinfo.refldept_dept2 = "";
                        obj.setlinfo.refldept_dept3 = "";
                        obj.setlinfo.refldept_dept4 = "";
                        obj.setlinfo.refldept_dept5 = "";
                        //出院时间
                        if (!dr["dscg_time"].ToString().IsNullOrEmpty())
                            obj.setlinfo.dscg_time = dr["dscg_time"].ToString();
                        else
                        {
                            //his不传出院时间时为 "*"
                            obj.setlinfo.dscg_time = "*";
                        }
                        //出院科室
                        dv = dtDept.DefaultView;
                        // Discharge department lookup, with the same "A02" fallback as admission.
                        dv.RowFilter = $"akf001 = '{dr["dscg_caty"].ToString()}'";
                        string str_dscgcaty = string.Empty;
                        if (dv.ToTable().Rows.Count > 0 && !dv.ToTable().Rows[0]["nationalcode_chr"].ToString().IsNullOrEmpty())
                            str_dscgcaty = dv.ToTable().Rows[0]["nationalcode_chr"].ToString();
                        if (string.IsNullOrEmpty(str_dscgcaty))
                            str_dscgcaty = "A02";
                        obj.setlinfo.dscg_caty = str_dscgcaty;
                        //实际住院天数
                        obj.setlinfo.act_ipt_days = "0";
                        //门诊诊断
                        obj.setlinfo.otp_wm_dise = dr["mzdiagnose_vchr"].ToString();
                        // Unlike the inpatient path, there is no p_cyzd fallback: an unmatched
                        // outpatient diagnosis goes straight to "-".
                        objDomain.m_lngGetICD10(dr["mzdiagnose_vchr"].ToString(), out string strWmDiseaCode);
                        strWmDiseaCode = strWmDiseaCode.EmptyStringDefault("-");
                        obj.setlinfo.wm_dise_code = strWmDiseaCode;

                        obj.setlinfo.otp_tcm_dise = "";
                        obj.setlinfo.tcm_dise_code = "";
                        // No diagnosis or operation lists are built on this path, so both counts
                        // are sent empty.
                        obj.setlinfo.diag_code_cnt = "";
                        obj.setlinfo.oprn_oprt_code_cnt = "";
                        //机械通气时长
                        //机械通气、持续性植物状态、昏迷
                        obj.setlinfo.vent_used_dura = "";
                        obj.setlinfo.pwcry_bfadm_coma_dura = "";
                        obj.setlinfo.pwcry_afadm_coma_dura = "";
                        //输血
                        obj.setlinfo.bld_cat = "";
                        obj.setlinfo.bld_amt = "";
                        obj.setlinfo.bld_unt = "";
                        //特级护理天数？
                        obj.setlinfo.spga_nurscare_days = "0";
                        //一级护理天数？
                        obj.setlinfo.lv1_nurscare_days = "0";
                        //二级护理天数？
                        obj.setlinfo.scd_nurscare_days = "0";
                        //三级护理天数？
                        obj.setlinfo.lv3_nurscare_days = "0";
                        //出院状态
                        obj.setlinfo.dscg_way = "";
                        //转入医院编号/名称
                        obj.setlinfo.acp_medins_name = "";
                        //转诊关联协议代码
                        obj.setlinfo.acp_optins_code = "";
                        //费用发票号码
                        obj.setlinfo.bill_code =dr["bill_code"].ToString().EmptyStringDefault("-");
                        // bill_no repeats bill_code with the same "-" fallback.
                        obj.setlinfo.bill_no = dr["bill_code"].ToString().EmptyStringDefault("-");
                        //交易流水号
                        obj.setlinfo.biz_sn = dr["biz_sn"].ToString().EmptyStringDefault("-");

                        //出院31天内再住院计划
                        obj.setlinfo.days_rinp_flag_31 = "0";
                        obj.setlinfo.days_rinp_pup_31 = "";
                        //主诊医师姓名
                        obj.setlinfo.chfpdr_name = dr["chfpdr_name"].ToString();
                        //主诊医师代码
                        obj.setlinfo.chfpdr_code = dr["chfpdr_code"].ToString();
                        obj.setlinfo.chfpdr_code_std = dr["chfpdr_code_std"].ToString().EmptyStringDefault("-"); ;
                        //责任护士代码
                        obj.setlinfo.resp_nurs_code = "-";
                        //责任护士名称
                        obj.setlinfo.resp_nurs_name = "-";
                        //责任护士代码(标准)
                        obj.setlinfo.resp_nurs_code_std = dr["resp_nurs_code_std"].ToString().EmptyStringDefault("-"); ;
                        //结算开始日期
                        obj.setlinfo.setl_begn_date = "";
                        //结算结束日期
                        obj.setlinfo.setl_end_date = "";

                        //个人自费
                        obj.setlinfo.psn_selfpay = "";
                        //个人自付
                        obj.setlinfo.psn_ownpay = "";
                        //账户支付
                        obj.setlinfo.acct_pay = "";
                        //现金支付
                        obj.setlinfo.psn_cashpay = "";

                        //医疗付费方式
                        obj.setlinfo.hi_paymtd = "";
                        obj.setlinfo.hsorg_code = "";
                        obj.setlinfo.hsorg = "";
                        obj.setlinfo.hsorg_opter_code = "";
                        obj.setlinfo.hsorg_opter = "";
                        // The filling department and person come from the global login info of the
                        // current session. An empty department name falls back to "-".
                        obj.setlinfo.medins_fill_dept = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strdepartmentName.EmptyStringDefault("-");
                        obj.setlinfo.medins_fill_psn = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                        /*****************药品/项目数据***************************/
                        obj.iteminfo = new List<settlelist4101_iteminfo>();
                        // Items are grouped by invcate exactly as on the inpatient path. This path
                        // has no merge by med_chrgitm, so two categories mapping to the same code
                        // produce two items.
                        if (dt_ChargeItem.Rows.Count > 0)
                        {
                            var dv_t = dt_ChargeItem.DefaultView;
                            dv_t.Sort = "invcate asc";
                            dt_ChargeItem = dv_t.ToTable();
                            var dt_ChargeItem_Cate = dv_t.ToTable(true, new string[] { "invcate" });

                            for (int i = 0; i < dt_ChargeItem_Cate.Rows.Count; i++)
                            {
                                // Each category sets a new RowFilter on the sorted copy's view,
                                // replacing the previous one.
                                var dv_pp = dt_ChargeItem.DefaultView;
                                dv_pp.RowFilter = $"invcate ='{dt_ChargeItem_Cate.Rows[i]["invcate"]?.ToString()}'";
                                var tab_pp = dv_pp.ToTable();
                                object total_pp = tab_pp.Compute("sum(total)", null);
                                settlelist4101_iteminfo item = new settlelist4101_iteminfo();
                                item.med_chrgitm = ConvertTochrgitm(dt_ChargeItem_Cate.Rows[i]["invcate"].ToString());
                                item.amt = Convert.ToDouble(total_pp).ToString();
                                for (int j = 0; j < tab_pp.Rows.Count; j++)
                                {
                                    // Same class assignment as the inpatient path: each match
                                    // overwrites, and unmatched typenames go to oth_amt.
                                    if (tab_pp.Rows[j]["typename"].ToString().Contains("甲"))
                                    {
                                        item.claa_sumfee = tab_pp.Rows[j]["total"].ToString();
                                    }
                                    else if (tab_pp.Rows[j]["typename"].ToString().Contains("乙"))
                                    {
                                        item.clab_amt = tab_pp.Rows[j]["total"].ToString();
                                    }
                                    else if (tab_pp.Rows[j]["typename"].ToString().Contains("自费"))
                                    {
                                        item.fulamt_ownpay_amt = tab_pp.Rows[j]["total"].ToString();
                                    }
                                    else
                                        item.oth_amt = tab_pp.Rows[j]["total"].ToString();
                                }
                                // Empty classes are sent as "0".
                                if (string.IsNullOrEmpty(item.claa_sumfee)) item.claa_sumfee = "0";
                                if (string.IsNullOrEmpty(item.clab_amt)) item.clab_amt = "0";
                                if (string.IsNullOrEmpty(item.fulamt_ownpay_amt)) item.fulamt_ownpay_amt = "0";
                                if (string.IsNullOrEmpty(item.oth_amt)) item.oth_amt = "0";

                                obj.iteminfo.Add(item);
                            }
                        }
                        /*****************药品/项目数据***************************/
                    }
                }
                //2.输出action
                if (printAction != null)
                {
                    // With a print callback, the payload only goes to that callback. Nothing is
                    // sent or saved, and the method falls through to return 1.
                    printAction(obj, dr);
                }
                else
                {
                    //4101a接口
                    ResponseYBApiData<ResponseApi4101_Vo> rss = ybInterface.Excute<settlelist4101_vo, ResponseApi4101_Vo>(obj);
                    if (rss.infcode != 0)
                    {
                        //保存失败信息
                        objDomain.m_lngSaveSetlInfoFail(rss.err_msg, dr["setl_id"].ToString());
                        actionError(obj, rss);
                        return -1;
                    }
                    else
                    {
                        // On success the returned settlement list id is saved against setl_id and
                        // 1 is returned.
                        objDomain.m_lngSaveSetlInfo(rss.output.data.setl_list_id, dr["setl_id"].ToString());
                        return 1;
                    }
                }
            }
            catch(Exception ex)
            {
                // The catch calls actionError with a null payload, so callers must allow a null
                // first argument. The second argument is the message joined to the stack trace.
                new clsLogText().LogError(ex);
                actionError?.Invoke(null, ex.Message + ex.StackTrace);
                return -1;
            }
            // Reached only after the print callback branch; the send branch returns on its own.
            return 1;
        }
        //ConvertToPRFS
        private string ConvertToPRFS(string msg)
        {
            // Occupation text maps to a code by the first matching test. Empty text gives "90", as
            // does text matching no test.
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
            else//其他
                return "90";
        }

        //ConvertToPATN
        private string ConvertToPATN(string msg)
        {
            string val = string.Empty;
            // Empty relationship text gives "01". Later tests run in order and the first match
            // wins, so "子女" gives "20" and "父母" gives "51".
            if (string.IsNullOrEmpty(msg))
                val = "01";//本人
            else
            {
                if (msg.Contains("夫") || msg.Contains("妻") || msg.Contains("配偶"))
                {
                    val = "10"; //配偶
                }
                else if (msg.Contains("子"))
                {
                    val = "20"; //子
                }
                else if (msg.Contains("女"))
                {
                    val = "30";//女
                }
                else if (msg.Contains("孙"))
                {
                    val = "40";//孙
                }
                else if (msg.Contains("父"))
                {
                    val = "51";//父
                }
                else if (msg.Contains("母"))
                {
                    val = "52";//母
                }
                else if (msg.Contains("姐夫"))
                {
                    val = "76";//姐夫
                }
                else if (msg.Contains("姐"))
                {
                    val = "75";//姐
                }
                else if (msg.Contains("兄"))
                {
                    val = "71";//兄
                }
                else if (msg.Contains("弟媳"))
                {
                    val = "74";//弟媳
                }
                else if (msg.Contains("弟"))
                {
                    val = "73";//弟
                }
                else if (msg.Contains("妹夫"))
                {
                    val = "78";//妹夫
                }
                else if (msg.Contains("妹"))
                {
                    val = "77";//妹
                }
                else
                    val = "80";//其他
            }
            return val;
        }

        //ConvertTontly
        private string ConvertTontly(string msg)
        {
            // Any ethnicity text matching no test keeps "1". The text must not be null, because
            // Contains would throw; callers pass DataRow ToString results.
            string val = "1";
            // "土家" is tested before "土", so "土家族" gives "15" and "土族" gives "30".
            if (msg.Contains("土家"))
            {
                val = "15";
            }
            else if (msg.Contains("土"))
            {
                val = "30";
            }
            else if (msg.Contains("门巴"))
            {
                val = "54";
            }
            else if (msg.Contains("水"))
            {
                val = "25";
            }
            else if (msg.Contains("毛南"))
            {
                val = "36";
            }
            else if (msg.Contains("布依"))
            {
                val = "9";
            }
            else if (msg.Contains("东乡"))
            {
                val = "26";
            }
            else if (msg.Contains("仡佬"))
            {
                val = "37";
            }
            else if (msg.Contains("白"))
            {
                val = "14";
            }
            else if (msg.Contains("回"))
            {
                val = "3";
            }
            else if (msg.Contains("佤"))
            {
                val = "21";
            }
            else if (msg.Contains("壮"))
            {
                val = "8";
            }
            else if (msg.Contains("羌"))
            {
                val = "33";
            }
            else if (msg.Contains("苗"))
            {
                val = "6";
            }
            else if (msg.Contains("侗"))
            {
                val = "12";
            }
            else if (msg.Contains("高山"))
            {
                val = "23";
            }
            else if (msg.Contains("维吾尔"))
            {
                val = "5";
            }
            else if (msg.Contains("傣"))
            {
                val = "18";
            }
            else if (msg.Contains("蒙古"))
            {
                val = "2";
            }
            return val;
        }
        //ConvertTochrgitm
        private string ConvertTochrgitm(string msg)
        {
            // The invoice category maps to a charge code by the first matching substring, and
            // anything unmatched gives "14". Test order decides overlaps: "手术治疗" gives "05"
            // because "治疗" is tested before "手术".
            string val = "14";
            if (msg.Contains("床位"))
            {
                val = "01";
            }
            else if (msg.Contains("诊察")|| msg.Contains("诊查"))
            {
                val = "02";
            }
            else if (msg.Contains("检查"))
            {
                val = "03";
            }
            else if (msg.Contains("化验"))
            {
                val = "04";
            }
            else if (msg.Contains("治疗"))
            {
                val = "05";
            }
            else if (msg.Contains("手术"))
            {
                val = "06";
            }
            else if (msg.Contains("护理"))
            {
                val = "07";
            }
            else if (msg.Contains("材料"))
            {
                val = "08";
            }
            else if (msg.Contains("西药"))
            {
                val = "09";
            }
            else if (msg.Contains("中成"))
            {
                val = "11";
            }
            else if (msg.Contains("中"))
            {
                val = "10";
            }
            else if (msg.Contains("诊疗"))
            {
                val = "12";
            }
            else if (msg.Contains("挂号"))
            {
                val = "13";
            }
            return val;
        }

        //m_lstBlockBASY
        private List<EmrBlockDataItem> m_lstBlockBASY(string registerId)
        {
            List<EmrBlockDataItem> lst = new List<EmrBlockDataItem>();
            //查看这个人的所有病历里面有没有手术记录模板
            //手术记录（ID 4230）（ID 4645）
            DataTable dtb;
            objDomain.m_lngCaseDataByCaseId("000000004230", registerId, out dtb);
            if (dtb == null || dtb.Rows.Count == 0)
            {
                objDomain.m_lngCaseDataByCaseId("000000004645", registerId, out dtb);
            }
            if (dtb?.Rows.Count > 0)
            {
                DataRow[] rows = dtb.Select("status_int=1");
                if (rows.Count() > 0)
                {
                    string xaml = rows[0]["casexaml"].ToString();
                }
            }
            return lst;
        }

        //ParseOprnDate
        private OprnDataItem ParseOprnDate(string registerId)
        {
            // Searches saved records of case id "000000004127" first, then "000000003394". Within
            // each, the first record with status_int 1 is tried first, then every record in table
            // order. The first record whose parsed start time is non-empty is returned. If nothing
            // qualifies or an exception is logged, the result is null.
            try
            {
                List<EmrBlockDataItem> lst = null;
                //查看这个人的所有病历里面有没有手术记录模板,优先取有效的记录
                //手术记录（ID 4127）（ID 3394）
                DataTable dtb;
                objDomain.m_lngCaseDataByCaseId("000000004127", registerId, out dtb);
                if (dtb?.Rows.Count > 0)
                {
                    DataRow[] rows = dtb.Select("status_int=1");
                    if (rows.Count() > 0)
                    {
                        string xaml = rows[0]["casexaml"].ToString();
                        // The record's casexaml text is parsed into blocks by CompressionHelper.
                        // Only the start time decides whether this record is accepted; its end and
                        // anaesthesia times may still be empty.
                        lst = CompressionHelper.ParseBlocks(xaml);
                        var obj = ParseOprnDate(lst);
                        if (!string.IsNullOrEmpty(obj.str手术开始时间))
                            return obj;
                    }
                    // The full scan also revisits the active record tried above, which cannot
                    // change the outcome.
                    for (int i = 0; i < dtb?.Rows.Count; i++)
                    {
                        string xaml = dtb.Rows[i]["casexaml"].ToString();
                        lst = CompressionHelper.ParseBlocks(xaml);
                        var obj = ParseOprnDate(lst);
                        if (!string.IsNullOrEmpty(obj.str手术开始时间))
                            return obj;
                    }
                }
                // Reached only when no record of the first case id yielded a start time. The same
                // active-first, then all-records order is repeated.
                objDomain.m_lngCaseDataByCaseId("000000003394", registerId, out dtb);
                if (dtb?.Rows.Count > 0)
                {
                    DataRow[] rows = dtb.Select("status_int=1");
                    if (rows.Count() > 0)
                    {
                        string xaml = rows[0]["casexaml"].ToString();
                        lst = CompressionHelper.ParseBlocks(xaml);
                        var obj = ParseOprnDate(lst);
                        if (!string.IsNullOrEmpty(obj.str手术开始时间))
                            return obj;
                    }
                    for (int i = 0; i < dtb?.Rows.Count; i++)
                    {
                        string xaml = dtb.Rows[i]["casexaml"].ToString();
                        lst = CompressionHelper.ParseBlocks(xaml);
                        var obj = ParseOprnDate(lst);
                        if (!string.IsNullOrEmpty(obj.str手术开始时间))
                            return obj;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any failure in fetching or parsing records is logged, and null is returned. The
                // caller then falls back to the row-based operation dates.
                new clsLogText().LogError(ex.Message + ex.StackTrace);
            }
            return null;
        }
        //ParseOprnDate
        private OprnDataItem ParseOprnDate(List<EmrBlockDataItem> emrBlocks)
        {
            // Each of the four block ids fills one time: operation start, operation end,
            // anaesthesia start and anaesthesia end. Only the first block with that id is read,
            // and only when its value is non-empty.
            OprnDataItem obj = new OprnDataItem();
            var temps = emrBlocks.Where(p => p.BlockId == "000000005216").ToList();
            if (temps.Count > 0 && !string.IsNullOrEmpty(temps[0].Value))
            {
                try
                {
                    // The value is parsed with Convert.ToDateTime and reformatted as "yyyy-MM-dd
                    // HH:mm:ss". Unparseable text is swallowed and leaves the field unset.
                    obj.str手术开始时间 = Convert.ToDateTime(temps[0].Value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch { };
            }
            temps = emrBlocks.Where(p => p.BlockId == "000000001963").ToList();
            if (temps.Count > 0 && !string.IsNullOrEmpty(temps[0].Value))
            {
                try
                {
                    obj.str手术结束时间 = Convert.ToDateTime(temps[0].Value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch { };
            }
            temps = emrBlocks.Where(p => p.BlockId == "000000005913").ToList();
            if (temps.Count > 0 && !string.IsNullOrEmpty(temps[0].Value))
            {
                try
                {
                    obj.str麻醉开始时间 = Convert.ToDateTime(temps[0].Value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch { };
            }
            temps = emrBlocks.Where(p => p.BlockId == "000000005914").ToList();
            if (temps.Count > 0 && !string.IsNullOrEmpty(temps[0].Value))
            {
                try
                {
                    obj.str麻醉结束时间 = Convert.ToDateTime(temps[0].Value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch { };
            }
            // Always returns an object, possibly with every field unset. The caller checks the
            // start time to decide whether to use it.
            return obj;
        }
    }
}
