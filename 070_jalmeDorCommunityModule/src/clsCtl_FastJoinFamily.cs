/*
 * Controller for the quick join-family form. Most methods pass straight through to the data layer.
 * The controller also keeps the current community's code, level and table after m_lngGetCurrentCS,
 * and a dictionary table loaded by m_mthGetCSDictSet. m_mthSelect filters an already loaded family
 * table in memory by setting its DefaultView.RowFilter instead of querying again, after escaping
 * the user's text for the filter expression.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_FastJoinFamily : clsController_Base
    {
        private frmFastJoinFamily m_objView;
        private clsDcl_FastJoinFamily m_objDomain;

        #region--加入基本服务
        /// <summary>
        /// 加载必要
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objView=(frmFastJoinFamily)frmMDI_Child_Base_in;
        }
        #endregion

        #region --变量
        /// <summary>
        /// Set together with m_strCurrentCSCode and m_intCurrentCSLevel by m_lngGetCurrentCS.
        /// </summary>
        internal System.Data.DataTable m_dtCurrentCS = null;
        internal string m_strCurrentCSCode = null;
        internal int m_intCurrentCSLevel;
        internal string m_strChooseCS;
        internal DataTable m_dtDictSet;
        #endregion

        public clsCtl_FastJoinFamily()
        {
             m_objDomain = new clsDcl_FastJoinFamily();
        }
        #region 方法
        internal long m_lngGetCommunityInfo(out clsCommunityCode_VO[] p_objResultArr)
        {
            return m_objDomain.m_lngGetCommunityInfo(out p_objResultArr);
        }
        internal long m_lngGetFamilyInfoByCS(string p_strCSCode, out DataTable p_dtRecord)
        {
            return m_objDomain.m_lngGetFamilyInfoByCS(p_strCSCode, out p_dtRecord);
        }
        internal long m_lngGetCurrentCS()
        {
            // Returns 1 only when the data call succeeds, the community code is non-empty and the
            // table has at least one row; every other case returns -1.
            if (m_objDomain.m_lngGetCurrentCummunity(out this.m_intCurrentCSLevel, out this.m_strCurrentCSCode, out this.m_dtCurrentCS) > 0)
                if (!String.IsNullOrEmpty(this.m_strCurrentCSCode) && this.m_dtCurrentCS != null && this.m_dtCurrentCS.Rows.Count >= 1)
                {
                    return 1;
                }
            return -1;
        }
         internal void m_mthGetCSDictSet()
        {
            // The dictionary set ids are passed as given; a failure shows an error and may leave
            // m_dtDictSet unset.
            if (m_objDomain.m_lngGetCSDictSet(new int[] { 4, 5, 6, 7, 9, 10, 13}, out this.m_dtDictSet) <= 0)
                MessageBox.Show("获取字典设置失败", "家庭健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            
        }
        internal long m_lngGetFamilyInfo(int p_intType, string p_strFindString, out DataTable p_dtRecord)
        {
            return m_objDomain.m_lngGetFamilyInfo(p_intType, p_strFindString, out p_dtRecord);
        }
        /// <summary>
        /// 逐字查询
        /// </summary>
        internal DataTable m_mthSelect(int p_intType, string p_strContent, DataTable p_dtResult)
        {
            // One slot per search type; only the slot for p_intType gets a clause, and m_strConcat
            // drops the empty ones.
            string[] strSqlStatement = new string[] { "", "", "", "" };
            p_strContent = m_strEscapeLikeValue(p_strContent);
            // Example: type 3 with "55" gives the filter fixphone_vchr like '%55%'. Any type other
            // than 0 to 3 leaves every slot empty, so the filter is an empty string and the
            // DataView shows all rows.
            if (p_intType == 0)//按户主姓名查询
                strSqlStatement[0] += "householdername_vchr like '%" + p_strContent + "%'";

            else if (p_intType == 1)//按家庭编码查询
                strSqlStatement[1] += "familycord_chr like '%" + p_strContent + "%'";

            else if (p_intType == 2)//按家庭地址查询
                strSqlStatement[2] += "homeaddress_vchr like '%" + p_strContent + "%'";
            else if (p_intType == 3)//按家庭电话查询
                strSqlStatement[3] += "fixphone_vchr like '%" + p_strContent + "%'";
            
            string strRowFilter = m_strConcat(" and ",strSqlStatement);
            // Only the table's default view is filtered; the same table is returned with all its
            // rows intact, so callers must bind to or read DefaultView to see the result.
            p_dtResult.DefaultView.RowFilter = strRowFilter;
            return p_dtResult;
         }
        /// <summary>
        /// 转义过滤条件中的特殊字符
        /// </summary>
        /// <param name="p_strValue">查询内容</param>
        /// <returns></returns>
        private string m_strEscapeLikeValue(string p_strValue)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(p_strValue))
                return p_strValue;
            StringBuilder sbValue = new StringBuilder();
            foreach (char chrValue in p_strValue)
            {
                // Each of * % [ ] is wrapped in brackets so it is matched literally inside LIKE,
                // and a single quote is doubled so it cannot end the quoted literal. Example: 5%'
                // becomes 5[%]''.
                if (chrValue == '*' || chrValue == '%' || chrValue == '[' || chrValue == ']')
                    sbValue.Append('[').Append(chrValue).Append(']');
                else if (chrValue == '\'')
                    sbValue.Append("''");
                else
                    sbValue.Append(chrValue);
            }
            return sbValue.ToString();
        }
        /// <summary>
        /// 连接字符串
        /// </summary>
        /// <param name="strSplit">连接符</param>
        /// <param name="p_strValues">要连接的字符串</param>
        /// <returns></returns>
        private string m_strConcat(string strSplit, params string[] p_strValues)
        {
            string strResult = "";
            if (p_strValues == null || p_strValues.Length == 0)
            {
                return strResult;
            }
            if (strSplit == null)
            {
                strSplit = "";
            }
            StringBuilder sbResult = new StringBuilder();

            int intLength = p_strValues.Length;
            for (int i = 0; i < intLength; i++)
            {
                if (!string.IsNullOrEmpty(p_strValues[i]))
                {
                    if (sbResult.Length > 0)
                    {
                        sbResult.Append(strSplit);
                    }
                    sbResult.Append(p_strValues[i]);
                }
            }
            strResult = sbResult.ToString();
            return strResult;
        }

         /// <summary>
         /// The data layer returns the new family code and inhabitant id through the out
         /// parameters.
         /// </summary>
         internal long m_lngSaveFamilyRecord(clsFamilyRecord_VO p_objRecord, out string p_strFamilyCode, out string p_strInhabitantId)
        {
            return m_objDomain.m_lngSaveFamilyRecord(p_objRecord, out p_strFamilyCode, out p_strInhabitantId);
        }
        
        
        /// <summary>
        /// Saves the change by passing the VO to the data layer's member-move-to-new-family call,
        /// and returns its result.
        /// </summary>
        internal long m_lngSave(clsFamilyChange_VO p_objVO)
        {
            return m_objDomain.m_lngMemberMoveNewFamily(p_objVO);
        }
        #endregion
    }
}
