using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.Base.Svc
{
    /// <summary>
    /// 下拉框常用语(Inf_clsComboBoxService, t_ana_comboboxvalue): 按科室、界面名(类型)、下拉框名(条目)读写;
    /// 013 出手术室等窗体经 010 clsComboBoxDomain 与 Emr.Base.Gui 的 clsComboBoxDomain 用到。增改删返回影响的条数
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsComboBoxService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllItem(string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr, string p_strHospitlid_chr)
        {
            p_objValueArr = null;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deptid_chr, typeid_chr, itemid_chr, itemcontent_vchr from t_ana_comboboxvalue
 where deptid_chr = ? and typeid_chr = ? and itemid_chr = ? and hjalririaid_chr = ? order by itemcontent_vchr", out dtbValue, p_strDeptID, p_strTypeID, p_strItemID, p_strHospitlid_chr);
            if (lngRes > 0)
            {
                p_objValueArr = new clsComboBoxValue[dtbValue.Rows.Count];
                for (int i = 0; i < p_objValueArr.Length; i++)
                {
                    p_objValueArr[i] = new clsComboBoxValue();
                    p_objValueArr[i].m_strDeptID = dtbValue.Rows[i]["deptid_chr"].ToString();
                    p_objValueArr[i].m_strTypeID = dtbValue.Rows[i]["typeid_chr"].ToString();
                    p_objValueArr[i].m_strItemID = dtbValue.Rows[i]["itemid_chr"].ToString();
                    p_objValueArr[i].m_strItemContent = dtbValue.Rows[i]["itemcontent_vchr"].ToString();
                }
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddItemToDB(clsComboBoxValue p_objValue, string p_strHospitlid_chr)
        {
            return m_lngAffected(@"insert into t_ana_comboboxvalue (hjalririaid_chr, deptid_chr, typeid_chr, itemid_chr, itemcontent_vchr) values (?, ?, ?, ?, ?)",
                p_strHospitlid_chr, p_objValue.m_strDeptID, p_objValue.m_strTypeID, p_objValue.m_strItemID, p_objValue.m_strItemContent);
        }

        [AutoComplete]
        public long m_lngDeleteItem(clsComboBoxValue p_objValue, string p_strHospitlid_chr)
        {
            return m_lngAffected(@"delete from t_ana_comboboxvalue
 where hjalririaid_chr = ? and deptid_chr = ? and typeid_chr = ? and itemid_chr = ? and itemcontent_vchr = ?",
                p_strHospitlid_chr, p_objValue.m_strDeptID, p_objValue.m_strTypeID, p_objValue.m_strItemID, p_objValue.m_strItemContent);
        }

        [AutoComplete]
        public long m_lngModifyItem(clsComboBoxValue p_objOldValue, string p_strNewItemContent, string p_strHospitlid_chr)
        {
            return m_lngAffected(@"update t_ana_comboboxvalue set itemcontent_vchr = ?
 where hjalririaid_chr = ? and deptid_chr = ? and typeid_chr = ? and itemid_chr = ? and itemcontent_vchr = ?",
                p_strNewItemContent, p_strHospitlid_chr, p_objOldValue.m_strDeptID, p_objOldValue.m_strTypeID, p_objOldValue.m_strItemID, p_objOldValue.m_strItemContent);
        }

        private static long m_lngAffected(string p_strSql, params object[] p_objValues)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(p_strSql, out lngAffected, p_objValues);
            return lngRes > 0 ? lngAffected : lngRes;
        }
    }
}
