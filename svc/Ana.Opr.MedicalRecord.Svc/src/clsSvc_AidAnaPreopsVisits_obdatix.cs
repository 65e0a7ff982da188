using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.Opr.Scheduling.Svc;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.MedicalRecord.Svc
{
    /// <summary>
    /// 麻醉辅助术前访视(014 clsDcl_AidAnaPreopsVisits_obdatix): 一次手术一份, 为该麻醉ID的记录项(t_ana_recorditem, 类 aidpreopsvisit,
    /// 时间为手术申请的开台时间); 按病人ID与开台时间取时, 麻醉ID取自其手术申请
    /// </summary>
    public class clsSvc_AidAnaPreopsVisits_obdatix_Query : clsAnaMedicalRecordServiceBase
    {
        internal const string c_strItemType = "aidpreopsvisit";

        protected override string m_strRecordType { get { return "clsVO_AidAnaPreopsVisits_obdatix"; } }

        [AutoComplete]
        public long m_lngGetOpsAppInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtbResult, string p_strHjalririaId)
        {
            return m_lngQueryApplicationInfo(p_objQueryVO, out p_dtbResult, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetAidAnaPreopsVisits(long p_lngAnaID, out clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId)
        {
            p_objVO = null;
            clsVO_AidAnaPreopsVisits_obdatix[] objVOArr;
            long lngRes = clsAnaRecordStore.s_lngGetItems((int)p_lngAnaID, c_strItemType, out objVOArr, p_strHjalririaId);
            if (lngRes > 0 && objVOArr.Length > 0)
            {
                p_objVO = objVOArr[objVOArr.Length - 1];
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetAidAnaPreopsVisits(string p_strPatientID, DateTime p_dtmOpenDate, out clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId)
        {
            p_objVO = null;
            DataTable dtbReq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select anaesthesiaid_int from t_ana_requisition where patientid_chr = ? and opendate_dat = ? and hjalririaid_chr = ?",
                out dtbReq, p_strPatientID, p_dtmOpenDate, p_strHjalririaId);
            if (lngRes <= 0 || dtbReq.Rows.Count == 0 || dtbReq.Rows[0][0] == DBNull.Value)
            {
                return lngRes;
            }
            return m_lngGetAidAnaPreopsVisits(Convert.ToInt64(dtbReq.Rows[0][0]), out p_objVO, p_strHjalririaId);
        }
    }

    /// <summary>
    /// 麻醉辅助术前访视的新增、修改(替换该次手术的访视单)与删除
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_AidAnaPreopsVisits_obdatix_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddAidAnaPreopsVisits(clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId)
        {
            long lngRes = clsAnaRecordStore.s_lngSaveItem((int)p_objVO.m_lngAnaId, clsSvc_AidAnaPreopsVisits_obdatix_Query.c_strItemType, p_objVO.m_dtmOpenDate, p_objVO, p_strHjalririaId);
            return lngRes > 0 ? 1 : lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateAidAnaPreopsVisits(clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId)
        {
            return m_lngAddAidAnaPreopsVisits(p_objVO, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngDeleteAidAnaPreopsVisits(clsVO_AidAnaPreopsVisits_obdatix p_objVO, string p_strHjalririaId)
        {
            return clsAnaRecordStore.s_lngDeleteItem((int)p_objVO.m_lngAnaId, clsSvc_AidAnaPreopsVisits_obdatix_Query.c_strItemType, p_objVO.m_dtmOpenDate, p_strHjalririaId);
        }
    }
}
