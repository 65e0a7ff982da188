using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 手术麻醉系统模块(导航菜单, t_ana_module)的维护: 最大模块号、新增、修改、删除(012 的模块配置交到这里)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSystemModifySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetMaxModuleID(out int p_indModuleID, string p_strHospitlid_chr)
        {
            p_indModuleID = 0;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nvl(max(moduleid_int), 0) as maxid from t_ana_module where hjalririaid_chr = ?", out dtbValue, p_strHospitlid_chr);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                p_indModuleID = Convert.ToInt32(dtbValue.Rows[0][0]);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddModuleInfo(clsAnaModuleInfo p_objModule, string p_strHospitlid_chr)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_module (moduleid_int, hjalririaid_chr, parentid_int, captionname_vchr, assembly_vchr, classname_vchr,
       method_vchr, iconindex_int, status_int, type_int, displaytype_int, ordernum_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", out lngAffected, p_objModule.m_intModuleID, p_strHospitlid_chr, p_objModule.m_intParentID, p_objModule.m_strCaptionName,
                p_objModule.m_strAssembly, p_objModule.m_strClassName, p_objModule.m_strMethod, p_objModule.m_intIconIndex, p_objModule.m_intStatus, p_objModule.m_intType,
                p_objModule.m_intDisplayType, p_objModule.m_intModuleID);
            return lngRes > 0 ? lngAffected : lngRes;
        }

        [AutoComplete]
        public long m_lngModifyModuleInfo(clsAnaModuleInfo p_objModule, string p_strHospitlid_chr)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ana_module set parentid_int = ?, captionname_vchr = ?, assembly_vchr = ?, classname_vchr = ?, method_vchr = ?,
       iconindex_int = ?, status_int = ?, type_int = ?, displaytype_int = ?
 where moduleid_int = ? and hjalririaid_chr = ?", out lngAffected, p_objModule.m_intParentID, p_objModule.m_strCaptionName, p_objModule.m_strAssembly,
                p_objModule.m_strClassName, p_objModule.m_strMethod, p_objModule.m_intIconIndex, p_objModule.m_intStatus, p_objModule.m_intType, p_objModule.m_intDisplayType,
                p_objModule.m_intModuleID, p_strHospitlid_chr);
            return lngRes > 0 ? lngAffected : lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteModule(int p_intModuleID, string p_strHospitlid_chr)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_module where moduleid_int = ? and hjalririaid_chr = ?", out lngAffected, p_intModuleID, p_strHospitlid_chr);
            return lngRes > 0 ? lngAffected : lngRes;
        }
    }
}
