using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 通气参数查询(Inf_clsAnaCollectionAerateParamQuerySvc): 记录项类 aerate, 按采集设置的开单时间找麻醉ID
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaCollectionAerateParamQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAllAerateParams(string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, out clsAnaCollectionAerateParam[] objParams, string p_strHjalririaId)
        {
            objParams = new clsAnaCollectionAerateParam[0];
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select anaesthesiaid_int from t_ana_recordcontent
 where recordtype_vchr = 'clsParamSetting' and opendate_dat = ? and hjalririaid_chr = ?", out dtbValue, dtOpenDate, p_strHjalririaId);
            if (lngRes > 0 && dtbValue.Rows.Count > 0)
            {
                lngRes = clsAnaRecordStore.s_lngGetItems(Convert.ToInt32(dtbValue.Rows[0][0]), "aerate", out objParams, p_strHjalririaId);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 血气分析查询(Inf_clsSvc_BloodGasAnalysis_Query): 记录项类 bloodgas
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsSvc_BloodGasAnalysis_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetBloodGasAnalysis(long p_lngAnaId, out clsVO_BloodGasAnalysis[] p_objVOArr, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngGetItems((int)p_lngAnaId, "bloodgas", out p_objVOArr, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 扩展监测查询(Inf_clsSvc_ExtendMonitorAnalysis_Query): 记录项类 extendmonitor
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsSvc_ExtendMonitorAnalysis_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetExtendMonitorAnalysis(long p_lngAnaId, out clsVO_ExtendMonitorAnalysis[] p_objVOArr, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngGetItems((int)p_lngAnaId, "extendmonitor", out p_objVOArr, p_strHjalririaId);
        }

        /// <summary>
        /// 起止时间内(含两端)的扩展监测值(013 扩展监测窗按记录单显示的时段读)
        /// </summary>
        [AutoComplete]
        public long m_lngGetExtendMonitorAnalysis(long p_lngAnaId, DateTime p_dtmBegin, DateTime p_dtmEnd, out clsVO_ExtendMonitorAnalysis[] p_objVOArr, string p_strHjalririaId)
        {
            long lngRes = m_lngGetExtendMonitorAnalysis(p_lngAnaId, out p_objVOArr, p_strHjalririaId);
            p_objVOArr = Array.FindAll(p_objVOArr, v => v.m_dtmParamTime >= p_dtmBegin && v.m_dtmParamTime <= p_dtmEnd);
            return lngRes;
        }
    }
}
