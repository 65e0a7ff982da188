/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于表示已评分结果VO对象
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 已评分扣分详细表
    /// </summary>
    [Serializable]
    public class clsDeductDetail
    {
        /// <summary>
        ///项目Id
        /// </summary>
        public int m_intItemId_int;
        /// <summary>
        /// 项目
        /// </summary>
        public string m_strItem_vchr;
        /// <summary>
        /// 标准分值
        /// </summary>
        public float m_floatStandardMark_float;
        /// <summary>
        /// 缺陷内容及扣分
        /// </summary>
        public string m_strDeductItem_vchr;
        /// <summary>
        /// 评分
        /// </summary>
        public float m_floatGraded_float;
        /// <summary>
        /// 以数据表形式返回Ｖo对象信息
        /// </summary>
        /// <returns>Vo对象的string格式</returns>
        public string[] ToStringArr()
        {
            // Cells come in the same order as GetColHeadName: item, standard mark, deduction text,
            // score. Both floats go through float.ToString(), which uses the current culture and
            // drops trailing zeros. So 5.0 shows as "5", and 2.5 can show as "2,5" under a culture
            // with a decimal comma. Null strings stay null in the array, so a grid receiving it
            // shows empty cells there. m_intItemId_int appears in neither the row nor the headers,
            // so it cannot be read back from a grid filled this way.
            return new string[] { m_strItem_vchr, m_floatStandardMark_float.ToString(), m_strDeductItem_vchr, m_floatGraded_float.ToString() };
        }
        /// <summary>
        /// 获取DataGridView列表头.
        /// </summary>
        /// <returns>字符串数组集合</returns>
        public string[] GetColHeadName()
        {
            // Four headers that line up position by position with ToStringArr. Adding, removing or
            // moving a column means changing both methods together, or the values end up under the
            // wrong headers.
            return new string[] { "项目", "标准分值", "缺陷内容及扣分", "评分" };
        }
    }
    /// <summary>
    /// 已评分结果细表.
    /// </summary>
    [Serializable]
    public class clsGradeResultDetail_VO
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strItemId;
        /// <summary>
        /// 详细ID
        /// </summary>
        public string m_strDetailId;
        /// <summary>
        /// 已评分ID
        /// </summary>
        public string m_strGradedId;
        /// <summary>
        /// 真正扣除分
        /// </summary>
        public float m_fRealDeduct;
    }
    /// <summary>
    /// 已评分结果头表.
    /// </summary>
    [Serializable]
    public class clsGradeResult_VO
    {
        /// <summary>
        /// 已评分ID
        /// </summary>
        public string m_strGradedID;
        /// <summary>
        /// 登记ID
        /// </summary>
        public string m_strRegisterId_chr = string.Empty;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientId_vchr = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strLastName_vchr = string.Empty;
        /// <summary>
        /// 病案质量医师ID
        /// </summary>
        public string m_strRecorderId_chr = string.Empty;
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptId_chr = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName_vchr = string.Empty;
        /// <summary>
        /// 病区Id
        /// </summary>
        public string m_strAreaId_chr = string.Empty;
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_strAreaName_vchr = string.Empty;
        /// <summary>
        /// 医师Id
        /// </summary>
        public string m_strChangeDocId_chr = string.Empty;
        /// <summary>
        /// 医师姓名
        /// </summary>
        public string m_strChangeDocName_vchr = string.Empty;
        /// <summary>
        /// 入院日期
        /// </summary>
        public DateTime m_dtInHjalririaDate_dat;
        /// <summary>
        /// 出院日期
        /// </summary>
        public DateTime m_dtOutHjalririaDate_dat;
        /// <summary>
        /// 评分日期
        /// </summary>
        public DateTime m_dtRecordDate_dat;
        /// <summary>
        /// 状态.
        /// ///状态标识：1-被评分;10-应该被删除
        /// </summary>
        public int m_intStatus_int;
        /// <summary>
        /// 已签名标识
        /// </summary>
        public int m_intSign_int;
        /// <summary>
        /// 扣分
        /// </summary>
        public float m_floatScore_float;
        /// <summary>
        /// 等级
        /// </summary>
        public int m_intDeductGrade;//等级
        /// <summary>
        /// 问题描述
        /// </summary>
        public string m_strIssueDesc_vchr = string.Empty;
        /// <summary>
        /// 最大扣分
        /// </summary>
        public int m_intCanDeScore_int;
    }
}
