using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 血气分析(013 frmBloodGasAnalysis)与扩展监测的保存: 每个值为麻醉记录的记录项(bloodgas / extendmonitor), 以记录项序号为 m_strSeqId;
    /// 参数字典由 Ana.Dict.Svc 维护
    /// </summary>
    internal static class clsAnalysisItemStore
    {
        /// <summary>
        /// 先删所给序号的项, 再改、增(新增的项取得序号后连同序号存入), 新增项的序号依次带回
        /// </summary>
        internal static long s_lngSave<T>(string p_strType, T[] p_objAddVOArr, T[] p_objModifyVOArr, string[] p_strDeleteSeqIdArr, out string[] p_strSeqIdArr,
            Func<T, long> p_fnAnaId, Func<T, DateTime> p_fnTime, Func<T, string> p_fnGetSeq, Action<T, string> p_fnSetSeq, string p_strHjalririaId)
        {
            List<string> lstSeq = new List<string>();
            p_strSeqIdArr = lstSeq.ToArray();
            long lngRes = s_lngDelete(p_strDeleteSeqIdArr, p_strHjalririaId);
            foreach (T objVO in p_objModifyVOArr ?? new T[0])
            {
                if (lngRes > 0)
                {
                    lngRes = clsAnaRecordStore.s_lngSaveItemBySeq(Convert.ToInt64(p_fnGetSeq(objVO)), (int)p_fnAnaId(objVO), p_strType, p_fnTime(objVO), objVO, p_strHjalririaId);
                }
            }
            foreach (T objVO in p_objAddVOArr ?? new T[0])
            {
                if (lngRes > 0)
                {
                    lngRes = clsAnaRecordStore.s_lngSaveItemBySeq(0, (int)p_fnAnaId(objVO), p_strType, p_fnTime(objVO), objVO, p_strHjalririaId);
                }
                if (lngRes > 0)
                {
                    p_fnSetSeq(objVO, lngRes.ToString());
                    lstSeq.Add(lngRes.ToString());
                    lngRes = clsAnaRecordStore.s_lngSaveItemBySeq(lngRes, (int)p_fnAnaId(objVO), p_strType, p_fnTime(objVO), objVO, p_strHjalririaId);
                }
            }
            p_strSeqIdArr = lstSeq.ToArray();
            return lngRes > 0 ? 1 : lngRes;
        }

        internal static long s_lngDelete(string[] p_strSeqIdArr, string p_strHjalririaId)
        {
            long lngRes = 1;
            foreach (string strSeq in p_strSeqIdArr ?? new string[0])
            {
                if (lngRes > 0)
                {
                    lngRes = clsAnaRecordStore.s_lngDeleteItemBySeq(Convert.ToInt64(strSeq), p_strHjalririaId);
                }
            }
            return lngRes;
        }
    }

    public partial class clsSvc_BloodGasAnalysis_Query
    {
        /// <summary>
        /// 在用的血气分析参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetBloodGasParameter(out clsVO_BloodGasParameter[] p_objVOArr, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Dict.Svc.clsSvc_BloodGasParameterSetting_Query().m_lngGetBloodGasParameterSetting(out p_objVOArr, true, p_strHjalririaId);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_BloodGasAnalysis_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveBloodGasAnalysis(clsVO_BloodGasAnalysis[] p_objAddVOArr, clsVO_BloodGasAnalysis[] p_objModifyVOArr, string[] p_strDeleteSeqIdArr,
            out string[] p_strSeqIdArr, string p_strHjalririaId)
        {
            return clsAnalysisItemStore.s_lngSave("bloodgas", p_objAddVOArr, p_objModifyVOArr, p_strDeleteSeqIdArr, out p_strSeqIdArr,
                o => o.m_lngAnaId, o => o.m_dtmParamTime, o => o.m_strSeqId, (o, s) => o.m_strSeqId = s, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteBloodGasAnalysis(string[] p_lngSeqIdArr, string p_strHjalririaId)
        {
            return clsAnalysisItemStore.s_lngDelete(p_lngSeqIdArr, p_strHjalririaId);
        }
    }

    public partial class clsSvc_ExtendMonitorAnalysis_Query
    {
        /// <summary>
        /// 在用的扩展监测参数
        /// </summary>
        [AutoComplete]
        public long m_lngGetExtendMonitorParameter(out clsVO_ExtendMonitorParameter[] p_objVOArr, string p_strHjalririaId)
        {
            return new jalmeDor.Ana.Dict.Svc.clsSvc_ExtendMonitorParameterSetting_Query().m_lngGetExtendMonitorParameterSetting(out p_objVOArr, true, p_strHjalririaId);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ExtendMonitorAnalysis_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveExtendMonitorAnalysis(clsVO_ExtendMonitorAnalysis[] p_objAddVOArr, clsVO_ExtendMonitorAnalysis[] p_objModifyVOArr, string[] p_strDeleteSeqIdArr,
            out string[] p_strSeqIdArr, string p_strHjalririaId)
        {
            return clsAnalysisItemStore.s_lngSave("extendmonitor", p_objAddVOArr, p_objModifyVOArr, p_strDeleteSeqIdArr, out p_strSeqIdArr,
                o => o.m_lngAnaId, o => o.m_dtmParamTime, o => o.m_strSeqId, (o, s) => o.m_strSeqId = s, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteExtendMonitorAnalysis(string[] p_lngSeqIdArr, string p_strHjalririaId)
        {
            return clsAnalysisItemStore.s_lngDelete(p_lngSeqIdArr, p_strHjalririaId);
        }
    }
}
