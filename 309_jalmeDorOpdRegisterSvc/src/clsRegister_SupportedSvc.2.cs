/*
 * Serves outpatient registration lookups for a middle-tier class: one register by number and date,
 * a doctor's waiting-list count for a day, two settlement lists of registrations over a date
 * range, and the distinct settlement times of one employee. Every public method first calls
 * m_lngCheckCallPrivilege and returns early on a negative code. It then opens a
 * clsHRPTableService, binds positional "?" parameters in the order they appear in the SQL, and
 * disposes the service in finally. Both settlement lists read system parameter 1106 to label pay
 * types from a dictionary. m_lngQulRegByDateNew also widens its result with per-charge-type
 * columns, filled by one extra query per row.
 */
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 根据病历号和日期查询当日挂号信息
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="strRegisterID"></param>
        /// <param name="strDate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="objreg"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCurRegisterByNo(IPrincipal objPri,string strRegisterID,string strDate,string p_strHjalririaID,out clsPatientRegister_VO objreg)
        {
            long lngRes = this.m_lngCheckCallPrivilege( objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngDoUpdPatientRegisterByID" );
            // objreg is assigned before the early return, so the out parameter is set on every
            // path and a denied call gets an empty VO with the negative code.
            objreg = new clsPatientRegister_VO();
            if(lngRes < 0)
                return lngRes;
            // Matches on hjalriria, the register number and any REGDATE on or after strDate, read
            // as 'yyyy-mm-dd'. Rows with FLAG 3 are left out; m_lngQulRegByDate labels that flag
            // '退号'. The three parameters bind in that order.
            string strSql = @"SELECT
   A.REGID , A.CARDID , A.REGDATE , A.DEPTID , A.DOCID
 , A.REGEMP , A.PSTATUS , A.REGTYPEID , A.PATTYPEID , A.REGNO
 , A.FLAG , A.DROPEMP , A.DROPDATE , A.RECORDDATE , A.PATTYPENAME
 , A.REGTYPENAME , A.NAME , A.SEX , A.BIRTH , A.PATID
 , A.DEPTNAME , A.DOCNAME , A.AGE ,  A.PLANPERIOD
 , A.STARTTIME , A.ENDTIME , A.OPADDRESS , A.EMPNO , A.ORDERNO
FROM
   JALMEDOR.VW_OPREGISTER A  where a.hjalririaid_chr = ? and a.REGNO =? and a.REGDATE >= to_date(?,'yyyy-mm-dd')  and a.FLAG<>3";
            DataTable tblTemp = new DataTable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // The slot count passed here must equal the number of "?" marks in strSql, since
                // binding is purely positional.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strRegisterID;
                objParams[2].Value = strDate;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out tblTemp,objParams);
            }
            catch(Exception objEx)
            {
                string ss= objEx.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(objEx);
            }
            finally
            {
                if(objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
           
            // The nested VOs are created whatever the query returned, so callers can read them
            // without null checks even when no register was found.
            objreg.m_objPatientCard = new clsPatientCard_VO();
            objreg.m_clsPatientVO = new clsPatient_VO();
            objreg.m_strPayType = new clsPatientType_VO();
            objreg.m_clsOPDoctorPlanVO  = new clsOPDoctorPlan_VO();
            objreg.m_strRegisterType = new clsRegisterType_VO();
            objreg.m_objDiagDept = new clsDepartmentVO();
            objreg.m_objDiagDoctor = new clsEmployeeVO();
            objreg.m_objRegisterEmp = new clsEmployeeVO();
            // Exactly one row is required. Zero rows, or two or more (possible because REGDATE is
            // only bounded from below), leave the nested VOs empty and return 0.
            if (tblTemp.Rows.Count == 1)
            {
                objreg.m_objPatientCard.m_strCardID = tblTemp.Rows[0]["CARDID"].ToString();
                objreg.m_strRegisterID = tblTemp.Rows[0]["REGID"].ToString();
                objreg.m_clsPatientVO.m_strNAME_VCHR = tblTemp.Rows[0]["NAME"].ToString();
                objreg.m_strPatient = tblTemp.Rows[0]["PATID"].ToString();
                objreg.m_clsPatientVO.m_strSEX_CHR = tblTemp.Rows[0]["SEX"].ToString();
                objreg.m_clsPatientVO.m_strBIRTH_DAT = tblTemp.Rows[0]["BIRTH"].ToString();
                objreg.m_strPayType.m_strPayTypeName = tblTemp.Rows[0]["PATTYPENAME"].ToString();
                objreg.m_strPayType.m_strPayTypeID = tblTemp.Rows[0]["PATTYPEID"].ToString();
                objreg.m_objDiagDept.strDeptName  = tblTemp.Rows[0]["DEPTNAME"].ToString();
                objreg.m_objDiagDept.strDeptID = tblTemp.Rows[0]["DEPTID"].ToString();
                objreg.m_strRegisterType.m_strRegisterTypeName = tblTemp.Rows[0]["REGTYPENAME"].ToString();
                objreg.m_strRegisterType.m_strRegisterTypeID = tblTemp.Rows[0]["REGTYPEID"].ToString();
                // DOCNAME is copied alike into the doctor VO's name, first name and last name.
                objreg.m_objDiagDoctor.strName = tblTemp.Rows[0]["DOCNAME"].ToString();
                objreg.m_objDiagDoctor.strFirstName = tblTemp.Rows[0]["DOCNAME"].ToString();
                objreg.m_objDiagDoctor.strLastName = tblTemp.Rows[0]["DOCNAME"].ToString();
                objreg.m_objDiagDoctor.strEmpID = tblTemp.Rows[0]["DOCID"].ToString();
                objreg.m_objRegisterEmp.strEmpNO = tblTemp.Rows[0]["EMPNO"].ToString();
                objreg.m_clsOPDoctorPlanVO .m_strStartTime = tblTemp.Rows[0]["STARTTIME"].ToString();
                objreg.m_clsOPDoctorPlanVO.m_strEndTime = tblTemp.Rows[0]["ENDTIME"].ToString();
                objreg.m_clsOPDoctorPlanVO.m_strOPAddress = tblTemp.Rows[0]["OPADDRESS"].ToString();
                objreg.m_strPiod = tblTemp.Rows[0]["PLANPERIOD"].ToString();
            }
            else
            {
                // 0 tells the caller nothing was filled, which is distinct from the negative
                // privilege code.
                lngRes = 0;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询某医生当天已挂号人数
        /// </summary>
        /// <param name="strDocID">医生ID</param>
        /// <param name="strRegDate">挂号日期</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_Count">挂号人数</param>
        [AutoComplete]
        public long m_lngGetDocTakeCount(IPrincipal objPri,string strDocID , string strRegDate,string p_strHjalririaID,out int p_Count)
        {
            // p_Count is set first so it is 0 on every early or failing path.
            p_Count  = 0;
            long lngRes = this.m_lngCheckCallPrivilege( objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetDocTakeCount" );
            if(lngRes < 0)
                return lngRes;
            // count(order_int) counts only the waiting-list rows whose order_int is not null.
            string strsql="select count(order_int) from t_opr_waitdiaglist  where hjalririaid_chr = ? and waitdiagdr_chr=? And registerdate_dat=?  ";
            // This is parsed outside the try block, so a strRegDate that Convert.ToDateTime cannot
            // read throws to the caller. .Date drops the time, so the equality in the query
            // compares against midnight of that day.
            DateTime dtmDate = System.Convert.ToDateTime(strRegDate).Date;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
	
            try
            {
                DataTable dt = new DataTable();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = strDocID;
                objParams[2].Value = dtmDate;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strsql, out dt,objParams);
                // The count is read only when the service reports a positive result and a row came
                // back. A blank cell leaves p_Count at 0.
                if(lngRes > 0 && dt.Rows.Count > 0)
                {
                    if(dt.Rows[0][0].ToString().Trim() != "")
                        p_Count = int.Parse(dt.Rows[0][0].ToString().Trim());
                }
            }
            catch(Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool blnRes = objLogText.LogError(e);
            }
            finally
            {
                if(objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 按日挂号收费结帐
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="dtRegister"></param>
        /// <param name="firstdate"></param>
        /// <param name="lastdate"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <displayname>按日时间查询各种挂号结算方式的合计</displayname>
        /// <logmemo>按日时间查询各种挂号结算方式的合计</logmemo>
        [AutoComplete]
        public  long m_lngQulRegByDate(System.Security.Principal.IPrincipal objPri
            ,out DataTable dtRegister
            ,string firstdate,string lastdate, string p_strHjalririaID)
        {
            // dtRegister starts as an empty table so the out parameter is set even when the
            // privilege check fails.
            dtRegister = new DataTable();
            long lngRes=this.m_lngCheckCallPrivilege(objPri,"com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc","m_lngQulRegByDate");//权限检验
            if(lngRes<0)
                return lngRes;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // This try has no catch, so any exception, including one from splitting parameter 1106
            // below, reaches the caller after finally disposes the service.
            try
            {
                IDataParameter[] objParams = null;
                string paysql = string.Empty;
                // A value of "0" keeps the built-in pay-type labels. Any other value must hold at
                // least two fields separated by ';' or '；', and the second field is the dictionary
                // kind whose names label the pay types.
                string sql = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '1106' and t.hjalririaid_chr = ?";//判断本医院业务字典是否单独设置
                DataTable dt = new DataTable();
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes  =  objHRPSvc.lngGetDataTableWithParameters(sql,out dt,objParams);
                if(dt != null && dt.Rows.Count > 0)
                {
                    if(dt.Rows[0]["parmvalue_vchr"].ToString() != "0")
                    {
                        // dictid_chr 0 is excluded and the rest are ordered by dictid_chr, because
                        // the loop below maps them to paytype by row position.
                        sql = @"select t.dictname_vchr from t_aid_dict t 
                                 where t.dictkind_chr = ? 
                                   and t.hjalririaid_chr = ?
                                   and t.dictid_chr <> 0  order by t.dictid_chr";
                        string dictKind = dt.Rows[0]["parmvalue_vchr"].ToString().Split(new char[]{';','；'})[1].ToString();
                        dt = new DataTable();
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = dictKind;
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(sql,out dt,objParams);
                        if(dt != null && dt.Rows.Count > 0)
                        {
                            // Row position i, not dictid_chr, becomes the paytype value. For
                            // dictionary names A and B this builds " when a.paytype=0 then 'A'
                            // when a.paytype=1 then 'B' " before trimming.
                            for(int i = 0;i < dt.Rows.Count;i++)
                            {
                                DataRow dr = dt.Rows[i];
                                paysql += " when a.paytype="+i.ToString()+" then '"+dr[0].ToString()+"' ";
                            }
                            // Drops the single trailing space left by the last WHEN clause.
                            paysql = paysql.Substring(0,paysql.Length-1);
                        }
                        else
                        {
                            // With no dictionary rows paysql stays empty, which selects the fixed
                            // labels below.
                            paysql = "";
                        }
                    }
                }

                // "[paytype]" is a placeholder filled just below. A paytype with no matching WHEN
                // becomes null. to_date with only a date gives midnight, so the upper bound is the
                // start of lastdate. Parameters are hjalriria, first date, last date, in that
                // order.
                sql="select distinct\r\n   a.regid , a.cardid , a.regno , a.orderno,a.regtypename , a.name , a.sex , a.birth ,case [paytype] end as paytype, a.regdate , a.deptid , a.docid ,a.deptname , a.docname\r\n , a.regemp , case when a.pstatus=1 then '候诊' when a.pstatus=2 then '就诊'  when a.pstatus=3 then '取消' when a.pstatus=4 then '结帐' end as pstatus , a.regtypeid , a.pattypeid\r\n , case when a.flag=1 then '正常' when a.flag=2 then '预约'  when a.flag=3 then '退号' when a.flag=4 then '还原' end as flag , a.reempno , a.dropdate , a.recorddate ,\r\n a.pattypename\r\n ,  a.patid\r\n ,  a.age ,  a.planperiod\r\n , a.starttime , a.endtime , a.address , a.empno ,a.ghmoney,a.kbmoney,a.gbmoney\r\nfrom\r\n   jalmedor.vw_opregister a where a.hjalririaid_chr = ? and a.regdate>=to_date(?,'yyyy-mm-dd') and a.regdate<=to_date(?,'yyyy-mm-dd') order by regno";

                if(!string.IsNullOrEmpty(paysql))
                {
                    sql = sql.Replace("[paytype]",paysql);
                }
                else
                {
                    // This fallback is used when parameter 1106 is missing or "0", or when its
                    // dictionary kind has no rows.
                    sql = sql.Replace("[paytype]","when a.paytype=0 then '自费' when a.paytype=1 then '记帐'  when a.paytype=2 then '支票'");
                }

                objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value  = p_strHjalririaID;
                objParams[1].Value = firstdate;
                objParams[2].Value = lastdate;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql,out dtRegister,objParams);
            }
            finally
            {
                // There is no null check here, because nothing in the try block sets objHRPSvc to
                // null before this point.
                objHRPSvc.Dispose();
                objHRPSvc=null;
            }
            return lngRes;
        }
        /// <summary>
        /// 历史挂号汇总
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="checkMan"></param>
        /// <param name="strHjalririaId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHistorRegister(IPrincipal p_objPrincipal,string startDate,string endDate,string checkMan,string strHjalririaId,out DataTable dt)
        {
            // dt stays null when the privilege check fails, and -1 is returned rather than the
            // check's own code.
            dt=null;
            long lngRes=this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc","m_lngGetHistorRegister");
            if(lngRes<0)
            {
                return -1;
            }
            string strSql="";
            clsHRPTableService objHRPSvc=new clsHRPTableService();
            // distinct balance_dat lists each settlement moment of one employee once, in time
            // order.
            strSql = @"select distinct balance_dat
                          from t_opr_patientregister
                         where balanceemp_chr = ?
                           and hjalririaid_chr = ?
                           and balance_dat between to_date(?, 'yyyy-mm-dd') and
                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                         order by balance_dat";
            try
            {
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = checkMan;
                objParams[1].Value = strHjalririaId;
                objParams[2].Value = startDate;
                // Appending 23:59:59 makes the whole end day inclusive, while startDate, read with
                // only a date, starts at midnight. Passing the same day for both therefore covers
                // one full day.
                objParams[3].Value = endDate +" 23:59:59";
                lngRes=objHRPSvc.lngGetDataTableWithParameters(strSql,out dt,objParams);
            }
            catch(Exception ex)
            {
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                if(objHRPSvc!=null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc=null;
                }
            }
            return lngRes;
        }
        
        

        /// <summary>
        /// 按日挂号收费结帐
        /// </summary>
        /// <param name="objPri"></param>
        /// <param name="dtRegister"></param>
        /// <param name="firstdate"></param>
        /// <param name="lastdate"></param>
        /// <param name="EmpID"></param>
        /// <param name="Scope"></param>
        /// <param name="p_enmHjalriria"></param>
        /// <param name="strHjalririaId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <displayname>按日时间查询各种挂号结算方式的合计</displayname>
        /// <logmemo>按日时间查询各种挂号结算方式的合计</logmemo>
        [AutoComplete]
        public  long m_lngQulRegByDateNew(System.Security.Principal.IPrincipal objPri
            ,out DataTable dtRegister
            ,string firstdate,string lastdate, string EmpID, string Scope,enmHjalriria p_enmHjalriria,string strHjalririaId, string p_strHjalririaID)
        {
            // These three hjalririas show the bespeak date followed by the reservation time, and
            // they take the clinic name from the registration itself. All others append datespace
            // and take the address from the department table k.
            bool isNewAno;
            switch (p_enmHjalriria)
            {
                case enmHjalriria.JYJHFSSDYY:
                case enmHjalriria.BJLKSL:
                case enmHjalriria.BJYBLGS:
                    isNewAno = true;
                    break;
                default:
                    isNewAno = false;
                    break;
            }

            // dtRegister is created before the privilege check so the out parameter is set even on
            // a denied call.
            dtRegister = new DataTable();
            long lngRes=this.m_lngCheckCallPrivilege(objPri,"com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc","m_lngQulRegByDateNew");//权限检验
            if(lngRes<0)
                return lngRes;

            string reservetime = "";
            string clinicname = "";
            // These fragments feed the string.Format placeholders of both queries below. {0} is
            // appended to the bespeak date text, and {1} supplies the address column with its
            // trailing comma. In the default case the date column becomes
            // to_char(a.bespeakdate_dat, 'yyyy-MM-dd') || a.datespace, shown only for flag 2 rows.
            if (isNewAno)
            {
                reservetime = @" || ' '  || to_char(a.reservetime_dat, 'hh24:mi:ss') ";
                clinicname = @"a.clinicname_vchr as address_vchr,";

            }
            else { 
                reservetime = @"  || a.datespace ";
                clinicname = @"k.address_vchr,";
            }

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // These defaults are kept when parameter 9129 is missing or has fewer fields than the
            // four read below.
            string clinic = "005";
            string doctor = "006";
            string regist = "003";
            string godLimit = "";
            string sqlParaValue = string.Empty;
            try
            {
                //挂号计津贴方式
                string sql1 = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '9129' and t.hjalririaid_chr = ?";
                DataTable dt1 = new DataTable();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql1, out dt1, objParams);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    // The value is split on an ASCII or full-width semicolon, and each field that
                    // is present overrides its default in order. For example, "010;020" changes
                    // clinic and doctor and keeps regist "003" and godLimit empty.
                    string[] nameList = dt1.Rows[0]["parmvalue_vchr"].ToString().Split(new char[] { ';', '；' });
                    if (nameList.Length > 0) { clinic = nameList[0].ToString(); }
                    if (nameList.Length > 1) { doctor = nameList[1].ToString(); }
                    if (nameList.Length > 2) { regist = nameList[2].ToString(); }
                    if (nameList.Length > 3) { godLimit = nameList[3].ToString(); }
                }

                ///查询删除的支付方式项目加至结果集字段（DECODE）
                sql1 = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '1106' and t.hjalririaid_chr = ?";
                dt1 = new DataTable();
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql1, out dt1, objParams);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    // The rule is the same as in m_lngQulRegByDate. Here, a non-"0" value with no
                    // second field throws inside the outer try, so the outer catch logs it and
                    // dtRegister stays the empty table from above.
                    if (dt1.Rows[0]["parmvalue_vchr"].ToString() != "0")
                    {
                        sql1 = @"select t.dictname_vchr from t_aid_dict t 
                                 where t.dictkind_chr = ? 
                                   and t.hjalririaid_chr = ?
                                   and t.dictid_chr <> 0  order by t.dictid_chr";
                        string dictKind = dt1.Rows[0]["parmvalue_vchr"].ToString().Split(new char[] { ';', '；' })[1].ToString();
                        dt1 = new DataTable();
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = dictKind;
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(sql1, out dt1, objParams);
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt1.Rows.Count; i++)
                            {
                                DataRow dr = dt1.Rows[i];
                                // Builds decode pairs keyed by row position: names A and B give
                                // 0,'A',1,'B' once the trailing comma is cut below.
                                sqlParaValue += i.ToString() + ",'" + dr[0].ToString() + "',";
                            }
                            sqlParaValue = sqlParaValue.Substring(0, sqlParaValue.Length - 1);
                        }
                        else
                        {
                            sqlParaValue = "";
                        }
                    }
                }

                string sql = string.Empty;
                objParams = null;
                // Scope "1" adds (a.registeremp_chr = ? or a.returnemp_chr = ?), limiting rows to
                // those that employee EmpID registered or returned. Any other Scope value lists
                // rows of every employee.
                if (Scope == "1")
                {
                    // Each date bound appears twice, once through to_timestamp and once through
                    // to_date, both with 'yyyy-mm-dd hh24:mi:ss'. So firstdate and lastdate must
                    // parse under that format, and lastdate is inclusive. Nurse registrations and
                    // pay types whose status_int is not 1 are left out. Age is the difference of
                    // calendar years, so a birthday later in the current year still counts as a
                    // full year.
                    sql = string.Format(@"select a.registerid_chr,
                       a.patientcardid_chr,
                       a.invno_chr,
                       a.registerno_chr,
                       e.order_int,
                       c.registertypename_vchr,
                       d.name_vchr,
                       d.sex_chr,
                       to_char(sysdate, 'yyyy')-to_char(d.birth_dat, 'yyyy ')
                       as age,
                       b.paytypename_vchr,
                       to_char(a.registerdate_dat,'yyyy-mm-dd') registerdate_dat,
                       i.lastname_vchr || '[' || i.empno_chr || ']',
                       f.deptname_vchr,
                       g.lastname_vchr,
                       decode(a.balance_dat, null, '未结账', '结帐') as pstatus,
                       decode(a.flag_int, 1, '正常', 2, '预约', 3, '退号', 4, '还原') as flag,
                       m.empno_chr as reempno,
                       a.returndate_dat,
                       a.recorddate_dat,
                       --decode(a.paytype_int, [paytype]) as paytype,
                       substr(pt.paytype_vchr,instr(pt.paytype_vchr,'.')+1) as paytype,
                       {1}
                       decode(a.flag_int,
                              2,
                              to_char(a.bespeakdate_dat, 'yyyy-MM-dd') {0},
                              '') as bespeakdate_dat, 
                       decode(a.isvouchers_int, 1, '自助凭证', 0, '发票') isvouchers,
                       decode(a.isselfhelp,0,'非自助挂号',1,'当天自助挂号',2,'预约自助挂号')isselfhelp
                  from t_opr_patientregister a,
                       t_bse_patientpaytype  b,
                       t_bse_registertype    c,
                       t_opr_waitdiaglist    e,
                       t_bse_patientidx      d,
                       t_bse_deptdesc        f,
                       t_bse_employee        g,
                       t_bse_employee        i,
                       t_bse_employee        m,
                       t_bse_deptdesc        k,
                       t_bse_paytype         pt
                 where a.paytypeid_chr = b.paytypeid_chr
                   and a.registertypeid_chr = c.registertypeid_chr
                   and a.registerid_chr = e.registerid_chr(+)
                   and a.patientid_chr = d.patientid_chr
                   and a.diagdept_chr = f.deptid_chr(+)
                   and a.diagdoctor_chr = g.empid_chr(+)
                   and a.registeremp_chr = i.empid_chr(+)
                   and a.returnemp_chr = m.empid_chr(+)
                   and a.diagdept_chr = k.deptid_chr(+)
                   and a.paytype_int = pt.paytypeid_vchr
                   and a.recorddate_dat between
                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
                   and a.recorddate_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and a.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   and (a.registeremp_chr = ? or a.returnemp_chr = ?)
                   and a.isnurseregister_int <> 1
                   and pt.status_int=1
                   and a.hjalririaid_chr = ?
                   and b.hjalririaid_chr = ?
                   and c.hjalririaid_chr = ?
                   and d.hjalririaid_chr = ?
                   and e.hjalririaid_chr(+) = ?
                   and f.hjalririaid_chr(+) = ?
                   and g.hjalririaid_chr(+) = ?
                   and i.hjalririaid_chr(+) = ?
                   and m.hjalririaid_chr(+) = ?
                   and k.hjalririaid_chr(+) = ?
                   and a.hjalririaid_chr=?", reservetime, clinicname);

                    // Fills the [paytype] placeholder with the pairs built from parameter 1106, or
                    // with four fixed pairs for 0 to 3.
                    if (!string.IsNullOrEmpty(sqlParaValue))
                    {
                        sql = sql.Replace("[paytype]", sqlParaValue);
                    }
                    else
                    {
                        sql = sql.Replace("[paytype]", "0, '现金', 1, '记帐', 2, '支票',3,'银行'");
                    }

                    // Failures of the main query are only logged here, so the charge columns below
                    // are still added to whatever dtRegister holds.
                    try
                    {
                        objParams = null;
                        // The two hjalriria IDs fill different slots. Slots 6 to 15 take
                        // p_strHjalririaID and the last slot takes strHjalririaId. Both end up
                        // filtering a.hjalririaid_chr, so rows come back only when the two values
                        // are equal. The slot order must follow the "?" order of the query text: 0
                        // to 3 are the date bounds, 4 and 5 are EmpID twice.
                        objHRPSvc.CreateDatabaseParameter(17, out objParams);
                        objParams[0].Value = firstdate;
                        objParams[1].Value = lastdate;
                        objParams[2].Value = firstdate;
                        objParams[3].Value = lastdate;
                        objParams[4].Value = EmpID;
                        objParams[5].Value = EmpID;
                        objParams[6].Value = p_strHjalririaID;
                        objParams[7].Value = p_strHjalririaID;
                        objParams[8].Value = p_strHjalririaID;
                        objParams[9].Value = p_strHjalririaID;
                        objParams[10].Value = p_strHjalririaID;
                        objParams[11].Value = p_strHjalririaID;
                        objParams[12].Value = p_strHjalririaID;
                        objParams[13].Value = p_strHjalririaID;
                        objParams[14].Value = p_strHjalririaID;
                        objParams[15].Value = p_strHjalririaID;
                        objParams[16].Value = strHjalririaId;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dtRegister, objParams);
                    }
                    catch (Exception ex)
                    {
                        string strErr = ex.Message;
                        clsLogText objLog = new clsLogText();
                        bool blnRes = objLog.LogError(ex);
                    }
                }
                else
                {
                    // This is the same select as the Scope "1" branch without the employee filter.
                    // A column change must be made in both texts, or the two scopes return
                    // different result shapes.
                    sql = string.Format(@"select  a.registerid_chr,
                                   a.patientcardid_chr,
                                   a.invno_chr,
                                   a.registerno_chr,
                                   e.order_int,
                                   c.registertypename_vchr,
                                   d.name_vchr,
                                   d.sex_chr,
                                   to_char(sysdate, 'yyyy')-to_char(d.birth_dat, 'yyyy ')
                                   as age,
                                   b.paytypename_vchr,
                                   to_char(a.registerdate_dat,'yyyy-mm-dd') registerdate_dat,
                                   i.lastname_vchr || '[' || i.empno_chr || ']',
                                   f.deptname_vchr,
                                   g.lastname_vchr,
                                   decode(a.balance_dat, null, '未结账', '结帐') as pstatus,
                                   decode(a.flag_int, 1, '正常', 2, '预约', 3, '退号', 4, '还原') as flag,
                                   m.empno_chr as reempno,
                                   a.returndate_dat,
                                   a.recorddate_dat,
                                   --decode(a.paytype_int, [paytype]) as paytype,
                                   substr(pt.paytype_vchr,instr(pt.paytype_vchr,'.')+1) as paytype,
                                   {1}
                                   decode(a.flag_int,
                                          2,
                                          to_char(a.bespeakdate_dat, 'yyyy-MM-dd') {0},
                                          '') as bespeakdate_dat,
                                    decode(a.isvouchers_int, 1, '自助凭证', 0, '发票') isvouchers,
                                    decode(a.isselfhelp,0,'非自助挂号',1,'当天自助挂号',2,'预约自助挂号')isselfhelp
                              from t_opr_patientregister a,
                                   t_bse_patientpaytype  b,
                                   t_bse_registertype    c,
                                   t_opr_waitdiaglist    e,
                                   t_bse_patientidx      d,
                                   t_bse_deptdesc        f,
                                   t_bse_employee        g,
                                   t_bse_employee        i,
                                   t_bse_employee        m,
                                   t_bse_deptdesc        k,
                                   t_bse_paytype         pt
                             where a.paytypeid_chr = b.paytypeid_chr
                               and a.registertypeid_chr = c.registertypeid_chr
                               and a.registerid_chr = e.registerid_chr(+)
                               and a.patientid_chr = d.patientid_chr
                               and a.diagdept_chr = f.deptid_chr(+)
                               and a.diagdoctor_chr = g.empid_chr(+)
                               and a.registeremp_chr = i.empid_chr(+)
                               and a.returnemp_chr = m.empid_chr(+)
                               and a.diagdept_chr = k.deptid_chr(+)
                               and a.paytype_int = pt.paytypeid_vchr
                               and pt.status_int=1
                               and a.recorddate_dat between
                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and
                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.recorddate_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                               and a.isnurseregister_int <> 1
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and d.hjalririaid_chr = ?
                               and e.hjalririaid_chr(+) = ?
                               and f.hjalririaid_chr(+) = ?
                               and g.hjalririaid_chr(+) = ?
                               and i.hjalririaid_chr(+) = ?
                               and m.hjalririaid_chr(+) = ?
                               and k.hjalririaid_chr(+) = ?
                               and a.hjalririaid_chr=?", reservetime, clinicname);

                    if (!string.IsNullOrEmpty(sqlParaValue))
                    {
                        sql = sql.Replace("[paytype]", sqlParaValue);
                    }
                    else
                    {
                        sql = sql.Replace("[paytype]", "0, '现金', 1, '记帐', 2, '支票',3,'银行'");
                    }

                    try
                    {
                        objParams = null;
                        // Same order as the Scope "1" branch but without the two EmpID slots.
                        // Dates fill 0 to 3, p_strHjalririaID fills 4 to 13, and strHjalririaId
                        // fills 14.
                        objHRPSvc.CreateDatabaseParameter(15, out objParams);
                        objParams[0].Value = firstdate;
                        objParams[1].Value = lastdate;
                        objParams[2].Value = firstdate;
                        objParams[3].Value = lastdate;
                        objParams[4].Value = p_strHjalririaID;
                        objParams[5].Value = p_strHjalririaID;
                        objParams[6].Value = p_strHjalririaID;
                        objParams[7].Value = p_strHjalririaID;
                        objParams[8].Value = p_strHjalririaID;
                        objParams[9].Value = p_strHjalririaID;
                        objParams[10].Value = p_strHjalririaID;
                        objParams[11].Value = p_strHjalririaID;
                        objParams[12].Value = p_strHjalririaID;
                        objParams[13].Value = p_strHjalririaID;
                        objParams[14].Value = strHjalririaId;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out dtRegister, objParams);
                    }
                    catch (Exception ex)
                    {
                        string strErr = ex.Message;
                        clsLogText objLog = new clsLogText();
                        bool blnRes = objLog.LogError(ex);
                    }
                }

                //收付款列
                DataTable dtcharge = null;
                // Active charge types for the hjalriria become extra columns. Sorting by
                // chargeid_chr through DefaultView.ToTable fixes the order in which those columns
                // are added.
                sql = @"select t.chargeid_chr,t.chargename_chr
                              from t_bse_registerchargetype t
                             where t.isusing_num = 1
                             and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                lngRes=objHRPSvc.lngGetDataTableWithParameters(sql,out dtcharge,objParams);
                dtcharge.DefaultView.Sort = "chargeid_chr";
                dtcharge = dtcharge.DefaultView.ToTable();
                // Three string columns are added per type; for example, chargeid "01" adds
                // payment_01, discount_01 and name_01. A chargeid that repeats after trimming
                // makes Columns.Add throw, and the outer catch logs it.
                foreach (DataRow dr in dtcharge.Rows)
                {
                    dtRegister.Columns.Add("payment_"+dr["chargeid_chr"].ToString().Trim());
                    dtRegister.Columns.Add("discount_" + dr["chargeid_chr"].ToString().Trim());
                    dtRegister.Columns.Add("name_" + dr["chargeid_chr"].ToString().Trim());
                }

                // One detail query runs per register row, so cost grows with the row count. The
                // name_ columns get every active type's name, while payment_ and discount_ get
                // values only for types that have a detail row and stay DBNull otherwise.
                foreach (DataRow dr in dtRegister.Rows)
                {
                    foreach (DataRow drcharge in dtcharge.Rows) {
                        dr["name_" + drcharge["chargeid_chr"].ToString().Trim()] = drcharge["chargename_chr"].ToString().Trim();
                    }
                    // payment is payment_mny times discount_dec; for example, 10 with discount 0.8
                    // gives 8. The join on hjalriria and isusing_num 1 keeps only active types,
                    // which matches the columns added above.
                    sql = @"select prd.payment_mny * prd.discount_dec payment,
                                       prd.discount_dec,
                                       rct.chargeid_chr,
                                       rct.chargename_chr
                                  from t_opr_patientregdetail prd, t_bse_registerchargetype rct
                                 where prd.chargeid_chr = rct.chargeid_chr
                                   and prd.hjalririaid_chr = rct.hjalririaid_chr
                                   and rct.isusing_num = 1
                                   and prd.registerid_chr = ?
                                   and prd.hjalririaid_chr = ?";
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = dr["registerid_chr"].ToString().Trim();
                    objParams[1].Value = p_strHjalririaID;
                    DataTable dtcha = null;
                    lngRes= objHRPSvc.lngGetDataTableWithParameters(sql, out dtcha, objParams);
                    foreach (DataRow drcharge in dtcha.Rows) {
                        // Blank results are stored as "0", so each column filled for a found type
                        // holds a number.
                        dr["payment_" + drcharge["chargeid_chr"].ToString().Trim()] = string.IsNullOrEmpty(drcharge["payment"].ToString().Trim())?"0": drcharge["payment"].ToString().Trim();
                        dr["discount_" + drcharge["chargeid_chr"].ToString().Trim()] = string.IsNullOrEmpty(drcharge["discount_dec"].ToString().Trim())?"0":drcharge["discount_dec"].ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised after the privilege check and not caught by the inner
                // handlers ends here and is only logged.
                string strErr = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc=null;
            }
            // The returned lngRes comes from the last query run. That is the final detail query,
            // or the charge-type query when dtRegister has no rows, not the main register query.
            return lngRes;
        }
    }
}
