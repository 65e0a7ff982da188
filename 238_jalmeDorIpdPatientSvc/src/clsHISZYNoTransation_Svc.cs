/*
 * A pooled COM+ component that answers read-only lookups for inpatient billing: an operator's next
 * invoice number, whether an invoice number is already taken, the departments or nursing units in
 * scope, the in-use payment types, and insurance-registered patients. Each public method first
 * calls m_lngCheckCallPrivilege with its own class and method name and returns -1 (or false) when
 * that result is negative. Most methods then open a clsHRPTableService, fill positional "?"
 * parameters, read one DataTable and dispose the service, logging and swallowing any exception
 * through clsLogText. m_lngGetDeptOrNurseUnit instead delegates to clsCommonQuery or
 * clsBIHNoTransation and has no catch. The class holds no fields, so calls share no state and need
 * no order.
 */
using System;
using System.Collections;//用于ArrayList的使用
using System.Security.Principal;//IPrincipal接口的命名空间

using System.EnterpriseServices;//EnterpriseServices相关的类的命名空间
using System.Data;//用于DataSet的使用

using jalmeDor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Svc
{
    //HIS住院的引用服务
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
    public class clsHISZYNoTransation_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// The constructor does nothing; every method works only from its arguments and the
        /// database.
        /// </summary>
        public clsHISZYNoTransation_Svc()
        {

        }


        //得到发票号码
        [AutoComplete]
        public long m_lngGetOperInvoNO(IPrincipal p_objPrincipal, String OperID, Int32 Type,out string InvoNo, string p_strHjalririaID)
        {
            long lngRes = 0;
            InvoNo = "";
            // A negative result means the caller lacks the privilege, and the method returns -1
            // before touching the database.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISZYNoTransation_Svc", "m_lngGetOperInvoNO");
            if (lngRes < 0)
            {
                return -1;
            }
            // The query has no ORDER BY, so when an operator has several records of one type,
            // which row is read first is not fixed.
            string strT = "select a.invono_vchr from t_opr_bih_operinvonorecord a where a.operid_chr = ? and a.type_int = ?";
            System.Data.IDataParameter[] objParam = null;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHos = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Parameters bind by position, so index 0 fills the operid_chr placeholder and
                // index 1 fills type_int.
                objHos.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = OperID;
                objParam[1].Value = Type;                
                DataTable dt = new DataTable();
                // lngRes is replaced by the query's result, and that value, not the privilege
                // result, is what the caller gets back.
                lngRes = objHos.lngGetDataTableWithParameters(strT, out dt, objParam);
                objHos.Dispose();
                objHos = null;
                if (lngRes > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        InvoNo = dt.Rows[0]["invono_vchr"].ToString().Trim();
                        // Only type 1 is advanced to the next number; other types return the
                        // stored value unchanged, and an empty value is never incremented.
                        if (InvoNo != "" && Type == 1)
                        {
                            // The first two characters are kept as a prefix, and the rest is
                            // parsed as a decimal, incremented and zero-padded to eight digits.
                            // For example, "AB00001234" gives "AB" + "1235" padded, which is
                            // "AB00001235". PadLeft does not truncate, so a longer number stays
                            // longer. If the rest is not numeric, Convert throws, and the catch
                            // logs the exception.
                            InvoNo = InvoNo.Substring(0, 2) + Convert.ToString(Convert.ToDecimal(InvoNo.Substring(2)) + 1).PadLeft(8, '0');
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                string strErrMsg = Err.Message;

                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            // After an exception, lngRes still holds whatever value was set last before the throw.
            return lngRes;
        }

        //检查发票号
        [AutoComplete]
        public bool m_blnCheckInvoiceNo(IPrincipal p_objPrincipal, string CurrNo, string p_strHjalririaID)
        {
            long lngRes = 0;
            bool blnRes = false;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISZYNoTransation_Svc", "m_blnCheckInvoiceNo");
            if (lngRes < 0)
            {
                return false;
            }
            // The UNION ALL checks issued inpatient invoices and reprinted bills of type '2'
            // together, so a number found in either table counts as used.
            string strT = @"select invoiceno_vchr as nos 
                             from t_opr_bih_invoice2 
                            where invoiceno_vchr = ? 

                           union all 

                           select repprnbillno_vchr as nos
                             from t_opr_bih_billrepeatprint
                               where billtype_chr = '2' 
                                 and repprnbillno_vchr = ?";
            DataTable dt = new DataTable();
            System.Data.IDataParameter[] objParam = null;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHos = new jalmeDor.Base.HRPService.clsHRPTableService();
                objHos.CreateDatabaseParameter(2, out objParam);
                // The same number fills both placeholders, one in each half of the union.
                objParam[0].Value = CurrNo;
                objParam[1].Value = CurrNo;
                lngRes = objHos.lngGetDataTableWithParameters(strT, out dt,objParam);
                objHos.Dispose();
                objHos = null;

                if (lngRes > 0)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Any row at all means the number exists; the column values are not
                        // inspected.
                        blnRes = true;
                    }
                }

            }
            catch (Exception Err)
            {
                string strErrMsg = Err.Message;

                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            // False is returned both when the number is free and when the privilege check, the
            // query or the code in the try fails, so false alone does not prove the number is
            // unused.
            return blnRes;
        }
        /// <summary>
        /// 得到科室或护理单元
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_objAreaArr"></param>
        /// <param name="p_intFlags">标志（1：科室，2：护理单元）</param>
        /// <param name="intScope">范围（1：个人，0：整院）</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptOrNurseUnit(IPrincipal p_objPrincipal, string p_strEmpID,
                  out clsDeptCanAccessVO[] p_objAreaArr, Int32 p_intFlags,int intScope, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_objAreaArr = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISZYNoTransation_Svc", "m_lngGetDeptOrNurseUnit");
            if (lngRes < 0)
            {
                return -1;
            }
            clsBIHNoTransation objBihNoTransation = new clsBIHNoTransation();
            DataTable dtRes = null;
            // intScope 1 limits the result to the employee's own units and 0 takes the whole
            // hospital; p_intFlags 1 selects departments and 2 selects nursing units.
            if (intScope == 1)
            {
                if (p_intFlags == 2)//护理单元
                {
                    clsCommonQuery objComQuery = new clsCommonQuery();
                    // The personal nursing-unit branch calls clsCommonQuery with area type 2 and
                    // does not use p_strEmpID.
                    lngRes = objComQuery.m_lngGetDeptArea(p_objPrincipal, out dtRes, 2, p_strHjalririaID);
                    objComQuery.Dispose();
                }
                else if (p_intFlags == 1)//科室
                {
                    // Only the personal department branch filters by p_strEmpID; the helper calls
                    // here pass a null principal.
                    lngRes = objBihNoTransation.m_lngGetDeptCanAccess(null, p_strEmpID, out dtRes,p_strHjalririaID);

                }
            }
            else if (intScope == 0)
            {
                #region 整院
                if (p_intFlags == 2)//护理单元
                {
                    lngRes = objBihNoTransation.m_lngGetAllNurseUnit(null, out dtRes, p_strHjalririaID);
                }
                else if (p_intFlags == 1)//科室
                {
                    lngRes = objBihNoTransation.m_lngGetAllArea(null, out dtRes, p_strHjalririaID);

                }
                #endregion
            }
            // An empty filter keeps every row, and sorting by deptid_chr makes the output array
            // follow ascending department id, whichever helper produced the table.
            DataRow[] drRes = dtRes.Select("", "deptid_chr asc");

            // Rows.Count equals drRes.Length because the Select above filters nothing out.
            int i = dtRes.Rows.Count;
            p_objAreaArr = new clsDeptCanAccessVO[i];

            for (int j = 0; j < i; j++)
            {
                p_objAreaArr[j] = new clsDeptCanAccessVO();

                // Every source table must provide deptid_chr, deptname_vchr and code_vchr, because
                // each row is copied field by field into a clsDeptCanAccessVO.
                p_objAreaArr[j].m_strDeptID = drRes[j]["deptid_chr"].ToString();
                p_objAreaArr[j].m_strDeptName = drRes[j]["deptname_vchr"].ToString();
                p_objAreaArr[j].m_strDeptCode = drRes[j]["code_vchr"].ToString();
            }

            // The helper is disposed only after its rows have been copied; this method has no
            // catch, so an exception skips the Dispose and reaches the caller.
            objBihNoTransation.Dispose();
            objBihNoTransation = null;
            // The returned code is the one from the branch's helper call.
            return lngRes;
        }


        [AutoComplete]
        public long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, Int32 p_intType,out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            // dt is created before the privilege check, so the caller gets an empty, non-null
            // table even when -1 is returned.
            dt = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISZYNoTransation_Svc", "m_lngGetPayTypeInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            string strS = "";
            // Type 1 takes pay flags 1 and 0, type 2 takes 2 and 0, and any other value takes
            // every flag. In all cases only in-use types of this hjalriria are returned, ordered by
            // paytypeid_chr.
            if (p_intType == 1)
            {
                strS = @"select paytypeid_chr,
       paytypename_vchr,
       memo_vchr,
       paylimit_mny,
       payflag_dec,
       paypercent_dec,
       paytypeno_vchr,
       isusing_num,
       copayid_chr,
       chargepercent_dec,
       internalflag_int,
       coalitionrecipeflag_int,
       bihlimitrate_dec
  from t_bse_patientpaytype
  where payflag_dec in ('1','0')
  and isusing_num =1
  and hjalririaid_chr = ?
 order by paytypeid_chr";
            }
            else if (p_intType == 2)
            {
                strS = @"select paytypeid_chr,
       paytypename_vchr,
       memo_vchr,
       paylimit_mny,
       payflag_dec,
       paypercent_dec,
       paytypeno_vchr,
       isusing_num,
       copayid_chr,
       chargepercent_dec,
       internalflag_int,
       coalitionrecipeflag_int,
       bihlimitrate_dec
  from t_bse_patientpaytype
  where payflag_dec in ('2','0')
  and isusing_num =1
  and hjalririaid_chr = ?
 order by paytypeid_chr";
            }
            else
            {
                strS = @"select paytypeid_chr,
       paytypename_vchr,
       memo_vchr,
       paylimit_mny,
       payflag_dec,
       paypercent_dec,
       paytypeno_vchr,
       isusing_num,
       copayid_chr,
       chargepercent_dec,
       internalflag_int,
       coalitionrecipeflag_int,
       bihlimitrate_dec
  from t_bse_patientpaytype
  where isusing_num =1
  and hjalririaid_chr = ?
 order by paytypeid_chr";
            }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHryService = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParam = null;
                objHryService.CreateDatabaseParameter(1, out objParam);
                // Every branch's query has exactly one placeholder, the hjalriria id.
                objParam[0].Value = p_strHjalririaID;
                // The query result replaces lngRes; if the call throws, the catch keeps the
                // privilege result, and dt may stay empty.
                lngRes = objHryService.lngGetDataTableWithParameters(strS, out dt, objParam);
                objHryService.Dispose();
                objHryService = null;
            }
            catch (Exception Err)
            {
                string strErrMsg = Err.Message;

                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            return lngRes;
        }
        /// <summary>
        /// 取得医保备案人员信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_pbjPatientYLZH"></param>
        /// <param name="dtPatInfo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetProchargesquotapatinfo(IPrincipal p_objPrincipal, string p_pbjPatientYLZH,int intFlag, out DataTable dtPatInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            // dtPatInfo starts as an empty table so the out value is never null, even on early
            // return or exception.
            dtPatInfo = new DataTable();
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Patient.Svc.clsHISZYNoTransation_Svc", "m_lngGetProchargesquotapatinfo");
            if (lngRes < 0)
            {
                return -1;
            }
            jalmeDor.Base.HRPService.clsHRPTableService objHryService = null;
            try
            {
                string strS = @"select  t.ylzh_chr,
                                   t.xm_chr,
                                   t.xsdw_chr,
                                   t.xb_chr,
                                   t.csny_dat,
                                   t.ddyy1_chr,
                                   t.ddyy2_chr,
                                   t.ddyy3_chr,
                                   t.mzzfbl_chr,
                                   t.zyzfbl_chr,
                                   t.lzrq_dat,
                                   t.xzrq_dat
                              from t_aid_prochargesquota_patinfo t ";
                objHryService = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParam = null;
                // The single search text is matched against the name column xm_chr when intFlag is
                // 1 and against ylzh_chr for any other value.
                if (intFlag == 1)
                {
                    strS += " where t.xm_chr like ?";
                    objHryService.CreateDatabaseParameter(1, out objParam);
                    // Wrapping the text in % gives a contains match; an empty string matches every
                    // row where the column is not null.
                    objParam[0].Value = "%" + p_pbjPatientYLZH + "%";
                    lngRes = objHryService.lngGetDataTableWithParameters(strS, out dtPatInfo,objParam);
                }
                else
                {
                    strS += " where t.ylzh_chr like ?";
                    objHryService.CreateDatabaseParameter(1, out objParam);
                    objParam[0].Value = "%" + p_pbjPatientYLZH + "%";
                    lngRes = objHryService.lngGetDataTableWithParameters(strS, out dtPatInfo, objParam);
                }
  
            }
            catch (Exception Err)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(Err);
            }
            finally
            {
                // The finally block disposes the service whether or not the query threw.
                if (null != objHryService)
                {
                    objHryService.Dispose();
                    objHryService = null;
                }
            }
            // The result code is the query's, or the privilege check's if an exception came before
            // the query returned.
            return lngRes;
        }
    }
}
