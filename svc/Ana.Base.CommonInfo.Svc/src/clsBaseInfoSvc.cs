using System;
using System.Data;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.CommonInfo.Svc
{
    /// <summary>
    /// 麻醉基础信息(004 clsAnaBaseInfo): 通用事件 t_ana_customevent
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBaseInfoSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取本院在用的通用事件
        /// </summary>
        [AutoComplete]
        public long m_lngGetCustomEventInfo(out DataTable p_dtResult, string p_strhjalririaid_chr)
        {
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                string strSql = @"select event_id_chr, eventname, eventcodename
  from t_ana_customevent
 where hjalririaid_chr = ? and status_int = 1
 order by event_id_chr";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                aprmParms[0].Value = p_strhjalririaid_chr;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    
        /// <summary>
        /// 取有效手术间(roomid_chr, roomname_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllOperationRoomInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select roomid_chr, roomname_vchr as roomname_chr, machineid_chr
  from t_ana_oproom
 where hjalririaid_chr = ? and status_int = 1
 order by roomid_chr", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取在用监护参数(参数选择表)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllParmInfo(out DataTable p_dtResult, string p_strhjalririaid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select param_id, paramchinesedesc, paramenglishdesc, shortdesc, paramcolor, maxscale, minscale
  from t_ana_monitorparam
 where hjalririaid_chr = ? and status_int = 1
 order by param_id", out p_dtResult, p_strhjalririaid_chr);
        }

        /// <summary>
        /// 取在用的麻醉方式(t_ana_anamode)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaMode(out clsAnaModeValue[] p_objResult)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select modeid_chr, modename_vchr, modify_dat, operatorid_chr from t_ana_anamode where status_int = 1 order by modeid_chr", out dtbValue);
            List<clsAnaModeValue> lstMode = new List<clsAnaModeValue>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsAnaModeValue objMode = new clsAnaModeValue();
                objMode.strModeID = dr["modeid_chr"].ToString();
                objMode.strModeName = dr["modename_vchr"].ToString();
                objMode.dtmModifyDate = dr["modify_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modify_dat"]);
                objMode.strOperatorID = dr["operatorid_chr"].ToString();
                lstMode.Add(objMode);
            }
            p_objResult = lstMode.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 取给药单位(麻醉病历单位 t_ana_bseunit)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSuggestDosageUnitArr(out clsPublicIDAndName[] p_objResultArr, string p_strHospitlid_chr)
        {
            return s_lngGetIDAndNames("select unitid_chr, unitname from t_ana_bseunit where hjalririaid_chr = ? and status_int = 1 order by unitid_chr", out p_objResultArr, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取给药途径(t_ana_drugroute)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGiveDrugRouteArr(out clsPublicIDAndName[] p_objResultArr, string p_strHospitlid_chr)
        {
            return s_lngGetIDAndNames("select routeid_chr, routename_vchr from t_ana_drugroute where hjalririaid_chr = ? order by routeid_chr", out p_objResultArr, p_strHospitlid_chr);
        }

        private static long s_lngGetIDAndNames(string p_strSql, out clsPublicIDAndName[] p_objResultArr, string p_strHospitlid_chr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbValue, p_strHospitlid_chr);
            List<clsPublicIDAndName> lstValue = new List<clsPublicIDAndName>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsPublicIDAndName objValue = new clsPublicIDAndName();
                objValue.m_strID = dr[0].ToString();
                objValue.m_strName = dr[1].ToString();
                lstValue.Add(objValue);
            }
            p_objResultArr = lstValue.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 在用的麻醉科室(t_ana_anadept, 012 麻醉科室维护所存): anadeptid_chr, anadeptname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAnaDeptInfo(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select anadeptid_chr, anadeptname_vchr from t_ana_anadept
 where hjalririaid_chr = ? and status_int = 1 order by anadeptid_chr", out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 在用的单位(t_ana_bseunit, 012 基本单位维护所存): unitid_chr, unitname, status_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllBseUnit(out DataTable p_dtResult, string p_strhjalririaid_chr)
        {
            return clsParameterSqlTool.s_lngQuery("select unitid_chr, unitname, status_int from t_ana_bseunit where hjalririaid_chr = ? and status_int = 1 order by unitid_chr",
                out p_dtResult, p_strhjalririaid_chr);
        }

        /// <summary>
        /// 剂量单位表(同给药单位, t_ana_bseunit): unitid_chr, unitname
        /// </summary>
        [AutoComplete]
        public long m_lngGetQualityUnit(out DataTable p_dtResult, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery("select unitid_chr, unitname from t_ana_bseunit where hjalririaid_chr = ? and status_int = 1 order by unitid_chr",
                out p_dtResult, p_strHospitlid_chr);
        }

        /// <summary>
        /// 持续用药的推荐速度单位(t_ana_speedunit)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSuggestSpeedUnitArr(out clsPublicIDAndName[] p_objResultArr, string p_strHospitlid_chr)
        {
            return s_lngGetIDAndNames("select unitid_chr, unitname from t_ana_speedunit where hjalririaid_chr = ? and status_int = 1 order by unitid_chr", out p_objResultArr, p_strHospitlid_chr);
        }

        /// <summary>
        /// 在用的不可回收耗材(t_ana_unreusedmaterial; 调用方不给院区)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMaterialService(out DataTable p_dtValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select material_id, materialname, modify_dat, operator_id from t_ana_unreusedmaterial
 where status_int = 1 order by material_id", out p_dtValue);
        }

        [AutoComplete]
        public long m_lngGetMaterialService(out clsUnredeemableMaterialValue[] p_objResult)
        {
            DataTable dtbValue;
            long lngRes = m_lngGetMaterialService(out dtbValue);
            List<clsUnredeemableMaterialValue> lstMaterial = new List<clsUnredeemableMaterialValue>();
            for (int i = 0; lngRes > 0 && i < dtbValue.Rows.Count; i++)
            {
                DataRow dr = dtbValue.Rows[i];
                clsUnredeemableMaterialValue objMaterial = new clsUnredeemableMaterialValue();
                objMaterial.strMaterialID = dr["material_id"].ToString();
                objMaterial.strMaterialName = dr["materialname"].ToString();
                objMaterial.dtmModifyDate = dr["modify_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modify_dat"]);
                objMaterial.strOperatorID = dr["operator_id"].ToString();
                lstMaterial.Add(objMaterial);
            }
            p_objResult = lstMaterial.ToArray();
            return lngRes;
        }
    }
}
