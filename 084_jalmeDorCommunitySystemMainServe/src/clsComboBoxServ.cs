using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystem_MainServer
{
    /// <summary>
    /// 社区界面下拉框常用语(t_cs_comboboxvalue): 按 院区、科室、界面(类型)、下拉框(条目) 保存的常用内容的查询、增加、修改、删除
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsComboBoxServ : clsMiddleTierBase
    {
        /// <summary>
        /// 取某科室某界面的全部常用语
        /// </summary>
        /// <returns>大于0成功, -1 异常</returns>
        [AutoComplete]
        public long m_lngGetAllItemByTypeId(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strDeptID, string p_strTypeID, out clsComboBoxValue[] p_objValueArr)
        {
            p_objValueArr = new clsComboBoxValue[0];
            long lngRes = -1;
            try
            {
                string strSQL = @"select deptid_chr, typeid_chr, itemid_chr, itemcontent_vchr
  from t_cs_comboboxvalue
 where hjalririaid_chr = ?
   and deptid_chr = ?
   and typeid_chr = ?
 order by itemid_chr, itemcontent_vchr";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(3, ref objParmArr);
                objParmArr[0].Value = p_strHjalririaID;
                objParmArr[1].Value = p_strDeptID;
                objParmArr[2].Value = p_strTypeID;
                DataTable dtbResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParmArr);
                objService.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    p_objValueArr = new clsComboBoxValue[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        DataRow objRow = dtbResult.Rows[i];
                        p_objValueArr[i] = new clsComboBoxValue();
                        p_objValueArr[i].m_strDeptID = objRow["deptid_chr"].ToString();
                        p_objValueArr[i].m_strTypeID = objRow["typeid_chr"].ToString();
                        p_objValueArr[i].m_strItemID = objRow["itemid_chr"].ToString();
                        p_objValueArr[i].m_strItemContent = objRow["itemcontent_vchr"].ToString();
                    }
                }
            }
            catch (Exception objErr)
            {
                lngRes = -1;
                new clsLogText().LogError(objErr);
            }
            return lngRes;
        }

        /// <summary>
        /// 增加一条常用语
        /// </summary>
        /// <returns>影响的行数, -1 异常</returns>
        [AutoComplete]
        public long m_lngAddItemToDB(IPrincipal p_objPrincipal, string p_strHjalririaID, clsComboBoxValue p_objValue)
        {
            string strSQL = @"insert into t_cs_comboboxvalue (hjalririaid_chr, deptid_chr, typeid_chr, itemid_chr, itemcontent_vchr)
values (?, ?, ?, ?, ?)";
            return m_lngExecute(strSQL, p_strHjalririaID, p_objValue.m_strDeptID, p_objValue.m_strTypeID, p_objValue.m_strItemID, p_objValue.m_strItemContent);
        }

        /// <summary>
        /// 把一条常用语(旧内容)改为新内容
        /// </summary>
        /// <returns>影响的行数, -1 异常</returns>
        [AutoComplete]
        public long m_lngModifyItem(IPrincipal p_objPrincipal, string p_strHjalririaID, clsComboBoxValue p_objOldValue, string p_strNewItemContent)
        {
            string strSQL = @"update t_cs_comboboxvalue
   set itemcontent_vchr = ?
 where hjalririaid_chr = ?
   and deptid_chr = ?
   and typeid_chr = ?
   and itemid_chr = ?
   and itemcontent_vchr = ?";
            return m_lngExecute(strSQL, p_strNewItemContent, p_strHjalririaID, p_objOldValue.m_strDeptID, p_objOldValue.m_strTypeID, p_objOldValue.m_strItemID, p_objOldValue.m_strItemContent);
        }

        /// <summary>
        /// 删除一条常用语
        /// </summary>
        /// <returns>影响的行数, -1 异常</returns>
        [AutoComplete]
        public long m_lngDeleteItem(IPrincipal p_objPrincipal, string p_strHjalririaID, clsComboBoxValue p_objValue)
        {
            string strSQL = @"delete from t_cs_comboboxvalue
 where hjalririaid_chr = ?
   and deptid_chr = ?
   and typeid_chr = ?
   and itemid_chr = ?
   and itemcontent_vchr = ?";
            return m_lngExecute(strSQL, p_strHjalririaID, p_objValue.m_strDeptID, p_objValue.m_strTypeID, p_objValue.m_strItemID, p_objValue.m_strItemContent);
        }

        /// <summary>
        /// 执行带参数的SQL, 返回影响的行数
        /// </summary>
        private long m_lngExecute(string p_strSQL, params object[] p_objValues)
        {
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(p_objValues.Length, ref objParmArr);
                for (int i = 0; i < p_objValues.Length; i++)
                {
                    objParmArr[i].Value = p_objValues[i] == null ? (object)DBNull.Value : p_objValues[i];
                }
                long lngAffectRows = 0;
                long lngRes = objService.lngExecuteParameterSQL(p_strSQL, ref lngAffectRows, objParmArr);
                objService.Dispose();
                return lngRes > 0 ? lngAffectRows : lngRes;
            }
            catch (Exception objErr)
            {
                new clsLogText().LogError(objErr);
                return -1;
            }
        }
    }
}
