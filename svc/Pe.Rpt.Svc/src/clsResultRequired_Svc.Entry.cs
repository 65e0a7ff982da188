using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Rpt.Svc
{
    /// <summary>
    /// 体检结果录入(327 clsDcl_ResultInput)的保存: 项目结果与小结、登记状态, 未录项目取默认值, 疾病记录, 组合的送检验与收费标记
    /// </summary>
    public partial class clsResultRequired_Svc
    {
        /// <summary>
        /// 小结: 体检人该组合该类型的(有则改)
        /// </summary>
        private static long s_lngSaveSummary(clsPESummary_VO p_objSummary, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_summary set itemrecord_chr = ?, deptid_chr = ?, type_int = ? where regno_chr = ? and itemcode_vchr = ? and hjalririaid_chr = ?",
                out lngAffected, p_objSummary.m_strItemRecord, p_objSummary.m_strDeptID, p_objSummary.m_intType, p_objSummary.m_strRegNo, p_objSummary.m_strItemCode, p_strHjalririaID);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_summary (regno_chr, itemcode_vchr, hjalririaid_chr, deptid_chr, itemrecord_chr, type_int) values (?, ?, ?, ?, ?, ?)",
                    p_objSummary.m_strRegNo, p_objSummary.m_strItemCode, p_strHjalririaID, p_objSummary.m_strDeptID, p_objSummary.m_strItemRecord, p_objSummary.m_intType);
            }
            return lngRes;
        }

        /// <summary>
        /// 登记状态: 登记的组合都已有结果为 2(结果已全), 否则 1
        /// </summary>
        private long m_lngUpdateRegisterStatus(string p_strRegNo, string p_strHjalririaID, out int p_intStatus)
        {
            p_intStatus = new clsResultInput().lngFullReportFlag(p_strRegNo, p_strHjalririaID) > 0 ? 2 : 1;
            return clsParameterSqlTool.s_lngExecute("update t_pe_register set regstatus_int = ? where regno_chr = ? and hjalririaid_chr = ? and regstatus_int < 3",
                p_intStatus, p_strRegNo, p_strHjalririaID);
        }

        /// <summary>
        /// 保存医生录入的项目结果(结果医生为 strEmpid)与组合的小结(有小结时), 再按结果是否全出置登记状态(Status)
        /// </summary>
        [AutoComplete]
        public long m_lngSave(string RegNo, List<clsPEItemResult_VO> ItemResult_VO, clsPESummary_VO objSummary, string strEmpid, out int Status, string p_strHjalririaID)
        {
            Status = 0;
            foreach (clsPEItemResult_VO objItem in ItemResult_VO)
            {
                objItem.ResultDoctID = string.IsNullOrEmpty(objItem.ResultDoctID) ? strEmpid : objItem.ResultDoctID;
            }
            long lngRes = m_lngUpdateLisResult(RegNo, new ArrayList(ItemResult_VO), p_strHjalririaID);
            if (lngRes > 0 && objSummary != null && !string.IsNullOrEmpty(objSummary.m_strItemCode))
            {
                objSummary.m_strRegNo = RegNo;
                lngRes = s_lngSaveSummary(objSummary, p_strHjalririaID);
            }
            return lngRes <= 0 ? lngRes : m_lngUpdateRegisterStatus(RegNo, p_strHjalririaID, out Status);
        }

        /// <summary>
        /// 自动保存: 体检人登记的组合中尚无结果的项目记为其默认值(常见结果中正常的, 或参考结果), 结果医生为 DoctorID; 无默认值的项目不记
        /// </summary>
        [AutoComplete]
        public long m_lngAutoSave(string RegNo, string DoctorID, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select p.itemcode_vchr, ge.itemid_chr, ge.disporder_int, g.deptid_chr, i.reflower_vchr, i.refupper_vchr
  from t_pe_patientitem p
  join t_pe_itemgroup g on g.groupcode_chr = p.itemcode_vchr and g.hjalririaid_chr = p.hjalririaid_chr
  join t_pe_itemgroup_entry ge on ge.groupcode_chr = p.itemcode_vchr and ge.hjalririaid_chr = p.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = ge.itemid_chr and i.hjalririaid_chr = ge.hjalririaid_chr
 where p.regno_chr = ? and p.hjalririaid_chr = ?
   and not exists (select 1 from t_pe_record d join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
                    where d.regno_chr = p.regno_chr and d.hjalririaid_chr = p.hjalririaid_chr and e.itemid_chr = ge.itemid_chr and nvl(e.result_vchr, ' ') <> ' ')",
                out dtbResult, RegNo, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            clsResultInput objInput = new clsResultInput();
            ArrayList arlItem = new ArrayList();
            foreach (DataRow dr in dtbResult.Rows)
            {
                string strValue = objInput.m_mthGetProperValueByItemID(dr["itemid_chr"].ToString(), "");
                if (strValue != "")
                {
                    arlItem.Add(new clsPEItemResult_VO
                    {
                        GroupCode = dr["itemcode_vchr"].ToString(), ItemID = dr["itemid_chr"].ToString(), DeptID = dr["deptid_chr"].ToString(), Result = strValue,
                        RefLower = dr["reflower_vchr"].ToString(), RefUpper = dr["refupper_vchr"].ToString(), ResultDoctID = DoctorID,
                        Disporder = dr["disporder_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["disporder_int"])
                    });
                }
            }
            return arlItem.Count == 0 ? 1 : m_lngUpdateLisResult(RegNo, arlItem, p_strHjalririaID);
        }

        /// <summary>
        /// 疾病记录: 加入 p_CheckList 中未记的, 删去 p_UnChecklist 的
        /// </summary>
        [AutoComplete]
        public long m_lngSetDiseaseRecord(string strRegNo, List<clsPEDeaRecord_VO> p_CheckList, List<clsPEDeaRecord_VO> p_UnChecklist, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (clsPEDeaRecord_VO objDea in p_UnChecklist ?? new List<clsPEDeaRecord_VO>())
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_pe_dearecord where regno_chr = ? and deacode_vchr = ? and hjalririaid_chr = ?", strRegNo, objDea.m_strDeaCode, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            foreach (clsPEDeaRecord_VO objDea in p_CheckList ?? new List<clsPEDeaRecord_VO>())
            {
                lngRes = s_lngAddDisease(strRegNo, objDea.m_strDeaCode, objDea.m_strDeaName, objDea.Classcode, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 体检人的一个疾病(已记的不再记), 名称为空时取字典的
        /// </summary>
        private static long s_lngAddDisease(string p_strRegNo, string p_strDeaCode, string p_strDeaName, string p_strClassCode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_dearecord (regno_chr, deacode_vchr, hjalririaid_chr, deaname_vchr, classcode_chr)
select ?, d.deacode_vchr, d.hjalririaid_chr, nvl(?, d.deaname_vchr), ? from t_pe_disease d
 where d.deacode_vchr = ? and d.hjalririaid_chr = ?
   and not exists (select 1 from t_pe_dearecord a where a.regno_chr = ? and a.deacode_vchr = d.deacode_vchr and a.hjalririaid_chr = d.hjalririaid_chr)",
                p_strRegNo, string.IsNullOrEmpty(p_strDeaName) ? null : p_strDeaName, p_strClassCode, p_strDeaCode, p_strHjalririaID, p_strRegNo);
        }

        /// <summary>
        /// 保存组合的小结并记其疾病
        /// </summary>
        [AutoComplete]
        public long m_lngAutoUpdateSummaryAndDiseas(clsPESummary_VO objSumm, clsPEDeaRecord_VO[] objDeaArr, string p_strHjalririaID)
        {
            long lngRes = s_lngSaveSummary(objSumm, p_strHjalririaID);
            if (lngRes > 0 && objDeaArr != null)
            {
                lngRes = m_lngSetDiseaseRecord(objSumm.m_strRegNo, new List<clsPEDeaRecord_VO>(objDeaArr), null, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 记体检人的疾病(lstDisease 的编码), 每个组合的小结(类型 1)写为其疾病名称(以"；"相隔), 组合无疾病时不改其小结;
        /// p_intSrcFlag 记为疾病的来源(classcode_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveDiseaseAndAutoSummary(string strRegNo, Dictionary<string, string[]> dicGroupWithDisease, List<string> lstDisease, int p_intSrcFlag, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (string strDeaCode in lstDisease ?? new List<string>())
            {
                lngRes = s_lngAddDisease(strRegNo, strDeaCode, null, p_intSrcFlag.ToString(), p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            foreach (KeyValuePair<string, string[]> objGroup in dicGroupWithDisease ?? new Dictionary<string, string[]>())
            {
                if (objGroup.Value == null || objGroup.Value.Length == 0)
                {
                    continue;
                }
                List<object> lstValues = new List<object> { p_strHjalririaID };
                lstValues.AddRange(Array.ConvertAll(objGroup.Value, s => (object)s));
                DataTable dtbNames;
                lngRes = clsParameterSqlTool.s_lngQuery("select deaname_vchr from t_pe_disease where hjalririaid_chr = ? and deacode_vchr in ("
                    + string.Join(", ", Array.ConvertAll(objGroup.Value, s => "?")) + ") order by deacode_vchr", out dtbNames, lstValues.ToArray());
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                List<string> lstNames = new List<string>();
                foreach (DataRow dr in dtbNames.Rows)
                {
                    lstNames.Add(dr[0].ToString().Trim());
                }
                lngRes = s_lngSaveSummary(new clsPESummary_VO { m_intType = 1, m_strRegNo = strRegNo, m_strItemCode = objGroup.Key, m_strItemRecord = string.Join("；", lstNames.ToArray()) },
                    p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 组合的编码: 组合对象(clsPESection_VO)或编码本身
        /// </summary>
        private static string s_strGroupCode(object p_objGroup)
        {
            clsPESection_VO objSection = p_objGroup as clsPESection_VO;
            return objSection != null ? objSection.groupcode_chr : Convert.ToString(p_objGroup);
        }

        private static long s_lngSetGroupFlag(string p_strColumn, string p_strRegNo, ArrayList p_arlGroup, string p_strHjalririaID)
        {
            long lngRes = 1;
            foreach (object objGroup in p_arlGroup ?? new ArrayList())
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_patientitem set " + p_strColumn + " = 1 where regno_chr = ? and itemcode_vchr = ? and hjalririaid_chr = ?",
                    p_strRegNo, s_strGroupCode(objGroup), p_strHjalririaID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 组合已送检验(其检验申请已发)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateLisGroup(string RegNo, ArrayList GroupArr, string p_strHjalririaID)
        {
            return s_lngSetGroupFlag("lisflag_int", RegNo, GroupArr, p_strHjalririaID);
        }

        /// <summary>
        /// 组合已收费(objGroupArr 的组合; objAttach 为收费时的附加单据, 此处不另记)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePEChargeFlag(string RegNo, ArrayList objAttach, ArrayList objGroupArr, string p_strHjalririaID)
        {
            return s_lngSetGroupFlag("chargeflag_int", RegNo, objGroupArr, p_strHjalririaID);
        }
    }
}
