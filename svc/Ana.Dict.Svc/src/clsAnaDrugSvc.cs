using System;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉药物分类维护(012 frmAnaCategoryManager 的新增/修改/删除): t_ana_drugcategory
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaDrugSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 添加药品类别
        /// </summary>
        [AutoComplete]
        public long m_lngAddDrugCategory(string p_strCategory_Name, string p_strCategory_Type, string p_strHospitlid_chr)
        {
            long lngRes = 0;
            try
            {
                string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_drugcategory", "categoryid_chr", 4, p_strHospitlid_chr);
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_drugcategory (categoryid_chr, hjalririaid_chr, categoryname_vchr, categorytype_vchr)
values (?, ?, ?, ?)", strID, p_strHospitlid_chr, p_strCategory_Name, p_strCategory_Type);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除药品类别
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDrugCategory(string p_strCategory_ID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"delete from t_ana_drugcategory
 where categoryid_chr = ? and hjalririaid_chr = ?", p_strCategory_ID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 修改药品类别
        /// </summary>
        [AutoComplete]
        public long m_lngEditDrugCategory(string p_strCategory_ID, string p_strCategory_Name, string p_strCategory_Type, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_drugcategory set categoryname_vchr = ?, categorytype_vchr = ?
 where categoryid_chr = ? and hjalririaid_chr = ?", p_strCategory_Name, p_strCategory_Type, p_strCategory_ID, p_strHospitlid_chr);
        }
    }
}
