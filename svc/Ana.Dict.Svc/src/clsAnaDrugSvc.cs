using System;
using jalmeDor.Ana.ValueObject;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉药物分类维护(012 frmAnaCategoryManager 的新增/修改/删除): t_ana_drugcategory; 分类下的药品(012 clsDcl_AnaDrug): t_ana_drug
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

        /// <summary>
        /// 在药品的分类下新增药品(无ID时取本院下一个)
        /// </summary>
        [AutoComplete]
        public long m_lngAddDrugCategoryService(clsAnaDrugDesc p_objAnaDrug, string p_strHospitlid_chr)
        {
            if (string.IsNullOrEmpty(p_objAnaDrug.strDrugID))
            {
                p_objAnaDrug.strDrugID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_drug", "drugid_chr", 4, p_strHospitlid_chr);
            }
            return clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_drug (drugid_chr, hjalririaid_chr, categoryid_chr, drugname_vchr, englishname_vchr, spec_vchr,
       unitid_chr, unitname_vchr, usualdosage_vchr, status_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, 1)", p_objAnaDrug.strDrugID, p_strHospitlid_chr, p_objAnaDrug.strCategoryID, p_objAnaDrug.strDrugName,
                p_objAnaDrug.strEnglishName, p_objAnaDrug.strSpecificationDesc, p_objAnaDrug.strUnitID, p_objAnaDrug.strUnitName, p_objAnaDrug.strUsualDoseage);
        }

        /// <summary>
        /// 新增药品(同上)
        /// </summary>
        [AutoComplete]
        public long m_lngAddAnaDrugService(clsAnaDrugDesc p_objAnaDrug, string p_strHospitlid_chr)
        {
            return m_lngAddDrugCategoryService(p_objAnaDrug, p_strHospitlid_chr);
        }

        /// <summary>
        /// 改药品(名称、英文名、规格、单位、常用量、分类)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDrugDesc(clsAnaDrugDesc p_objAnaDrug, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_drug set categoryid_chr = ?, drugname_vchr = ?, englishname_vchr = ?, spec_vchr = ?, unitid_chr = ?,
       unitname_vchr = ?, usualdosage_vchr = ?
 where drugid_chr = ? and hjalririaid_chr = ?", p_objAnaDrug.strCategoryID, p_objAnaDrug.strDrugName, p_objAnaDrug.strEnglishName,
                p_objAnaDrug.strSpecificationDesc, p_objAnaDrug.strUnitID, p_objAnaDrug.strUnitName, p_objAnaDrug.strUsualDoseage, p_objAnaDrug.strDrugID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 停用所给药品(记录上已用的药品仍按ID读得)
        /// </summary>
        [AutoComplete]
        public long m_lngDelAnaDrugService(clsAnaDrugDesc[] p_objAnaDrugArr, string p_strHospitlid_chr)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objAnaDrugArr != null && i < p_objAnaDrugArr.Length; i++)
            {
                lngRes = clsAnaDictSqlHelper.s_lngExecute("update t_ana_drug set status_int = 0 where drugid_chr = ? and hjalririaid_chr = ?",
                    p_objAnaDrugArr[i].strDrugID, p_strHospitlid_chr);
            }
            return lngRes;
        }
    }
}
