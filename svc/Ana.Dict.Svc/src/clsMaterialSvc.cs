using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 麻醉方式(或监护参数)所需的不可回收耗材(012 clsDcl_AnaModeMaterial): t_ana_modematerial, 一行一个功能ID(麻醉方式或参数ID)与耗材,
    /// 默认标志 flag_int, 数量 quantity_int, 删除标志 status_chr('1' 已删除); 耗材、麻醉方式交给 Ana.Base.CommonInfo.Svc
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMaterialQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_mthGetMaterialService(out clsUnredeemableMaterialValue[] p_objResult, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsBaseInfoSvc().m_lngGetMaterialService(out p_objResult);
        }

        [AutoComplete]
        public long m_mthGetAnaModeService(out clsAnaModeValue[] p_objResult, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Base.CommonInfo.Svc.clsBaseInfoSvc().m_lngGetAnaMode(out p_objResult);
        }

        /// <summary>
        /// 在用的监护参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetMonitorParamService(out clsEquipmentParameter[] p_objResult, string p_strHjalririaId)
        {
            DataTable dtbParam;
            long lngRes = clsParameterSqlTool.s_lngQuery("select param_id, paramchinesedesc, paramenglishdesc from t_ana_monitorparam where hjalririaid_chr = ? and status_int = 1 order by param_id",
                out dtbParam, p_strHjalririaId);
            List<clsEquipmentParameter> lstParam = new List<clsEquipmentParameter>();
            for (int i = 0; lngRes > 0 && i < dtbParam.Rows.Count; i++)
            {
                clsEquipmentParameter objParam = new clsEquipmentParameter();
                objParam.strParamID = dtbParam.Rows[i]["param_id"].ToString();
                objParam.strParamChineseDesc = dtbParam.Rows[i]["paramchinesedesc"].ToString();
                objParam.strParamEnglishDesc = dtbParam.Rows[i]["paramenglishdesc"].ToString();
                lstParam.Add(objParam);
            }
            p_objResult = lstParam.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetRelationModeMaterial(clsAnaModeValue p_objAnaModeArr, out clsRelationAnaModeMaterialValue[] p_objRelation, ref DataTable p_dtbValue, string p_strHjalririaId)
        {
            return s_lngGetRelation(p_objAnaModeArr.strModeID, out p_objRelation, out p_dtbValue, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetMonitorParamMaterial(clsEquipmentParameter p_objParamAna, out clsRelationAnaModeMaterialValue[] p_objRelation, ref DataTable p_dtbValue, string p_strHjalririaId)
        {
            return s_lngGetRelation(p_objParamAna.strParamID, out p_objRelation, out p_dtbValue, p_strHjalririaId);
        }

        /// <summary>
        /// 功能ID的耗材(未删除的), 表中另带耗材名称 materialname
        /// </summary>
        private static long s_lngGetRelation(string p_strFuncID, out clsRelationAnaModeMaterialValue[] p_objRelation, out DataTable p_dtbValue, string p_strHjalririaId)
        {
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.funcid_chr, r.materialid_chr, m.materialname, r.flag_int, r.quantity_int, r.status_chr, r.modify_dat, r.operatorid_chr
  from t_ana_modematerial r
  left join t_ana_unreusedmaterial m on m.material_id = r.materialid_chr and m.hjalririaid_chr = r.hjalririaid_chr
 where r.funcid_chr = ? and r.hjalririaid_chr = ? and nvl(r.status_chr, '0') <> '1'
 order by r.materialid_chr", out p_dtbValue, p_strFuncID, p_strHjalririaId);
            List<clsRelationAnaModeMaterialValue> lstRelation = new List<clsRelationAnaModeMaterialValue>();
            for (int i = 0; lngRes > 0 && i < p_dtbValue.Rows.Count; i++)
            {
                DataRow dr = p_dtbValue.Rows[i];
                clsRelationAnaModeMaterialValue objRelation = new clsRelationAnaModeMaterialValue();
                objRelation.strFuncID = dr["funcid_chr"].ToString();
                objRelation.strMaterialID = dr["materialid_chr"].ToString();
                objRelation.intFlag = dr["flag_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["flag_int"]);
                objRelation.intQuantity = dr["quantity_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["quantity_int"]);
                objRelation.strStatue = dr["status_chr"].ToString();
                objRelation.dtmModifyDate = dr["modify_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modify_dat"]);
                objRelation.strOperatorID = dr["operatorid_chr"].ToString();
                lstRelation.Add(objRelation);
            }
            p_objRelation = lstRelation.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 麻醉方式所需耗材的维护(012 clsDcl_AnaModeMaterial)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMaterialSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 加耗材(ArrayList 中为 clsRelationAnaModeMaterialValue): 同一功能ID与耗材的原有行换为新的
        /// </summary>
        [AutoComplete]
        public long m_lngAddMaterialOnAna(ArrayList p_arlRelation, string p_strOperator, DateTime p_dtmServerTime, string p_strHjalririaId)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_arlRelation != null && i < p_arlRelation.Count; i++)
            {
                clsRelationAnaModeMaterialValue objRelation = (clsRelationAnaModeMaterialValue)p_arlRelation[i];
                lngRes = clsAnaDictSqlHelper.s_lngExecute("delete from t_ana_modematerial where funcid_chr = ? and materialid_chr = ? and hjalririaid_chr = ?",
                    objRelation.strFuncID, objRelation.strMaterialID, p_strHjalririaId);
                if (lngRes >= 0)
                {
                    lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_modematerial (funcid_chr, materialid_chr, hjalririaid_chr, flag_int, quantity_int, status_chr, modify_dat, operatorid_chr)
values (?, ?, ?, ?, ?, '0', ?, ?)", objRelation.strFuncID, objRelation.strMaterialID, p_strHjalririaId, objRelation.intFlag, objRelation.intQuantity, p_dtmServerTime, p_strOperator);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 改耗材的默认标志、数量与删除标志
        /// </summary>
        [AutoComplete]
        public long m_lngModifyMaterialOnMode(clsRelationAnaModeMaterialValue[] p_objRelation, string p_strHjalririaId)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_objRelation != null && i < p_objRelation.Length; i++)
            {
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_modematerial set flag_int = ?, quantity_int = ?, status_chr = ?, modify_dat = ?, operatorid_chr = ?
 where funcid_chr = ? and materialid_chr = ? and hjalririaid_chr = ?", p_objRelation[i].intFlag, p_objRelation[i].intQuantity, p_objRelation[i].strStatue ?? "0",
                    DateTime.Now, p_objRelation[i].strOperatorID, p_objRelation[i].strFuncID, p_objRelation[i].strMaterialID, p_strHjalririaId);
            }
            return lngRes;
        }
    }
}
