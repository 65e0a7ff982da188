using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using Emr.EditorToolValueObject;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 评分标准 (查询): 在用的评分标准 (115 的 clsGradeVO 与 116 的 clsGrade_VO 两种形式)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGradeSvc : clsMiddleTierBase
    {
        internal const string c_strGradeSql = "select gradeid_chr, caseid_chr, title_vchr, description_vchr, deductible_int, score_float from t_emr_grade where hjalririaid_chr = ? and status_int = 1 order by gradeid_chr";

        [AutoComplete]
        public long m_lngGetGradeTable(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strGradeSql, out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetGrade(string p_strHjalririaID, ref clsGradeVO[] p_objGradeVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strGradeSql, out dtbValue, p_strHjalririaID);
            List<clsGradeVO> lstGrade = new List<clsGradeVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsGradeVO objGrade = new clsGradeVO();
                objGrade.m_strGradeId = dr["gradeid_chr"].ToString();
                objGrade.m_strCaseID = dr["caseid_chr"].ToString();
                objGrade.m_strTitle = dr["title_vchr"].ToString();
                objGrade.m_strDescription = dr["description_vchr"].ToString();
                objGrade.m_intDeductible = Convert.ToInt32(dr["deductible_int"]);
                objGrade.m_intScore = Convert.ToSingle(dr["score_float"]);
                lstGrade.Add(objGrade);
            }
            p_objGradeVOArr = lstGrade.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGrade(string p_strHjalririaID, out clsGrade_VO[] p_arrGItemVO)
        {
            clsGradeVO[] objGradeArr = null;
            long lngRes = m_lngGetGrade(p_strHjalririaID, ref objGradeArr);
            p_arrGItemVO = Array.ConvertAll(objGradeArr, g => new clsGrade_VO { m_strGradeId = g.m_strGradeId, m_strCaseID = g.m_strCaseID, m_strTitle = g.m_strTitle,
                m_strDescription = g.m_strDescription, m_intDeductible = g.m_intDeductible, m_intScore = g.m_intScore });
            return lngRes;
        }
    }

    /// <summary>
    /// 评分标准 (修改): 新增 (取新ID写回), 修改, 停用。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGradeSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddGrade(string p_strHjalririaID, ref clsGradeVO p_objGradeVO)
        {
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_grade", out lngSeq);
            if (lngRes <= 0)
                return -1;
            p_objGradeVO.m_strGradeId = "G" + lngSeq.ToString("0000000");
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_grade (gradeid_chr, hjalririaid_chr, caseid_chr, title_vchr, description_vchr, deductible_int, score_float, status_int)
values (?, ?, ?, ?, ?, ?, ?, 1)", p_objGradeVO.m_strGradeId, p_strHjalririaID, p_objGradeVO.m_strCaseID, p_objGradeVO.m_strTitle, p_objGradeVO.m_strDescription,
                p_objGradeVO.m_intDeductible, p_objGradeVO.m_intScore);
        }

        /// <summary>
        /// 同 m_lngAddGrade (科室自定义的评分标准)
        /// </summary>
        [AutoComplete]
        public long m_lngMyAddGrade(string p_strHjalririaID, ref clsGradeVO p_objGradeVO)
        {
            return m_lngAddGrade(p_strHjalririaID, ref p_objGradeVO);
        }

        [AutoComplete]
        public long m_lngUpdateGrade(string p_strHjalririaID, clsGradeVO p_objGradeVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_grade set caseid_chr = ?, title_vchr = ?, description_vchr = ?, deductible_int = ?, score_float = ?
 where gradeid_chr = ? and hjalririaid_chr = ?", p_objGradeVO.m_strCaseID, p_objGradeVO.m_strTitle, p_objGradeVO.m_strDescription, p_objGradeVO.m_intDeductible,
                p_objGradeVO.m_intScore, p_objGradeVO.m_strGradeId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteGrade(string p_strHjalririaID, string p_str1)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_grade set status_int = 0 where gradeid_chr = ? and hjalririaid_chr = ?", p_str1, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 评分项目 (查询): 某评分标准的在用项目
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsGradeItemServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetGradeItemByGradeID(string p_strHjalririaID, string p_str1, ref clsGradeItemVO[] p_objGradeItemVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select itemid_chr, gradeid_chr, itemtype_int, deductsscore_float, deductgrade_int, itemdesc_vchr
  from t_emr_gradeitem where gradeid_chr = ? and hjalririaid_chr = ? and status_int = 1 order by itemid_chr", out dtbValue, p_str1, p_strHjalririaID);
            List<clsGradeItemVO> lstItem = new List<clsGradeItemVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsGradeItemVO objItem = new clsGradeItemVO();
                objItem.m_strItemId = dr["itemid_chr"].ToString();
                objItem.m_strGradeId = dr["gradeid_chr"].ToString();
                objItem.m_intItemType = Convert.ToInt32(dr["itemtype_int"]);
                objItem.m_floatDeductsScore = Convert.ToSingle(dr["deductsscore_float"]);
                objItem.m_intDeductGrade = Convert.ToInt32(dr["deductgrade_int"]);
                objItem.m_strItemDesc = dr["itemdesc_vchr"].ToString();
                lstItem.Add(objItem);
            }
            p_objGradeItemVOArr = lstItem.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGradeItemByGradeID(string p_strHjalririaID, string p_strGradeID, out clsGradeItem_VO[] p_arrGItemVO)
        {
            clsGradeItemVO[] objItemArr = null;
            long lngRes = m_lngGetGradeItemByGradeID(p_strHjalririaID, p_strGradeID, ref objItemArr);
            p_arrGItemVO = Array.ConvertAll(objItemArr, i => new clsGradeItem_VO { m_strItemId = i.m_strItemId, m_strGradeId = i.m_strGradeId, m_intItemType = i.m_intItemType,
                m_floatDeductsScore = i.m_floatDeductsScore, m_intDeductGrade = i.m_intDeductGrade, m_strItemDesc = i.m_strItemDesc });
            return lngRes;
        }
    }

    /// <summary>
    /// 评分项目 (修改): 新增 (新ID由 p_str2 带回), 修改, 停用。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsGradeItemServ_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddGradeItem(string p_strHjalririaID, clsGradeItemVO p_objGradeItemVO, ref string p_str2)
        {
            long lngSeq;
            long lngRes = new clsHRPTableService().m_lngGetSequences("seq_emr_grade", out lngSeq);
            if (lngRes <= 0)
                return -1;
            string strItemId = "I" + lngSeq.ToString("0000000");
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_emr_gradeitem
    (itemid_chr, hjalririaid_chr, gradeid_chr, itemtype_int, deductsscore_float, deductgrade_int, itemdesc_vchr, status_int)
values (?, ?, ?, ?, ?, ?, ?, 1)", strItemId, p_strHjalririaID, p_objGradeItemVO.m_strGradeId, p_objGradeItemVO.m_intItemType, p_objGradeItemVO.m_floatDeductsScore,
                p_objGradeItemVO.m_intDeductGrade, p_objGradeItemVO.m_strItemDesc);
            if (lngRes > 0)
                p_str2 = strItemId;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateAnItem(string p_strHjalririaID, clsGradeItemVO p_objGradeItemVO)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_gradeitem set itemtype_int = ?, deductsscore_float = ?, deductgrade_int = ?, itemdesc_vchr = ?
 where itemid_chr = ? and hjalririaid_chr = ?", p_objGradeItemVO.m_intItemType, p_objGradeItemVO.m_floatDeductsScore, p_objGradeItemVO.m_intDeductGrade,
                p_objGradeItemVO.m_strItemDesc, p_objGradeItemVO.m_strItemId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteItem(string p_strHjalririaID, string p_str1)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_gradeitem set status_int = 0 where itemid_chr = ? and hjalririaid_chr = ?", p_str1, p_strHjalririaID);
        }
    }
}
