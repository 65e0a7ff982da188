using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.RecordMark.Utility
{
    /// <summary>
    /// 痕迹记录写入: 把一条clsRecordMark_VO写入数据表痕迹保留表t_sys_recordmark
    /// (列名按VO的字段名). 不单开事务, 随调用者的事务.
    /// 调用者: clsRemarkMethodPublic (Base.BaseInfo.Svc), 以及Opd.Register/Ipd.Patient/Med.Base的Svc.
    /// </summary>
    public class clsRecordMarkWriter
    {
        /// <summary>
        /// 新增一条痕迹记录
        /// </summary>
        /// <param name="p_objRecord">痕迹记录</param>
        /// <param name="p_strHjalririaID">医院ID; 不传时用记录里的m_strHjalririaId_CHR</param>
        /// <returns>大于0成功, 否则失败</returns>
        public long m_mthAddNewRecord(clsRecordMark_VO p_objRecord, string p_strHjalririaID = null)
        {
            long lngRes = -1;
            long lngAffected = 0;
            if (p_strHjalririaID != null)
            {
                p_objRecord.m_strHjalririaId_CHR = p_strHjalririaID;
            }
            string strSQL = @"insert into t_sys_recordmark
                                (tablename_vchr, tableseqid_chr, operatorid_chr, operatorname_chr, operate_dat,
                                 type_int, seq_int, recorddetail_vchr, hjalriria_id_chr, device_id_vchr)
                              values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_objRecord.m_strTABLENAME_VCHR;
                objParams[1].Value = p_objRecord.m_strTABLESEQID_CHR;
                objParams[2].Value = p_objRecord.m_strOPERATORID_CHR;
                objParams[3].Value = p_objRecord.m_strOPERATORNAME_CHR;
                objParams[4].Value = string.IsNullOrEmpty(p_objRecord.m_strOPERATE_DAT) ? DateTime.Now : DateTime.Parse(p_objRecord.m_strOPERATE_DAT);
                objParams[5].Value = p_objRecord.m_intTYPE_INT;
                objParams[6].Value = p_objRecord.m_intSEQ_INT;
                objParams[7].Value = p_objRecord.m_strRECORDDETAIL_VCHR;
                objParams[8].Value = p_objRecord.m_strHjalririaId_CHR;
                objParams[9].Value = p_objRecord.m_strMac;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, ref lngAffected, objParams);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
