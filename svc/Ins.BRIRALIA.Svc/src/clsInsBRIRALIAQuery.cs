using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.BRIRALIA.Svc
{
    /// <summary>
    /// 医保(BRIRALIA)查询类: 本机药品上传读药库列表与药品进销存
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsInsBRIRALIAQuery : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 获取药库列表(MedID, MedName)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedStoreInfo(string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = null;
            try
            {
                string strSQL = @"select t.medicineroomid as MedID, t.medicineroomname as MedName
                                    from t_ms_medicinestoreroomset t
                                   where t.hjalririaid_chr = ?
                                   order by t.medicineroomid";
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objParam);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null) objHRPSvc.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取药品进销存情况(药库为空串时查全部药库)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedInfo(string p_strMedID, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, ref DataTable p_dtbResult)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = null;
            try
            {
                string strSQL = @"select a.medicineid_chr, a.medicinename_vchr, m.insuranceid_vchr, m.productorid_chr,
                                         a.medspec_vchr, m.packqty_dec as ipamount_int, a.instoragedate_dat,
                                         a.instoragegross_int as ipamount_out, a.iprealgross_int
                                    from t_ms_storage_detail a
                                    join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                   where a.hjalririaid_chr = ?
                                     and a.instoragedate_dat >= ?
                                     and a.instoragedate_dat < ?";
                bool blnStore = !string.IsNullOrEmpty(p_strMedID);
                if (blnStore)
                {
                    strSQL += " and a.storageid_chr = ?";
                }
                strSQL += " order by a.medicineid_chr, a.instoragedate_dat";
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPSvc.CreateDatabaseParameter(blnStore ? 4 : 3, out objParam);
                objParam[0].Value = p_strHjalririaID;
                objParam[1].Value = p_dtmStart.Date;
                objParam[2].Value = p_dtmEnd.Date.AddDays(1);
                if (blnStore)
                {
                    objParam[3].Value = p_strMedID;
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objParam);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null) objHRPSvc.Dispose();
            }
            return lngRes;
        }
    }
}
