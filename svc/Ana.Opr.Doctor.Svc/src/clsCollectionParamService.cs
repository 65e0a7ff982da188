using System.Collections.Generic;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 参数值的增删改(Inf_clsCollectionParamService): 与 clsAnaesthesiaRecordModifySvc 同一存法, 记录项 t_ana_recorditem,
    /// 类 param:参数ID (监护仪采集) 或 param_manual:参数ID (手工; 图上点画的值 m_strMonitorID 为空), 以麻醉ID与参数时间为键.
    /// 改与删不知原值属哪一类, 两类同时刻的值一并处理.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCollectionParamService : clsMiddleTierBase
    {
        private const string c_strCollected = "param:";
        private const string c_strManual = "param_manual:";

        [AutoComplete]
        public long m_lngAddParam(clsAna_CollectionEqpParamValue[] p_objParamArr, string p_strHjalririaId)
        {
            return s_lngSaveArr(p_objParamArr, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddNewParam(List<clsAna_CollectionEqpParamValue> p_lstParam, string p_strHjalririaId)
        {
            return p_lstParam == null ? -1 : s_lngSaveArr(p_lstParam.ToArray(), p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngAddNewParamRecordArr(clsAna_CollectionEqpParamValue[] p_objParamArr, clsAna_CollectionEqpParamValue p_objDefaultParam, string p_strHjalririaId)
        {
            long lngRes = s_lngSaveArr(p_objParamArr, p_strHjalririaId);
            if (lngRes > 0 && p_objDefaultParam != null)
            {
                lngRes = s_lngSave(p_objDefaultParam, p_strHjalririaId);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngAddNewParamRecord(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId)
        {
            return p_objParam == null ? -1 : s_lngSave(p_objParam, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteParamRecord(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId)
        {
            return p_objParam == null ? -1 : s_lngDelete(p_objParam, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngUpdateParamRecord(clsAna_CollectionEqpParamValue p_objParam, clsAna_CollectionEqpParamValue p_objNewParam, string p_strHjalririaId)
        {
            if (p_objParam == null || p_objNewParam == null)
            {
                return -1;
            }
            long lngRes = s_lngDelete(p_objParam, p_strHjalririaId);
            if (lngRes > 0)
            {
                if (p_objNewParam.m_intAnaesthesiaID <= 0)
                {
                    p_objNewParam.m_intAnaesthesiaID = p_objParam.m_intAnaesthesiaID;
                }
                lngRes = s_lngSave(p_objNewParam, p_strHjalririaId, c_strManual);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteParamRecordCollection(clsAna_CollectionEqpParamValue[] p_objParamArr, string p_strHjalririaId)
        {
            if (p_objParamArr == null)
            {
                return -1;
            }
            long lngRes = 1;
            foreach (clsAna_CollectionEqpParamValue objParam in p_objParamArr)
            {
                if (objParam == null) continue;
                lngRes = s_lngDelete(objParam, p_strHjalririaId);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateParamRecordCollection(clsAna_CollectionEqpParamValue[] p_objParamArr, clsAna_CollectionEqpParamValue[] p_objNewParamArr, string p_strHjalririaId)
        {
            if (p_objParamArr == null || p_objNewParamArr == null || p_objParamArr.Length != p_objNewParamArr.Length)
            {
                return -1;
            }
            long lngRes = 1;
            for (int i = 0; i < p_objParamArr.Length; i++)
            {
                lngRes = m_lngUpdateParamRecord(p_objParamArr[i], p_objNewParamArr[i], p_strHjalririaId);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        private static long s_lngSaveArr(clsAna_CollectionEqpParamValue[] p_objParamArr, string p_strHjalririaId)
        {
            if (p_objParamArr == null)
            {
                return -1;
            }
            long lngRes = 1;
            foreach (clsAna_CollectionEqpParamValue objParam in p_objParamArr)
            {
                if (objParam == null) continue;
                lngRes = s_lngSave(objParam, p_strHjalririaId);
                if (lngRes <= 0) break;
            }
            return lngRes;
        }

        /// <summary>
        /// 有监护仪编号的值作采集值, 否则作手工值
        /// </summary>
        private static long s_lngSave(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId)
        {
            return s_lngSave(p_objParam, p_strHjalririaId, string.IsNullOrEmpty(p_objParam.m_strMonitorID) ? c_strManual : c_strCollected);
        }

        private static long s_lngSave(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId, string p_strPrefix)
        {
            if (p_objParam.m_intAnaesthesiaID <= 0 || string.IsNullOrEmpty(p_objParam.m_strParamID))
            {
                return -1;
            }
            return clsAnaRecordStore.s_lngSaveItem(p_objParam.m_intAnaesthesiaID, p_strPrefix + p_objParam.m_strParamID.Trim(), p_objParam.m_dtmParamDate, p_objParam, p_strHjalririaId);
        }

        private static long s_lngDelete(clsAna_CollectionEqpParamValue p_objParam, string p_strHjalririaId)
        {
            if (p_objParam.m_intAnaesthesiaID <= 0 || string.IsNullOrEmpty(p_objParam.m_strParamID))
            {
                return -1;
            }
            string strID = p_objParam.m_strParamID.Trim();
            long lngRes = clsAnaRecordStore.s_lngDeleteItem(p_objParam.m_intAnaesthesiaID, c_strCollected + strID, p_objParam.m_dtmParamDate, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsAnaRecordStore.s_lngDeleteItem(p_objParam.m_intAnaesthesiaID, c_strManual + strID, p_objParam.m_dtmParamDate, p_strHjalririaId);
            }
            return lngRes;
        }
    }
}
