using System;
using System.Collections;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院医嘱对外接口中间件(216 Inf_clsBIHOrderInterface, [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHOrderInterface")]):
    /// 医嘱录入 frmBIHOrderInput 装入时调用的系统参数查询; 病区医嘱一览表(234)的医嘱类别检索
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsBIHOrderInterface : clsMiddleTierBase
    {
        /// <summary>
        /// 取系统参数值(多个参数编码，返回 parmcode_chr, parmvalue_vchr 表)
        /// </summary>
        [AutoComplete]
        public long LoadThePARMVALUE(IPrincipal p_objPrincipal, ArrayList PARMCODE_CHR, out DataTable m_dtPARMVALUE_VCHR, string p_strHjalririaID)
        {
            m_dtPARMVALUE_VCHR = new DataTable();
            long lngRes = -1;
            try
            {
                int intCount = PARMCODE_CHR == null ? 0 : PARMCODE_CHR.Count;
                string strIn = "";
                for (int i = 0; i < intCount; i++)
                {
                    strIn += (i == 0 ? "?" : ", ?");
                }
                if (intCount == 0) strIn = "null";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(intCount + 1, out aprmParms);
                for (int i = 0; i < intCount; i++)
                {
                    aprmParms[i].Value = PARMCODE_CHR[i].ToString();
                }
                aprmParms[intCount].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select parmcode_chr, parmvalue_vchr
  from t_bse_sysparm
 where parmcode_chr in (" + strIn + @")
   and hjalririaid_chr = ?", ref m_dtPARMVALUE_VCHR, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 医嘱类别检索(病区医嘱一览表的医嘱类别框): 与住院公共查询的同名方法相同
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID)
        {
            return new clsCommonQuery().m_lngGetAidOrderCate(p_objPrincipal, p_strText, out p_objResultArr, p_strHjalririaID);
        }
    }
}
