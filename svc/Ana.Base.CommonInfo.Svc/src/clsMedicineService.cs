using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 麻醉药物服务: 药物分类 t_ana_drugcategory (012 frmAnaCategoryManager)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMedicineService : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院药物分类
        /// </summary>
        [AutoComplete]
        public long m_lstGetCategory(string p_strHospitlid_chr, out clsAnaCategory[] anaCategories)
        {
            anaCategories = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select categoryid_chr, categoryname_vchr, categorytype_vchr
  from t_ana_drugcategory
 where hjalririaid_chr = ?
 order by categoryid_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strHospitlid_chr;
                DataTable dtbValue = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                if (lngRes > 0 && dtbValue != null)
                {
                    List<clsAnaCategory> lstCategory = new List<clsAnaCategory>();
                    foreach (DataRow dr in dtbValue.Rows)
                    {
                        clsAnaCategory objCategory = new clsAnaCategory();
                        objCategory.strCategoryID = dr["categoryid_chr"].ToString().Trim();
                        objCategory.strCategoryName = dr["categoryname_vchr"].ToString().Trim();
                        objCategory.strCategoryType = dr["categorytype_vchr"].ToString().Trim();
                        lstCategory.Add(objCategory);
                    }
                    anaCategories = lstCategory.ToArray();
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
