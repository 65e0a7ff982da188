/*
 * Lists check requisitions with their patient, bed, department, order and study details over a
 * recorded-date range. The list is filtered by status and, optionally, by inpatient number, card
 * number, name and creating area. Each optional filter adds SQL text containing one "?" and puts
 * its value into a list in the same order. The two dates are bound after those values. The pooled
 * object joins a COM+ transaction when one exists but does not require one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Ipd.Patient.Svc
{
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Supported)]//定义下面代码的事务性支持，所有的操作要么成功，整个事务一起提交，要么失败，整个事务回滚
    public  class clsPacsPatientQuerySvc : clsMiddleTierBase
    {
        
        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="dtStart">申请开始时间</param>
        /// <param name="dtEnd">申请结束时间</param>
        /// <param name="flag">申请状态</param>
       /// <param name="m_strzyh">住院号</param>
        /// <param name="m_strCardno">病人卡号</param>
        /// <param name="m_strName">病人姓名</param>
        /// <param name="dtResult">结果集</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete]
        public long m_lngPacsPatientInfo(System.Security.Principal.IPrincipal p_objPrincipal, DateTime dtStart, DateTime dtEnd, int flag, string m_strzyh, string m_strCardno, string m_strName, out DataTable dtResult,string m_strDepartmentID, string p_strHjalririaID)
        {
            dtResult = null;
            long lngRes = -1;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsPacsPatientQuerySvc", "m_lngPacsPatientInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            clsHRPTableService objHRPSvc = null;
            string strStatus=string.Empty;
            string strParameter=string.Empty;
            List<string> lstPara = new List<string>();
            // flag 1 keeps rows with status 2 and flag 2 keeps status 1. Any other flag keeps
            // every status above 0.
            if (flag == 1)
            {
                strStatus = "and a.status = 2";//已打印
            }
            else if(flag ==2)
            {
                strStatus = "and a.status = 1";//查看未打印
            }
            else
            {
                strStatus="and a.status > 0";
            }
            // Only an empty string skips a filter. A null argument is not equal to string.Empty,
            // so it adds the clause and binds null.
            if (m_strzyh !=string.Empty)
            {
                // The next clauses start with a space, so they join onto this one as valid SQL.
                strParameter += "and b.INPATIENTID_CHR = ?";
                lstPara.Add(m_strzyh);
            }
            if (m_strCardno != string.Empty)
            {
                strParameter += " and p.patientcardid_chr = ?";
                lstPara.Add(m_strCardno);
            }
            if (m_strName != string.Empty)
            {
                strParameter += " and c.lastname_vchr = ?";
                lstPara.Add(m_strName);
            }
            // The creating-area filter is skipped only for the ID "0000001". Any other value,
            // including an empty string, restricts rows to orders created in that area.
            if (m_strDepartmentID != "0000001")
            {
                strParameter += " and g.createareaid_chr = ?";
                lstPara.Add(m_strDepartmentID);
            }
            try
            {
                // The (+) outer joins keep orders that have no execution record or study info, and
                // the m columns are null for those rows. The other joins are inner, so a register
                // without a matching bed, department or patient card drops out. The decode turns
                // status 2 into one label and every other status into another.
                string strSql = @"select d.deptname_vchr,b.registerid_chr,a.orderid_chr,
                                           g.name_vchr as itemname_vchr,
                                           e.code_chr,
                                           b.inpatientid_chr,
                                           c.lastname_vchr,
                                           c.sex_chr,
                                           c.birth_dat,
                                           a.casesummary_vchr,
                                           a.admissiondiagnosis_vchr,
                                           a.createdate_dat,
                                           decode(a.status, 2, '已打印', '未打印') isprint,
                                           a.recorddate_dat,
                                           a.createuserid,
                                           a.historyresult_vchr,
                                           a.studyrequestmemo_vchr,
                                           d.address_vchr,
                                           m.appliephysician,
                                           a.physexam_vchr ,m.studystate,m.plandate_dat,m.notes_vchr,m.studybodypart,m.patientage
                                      from t_emr_his_checkrequisition a,
                                           t_opr_bih_register         b,
                                           t_opr_bih_registerdetail   c,
                                           t_bse_deptdesc             d,
                                           t_bse_bed                  e,
                                           t_opr_bih_order            g,
                                           t_opr_bih_orderexecute     n,
                                           t_patientandstudyinfo      m,
                                           t_bse_patientcard          p
                                     where a.registerid_chr = b.registerid_chr
                                       and b.registerid_chr = c.registerid_chr
                                       and b.deptid_chr = d.deptid_chr
                                       and b.bedid_chr = e.bedid_chr
                                       and a.orderid_chr = g.orderid_chr
                                       and g.orderid_chr = n.orderid_chr(+)
                                       and n. orderexecid_chr = m.checkapply_vchr(+)
                                       and b.patientid_chr = p.patientid_chr
                                       [Parameter]
                                       [status]
                               and a.recorddate_dat between ? and ?";
                // [Parameter] sits above [status] and the date range, so the "?" order in the SQL
                // is lstPara followed by dtStart and dtEnd.
                strSql = strSql.Replace("[status]", strStatus);
                strSql = strSql.Replace("[Parameter]", strParameter);

                int inlen = lstPara.Count;
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDataParameter = null;
                // For example, an inpatient number and a name with area "0000001" give two list
                // values. Four parameters are then created, with dtStart at index 2 and dtEnd at
                // index 3.
                objHRPSvc.CreateDatabaseParameter(inlen + 2, out objDataParameter);

                for (int i = 0; i < inlen; i++)
                {
                    objDataParameter[i].Value = lstPara[i];
                }
                objDataParameter[inlen].Value = dtStart;
                objDataParameter[inlen+1].Value = dtEnd;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, objDataParameter);
            }
            catch (Exception objEx)
            {
               clsLogText objLogText = new clsLogText();

               objLogText.LogError(objEx);
               // Exceptions are logged and reported as -1. dtResult may be null in that case.
               lngRes = -1;
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
    }
}
