using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉方式与不可回收耗材的维护(012 clsDcl_AnaInfoInit): 麻醉方式 t_ana_anamode(删除即停用, 记录单的方式表只取在用的),
    /// 耗材 t_ana_unreusedmaterial(material_id, materialname; 003 常用药品的不可回收耗材页所读)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaInfoInitSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddAnaModeService(clsAnaModeValue p_objAnaMode, string p_strHospitlid_chr)
        {
            string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_anamode", "modeid_chr", 2, p_strHospitlid_chr);
            long lngRes = clsAnaDictSqlHelper.s_lngExecute("insert into t_ana_anamode (modeid_chr, hjalririaid_chr, modename_vchr, modify_dat, operatorid_chr, status_int) values (?, ?, ?, ?, ?, 1)",
                strID, p_strHospitlid_chr, p_objAnaMode.strModeName, DateTime.Now, p_objAnaMode.strOperatorID);
            if (lngRes > 0)
            {
                p_objAnaMode.strModeID = strID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyAnaModeService(clsAnaModeValue p_objAnaMode, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_anamode set modename_vchr = ?, modify_dat = ?, operatorid_chr = ? where modeid_chr = ?",
                p_objAnaMode.strModeName, DateTime.Now, p_objAnaMode.strOperatorID, p_objAnaMode.strModeID);
        }

        [AutoComplete]
        public long m_lngDelAnaModeService(clsAnaModeValue p_objAnaMode, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_anamode set status_int = 0, modify_dat = ?, operatorid_chr = ? where modeid_chr = ?",
                DateTime.Now, p_objAnaMode.strOperatorID, p_objAnaMode.strModeID);
        }

        [AutoComplete]
        public long m_lngAddMedicineService(clsUnredeemableMaterialValue p_objAnaMedicine, string p_strHospitlid_chr)
        {
            string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_unreusedmaterial", "material_id", 4, p_strHospitlid_chr);
            long lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_unreusedmaterial (material_id, hjalririaid_chr, materialname, modify_dat, operator_id, status_int)
values (?, ?, ?, ?, ?, 1)", strID, p_strHospitlid_chr, p_objAnaMedicine.strMaterialName, DateTime.Now, p_objAnaMedicine.strOperatorID);
            if (lngRes > 0)
            {
                p_objAnaMedicine.strMaterialID = strID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyMedicineService(clsUnredeemableMaterialValue p_objMedicial, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_unreusedmaterial set materialname = ?, modify_dat = ?, operator_id = ? where material_id = ? and hjalririaid_chr = ?",
                p_objMedicial.strMaterialName, DateTime.Now, p_objMedicial.strOperatorID, p_objMedicial.strMaterialID, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngDelMedicineService(clsUnredeemableMaterialValue p_objMedicial, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_unreusedmaterial set status_int = 0, modify_dat = ?, operator_id = ? where material_id = ? and hjalririaid_chr = ?",
                DateTime.Now, p_objMedicial.strOperatorID, p_objMedicial.strMaterialID, p_strHospitlid_chr);
        }
    }
}
