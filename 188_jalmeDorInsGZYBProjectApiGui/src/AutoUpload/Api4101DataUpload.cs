/*
 * Builds and uploads the 4101 settlement list for each settlement row in a time range. GetData
 * loads the rows into dtResult through objSvc. The batch UploadData then passes each row to the
 * per-row overload, so GetData must run first. For one row, the per-row overload chains the 1101,
 * 5260, 5201 and 5202 insurance queries, using the person number from 1101 in the later three. It
 * assembles a RequestApi4101_Vo from their answers and the row, then either hands it to a print
 * callback or submits it and saves the upload status. Any failed call ends the row with -1, and
 * the batch stops at the first failed row.
 */
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public class Api4101DataUpload : IAutoUpload
    {
        /// <summary>
        /// Prefix of every progress and empty-data message sent to the batch callback.
        /// </summary>
        public string Title { get; set; } = "4101-医疗保障基金结算清单信息上传";
        clsDcl_AutoUpload objSvc = new clsDcl_AutoUpload();
        /// <summary>
        /// Shared between the two entry points: replaced by GetData's out parameter and read row by
        /// row by the batch UploadData.
        /// </summary>
        internal DataTable dtResult;
        public long GetData(string begintime, string endtime)
        {
            // Returns whatever objSvc reports for the query; dtResult is overwritten even when the
            // previous batch was not uploaded.
            return objSvc.m_lngGet4101MainRecord(begintime, endtime, out dtResult);
        }
        /// <summary>
        /// 进度条展示
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public long UploadData(Action<int, int, string> action)
        {
            #region 验证
            // When GetData produced nothing to upload, the callback gets zero for both counts and
            // the batch still reports success (1), so callers cannot tell this case apart from a
            // full upload by the return value.
            if ((dtResult).IsNullOrEmpty())
            {
                action(0, 0, Title + "无数据"); return 1;
            }
            #endregion

            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                //进度条展示
                action(dtResult.Rows.Count, i + 1, $"{Title}正在上传  {i + 1}/{dtResult.Rows.Count}");

                DataRow dr = dtResult.Rows[i];

                // Uses the per-row overload with no id padding, no error callback and no print
                // callback. Each row is therefore really submitted, and failure details are not
                // reported to the caller.
                if (UploadData(false, dr, null, null) < 1)
                {
                    return -1;
                }

            }
            return 1;
        }




        /// <summary>
        /// 上传一条结算清单；printAction不为空时只生成清单交给打印
        /// </summary>
        /// <param name="IsOldYB"></param>
        /// <param name="dr"></param>
        /// <param name="actionError"></param>
        /// <param name="printAction"></param>
        /// <returns></returns>
        public long UploadData(bool IsOldYB, DataRow dr, Action<string> actionError, Action<RequestApi4101_Vo, DataRow> printAction)
        {
            // All insurance calls for this row go through this one provider instance, whose
            // mdtrtarea_admvs is also used later as the fallback region code.
            YBProjectApiProvider ybApiPro = new YBProjectApiProvider();
            RequestApi1101_Vo Api1101Request = new RequestApi1101_Vo();
            // Person lookup by the row's ID card number with certificate type "02"; the other
            // identity fields are sent empty.
            Api1101Request.data = new RequestApi1101_Data_Vo()
            {
                mdtrt_cert_type = "02",
                mdtrt_cert_no = dr["idcard"].ToString(),
                card_sn = "",
                certno = "",
                psn_cert_type = "",
                psn_name = "",
                //查询往前30天就诊记录
                begntime = DateTime.Parse(dr["chargetime"].ToString()).AddDays(-30).ToString("yyyy-MM-dd HH:mm:ss")
            };
            // The 1101 query window starts 30 days before the row's charge time, so chargetime
            // must be parseable by DateTime.Parse.
            var Api1101Response = ybApiPro.ExcuteList<RequestApi1101_Vo, ResponseApi1101_Vo>(Api1101Request, "");
            // A nonzero infcode means the service rejected the call; the message is prefixed with
            // the request's infno so the failing interface can be identified.
            if (Api1101Response.infcode != 0)
            {
                actionError?.Invoke(Api1101Request.infno + "接口出错：" + Api1101Response.err_msg);
                return -1;
            }

            // A response that is successful but empty is treated as a wrong ID card number, not as
            // a service error.
            if (Api1101Response.output == null || !Api1101Response.output.Any() || Api1101Response.output[0]==null)
            {
                actionError?.Invoke("医保返回的参保人员信息为空，请检查身份证号是否录入正确");
                return -1;
            }

            // Only the first returned person is used; its psn_no feeds the 5260, 5201 and 5202
            // requests, and its brdy is the birth-date fallback.
            var api1101 = Api1101Response.output[0].baseinfo;
            // When IsOldYB is true, mdtrt_id and setl_id are left-padded with zeros to 30
            // characters. The same padding is repeated for 5201, 5202 and the 5201 result filter
            // so all queries refer to one visit.
            RequestApi5260_Vo Api5260Request = new RequestApi5260_Vo()
            {
                data = new RequestApi5260_Data_Vo()
                {
                    mdtrt_id = ConvertOldYbString(IsOldYB, dr["mdtrt_id"].ToString(), 30),
                    psn_no = api1101.psn_no,
                    setl_id = ConvertOldYbString(IsOldYB, dr["setl_id"].ToString(), 30),
                }
            };

            var Api5260Response = ybApiPro.Excute<RequestApi5260_Vo, ResponseApi5260_Vo>(Api5260Request);
            if (Api5260Response.infcode != 0)
            {
                actionError?.Invoke(Api5260Request.infno + "调用医保接口出错：" + Api5260Response.err_msg);
                return -1;
            }

            // setlinfo from 5260 supplies most of the settlement list header, and its begintime
            // also starts the 5201 query window below.
            var api5260 = Api5260Response.output.setlinfo;

            #region 医保业务参保信息查询
            // Visit query from the 5260 settlement start up to the end of the current day,
            // filtered by the row's medical type.
            RequestApi5201_Vo Api5201Request = new RequestApi5201_Vo()
            {
                data = new RequestApi5201_data_Vo()
                {
                    mdtrt_id = ConvertOldYbString(IsOldYB, dr["mdtrt_id"].ToString(), 30),
                    psn_no= api1101.psn_no,
                    begntime= api5260.begintime,
                    endtime=DateTime.Now.ToString("yyyy-MM-dd 23:59:59"),
                    med_type = dr["med_type"].ToString(),
                }
            };

            var Api5201Response = ybApiPro.Excute<RequestApi5201_Vo, ResponseApi5201_Vo>(Api5201Request);
            if (Api5201Response.infcode != 0)
            {
                actionError?.Invoke(Api5201Request.infno + "调用医保接口出错：" + Api5201Response.err_msg);
                return -1;
            }

            // Picks the first returned visit whose mdtrt_id equals the id sent in the request,
            // ignoring any other visits in the window.
            var api5201 = Api5201Response.output.mdtrtinfo.Where(p => p.mdtrt_id == ConvertOldYbString(IsOldYB, dr["mdtrt_id"].ToString(), 30)).ToList()[0];
            #endregion

            #region  医保业务核算明细业务查询
            // Diagnosis and detail query for the same visit; its diseinfo drives both the
            // special-disease line and the diagnosis list below.
            RequestApi5202_Vo Api5202Request = new RequestApi5202_Vo()
            {
                data = new RequestApi5202_data_Vo()
                {
                    mdtrt_id = ConvertOldYbString(IsOldYB, dr["mdtrt_id"].ToString(), 30),
                    psn_no = api1101.psn_no
                }
            };

            var Api5202Response = ybApiPro.Excute<RequestApi5202_Vo, ResponseApi5202_Vo>(Api5202Request);
            if (Api5202Response.infcode != 0)
            {
                actionError?.Invoke(Api5202Request.infno + "调用医保接口出错：" + Api5202Response.err_msg);
                return -1;
            }
            #endregion

            #region 业务处理
            // The header is mostly copied from 5260, with some fields taken from 5201, 1101 or the
            // data row. Fields the code has no source for are sent as empty strings or fixed
            // codes.
            RequestApi4101_Vo requestApi4101_Vo = new RequestApi4101_Vo();
            requestApi4101_Vo.setlinfo = new RequestApi4101_setlinfo();
            requestApi4101_Vo.setlinfo.mdtrt_id = api5260.mdtrt_id;
            requestApi4101_Vo.setlinfo.setl_id = api5260.setl_id;
            requestApi4101_Vo.setlinfo.fixmedins_name = api5260.fixmedins_name;
            requestApi4101_Vo.setlinfo.fixmedins_code = api5260.fixmedins_code;
            requestApi4101_Vo.setlinfo.hi_setl_lv = api5260.hosp_live;
            requestApi4101_Vo.setlinfo.hi_no = api5260.psn_no;
            requestApi4101_Vo.setlinfo.medcasno = api5260.ipt_op_no;
            requestApi4101_Vo.setlinfo.dcla_time = DateTime.Now.ToString("yyyy-MM-dd");
            requestApi4101_Vo.setlinfo.psn_name = api5260.psn_name;
            requestApi4101_Vo.setlinfo.gend = api5260.gend;
            // Birth date comes from 5260 when present, otherwise from the 1101 person record.
            requestApi4101_Vo.setlinfo.brdy = string.IsNullOrEmpty(api5260.brdy) ? api1101.brdy : api5260.brdy;
            // Age may arrive with decimals; Convert.ToInt32 rounds to the nearest integer with
            // ties to even, so "35.6" becomes "36" and "34.5" becomes "34".
            requestApi4101_Vo.setlinfo.age = Convert.ToInt32(Convert.ToDouble(api5260.age)).ToString();
            // 民族
            requestApi4101_Vo.setlinfo.ntly = dr["naty"].ToString();
            requestApi4101_Vo.setlinfo.nwb_age = "";
            requestApi4101_Vo.setlinfo.naty = api5260.naty;
            requestApi4101_Vo.setlinfo.patn_cert_type = api5201.psn_cert_type;//参保人身份类型
            requestApi4101_Vo.setlinfo.certno = api5260.certno;
            // Occupation code is derived from free text in the row's occ column.
            requestApi4101_Vo.setlinfo.prfs = ConvertToPRFS(dr["occ"].ToString());
            requestApi4101_Vo.setlinfo.curr_addr = "";
            requestApi4101_Vo.setlinfo.emp_name = api5260.emp_name;
            requestApi4101_Vo.setlinfo.emp_addr = "";
            requestApi4101_Vo.setlinfo.emp_tel = "";
            requestApi4101_Vo.setlinfo.poscode = "";
            requestApi4101_Vo.setlinfo.coner_name = "";
            requestApi4101_Vo.setlinfo.patn_rlts = "97";
            requestApi4101_Vo.setlinfo.coner_addr = dr["addr"].ToString();
            //为空时，用”-“
            requestApi4101_Vo.setlinfo.coner_tel = string.IsNullOrWhiteSpace(dr["tel"].ToString())? "-":dr["tel"].ToString();
            requestApi4101_Vo.setlinfo.hi_type = api5260.insutype;
            // Region code comes from the visit's insurance agency and falls back to the provider's
            // visit-area code when that is blank.
            requestApi4101_Vo.setlinfo.insuplc = string.IsNullOrWhiteSpace(api5201.insu_optins) ? ybApiPro.mdtrtarea_admvs : api5201.insu_optins;//统筹区代码
            requestApi4101_Vo.setlinfo.sp_psn_type = "";
            requestApi4101_Vo.setlinfo.nwb_adm_type = "";
            requestApi4101_Vo.setlinfo.nwb_bir_wt = "";
            requestApi4101_Vo.setlinfo.nwb_adm_wt = "";
            requestApi4101_Vo.setlinfo.opsp_diag_caty = "";
            requestApi4101_Vo.setlinfo.opsp_mdtrt_date = "";
            requestApi4101_Vo.setlinfo.ipt_med_type = dr["med_type"].ToString();
            requestApi4101_Vo.setlinfo.adm_way = "";
            requestApi4101_Vo.setlinfo.trt_type = "";
            requestApi4101_Vo.setlinfo.adm_time = api5260.begintime;
            // Only the last 6 characters of the admission department code are sent.
            requestApi4101_Vo.setlinfo.adm_caty = ConvertSubString(api5201.adm_dept_codg, 6);
            requestApi4101_Vo.setlinfo.refldept_dept = "";
            requestApi4101_Vo.setlinfo.dscg_time = api5260.endtime;
            // When no discharge department is given, the admission department code is reused, cut
            // to its last 6 characters in the same way.
            requestApi4101_Vo.setlinfo.dscg_caty = string.IsNullOrWhiteSpace(api5201.dscg_dept_codg) ? ConvertSubString(api5201.adm_dept_codg, 6) : ConvertSubString(api5201.dscg_dept_codg, 6);
            // Inpatient days are computed from the 5201 visit times, not the 5260 settlement
            // times, so these strings must parse as dates.
            requestApi4101_Vo.setlinfo.act_ipt_days = UtilHelper.InPatDays(Convert.ToDateTime(api5201.begntime), Convert.ToDateTime(api5201.endtime)).ToString();
            requestApi4101_Vo.setlinfo.otp_wm_dise = "";
            requestApi4101_Vo.setlinfo.wm_dise_code = "";
            requestApi4101_Vo.setlinfo.otp_tcm_dise = "";
            requestApi4101_Vo.setlinfo.tcm_dise_code = "";
            requestApi4101_Vo.setlinfo.diag_code_cnt = "";
            requestApi4101_Vo.setlinfo.oprn_oprt_code_cnt = "";
            requestApi4101_Vo.setlinfo.vent_used_dura = "";
            requestApi4101_Vo.setlinfo.pwcry_bfadm_coma_dura = "";
            requestApi4101_Vo.setlinfo.pwcry_afadm_coma_dura = "";
            requestApi4101_Vo.setlinfo.bld_cat = "";
            requestApi4101_Vo.setlinfo.bld_amt = "";
            requestApi4101_Vo.setlinfo.bld_unt = "";
            requestApi4101_Vo.setlinfo.spga_nurscare_days = "";
            requestApi4101_Vo.setlinfo.lv1_nurscare_days = "";
            requestApi4101_Vo.setlinfo.scd_nurscare_days = "";
            requestApi4101_Vo.setlinfo.lv3_nurscare_days = "";
            requestApi4101_Vo.setlinfo.dscg_way = "";
            requestApi4101_Vo.setlinfo.acp_medins_name = "";
            requestApi4101_Vo.setlinfo.acp_optins_code = "";
            requestApi4101_Vo.setlinfo.bill_code = api5260.setl_id;
            requestApi4101_Vo.setlinfo.bill_no = api5260.setl_id;
            requestApi4101_Vo.setlinfo.biz_sn = api5260.mdtrt_id;
            requestApi4101_Vo.setlinfo.days_rinp_flag_31 = "";
            requestApi4101_Vo.setlinfo.days_rinp_pup_31 = "";
            // The attending doctor number from the row is looked up in EmpNationalStaManage. An
            // empty name falls back to the 5201 chief doctor name, and an empty code falls back to
            // the raw doctor number.
            var doctor = EmpNationalStaManage.Instance[dr["atddr_no"].ToString()].Name;
            requestApi4101_Vo.setlinfo.chfpdr_name = string.IsNullOrEmpty(doctor) ? api5201.chfpdr_name : doctor;
            var doctorCode = EmpNationalStaManage.Instance[dr["atddr_no"].ToString()].Code;
            requestApi4101_Vo.setlinfo.chfpdr_code = string.IsNullOrEmpty(doctorCode) ? dr["atddr_no"].ToString() : doctorCode;
            requestApi4101_Vo.setlinfo.setl_begn_date = api5260.begintime;
            requestApi4101_Vo.setlinfo.setl_end_date = api5260.endtime;
            requestApi4101_Vo.setlinfo.psn_selfpay = api5260.cash_payamt;
            requestApi4101_Vo.setlinfo.psn_ownpay = api5260.ownpay_amt;
            requestApi4101_Vo.setlinfo.acct_pay = api5260.acct_pay;
            requestApi4101_Vo.setlinfo.psn_cashpay = api5260.cash_payamt;
            requestApi4101_Vo.setlinfo.hi_paymtd = "1";
            requestApi4101_Vo.setlinfo.hsorg = "";
            requestApi4101_Vo.setlinfo.hsorg_opter = api5260.opter;
            requestApi4101_Vo.setlinfo.medins_fill_dept = "";
            requestApi4101_Vo.setlinfo.medins_fill_psn = "";
            // For this one registration number the discharge time set above from 5260 is replaced
            // with a fixed value.
            if (dr["registerid_chr"].ToString() == "100000379307")
            {
                requestApi4101_Vo.setlinfo.dscg_time = "2022-05-10";
            }
            //费用信息表
            //5260 支付方式代码	fund_pay_type 参照《YY_1101 统筹基金支付方式代码表》 支付方式固定传1
            requestApi4101_Vo.payinfo = new List<RequestApi4101_payinfo>();
            // One payment line per fund detail returned by 5260, copying its amount and payment
            // type unchanged.
            foreach (var p_payinfo in Api5260Response.output.funddetail)
            {
                RequestApi4101_payinfo info = new RequestApi4101_payinfo();
                info.fund_payamt = p_payinfo.fund_payamt;
                info.fund_pay_type = p_payinfo.fund_pay_type;
                requestApi4101_Vo.payinfo.Add(info);
            }
            requestApi4101_Vo.opspdiseinfo = new List<RequestApi4101_opspdiseinfo>();
            // Only medical type "14" gets a special-disease line and the opsp_* header fields; for
            // other types opspdiseinfo stays empty and those fields stay blank.
            if (dr["med_type"].ToString() == "14")
            {
                var line = new RequestApi4101_opspdiseinfo();
                // If 5202 returned no output or no diagnosis, diagn is null and the diagnosis is
                // rebuilt from the 5201 disease code, with its name looked up in the OPSP_DISE_CODE
                // dictionary.
                var diagn = Api5202Response.output?.diseinfo?.FirstOrDefault();
                if (diagn != null)
                {
                    line.diag_code = diagn.diag_code;
                    line.diag_name = diagn.diag_name;
                    // The operation fields are filled with "-" in both branches because this path
                    // has no operation data.
                    line.oprn_oprt_code = "-";
                    line.oprn_oprt_name = "-";
                    requestApi4101_Vo.opspdiseinfo.Add(line);
                }
                else
                {
                    line.diag_code = api5201.dise_codg;
                    line.diag_name = YBDictManage.GetInstance["OPSP_DISE_CODE", api5201.dise_codg].Name;

                    line.oprn_oprt_code = "-";
                    line.oprn_oprt_name = "-";
                    requestApi4101_Vo.opspdiseinfo.Add(line);
                }
                // Same department rule as dscg_caty: the discharge department if present,
                // otherwise the admission department, cut to 6 characters.
                requestApi4101_Vo.setlinfo.opsp_diag_caty = string.IsNullOrWhiteSpace(api5201.dscg_dept_codg) ? ConvertSubString(api5201.adm_dept_codg, 6) : ConvertSubString(api5201.dscg_dept_codg, 6);
                requestApi4101_Vo.setlinfo.opsp_mdtrt_date = api5201.begntime;
            }
            //诊断信息
            requestApi4101_Vo.diseinfo = new List<RequestApi4101_diseinfo>();
            // The special-patient table is rebuilt on every call and keyed by the row's
            // registerid_chr.
            var specDic = SpecPatientDic();
            // If 5202 returned no diagnosis list, diseinfo is submitted empty.
            if (Api5202Response.output?.diseinfo != null)
            {
                // For a listed registration number, a single main diagnosis from the table
                // replaces all 5202 diagnoses. Only the admission condition of the first 5202
                // entry is kept.
                if (specDic.ContainsKey(dr["registerid_chr"].ToString()))
                {
                    RequestApi4101_diseinfo rs = new RequestApi4101_diseinfo
                    {
                        maindiag_flag = "1",//主诊断标志
                        adm_cond_type = Api5202Response.output?.diseinfo.FirstOrDefault()?.adm_cond,
                        diag_type = "1",
                        diag_code = specDic[dr["registerid_chr"].ToString()].diag_code,
                        diag_name = specDic[dr["registerid_chr"].ToString()].diag_name,
                    };
                    requestApi4101_Vo.diseinfo.Add(rs);
                }
                else
                {
                    // Only 5202 entries flagged as main diagnoses are sent. For example, three
                    // flagged entries become flags "1", "0", "0" in their returned order, and no
                    // flagged entry leaves the list empty.
                    var maindiseinfo = Api5202Response.output?.diseinfo.Where(p => p.maindiag_flag == "1").ToList();
                    if (maindiseinfo.Count > 0)
                    {
                        for (int i = 0; i < maindiseinfo.Count; i++)
                        {
                            RequestApi4101_diseinfo rs = new RequestApi4101_diseinfo
                            {
                                maindiag_flag = i == 0 ? "1" : "0",//主诊断标志
                                adm_cond_type = maindiseinfo[i].adm_cond,
                                diag_type = "1",
                                diag_code = GetICD(maindiseinfo[i].diag_code),
                                diag_name = maindiseinfo[i].diag_name,
                            };
                            requestApi4101_Vo.diseinfo.Add(rs);
                        }
                    }
                }
            }
            //费用明细接口
            requestApi4101_Vo.iteminfo = new List<RequestApi4101_iteminfo>();
            // One item line per 5260 settlement detail, renaming the 5260 amount fields to their
            // 4101 counterparts.
            for (int i = 0; i < Api5260Response.output.setldetail.Count; i++)
            {
                var p_iteminfo = Api5260Response.output.setldetail[i];
                RequestApi4101_iteminfo info = new RequestApi4101_iteminfo();
                info.med_chrgitm = p_iteminfo.med_chrgitm_type;
                info.amt = p_iteminfo.item_sumamt;
                info.claa_sumfee = p_iteminfo.item_claa_amt;
                info.clab_amt = p_iteminfo.item_clab_amt;
                info.fulamt_ownpay_amt = p_iteminfo.item_ownpay_amt;
                info.oth_amt = p_iteminfo.item_oth_amt;
                requestApi4101_Vo.iteminfo.Add(info);
            }
            //手术操作信息
            requestApi4101_Vo.oprninfo = new List<RequestApi4101_oprninfo>();
            //ICU 监护病房
            requestApi4101_Vo.icuinfo = new List<RequestApi4101_icuinfo>();
            #endregion
            // With a print callback, the finished request and its row are handed over, and nothing
            // is submitted or saved. The method still returns 1.
            if (printAction != null)
            {
                printAction.Invoke(requestApi4101_Vo, dr);
            }
            else
            {
                // After a successful submit, the status is saved under the row's own setl_id and
                // mdtrt_id, not the padded ones. The save uses status "1" and the setl_list_id
                // returned by the service.
                var ResponseData = ybApiPro.Excute<RequestApi4101_Vo, ResponseApi4101_Vo>(requestApi4101_Vo);
                if (ResponseData.infcode != 0)
                {
                    actionError?.Invoke(requestApi4101_Vo.infno + "调用医保接口出错：" + ResponseData.err_msg);
                    return -1;
                }
                //更新医保4101状态
                objSvc.m_lngSaveUploadStatus4101(dr["setl_id"].ToString(), dr["mdtrt_id"].ToString(), "1", ResponseData.output?.data.setl_list_id, "");
            }
            return 1;
        }

        #region 私方法
        /// <summary>
        /// Blank text gives "90". Keywords are tested in a fixed order and the first match wins, so
        /// text containing both 学生 and 技术 gives "31". Text with no keyword also gives "90".
        /// </summary>
        string ConvertToPRFS(string msg)
        {
            if (string.IsNullOrWhiteSpace(msg)) return "90";
            if (msg.Contains("国家")) return "11";
            if (msg.Contains("事业")) return "17";
            if (msg.Contains("学生")) return "31";
            if (msg.Contains("军人")) return "37";
            if (msg.Contains("技术")) return "13";
            return "90";
        }

        /// <summary>
        /// 截取后N位
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        string ConvertSubString(string msg,int length)
        {
            // Keeps the last length characters, for example ("123456789", 6) gives "456789";
            // strings of length or shorter are returned unchanged.
            if (msg.Length>length)
            {
                return msg.Substring(msg.Length - length, length);
            }
            return msg;
        }

        /// <summary>
        /// With isOldYb, the id is left-padded with '0' to the given length, for example "12345" at
        /// length 30 becomes 25 zeros followed by "12345". Ids already that long, and all ids when
        /// the flag is false, are returned as given.
        /// </summary>
        string ConvertOldYbString(bool isOldYb,string id,int length)
        {
            if (isOldYb)
            {
                return id.PadLeft(length, '0');
            }
            return id;
        }

        /// <summary>
        /// Replaces five specific diagnosis codes with fixed substitutes before they are sent in
        /// diseinfo; every other code passes through unchanged.
        /// </summary>
        string GetICD(string p_icd)
        {
            string icd10 = p_icd;
            switch (p_icd)
            {
                case "I70.205":
                    icd10 = "I70.213";
                    break;
                case "I62.002":
                    icd10 = "I62.000";
                    break;
                case "J44.101":
                    icd10 = "J44.100";
                    break;
                case "A41.901":
                    icd10 = "A41.900";
                    break;
                case "A22.100x001":
                    icd10 = "A22.102+J17.0*";
                    break;
                default:
                    icd10 = p_icd;
                    break;
            }
            return icd10;
        }

        /// <summary>
        /// 特殊病人处理，按登记号替换主诊断
        /// </summary>
        /// <returns></returns>
        Dictionary<string, RequestApi4101_diseinfo> SpecPatientDic()
        {
            // Two registration numbers mapped to replacement main diagnoses; the caller reads only
            // diag_code and diag_name from these entries.
            Dictionary<string, RequestApi4101_diseinfo> dic = new Dictionary<string, RequestApi4101_diseinfo>()
            {
                { "100000428435",new RequestApi4101_diseinfo() {
                    diag_code="J98.414",
                    diag_name="肺部感染"
                } },
                { "100000423738",new RequestApi4101_diseinfo() {
                    diag_code="R57.100",
                    diag_name="低血容量性休克"
                } },
            };
            return dic;
        }

        #endregion
    }
}
