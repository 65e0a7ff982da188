using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Ris.Svc
{
    /// <summary>
    /// 检查申请查询服务: 执行界面(clsDataQuery)组好的查询、更新语句
    /// </summary>
    public class clsApplyQuerySvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 查询, 结果放入 p_dtResult (出错时为空表)
        /// </summary>
        [AutoComplete]
        public long SqlSelect(string p_strSQL, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            return m_lngSelect(p_strSQL, ref p_dtResult);
        }

        /// <summary>
        /// 查询 (结果表由调用方传入或在此新建)
        /// </summary>
        [AutoComplete]
        public long m_mthSqlSelectDataTable(string p_strSQL, ref DataTable p_dtResult)
        {
            if (p_dtResult == null)
            {
                p_dtResult = new DataTable();
            }
            return m_lngSelect(p_strSQL, ref p_dtResult);
        }

        /// <summary>
        /// 执行更新语句
        /// </summary>
        [AutoComplete]
        public long SqlExecute(string p_strSQL)
        {
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.DoExcute(p_strSQL);
            }
            catch (Exception ex)
            {
                lngRes = -1;
                new clsLogText().LogError(ex);
            }
            finally
            {
                if (objHRPServ != null) objHRPServ.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 通过诊疗卡号获取已出报告的病理申请单 (报告本身由报告地址 6021 打开)
        /// </summary>
        [AutoComplete]
        public long m_lngGetGTPacsReport_talrara(string p_strCardID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select " + clsApplySvc.c_strApplyColumns + @",
                       to_char(t.reportdate_dat, 'yyyy-mm-dd hh24:mi') as reportdate
                  from t_gtpacs_apply t
                 where t.cardno_vchr = ? and t.deleted_int = 0 and t.reportdate_dat is not null
                 order by t.reportdate_dat desc", out p_dtResult, p_strCardID);
        }

        /// <summary>
        /// 病人某种检查报告表单(窗体类名)的各份记录: 建立时间(yyyy-MM-dd HH:mm:ss)与记录号, 按建立时间排序。
        /// p_strQueryDate 是调用方所按的日期列, 各调用方都按建立时间(ceateddate)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCreateDateByPatientID(string p_strPatientID, string p_strQueryDate, string p_strFormName, out string[] p_strCreateDateArr, out string[] p_strRecordIDArr)
        {
            return m_lngGetDatesAndIDs(@"select to_char(ceateddate, 'yyyy-mm-dd hh24:mi:ss'), to_char(recordid)
                  from ar_apply_report
                 where patientid = ? and formclsname = ? and nvl(delstatus, 0) = 0
                 order by ceateddate", out p_strCreateDateArr, out p_strRecordIDArr, p_strPatientID, p_strFormName);
        }

        /// <summary>
        /// 病人(诊疗卡号)某类已提交的检查申请单: 申请日期与申请单号, 按申请日期排序
        /// </summary>
        [AutoComplete]
        public long m_lngGetApplyDateByPatientID(string p_strPatientID, string p_strQueryDate, string p_strTypeID, out string[] p_strApplyDateArr, out string[] p_strApplyIDArr)
        {
            return m_lngGetDatesAndIDs(@"select to_char(applydate, 'yyyy-mm-dd hh24:mi:ss'), applyid
                  from ar_common_apply
                 where cardno = ? and typeid = ? and nvl(deleted, 0) <> 1 and submitted = 1
                 order by applydate", out p_strApplyDateArr, out p_strApplyIDArr, p_strPatientID, p_strTypeID);
        }

        /// <summary>
        /// 病人(诊疗卡号)的病理(GTPacs)申请单: 申请日期与申请单号, 按申请日期排序
        /// </summary>
        [AutoComplete]
        public long m_lngGetPYApplyDateByPatientID_talrara(string p_strPatientID, out string[] p_strApplyDateArr, out string[] p_strApplyIDArr)
        {
            return m_lngGetDatesAndIDs(@"select to_char(applydate_dat, 'yyyy-mm-dd hh24:mi:ss'), to_char(applyid_int)
                  from t_gtpacs_apply
                 where cardno_vchr = ? and deleted_int = 0
                 order by applydate_dat", out p_strApplyDateArr, out p_strApplyIDArr, p_strPatientID);
        }

        /// <summary>
        /// 申请单的报告(ar_common_apply.reportid): 类型 1 心电图 t_ris_ecg_report, 2 脑电图 t_ris_eeg_report, 3 TCD t_ris_tcd_report
        /// (一行, 带申请医生 doctorname; TCD 另带病人的诊疗卡号), 4/5 报告表单各控件的内容 ar_content (controlid, ctl_content)
        /// </summary>
        [AutoComplete]
        public long m_mthGetReportValue(string p_strApplyID, string p_strTypeID, out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            switch (p_strTypeID)
            {
                case "1":
                case "2":
                    return clsParameterSqlTool.s_lngQuery("select r.*, a.doctorname from ar_common_apply a join " + (p_strTypeID == "1" ? "t_ris_ecg_report" : "t_ris_eeg_report")
                        + " r on r.report_id_chr = a.reportid where a.applyid = ?", out p_dtResult, p_strApplyID);
                case "3":
                    return clsParameterSqlTool.s_lngQuery(@"select r.*, a.doctorname,
       (select min(pc.patientcardid_chr) from t_bse_patientcard pc where pc.patientid_chr = r.patient_id_chr) as patientcardid_chr
  from ar_common_apply a join t_ris_tcd_report r on r.report_id_chr = a.reportid where a.applyid = ?", out p_dtResult, p_strApplyID);
                case "4":
                case "5":
                    return clsParameterSqlTool.s_lngQuery("select controlid, ctl_content from ar_content where recordid = (select reportid from ar_common_apply where applyid = ?) order by controlid",
                        out p_dtResult, p_strApplyID);
                default:
                    return 0;
            }
        }

        private static long m_lngGetDatesAndIDs(string p_strSQL, out string[] p_strDateArr, out string[] p_strIDArr, params object[] p_objValues)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSQL, out dtbResult, p_objValues);
            p_strDateArr = new string[dtbResult.Rows.Count];
            p_strIDArr = new string[dtbResult.Rows.Count];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                p_strDateArr[i] = dtbResult.Rows[i][0].ToString();
                p_strIDArr[i] = dtbResult.Rows[i][1].ToString();
            }
            return lngRes;
        }

        private long m_lngSelect(string p_strSQL, ref DataTable p_dtResult)
        {
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSQL, ref p_dtResult);
            }
            catch (Exception ex)
            {
                lngRes = -1;
                new clsLogText().LogError(ex);
            }
            finally
            {
                if (objHRPServ != null) objHRPServ.Dispose();
            }
            return lngRes;
        }
    }
}
