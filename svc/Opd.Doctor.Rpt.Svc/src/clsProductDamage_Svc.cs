using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Reflection;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Svc
{
    /// <summary>
    /// 业务层：伤害监测卡 (t_injury_card_his，列名即 clsINJURY_CARD_HISVO 的字段名) 的查询、导出，与发热门诊病人 (病历体温) 的查询
    /// 调用者: Opd.Doctor.Rpt.Gui (clsDcl_InjuryCardManage，接口 Inf_clsProductDamageSelect_Svc)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsProductDamageSelect_Svc : clsMiddleTierBase
    {
        // 卡片 c 与填报医生 e、其科室 d
        private const string c_strCardSql = @"select c.*, e.lastname_vchr, d.deptid_chr, d.deptname_vchr
                                                 from t_injury_card_his c
                                                 left join t_bse_employee e on e.empid_chr = c.createid and e.hjalririaid_chr = c.hjalririaid_chr
                                                 left join (select empid_chr, hjalririaid_chr, min(deptid_chr) as deptid_chr from t_bse_deptemp group by empid_chr, hjalririaid_chr) x
                                                        on x.empid_chr = c.createid and x.hjalririaid_chr = c.hjalririaid_chr
                                                 left join t_bse_deptdesc d on d.deptid_chr = x.deptid_chr and d.hjalririaid_chr = x.hjalririaid_chr
                                                where c.hjalririaid_chr = ?";

        /// <summary>填卡日期在 [开始日, 结束日] 内 (界面给的短日期，空为不限)</summary>
        private static string s_strDateScope(string p_strDateStart, string p_strDateEnd, List<object> p_lstValue)
        {
            if (string.IsNullOrEmpty(p_strDateStart) || string.IsNullOrEmpty(p_strDateEnd))
                return "";
            p_lstValue.Add(DateTime.Parse(p_strDateStart).Date);
            p_lstValue.Add(DateTime.Parse(p_strDateEnd).Date.AddDays(1));
            return " and c.tm_create >= ? and c.tm_create < ?";
        }

        /// <summary>
        /// 查询损伤登记病历：填卡日期、科室、填报医生、地址、年龄段 (-1 为不限)、姓名，空为不限
        /// </summary>
        [AutoComplete]
        public long m_lngQueryInjuryCard(string p_strDateSatrt, string p_strDateEnd, string p_strDeptID, string p_strDoctorID, string p_strAddress, int p_intStartAge, int p_intEndAge,
            string p_strPatientName, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = c_strCardSql + s_strDateScope(p_strDateSatrt, p_strDateEnd, lstValue);
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                strSql += " and exists (select 1 from t_bse_deptemp y where y.empid_chr = c.createid and y.hjalririaid_chr = c.hjalririaid_chr and y.deptid_chr = ?)";
                lstValue.Add(p_strDeptID);
            }
            if (!string.IsNullOrEmpty(p_strDoctorID))
            {
                strSql += " and c.createid = ?";
                lstValue.Add(p_strDoctorID);
            }
            if (!string.IsNullOrEmpty(p_strAddress))
            {
                strSql += " and c.nm_street like ?";
                lstValue.Add("%" + p_strAddress + "%");
            }
            if (!string.IsNullOrEmpty(p_strPatientName))
            {
                strSql += " and c.nm_case like ?";
                lstValue.Add("%" + p_strPatientName + "%");
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by c.tm_create", out p_dtResult, lstValue.ToArray());
            if (lngRes > 0 && p_intStartAge >= 0 && p_intEndAge >= 0)
            {
                // 年龄记为文本 (如 "35岁")：取其开头的数字
                foreach (DataRow dr in p_dtResult.Select())
                {
                    string strAge = dr["num_age"].ToString().Trim();
                    int intLen = 0;
                    while (intLen < strAge.Length && char.IsDigit(strAge[intLen]))
                        intLen++;
                    int intAge;
                    if (!int.TryParse(strAge.Substring(0, intLen), out intAge) || intAge < p_intStartAge || intAge > p_intEndAge)
                        dr.Delete();
                }
                p_dtResult.AcceptChanges();
            }
            return lngRes;
        }

        /// <summary>
        /// 一张卡片的全部内容
        /// </summary>
        [AutoComplete]
        public long m_lngQueryInjuryCardDetailByCardID(string p_strCardID, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strCardSql + " and c.id_card = ?", out p_dtResult, p_strHjalririaID, p_strCardID);
        }

        /// <summary>
        /// 查询未上报伤害病历 (状态 0：未上报、未导出、未删除)：填卡日期、姓名、报告医生姓名，空为不限
        /// </summary>
        [AutoComplete]
        public long m_lngQueryUnReportInjury(string p_strDateSatrt, string p_strDateEnd, string p_strPatientName, string p_strDoctorName, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = @"select c.id_card, c.no_card, c.nm_case, c.dd_sex, c.his_age, c.tm_see, c.note_diagnose, c.nm_create, c.tm_create
                                from t_injury_card_his c
                               where c.hjalririaid_chr = ? and coalesce(c.status_int, 0) = 0" + s_strDateScope(p_strDateSatrt, p_strDateEnd, lstValue);
            if (!string.IsNullOrEmpty(p_strPatientName))
            {
                strSql += " and c.nm_case like ?";
                lstValue.Add("%" + p_strPatientName + "%");
            }
            if (!string.IsNullOrEmpty(p_strDoctorName))
            {
                strSql += " and c.nm_create like ?";
                lstValue.Add("%" + p_strDoctorName + "%");
            }
            return clsParameterSqlTool.s_lngQuery(strSql + " order by c.tm_create", out p_dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 一张卡片读入 VO (字段 m_xxxYYY 取列 yyy)；p_blnIsChecked 为 false 时不带审核信息
        /// </summary>
        [AutoComplete]
        public long m_lngQuerySingleRecordByCardIDToVO(string p_strCardID, bool p_blnIsChecked, string p_strHjalririaID, out clsINJURY_CARD_HISVO p_objInjuryCardVO)
        {
            p_objInjuryCardVO = null;
            DataTable dtResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select * from t_injury_card_his where id_card = ? and hjalririaid_chr = ?", out dtResult, p_strCardID, p_strHjalririaID);
            if (lngRes <= 0 || dtResult.Rows.Count == 0)
                return lngRes;
            p_objInjuryCardVO = new clsINJURY_CARD_HISVO();
            foreach (FieldInfo objField in typeof(clsINJURY_CARD_HISVO).GetFields())
            {
                string strColumn = objField.Name.Substring(objField.Name.IndexOf('_', 0) + 1);
                strColumn = strColumn.Substring(strColumn.StartsWith("str") || strColumn.StartsWith("int") ? 3 : 2).ToLower();
                if (!dtResult.Columns.Contains(strColumn) || dtResult.Rows[0][strColumn] == DBNull.Value)
                    continue;
                if (!p_blnIsChecked && (strColumn == "dd_audit" || strColumn == "nm_audit" || strColumn == "auditid" || strColumn == "tm_audit"))
                    continue;
                object objValue = dtResult.Rows[0][strColumn];
                objField.SetValue(p_objInjuryCardVO, objField.FieldType == typeof(string) ? objValue.ToString() : Convert.ChangeType(objValue, objField.FieldType));
            }
            return lngRes;
        }

        /// <summary>
        /// 导出数据：卡片 (id 以逗号分隔) 的上报列，按导出表头的次序 (主键名称 ... 审核状态)
        /// </summary>
        [AutoComplete]
        public long m_lngQueryExportDataByIDCard(string p_strIDCard, string p_strHjalririaID, out DataTable p_dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            List<string> lstMark = new List<string>();
            foreach (string strID in (p_strIDCard ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                lstMark.Add("?");
                lstValue.Add(strID.Trim());
            }
            if (lstMark.Count == 0)
                lstMark.Add("null");
            return clsParameterSqlTool.s_lngQuery(@"select id_card, id_his, no_hos, no_card, nm_case, dd_sex, dt_birth, num_age, no_tel, dd_street, nm_street, no_idcard, dd_census, dd_education,
                                                           dd_worktype, nm_school, tm_injury, tm_see, dd_injury_why, ot_injury_why, dd_injury_site, ot_injury_site, dd_injury_do, ot_injury_do,
                                                           dd_injury_intend, ot_injury_intend, dd_alcohol, dd_injury_type, ot_injury_type, dd_injury_body, dd_injury_inner, ot_injury_inner,
                                                           dd_injury_severe, note_diagnose, dd_injury_result, ot_injury_result, nm_ijryproduct1, nm_ijryproduct1_type, dd_ijryproduct1,
                                                           ot_ijryproduct1, nm_ijryproduct2, nm_ijryproduct2_type, dd_ijryproduct2, ot_ijryproduct2, dds_typicalcase, nm_create, tm_create,
                                                           nm_update, tm_update, dd_transmit, dd_audit
                                                      from t_injury_card_his where hjalririaid_chr = ? and id_card in (" + string.Join(", ", lstMark.ToArray()) + ") order by tm_create",
                out p_dtResult, lstValue.ToArray());
        }

        /// <summary>
        /// 发热门诊病历信息：日期内体温不低于 temperature_chr 的门诊病历 (病人 d、诊疗卡 b)，列为上报格式的代码；listFormat 为界面的 (条件, 值) 对
        /// </summary>
        [AutoComplete]
        public long m_lngFeverPatient(string p_strFromDat, string p_strToDat, string p_strHjalririaID, string p_strHjalririaCode, string p_strHjalririaName, List<string[]> listFormat,
            double temperature_chr, out DataTable p_dtResult)
        {
            return m_lngFeverQuery(@"select ? as p900, ? as p6891, b.patientcardid_chr as p7502, c.recorddate_dat as p7506, c.casehisid_chr as p7000, d.lastname_vchr as p4,
                                            d.sex_chr as p5, d.birth_dat as p6, d.idcard_chr as p13, d.homeaddress_vchr as p801, d.homephone_vchr as p802, c.diagmain_vchr as p7507,
                                            c.diag_vchr as p281, c.temperature_chr
                                       from t_opr_outpatientcasehis c", p_strFromDat, p_strToDat, p_strHjalririaID, p_strHjalririaCode, p_strHjalririaName, listFormat, temperature_chr, out p_dtResult);
        }

        /// <summary>
        /// 发热诊疗处方记录：同样病历的处方明细 (处方号、药品、频率、次剂量、单位)
        /// </summary>
        [AutoComplete]
        public long m_lngFeverPatientCF(string p_strFromDat, string p_strToDat, string p_strHjalririaID, string p_strHjalririaCode, string p_strHjalririaName, List<string[]> listFormat,
            double temperature_chr, out DataTable p_dtResult)
        {
            return m_lngFeverQuery(@"select ? as p900, ? as p6891, b.patientcardid_chr as p7502, c.casehisid_chr as p7000, d.lastname_vchr as p4, a.outpatrecipeid_chr as p7800,
                                            l.itemid_chr as p7805, l.itemname_vchr as p7806, l.freqid_chr as p7815, l.dosage_dec as p7817, l.dosageunit_chr as p7818, c.temperature_chr
                                       from t_opr_outpatientcasehis c
                                       join t_opr_outpatientrecipe a on a.casehisid_chr = c.casehisid_chr and a.hjalririaid_chr = c.hjalririaid_chr
                                       join t_opr_outpatientpwmrecipede l on l.outpatrecipeid_chr = a.outpatrecipeid_chr and l.hjalririaid_chr = a.hjalririaid_chr",
                p_strFromDat, p_strToDat, p_strHjalririaID, p_strHjalririaCode, p_strHjalririaName, listFormat, temperature_chr, out p_dtResult);
        }

        private long m_lngFeverQuery(string p_strSelect, string p_strFromDat, string p_strToDat, string p_strHjalririaID, string p_strHjalririaCode, string p_strHjalririaName,
            List<string[]> listFormat, double temperature_chr, out DataTable p_dtResult)
        {
            List<object> lstValue = new List<object> { p_strHjalririaCode, p_strHjalririaName, p_strHjalririaID, p_strFromDat, p_strToDat };
            string strSql = p_strSelect + @"
                                       left join t_bse_patient d on d.patientid_chr = c.patientid_chr and d.hjalririaid_chr = c.hjalririaid_chr
                                       left join t_bse_patientcard b on b.patientid_chr = c.patientid_chr and b.hjalririaid_chr = c.hjalririaid_chr
                                      where c.hjalririaid_chr = ? and c.temperature_chr is not null
                                        and c.recorddate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
            foreach (string[] arrFormat in listFormat ?? new List<string[]>())
            {
                strSql += arrFormat[0] + " ";
                lstValue.Add(arrFormat[1]);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(strSql + " order by c.recorddate_dat", out p_dtResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                // 体温记为文本：取不到数的、低于界限的不算发热
                foreach (DataRow dr in p_dtResult.Select())
                {
                    double dblTemperature;
                    if (!double.TryParse(dr["temperature_chr"].ToString().Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dblTemperature)
                        || dblTemperature < temperature_chr)
                        dr.Delete();
                }
                p_dtResult.AcceptChanges();
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 业务层：伤害监测卡的审核上报与删除
    /// 调用者: Opd.Doctor.Rpt.Gui (clsDcl_InjuryCardManage，接口 Inf_clsProductDamage_Svc)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsProductDamage_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// updateType 1：预审核通过，卡片记为已上报 (状态 1) 并记下修改人、审核人；2：预审核不合格，卡片删除 (状态 -1)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateInfo(clsINJURY_CARD_HISVO VO, int updateType, string p_strHjalririaID)
        {
            if (updateType == 1)
                return clsParameterSqlTool.s_lngExecute(@"update t_injury_card_his set status_int = 1, dd_audit = '1', updateid = ?, nm_update = ?, tm_update = ?, auditid = ?, nm_audit = ?, tm_audit = ?
                                                           where id_card = ? and hjalririaid_chr = ?",
                    VO.m_strUPDATEID, VO.m_strNM_UPDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), VO.m_strAUDITID, VO.m_strNM_UPDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), VO.m_strID_CARD, p_strHjalririaID);
            if (updateType == 2)
                return clsParameterSqlTool.s_lngExecute("update t_injury_card_his set status_int = -1, updateid = ?, nm_update = ?, tm_update = ? where id_card = ? and hjalririaid_chr = ?",
                    VO.m_strUPDATEID, VO.m_strNM_UPDATE, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), VO.m_strID_CARD, p_strHjalririaID);
            return -1;
        }
    }
}
