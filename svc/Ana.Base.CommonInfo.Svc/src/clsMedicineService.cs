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
    
        /// <summary>
        /// 取药物分类及各分类下在用的麻醉药品(t_ana_drug)
        /// </summary>
        [AutoComplete]
        public long m_lstGetAllCategory(string p_strHospitlid_chr, out clsMedicineCategory[] arr)
        {
            List<clsMedicineCategory> lstCategory = new List<clsMedicineCategory>();
            DataTable dtbCategory;
            DataTable dtbDrug;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select categoryid_chr, categoryname_vchr, categorytype_vchr from t_ana_drugcategory
 where hjalririaid_chr = ? order by categoryid_chr", out dtbCategory, p_strHospitlid_chr);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select drugid_chr, categoryid_chr, drugname_vchr, englishname_vchr, spec_vchr, unitid_chr, unitname_vchr, usualdosage_vchr
  from t_ana_drug where hjalririaid_chr = ? and status_int = 1 order by drugid_chr", out dtbDrug, p_strHospitlid_chr);
                foreach (DataRow drCategory in dtbCategory.Rows)
                {
                    clsMedicineCategory objCategory = new clsMedicineCategory();
                    objCategory.m_strID = drCategory["categoryid_chr"].ToString();
                    objCategory.m_strName = drCategory["categoryname_vchr"].ToString();
                    objCategory.m_strType = drCategory["categorytype_vchr"].ToString();
                    List<clsAnaDrugDesc> lstDrug = new List<clsAnaDrugDesc>();
                    foreach (DataRow dr in dtbDrug.Select("categoryid_chr = '" + objCategory.m_strID.Replace("'", "''") + "'"))
                    {
                        lstDrug.Add(s_objToDrug(dr));
                    }
                    objCategory.m_lstMedicines = lstDrug.ToArray();
                    lstCategory.Add(objCategory);
                }
            }
            arr = lstCategory.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 常用药品(t_ana_commonusemed): 某用药类别(p_strType)的药品ID, 按顺序
        /// </summary>
        [AutoComplete]
        public long m_lngGetConventionalLeechdomData(string p_strType, ref DataTable p_dtRecord, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select drug_id, usetype, sort from t_ana_commonusemed
 where usetype = ? and hjalririaid_chr = ? order by sort", out p_dtRecord, p_strType, p_strHospitlid_chr);
        }

        /// <summary>
        /// 全部类别的常用药品
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllConventionalLeechdomData(ref DataTable p_dtRecord, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select drug_id, usetype, sort from t_ana_commonusemed
 where hjalririaid_chr = ? order by usetype, sort", out p_dtRecord, p_strHospitlid_chr);
        }

        /// <summary>
        /// 存常用药品: 所给类别原有的常用药品换为所给的(按所给顺序)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveConventionalLeechdomData(clsConventionalLeechdom[] p_objData, string p_strHospitlid_chr)
        {
            long lngRes = 1;
            List<string> lstType = new List<string>();
            for (int i = 0; i < p_objData.Length && lngRes > 0; i++)
            {
                if (!lstType.Contains(p_objData[i].m_strType))
                {
                    lstType.Add(p_objData[i].m_strType);
                    lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_commonusemed where usetype = ? and hjalririaid_chr = ?", p_objData[i].m_strType, p_strHospitlid_chr);
                }
                if (lngRes > 0)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute("insert into t_ana_commonusemed (drug_id, usetype, sort, hjalririaid_chr) values (?, ?, ?, ?)",
                        p_objData[i].m_strDrugID, p_objData[i].m_strType, i + 1, p_strHospitlid_chr);
                }
            }
            return lngRes;
        }

        private static clsAnaDrugDesc s_objToDrug(DataRow dr)
        {
            clsAnaDrugDesc objDrug = new clsAnaDrugDesc();
            objDrug.strDrugID = dr["drugid_chr"].ToString();
            objDrug.strCategoryID = dr["categoryid_chr"].ToString();
            objDrug.strDrugName = dr["drugname_vchr"].ToString();
            objDrug.strEnglishName = dr["englishname_vchr"].ToString();
            objDrug.strSpecificationDesc = dr["spec_vchr"].ToString();
            objDrug.strUnitID = dr["unitid_chr"].ToString();
            objDrug.strUnitName = dr["unitname_vchr"].ToString();
            objDrug.strUsualDoseage = dr["usualdosage_vchr"].ToString();
            objDrug.intStatus = 1;
            return objDrug;
        }

        /// <summary>
        /// 某分类下在用的麻醉药品(012 药品维护的列表)
        /// </summary>
        [AutoComplete]
        public long m_lstGetAllDrug(string p_strCategoryID, string p_strHospitlid_chr, out clsAnaDrugDesc[] arr)
        {
            DataTable dtbDrug;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select drugid_chr, categoryid_chr, drugname_vchr, englishname_vchr, spec_vchr, unitid_chr, unitname_vchr, usualdosage_vchr
  from t_ana_drug where categoryid_chr = ? and hjalririaid_chr = ? and status_int = 1 order by drugid_chr", out dtbDrug, p_strCategoryID, p_strHospitlid_chr);
            List<clsAnaDrugDesc> lstDrug = new List<clsAnaDrugDesc>();
            for (int i = 0; lngRes > 0 && i < dtbDrug.Rows.Count; i++)
            {
                lstDrug.Add(s_objToDrug(dtbDrug.Rows[i]));
            }
            arr = lstDrug.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 新药物ID(本院药物ID中最大的数字加1)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDrugIdService(string p_strHospitlid_chr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(drugid_chr)), 0) + 1 as nextid from t_ana_drug where hjalririaid_chr = ?", out dtbValue, p_strHospitlid_chr);
            return lngRes > 0 && dtbValue.Rows.Count > 0 ? Convert.ToInt64(dtbValue.Rows[0][0]) : lngRes;
        }

        /// <summary>
        /// 单位字典(t_ana_bseunit 在用的)
        /// </summary>
        [AutoComplete]
        public long m_lngInitUnitBaseService(out clsAnaUnitBase[] p_objAnaUnit, string p_strHospitlid_chr)
        {
            DataTable dtbUnit;
            long lngRes = clsParameterSqlTool.s_lngQuery("select unitid_chr, unitname from t_ana_bseunit where hjalririaid_chr = ? and status_int = 1 order by unitid_chr", out dtbUnit, p_strHospitlid_chr);
            List<clsAnaUnitBase> lstUnit = new List<clsAnaUnitBase>();
            for (int i = 0; lngRes > 0 && i < dtbUnit.Rows.Count; i++)
            {
                clsAnaUnitBase objUnit = new clsAnaUnitBase();
                objUnit.strUnitID = dtbUnit.Rows[i]["unitid_chr"].ToString();
                objUnit.strUnitName = dtbUnit.Rows[i]["unitname"].ToString();
                lstUnit.Add(objUnit);
            }
            p_objAnaUnit = lstUnit.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 麻醉药物分类(t_ana_drugcategory): categoryid_chr, categoryname_vchr, categorytype_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllDrugType(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery("select categoryid_chr, categoryname_vchr, categorytype_vchr from t_ana_drugcategory where hjalririaid_chr = ? order by categoryid_chr",
                out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 医院药品(t_bse_medicine); 药房ID不限定
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllMedincInfo(string p_strPharmacyID, out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select medicineid_chr, medicinename_vchr, medspec_vchr, opunit_chr, ipunit_chr, assistcode_chr, medicinetypeid_chr
  from t_bse_medicine where hjalririaid_chr = ? order by medicineid_chr", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 在用的不可回收耗材(003 常用药品的耗材页: Material_ID, MaterialName)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUnReusedMaterial(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery("select material_id, materialname from t_ana_unreusedmaterial where hjalririaid_chr = ? and status_int = 1 order by material_id",
                out p_dtResult, p_strHospitlid_chr);
        }
    }
}
