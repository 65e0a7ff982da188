/*
 * Diseases, formulas that conclude a disease, and the rows linking formulas to exam items. All
 * text fields start empty.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 疾病信息类
    /// <summary>
    /// 疾病信息实体
    /// </summary>
    [Serializable]
    public class clsPEDisease_VO : clsJALMEDOR_BaseVO
    {
        public string m_strDeaCode = "";
        public string m_strDeaName = "";
        public string m_strDeaDescription = "";
        public string m_strDeaSuggestion = "";
        public string m_strPycode = "";
        public string m_strWbcode = "";
        public string m_strNote = "";
        public int m_intDisporder = 0;
        public int m_intStatus = 0;
    }
    #endregion

    #region 公式信息实体类
    /// <summary>
    /// 公式信息实体
    /// </summary>
    [Serializable]
    public class clsPEFormula_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Key of the formula.
        /// </summary>
        public string m_strFormulaCode = "";
        public string m_strFormulaName = "";
        public string m_strFormulaDescript = "";
        public string m_strFoumulaContent = "";//字段中若存的为结论，需转换为对应的疾病代码存入
        /// <summary>
        /// Matches clsPEDisease_VO.m_strDeaCode, naming the disease this formula concludes.
        /// </summary>
        public string m_strDeaCode = "";
        public string m_strPyCode = "";
        public string m_strWbCode = "";
        public string m_strNote = "";
        public int m_intStatus = 0;
    }
    #endregion

    #region 公式与体检项目对应实体类
    /// <summary>
    /// 公式与体检项目对应实体
    /// </summary>
    [Serializable]
    public class clsPEFormula_entry_VO : clsJALMEDOR_BaseVO
    {
        public string m_strforcode = "";
        public string m_stritemid = "";
        /// <summary>
        /// Held as the string "1", so comparisons must use "1" and not the number 1.
        /// </summary>
        public string m_strflag = "1";
    }
    #endregion
}
