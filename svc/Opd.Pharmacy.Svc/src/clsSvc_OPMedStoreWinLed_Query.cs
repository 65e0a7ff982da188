using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Pharmacy.Svc
{
    /// <summary>
    /// 业务层：药房发药叫号屏查询(发药窗口、当日候药病人)
    /// 调用者: Opd.Pharmacy.Led.mitetec(clsDomainMedStoreLED, 接口 Opd.Pharmacy.Gui.Inf_clsSvc_OPMedStoreWinLed_Query)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_OPMedStoreWinLed_Query : clsMiddleTierBase
    {
        public clsSvc_OPMedStoreWinLed_Query()
            : base()
        {
            this.strObjectName = "clsSvc_OPMedStoreWinLed_Query";
        }

        /// <summary>
        /// 查寻待发药病人列表: 当日(createdate_chr)该药房配药中/待发药(pstatus_int 1、2)的处方,
        /// 每行含发药窗口ID与名称、窗口是否在叫号(pause_int=窗口 workstatus_int, 1 为工作中)、
        /// 是否已叫(called_int)、是否当前叫号(currentcall_int)、病人姓名
        /// </summary>
        /// <param name="m_strCreateDate">日期 yyyy-MM-dd</param>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集</param>
        /// <returns>大于0成功,-1失败</returns>
        [AutoComplete]
        public long m_lngGetSendMedPatientList(string m_strCreateDate, string m_strMedStoreid, string p_strHjalririaID, ref DataTable dtResult)
        {
            long lngRes = 0;
            clsHRPTableService objHRPServ = null;
            IDataParameter[] prmArr = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = @"select a.sendwindowid_chr, b.windowname_vchr,
                                         nvl(b.workstatus_int, 0) as pause_int,
                                         nvl(a.called_int, 0) as called_int,
                                         nvl(a.currentcall_int, 0) as currentcall_int,
                                         p.lastname_vchr
                                    from t_opr_recipesend a, t_bse_medstorewin b, t_bse_patient p
                                   where a.sendwindowid_chr = b.windowid_chr
                                     and a.medstoreid_chr = b.medstoreid_chr
                                     and a.hjalririaid_chr = b.hjalririaid_chr
                                     and a.patientid_chr = p.patientid_chr
                                     and a.hjalririaid_chr = p.hjalririaid_chr
                                     and a.pstatus_int in (1, 2)
                                     and a.createdate_chr = ?
                                     and a.medstoreid_chr = ?
                                     and a.hjalririaid_chr = ?
                                   order by a.sendwindowid_chr, a.orderno_int, a.sid_int";
                objHRPServ.CreateDatabaseParameter(3, ref prmArr);
                prmArr[0].Value = m_strCreateDate;
                prmArr[1].Value = m_strMedStoreid;
                prmArr[2].Value = p_strHjalririaID;
                dtResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtResult, prmArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogService = new clsLogText();
                objLogService.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取药房的所有发药窗口(windowtype_int 0)
        /// </summary>
        /// <param name="m_strMedStoreid">药房ID</param>
        /// <param name="m_strHjalririaID">医院ID</param>
        /// <param name="dtResult">返回结果集(windowid_chr, windowname_vchr)</param>
        /// <returns>大于0成功,-1失败</returns>
        [AutoComplete]
        public long m_lngGetWindowInfo(string m_strMedStoreid, string m_strHjalririaID, ref DataTable dtResult)
        {
            long lngRes = 0;
            clsHRPTableService objHRPServ = null;
            IDataParameter[] prmArr = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = @"select t.windowid_chr, t.windowname_vchr
                                    from t_bse_medstorewin t
                                   where t.windowtype_int = 0
                                     and t.medstoreid_chr = ?
                                     and t.hjalririaid_chr = ?
                                   order by t.windowid_chr";
                objHRPServ.CreateDatabaseParameter(2, ref prmArr);
                prmArr[0].Value = m_strMedStoreid;
                prmArr[1].Value = m_strHjalririaID;
                dtResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtResult, prmArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogService = new clsLogText();
                objLogService.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }
    }
}
