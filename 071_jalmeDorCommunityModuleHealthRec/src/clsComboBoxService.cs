using System;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

using System.Security.Principal;
using System.EnterpriseServices;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 健康档案界面下拉框常用语(t_cs_comboboxvalue): 按院区、科室、界面名、下拉框名读写。
    /// (no file held this middle-tier class; written from its caller clsDcl_ComboBoxDomain in CommunityModule_HealthRecord)
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class clsComboBoxService : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 取某科室某界面某下拉框的全部常用语
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllItem(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr)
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
   and itemid_chr = ?
 order by itemcontent_vchr";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(4, ref objParmArr);
                objParmArr[0].Value = p_strHjalririaID;
                objParmArr[1].Value = p_strDeptID;
                objParmArr[2].Value = p_strTypeID;
                objParmArr[3].Value = p_strItemID;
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
        [AutoComplete]
        public long m_lngAddItemToDB(string p_strHjalririaID, IPrincipal p_objPrincipal, clsComboBoxValue p_objValue)
        {
            string strSQL = @"insert into t_cs_comboboxvalue (hjalririaid_chr, deptid_chr, typeid_chr, itemid_chr, itemcontent_vchr)
values (?, ?, ?, ?, ?)";
            return m_lngExecute(strSQL, p_strHjalririaID, p_objValue.m_strDeptID, p_objValue.m_strTypeID, p_objValue.m_strItemID, p_objValue.m_strItemContent);
        }

        /// <summary>
        /// 把一条常用语(旧内容)改为新内容
        /// </summary>
        [AutoComplete]
        public long m_lngModifyItem(string p_strHjalririaID, IPrincipal p_objPrincipal, clsComboBoxValue p_objOldValue, string p_strNewItemContent)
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
        [AutoComplete]
        public long m_lngDeleteItem(string p_strHjalririaID, IPrincipal p_objPrincipal, clsComboBoxValue p_objValue)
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
        /// 执行带参数的SQL, 返回影响的行数, -1 异常
        /// </summary>
        private long m_lngExecute(string p_strSQL, params string[] p_strValueArr)
        {
            long lngRes = -1;
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParmArr = null;
                objService.CreateDatabaseParameter(p_strValueArr.Length, ref objParmArr);
                for (int i = 0; i < p_strValueArr.Length; i++)
                {
                    objParmArr[i].Value = p_strValueArr[i];
                }
                long lngAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(p_strSQL, ref lngAffected, objParmArr);
                objService.Dispose();
                if (lngRes > 0)
                    lngRes = lngAffected;
            }
            catch (Exception objErr)
            {
                lngRes = -1;
                new clsLogText().LogError(objErr);
            }
            return lngRes;
        }
    }
}
