using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 病历文书之间的关系 (查询): 全部关系, 某病历文书 (A) 的关系, 及某次住院已写的 B 的份数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseRelationSvc : clsMiddleTierBase
    {
        internal static long s_lngGetRelations(string p_strHjalririaID, string p_strWhere, string p_strRegisterID, out clsCaseRelationVO[] p_objRelationArr, params object[] p_objValues)
        {
            List<object> lstValues = new List<object>();
            lstValues.Add(p_strRegisterID);
            lstValues.Add(p_strHjalririaID);
            lstValues.AddRange(p_objValues);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.caserelationid_chr, r.caseaid_chr, a.casename_vchr caseaname, r.casebid_chr, b.casename_vchr casebname, r.rel_int,
       (select count(*) from t_emr_case c where c.caseid_chr = r.casebid_chr and c.registerid_chr = ? and c.hjalririaid_chr = r.hjalririaid_chr and c.status_int = 1) casebcount
  from t_emr_caserelation r
  left join t_emr_casetemplate a on a.caseid_chr = r.caseaid_chr and a.hjalririaid_chr = r.hjalririaid_chr
  left join t_emr_casetemplate b on b.caseid_chr = r.casebid_chr and b.hjalririaid_chr = r.hjalririaid_chr
 where r.hjalririaid_chr = ? " + p_strWhere + " order by r.caseaid_chr, r.casebid_chr", out dtbValue, lstValues.ToArray());
            List<clsCaseRelationVO> lstRelation = new List<clsCaseRelationVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsCaseRelationVO objRelation = new clsCaseRelationVO();
                objRelation.m_strCaseRelationID = dr["caserelationid_chr"].ToString();
                objRelation.m_strCaseAID = dr["caseaid_chr"].ToString();
                objRelation.m_strCaseAName = dr["caseaname"].ToString();
                objRelation.m_strCaseBID = dr["casebid_chr"].ToString();
                objRelation.m_strCaseBName = dr["casebname"].ToString();
                objRelation.m_intRel = Convert.ToInt32(dr["rel_int"]);
                objRelation.iCaseBCount = Convert.ToInt32(dr["casebcount"]);
                lstRelation.Add(objRelation);
            }
            p_objRelationArr = lstRelation.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetCaseRelation(string p_strHjalririaID, out clsCaseRelationVO[] p_objCaseRelationVOArr)
        {
            return s_lngGetRelations(p_strHjalririaID, "", null, out p_objCaseRelationVOArr);
        }

        [AutoComplete]
        public long m_lngGetCaseRelationByCaseID(string p_strHjalririaID, string p_strCaseID, out clsCaseRelationVO[] p_ObjCaseRelationVOArr)
        {
            return s_lngGetRelations(p_strHjalririaID, "and r.caseaid_chr = ?", null, out p_ObjCaseRelationVOArr, p_strCaseID);
        }

        /// <summary>
        /// 病历文书 A 的关系, 各带此次住院已写的 B 的份数
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseRelationByCaseRID(string p_strHjalririaID, string p_strCaseID, string p_strRegisterID, out clsCaseRelationVO[] p_ObjCaseRelationVOArr)
        {
            return s_lngGetRelations(p_strHjalririaID, "and r.caseaid_chr = ?", p_strRegisterID, out p_ObjCaseRelationVOArr, p_strCaseID);
        }
    }

    /// <summary>
    /// 病历文书之间的关系 (修改)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCaseRelationSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddCaseRelation(string p_strHjalririaID, clsCaseRelationVO p_objCaseRelationVO)
        {
            if (string.IsNullOrEmpty(p_objCaseRelationVO.m_strCaseRelationID))
                p_objCaseRelationVO.m_strCaseRelationID = Guid.NewGuid().ToString();
            return clsParameterSqlTool.s_lngExecute("insert into t_emr_caserelation (caserelationid_chr, hjalririaid_chr, caseaid_chr, casebid_chr, rel_int) values (?, ?, ?, ?, ?)",
                p_objCaseRelationVO.m_strCaseRelationID, p_strHjalririaID, p_objCaseRelationVO.m_strCaseAID, p_objCaseRelationVO.m_strCaseBID, p_objCaseRelationVO.m_intRel);
        }

        [AutoComplete]
        public long m_lngUpdateCaseRelation(string p_strHjalririaID, clsCaseRelationVO p_objCaseRelationVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_caserelation set caseaid_chr = ?, casebid_chr = ?, rel_int = ? where caserelationid_chr = ? and hjalririaid_chr = ?",
                p_objCaseRelationVO.m_strCaseAID, p_objCaseRelationVO.m_strCaseBID, p_objCaseRelationVO.m_intRel, p_objCaseRelationVO.m_strCaseRelationID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteCaseRelation(string p_strHjalririaID, clsCaseRelationVO p_objCaseRelationVO)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_caserelation where caserelationid_chr = ? and hjalririaid_chr = ?",
                p_objCaseRelationVO.m_strCaseRelationID, p_strHjalririaID);
        }
    }
}
