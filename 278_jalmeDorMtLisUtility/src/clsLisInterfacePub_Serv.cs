/*
 * Creates, links and cancels LIS application, report, sample and relation rows with positional SQL
 * run through clsHRPTableService. Creation goes from the array m_lngCreateApplication into the
 * single-sample overload. That overload inserts a sample and then, for each application group,
 * calls m_lngSaveApplInfo and m_lngSaveAppLisAttachRelation. Order splitting goes from
 * m_lngBounceOrder through grouping, comparison and copy helpers to the attach-relation updates,
 * and the cancel and copy methods it calls rely on the TuiHjalririaID value it stores. The sb
 * field carries a barcode summary between the two creation overloads, and no method here issues a
 * rollback, so rows written before a failing step remain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// Server-side LIS interface operations. Most methods return a long: a positive value means
    /// every step succeeded, and 0 or less means a step reported failure or threw. Exceptions are
    /// logged, not rethrown. Some methods take the hjalriria filter as a parameter; others read it
    /// from TuiHjalririaID.
    /// </summary>
    public class clsLisInterfacePub_Serv
    {
        public clsLisInterfacePub_Serv()
        {
        }

        /// <summary>
        /// 插入合血申请
        /// </summary>  
        public long m_lngInsertMergeHisData(clsLIsInfApplyItem_VO item, string confirm_dat, string strDateNow,int flag)
        {

            // Inserts one T_BSE_LIS_MERGEHISDATE row built from an apply item. strDateNow fills
            // insterdate_dat, flag fills instate_int and confirm_dat fills the column of the same
            // name. Both date strings go through Convert.ToDateTime, so a string it cannot parse
            // throws. The catch then logs it, nothing is inserted and 0 comes back. On success the
            // value returned is whatever lngExecuteParameterSQL gives.
            long lngRes = 0;
            clsHRPTableService objHRPSql = null;

            try
            {
                #region

                // Placeholders bind by position, so this column list must stay in the same order
                // as objProParas 0 to 26: the twenty-four item fields first, then insterdate_dat,
                // instate_int and confirm_dat. The values block holds 5+5+5+5+7 = 27 marks. Adding
                // a column means adding a mark here and raising the count passed to
                // CreateDatabaseParameter.
                string strInsert = @"insert into T_BSE_LIS_MERGEHISDATE(
itemcount_int,
discount_int,
tolprice_int,
chargestatus_int,
emergency_int,
status_int,
sysfrom_int,
attarelaid_int,
application_id_vchr,
apply_unit_id_vchr,
appunitname_vchr,
execdeptid_vchr,
hjalririaid_chr,
itemname_vchr,
orderdicid_vchr,
registerid_vchr,
reportgroupid_vchr,
samplegroupid_vchr,
sampletypeid_vchr,
sampletypename_vchr,
sourceextensionid_vchr,
sourceitemid_vchr,
spec_vchr,
pat_diagvchr,
insterdate_dat,
instate_int,
confirm_dat
)values(?,?,?,?,?,
        ?,?,?,?,?,        
        ?,?,?,?,?,  
        ?,?,?,?,?,
        ?,?,?,?,?,?,?
)";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objProParas = null;

                // The array must be created with exactly as many slots as there are ? marks in
                // strInsert; indexes 0 to 26 are filled below in column order.
                objHRPSql.CreateDatabaseParameter(27, ref objProParas);

                // Indexes 0 to 23 each copy one item field as it is; no conversion or default is
                // applied, so an unset field goes to the database as whatever value the VO holds.
                objProParas[0].Value = item.m_dceItemCount;
                objProParas[1].Value = item.m_decDiscount;
                objProParas[2].Value = item.m_decTolPrice;
                objProParas[3].Value = item.m_intCHARGESTATUS_INT;
                objProParas[4].Value = item.m_intEMERGENCY_INT;
                objProParas[5].Value = item.m_intSTATUS_INT;
                objProParas[6].Value = item.m_intSYSFROM_INT;
                objProParas[7].Value = item.m_lngATTARELAID_INT;
                objProParas[8].Value = item.m_strAPPLICATION_ID_CHR;
                objProParas[9].Value = item.m_strAPPLY_UNIT_ID_CHR;
                objProParas[10].Value = item.m_strAppUnitName;
                objProParas[11].Value = item.m_strExecDeptID;
                objProParas[12].Value = item.m_strHjalririaID;
                objProParas[13].Value = item.m_strItemName;
                objProParas[14].Value = item.m_strORDERDICID_CHR;
                objProParas[15].Value = item.m_strRegisterID;
                objProParas[16].Value = item.m_strReportGroupID;
                objProParas[17].Value = item.m_strSampleGroupID;
                objProParas[18].Value = item.m_strSampleTypeID;
                objProParas[19].Value = item.m_strSampleTypeName;
                objProParas[20].Value = item.m_strSOURCEEXTENSIONID_VCHR;
                objProParas[21].Value = item.m_strSOURCEITEMID_VCHR;
                objProParas[22].Value = item.m_strSpec;
                objProParas[23].Value = item.pat_diag;
                // Only this date parameter gets an explicit DbType. Convert.ToDateTime throws
                // FormatException for a string it cannot parse, which lands in the catch. A null
                // string yields DateTime.MinValue instead of an error.
                objProParas[24].DbType = DbType.DateTime;
                objProParas[24].Value = Convert.ToDateTime(strDateNow);
                // flag goes to instate_int. m_lngUpdateMergeHisData only changes rows whose
                // instate_int is 0, so a row inserted with flag 0 can later be switched to 1 by
                // that method, while any other value keeps the row out of that update.
                objProParas[25].Value = flag;
                objProParas[26].Value = Convert.ToDateTime(confirm_dat);

                // lngNewMax only satisfies the ref signature of lngExecuteParameterSQL and is not
                // read afterwards.
                long lngNewMax = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strInsert, ref lngNewMax, objProParas);

                #endregion
            }
            catch (Exception objException)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(objException);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }
         

        /// <summary>
        /// 修改合血申请状态
        /// </summary> 
        public long m_lngUpdateMergeHisData(string p_strRegisterID, string p_HjalririaID, string confirm_dat)
        {
            // Sets instate_int from 0 to 1 for one register ID, confirm time and hjalriria; rows
            // already at 1 are unchanged. The database parses confirm_dat with 'yyyy-mm-dd
            // hh24:mi:ss', so it must use a four-digit year and 24-hour time.
            long lngRes = 0;
            clsHRPTableService objHRPSql = null;

            try
            {

                #region

                // All three conditions must match exactly: the register ID, the confirm time to
                // the second and the hjalriria ID. A confirm_dat string one second off from the
                // stored value, or a row stored with another hjalriria, updates nothing.
                string strUpdate = "update t_bse_lis_mergehisdate t set t.instate_int=1 where t.instate_int=0 and t.registerid_vchr=? and t.confirm_dat= to_date(?,'yyyy-mm-dd hh24:mi:ss') and t.hjalririaid_chr=? ";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objProParas = null;

                objHRPSql.CreateDatabaseParameter(3, ref objProParas);


                // Values are bound in placeholder order: register ID, then the confirm time as a
                // string for to_date, then the hjalriria ID.
                objProParas[0].Value = p_strRegisterID;
                objProParas[1].Value = confirm_dat;
                objProParas[2].Value = p_HjalririaID;

                long lngNewMax = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strUpdate, ref lngNewMax, objProParas);

                #endregion
            }
            catch (Exception objException)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(objException);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 插入合血申请
        /// </summary>  
        public long m_lngInsertMaininfo(clsLisInfAppInfo_VO  p_objAppMainInfo, string strDateNow, string confirm_dat)
        {

            // Inserts one T_BSE_LIS_MERGEMAININFO row from the application main info and stamps
            // insert_dat from strDateNow and confirm_dat from confirm_dat. The date arguments come
            // in the order strDateNow then confirm_dat, the reverse of m_lngInsertMergeHisData, so
            // a caller passing both must check which is which. An unparseable date throws, is
            // logged, and 0 is returned.
            long lngRes = 0;
            clsHRPTableService objHRPSql = null;
            try
            {
                #region

                // Thirty-five columns laid out as seven rows of five ? marks; objProParas indexes
                // 0 to 34 follow this column order exactly.
                string strInsert = @"insert into T_BSE_LIS_MERGEMAININFO(
chargestate_int,
doubleblind_int,
emergency_int_int,
form_int_int,
pattimes_int,
special_int,
age_vchr,
agereferencedate_vchr,
appdate_vchr,
appdeptid_vchr,
appdeptname_vchr,
appdoctorid_vchr,
appdoctorname_vchr,
application_id_vchr,
barcode_vchr,
bedno_vchr,
birthdate_vchr,
chargeinfo_vchr,
checkcontent_vchr,
diagnose_vchr,
inpatientid_vchr,
operatorid_vchr,
outpatrecipeid_vchr,
patientcardid_vchr,
patientid_vchr,
patientname_vchr,
pedetailid_vchr,
peid_vchr,
peno_vchr,
pepatientid_vchr,
registerid_vchr,
sampletypeid_vchr,
sex_vchr,
insert_dat,
confirm_dat
)values(?,?,?,?,?,
        ?,?,?,?,?,        
        ?,?,?,?,?,  
        ?,?,?,?,?,
        ?,?,?,?,?,
        ?,?,?,?,?,
        ?,?,?,?,?
)";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objProParas = null;

                objHRPSql.CreateDatabaseParameter(35, ref objProParas);

                // Indexes 0 to 32 copy main-info fields one per column, the integer fields first
                // and then the strings in the column list's order; the VO values are passed on
                // unchanged.
                objProParas[0].Value = p_objAppMainInfo.m_intChargeState;
                objProParas[1].Value = p_objAppMainInfo.m_intDoubleBlind;
                objProParas[2].Value = p_objAppMainInfo.m_intEMERGENCY_INT;                 
                objProParas[3].Value = p_objAppMainInfo.m_intFORM_INT;
                objProParas[4].Value = p_objAppMainInfo.m_intPatTimes;
                objProParas[5].Value = p_objAppMainInfo.m_intSPECIAL_INT;
                objProParas[6].Value = p_objAppMainInfo.m_strAge;
                objProParas[7].Value = p_objAppMainInfo.m_strAgeReferenceDate;
                objProParas[8].Value = p_objAppMainInfo.m_strAppDate;
                objProParas[9].Value = p_objAppMainInfo.m_strAppDeptID;
                objProParas[10].Value = p_objAppMainInfo.m_strAppDeptName;
                objProParas[11].Value = p_objAppMainInfo.m_strAppDoctorID;
                objProParas[12].Value = p_objAppMainInfo.m_strAppDoctorName;
                objProParas[13].Value = p_objAppMainInfo.m_strAPPLICATION_ID;
                objProParas[14].Value = p_objAppMainInfo.m_strBarcode;
                objProParas[15].Value = p_objAppMainInfo.m_strBedNO;
                objProParas[16].Value = p_objAppMainInfo.m_strBirthDate;
                objProParas[17].Value = p_objAppMainInfo.m_strChargeInfo;
                objProParas[18].Value = p_objAppMainInfo.m_strCheckContent;
                objProParas[19].Value = p_objAppMainInfo.m_strDiagnose;
                objProParas[20].Value = p_objAppMainInfo.m_strInPatientID;
                objProParas[21].Value = p_objAppMainInfo.m_strOperatorID;
                objProParas[22].Value = p_objAppMainInfo.m_strOUTPATRECIPEID;
                objProParas[23].Value = p_objAppMainInfo.m_strPatientCardID;
                objProParas[24].Value = p_objAppMainInfo.m_strPATIENTID;
                objProParas[25].Value = p_objAppMainInfo.m_strPatientName;
                objProParas[26].Value = p_objAppMainInfo.m_strPEDetailID;
                objProParas[27].Value = p_objAppMainInfo.m_strPEID;
                objProParas[28].Value = p_objAppMainInfo.m_strPENO;
                objProParas[29].Value = p_objAppMainInfo.m_strPePatientID;
                objProParas[30].Value = p_objAppMainInfo.m_strRegisterID;
                objProParas[31].Value = p_objAppMainInfo.m_strSampleTypeID;
                objProParas[32].Value = p_objAppMainInfo.m_strSex;                
                // Neither date here sets DbType, so these parameters carry only the DateTime
                // value. Index 33 is the insert time and index 34 the confirm time.
                objProParas[33].Value = Convert.ToDateTime(strDateNow);
                objProParas[34].Value = Convert.ToDateTime(confirm_dat);

                long lngNewMax = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strInsert, ref lngNewMax, objProParas);

                #endregion
            }
            catch (Exception objException)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(objException);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 获取系统参数值
        /// </summary>
        /// <param name="p_strID">参数名称</param>
        public long m_lngGetSysParaValue(string p_strID, string p_strHjalririaId, out string p_strValue)
        {
            // Sets p_strValue to the first active value for the code and hjalriria, or to an empty
            // string when there is none. The return value is the query's result, not a found flag.
            p_strValue = string.Empty;

            // The query has no ORDER BY, so when several active rows share the code and hjalriria,
            // which one becomes Rows[0] below is up to the database.
            string strSQL = @"select parmcode_chr,
                                     parmvalue_vchr
                                from t_bse_sysparm
                               where parmcode_chr = ?
                                 and hjalririaid_chr=? 
                                 and status_int = 1";

            // The service is created before the try, and the finally disposes it whether the query
            // succeeded, found no row or threw.
            clsHRPTableService objHRPPub = new clsHRPTableService();
            
            long dblReturn = 0;
            //判断错误
            try
            {
                IDataParameter[] objParameters = null;

                //设置参数
                objHRPPub.CreateDatabaseParameter(2, ref objParameters);
                //参数赋值
                objParameters[0].Value = p_strID;
                objParameters[1].Value = p_strHjalririaId;

                DataTable objTable = null;

                //获取数据集
                dblReturn = objHRPPub.lngGetDataTableWithParameters(strSQL, ref objTable, objParameters);
                // A null table or zero rows keeps the empty string set at the top. A DBNull value
                // in the first row also comes out as an empty string through ToString, so an empty
                // result does not tell those cases apart.
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    p_strValue = objTable.Rows[0]["parmvalue_vchr"].ToString();
                }
            }
            catch (Exception objException)                               //捕捉异常
            {
                string strTmp = objException.Message;

                clsLogText objLogPub = new clsLogText();
                bool blnRet = objLogPub.LogError(objException);             //显示系统错误提示信息
                
            }
            finally
            {
                objHRPPub.Dispose();
                objHRPPub = null;
            }

            return dblReturn;
        }


        public long m_lngAppAddNewWithoutMerge(System.Security.Principal.IPrincipal p_objPrincipal,
                                               clsLisInfAppMain_VO p_objAppMain, 
                                               clsLisInfAppUnit_VO[] p_objAppUnitArr, 
                                               clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr,
                                               enmHjalriria p_enumHjalriria,
                                               string p_strHjalririaId,
                                               out clsLisApplLight_VO p_objLisAppLightVO)
        {
            // Creates one application, its report row and one sample through m_lngSaveLisAppInfo,
            // then links the requested units and their check items, then saves device relations. A
            // null p_objAppMain returns 0 before any database work. p_objLisAppLightVO is filled
            // once that first save succeeds, so a later step that fails leaves it set while the
            // return value is non-positive.
            p_objLisAppLightVO = null;
            long lngRes = 0;

            if (p_objAppMain == null)
                return lngRes;

            clsHRPTableService objHRPSql  = null;

            try
            {
                objHRPSql = new clsHRPTableService();
                // One database time, formatted as yyyy-MM-dd HH:mm:ss, stamps every date below, so
                // the modify, origin, accept, report and check times of the new rows are equal.
                // Convert.ToDateTime in the insert methods reads this format back.
                string dateNow = objHRPSql.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                // Application VO: status InitialStatus, no prints yet and an empty printed date,
                // which m_lngInsertLisAppInfo stores as DBNull.
                clsLISAppInfo_VO p_objLisInfo = new clsLISAppInfo_VO();
                // The application starts in InitialStatus status.
                p_objLisInfo.m_enuAppStatus = LisAppStatus.InitialStatus; 
                p_objLisInfo.m_intEMERGENCY_INT = p_objAppMain.m_intEMERGENCY_INT;
                p_objLisInfo.m_intPRINTED_NUM = 0;
                p_objLisInfo.m_strApp_PRINTED_DATE = "";
                p_objLisInfo.m_strSAMPLE_TYPE_ID_CHR = p_objAppMain.m_strSampleTypeID;
                p_objLisInfo.m_strAPP_SAMPLESTATUS = p_objAppMain.m_strSampleStatus;
                p_objLisInfo.m_strCHECK_CONTENT_VCHR = p_objAppMain.m_strCheckContent;
                p_objLisInfo.m_strFORM_NO_CHR = p_objAppMain.m_strCheckFrom_NO;
                p_objLisInfo.m_strModify_DAT = dateNow;
                p_objLisInfo.m_strOPERATOR_ID_CHR = p_objAppMain.m_strOperatorID;
                p_objLisInfo.m_strORINGIN_DAT = dateNow;
                p_objLisInfo.m_strSUMMARY_VCHR = p_objAppMain.m_strAppSummary;
                p_objLisInfo.m_strHjalririaID = p_objAppMain.m_strHjalririaID;
                 
                // Report VO for the same application; its application ID is filled in by
                // m_lngSaveLisAppInfo once the application insert has produced the new ID.
                clsLISAppReportInfo_VO  p_objLISAppReportInfo = new clsLISAppReportInfo_VO();
                // 初始报告状态
                p_objLISAppReportInfo.m_enuReportStatus = LisReportStatus.InitialStatus;
                p_objLISAppReportInfo.m_intREPORT_PRINT_CHR = 0;
                p_objLISAppReportInfo.m_strMODIFY_DAT = dateNow;
                p_objLISAppReportInfo.m_strOPERATOR_ID_CHR = p_objAppMain.m_strOperatorID;
                p_objLISAppReportInfo.m_strREPORT_GROUP_ID_CHR = p_objAppMain.m_strREPORT_GROUP_ID_CHR;

                // Reporter and report date are set whenever the unit array is non-null, even when
                // it is empty. Only a null array leaves them unset, and m_lngInsertLisReportInfo
                // then stores DBNull for the date.
                if (p_objAppUnitArr != null)
                {
                    p_objLISAppReportInfo.m_strREPORTOR_ID_CHR = p_objAppMain.m_strOperatorID;
                    p_objLISAppReportInfo.m_strREPORT_DAT = dateNow;
                }

                p_objLISAppReportInfo.m_strCUSTOM_GROUP_ID_CHR = p_objAppMain.m_strCUSTOM_GROUP_ID_CHR;
                 
                // On this path the sample is created as Acceptance with an accept date of now. In
                // m_lngCreateApplication, setting 4002 instead chooses between Acceptance,
                // Collected and InitialStatus.
                clsLISSampleInfo_VO p_objSampleInfo = new clsLISSampleInfo_VO();
                // 患者类型（门诊，住院，体检）
                p_objSampleInfo.m_enuPatientType = p_objAppMain.m_enuPatientType;
                // 标本状态（收样）
                p_objSampleInfo.m_enuSampleStatus = LisSampleStatus.Acceptance;

                p_objSampleInfo.m_intEMERGENCY_INT = p_objAppMain.m_intEMERGENCY_INT;
                p_objSampleInfo.m_intFORM_INT = p_objAppMain.m_intFORM_INT;
                p_objSampleInfo.m_intSample_PRINT_NUM = 0;
                p_objSampleInfo.m_intSPECIAL_INT = p_objAppMain.m_intSPECIAL_INT;
                p_objSampleInfo.m_strACCEPT_DAT = dateNow;
                p_objSampleInfo.m_strACCEPTOR_ID_CHR = p_objAppMain.m_strOperatorID;

                p_objSampleInfo.m_strHjalririaID = p_objAppMain.m_strHjalririaID;
                p_objSampleInfo.m_strAGE_CHR = p_objAppMain.m_strAge;
                p_objSampleInfo.m_strAPPL_DAT = p_objAppMain.m_strAppDate;

                // An empty application date falls back to now. m_lngInsertLisSampleInfo converts
                // APPL_DAT without an empty check, and Convert.ToDateTime throws for an empty
                // string.
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strAPPL_DAT))
                {
                    p_objSampleInfo.m_strAPPL_DAT = dateNow;
                }

                p_objSampleInfo.m_strAPPL_DEPTID_CHR = p_objAppMain.m_strAppDeptID;
                p_objSampleInfo.m_strAPPL_EMPID_CHR = p_objAppMain.m_strAppDoctorID;
                // No barcode is drawn from seq_lis_barcode on this path; the sample is stored with
                // an empty barcode.
                p_objSampleInfo.m_strBARCODE_VCHR = "";
                p_objSampleInfo.m_strBEDNO_CHR = p_objAppMain.m_strBedNO;
                p_objSampleInfo.m_strDIAGNOSE_VCHR = p_objAppMain.m_strDiagnose;
                p_objSampleInfo.m_strINPATIENTID_CHR = p_objAppMain.m_strInPatientID;
                p_objSampleInfo.m_strMODIFY_DAT = dateNow;
                p_objSampleInfo.m_strOPERATOR_ID_CHR = p_objAppMain.m_strOperatorID;
                p_objSampleInfo.m_strPATIENT_NAME_VCHR = p_objAppMain.m_strPatientName;
                p_objSampleInfo.m_strPATIENTCARDID_CHR = p_objAppMain.m_strPatientCardID;
                p_objSampleInfo.m_strPATIENTID_CHR = p_objAppMain.m_strPATIENTID;
                p_objSampleInfo.m_strPEPATIENTID_CHR = p_objAppMain.m_strPePatientID;
                // The QC sample ID is the fixed value "-1", the same value both paths of
                // m_lngCreateApplication store.
                p_objSampleInfo.m_strQCSAMPLEID_CHR = "-1";
                p_objSampleInfo.m_strSAMPLE_TYPE_ID_CHR = p_objAppMain.m_strSampleTypeID;
                p_objSampleInfo.m_strSAMPLESTATE_VCHR = p_objAppMain.m_strSampleStatus;
                p_objSampleInfo.m_strSEX_CHR = p_objAppMain.m_strSex;
                p_objSampleInfo.m_strBirthDate = p_objAppMain.m_strBirthDate;

                // This VO was just created and nothing above sets m_strAgeReferenceDate, so unless
                // the VO gives it a default it becomes now here. An empty value would otherwise be
                // replaced by the database time inside m_lngInsertLisSampleInfo.
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strAgeReferenceDate))
                {
                    p_objSampleInfo.m_strAgeReferenceDate = dateNow;
                }
                  
                // The out arguments are the VO fields themselves. The new application and sample
                // IDs therefore land in p_objLisInfo.m_strAPPLICATION_ID_CHR and
                // p_objSampleInfo.m_strSAMPLE_ID_CHR, which the unit inserts and the light VO
                // below read.
                lngRes = m_lngSaveLisAppInfo(p_objPrincipal,p_objLisInfo, p_objLISAppReportInfo,
                                             p_objSampleInfo, p_enumHjalriria, 
                                             p_strHjalririaId,
                                             out p_objLisInfo.m_strAPPLICATION_ID_CHR, 
                                             out p_objSampleInfo.m_strSAMPLE_ID_CHR);

                // A failure in any of the four inserts inside m_lngSaveLisAppInfo returns here
                // with the light VO still null.
                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                // The light VO summarises the new rows for the caller; its barcode is the empty
                // string set above and its report status InitialStatus.
                p_objLisAppLightVO = new clsLisApplLight_VO();
                p_objLisAppLightVO.m_intReportPrint = 0;
                p_objLisAppLightVO.m_enuReportStatus = LisReportStatus.InitialStatus;
                p_objLisAppLightVO.m_strAppAcceptDate = p_objSampleInfo.m_strACCEPT_DAT;
                p_objLisAppLightVO.m_strApplicationID = p_objLisInfo.m_strAPPLICATION_ID_CHR;
                p_objLisAppLightVO.m_strBarCode = p_objSampleInfo.m_strBARCODE_VCHR;
                p_objLisAppLightVO.m_strCheckContent = p_objLisInfo.m_strCHECK_CONTENT_VCHR;
                p_objLisAppLightVO.m_strForm_no_chr = p_objLisInfo.m_strFORM_NO_CHR;
                p_objLisAppLightVO.m_strOriginDate = p_objLisInfo.m_strORINGIN_DAT;
                p_objLisAppLightVO.m_strPatientID = p_objSampleInfo.m_strPATIENTID_CHR;
                p_objLisAppLightVO.m_strPatientName = p_objSampleInfo.m_strPATIENT_NAME_VCHR;
                p_objLisAppLightVO.m_strSampleID = p_objSampleInfo.m_strSAMPLE_ID_CHR;

                // 申请组合申请Unit
                if (p_objAppUnitArr != null && p_objAppUnitArr.Length > 0)
                {
                    // One placeholder per unit. Parameters are the application ID, the hjalriria
                    // ID, then the unit IDs. Example: 2 units give 4 parameters. Units absent from
                    // t_aid_lis_apply_unit for that hjalriria insert nothing.
                    string strSql = @"insert into t_opr_lis_app_apply_unit(APPLICATION_ID_CHR,apply_unit_id_chr,hjalririaid_chr)
  select ?, a.apply_unit_id_chr,a.hjalririaid_chr
    from t_aid_lis_apply_unit a
   where a.hjalririaid_chr = ?
     and (a.apply_unit_id_chr = ?";

                    // The first unit's condition is already in the string, so the loop adds one
                    // or-clause for each further unit. Example: 3 units give (a.apply_unit_id_chr
                    // = ? or a.apply_unit_id_chr = ? or a.apply_unit_id_chr = ?).
                    for (int i = 1; i < p_objAppUnitArr.Length; i++)
                    {
                        strSql += @"
      or a.apply_unit_id_chr = ?";
                    }
                    strSql += @")";

                    IDataParameter[] objParam = null;
                    objHRPSql = new clsHRPTableService();
                    // Two leading parameters, the application ID and the hjalriria ID, then one
                    // per unit; unit i goes to index i + 2.
                    objHRPSql.CreateDatabaseParameter(p_objAppUnitArr.Length + 2, ref objParam);
                    objParam[0].Value = p_objLisInfo.m_strAPPLICATION_ID_CHR;
                    objParam[1].Value = p_strHjalririaId;

                    for (int i = 0; i < p_objAppUnitArr.Length; i++)
                    {
                        objParam[i + 2].Value = p_objAppUnitArr[i].m_strAppUnitID;
                    }

                    long lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParam);

                    // If linking the units fails, no check items or device relations are written,
                    // while the application, report and sample rows from m_lngSaveLisAppInfo
                    // remain.
                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }


                    // Check items come from a four-table join. They are kept only when the unit,
                    // its detail, its report group detail and the check item all exist for
                    // p_strHjalririaId.
                    strSql = @"insert into t_opr_lis_app_check_item
  (application_id_chr,
   apply_unit_id_chr,
   check_item_id_chr,
   unit_print_seq_int,
   item_print_seq_int,
   is_print_chr,
   itemprice_mny,
   hjalririaid_chr)
  select ?,
         a.apply_unit_id_chr,
         b.check_item_id_chr,
         c.print_seq_int,
         b.print_seq_int,
         b.is_print_chr,
         d.itemprice_mny,
         d.hjalririaid_chr
    from t_aid_lis_apply_unit          a,
         t_aid_lis_apply_unit_detail   b,
         t_aid_lis_report_group_detail c,
         t_bse_lis_check_item          d
   where a.apply_unit_id_chr = b.apply_unit_id_chr
     and a.apply_unit_id_chr = c.apply_unit_id_chr
     and b.check_item_id_chr = d.check_item_id_chr
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and d.hjalririaid_chr = ?
     and (a.apply_unit_id_chr = ?";

                    for (int i = 1; i < p_objAppUnitArr.Length; i++)
                    {
                        strSql += @"
      or a.apply_unit_id_chr = ?";
                    }
                    strSql += @")";

                    // Parameters are the application ID, the hjalriria ID once per table, then one
                    // per unit, in placeholder order.
                    objHRPSql.CreateDatabaseParameter(p_objAppUnitArr.Length + 5, ref objParam);

                    // Index 0 is the application ID, indexes 1 to 4 repeat the hjalriria ID for
                    // tables a, b, c and d in the order their conditions appear, and unit i goes
                    // to index i + 5.
                    objParam[0].Value = p_objLisInfo.m_strAPPLICATION_ID_CHR;
                    objParam[1].Value = p_strHjalririaId;
                    objParam[2].Value = p_strHjalririaId;
                    objParam[3].Value = p_strHjalririaId;
                    objParam[4].Value = p_strHjalririaId;
                    for (int i = 0; i < p_objAppUnitArr.Length; i++)
                    {
                        objParam[i + 5].Value = p_objAppUnitArr[i].m_strAppUnitID;
                    }

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParam);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                }


                // Device relations are saved even when no units were passed. Each relation is
                // stamped with the new application ID and the current time before
                // m_lngSaveAppDevRelationInfo runs. That method first deletes any relation rows
                // already held for the application ID and uses the check date to find result-log
                // rows.
                if (p_objAppDevRelationArr != null && p_objAppDevRelationArr.Length > 0)
                {
                    foreach (clsLISAppDeviceRelation_VO objRelation in p_objAppDevRelationArr)
                    {
                        objRelation.m_strAPPLICATION_ID_CHR = p_objLisInfo.m_strAPPLICATION_ID_CHR;
                        objRelation.m_strCHECK_DAT = dateNow;
                    }

                    lngRes = m_lngSaveAppDevRelationInfo(p_objPrincipal,p_objLisInfo.m_strAPPLICATION_ID_CHR, p_objAppDevRelationArr);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                }
                 
            }
            catch(Exception e)
            {
                // Any exception resets the result to 0 and is logged; p_objLisAppLightVO may
                // already be set at that point.
                lngRes = 0;
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                // Nulling the parameters only clears this method's copies of the references. The
                // caller's objects and arrays are unaffected, and the relation VOs keep the
                // application ID and date written into them above.
                objHRPSql = null;
                p_objAppMain = null;
                p_objAppUnitArr = null;
                p_objAppDevRelationArr = null;

            }

            return lngRes;
        }

        
        public long m_lngCreateApplication(System.Security.Principal.IPrincipal p_objPrincipal, 
                                           clsLisInfAppInfo_VO p_objAppMainInfo, 
                                           enmHjalriria p_enumHjalriria, 
                                           string p_strHjalririaID,
                                           ref clsLISInfSampleItemUnit_VO[] p_objSampleUnitArr)
        {
            // Runs the single-sample overload once per entry of p_objSampleUnitArr, in array
            // order, and returns at the first non-positive result. Samples created before that
            // stay in the database. Null main info, or a null or empty array, returns 0. Both
            // settings are read once here, so every sample of one call uses the same flow and
            // barcode option.
            long lngRes = 0;

            if (p_objAppMainInfo == null
                || p_objSampleUnitArr == null
                || p_objSampleUnitArr.Length == 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = new clsHRPTableService();
            // Setting 4002 is parsed with int.TryParse. An empty or non-numeric value leaves
            // intOperatorFlow at 0, which the single-sample overload treats as InitialStatus.
            // Example: "2" gives 2, so the samples are created as Collected.
            string strPrintSettingValue = objHRPSql.m_strGetSysSettingValue("4002", p_strHjalririaID);
            string strNoPrintSettingValue = objHRPSql.m_strGetSysSettingValue("4003", p_strHjalririaID);//继续执行是否打印参数设置参数，2010-07-15 多种标本打印
            // Setting 4003 equal to "0" turns on drawing a barcode from seq_lis_barcode for
            // samples whose main info has none. Any other value, including an empty string, turns
            // it off.
            bool blnAutoCreateBarcode = strNoPrintSettingValue == "0";//继续执行是否打印参数设置参数，2010-07-15 多种标本打印
            int intOperatorFlow = 0;
            int.TryParse(strPrintSettingValue, out intOperatorFlow);
            // metLogText is used only to write the summary after the loop.
            clsLogText metLogText = new clsLogText();

            // sb is an instance field that the single-sample overload appends barcodes to. It is
            // replaced on each call of this overload, so two calls running on one instance at the
            // same time would write into the same builder.
            sb =new System.Text.StringBuilder();

            // For these two hjalriria IDs, a summary of samples and barcodes is collected and
            // written as a warning log at the end.
            if (p_strHjalririaID == "0000912" || p_strHjalririaID=="0000572") sb.Append("最终样本数（条码数）：\r\n");

            for (int i = 0; i < p_objSampleUnitArr.Length; i++)
            {

                if (p_strHjalririaID == "0000912" || p_strHjalririaID == "0000572") sb.Append("样本：" + (i + 1).ToString() + "\r\n");

                // The element is passed by ref. The sample ID the overload writes into
                // p_objSampleUnitArr[i].m_strSampleID, and the application IDs it writes into the
                // entry's application groups, are therefore visible to the caller through the
                // array.
                lngRes = m_lngCreateApplication(p_objPrincipal,p_objAppMainInfo,
                                                ref p_objSampleUnitArr[i],
                                                blnAutoCreateBarcode,
                                                intOperatorFlow, 
                                                p_enumHjalriria, p_strHjalririaID);

                // Returning here skips the warning log below, so the summary is written only when
                // every sample succeeds.
                if (!(lngRes > 0))
                {
                    return lngRes;
                }
            }

            // For the two hjalriria IDs the log holds the header line, then for each sample a 样本：n
            // line followed, on the ordinary path, by its 条码： line with the barcode used.
            if (p_strHjalririaID == "0000912" || p_strHjalririaID == "0000572") metLogText.Log2FileWarn(sb.ToString());

            return lngRes;
        }


        /// <summary>
        /// 以采集样本为前提生成样本、检验申请信息
        /// </summary>
        public long m_lngCreateApplication(System.Security.Principal.IPrincipal p_objPrincipal, clsLisInfAppInfo_VO p_objAppMainInfo,
                                           ref clsLISInfSampleItemUnit_VO p_objSampleUnit,
                                           bool p_blnAutoBarcode,
                                           int p_intOperatorFlow,
                                           enmHjalriria p_enumHjalriria,
                                           string p_strHjalririaId)
        {
            // Saves one sample, one application per application unit on it, and the attach
            // relations. For one hjalriria, a sample unit holding only the OGTT item instead
            // produces one sample per check item of that unit. Returns 0 for incomplete input, and
            // exceptions give 0.
            long lngRes = 0;

            // All of these must be present: main info, the sample unit, a non-empty list of sample
            // items and a non-empty list of application groups. Otherwise 0 is returned before any
            // database work.
            if (p_objAppMainInfo == null
                || p_objSampleUnit == null
                || p_objSampleUnit.m_lstSampleUnit == null
                || p_objSampleUnit.m_lstSampleUnit.Count <= 0
                || p_objSampleUnit.m_lstApplArr == null
                || p_objSampleUnit.m_lstApplArr.Count <= 0)
            {
                return lngRes;
            }

            try
            {   
                // blnIsOGTT becomes true only when the OGTT lookup below returns at least one
                // check item. Otherwise the ordinary path at the end runs, even for FUYOU.
                bool blnIsOGTT = false; 

                // 口服糖耐量报告处理
                if (p_enumHjalriria == enmHjalriria.FUYOU)
                {
                    // The OGTT path needs exactly one sample item, and its item name must contain
                    // the OGTT name. Two items, or one item with another name, go to the ordinary
                    // path.
                    if (p_objSampleUnit.m_lstSampleUnit.Count == 1 && p_objSampleUnit.m_lstSampleUnit[0].m_strItemName.Contains("口服葡萄糖耐量试验"))
                    {
                        // The full item name is wrapped in % for the LIKE in
                        // m_lngSelectOGTTCheckItem. Example: an item named X gives the pattern
                        // %X%.
                        string p_strApplyUnit = "%" + p_objSampleUnit.m_lstSampleUnit[0].m_strItemName + "%";

                        clsLisCheckItem_VO[] p_objVo = null;

                        // A failed lookup returns its result straight away. A successful lookup
                        // with no rows leaves p_objVo null, and the ordinary path runs instead.
                        lngRes = m_lngSelectOGTTCheckItem(p_objPrincipal,p_strApplyUnit, out p_objVo);

                        if (!(lngRes > 0))
                        {
                            return lngRes;
                        }

                        if (p_objVo != null && p_objVo.Length > 0)
                        {
                            blnIsOGTT = true;

                            // One complete sample, with its own applications and attach relations,
                            // is written per check item. Example: 3 check items give 3 samples, 3
                            // sets of applications and, with auto barcodes, 3 barcodes.
                            int intOGTTLength = p_objVo.Length;
                            string strCheckItemId = null;

                            for (int i = 0; i < intOGTTLength; i++)
                            {
                                // The single sample item's unit name is overwritten with the check
                                // item name, so the sample's check content built below names only
                                // that item. This changes the caller's object; after the loop it
                                // holds the last check item's name.
                                p_objSampleUnit.m_lstSampleUnit[0].m_strAppUnitName = p_objVo[i].m_strCheck_Item_Name;
                                // strCheckItemId is passed to the m_lngSaveApplInfo overload that
                                // limits the stored check items to this one ID.
                                strCheckItemId = p_objVo[i].m_strCheck_Item_ID;
                                clsHRPTableService objHRPSql = new clsHRPTableService();
                                // Each iteration reads a fresh database time, so the samples of
                                // one OGTT request can carry different timestamps.
                                string dateNow = objHRPSql.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                                #region 保存样本信息
                                //如果是自动寄条码 标本条码值从条码表里自动拉取

                                string strBarcode = p_objAppMainInfo.m_strBarcode;

                                // A barcode is drawn only when auto barcodes are on and the main
                                // info has none. When the main info does carry a barcode, every
                                // OGTT sample of this loop gets that same barcode.
                                if (p_blnAutoBarcode && string.IsNullOrEmpty(strBarcode))
                                {
                                    long lngTmp = 0;

                                    lngRes = objHRPSql.m_lngGetSequences("seq_lis_barcode", ref lngTmp);

                                    if (!(lngRes > 0))
                                    {
                                        return lngRes;
                                    }

                                    strBarcode = lngTmp.ToString();

                                }

                                string strSerial = null;
                                // 是否急诊化验单
                                bool blnIsEmer = false;
                                clsLIsInfApplyItem_VO objApplyItem = null;
                                System.Text.StringBuilder stbTmp = new System.Text.StringBuilder();


                                clsLISSampleInfo_VO p_objLisSampleInfo = new clsLISSampleInfo_VO();
                                // 患者类型（门诊，住院，体检）
                                p_objLisSampleInfo.m_enuPatientType = p_objAppMainInfo.m_enuPatientType;
                                p_objLisSampleInfo.m_strBARCODE_VCHR = strBarcode;

                                // p_intOperatorFlow comes from setting 4002: 1 creates the sample
                                // as Acceptance with the accept date set, 2 as Collected with no
                                // date set here, and any other value as InitialStatus.
                                switch (p_intOperatorFlow)
                                {
                                    case 1:
                                        // 标本状态（收样）
                                        p_objLisSampleInfo.m_enuSampleStatus = LisSampleStatus.Acceptance;
                                        p_objLisSampleInfo.m_strACCEPT_DAT = dateNow;
                                        break;
                                    case 2:
                                        // 标本状态（采样）
                                        p_objLisSampleInfo.m_enuSampleStatus = LisSampleStatus.Collected;
                                        break;
                                    default:
                                        // 标本状态（生成）
                                        p_objLisSampleInfo.m_enuSampleStatus = LisSampleStatus.InitialStatus;
                                        break;
                                }


                                // 急诊化验单
                                blnIsEmer = false;
                                // The sample counts as an emergency if any of its items has
                                // m_intEMERGENCY_INT equal to 1; the loop stops at the first such
                                // item.
                                for (int i2 = 0; i2 < p_objSampleUnit.m_lstSampleUnit.Count; i2++)
                                {
                                    objApplyItem = p_objSampleUnit.m_lstSampleUnit[i2];

                                    if (objApplyItem.m_intEMERGENCY_INT == 1)
                                    {
                                        blnIsEmer = true;
                                        break;
                                    }
                                }

                                p_objLisSampleInfo.m_strExecDeptID = p_objSampleUnit.m_strExecDeptID;
                                p_objLisSampleInfo.m_strHjalririaID = p_objSampleUnit.m_strHjalririaID;
                                // The emergency flag is also written back into the caller's main
                                // info, so after this call it holds the value computed for the
                                // last sample.
                                p_objAppMainInfo.m_intEMERGENCY_INT = blnIsEmer ? 1 : 0;
                                p_objLisSampleInfo.m_intEMERGENCY_INT = blnIsEmer ? 1 : 0;
                                p_objLisSampleInfo.m_intFORM_INT = 0;
                                p_objLisSampleInfo.m_intSample_PRINT_NUM = 0;
                                p_objLisSampleInfo.m_intSPECIAL_INT = 0;
                                p_objLisSampleInfo.m_strBirthDate = p_objAppMainInfo.m_strBirthDate;
                                p_objLisSampleInfo.m_strAGE_CHR = p_objAppMainInfo.m_strAge;
                                p_objLisSampleInfo.m_strAgeReferenceDate = p_objAppMainInfo.m_strAgeReferenceDate;
                                p_objLisSampleInfo.m_strAPPL_DAT = dateNow;
                                p_objLisSampleInfo.m_strAPPL_DEPTID_CHR = p_objAppMainInfo.m_strAppDeptID;
                                p_objLisSampleInfo.m_strAPPL_EMPID_CHR = p_objAppMainInfo.m_strAppDoctorID;
                                p_objLisSampleInfo.m_strBARCODE_VCHR = strBarcode;
                                p_objLisSampleInfo.m_strBEDNO_CHR = p_objAppMainInfo.m_strBedNO;
                                p_objLisSampleInfo.m_strDIAGNOSE_VCHR = p_objAppMainInfo.m_strDiagnose;
                                p_objLisSampleInfo.m_strINPATIENTID_CHR = p_objAppMainInfo.m_strInPatientID;
                                p_objLisSampleInfo.m_strMODIFY_DAT = dateNow;
                                p_objLisSampleInfo.m_strOPERATOR_ID_CHR = p_objAppMainInfo.m_strOperatorID;
                                p_objLisSampleInfo.m_strPATIENT_NAME_VCHR = p_objAppMainInfo.m_strPatientName;
                                p_objLisSampleInfo.m_strPATIENTCARDID_CHR = p_objAppMainInfo.m_strPatientCardID;
                                p_objLisSampleInfo.m_strPATIENTID_CHR = p_objAppMainInfo.m_strPATIENTID;
                                p_objLisSampleInfo.m_strPEPATIENTID_CHR = p_objAppMainInfo.m_strPePatientID;
                                p_objLisSampleInfo.m_strQCSAMPLEID_CHR = "-1";
                                try
                                {
                                    // The entry check makes the list non-empty, so this falls back
                                    // to the main info's sample type only when reading the first
                                    // item throws, for example on a null entry.
                                    p_objLisSampleInfo.m_strSAMPLE_TYPE_ID_CHR = p_objSampleUnit.m_lstSampleUnit[0].m_strSampleTypeID;
                                }
                                catch
                                {
                                    p_objLisSampleInfo.m_strSAMPLE_TYPE_ID_CHR = p_objAppMainInfo.m_strSampleTypeID;
                                }
                                p_objLisSampleInfo.m_strSAMPLESTATE_VCHR = "";
                                p_objLisSampleInfo.m_strSEX_CHR = p_objAppMainInfo.m_strSex;

                                // Check content is the items' unit names joined by 、 with the
                                // trailing separator removed. Example: units A and B give A、B.
                                stbTmp.Remove(0, stbTmp.Length);
                                for (int i2 = 0; i2 < p_objSampleUnit.m_lstSampleUnit.Count; i2++)
                                {
                                    objApplyItem = p_objSampleUnit.m_lstSampleUnit[i2];
                                    stbTmp.Append(objApplyItem.m_strAppUnitName);
                                    stbTmp.Append("、");
                                }

                                if (stbTmp.Length > 0)
                                {
                                    stbTmp.Remove(stbTmp.Length - 1, 1);
                                }

                                p_objLisSampleInfo.m_strCheckContent = stbTmp.ToString();

                                stbTmp.Remove(0, stbTmp.Length);

                                // Charge info is name>spec>price元>discount% per item, with items
                                // joined by | and the trailing | removed. Example: item X, spec s,
                                // price 10, discount 90 gives X>s>10元>90%. m_strGetChargeInfo
                                // later splits this on | and keeps the segments that contain a
                                // given name.
                                for (int i2 = 0; i2 < p_objSampleUnit.m_lstSampleUnit.Count; i2++)
                                {
                                    objApplyItem = p_objSampleUnit.m_lstSampleUnit[i2];
                                    stbTmp.Append(objApplyItem.m_strItemName == null ? "" : objApplyItem.m_strItemName.Trim());
                                    stbTmp.Append(">");
                                    stbTmp.Append(objApplyItem.m_strSpec == null ? "" : objApplyItem.m_strSpec.Trim());
                                    stbTmp.Append(">");
                                    stbTmp.Append(objApplyItem.m_decTolPrice.ToString() + "元");
                                    stbTmp.Append(">");
                                    stbTmp.Append(objApplyItem.m_decDiscount.ToString() + "%");
                                    stbTmp.Append("|");
                                }
                                if (stbTmp.Length > 0)
                                {
                                    stbTmp.Remove(stbTmp.Length - 1, 1);
                                }

                                p_objLisSampleInfo.m_strSampleChargeInfo = stbTmp.ToString();
                                p_objLisSampleInfo.m_intDoubleBlind = p_objAppMainInfo.m_intDoubleBlind;


                                // The new sample ID is written into p_objSampleUnit.m_strSampleID.
                                // On the OGTT path each iteration overwrites it, so afterwards it
                                // holds the last sample's ID.
                                lngRes = m_lngInsertLisSampleInfo(p_objPrincipal,p_objLisSampleInfo, p_enumHjalriria,out p_objSampleUnit.m_strSampleID);

                                if (!(lngRes > 0))
                                {
                                    return lngRes;
                                }

                                #endregion



                                #region 保存申请信息
                                clsLISInfApplItemUnit_VO objApplyItemUnit = null;
                                // One application per entry of m_lstApplArr, each linked to the
                                // sample just created.
                                for (int i1 = 0; i1 < p_objSampleUnit.m_lstApplArr.Count; i1++)
                                {
                                    objApplyItemUnit = p_objSampleUnit.m_lstApplArr[i1];

                                    clsLISAppInfo_VO p_objLisInfo = new clsLISAppInfo_VO();
                                    p_objLisInfo.m_enuAppStatus = LisAppStatus.InitialStatus;

                                    blnIsEmer = false;
                                    for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                                    {
                                        objApplyItem = objApplyItemUnit.m_lstApplUnit[i2];

                                        if (objApplyItem.m_intEMERGENCY_INT == 1)
                                        {
                                            blnIsEmer = true;
                                            break;
                                        }
                                    }

                                    p_objLisInfo.m_strHjalririaID = objApplyItemUnit.m_strHjalririaID;
                                    p_objLisInfo.m_strExecDeptID = objApplyItemUnit.m_strExecDeptID;
                                    p_objLisInfo.m_intEMERGENCY_INT = blnIsEmer ? 1 : 0;
                                    p_objLisInfo.m_intPRINTED_NUM = 0;
                                    p_objLisInfo.m_strApp_PRINTED_DATE = "";

                                    p_objLisInfo.m_strAPP_SAMPLESTATUS = "";
                                    try
                                    {
                                        // An empty m_lstApplUnit throws here and falls back to the
                                        // sample's type. The report group line below then indexes
                                        // [0] without a guard, so the outer catch ends the call
                                        // with 0.
                                        p_objLisInfo.m_strSAMPLE_TYPE_ID_CHR = objApplyItemUnit.m_lstApplUnit[0].m_strSampleTypeID;
                                    }
                                    catch
                                    {
                                        p_objLisInfo.m_strSAMPLE_TYPE_ID_CHR = p_objLisSampleInfo.m_strSAMPLE_TYPE_ID_CHR;
                                    }

                                    stbTmp.Remove(0, stbTmp.Length);
                                    for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                                    {
                                        objApplyItem = objApplyItemUnit.m_lstApplUnit[i2];
                                        stbTmp.Append(objApplyItem.m_strAppUnitName);
                                        stbTmp.Append("、");
                                    }

                                    if (stbTmp.Length > 0)
                                    {
                                        stbTmp.Remove(stbTmp.Length - 1, 1);
                                    }
                                    p_objLisInfo.m_strCHECK_CONTENT_VCHR = stbTmp.ToString();

                                    stbTmp.Remove(0, stbTmp.Length);
                                    for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                                    {
                                        objApplyItem = objApplyItemUnit.m_lstApplUnit[i2];
                                        stbTmp.Append(objApplyItem.m_strItemName == null ? "" : objApplyItem.m_strItemName.Trim());
                                        stbTmp.Append(">");
                                        stbTmp.Append(objApplyItem.m_strSpec == null ? "" : objApplyItem.m_strSpec.Trim());
                                        stbTmp.Append(">");
                                        stbTmp.Append(objApplyItem.m_decTolPrice.ToString() + "元");
                                        stbTmp.Append(">");
                                        stbTmp.Append(objApplyItem.m_decDiscount.ToString() + "%");
                                        stbTmp.Append("|");
                                    }
                                    if (stbTmp.Length > 0)
                                    {
                                        stbTmp.Remove(stbTmp.Length - 1, 1);
                                    }

                                    p_objLisInfo.m_strChargeInfo = stbTmp.ToString();
                                    p_objLisInfo.m_strFORM_NO_CHR = "";
                                    p_objLisInfo.m_strModify_DAT = dateNow;
                                    p_objLisInfo.m_strORINGIN_DAT = dateNow;
                                    p_objLisInfo.m_strOPERATOR_ID_CHR = p_objAppMainInfo.m_strOperatorID;
                                    p_objLisInfo.m_strSUMMARY_VCHR = "";

                                    clsLISAppReportInfo_VO p_objLISAppReportInfo = new clsLISAppReportInfo_VO();
                                    // 初始报告状态
                                    p_objLISAppReportInfo.m_enuReportStatus = LisReportStatus.InitialStatus;
                                    p_objLISAppReportInfo.m_intREPORT_PRINT_CHR = 0;
                                    p_objLISAppReportInfo.m_strMODIFY_DAT = dateNow;
                                    p_objLISAppReportInfo.m_strOPERATOR_ID_CHR = p_objAppMainInfo.m_strOperatorID;

                                    p_objLISAppReportInfo.m_strREPORT_GROUP_ID_CHR = objApplyItemUnit.m_lstApplUnit[0].m_strReportGroupID;

                                    // Distinct, non-empty unit IDs in first-seen order. Example:
                                    // U1, empty, U1, U2 gives [U1, U2].
                                    List<string> lstStrTmp = new List<string>();
                                    for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                                    {
                                        strSerial = objApplyItemUnit.m_lstApplUnit[i2].m_strAPPLY_UNIT_ID_CHR;

                                        if (!string.IsNullOrEmpty(strSerial))
                                        {
                                            if (!lstStrTmp.Contains(strSerial))
                                            {
                                                lstStrTmp.Add(strSerial);
                                            }
                                        }
                                    }

                                    string strLisAppId = "";
                                    // This overload adds strCheckItemId to the check-item insert,
                                    // so each OGTT application holds only its own check item.
                                    lngRes = m_lngSaveApplInfo(p_objPrincipal,p_objLisInfo,
                                                               p_objLISAppReportInfo,
                                                               lstStrTmp.ToArray(),
                                                               p_objSampleUnit.m_strSampleID, out strLisAppId, strCheckItemId, p_strHjalririaId);

                                    if (!(lngRes > 0))
                                    {
                                        return lngRes;
                                    }

                                    // The ID is stored on the caller's application group, where
                                    // m_lngSaveAppLisAttachRelation reads it as the application ID
                                    // of every attach row.
                                    objApplyItemUnit.m_strApplicationID = strLisAppId;

                                    // 附加信息表
                                    int intSysFrom = 1;
                                    // sysfrom mapping used throughout this class: inpatient 2,
                                    // outpatient 1, any other patient type 4.
                                    switch (p_objAppMainInfo.m_enuPatientType)
                                    {
                                        case LisPatientType.Inpatient:
                                            intSysFrom = 2;
                                            break;
                                        case LisPatientType.Outpatient:
                                            intSysFrom = 1;
                                            break;
                                        default:
                                            intSysFrom = 4;
                                            break;
                                    }
                                    // 附加信息表
                                    lngRes = m_lngSaveAppLisAttachRelation(p_objPrincipal,objApplyItemUnit, intSysFrom, p_objAppMainInfo.m_strRegisterID);

                                    // Attach rows are written after the application exists because
                                    // each row carries its ID. A failure returns with the sample
                                    // and this application already saved.
                                    if (!(lngRes > 0))
                                    {
                                        return lngRes;
                                    }

                                }
                                #endregion
                            }
                        }
                    }
                }

                // Ordinary path: one sample for all sample items, then one application per group.
                // It is built the same way as one OGTT iteration, except that the stored check
                // items are not limited.
                if (!blnIsOGTT)
                {
                    clsHRPTableService objHRPSql = new clsHRPTableService();
                    string dateNow = objHRPSql.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd HH:mm:ss");

                    #region 保存样本信息
                    //如果是自动寄条码 标本条码值从条码表里自动拉取

                    string strBarcode = p_objAppMainInfo.m_strBarcode;

                    if (p_blnAutoBarcode && string.IsNullOrEmpty(strBarcode))
                    {
                        long lngTmp = 0;

                        // The sequence value becomes the barcode without padding. Example: 123
                        // gives "123".
                        lngRes = objHRPSql.m_lngGetSequences("seq_lis_barcode", ref lngTmp);

                        if (!(lngRes > 0))
                        {
                            return lngRes;
                        }

                        strBarcode = lngTmp.ToString();
                         
                    }

                    // For these two hjalriria IDs the barcode is added to the summary that the
                    // array overload writes at the end; it is empty if none was drawn or supplied.
                    if (p_strHjalririaId == "0000912" ||p_strHjalririaId=="0000572")
                    {
                        sb.Append("条码：" + strBarcode + "\r\n");
                    }


                    string strSerial = null;
                    // 是否急诊化验单
                    bool blnIsEmer = false;
                    clsLIsInfApplyItem_VO objApplyItem = null;
                    StringBuilder stbTmp = new StringBuilder();

                  
                     
                    clsLISSampleInfo_VO p_objLisSampleInfo = new clsLISSampleInfo_VO();
                    // 患者类型（门诊，住院，体检）
                    p_objLisSampleInfo.m_enuPatientType = p_objAppMainInfo.m_enuPatientType;
                    p_objLisSampleInfo.m_strBARCODE_VCHR = strBarcode;

                    switch (p_intOperatorFlow)
                    {
                        case 1:
                            // 标本状态（收样）
                            p_objLisSampleInfo.m_enuSampleStatus = LisSampleStatus.Acceptance;
                            p_objLisSampleInfo.m_strACCEPT_DAT = dateNow;
                            break;
                        case 2:
                            // 标本状态（采样）
                            p_objLisSampleInfo.m_enuSampleStatus = LisSampleStatus.Collected;
                            break;
                        default:
                            // 标本状态（生成）
                            p_objLisSampleInfo.m_enuSampleStatus = LisSampleStatus.InitialStatus;
                            break;
                    }


                    // 急诊化验单
                    blnIsEmer = false;
                    for (int i2 = 0; i2 < p_objSampleUnit.m_lstSampleUnit.Count; i2++)
                    {
                        objApplyItem = p_objSampleUnit.m_lstSampleUnit[i2];

                        if (objApplyItem.m_intEMERGENCY_INT == 1)
                        {
                            blnIsEmer = true;
                            break;
                        }
                    }

                    p_objLisSampleInfo.m_strExecDeptID = p_objSampleUnit.m_strExecDeptID;
                    p_objLisSampleInfo.m_strHjalririaID = p_objSampleUnit.m_strHjalririaID;
                    // As on the OGTT path, the computed emergency flag is also written back into
                    // the caller's main info.
                    p_objAppMainInfo.m_intEMERGENCY_INT = blnIsEmer ? 1 : 0;
                    p_objLisSampleInfo.m_intEMERGENCY_INT = blnIsEmer ? 1 : 0;
                    p_objLisSampleInfo.m_intFORM_INT = 0;
                    p_objLisSampleInfo.m_intSample_PRINT_NUM = 0;
                    p_objLisSampleInfo.m_intSPECIAL_INT = 0;
                    p_objLisSampleInfo.m_strBirthDate = p_objAppMainInfo.m_strBirthDate;
                    p_objLisSampleInfo.m_strAGE_CHR = p_objAppMainInfo.m_strAge;
                    p_objLisSampleInfo.m_strAgeReferenceDate = p_objAppMainInfo.m_strAgeReferenceDate;
                    p_objLisSampleInfo.m_strAPPL_DAT = dateNow;
                    p_objLisSampleInfo.m_strAPPL_DEPTID_CHR = p_objAppMainInfo.m_strAppDeptID;
                    p_objLisSampleInfo.m_strAPPL_EMPID_CHR = p_objAppMainInfo.m_strAppDoctorID;
                    p_objLisSampleInfo.m_strBARCODE_VCHR = strBarcode;
                    p_objLisSampleInfo.m_strBEDNO_CHR = p_objAppMainInfo.m_strBedNO;
                    p_objLisSampleInfo.m_strDIAGNOSE_VCHR = p_objAppMainInfo.m_strDiagnose;
                    p_objLisSampleInfo.m_strINPATIENTID_CHR = p_objAppMainInfo.m_strInPatientID;
                    p_objLisSampleInfo.m_strMODIFY_DAT = dateNow;
                    p_objLisSampleInfo.m_strOPERATOR_ID_CHR = p_objAppMainInfo.m_strOperatorID;
                    p_objLisSampleInfo.m_strPATIENT_NAME_VCHR = p_objAppMainInfo.m_strPatientName;
                    p_objLisSampleInfo.m_strPATIENTCARDID_CHR = p_objAppMainInfo.m_strPatientCardID;
                    p_objLisSampleInfo.m_strPATIENTID_CHR = p_objAppMainInfo.m_strPATIENTID;
                    p_objLisSampleInfo.m_strPEPATIENTID_CHR = p_objAppMainInfo.m_strPePatientID;
                    p_objLisSampleInfo.m_strQCSAMPLEID_CHR = "-1";
                    try
                    {
                        p_objLisSampleInfo.m_strSAMPLE_TYPE_ID_CHR = p_objSampleUnit.m_lstSampleUnit[0].m_strSampleTypeID;
                    }
                    catch
                    {
                        p_objLisSampleInfo.m_strSAMPLE_TYPE_ID_CHR = p_objAppMainInfo.m_strSampleTypeID;
                    }
                    p_objLisSampleInfo.m_strSAMPLESTATE_VCHR = "";
                    p_objLisSampleInfo.m_strSEX_CHR = p_objAppMainInfo.m_strSex;

                    stbTmp.Remove(0, stbTmp.Length);
                    for (int i2 = 0; i2 < p_objSampleUnit.m_lstSampleUnit.Count; i2++)
                    {
                        objApplyItem = p_objSampleUnit.m_lstSampleUnit[i2];
                        stbTmp.Append(objApplyItem.m_strAppUnitName);
                        stbTmp.Append("、");
                    }

                    if (stbTmp.Length > 0)
                    {
                        stbTmp.Remove(stbTmp.Length - 1, 1);
                    }

                    p_objLisSampleInfo.m_strCheckContent = stbTmp.ToString();

                    stbTmp.Remove(0, stbTmp.Length);

                    for (int i2 = 0; i2 < p_objSampleUnit.m_lstSampleUnit.Count; i2++)
                    {
                        objApplyItem = p_objSampleUnit.m_lstSampleUnit[i2];
                        stbTmp.Append(objApplyItem.m_strItemName == null ? "" : objApplyItem.m_strItemName.Trim());
                        stbTmp.Append(">");
                        stbTmp.Append(objApplyItem.m_strSpec == null ? "" : objApplyItem.m_strSpec.Trim());
                        stbTmp.Append(">");
                        stbTmp.Append(objApplyItem.m_decTolPrice.ToString() + "元");
                        stbTmp.Append(">");
                        stbTmp.Append(objApplyItem.m_decDiscount.ToString() + "%");
                        stbTmp.Append("|");
                    }
                    if (stbTmp.Length > 0)
                    {
                        stbTmp.Remove(stbTmp.Length - 1, 1);
                    }

                    p_objLisSampleInfo.m_strSampleChargeInfo = stbTmp.ToString();
                    p_objLisSampleInfo.m_intDoubleBlind = p_objAppMainInfo.m_intDoubleBlind;


                    // The sample ID goes into p_objSampleUnit.m_strSampleID and is used below as
                    // the sample of every application's relation row.
                    lngRes = m_lngInsertLisSampleInfo(p_objPrincipal,p_objLisSampleInfo, p_enumHjalriria,out p_objSampleUnit.m_strSampleID);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    #endregion



                    #region 保存申请信息
                    clsLISInfApplItemUnit_VO objApplyItemUnit = null;
                    for (int i1 = 0; i1 < p_objSampleUnit.m_lstApplArr.Count; i1++)
                    {
                        objApplyItemUnit = p_objSampleUnit.m_lstApplArr[i1];

                        clsLISAppInfo_VO p_objLisInfo = new clsLISAppInfo_VO();
                        p_objLisInfo.m_enuAppStatus = LisAppStatus.InitialStatus;

                        blnIsEmer = false;
                        for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                        {
                            objApplyItem = objApplyItemUnit.m_lstApplUnit[i2];

                            if (objApplyItem.m_intEMERGENCY_INT == 1)
                            {
                                blnIsEmer = true;
                                break;
                            }
                        }

                        p_objLisInfo.m_strHjalririaID = objApplyItemUnit.m_strHjalririaID;
                        p_objLisInfo.m_strExecDeptID = objApplyItemUnit.m_strExecDeptID;
                        p_objLisInfo.m_intEMERGENCY_INT = blnIsEmer ? 1 : 0;
                        p_objLisInfo.m_intPRINTED_NUM = 0;
                        p_objLisInfo.m_strApp_PRINTED_DATE = "";

                        p_objLisInfo.m_strAPP_SAMPLESTATUS = "";
                        try
                        {
                            // Same fallback as on the OGTT path: an empty m_lstApplUnit falls back
                            // here, then throws at the report group line and ends in the outer
                            // catch.
                            p_objLisInfo.m_strSAMPLE_TYPE_ID_CHR = objApplyItemUnit.m_lstApplUnit[0].m_strSampleTypeID;
                        }
                        catch
                        {
                            p_objLisInfo.m_strSAMPLE_TYPE_ID_CHR = p_objLisSampleInfo.m_strSAMPLE_TYPE_ID_CHR;
                        }

                        stbTmp.Remove(0, stbTmp.Length);
                        for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                        {
                            objApplyItem = objApplyItemUnit.m_lstApplUnit[i2];
                            stbTmp.Append(objApplyItem.m_strAppUnitName);
                            stbTmp.Append("、");
                        }

                        if (stbTmp.Length > 0)
                        {
                            stbTmp.Remove(stbTmp.Length - 1, 1);
                        }
                        p_objLisInfo.m_strCHECK_CONTENT_VCHR = stbTmp.ToString();

                        stbTmp.Remove(0, stbTmp.Length);
                        for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                        {
                            objApplyItem = objApplyItemUnit.m_lstApplUnit[i2];
                            stbTmp.Append(objApplyItem.m_strItemName == null ? "" : objApplyItem.m_strItemName.Trim());
                            stbTmp.Append(">");
                            stbTmp.Append(objApplyItem.m_strSpec == null ? "" : objApplyItem.m_strSpec.Trim());
                            stbTmp.Append(">");
                            stbTmp.Append(objApplyItem.m_decTolPrice.ToString() + "元");
                            stbTmp.Append(">");
                            stbTmp.Append(objApplyItem.m_decDiscount.ToString() + "%");
                            stbTmp.Append("|");
                        }
                        if (stbTmp.Length > 0)
                        {
                            stbTmp.Remove(stbTmp.Length - 1, 1);
                        }

                        p_objLisInfo.m_strChargeInfo = stbTmp.ToString();
                        p_objLisInfo.m_strFORM_NO_CHR = "";
                        p_objLisInfo.m_strModify_DAT = dateNow;
                        p_objLisInfo.m_strORINGIN_DAT = dateNow;
                        p_objLisInfo.m_strOPERATOR_ID_CHR = p_objAppMainInfo.m_strOperatorID;
                        p_objLisInfo.m_strSUMMARY_VCHR = "";

                        clsLISAppReportInfo_VO p_objLISAppReportInfo = new clsLISAppReportInfo_VO();
                        // 初始报告状态
                        p_objLISAppReportInfo.m_enuReportStatus = LisReportStatus.InitialStatus;
                        p_objLISAppReportInfo.m_intREPORT_PRINT_CHR = 0;
                        p_objLISAppReportInfo.m_strMODIFY_DAT = dateNow;
                        p_objLISAppReportInfo.m_strOPERATOR_ID_CHR = p_objAppMainInfo.m_strOperatorID;

                        p_objLISAppReportInfo.m_strREPORT_GROUP_ID_CHR = objApplyItemUnit.m_lstApplUnit[0].m_strReportGroupID;

                        List<string> lstStrTmp = new List<string>();
                        // The deduplicated unit IDs decide which unit-link and check-item rows
                        // m_lngSaveApplInfo inserts.
                        for (int i2 = 0; i2 < objApplyItemUnit.m_lstApplUnit.Count; i2++)
                        {
                            strSerial = objApplyItemUnit.m_lstApplUnit[i2].m_strAPPLY_UNIT_ID_CHR;

                            if (!string.IsNullOrEmpty(strSerial))
                            {
                                if (!lstStrTmp.Contains(strSerial))
                                {
                                    lstStrTmp.Add(strSerial);
                                }
                            }
                        }

                        string strLisAppId = "";
                        // This overload takes the hjalriria ID before the out application ID and
                        // stores every check item of the units.
                        lngRes = m_lngSaveApplInfo(p_objPrincipal,
                                                   p_objLisInfo,
                                                   p_objLISAppReportInfo,
                                                   lstStrTmp.ToArray(),
                                                   p_objSampleUnit.m_strSampleID, p_strHjalririaId, out strLisAppId);

                        if (!(lngRes > 0))
                        {
                            return lngRes;
                        }

                        objApplyItemUnit.m_strApplicationID = strLisAppId;

                        // 附加信息表
                        int intSysFrom = 1;
                        switch (p_objAppMainInfo.m_enuPatientType)
                        {
                            case LisPatientType.Inpatient:
                                intSysFrom = 2;
                                break;
                            case LisPatientType.Outpatient:
                                intSysFrom = 1;
                                break;
                            default:
                                intSysFrom = 4;
                                break;
                        }
                        // 附加信息表
                        lngRes = m_lngSaveAppLisAttachRelation(p_objPrincipal,objApplyItemUnit, intSysFrom, p_objAppMainInfo.m_strRegisterID);

                        // Groups after a failing one are not processed; samples and applications
                        // saved before it stay.
                        if (!(lngRes > 0))
                        {
                            return lngRes;
                        }

                    }
                    #endregion
                }
            }
            catch (Exception e)
            {
                // An exception anywhere resets the result to 0 and is logged; rows already written
                // stay.
                lngRes = 0;
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }

            return lngRes;
        }



        /// <summary>
        /// 查询检验申请关联表中，符合该组合项目的检验医嘱
        /// </summary>
        public long m_lngSelectOGTTCheckItem(System.Security.Principal.IPrincipal p_objPrincipal,string p_strApplyUnit, out clsLisCheckItem_VO[] p_objVo)
        {
            // Looks up the check items of the unit whose name matches the LIKE pattern, in print
            // order. An empty pattern returns 0. The query has no hjalriria condition, and its
            // subquery compares with =, so it expects the pattern to match one unit name.
            p_objVo = null;
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strApplyUnit))
                return lngRes;

            clsHRPTableService objHRPSql = null;
           
            //判断错误
            try
            {


                string strSQL = @"select b.check_item_name_vchr,b.check_item_id_chr from t_aid_lis_apply_unit_detail a,t_bse_lis_check_item b
                           where a.check_item_id_chr = b.check_item_id_chr
                           and a.apply_unit_id_chr = 
                            (select t.apply_unit_id_chr  from t_aid_lis_apply_unit t 
                              where t.apply_unit_name_vchr like ?)
                             order by a.print_seq_int asc";

                DataTable objTable = null;


                IDataParameter[] objParameters = null;

                objHRPSql = new clsHRPTableService();

                objHRPSql.CreateDatabaseParameter(1, ref objParameters);


                objParameters[0].Value = p_strApplyUnit;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSQL, ref objTable, objParameters);


                // p_objVo stays null unless the query succeeds with at least one row; names and
                // IDs are trimmed.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    //初始化VO数组
                    int iserial = objTable.Rows.Count;
                    p_objVo = new clsLisCheckItem_VO[iserial];
                    //建立VO对象，并给相应属性赋值
                    for (int i = 0; i < iserial; i++)
                    {
                        p_objVo[i] = new clsLisCheckItem_VO();
                        p_objVo[i].m_strCheck_Item_Name = objTable.Rows[i]["check_item_name_vchr"].ToString().Trim();
                        p_objVo[i].m_strCheck_Item_ID = objTable.Rows[i]["check_item_id_chr"].ToString().Trim();
                    }
                }

            }

            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                bool blnRet = objLogPub.LogError(e);             //显示系统错误提示信息
                objLogPub = null;
            }
            finally
            {
                // The service is disposed in the finally on every path that reaches the try.
                objHRPSql.Dispose();
                objHRPSql = null;

                p_strApplyUnit = null;

            }

            return lngRes;
        }


        public long m_lngSaveApplInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsLISAppInfo_VO p_objLISAppInfo,
                                      clsLISAppReportInfo_VO p_objLISAppReportInfo, string[] p_strApplUnitIDArr, string p_strSampleID,string p_strHjalririaId, 
                                      out string p_strApplicationID)
        {
            // Inserts the application through m_lngInsertLisAppInfo, then its report row, the unit
            // links and every check item of those units, and finally the application-sample
            // relation. p_strApplicationID is set as soon as the application exists, so it is
            // filled even when a later step fails. A null or empty unit array skips the unit and
            // check-item inserts, but the relation is still written.
            p_strApplicationID = null;
            long lngRes = 0;

            try
            {
                string l_strApplicationID = "";
                lngRes = m_lngInsertLisAppInfo(p_objPrincipal,p_objLISAppInfo, out l_strApplicationID);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                p_strApplicationID = l_strApplicationID;

                // The report row needs the new application ID, so it can only be inserted after
                // the application.
                p_objLISAppReportInfo.m_strAPPLICATION_ID_CHR = l_strApplicationID;
                lngRes = m_lngInsertLisReportInfo(p_objPrincipal,p_objLISAppReportInfo, p_strHjalririaId);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                clsHRPTableService objHRPSql = null;
                string strSql = null;
                System.Data.IDataParameter[] objParams = null;
                long lngCount = 0;
                objHRPSql = new clsHRPTableService();

                // 插入报表组合项目
                if (p_strApplUnitIDArr != null && p_strApplUnitIDArr.Length > 0)
                {

                    // Here the unit placeholders come first and the hjalriria ID last, and
                    // parameter positions follow that. Example: 2 units give the application ID, 2
                    // unit IDs, then the hjalriria ID.
                    strSql = @"insert into t_opr_lis_app_apply_unit (application_id_chr,apply_unit_id_chr,hjalririaid_chr)
  select ?, a.apply_unit_id_chr,a.hjalririaid_chr
    from t_aid_lis_apply_unit a
   where (a.apply_unit_id_chr = ?  ";

                    for (int i = 1; i < p_strApplUnitIDArr.Length; i++)
                    {                        
                        strSql += @"
      or a.apply_unit_id_chr = ? ";
                    }
                    strSql += @") and  a.hjalririaid_chr=?";

                    objHRPSql.CreateDatabaseParameter(p_strApplUnitIDArr.Length + 2, ref objParams);

                    objParams[0].Value = l_strApplicationID;
                    for (int i = 0; i < p_strApplUnitIDArr.Length; i++)
                    {
                        objParams[i + 1].Value = p_strApplUnitIDArr[i];
                    }
                    objParams[p_strApplUnitIDArr.Length + 1].Value = p_strHjalririaId;

                    lngCount = 0;
                    // If the unit-link insert fails, the application and report rows already
                    // written remain and no check items or relation are added.
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }


                    // Parameters are the application ID, the hjalriria ID for each of the four
                    // tables, then the unit IDs.
                    strSql = @"insert into t_opr_lis_app_check_item
  (application_id_chr,
   hjalririaid_chr,
   apply_unit_id_chr,
   check_item_id_chr,
   unit_print_seq_int,
   item_print_seq_int,
   is_print_chr,
   itemprice_mny)
  select ?,         
         a.hjalririaid_chr,
         a.apply_unit_id_chr,
         b.check_item_id_chr,
         c.print_seq_int,
         b.print_seq_int,
         b.is_print_chr,
         d.itemprice_mny
    from t_aid_lis_apply_unit          a,
         t_aid_lis_apply_unit_detail   b,
         t_aid_lis_report_group_detail c,
         t_bse_lis_check_item          d
   where a.apply_unit_id_chr = b.apply_unit_id_chr
     and a.apply_unit_id_chr = c.apply_unit_id_chr
     and b.check_item_id_chr = d.check_item_id_chr
     and  a.hjalririaid_chr=?
     and  b.hjalririaid_chr=?
     and  c.hjalririaid_chr=?
     and  d.hjalririaid_chr=?
     and (a.apply_unit_id_chr = ?";
                    // The unit conditions are ORed inside one parenthesis so that the four
                    // hjalriria conditions still apply to every unit.
                    for (int i = 1; i < p_strApplUnitIDArr.Length; i++)
                    {
                        strSql += @"
      or a.apply_unit_id_chr = ?";
                    }
                    strSql += @")";

                    objHRPSql.CreateDatabaseParameter(p_strApplUnitIDArr.Length + 5, ref objParams);

                    objParams[0].Value = l_strApplicationID;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    for (int i = 0; i < p_strApplUnitIDArr.Length; i++)
                    {
                        objParams[i + 5].Value = p_strApplUnitIDArr[i];
                    }

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }
                }  

                // The relation row ties the new application to the sample and is written last,
                // after any unit and check-item rows.
                strSql = @"insert into t_opr_lis_app_sample_relation
  (application_id_chr, sample_id_chr,hjalririaid_chr)
values
  (?, ?, ?)";

                objHRPSql.CreateDatabaseParameter(3, ref objParams);

                objParams[0].Value = l_strApplicationID;
                objParams[1].Value = p_strSampleID;
                objParams[2].Value = p_strHjalririaId;
                
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }
                
            }
            catch (Exception e)
            {
                // The catch does not reset lngRes, so an exception thrown after a successful step
                // returns that step's positive value.
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }

            return lngRes;
        }

        /// <summary>
        /// Same steps as the other overload, but check items are limited to p_strCheckItemId, so an
        /// OGTT application holds only its own item. It differs in signature by that ID and by
        /// placing the out ID before the hjalriria ID.
        /// </summary>
        public long m_lngSaveApplInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsLISAppInfo_VO p_objLISAppInfo,
                                      clsLISAppReportInfo_VO p_objLISAppReportInfo, string[] p_strApplUnitIDArr, string p_strSampleID, out string p_strApplicationID,
                                      string p_strCheckItemId, String p_strHjalririaId)
        {
            p_strApplicationID = null;
            long lngRes = 0;

            try
            {
                string l_strApplicationID = "";
                lngRes = m_lngInsertLisAppInfo(p_objPrincipal,p_objLISAppInfo, out l_strApplicationID);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                p_strApplicationID = l_strApplicationID;

                p_objLISAppReportInfo.m_strAPPLICATION_ID_CHR = l_strApplicationID;
                lngRes = m_lngInsertLisReportInfo(p_objPrincipal,p_objLISAppReportInfo, p_strHjalririaId);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                clsHRPTableService objHRPSql = null;
                string strSql = null;
                System.Data.IDataParameter[] objParams = null;
                long lngCount = 0;
                objHRPSql = new clsHRPTableService();

                // 插入报表组合项目
                if (p_strApplUnitIDArr != null && p_strApplUnitIDArr.Length > 0)
                {

                    strSql = @"insert into t_opr_lis_app_apply_unit (application_id_chr,apply_unit_id_chr,hjalririaid_chr)
  select ?, a.apply_unit_id_chr,a.hjalririaid_chr
    from t_aid_lis_apply_unit a
   where (a.apply_unit_id_chr = ? ";

                    for (int i = 1; i < p_strApplUnitIDArr.Length; i++)
                    {
                        strSql += @"
      or a.apply_unit_id_chr = ? ";
                    }
                    strSql += @") and  a.hjalririaid_chr=?";

                    objHRPSql.CreateDatabaseParameter(p_strApplUnitIDArr.Length + 2, ref objParams);

                    objParams[0].Value = l_strApplicationID;
                    for (int i = 0; i < p_strApplUnitIDArr.Length; i++)
                    {
                        objParams[i + 1].Value = p_strApplUnitIDArr[i];
                    }
                    objParams[p_strApplUnitIDArr.Length + 1].Value = p_strHjalririaId;

                    lngCount = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }


                    // The column list has no hjalririaid_chr, unlike the check-item insert in the
                    // other overload, and d.check_item_id_chr = ? keeps only the given item.
                    strSql = @"insert into t_opr_lis_app_check_item
  (application_id_chr,
   apply_unit_id_chr,
   check_item_id_chr,
   unit_print_seq_int,
   item_print_seq_int,
   is_print_chr,
   itemprice_mny)
  select ?,
         a.apply_unit_id_chr,
         b.check_item_id_chr,
         c.print_seq_int,
         b.print_seq_int,
         b.is_print_chr,
         d.itemprice_mny
    from t_aid_lis_apply_unit          a,
         t_aid_lis_apply_unit_detail   b,
         t_aid_lis_report_group_detail c,
         t_bse_lis_check_item          d
   where a.apply_unit_id_chr = b.apply_unit_id_chr
     and a.apply_unit_id_chr = c.apply_unit_id_chr
     and b.check_item_id_chr = d.check_item_id_chr
     and d.check_item_id_chr = ?
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and d.hjalririaid_chr = ?
     and (a.apply_unit_id_chr = ?";
                    for (int i = 1; i < p_strApplUnitIDArr.Length; i++)
                    {
                        strSql += @"
      or a.apply_unit_id_chr = ?";
                    }
                    strSql += @")";

                    // One extra parameter for the check item ID, placed ahead of the four hjalriria
                    // IDs.
                    objHRPSql.CreateDatabaseParameter(p_strApplUnitIDArr.Length + 6, ref objParams);

                    objParams[0].Value = l_strApplicationID;
                    // The check item ID comes right after the application ID because its condition
                    // is the first ? in the where clause.
                    objParams[1].Value = p_strCheckItemId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    for (int i = 0; i < p_strApplUnitIDArr.Length; i++)
                    {
                        objParams[i + 6].Value = p_strApplUnitIDArr[i];
                    }

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }
                }

                strSql = @"insert into t_opr_lis_app_sample_relation
  (application_id_chr, sample_id_chr,hjalririaid_chr)
values
  (?, ?, ?)";

                objHRPSql.CreateDatabaseParameter(3, ref objParams);

                objParams[0].Value = l_strApplicationID;
                objParams[1].Value = p_strSampleID;
                objParams[2].Value = p_strHjalririaId;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                // The service is disposed before the result check, so both the success and the
                // failure exit past this point have released it.
                objHRPSql.Dispose();
                objHRPSql = null;

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

            }
            catch (Exception e)
            {
                // As in the other overload, lngRes keeps the previous step's value when an
                // exception is caught.
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }

            return lngRes;
        }

        public long m_lngSaveAppLisAttachRelation(System.Security.Principal.IPrincipal p_objPrincipal,
                                                  clsLISInfApplItemUnit_VO p_objLISAppItemUnit, 
                                                  int p_intSysFrom,
                                                  string p_strRegisterID)
        {

            // Inserts one t_opr_lis_attachrelation row per item of the group in one batched call.
            // attarelaid_int comes from seq_lis_attachrelation inside the SQL, so there are 11
            // placeholders. A null group or an empty item list returns 0.
            long lngRes = 0;

            if (p_objLISAppItemUnit == null || p_objLISAppItemUnit.m_lstApplUnit == null || p_objLISAppItemUnit.m_lstApplUnit.Count <= 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = null;
            try
            {
                string strSql = @"insert into t_opr_lis_attachrelation
  (attarelaid_int,
   sysfrom_int,
   sourceitemid_vchr,
   sourceextensionid_vchr,
   orderdicid_chr,
   apply_unit_id_chr,
   application_id_chr,
   emergency_int,
   chargestatus_int,
   status_int,
   registerid_chr,HJALRIRIAID_CHR)
values
  (seq_lis_attachrelation.Nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";

                // One DbType per placeholder, in placeholder order: sysfrom as Int32; the source
                // item, source extension, order dictionary, unit and application IDs as strings;
                // emergency, charge status and status as Int32; then the register and hjalriria
                // IDs as strings.
                DbType[] objParamType = new DbType[] { 
        DbType.Int32, 
        DbType.String, 
        DbType.String, 
        DbType.String, 
        DbType.String, 
        DbType.String,
        DbType.Int32, 
        DbType.Int32,
        DbType.Int32,
        DbType.String ,
        DbType.String
    };

                // The arrays are column-major: objParamArr[column][row]. Example: 3 items give 11
                // arrays of length 3, and position 2 of each array forms the third insert.
                object[][] objParamArr = new object[11][];

                int intLength = p_objLISAppItemUnit.m_lstApplUnit.Count;

                for (int i = 0; i < objParamArr.Length; i++)
                {
                    objParamArr[i] = new object[intLength];
                }

                clsLIsInfApplyItem_VO item = null;

                for (int i = 0; i < intLength; i++)
                {
                    item = p_objLISAppItemUnit.m_lstApplUnit[i];

                    // sysfrom is the same for every row; it comes from the caller's mapping of the
                    // patient type.
                    objParamArr[0][i] = p_intSysFrom;
                    objParamArr[1][i] = item.m_strSOURCEITEMID_VCHR;
                    objParamArr[2][i] = item.m_strSOURCEEXTENSIONID_VCHR;
                    objParamArr[3][i] = item.m_strORDERDICID_CHR;
                    objParamArr[4][i] = item.m_strAPPLY_UNIT_ID_CHR;
                    // Every row shares the group's application ID, which the caller sets before
                    // this call.
                    objParamArr[5][i] = p_objLISAppItemUnit.m_strApplicationID;
                    objParamArr[6][i] = item.m_intEMERGENCY_INT;
                    objParamArr[7][i] = item.m_intCHARGESTATUS_INT;
                    // Every new row has status_int 1; the refund, split and cancel queries in this
                    // class select attach rows with status_int = 1.
                    objParamArr[8][i] = 1;
                    objParamArr[9][i] = p_strRegisterID;
                    // The hjalriria ID comes from each item, not from a parameter.
                    objParamArr[10][i] = item.m_strHjalririaID;
                }

                objHRPSql = new clsHRPTableService();
                lngRes = objHRPSql.m_lngSaveArrayWithParameters(strSql, objParamArr, objParamType);



            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }

            return lngRes;
        }

        /// <summary>
        /// 申请信息保存接口
        /// p_objLisAppInfo LIS申请主表实体
        /// p_objLisReportInfo LIS申请报告表
        /// p_objSampleInfo LIS申请样本表实体
        /// out p_strApplicationID 获取的LIS申请id;
        /// out p_strSampleID 生成的LIS样本ID
        /// returntype long 数据库影响的记录数
        /// </summary>
        public long m_lngSaveLisAppInfo(System.Security.Principal.IPrincipal p_objPrincipal,
                                        clsLISAppInfo_VO p_objLisAppInfo,
                                        clsLISAppReportInfo_VO p_objLisReportInfo,
                                        clsLISSampleInfo_VO p_objSampleInfo,
                                        enmHjalriria p_enumHjalriria,
                                        string p_strHjalririaId,
                                        out string p_strApplicationID, out string p_strSampleID)
        {
            // Inserts in a fixed order: application, report row, sample, then the relation between
            // them. The report needs the application ID and the relation needs both IDs, so the
            // order cannot change. Any null VO returns 0. The out IDs are set as each insert
            // succeeds, so a later failure can leave p_strApplicationID set while p_strSampleID is
            // null.
            p_strApplicationID = null;
            p_strSampleID = null;

            long lngRes = 0;

            if (p_objLisAppInfo == null || p_objLisReportInfo == null || p_objSampleInfo == null)
                return lngRes;

            clsHRPTableService objHRPSql = null;
            try
            {
                //插入LIS申请记录
                lngRes = m_lngInsertLisAppInfo(p_objPrincipal,p_objLisAppInfo, out p_strApplicationID);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                //插入LIS申请报告记录
                p_objLisReportInfo.m_strAPPLICATION_ID_CHR = p_strApplicationID;
                lngRes = m_lngInsertLisReportInfo(p_objPrincipal,p_objLisReportInfo, p_strHjalririaId);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                //插入LIS样本表记录
                lngRes = m_lngInsertLisSampleInfo(p_objPrincipal,p_objSampleInfo, p_enumHjalriria, out p_strSampleID);
                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                //插入样本与申请关系表
                string strSql = @"insert into t_opr_lis_app_sample_relation
  (application_id_chr, sample_id_chr, hjalririaid_chr)
values
  (?, ?, ?)";

                System.Data.IDataParameter[] objParams = null;

                objHRPSql = new clsHRPTableService();

                objHRPSql.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value = p_strApplicationID;
                objParams[1].Value = p_strSampleID;
                objParams[2].Value = p_strHjalririaId;

                long lngCount = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                objHRPSql.Dispose();

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;

                p_objLisAppInfo = null;
                p_objLisReportInfo = null;
                p_objSampleInfo = null;
            }

            return lngRes;
        }


        public long m_lngInsertLisAppInfo(System.Security.Principal.IPrincipal p_objPrincipal,
                                          clsLISAppInfo_VO p_objLisAppInfo, out string p_strApplicationID)
        {
            // The new ID is the next seq_lis_applicationid value padded to 18 characters with
            // leading zeros. Example: 12345 gives 000000000000012345. The ID is written to
            // p_strApplicationID before the insert runs, so a failed insert still hands it back.
            p_strApplicationID = null;

            long lngRes = 0;

            if (p_objLisAppInfo == null)
                return lngRes;

            clsHRPTableService objHRPSql = null;

            try
            {
                string strSql = @"insert into t_opr_lis_application
  (application_id_chr,
   modify_dat,
   operator_id_chr,
   oringin_dat,
   form_no_chr,
   emergency_int,
   check_content_vchr,
   charge_info_vchr,
   orderunitrelation_vchr,
   sample_type_id_chr,
   app_samplestatus,
   summary_vchr,
   printed_num,
   printed_date,
   pstatus_int,
   execdeptid,
   hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)
";

                long lngCount = 0;
                IDataParameter[] objParams = null;

                objHRPSql = new clsHRPTableService();
                objHRPSql.CreateDatabaseParameter(17, ref objParams);

                long lngNewMax = 0;
                // 获取主键ID
                lngRes = objHRPSql.m_lngGetSequences("seq_lis_applicationid", ref lngNewMax);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                p_strApplicationID = lngNewMax.ToString().PadLeft(18, '0');
                objParams[0].Value = p_strApplicationID;
                objParams[1].DbType = DbType.DateTime;
                // Modify and origin dates are converted without an empty check, so an empty or
                // unreadable string throws into the catch before the insert.
                objParams[1].Value = Convert.ToDateTime(p_objLisAppInfo.m_strModify_DAT);
                objParams[2].Value = p_objLisAppInfo.m_strOPERATOR_ID_CHR;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = Convert.ToDateTime(p_objLisAppInfo.m_strORINGIN_DAT);
                objParams[4].Value = p_objLisAppInfo.m_strFORM_NO_CHR;
                objParams[5].Value = p_objLisAppInfo.m_intEMERGENCY_INT;
                objParams[6].Value = p_objLisAppInfo.m_strCHECK_CONTENT_VCHR;
                objParams[7].Value = p_objLisAppInfo.m_strChargeInfo;
                objParams[8].Value = p_objLisAppInfo.m_strORDERUNITRELATION_VCHR;
                objParams[9].Value = p_objLisAppInfo.m_strSAMPLE_TYPE_ID_CHR;
                objParams[10].Value = p_objLisAppInfo.m_strAPP_SAMPLESTATUS;
                objParams[11].Value = p_objLisAppInfo.m_strSUMMARY_VCHR;
                objParams[12].Value = p_objLisAppInfo.m_intPRINTED_NUM;
                objParams[13].DbType = DbType.DateTime;

                // An empty printed date is stored as DBNull; any other value must parse as a date.
                if (string.IsNullOrEmpty(p_objLisAppInfo.m_strApp_PRINTED_DATE))
                {
                    objParams[13].Value = DBNull.Value;
                }
                else
                {
                    objParams[13].Value = Convert.ToDateTime(p_objLisAppInfo.m_strApp_PRINTED_DATE);
                }

                // Enum values are stored as their int. The cancel paths later set pstatus_int to
                // 0, and several queries select applications with pstatus_int > 0.
                objParams[14].Value = (int)p_objLisAppInfo.m_enuAppStatus;
                objParams[15].Value = p_objLisAppInfo.m_strExecDeptID;
                objParams[16].Value = p_objLisAppInfo.m_strHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                objHRPSql.Dispose();

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;

                p_objLisAppInfo = null;

            }

            return lngRes;
        }

        public long m_lngInsertLisReportInfo(System.Security.Principal.IPrincipal p_objPrincipal,
                                             clsLISAppReportInfo_VO p_objLisAppReportInfo, string p_strHjalririaId)
        {
            // Inserts one report row. Its hjalriria column comes from p_strHjalririaId, not from
            // the VO. The modify date is required, while report, confirm and print dates become
            // DBNull when empty. A null VO returns 0.
            long lngRes = 0;

            if (p_objLisAppReportInfo == null)
                return lngRes;

            clsHRPTableService objHRPSql = null;

            try
            {
                string strSql = @"insert into t_opr_lis_app_report
  (application_id_chr,
   report_group_id_chr,
   modify_dat,
   operator_id_chr,
   reportor_id_chr,
   report_dat,
   confirmer_id_chr,
   confirm_dat,
   summary_vchr,
   xml_summary_vchr,
   annotation_vchr,
   xml_annotation_vchr,
   report_print_chr,
   report_print_dat,
   status_int,
   custom_group_id_chr,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";

                long lngCount = 0;
                IDataParameter[] objParams = null;

                objHRPSql = new clsHRPTableService();
                objHRPSql.CreateDatabaseParameter(17, ref objParams);

                // The application ID must already be on the VO; the callers copy it in after
                // m_lngInsertLisAppInfo.
                objParams[0].Value = p_objLisAppReportInfo.m_strAPPLICATION_ID_CHR;
                objParams[1].Value = p_objLisAppReportInfo.m_strREPORT_GROUP_ID_CHR;
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = Convert.ToDateTime(p_objLisAppReportInfo.m_strMODIFY_DAT);
                objParams[3].Value = p_objLisAppReportInfo.m_strOPERATOR_ID_CHR;
                objParams[4].Value = p_objLisAppReportInfo.m_strREPORTOR_ID_CHR;
                objParams[5].DbType = DbType.DateTime;
                // Report, confirm and print dates are optional: an empty string becomes DBNull,
                // and any other value must parse.
                if (string.IsNullOrEmpty(p_objLisAppReportInfo.m_strREPORT_DAT))
                {
                    objParams[5].Value = DBNull.Value;
                }
                else
                {
                    objParams[5].Value = Convert.ToDateTime(p_objLisAppReportInfo.m_strREPORT_DAT);
                }
                objParams[6].Value = p_objLisAppReportInfo.m_strCONFIRMER_ID_CHR;
                objParams[7].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objLisAppReportInfo.m_strCONFIRM_DAT))
                {
                    objParams[7].Value = DBNull.Value;
                }
                else
                {
                    objParams[7].Value = Convert.ToDateTime(p_objLisAppReportInfo.m_strCONFIRM_DAT);
                }
                objParams[8].Value = p_objLisAppReportInfo.m_strSUMMARY_VCHR;
                objParams[9].Value = p_objLisAppReportInfo.m_strXML_SUMMARY_VCHR;
                objParams[10].Value = p_objLisAppReportInfo.m_strANNOTATION_VCHR;
                objParams[11].Value = p_objLisAppReportInfo.m_strXML_ANNOTATION_VCHR;
                objParams[12].Value = p_objLisAppReportInfo.m_intREPORT_PRINT_CHR;
                objParams[13].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objLisAppReportInfo.m_strREPORT_PRINT_DAT))
                {
                    objParams[13].Value = DBNull.Value;
                }
                else
                {
                    objParams[13].Value = Convert.ToDateTime(p_objLisAppReportInfo.m_strREPORT_PRINT_DAT);
                }
                objParams[14].Value = (int)p_objLisAppReportInfo.m_enuReportStatus;
                objParams[15].Value = p_objLisAppReportInfo.m_strCUSTOM_GROUP_ID_CHR;

                objParams[16].Value = p_strHjalririaId;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);
                objHRPSql.Dispose();

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;
                p_objLisAppReportInfo = null;
            }

            return lngRes;
        }

        public long m_lngInsertLisSampleInfo(System.Security.Principal.IPrincipal p_objPrincipal, 
                                             clsLISSampleInfo_VO p_objSampleInfo,
                                             enmHjalriria p_enumHjalriria,
                                             out string p_strSampleID)
        {
            // Inserts one sample. The ID is the next seq_lis_sampleid value padded to 10
            // characters. Example: 42 gives 0000000042. The database time is read first and serves
            // both as the default age reference date and as the date the age is computed against.
            p_strSampleID = null;

            long lngRes = 0;

            if (p_objSampleInfo == null)
                return lngRes;

            clsHRPTableService objHRPSql = null;

            try
            {
                string strSql = @"insert into t_opr_lis_sample
  (sample_id_chr,
   modify_dat,
   operator_id_chr,
   barcode_vchr,
   sample_type_id_chr,
   samplestate_vchr,
   appl_dat,
   appl_empid_chr,
   appl_deptid_chr,
   collector_id_chr,
   sampling_date_dat,
   acceptor_id_chr,
   accept_dat,
   checker_id_chr,
   check_date_dat,
   confirmer_id_chr,
   confirm_dat,
   qcsampleid_chr,
   samplekind_chr,
   patientid_chr,
   patientcardid_chr,
   inpatientid_chr,
   pepatientid_chr,
   patient_name_vchr,
   sex_chr,
   age_chr,
   patient_type_chr,
   bedno_chr,
   diagnose_vchr,
   icd_vchr,
   emergency_int,
   special_int,
   form_int,
   print_num,
   print_dat,
   status_int,
   sampleback_empid_chr,
   sampleback_dat,
   changesinfoempid_chr,
   birthday_dat,
   agereference_dat,
   check_content_vchr,
   charge_info_vchr,
   doubleblind_int,
   hjalririaid_chr,
   execdeptid)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?,?,?)";

                long lngCount = 0;
                IDataParameter[] objParams = null;
                objHRPSql = new clsHRPTableService();
                // Forty-six placeholders, laid out as four rows of ten plus six, matching
                // objParams 0 to 45 in column order.
                objHRPSql.CreateDatabaseParameter(46, ref objParams);

                long lngNewMax = 0;
                //取得当前日期
                System.DateTime dtTmp = objHRPSql.m_mthGetDateCurrentTimeByDataBase();

                // 获取主键ID
                lngRes = objHRPSql.m_lngGetSequences("seq_lis_sampleid", ref lngNewMax);


                if (!(lngRes > 0))
                    return lngRes;

                p_strSampleID = lngNewMax.ToString().PadLeft(10, '0');
                
                objParams[0].Value = p_strSampleID;
                objParams[1].DbType = DbType.DateTime;
                // Modify and application dates are converted without an empty check, so both must
                // hold a readable date.
                objParams[1].Value = Convert.ToDateTime(p_objSampleInfo.m_strMODIFY_DAT);
                objParams[2].Value = p_objSampleInfo.m_strOPERATOR_ID_CHR;
                objParams[3].Value = p_objSampleInfo.m_strBARCODE_VCHR;
                objParams[4].Value = p_objSampleInfo.m_strSAMPLE_TYPE_ID_CHR;
                objParams[5].Value = p_objSampleInfo.m_strSAMPLESTATE_VCHR;
                objParams[6].DbType = DbType.DateTime;
                objParams[6].Value = Convert.ToDateTime(p_objSampleInfo.m_strAPPL_DAT);
                objParams[7].Value = p_objSampleInfo.m_strAPPL_EMPID_CHR;
                objParams[8].Value = p_objSampleInfo.m_strAPPL_DEPTID_CHR;
                objParams[9].Value = p_objSampleInfo.m_strCOLLECTOR_ID_CHR;
                objParams[10].DbType = DbType.DateTime;
                // Sampling, accept, check, confirm, print and sample-back dates are optional in
                // the same way: empty becomes DBNull.
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strSAMPLING_DATE_DAT))
                {
                    objParams[10].Value = DBNull.Value;
                }
                else
                {
                    objParams[10].Value = Convert.ToDateTime(p_objSampleInfo.m_strSAMPLING_DATE_DAT);
                }
                objParams[11].Value = p_objSampleInfo.m_strACCEPTOR_ID_CHR;
                objParams[12].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strACCEPT_DAT))
                {
                    objParams[12].Value = DBNull.Value;
                }
                else
                {
                    objParams[12].Value = Convert.ToDateTime(p_objSampleInfo.m_strACCEPT_DAT);
                }

                objParams[13].Value = p_objSampleInfo.m_strCHECKER_ID_CHR;
                objParams[14].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strCHECK_DATE_DAT))
                {
                    objParams[14].Value = DBNull.Value;
                }
                else
                {
                    objParams[14].Value = Convert.ToDateTime(p_objSampleInfo.m_strCHECK_DATE_DAT);
                }

                objParams[15].Value = p_objSampleInfo.m_strCONFIRMER_ID_CHR;
                objParams[16].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strCONFIRM_DAT))
                {
                    objParams[16].Value = DBNull.Value;
                }
                else
                {
                    objParams[16].Value = Convert.ToDateTime(p_objSampleInfo.m_strCONFIRM_DAT);
                }

                objParams[17].Value = p_objSampleInfo.m_strQCSAMPLEID_CHR;
                objParams[18].Value = p_objSampleInfo.m_strSAMPLEKIND_CHR;
                objParams[19].Value = p_objSampleInfo.m_strPATIENTID_CHR;
                objParams[20].Value = p_objSampleInfo.m_strPATIENTCARDID_CHR;
                objParams[21].Value = p_objSampleInfo.m_strINPATIENTID_CHR;
                objParams[22].Value = p_objSampleInfo.m_strPEPATIENTID_CHR;
                objParams[23].Value = p_objSampleInfo.m_strPATIENT_NAME_VCHR;
                objParams[24].Value = p_objSampleInfo.m_strSEX_CHR;
                objParams[25].Value = p_objSampleInfo.m_strAGE_CHR;
                // The patient type enum is stored as its int in patient_type_chr.
                objParams[26].Value = (int)p_objSampleInfo.m_enuPatientType;
                objParams[27].Value = p_objSampleInfo.m_strBEDNO_CHR;
                objParams[28].Value = p_objSampleInfo.m_strDIAGNOSE_VCHR;
                objParams[29].Value = p_objSampleInfo.m_strICD_VCHR;
                objParams[30].Value = p_objSampleInfo.m_intEMERGENCY_INT;
                objParams[31].Value = p_objSampleInfo.m_intSPECIAL_INT;
                objParams[32].Value = p_objSampleInfo.m_intFORM_INT;
                objParams[33].Value = p_objSampleInfo.m_intSample_PRINT_NUM;
                objParams[34].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strSample_PRINT_DAT))
                {
                    objParams[34].Value = DBNull.Value;
                }
                else
                {
                    objParams[34].Value = Convert.ToDateTime(p_objSampleInfo.m_strSample_PRINT_DAT);
                }

                // Every new sample is stored with status_int 1; the cancel paths set it to 0 and
                // select samples with status_int > 0.
                objParams[35].Value = 1;

                objParams[36].Value = p_objSampleInfo.m_strSAMPLEBACK_EMPID_CHR;
                objParams[37].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strSAMPLEBACK_DAT))
                {
                    objParams[37].Value = DBNull.Value;
                }
                else
                {
                    objParams[37].Value = Convert.ToDateTime(p_objSampleInfo.m_strSAMPLEBACK_DAT);
                }

                objParams[38].Value = p_objSampleInfo.m_strCHANGESINFOEMPID_CHR;
                objParams[39].DbType = DbType.DateTime;
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strBirthDate))
                {
                    objParams[39].Value = DBNull.Value;
                }
                else
                {
                    objParams[39].Value = Convert.ToDateTime(p_objSampleInfo.m_strBirthDate);
                }
                objParams[40].DbType = DbType.DateTime;
                // An empty age reference date is replaced by the database time.
                if (string.IsNullOrEmpty(p_objSampleInfo.m_strAgeReferenceDate))
                {
                    objParams[40].Value = dtTmp;
                }
                else
                {
                    objParams[40].Value = Convert.ToDateTime(p_objSampleInfo.m_strAgeReferenceDate);
                }

                // When both the birth date and the age reference date are present, the age is
                // recomputed with clsCalculateAge against the database time, not the given
                // reference date. The result overwrites the age already bound at index 25. With
                // either date missing, the caller's age string is kept.
                if (!string.IsNullOrEmpty(p_objSampleInfo.m_strBirthDate)
                    && !string.IsNullOrEmpty(p_objSampleInfo.m_strAgeReferenceDate))
                {
                    p_objSampleInfo.m_strAGE_CHR = clsCalculateAge.m_strCalAge(p_objSampleInfo.m_strBirthDate,
                                                                               dtTmp, p_enumHjalriria);
                    objParams[25].Value = p_objSampleInfo.m_strAGE_CHR;
                }

                objParams[41].Value = p_objSampleInfo.m_strCheckContent;
                objParams[42].Value = p_objSampleInfo.m_strSampleChargeInfo;
                objParams[43].Value = p_objSampleInfo.m_intDoubleBlind;
                objParams[44].Value = p_objSampleInfo.m_strHjalririaID;
                objParams[45].Value = p_objSampleInfo.m_strExecDeptID;


                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);
                objHRPSql.Dispose();

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;

                p_objSampleInfo = null;
            }

            return lngRes;
        }

        public long m_lngSaveAppDevRelationInfo(System.Security.Principal.IPrincipal p_objPrincipal,
                                                string p_strApplicationID, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr)
        {
            // Replaces the device relations of one application. Existing rows for the ID are
            // deleted first, and the delete must report a positive result before anything else
            // happens. With relations given, matching result-log rows are read, then all relations
            // are inserted in one batch. An empty application ID returns 0.
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strApplicationID))
                return lngRes;

            clsHRPTableService objHRPSql = null;
            try
            {
                string strSql = @"delete t_opr_lis_device_relation where application_id_chr = ?";

                IDataParameter[] objParams = null;
                objHRPSql = new clsHRPTableService();
                objHRPSql.CreateDatabaseParameter(1, ref objParams);

                objParams[0].Value = p_strApplicationID;
                long lngCount = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngCount, objParams);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                if (p_objAppDevRelationArr != null && p_objAppDevRelationArr.Length > 0)
                {
                    // One OR group per relation, with four parameters each: device ID, device
                    // sample ID, and the start and end of the check day. Example: 2 relations give
                    // 8 parameters.
                    strSql = @"select a.import_req_int, a.deviceid_chr, a.device_sampleid_chr, a.check_dat
  from t_opr_lis_result_log a
 where (a.deviceid_chr = ? and a.device_sampleid_chr = ? and
       a.check_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))";

                    clsLISAppDeviceRelation_VO objVO = p_objAppDevRelationArr[0];
                    List<string> lstCondition = new List<string>();
                    lstCondition.Add(objVO.m_strDEVICEID_CHR);
                    lstCondition.Add(objVO.m_strDEVICE_SAMPLEID_CHR);
                    DateTime dateTime;
                    // A check date TryParse cannot read leaves DateTime.MinValue, so the window
                    // becomes 0001-01-01 00:00:00 to 23:59:59 of that day.
                    DateTime.TryParse(objVO.m_strCHECK_DAT,out dateTime);
                    lstCondition.Add(dateTime.ToString("yyyy-MM-dd 00:00:00"));
                    lstCondition.Add(dateTime.ToString("yyyy-MM-dd 23:59:59"));

                    for (int i = 1; i < p_objAppDevRelationArr.Length; i++)
                    {
                        strSql += @"
    or (a.deviceid_chr = ? and a.device_sampleid_chr = ? and
       a.check_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))";

                        objVO = p_objAppDevRelationArr[i];
                        DateTime.TryParse(objVO.m_strCHECK_DAT, out dateTime);
                        lstCondition.Add(objVO.m_strDEVICEID_CHR);
                        lstCondition.Add(objVO.m_strDEVICE_SAMPLEID_CHR);
                        DateTime.TryParse(objVO.m_strCHECK_DAT, out dateTime);
                        lstCondition.Add(dateTime.ToString("yyyy-MM-dd 00:00:00"));
                        lstCondition.Add(dateTime.ToString("yyyy-MM-dd 23:59:59"));
                    }

                    // Parameters follow lstCondition order, which matches the placeholder order of
                    // the OR groups.
                    objHRPSql.CreateDatabaseParameter(lstCondition.Count, ref objParams);

                    for (int i = 0; i < lstCondition.Count; i++)
                    {
                        objParams[i].Value = lstCondition[i];
                    }

                    DataTable dtTable = null;
                    lngRes = objHRPSql.lngGetDataTableWithParameters(strSql,ref dtTable,objParams);

                    // A failed result-log query stops here after the delete, leaving the
                    // application with no device relations.
                    if(!(lngRes >0))
                    {
                        return lngRes;
                    }

                    strSql = @"insert into t_opr_lis_device_relation
  (application_id_chr,
   check_dat,
   deviceid_chr,
   device_sampleid_chr,
   status_int,
   seq_id_device_chr,
   import_req_int)
values
  (?, ?, ?, ?, ?, ?, ?)";

                    DbType[] objParamType = new DbType[] { 
        DbType.String,
        DbType.DateTime,
        DbType.String,
        DbType.String,
        DbType.Int32,
        DbType.String,
        DbType.Int32
    };

                    // Column-major arrays again: seven columns, one row per relation.
                    object[][] objParamArr = new object[7][];

                    for (int i = 0; i < objParamArr.Length; i++)
                    {
                        objParamArr[i] = new object[p_objAppDevRelationArr.Length];
                    }

                    clsLISAppDeviceRelation_VO item = null;
                    DataRow[] drT =null;
                    for (int i = 0; i < p_objAppDevRelationArr.Length; i++)
                    {
                        item = p_objAppDevRelationArr[i];
                        objParamArr[0][i] = item.m_strAPPLICATION_ID_CHR;
                        DateTime.TryParse(item.m_strCHECK_DAT, out dateTime);
                        // The check date column takes the parsed DateTime, so an unreadable string
                        // is stored as DateTime.MinValue.
                        objParamArr[1][i] = dateTime;
                        objParamArr[2][i] = item.m_strDEVICEID_CHR;
                        objParamArr[3][i] = item.m_strDEVICE_SAMPLEID_CHR;
                        objParamArr[4][i] = item.m_intSTATUS_INT;
                        // seq_id_device_chr is stored as an empty string on every row.
                        objParamArr[5][i] = "";
                        if (dtTable !=null && dtTable.Rows.Count > 0)
                        {
                            // The in-memory filter repeats the device, sample and day window for
                            // each relation so that each relation finds its own result-log row.
                            drT = dtTable.Select("deviceid_chr = '" + item.m_strDEVICEID_CHR 
                                + "' and device_sampleid_chr = '" + item.m_strDEVICE_SAMPLEID_CHR 
                                + "' and check_dat >= '" + dateTime.ToString("yyyy-MM-dd 00:00:00")
                                + "' and check_dat < '" + dateTime.ToString("yyyy-MM-dd 23:59:59")
                                + "'");

                            if(drT !=null && drT.Length > 0)
                            {
                                // On a match, the first row's import_req_int is copied and the
                                // status becomes 2, replacing the relation's own status.
                                objParamArr[6][i] = drT[0]["import_req_int"];
                                //修改状态为设备确认：偶发性检验项目生成申请时，不改设备关系状态，关系状态仅在设备上机时改,
                                //此步骤有的话，偶发性不需要修改设备关系
                                objParamArr[4][i] = 2;
                            }
                        }
                        else
                        {
                            // With no result-log rows at all, import_req_int is null and the
                            // relation keeps its own status. With rows but no match, the slot is
                            // also null because of the array's default.
                            objParamArr[6][i] = null;
                        }
                        
                    }

                    lngRes = objHRPSql.m_lngSaveArrayWithParameters(strSql, objParamArr, objParamType);

                    if(!(lngRes >0))
                    {
                        return lngRes;
                    }
                }

                objParams = null;
                objHRPSql.Dispose();


            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;

                p_objAppDevRelationArr = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 作废LIS申请信息
        /// </summary>
        public long m_lngInvalidApplication(System.Security.Principal.IPrincipal p_objPrincipal,
                                            string p_strApplicationID, 
                                            string p_strOperator,
                                            out bool p_blnInvalidStatus)
        {
            // Cancels one application, filtering by TuiHjalririaID. It counts the active
            // applications on the application's samples, then sets the application's pstatus_int
            // to 0, its report status to 0 and its attach rows' charge status to 2. The sample is
            // cancelled only when at most one active application shares it. An empty ID or
            // operator returns 0 with p_blnInvalidStatus false.
            p_blnInvalidStatus = false;

            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strApplicationID)
                || string.IsNullOrEmpty(p_strOperator))
            {
                return lngRes;
            }
            clsHRPTableService objHRPSql = null;

            try
            {
                // appcount counts relation rows of active applications on active samples that also
                // hold the given application. Example: a sample shared by 3 active applications
                // gives 3, so the sample is kept; a sample holding only this application gives 1.
                string strSql = @"select count(*) appcount
  from t_opr_lis_app_sample_relation a
 inner join t_opr_lis_application b on a.application_id_chr = b.application_id_chr
                                   and b.pstatus_int > 0
                                   and b.hjalririaid_chr = ?
 inner join t_opr_lis_sample c on c.sample_id_chr = a.sample_id_chr
                              and c.status_int > 0
                              and c.hjalririaid_chr = ?
 where exists (select 1
          from t_opr_lis_app_sample_relation b
         where a.sample_id_chr = b.sample_id_chr
           and b.application_id_chr = ?
           and b.hjalririaid_chr = ?)
    and a.hjalririaid_chr = ?";

                int intAppCount = 0;

                DataTable objTemp = null;
                IDataParameter[] objParameters = null;
                objHRPSql = new clsHRPTableService();


                objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                objParameters[0].Value = TuiHjalririaID;
                objParameters[1].Value = TuiHjalririaID;
                objParameters[2].Value = p_strApplicationID;
                objParameters[3].Value = TuiHjalririaID;
                objParameters[4].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objTemp, objParameters);

                if(lngRes >0 && objTemp !=null && objTemp.Rows.Count>0)
                {
                    // An unreadable count leaves intAppCount at 0, which also counts as at most
                    // one below.
                    Int32.TryParse(objTemp.Rows[0]["appcount"].ToString(),out intAppCount);
                }
                else
                {
                    // A failed query or no row returns 0 before any update.
                    p_blnInvalidStatus = false;
                    lngRes = 0;
                    return  lngRes;
                }

                  
                strSql = @"update t_opr_lis_application
   set modify_dat = sysdate, operator_id_chr = ?, pstatus_int = 0
 where application_id_chr = ?
   and pstatus_int > 0
   and hjalririaid_chr = ?";

                objHRPSql.CreateDatabaseParameter(3, ref objParameters);

                objParameters[0].Value = p_strOperator;
                objParameters[1].Value = p_strApplicationID;
                objParameters[2].Value = TuiHjalririaID;

                long lngNum = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                // Both lngRes and lngNum must be positive. An application already at pstatus_int 0
                // does not match this update, so the method returns 0 there.
                if (!(lngRes > 0 && lngNum > 0))
                {
                    lngRes = 0;
                    return lngRes;
                }

                strSql = @"update t_opr_lis_app_report a
   set a.modify_dat = sysdate, a.status_int = ?
 where a.application_id_chr = ?
   and a.status_int > 0
   and a.hjalririaid_chr = ?";

                objHRPSql.CreateDatabaseParameter(3, ref objParameters);

                objParameters[0].Value = 0;
                objParameters[1].Value = p_strApplicationID;
                objParameters[2].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0 && lngNum > 0))
                {
                    lngRes = 0;
                    return lngRes;
                }

                // Only the charge status changes here, to 2; status_int stays 1. The full refund
                // in m_lngBounceOrderByOrderID sets status_int as well.
                strSql = @"update t_opr_lis_attachrelation
   set chargestatus_int = ?
 where application_id_chr = ?
 and status_int = 1
 and hjalririaid_chr = ?";

                objHRPSql.CreateDatabaseParameter(3, ref objParameters);

                objParameters[0].Value = 2;
                objParameters[1].Value = p_strApplicationID;
                objParameters[2].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0 && lngNum > 0))
                {
                    lngRes = 0;
                    return lngRes;
                }


                //2011-09-08 合关系的标本不修改是否合条码
                if(intAppCount <=1)
                {
                    // Runs only when intAppCount is at most 1, so samples shared with other active
                    // applications keep their status.
                    strSql = @" update t_opr_lis_sample
    set modify_dat = sysdate, operator_id_chr = ?, status_int = ?
  where exists (select 1
           from t_opr_lis_app_sample_relation a
          where a.sample_id_chr = sample_id_chr
            and a.application_id_chr = ?
            and a.hjalririaid_chr = ?)
     and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                    objParameters[0].Value = p_strOperator;
                    objParameters[1].Value = 0;
                    objParameters[2].Value = p_strApplicationID;
                    objParameters[3].Value = TuiHjalririaID;
                    objParameters[4].Value = TuiHjalririaID;

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0 && lngNum > 0))
                    {
                        lngRes = 0;
                        return lngRes;
                    }

                    p_blnInvalidStatus = true;
                }

                // p_blnInvalidStatus is true after the updates whether or not the sample itself
                // was cancelled.
                p_blnInvalidStatus = true;

            }
            catch (Exception e)
            {
                p_blnInvalidStatus = false;
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
             
        }

        /// <summary>
        /// 作废LIS一组申请信息
        /// </summary>
        public long m_lngInvalidApplication(System.Security.Principal.IPrincipal p_objPrincipal,
                                            string[] p_strApplicationIDArr, 
                                            string p_strOperator,
                                            out bool p_blnInvalidStatus)
        {
            // Cancels a set of applications in one pass. It counts active applications per sample,
            // cancels the applications and their reports, and cancels only samples whose count is
            // at most 1. Unlike the single-ID overload, the application, report and sample updates
            // carry no hjalriria condition and the attach rows are not changed. A null or empty
            // array returns 0.
            p_blnInvalidStatus = false;

            long lngRes = 0;

            if (p_strApplicationIDArr == null || p_strApplicationIDArr.Length == 0)
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = null;

            try
            {
                // Grouped by sample: each row gives one sample of the listed applications and how
                // many active applications it holds.
                string strSql = @"select a.sample_id_chr, count(*) appcount
  from t_opr_lis_app_sample_relation a
 inner join t_opr_lis_application b on a.application_id_chr = b.application_id_chr
                                   and b.pstatus_int > 0
                                   and b.hjalririaid_chr = ?
 inner join t_opr_lis_sample c on c.sample_id_chr = a.sample_id_chr
                              and c.status_int > 0
                              and c.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
   and exists (select 1
          from t_opr_lis_app_sample_relation d
         where a.sample_id_chr = d.sample_id_chr
           and d.hjalririaid_chr = ?
           and (d.application_id_chr = ?";

                int intLength = p_strApplicationIDArr.Length;

                // One extra OR inside the exists clause per further ID. Example: 3 IDs add two '
                // or d.application_id_chr = ?' clauses.
                for (int i = 1; i < intLength; i++)
                {
                    strSql += @" or d.application_id_chr = ?";
                }

                strSql += @"))
 group by a.sample_id_chr";

                IDataParameter[] objParameters = null;
                objHRPSql = new clsHRPTableService();


                // Four hjalriria parameters, for b, c, a and d in placeholder order, then the IDs
                // from index 4.
                objHRPSql.CreateDatabaseParameter(intLength + 4, ref objParameters);
                objParameters[0].Value = TuiHjalririaID;
                objParameters[1].Value = TuiHjalririaID;
                objParameters[2].Value = TuiHjalririaID;
                objParameters[3].Value = TuiHjalririaID;
                for (int i = 0; i < intLength; i++)
                {
                    objParameters[i + 4].Value = p_strApplicationIDArr[i];
                }

                DataTable objTemp = null;
                long lngNum = 0;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objTemp, objParameters);

                // Only the query result is checked. An empty table is allowed and simply means no
                // sample is cancelled later.
                if (!(lngRes > 0))
                {
                    p_blnInvalidStatus = false;
                    return lngRes;
                }

                strSql = @"update t_opr_lis_application
   set modify_dat = sysdate, operator_id_chr = ?, pstatus_int = 0
 where pstatus_int > 0
   and (application_id_chr = ?";

                for (int i = 1; i < intLength; i++)
                {
                    strSql += @" or application_id_chr = ?";
                }

                strSql += @")";

                // Operator at index 0 and the IDs from index 1.
                objHRPSql.CreateDatabaseParameter(intLength + 1, ref objParameters);

                objParameters[0].Value = p_strOperator;
                for (int i = 0; i < intLength; i++)
                {
                    objParameters[i + 1].Value = p_strApplicationIDArr[i];
                }

                lngNum = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                // Both the result and lngNum must be positive; if every listed application is
                // already cancelled, the method returns 0 before touching the reports.
                if (!(lngRes > 0 && lngNum > 0))
                {
                    lngRes = 0;
                    return lngRes;
                }

                strSql = @"update t_opr_lis_app_report a
   set a.modify_dat = sysdate, a.operator_id_chr = ?, a.status_int = ?
 where a.status_int > 0
   and (a.application_id_chr = ?";

                for (int i = 1; i < intLength; i++)
                {
                    strSql += @" or a.application_id_chr = ?";
                }
                strSql += @")";

                // Operator, status 0, then the IDs from index 2.
                objHRPSql.CreateDatabaseParameter(intLength + 2, ref objParameters);

                objParameters[0].Value = p_strOperator;
                objParameters[1].Value = 0;
                for (int i = 0; i < intLength; i++)
                {
                    objParameters[i + 2].Value = p_strApplicationIDArr[i];
                }

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0 && lngNum > 0))
                {
                    lngRes = 0;
                    return lngRes;
                }

                if(objTemp != null && objTemp.Rows.Count >0)
                {
                    // Samples with appcount at most 1 are those whose only active application is
                    // one of the listed ones; duplicate sample IDs are dropped below.
                    DataRow[] drT = objTemp.Select("appcount <= 1");

                    List<string> lstSampleID = new List<string>();

                    if(drT != null && drT.Length >0)
                    {
                        string strTmp = null;
                        for (int i = 0; i < drT.Length; i++)
                        {
                            strTmp = drT[i]["sample_id_chr"].ToString().Trim();
                            if(!lstSampleID.Contains(strTmp))
                            {
                                lstSampleID.Add(strTmp);
                            }
                        }
                    }

                    if (lstSampleID.Count >0 )
                    {
                         strSql = @"update t_opr_lis_sample a
   set modify_dat = sysdate, operator_id_chr = ?, status_int = ?
 where (a.sample_id_chr = ?";

                        for (int i = 1; i < lstSampleID.Count; i++)
                        {
                            strSql += @" or a.sample_id_chr = ?";
                        }

                        strSql += @")";

                        // Operator, status 0, then one sample ID per slot from index 2.
                        objHRPSql.CreateDatabaseParameter(lstSampleID.Count + 2, ref objParameters);

                        objParameters[0].Value = p_strOperator;
                        objParameters[1].Value = 0;
                        for (int i = 0; i < lstSampleID.Count; i++)
                        {
                            objParameters[i + 2].Value = lstSampleID[i];
                        }

                        lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                        if (!(lngRes > 0 && lngNum > 0))
                        {
                            lngRes = 0;
                            return lngRes;
                        }
                    }
                }



                // Reached only when every update above succeeded or no sample needed cancelling.
                p_blnInvalidStatus = true;
            }
            catch (Exception e)
            {
                p_blnInvalidStatus = false;
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }

        public long m_lngInvalidSample(System.Security.Principal.IPrincipal p_objPrincipal,
                                       string p_strSampleID, string p_strOperator)
        {
            // Cancels a sample and everything linked to it: all active applications and reports
            // related to the sample, then the sample itself, each filtered by TuiHjalririaID. Only
            // lngRes is checked, not the row count, so a sample with no active application still
            // goes on to the next update. An empty sample ID returns 0.
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strSampleID))
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = null;

            try
            {

                string strSql = @"update t_opr_lis_application a
   set a.modify_dat = sysdate, a.operator_id_chr = ?, a.pstatus_int = ?
 where a.pstatus_int > 0
   and a.hjalririaid_chr = ?
   and exists (select 1
          from t_opr_lis_app_sample_relation b
         where b.application_id_chr = a.application_id_chr
           and b.sample_id_chr = ?
           and b.hjalririaid_chr = ?)";

                IDataParameter[] objParameters = null;
                objHRPSql = new clsHRPTableService();


                objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                objParameters[0].Value = p_strOperator;
                objParameters[1].Value = 0;
                objParameters[2].Value = TuiHjalririaID;
                objParameters[3].Value = p_strSampleID;
                objParameters[4].Value = TuiHjalririaID;

                long lngNum = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                strSql = @"update t_opr_lis_app_report a
   set a.modify_dat = sysdate, a.operator_id_chr = ?, a.status_int = ?
 where a.status_int > 0
   and a.hjalririaid_chr = ?
   and exists (select 1
          from t_opr_lis_app_sample_relation b
         where b.application_id_chr = a.application_id_chr
           and b.sample_id_chr = ?
           and b.hjalririaid_chr = ?)";

                objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                objParameters[0].Value = p_strOperator;
                objParameters[1].Value = 0;
                objParameters[2].Value = TuiHjalririaID;
                objParameters[3].Value = p_strSampleID;
                objParameters[4].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                // The report update runs only after the application update reports success.
                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                strSql = @"update t_opr_lis_sample
   set modify_dat = sysdate, operator_id_chr = ?, status_int = ?
 where sample_id_chr = ?
   and status_int > 0
   and hjalririaid_chr = ?";

                objHRPSql.CreateDatabaseParameter(4, ref objParameters);

                objParameters[0].Value = p_strOperator;
                objParameters[1].Value = 0;
                objParameters[2].Value = p_strSampleID;
                objParameters[3].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 医嘱退费
        /// </summary>
        public long m_lngBounceOrderByOrderID(string p_strOrderID, string p_strOperatorID)
        {
            // Fully refunds one order by its order ID, filtering by TuiHjalririaID. Sample,
            // application and report rows are found through the order's attach rows with
            // status_int = 1. The final update sets those attach rows to status 0, so it must run
            // last; run first, the three earlier updates would find nothing. An empty order ID
            // returns 0.
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strOrderID))
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = null;

            try
            {
                // The sample and application lookups also require sysfrom_int = 1; the report
                // lookup below has no sysfrom condition.
                string strSql = @"update t_opr_lis_sample t
   set t.modify_dat = sysdate, t.operator_id_chr = ?, t.status_int = ?
 where t.hjalririaid_chr = ?
   and exists
 (select 1
          from t_opr_lis_app_sample_relation a, t_opr_lis_attachrelation b
         where a.sample_id_chr = t.sample_id_chr
           and a.application_id_chr = b.application_id_chr
           and b.status_int = 1
           and b.sysfrom_int = 1
           and b.sourceitemid_vchr = ?
           and b.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?)";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objParameters = null;

                objHRPSql.CreateDatabaseParameter(6, ref objParameters);

                objParameters[0].Value = p_strOperatorID;
                objParameters[1].Value = 0;
                objParameters[2].Value = TuiHjalririaID;
                objParameters[3].Value = p_strOrderID;
                objParameters[4].Value = TuiHjalririaID;
                objParameters[5].Value = TuiHjalririaID;

                long lngNum = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                strSql = @"update t_opr_lis_application a
   set a.modify_dat = sysdate, a.operator_id_chr = ?, a.pstatus_int = 0
 where a.pstatus_int > 0
   and a.hjalririaid_chr = ?
   and exists (select 1
          from t_opr_lis_attachrelation b
         where a.application_id_chr = b.application_id_chr
           and b.status_int = 1
           and b.sysfrom_int = 1
           and b.sourceitemid_vchr = ?
           and b.hjalririaid_chr = ?)";

                objHRPSql.CreateDatabaseParameter(4, ref objParameters);
                objParameters[0].Value = p_strOperatorID;
                objParameters[1].Value = TuiHjalririaID;
                objParameters[2].Value = p_strOrderID;
                objParameters[3].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                strSql = @"update t_opr_lis_app_report a
   set a.modify_dat = sysdate, a.operator_id_chr = ?, a.status_int = ?
 where a.status_int > 0
   and a.hjalririaid_chr = ?
   and exists (select 1
          from t_opr_lis_attachrelation b
         where b.application_id_chr = a.application_id_chr
           and b.status_int = 1
           and b.sourceitemid_vchr = ?
           and b.hjalririaid_chr = ?)";

                objHRPSql.CreateDatabaseParameter(5, ref objParameters);
                objParameters[0].Value = p_strOperatorID;
                objParameters[1].Value = 0;
                objParameters[2].Value = TuiHjalririaID;
                objParameters[3].Value = p_strOrderID;
                objParameters[4].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                // This last update has no status or sysfrom condition, so every attach row of the
                // order, active or not, gets charge status 2 and status 0.
                strSql = @"update t_opr_lis_attachrelation a
   set a.chargestatus_int = ?, a.status_int = ?
 where a.sourceitemid_vchr = ?
   and a.hjalririaid_chr = ?";

                objHRPSql.CreateDatabaseParameter(4, ref objParameters);
                objParameters[0].Value = 2;
                objParameters[1].Value = 0;
                objParameters[2].Value = p_strOrderID;
                objParameters[3].Value = TuiHjalririaID;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                // Errors here go through LogDetailError rather than LogError.
                objLogPub.LogDetailError(e, true);
            }
            finally
            {
                objHRPSql = null;
                p_strOrderID = null;
            }


            return lngRes;
        }

        /// <summary>
        /// 医嘱项目分方
        /// </summary>
        public long m_lngBounceOrder(string p_strOpreatorID, string p_strOleOrderID, string p_strNewOrderID, string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr)
        {
            // Splits an order; p_objAppOrderdicVOArr lists the units that stay on it. Without such
            // a list the whole old order is refunded. Otherwise the units of the old order and of
            // the list are grouped by sample and each sample is compared. Changed samples are
            // copied and the originals cancelled, attach rows are written for the new order ID,
            // and the old order's attach rows are retired.
            long lngRes = 0;

            // Stored before any early return. m_lngBounceOrderByOrderID, m_lngInvalidSample,
            // m_lngDealWithRefundmentApplBySample, m_lngReCreateApplByAppIDUnitID and the
            // attach-relation methods read the hjalriria from this field rather than from a
            // parameter.
            TuiHjalririaID = p_strHjalririaID;

            if (string.IsNullOrEmpty(p_strOleOrderID))
            {
                return 0;
            }

            // No staying units means the whole old order is refunded through
            // m_lngBounceOrderByOrderID.
            if (p_objAppOrderdicVOArr == null || p_objAppOrderdicVOArr.Length == 0)
            {
                lngRes = m_lngBounceOrderByOrderID(p_strOleOrderID, p_strOpreatorID);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                return lngRes;
            }

            // A partial split needs a new order ID for the new attach rows; without one nothing is
            // changed.
            if (string.IsNullOrEmpty(p_strNewOrderID))
            {
                return 0;
            }

            Dictionary<string, string> dicAppUnitName = null;
            List<string> lstOrderDicName = null;

            clsLisInterfacePubQuery_Serv objQueryServ = new clsLisInterfacePubQuery_Serv();

            // The VO array is passed by ref and filled further. The unit names and order names it
            // returns are used later to trim the check content and charge info of copied samples
            // and applications.
            lngRes = objQueryServ.m_lngBuildAppUnitOrderdicID(p_strHjalririaID, 
                                                              ref p_objAppOrderdicVOArr, out dicAppUnitName, out lstOrderDicName);

            if (!(lngRes > 0))
            {
                return lngRes;
            }

            clsAppUnitOrderdicID_VO[] objOldAppOrderdicArr = null;
            Dictionary<string, string> oldAppSampleDic = null;
            Dictionary<string, LisSampleStatus> dicOldAppStatus = null;
            // Fetches the units of the old order and a map from application ID to sample ID; the
            // map is used for both groupings below.
            lngRes = objQueryServ.m_lngGetAppUnitOrderdicByOrderID(p_strHjalririaID,p_strOleOrderID, out objOldAppOrderdicArr, out oldAppSampleDic, out dicOldAppStatus);

            if(!(lngRes >0))
            {
                return lngRes;
            }

            // No old units, or no application-sample mapping, returns 0 before any change.
            if(objOldAppOrderdicArr == null || objOldAppOrderdicArr.Length == 0 ||
                oldAppSampleDic == null || oldAppSampleDic .Count == 0)
            {
                return 0;
            }

            Dictionary<string, Dictionary<string, clsAppUnit_VO>> dicOldSampleApplUnit = null;

            // By the code, dicOldSampleApplUnit groups the units that stay on the order and
            // dicNewSampleApplUnit groups the old order's units, both keyed by the old sample. A
            // staying application absent from the map throws inside the grouping helper, and
            // m_lngBounceOrder has no catch.
            dicOldSampleApplUnit = m_dicGetSample_Appl_Unit_Relation(p_objAppOrderdicVOArr, oldAppSampleDic);

            Dictionary<string, Dictionary<string, clsAppUnit_VO>> dicNewSampleApplUnit = null;

            dicNewSampleApplUnit = m_dicGetSample_Appl_Unit_Relation(objOldAppOrderdicArr, oldAppSampleDic);

            if (dicOldSampleApplUnit == null || dicOldSampleApplUnit.Count == 0 ||
                 dicNewSampleApplUnit == null || dicNewSampleApplUnit.Count == 0)
            {
                return 0;
            }
          
            LisSampleStatus enmSampleStatus = LisSampleStatus.InitialStatus;
            bool blnIsOGTT = false;

            // Settings are read once per split, so every copied sample gets the same status and
            // barcode option.
            clsHRPTableService objHRPSql = new clsHRPTableService();
            string strPrintSettingValue = objHRPSql.m_strGetSysSettingValue("4002", p_strHjalririaID);
            string strNoPrintSettingValue = objHRPSql.m_strGetSysSettingValue("4003", p_strHjalririaID);//继续执行是否打印参数设置参数，2010-07-15 多种标本打印

            // Setting 4002 picks the status of copied samples: "1" gives Acceptance, "2" gives
            // Collected, and any other value gives InitialStatus. This matches the numeric flow in
            // m_lngCreateApplication.
            switch(strPrintSettingValue)
            {
                case "1":
                    enmSampleStatus = LisSampleStatus.Acceptance;
                    break ;
                case "2":
                    enmSampleStatus = LisSampleStatus.Collected;
                    break ;
                default:
                    enmSampleStatus = LisSampleStatus.InitialStatus;
                    break;
            }

            // blnIsOGTT here carries the auto-barcode option: setting 4003 equal to "0" makes each
            // copied sample draw a new barcode.
            string strOption = strNoPrintSettingValue;
            if (strOption == "0")//参数设置需要自动寄条码
            {
                blnIsOGTT = true;
            }
            else
            {
                blnIsOGTT = false;
            }
            List<string> lstNeedDeleteSample = new List<string>();
            clsAppUnit_VO objApplUnit_VO = null;

            // Loops over the old order's samples. A sample with no staying units is cancelled
            // whole; the rest are compared application by application.
            foreach (string strOldSampleID in dicNewSampleApplUnit.Keys)
            {
                if(!dicOldSampleApplUnit.ContainsKey(strOldSampleID))
                {
                    lstNeedDeleteSample.Add(strOldSampleID);
                    continue;
                }

                Dictionary<string, clsAppUnit_VO> dicNewApplUnit = dicNewSampleApplUnit[strOldSampleID];
                Dictionary<string, clsAppUnit_VO> dicOldApplUnit = dicOldSampleApplUnit[strOldSampleID];

                List<string> lstDeleteAppID = null;
                List<clsAppUnit_VO> lstReCreateAppl = null;
                List<clsAppUnit_VO> lstUnChangeAppl = null;

                // The old order's units go in as the first dictionary and the staying units as the
                // second. Applications missing from the staying side are therefore deleted, and
                // applications with a different unit count are recreated.
                m_mthRefundmentAppl_Unit(dicNewApplUnit, dicOldApplUnit,
                                         out lstDeleteAppID,
                                         out lstReCreateAppl,
                                         out lstUnChangeAppl);

                Dictionary<string, string> dicNewApplRelation = null;
                // A non-positive result for one sample does not end the loop; that sample is then
                // neither remapped nor added to the cancel list.
                lngRes = m_lngDealWithRefundmentApplBySample(dicAppUnitName, lstOrderDicName, p_strOpreatorID, 
                    strOldSampleID, enmSampleStatus, blnIsOGTT, lstDeleteAppID, lstReCreateAppl, lstUnChangeAppl, out dicNewApplRelation);

                if(lngRes >0)
                {
                    // Each VO whose old application ID appears in the map gets the mapped ID; in a
                    // sample with no changes, that ID is the old one.
                    if(dicNewApplRelation != null && dicNewApplRelation.Count >0)
                    {
                        string strOldID = "";
                        for (int i = 0; i < p_objAppOrderdicVOArr.Length; i++)
                        {
                            strOldID = p_objAppOrderdicVOArr[i].m_strApplID;
                            if (dicNewApplRelation.ContainsKey(strOldID))
                            {
                                p_objAppOrderdicVOArr[i].m_strNewApplID = dicNewApplRelation[strOldID];
                            }
                        }
                    }

                    // Any deletion or recreation means the sample was copied, so the original is
                    // added to the cancel list.
                    if((lstDeleteAppID != null && lstDeleteAppID.Count >0) ||
                        (lstReCreateAppl != null && lstReCreateAppl.Count >0))
                    {
                        lstNeedDeleteSample.Add(strOldSampleID);
                        continue;
                    }
                }
            }

            // Cancels run after all samples are handled; the first failing cancel returns and
            // skips the attach-relation steps.
            if(lstNeedDeleteSample.Count >0)
            {
                foreach (string strSampleTmp in lstNeedDeleteSample)
                {
                    lngRes = m_lngInvalidSample(null, strSampleTmp, p_strOpreatorID);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }
                }
            }


            // VOs left without a new ID keep their old application ID for the new attach rows.
            for (int i = 0; i < p_objAppOrderdicVOArr.Length; i++)
            {
                clsAppUnitOrderdicID_VO objAppOrderdic = p_objAppOrderdicVOArr[i];

                if(string.IsNullOrEmpty(objAppOrderdic.m_strNewApplID))
                {
                    objAppOrderdic.m_strNewApplID = objAppOrderdic.m_strApplID;
                }
            }

            // New attach rows must be written before the old ones are retired:
            // m_lngUpdateAttachRelation reads the old order's rows with status_int = 1, which
            // m_lngBounceAttachRelation then changes to -1.
            lngRes = m_lngUpdateAttachRelation(p_strOleOrderID, p_strNewOrderID, p_objAppOrderdicVOArr);
            if(!(lngRes >0))
            {
                return lngRes;
            }
            
            lngRes = m_lngBounceAttachRelation(p_strOleOrderID);
            if (!(lngRes > 0))
            {
                return lngRes;
            }

            return lngRes;
        }

        private Dictionary<string,Dictionary<string,clsAppUnit_VO>> m_dicGetSample_Appl_Unit_Relation(clsAppUnitOrderdicID_VO[] p_objAppUnitDicIDArr,Dictionary<string,string> p_dicOldApplIDSampleRelation)
        {
            // Groups VO rows as sample, then application, then unit IDs, looking up each row's
            // sample in the application-sample map. Example: rows (A1,U1), (A1,U2), (A2,U3) with
            // A1 and A2 on sample S1 give S1 → {A1: [U1, U2], A2: [U3]}. Unit IDs are added as
            // given, duplicates included. An application ID missing from the map throws
            // KeyNotFoundException, and an empty sample value skips the row. Null or empty inputs
            // return null.
            if(p_objAppUnitDicIDArr == null || p_objAppUnitDicIDArr.Length == 0)
                return null;

            if (p_dicOldApplIDSampleRelation == null || p_dicOldApplIDSampleRelation.Count <= 0)
                return null;

            Dictionary<string, Dictionary<string, clsAppUnit_VO>> dicNewSampleApplUnit =
                new Dictionary<string, Dictionary<string, clsAppUnit_VO>>();

            clsAppUnitOrderdicID_VO objAppOrderdic = null;
            Dictionary<string, clsAppUnit_VO> dicNewApplUnit = null;
            clsAppUnit_VO objNewApplUnit = null;

            string strSample = "";

            for (int i = 0; i < p_objAppUnitDicIDArr.Length; i++)
            {
                objAppOrderdic = p_objAppUnitDicIDArr[i];

                strSample = p_dicOldApplIDSampleRelation[objAppOrderdic.m_strApplID];

                if(string.IsNullOrEmpty(strSample))
                {
                    continue;
                }

                if (dicNewSampleApplUnit.ContainsKey(strSample))
                {
                    dicNewApplUnit = dicNewSampleApplUnit[strSample];
                    if (dicNewApplUnit.ContainsKey(objAppOrderdic.m_strApplID))
                    {
                        dicNewApplUnit[objAppOrderdic.m_strApplID].m_lstAppUnit.Add(objAppOrderdic.m_strAppUnitID);
                    }
                    else
                    {
                        objNewApplUnit = new clsAppUnit_VO();
                        objNewApplUnit.m_strApplID = objAppOrderdic.m_strApplID;
                        objNewApplUnit.m_lstAppUnit = new List<string>();
                        objNewApplUnit.m_lstAppUnit.Add(objAppOrderdic.m_strAppUnitID);

                        dicNewApplUnit.Add(objAppOrderdic.m_strApplID, objNewApplUnit);
                    }
                }
                else
                {
                    objNewApplUnit = new clsAppUnit_VO();
                    objNewApplUnit.m_strApplID = objAppOrderdic.m_strApplID;
                    objNewApplUnit.m_lstAppUnit = new List<string>();
                    objNewApplUnit.m_lstAppUnit.Add(objAppOrderdic.m_strAppUnitID);

                    dicNewApplUnit = new Dictionary<string, clsAppUnit_VO>();
                    dicNewApplUnit.Add(objAppOrderdic.m_strApplID, objNewApplUnit);

                    dicNewSampleApplUnit.Add(strSample, dicNewApplUnit);
                }
            }

            return dicNewSampleApplUnit;
        }

        private void m_mthRefundmentAppl_Unit(Dictionary<string, clsAppUnit_VO> p_dicOldApp_Unit,
                    Dictionary<string, clsAppUnit_VO> p_dicNewApp_Unit,
                    out List<string> p_lstDeleteAppID,
                    out List<clsAppUnit_VO> p_lstReCreateAppl,
                    out List<clsAppUnit_VO> p_lstUnChangeAppl)
        {
            // Classifies each application of the first dictionary against the second. An
            // application absent from the second goes to the delete list. A different unit count
            // sends it to the recreate list, and units present only in the first are recorded on
            // the second's VO in m_lstDelAppUnit. Equal counts go to the unchanged list, so [U1,
            // U2] against [U1, U3] counts as unchanged. Applications only in the second dictionary
            // land in no list, and a null or empty dictionary leaves all three outputs null.
            p_lstDeleteAppID = null;
            p_lstReCreateAppl = null;
            p_lstUnChangeAppl = null;

            if (!(p_dicOldApp_Unit != null && p_dicOldApp_Unit.Count > 0 &&
                  p_dicNewApp_Unit != null && p_dicNewApp_Unit.Count > 0))
                return;

            clsAppUnit_VO objOldAppUnit = null, objNewAppUnit = null;
            p_lstDeleteAppID = new List<string>();
            p_lstReCreateAppl = new List<clsAppUnit_VO>();
            p_lstUnChangeAppl = new List<clsAppUnit_VO>();
            foreach (string strOldApp in p_dicOldApp_Unit.Keys)
            {
                if(!p_dicNewApp_Unit.ContainsKey(strOldApp))
                {
                    p_lstDeleteAppID.Add(strOldApp);
                }
                else
                {
                    objOldAppUnit = p_dicOldApp_Unit[strOldApp];
                    objNewAppUnit = p_dicNewApp_Unit[strOldApp];

                    if(objOldAppUnit.m_lstAppUnit.Count != objNewAppUnit.m_lstAppUnit.Count)
                    {
                        // The VO added is the second dictionary's, so the recreated application
                        // carries the units that stay.
                        p_lstReCreateAppl.Add(objNewAppUnit);
                        foreach (string strOldUnitID in objOldAppUnit.m_lstAppUnit)
                        {
                            if(!objNewAppUnit.m_lstAppUnit.Contains(strOldUnitID))
                            {
                                if(objNewAppUnit.m_lstDelAppUnit == null)
                                {
                                    objNewAppUnit.m_lstDelAppUnit = new List<string>();
                                }

                                if(!objNewAppUnit.m_lstDelAppUnit.Contains(strOldUnitID))
                                {
                                    objNewAppUnit.m_lstDelAppUnit.Add(strOldUnitID);
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        p_lstUnChangeAppl.Add(objNewAppUnit);
                    }
                }
            }
        }

        private long m_lngDealWithRefundmentApplBySample(Dictionary<string, string> p_dicAppUnitName,
                                                         List<string> p_lstOrderDicName,
                                                         string p_strOperatorID,
                                                         string p_strOldSampleID,
                                                         LisSampleStatus p_enuNewSampleStatus, 
                                                         bool p_blnAutoCreateBarcode,
                                                         List<string> p_lstDeleteAppID,
                                                         List<clsAppUnit_VO> p_lstReCreateAppl, 
                                                         List<clsAppUnit_VO> p_lstUnChangeAppl,
                                                         out Dictionary<string, string> p_dicNewApplRelation)
        {
            // Handles one sample of a split, filtering by TuiHjalririaID. With nothing to delete
            // or recreate, each unchanged application maps to itself and 1 is returned without
            // database work. Otherwise the sample is copied under a new ID with trimmed content
            // and the changed applications are recreated. The new sample is then related to the
            // recreated and unchanged applications. The original sample is not touched here;
            // m_lngBounceOrder cancels it.
            p_dicNewApplRelation = null;

            long lngRes = 0;

            // All three lists null means the comparison had empty input, and 0 is returned.
            if (p_lstDeleteAppID == null && p_lstReCreateAppl == null && p_lstUnChangeAppl == null)
                return lngRes;

            if ((p_lstDeleteAppID == null || p_lstDeleteAppID.Count <= 0)
                && (p_lstReCreateAppl == null || p_lstReCreateAppl.Count <= 0))
            {
                p_dicNewApplRelation = new Dictionary<string, string>();

                clsAppUnit_VO objTmpApplUnit = null;

                // When the delete and recreate lists exist but are empty, the unchanged list was
                // created alongside them, so it is not null here.
                for (int i = 0; i < p_lstUnChangeAppl.Count; i++)
                {
                    objTmpApplUnit = p_lstUnChangeAppl[i];

                    if(!p_dicNewApplRelation.ContainsKey(objTmpApplUnit.m_strApplID))
                    {
                        p_dicNewApplRelation.Add(objTmpApplUnit.m_strApplID, objTmpApplUnit.m_strApplID);
                    }
                }

                return 1;
            }

            clsHRPTableService objHRPSql = null;

            try
            {
                // 全退的情况下，无需复制申请，系统拉取数据时会自动取消申请

                objHRPSql = new clsHRPTableService();
                // One row per active application on the active sample, each carrying both the
                // sample's and the application's content and charge info.
                string strSql = @"select a.sample_id_chr,
       a.check_content_vchr sample_check_content,
       a.charge_info_vchr sample_charge_info,
       c.application_id_chr,
       c.check_content_vchr app_check_content,
       c.charge_info_vchr app_charge_info
  from t_opr_lis_sample a
 inner join t_opr_lis_app_sample_relation b on a.sample_id_chr = b.sample_id_chr
                                           and b.hjalririaid_chr = ?
 inner join t_opr_lis_application c on c.application_id_chr = b.application_id_chr
                                   and c.pstatus_int <> 0
                                   and c.hjalririaid_chr = ?
 where a.status_int <> 0
   and a.sample_id_chr = ?
   and a.hjalririaid_chr = ?";

                IDataParameter[] objParameters = null;

                objHRPSql.CreateDatabaseParameter(4, ref objParameters);

                objParameters[0].Value = TuiHjalririaID;
                objParameters[1].Value = TuiHjalririaID;
                objParameters[2].Value = p_strOldSampleID;
                objParameters[3].Value = TuiHjalririaID;

                DataTable objAppInfoTable = null;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objAppInfoTable, objParameters);
                if (!(lngRes > 0))
                {
                    return lngRes;
                }
                // An empty result returns the query's own positive result without copying
                // anything.
                if(objAppInfoTable == null || objAppInfoTable.Rows.Count <=0)
                {
                    return lngRes;
                }

                string strSampleChecks = objAppInfoTable.Rows[0]["sample_check_content"].ToString().Trim();
                string strSampleCharge = objAppInfoTable.Rows[0]["sample_charge_info"].ToString().Trim();

                // The copied sample keeps only the check content segments that name a staying unit
                // and the charge segments that name a staying order.
                strSampleChecks = m_strGetCheckContent(strSampleChecks, p_dicAppUnitName); 
                strSampleCharge = m_strGetChargeInfo(strSampleCharge, p_lstOrderDicName);

                // Copies the old sample row with a new ID, the current time, the operator, a new
                // or empty barcode and the new status. Print count becomes 0 and print date null,
                // and the trimmed content and charge info are used; every other listed column is
                // copied. doubleblind_int is not in the column list.
                strSql = @"insert into t_opr_lis_sample
  (sample_id_chr,
   modify_dat,
   operator_id_chr,
   barcode_vchr,
   sample_type_id_chr,
   samplestate_vchr,
   appl_dat,
   appl_empid_chr,
   appl_deptid_chr,
   collector_id_chr,
   sampling_date_dat,
   acceptor_id_chr,
   accept_dat,
   checker_id_chr,
   check_date_dat,
   confirmer_id_chr,
   confirm_dat,
   qcsampleid_chr,
   samplekind_chr,
   patientid_chr,
   patientcardid_chr,
   inpatientid_chr,
   pepatientid_chr,
   patient_name_vchr,
   sex_chr,
   age_chr,
   patient_type_chr,
   bedno_chr,
   diagnose_vchr,
   icd_vchr,
   emergency_int,
   special_int,
   form_int,
   print_num,
   print_dat,
   status_int,
   sampleback_empid_chr,
   sampleback_dat,
   changesinfoempid_chr,
   birthday_dat,
   agereference_dat,
   check_content_vchr,
   charge_info_vchr,
   hjalririaid_chr,
   execdeptid)
  select ?,
         sysdate,
         ?,
         ?,
         sample_type_id_chr,
         samplestate_vchr,
         appl_dat,
         appl_empid_chr,
         appl_deptid_chr,
         collector_id_chr,
         sampling_date_dat,
         acceptor_id_chr,
         accept_dat,
         checker_id_chr,
         check_date_dat,
         confirmer_id_chr,
         confirm_dat,
         qcsampleid_chr,
         samplekind_chr,
         patientid_chr,
         patientcardid_chr,
         inpatientid_chr,
         pepatientid_chr,
         patient_name_vchr,
         sex_chr,
         age_chr,
         patient_type_chr,
         bedno_chr,
         diagnose_vchr,
         icd_vchr,
         emergency_int,
         special_int,
         form_int,
         0,
         null,
         ?,
         sampleback_empid_chr,
         sampleback_dat,
         changesinfoempid_chr,
         birthday_dat,
         agereference_dat,
         ?,
         ?,
         hjalririaid_chr,
         execdeptid
    from t_opr_lis_sample a
   where sample_id_chr = ?
     and hjalririaid_chr = ?";

                string strSampleID = null;
                long lngNewMax = 0;
                string strBarcode = "";
                // With auto barcodes off, the copy is stored with an empty barcode.
                if (p_blnAutoCreateBarcode)
                {
                    lngRes = objHRPSql.m_lngGetSequences("seq_lis_barcode", ref lngNewMax);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    strBarcode = lngNewMax.ToString().Trim();
                }

                // lngNewMax is reused here; the barcode value was already taken from it above.
                lngRes = objHRPSql.m_lngGetSequences("seq_lis_sampleid", ref lngNewMax);
                if (!(lngRes > 0))
                {
                    return lngRes;
                }
                // Padded to 10 characters, the same format m_lngInsertLisSampleInfo uses.
                strSampleID = lngNewMax.ToString().PadLeft(10,'0');

                objHRPSql.CreateDatabaseParameter(8, ref objParameters);


                objParameters[0].Value = strSampleID;
                objParameters[1].Value = p_strOperatorID;
                objParameters[2].Value = strBarcode;
                objParameters[3].Value = (int)p_enuNewSampleStatus;
                objParameters[4].Value = strSampleChecks;
                objParameters[5].Value = strSampleCharge;
                objParameters[6].Value = p_strOldSampleID;
                objParameters[7].Value = TuiHjalririaID;

                long lngNum = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);
                // If the sample copy fails, no application is recreated, and m_lngBounceOrder does
                // not cancel the original for this sample.
                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                if(p_lstReCreateAppl != null && p_lstReCreateAppl.Count >0)
                {
                    string strAppIDTmp = "";
                    string strCheckContent = "";
                    string strCharge = "";

                    DataRow[] drTable = null;

                    p_dicNewApplRelation = new Dictionary<string, string>();
                    foreach (clsAppUnit_VO objTmpApplUnit in p_lstReCreateAppl)
                    {
                        strAppIDTmp = "";
                        // A recreated application not found among the sample's active applications
                        // gets empty content and charge info.
                        drTable = objAppInfoTable.Select("application_id_chr = '" + objTmpApplUnit.m_strApplID + "'");

                        if (drTable == null || drTable.Length == 0)
                        {
                            strCheckContent = "";
                            strCharge = "";
                        }
                        else
                        {
                            strCheckContent = drTable[0]["app_check_content"].ToString().Trim();
                            strCharge = drTable[0]["app_charge_info"].ToString().Trim();

                            strCheckContent = m_strGetCheckContent(strCheckContent, p_dicAppUnitName); 
                            strCharge = m_strGetChargeInfo(strCharge, p_lstOrderDicName);
                        }

                        // Each recreated application gets a new ID, recorded against its old ID in
                        // p_dicNewApplRelation.
                        lngRes = m_lngReCreateApplByAppIDUnitID(objTmpApplUnit, strCheckContent, strCharge, p_strOperatorID, out strAppIDTmp);

                        if (!(lngRes > 0))
                        {
                            return lngRes;
                        }

                        if(!p_dicNewApplRelation.ContainsKey(objTmpApplUnit.m_strApplID))
                        {
                            p_dicNewApplRelation.Add(objTmpApplUnit.m_strApplID, strAppIDTmp);
                        }
                    }
                }

                // Distinct new application IDs first, then unchanged old IDs; deleted applications
                // get no relation to the new sample.
                List<string> lstNewApplID = new List<string>();

                if(p_dicNewApplRelation !=null && p_dicNewApplRelation.Values.Count > 0)
                {
                    foreach (string strNewAppl in p_dicNewApplRelation.Values)
                    {
                        if(!lstNewApplID.Contains(strNewAppl))
                        {
                            lstNewApplID.Add(strNewAppl);
                        }
                    }
                }

                if(p_lstUnChangeAppl != null && p_lstUnChangeAppl.Count >0)
                {
                    foreach (clsAppUnit_VO objTmpAppl in p_lstUnChangeAppl)
                    {
                        if(objTmpAppl != null && !string.IsNullOrEmpty(objTmpAppl.m_strApplID))
                        {
                            if(!lstNewApplID.Contains(objTmpAppl.m_strApplID))
                            {
                                lstNewApplID.Add(objTmpAppl.m_strApplID);
                            }
                        }
                    }
                }

                if(lstNewApplID.Count  >0)
                {
                    strSql = @"insert into t_opr_lis_app_sample_relation
  (application_id_chr, sample_id_chr, hjalririaid_chr)
values
  (?, ?, ?)";

                    int intApplIDLength = lstNewApplID.Count;

                    DbType[] objParamType = new DbType[] { 
        DbType.String, 
        DbType.String ,
        DbType.String};

                    // Column-major: application IDs, the new sample ID and the hjalriria ID, one
                    // row per application.
                    object[][] objParamArr = new object[3][];

                    for (int i = 0; i < objParamArr.Length; i++)
                    {
                        objParamArr[i] = new object[intApplIDLength];
                    }

                    for (int i = 0; i < intApplIDLength; i++)
                    {
                        objParamArr[0][i] = lstNewApplID[i];
                        objParamArr[1][i] = strSampleID;
                        objParamArr[2][i] = TuiHjalririaID;
                    }

                    lngRes = objHRPSql.m_lngSaveArrayWithParameters(strSql, objParamArr, objParamType);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }
                }
                
                // Success is reported as 1 regardless of how many rows the steps touched.
                lngRes =1;

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }

            return lngRes;
        }

        private string m_strGetCheckContent(string p_strOldCheckContent,Dictionary<string,string> p_dicAppUnitName)
        {
            // Keeps the segments of the old check content that contain any unit name from the
            // dictionary's values. It splits on ',', '，' and '、', joins the kept segments with 、
            // and trims separators from both ends. Example: A、B、C with names {A, C} gives A、C. A
            // segment containing two names is added twice. Null content or a null dictionary
            // returns an empty string.
            if(string.IsNullOrEmpty(p_strOldCheckContent) || p_dicAppUnitName == null)
            {
                return "";
            }

            string[] strCheckArr = p_strOldCheckContent.Split(new char[] { ',','，','、'},StringSplitOptions.RemoveEmptyEntries);

            string strCheckContent = "";
            for (int i = 0; i < strCheckArr.Length; i++)
            {
                foreach (string strAppUnitName in p_dicAppUnitName.Values)
                {
                    if(strCheckArr[i].Contains(strAppUnitName ))
                    {
                        strCheckContent += strCheckArr[i];
                        strCheckContent +="、";

                    }
                }
            }

            strCheckContent = strCheckContent.Trim(new char[]{',','，','、'});

            return strCheckContent;
        }

        private string m_strGetChargeInfo(string p_strOldChargeInfo,List<string> p_lstOrderDicName)
        {
            // Same filtering for charge info, split and joined on |, matching each segment by
            // substring against the order names. Example: X>s>10元>90%|Y>t>5元>100% with names [X]
            // keeps X>s>10元>90%. A null string or null list returns an empty string.
            if(string.IsNullOrEmpty(p_strOldChargeInfo) || p_lstOrderDicName == null)
            {
                return "";
            }

            string[] strChargeArr = p_strOldChargeInfo.Split(new char[]{'|'},StringSplitOptions.RemoveEmptyEntries );

            string strCharge = "";
            for (int i = 0; i < strChargeArr.Length; i++)
            {
                foreach (string strOrderName in p_lstOrderDicName)
                {
                    if(strChargeArr[i].Contains(strOrderName ))
                    {
                        strCharge += strChargeArr[i];
                        strCharge +="|";

                    }
                }
            }

            strCharge = strCharge.Trim(new char[]{'|'});

            return strCharge;
        }

        public long m_lngReCreateApplByAppIDUnitID(clsAppUnit_VO p_objAppUnit,
                                                   string p_strCheckContent,
                                                   string p_strChargeInfo,
                                                   string p_strOperatorID,
                                                   out string p_strNewApplID)
        {
            // Recreates one application under a new ID. It copies the application row with new
            // content, charge info and pstatus_int 2, and copies its report row with status 1. It
            // then inserts unit links and check items for the units in p_objAppUnit.m_lstAppUnit.
            // The copies read old rows only when their status is not 0, and everything filters by
            // TuiHjalririaID. A null unit VO returns 0.
            p_strNewApplID = null;

            long lngRes = 0;

            if (p_objAppUnit == null)
                return lngRes;

            clsHRPTableService objHRPSql = null;
            try
            {
                string strOldApplID = p_objAppUnit.m_strApplID;

                string strSql = @"insert into t_opr_lis_application
  (application_id_chr,
   modify_dat,
   operator_id_chr,
   oringin_dat,
   form_no_chr,
   emergency_int,
   check_content_vchr,
   charge_info_vchr,
   orderunitrelation_vchr,
   sample_type_id_chr,
   app_samplestatus,
   summary_vchr,
   printed_num,
   printed_date,
   pstatus_int,
   hjalririaid_chr,
   execdeptid)
  select ?,
         sysdate,
         ?,
         oringin_dat,
         form_no_chr,
         emergency_int,
         ?,
         ?,
         orderunitrelation_vchr,
         sample_type_id_chr,
         app_samplestatus,
         summary_vchr,
         printed_num,
         printed_date,
         ?,
         hjalririaid_chr,
         execdeptid
    from t_opr_lis_application
   where application_id_chr = ?
     and pstatus_int <> 0
     and hjalririaid_chr = ?
";

                IDataParameter[] objParameters = null;
                objHRPSql = new clsHRPTableService();

                long lngNewMax = 0;
                // 获取主键ID
                lngRes = objHRPSql.m_lngGetSequences("seq_lis_applicationid", ref lngNewMax);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                // Padded to 18 characters like m_lngInsertLisAppInfo; the ID is set in the out
                // parameter before the insert runs.
                p_strNewApplID = lngNewMax.ToString().Trim().PadLeft(18,'0');

                objHRPSql.CreateDatabaseParameter(7, ref objParameters);

                objParameters[0].Value = p_strNewApplID;
                objParameters[1].Value = p_strOperatorID;
                objParameters[2].Value = p_strCheckContent;
                objParameters[3].Value = p_strChargeInfo;
                // The new application's pstatus_int is 2, the value
                // m_lngInvalidApplicationByExcuteID filters on when it reads an application's
                // content.
                objParameters[4].Value = 2;
                // The copy reads the old application by strOldApplID, so the new row inherits its
                // form number, emergency flag, sample type and print data.
                objParameters[5].Value = strOldApplID;
                objParameters[6].Value = TuiHjalririaID;

                long lngNum = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                 strSql = @"insert into t_opr_lis_app_report
  (application_id_chr,
   modify_dat,
   report_group_id_chr,
   operator_id_chr,
   reportor_id_chr,
   report_dat,
   confirmer_id_chr,
   confirm_dat,
   summary_vchr,
   xml_summary_vchr,
   annotation_vchr,
   xml_annotation_vchr,
   report_print_chr,
   report_print_dat,
   status_int,
   custom_group_id_chr,
   hjalririaid_chr)
  select ?,
         sysdate,
         a.report_group_id_chr,
         ?,
         a.reportor_id_chr,
         a.report_dat,
         a.confirmer_id_chr,
         a.confirm_dat,
         a.summary_vchr,
         a.xml_summary_vchr,
         a.annotation_vchr,
         a.xml_annotation_vchr,
         a.report_print_chr,
         a.report_print_dat,
         ?,
         a.custom_group_id_chr,
         a.hjalririaid_chr
    from t_opr_lis_app_report a
   where a.application_id_chr = ?
     and a.status_int <> 0
     and a.hjalririaid_chr = ?";

                objHRPSql = new clsHRPTableService();

                objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                objParameters[0].Value = p_strNewApplID;
                objParameters[1].Value = p_strOperatorID;
                // The copied report row gets status 1 regardless of the old report's status.
                objParameters[2].Value = 1;
                objParameters[3].Value = strOldApplID;
                objParameters[4].Value = TuiHjalririaID;

                 
                // The report copy needs an old report row with status other than 0; the result
                // must be positive to continue.
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }

                // 插入报表组合项目
                List<string> lstAppUnit = p_objAppUnit.m_lstAppUnit;
                strSql = @"insert into t_opr_lis_app_apply_unit (APPLICATION_ID_CHR,apply_unit_id_chr,hjalririaid_chr)
  select ?, a.apply_unit_id_chr,a.hjalririaid_chr
    from t_aid_lis_apply_unit a
   where a.hjalririaid_chr = ?
     and (a.apply_unit_id_chr = ?";

                // The unit list is expected to hold at least one ID; each further ID adds one OR
                // clause.
                for (int i = 1; i < p_objAppUnit.m_lstAppUnit.Count; i++)
                {
                    strSql += @"
      or a.apply_unit_id_chr = ?";
                }
                strSql += @")";


                objHRPSql.CreateDatabaseParameter(lstAppUnit.Count + 2, ref objParameters);

                objParameters[0].Value = p_strNewApplID;
                objParameters[1].Value = TuiHjalririaID;
                
                for (int i = 0; i < lstAppUnit.Count; i++)
                {
                    objParameters[i + 2].Value = lstAppUnit[i];
                }

                // Unit links come from t_aid_lis_apply_unit, so only unit IDs defined there for
                // this hjalriria are linked.
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }


                // Check items come from a four-table join. Only items found in the unit detail,
                // report group detail and check item tables for this hjalriria are copied.
                strSql = @"insert into t_opr_lis_app_check_item
  (application_id_chr,
   apply_unit_id_chr,
   check_item_id_chr,
   unit_print_seq_int,
   item_print_seq_int,
   is_print_chr,
   itemprice_mny,
   hjalririaid_chr)
  select ?,
         a.apply_unit_id_chr,
         b.check_item_id_chr,
         c.print_seq_int,
         b.print_seq_int,
         b.is_print_chr,
         d.itemprice_mny,
         d.hjalririaid_chr
    from t_aid_lis_apply_unit          a,
         t_aid_lis_apply_unit_detail   b,
         t_aid_lis_report_group_detail c,
         t_bse_lis_check_item          d
   where a.apply_unit_id_chr = b.apply_unit_id_chr
     and a.apply_unit_id_chr = c.apply_unit_id_chr
     and b.check_item_id_chr = d.check_item_id_chr
     and a.hjalririaid_chr = ?
     and b.hjalririaid_chr = ?
     and c.hjalririaid_chr = ?
     and d.hjalririaid_chr = ?
     and (a.apply_unit_id_chr = ?";
                for (int i = 1; i < lstAppUnit.Count; i++)
                {
                    strSql += @"
      or a.apply_unit_id_chr = ?";
                }
                strSql += @")";

                // Application ID, four hjalriria IDs, then unit i at index i + 5.
                objHRPSql.CreateDatabaseParameter(lstAppUnit.Count + 5, ref objParameters);

                objParameters[0].Value = p_strNewApplID;
                objParameters[1].Value = TuiHjalririaID;
                objParameters[2].Value = TuiHjalririaID;
                objParameters[3].Value = TuiHjalririaID;
                objParameters[4].Value = TuiHjalririaID;
                for (int i = 0; i < lstAppUnit.Count; i++)
                {
                    objParameters[i + 5].Value = lstAppUnit[i];
                }

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                if (!(lngRes > 0))
                {
                    return lngRes;
                }
            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogDetailError(e, true);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;

        }

        public long m_lngBounceAttachRelation(string p_strOrderID)
        {
            // Retires the old order's active outpatient attach rows by setting charge status 2 and
            // status_int -1. Afterwards, queries that select status_int = 1 no longer see them. An
            // empty order ID returns 0.
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strOrderID))
                return lngRes;

            clsHRPTableService objHRPSql = null;

            try
            {
                string strSql = @"update t_opr_lis_attachrelation a
   set a.chargestatus_int = 2, a.status_int = -1
 where a.sysfrom_int = 1
   and a.status_int = 1
   and a.sourceitemid_vchr = ?
   and a.hjalririaid_chr = ?";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objParameters = null;

                objHRPSql.CreateDatabaseParameter(2, ref objParameters);

                objParameters[0].Value = p_strOrderID;
                objParameters[1].Value = TuiHjalririaID;

                long lngNum = 0;

                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogDetailError(e, true);

            }
            finally
            {
                objHRPSql = null;
                p_strOrderID = null;
            }

            return lngRes;
        }

        public long m_lngUpdateAttachRelation(string p_strOldOrderID, string p_strNewOrderID,
                                              clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr)
        {
            // Writes attach rows for the new order ID, one per distinct new application ID, built
            // from the first VO with that ID. The emergency flag and register ID are copied from
            // the old order's active outpatient row, with charge status other than 2, for the VO's
            // old application. A register ID equal to the old order ID is switched to the new one.
            // A null or empty VO array returns 0.
            long lngRes = 0;

            if (p_objAppOrderdicVOArr == null || p_objAppOrderdicVOArr.Length == 0)
                return lngRes;

            clsHRPTableService objHRPSql = null;

            try
            {
                string strSql = @"select attarelaid_int,
       sysfrom_int,
       sourceitemid_vchr,
       sourceextensionid_vchr,
       orderdicid_chr,
       apply_unit_id_chr,
       application_id_chr,
       emergency_int,
       chargestatus_int,
       status_int,
       registerid_chr
  from t_opr_lis_attachrelation a
 where a.sysfrom_int = 1
   and a.chargestatus_int <> 2 
   and a.status_int = 1
   and a.sourceitemid_vchr = ?
   and a.hjalririaid_chr = ?";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                
                objHRPSql.CreateDatabaseParameter(2, ref objParameters);

                objParameters[0].Value = p_strOldOrderID;
                objParameters[1].Value = TuiHjalririaID;

                DataTable objResultTable =null;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objResultTable, objParameters);

                // The lookup must succeed; an empty table is allowed and gives emergency 0 and no
                // register ID below.
                if(!(lngRes >0))
                {
                    return lngRes;
                }

                Dictionary<string, clsLIsInfApplyItem_VO> dicAppItem = new Dictionary<string, clsLIsInfApplyItem_VO>();

                clsAppUnitOrderdicID_VO objAppOrderdicVO = null;
                clsLIsInfApplyItem_VO objApplyItemVO = null;

                for (int i = 0; i < p_objAppOrderdicVOArr.Length; i++)
                {
                    objAppOrderdicVO = p_objAppOrderdicVOArr[i];

                    // Keyed on the new application ID, so later VOs of the same application add no
                    // row; only the first VO's unit and order dictionary IDs are stored.
                    if (!dicAppItem.ContainsKey(objAppOrderdicVO.m_strNewApplID))
                    {
                        objApplyItemVO = new clsLIsInfApplyItem_VO();
                        objApplyItemVO.m_intCHARGESTATUS_INT = 1;
                         
                        objApplyItemVO.m_intSYSFROM_INT = 1;
                        objApplyItemVO.m_strAPPLICATION_ID_CHR = objAppOrderdicVO.m_strNewApplID;
                        objApplyItemVO.m_strAPPLY_UNIT_ID_CHR = objAppOrderdicVO.m_strAppUnitID;
                        objApplyItemVO.m_strORDERDICID_CHR = objAppOrderdicVO.m_strOrderdicID;
                        objApplyItemVO.m_strSOURCEEXTENSIONID_VCHR = objAppOrderdicVO.m_strSOURCEEXTENSIONID_VCHR;
                        objApplyItemVO.m_strSOURCEITEMID_VCHR = p_strNewOrderID;

                        // The old row is found by the VO's old application ID, and the first match
                        // supplies the values.
                        DataRow[] drTmp = objResultTable.Select("application_id_chr = '" + objAppOrderdicVO.m_strApplID + "'");

                        if(drTmp !=null && drTmp.Length >0)
                        {
                            // An unreadable emergency value leaves 0.
                            Int32.TryParse(drTmp[0]["emergency_int"].ToString(),out objApplyItemVO.m_intEMERGENCY_INT);
                            objApplyItemVO.m_strRegisterID = drTmp[0]["registerid_chr"].ToString().Trim();
                            if(objApplyItemVO.m_strRegisterID == p_strOldOrderID)
                            {
                                objApplyItemVO.m_strRegisterID = p_strNewOrderID;
                            }
                        }
                        dicAppItem.Add(objAppOrderdicVO.m_strNewApplID, objApplyItemVO);
                    }
                }

                clsLIsInfApplyItem_VO[] objNewAppItemArr = new clsLIsInfApplyItem_VO[dicAppItem.Values.Count];

                dicAppItem.Values.CopyTo(objNewAppItemArr, 0);

                if(objNewAppItemArr != null && objNewAppItemArr.Length >0)
                {
                    strSql = @"insert into t_opr_lis_attachrelation
  (attarelaid_int,
   sysfrom_int,
   sourceitemid_vchr,
   sourceextensionid_vchr,
   orderdicid_chr,
   apply_unit_id_chr,
   application_id_chr,
   emergency_int,
   chargestatus_int,
   status_int,
   registerid_chr,HJALRIRIAID_CHR)
values
  (seq_lis_attachrelation.nextval, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    DbType[] objParamType = new DbType[] { 
        DbType.Int32, 
        DbType.String, 
        DbType.String, 
        DbType.String, 
        DbType.String, 
        DbType.String,
        DbType.Int32, 
        DbType.Int32,
        DbType.Int32,
        DbType.String ,
        DbType.String
    };

                    object[][] objParamArr = new object[11][];

                    for (int i = 0; i < objParamArr.Length; i++)
                    {
                        objParamArr[i] = new object[objNewAppItemArr.Length];
                    }

                    for (int i = 0; i < objNewAppItemArr.Length; i++)
                    {
                        objApplyItemVO = objNewAppItemArr[i];

                        // Charge status and status are written as 1 on every new row, and the
                        // source item is the new order ID.
                        objParamArr[0][i] = objApplyItemVO.m_intSYSFROM_INT;
                        objParamArr[1][i] = p_strNewOrderID;
                        objParamArr[2][i] = objApplyItemVO.m_strSOURCEEXTENSIONID_VCHR;
                        objParamArr[3][i] = objApplyItemVO.m_strORDERDICID_CHR;
                        objParamArr[4][i] = objApplyItemVO.m_strAPPLY_UNIT_ID_CHR;
                        objParamArr[5][i] = objApplyItemVO.m_strAPPLICATION_ID_CHR;
                        objParamArr[6][i] = objApplyItemVO.m_intEMERGENCY_INT;
                        objParamArr[7][i] = 1;
                        objParamArr[8][i] = 1;
                        objParamArr[9][i] = objApplyItemVO.m_strRegisterID;
                        objParamArr[10][i] = TuiHjalririaID;
                    }

                    lngRes = 0;
                    lngRes = objHRPSql.m_lngSaveArrayWithParameters(strSql, objParamArr, objParamType);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }
                }
               
            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogDetailError(e, true);

            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 更新条码打印标记
        /// </summary>
        public long m_lngUpdateBarcodePrint(System.Security.Principal.IPrincipal p_objPrincpal, string p_strSampleId)
        {
            // Increments the sample's print count and sets the print date only on the first print.
            // There is no hjalriria condition, and only active samples match.
            long lngRes = 0;

            string strSql = null;

            clsHRPTableService objHRPSql = null;
            try
            {
                // In the SET clause, print_num inside decode reads the row's value before the
                // update. Example: print_num 0 becomes 1 and print_dat becomes now; print_num 1
                // becomes 2 and print_dat is kept.
                strSql = @"update t_opr_lis_sample t
   set t.print_num       = print_num + 1,
       t.print_dat       = decode(print_num, 0, sysdate, print_dat),
       t.modify_dat      = sysdate
 where t.sample_id_chr = ?
   and t.status_int > 0";

                IDataParameter[] objParameters = null;
                objHRPSql = new clsHRPTableService();

                objHRPSql.CreateDatabaseParameter(1, ref objParameters);
                objParameters[0].Value = p_strSampleId;

                long lngNum = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogDetailError(e, true);
            }
            finally
            {
                objHRPSql = null;
            }

            return lngRes;
        }

        

        /// <summary>
        /// 更新收费状态
        /// </summary> 
        public long m_lngUpdateChargeStatus(System.Security.Principal.IPrincipal p_objPrincipal,
                                            LisPatientType p_objPatientType, string p_strOrderID)
        {
            // Marks an order's active, uncharged attach rows as charged (0 to 1), limited to the
            // sysfrom for the patient type. An empty order ID returns 0.
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strOrderID))
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = null;

            // 更新生化检验申请单收费状态
            try
            {
                // The SQL text ends with a line break, so the sysfrom condition appended below
                // starts on its own line instead of running into the ?.
                string strSql = @"update t_opr_lis_attachrelation a
   set a.chargestatus_int = 1
 where a.status_int = 1
   and a.chargestatus_int = 0
   and a.sourceitemid_vchr = ?
";

                switch (p_objPatientType)
                {
                    case LisPatientType.Inpatient:
                        strSql += "and a.sysfrom_int = 2";
                        break;
                    case LisPatientType.Outpatient:
                        strSql += "and a.sysfrom_int = 1";
                        break;
                    default:
                        strSql += "and a.sysfrom_int = 4";
                        break;
                }

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objParameters = null;

                objHRPSql.CreateDatabaseParameter(1, ref objParameters);

                objParameters[0].Value = p_strOrderID;

                long lngNum = 0;
                lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);
                if (!(lngRes > 0))
                {
                    return lngRes;
                }

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;
                p_strOrderID = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 医嘱结束作废申请单
        /// </summary>
        public long m_lngInvalidApplicationByExcuteID(string p_strOrderExcuteID, string p_strOperatorID, string p_strHjalririaID)
        {
            // Ends an inpatient order execution. It finds the application holding the executed
            // order and, when that application carries other units, copies it without the executed
            // unit. It then rewrites the sample's content and cancels the old application, its
            // report and its attach rows. The sample is cancelled only when the unit list holds no
            // row for the old application. Empty input returns 0, and nothing to act on returns 3,
            // a positive value.
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strOrderExcuteID) || string.IsNullOrEmpty(p_strOperatorID))
            {
                return lngRes;
            }

            clsHRPTableService objHRPSql = null;

            try
            {
                // Returns every active inpatient attach row of any application that has an active
                // row for the executed order.
                string strSql = @"select a.attarelaid_int,
       a.sysfrom_int,
       a.sourceitemid_vchr,
       a.sourceextensionid_vchr,
       a.orderdicid_chr,
       a.apply_unit_id_chr,
       a.application_id_chr,
       a.emergency_int,
       a.chargestatus_int,
       a.status_int
  from t_opr_lis_attachrelation a
 where a.sysfrom_int = 2
   and a.status_int = 1
   and a.hjalririaid_chr= ?
   and exists (select 1
          from t_opr_lis_attachrelation b
         where b.sysfrom_int = 2
           and b.status_int = 1
           and b.application_id_chr = a.application_id_chr
           and b.sourceitemid_vchr = ?
           and b.hjalririaid_chr = ?)";

                objHRPSql = new clsHRPTableService();
                IDataParameter[] objParameters = null;

                objHRPSql.CreateDatabaseParameter(3, ref objParameters);
                objParameters[0].Value = p_strHjalririaID;
                objParameters[1].Value = p_strOrderExcuteID;
                objParameters[2].Value = p_strHjalririaID;

                DataTable objTemp = null;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objTemp, objParameters);

                if(!(lngRes >0))
                {
                    return lngRes;
                }

                if(objTemp == null || objTemp.Rows.Count <=0)
                {
                    return 3;
                }

                int intSysFrom = objTemp.Rows.Count;
                // Only the first row's application is processed; if the order's rows span several
                // applications, the others are left as they are.
                string strOldApplID = objTemp.Rows[0]["application_id_chr"].ToString().Trim();

                DataRow[] drTemp = null;
                DataRow drOperatorOrder = null;
                string strTmp = "";
                //extensionid为后续关联关系，itemid为起始关联关系

                drTemp = objTemp.Select("sourceitemid_vchr = '" + p_strOrderExcuteID + "'");

                // No row of the executed order itself returns 3 before any change.
                if(drTemp == null || drTemp.Length == 0)
                {
                    return 3;
                }
 
                // The executed order's unit; every other unit in the returned rows goes into
                // lstNewReportGroup, and a non-empty list means the application is split.
                string strApplUnitID = drTemp[0]["apply_unit_id_chr"].ToString().Trim();

                List<string> lstNewReportGroup = new List<string>();
                drTemp = objTemp.Select("apply_unit_id_chr <> '" + strApplUnitID + "'");

                if (drTemp != null && drTemp.Length > 0)
                {
                    for (int i = 0; i < drTemp.Length; i++)
                    {
                        strTmp = drTemp[i]["apply_unit_id_chr"].ToString().Trim();

                        if (!lstNewReportGroup.Contains(strTmp))
                        {
                            lstNewReportGroup.Add(strTmp);
                        }
                    }
                }
                // Lists the units of every active application on the old application's active
                // sample, with the order dictionary name through a left join, so name_chr may be
                // empty. The eight parameters are six hjalriria IDs, the old application ID and
                // one more hjalriria ID.
                strSql = @"select a.application_id_chr,
       a.apply_unit_id_chr,
       b.apply_unit_name_vchr,
       e.sample_id_chr,
       f.name_chr
  from t_opr_lis_app_apply_unit a
 inner join t_aid_lis_apply_unit b on a.apply_unit_id_chr = b.apply_unit_id_chr and b.hjalririaid_chr = ?
 inner join t_opr_lis_app_sample_relation c on c.application_id_chr = a.application_id_chr and c.hjalririaid_chr = ?
 inner join t_opr_lis_application d on d.application_id_chr = a.application_id_chr
                                   and d.pstatus_int > 0 and d.hjalririaid_chr = ?
 inner join t_opr_lis_sample e on e.sample_id_chr = c.sample_id_chr
                              and e.status_int > 0 and e.hjalririaid_chr = ?
  left outer join t_bse_bih_orderdic f on a.apply_unit_id_chr =f.lisapplyunitid_chr
                                      and f.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
and exists (select 1
          from t_opr_lis_app_sample_relation g
         where c.sample_id_chr = g.sample_id_chr
           and g.application_id_chr = ?
           and g.hjalririaid_chr = ?)
";
                objHRPSql.CreateDatabaseParameter(8, ref objParameters);
                objParameters[0].Value = p_strHjalririaID;
                objParameters[1].Value = p_strHjalririaID;
                objParameters[2].Value = p_strHjalririaID;
                objParameters[3].Value = p_strHjalririaID;
                objParameters[4].Value = p_strHjalririaID;
                objParameters[5].Value = p_strHjalririaID;
                objParameters[6].Value = strOldApplID;
                objParameters[7].Value = p_strHjalririaID;

                DataTable objOldApplUnitTable = null;

                //查询分方医嘱
                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objOldApplUnitTable, objParameters);

                if(!(lngRes >0))
                {
                    return lngRes;
                }

                if(objOldApplUnitTable == null || objOldApplUnitTable.Rows.Count <=0)
                {
                    return 3;
                }

                // The first row's sample is taken as the sample of the old application.
                string strSampleID = objOldApplUnitTable.Rows[0]["sample_id_chr"].ToString().Trim();

                if (string.IsNullOrEmpty(strSampleID))
                {
                    return 3;
                }

                // One database time stamps every row written below.
                DateTime dtAppDate = objHRPSql.m_mthGetDateCurrentTimeByDataBase();
                string strDateNow = dtAppDate.ToString("yyyy-MM-dd HH:mm:ss");

                long lngNewMax = 0;
                long lngNum = 0;
                


                #region 审核非删除关系的检验申请单
                 

                // Content and charge info are read only when the old application's pstatus_int is
                // 2. Otherwise both stay null, and m_strGetChargeInfo then returns an empty
                // string.
                strSql = @"select a.check_content_vchr, a.charge_info_vchr
  from t_opr_lis_application a
 where a.application_id_chr = ?
   and a.pstatus_int = 2
   and a.hjalririaid_chr = ?
";
                objHRPSql.CreateDatabaseParameter(2, ref objParameters);
                objParameters[0].Value = strOldApplID;
                objParameters[1].Value = p_strHjalririaID;
                
                DataTable objTempApp = null;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objTempApp, objParameters);

                string strAppContent = null;
                string strChargeInfo = null;

                if(objTempApp != null && objTempApp.Rows.Count >0)
                {
                    strAppContent = objTempApp.Rows[0]["check_content_vchr"].ToString().Trim();
                    strChargeInfo = objTempApp.Rows[0]["charge_info_vchr"].ToString().Trim();
                }
                #region 处理拆方问题

                if(lstNewReportGroup != null && lstNewReportGroup.Count >0)
                {
                    // The old application's remaining units; their names, joined by 、, become the
                    // new application's check content.
                    drTemp = objOldApplUnitTable.Select("application_id_chr = '" + strOldApplID + "' and apply_unit_id_chr <> '" +
                        strApplUnitID + "'");

                    string strApplUnitName = "";
                    List<string> lstAppUnit = new List<string>();
                    if (drTemp != null || drTemp.Length > 0)
                    {
                        for (int i1 = 0; i1 < drTemp.Length; i1++)
                        {
                            strApplUnitName += drTemp[i1]["apply_unit_name_vchr"].ToString().Trim() + "、";
                            lstAppUnit.Add(drTemp[i1]["name_chr"].ToString().Trim());
                        }

                        if (strApplUnitName.Length > 0)
                        {
                            strApplUnitName = strApplUnitName.Substring(0, strApplUnitName.Length - 1);
                        }
                    }

                    lngRes = objHRPSql.m_lngGetSequences("seq_lis_applicationid", ref lngNewMax);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }


                    // The new ID is padded to 18 characters, as in m_lngInsertLisAppInfo.
                    string strNewApplID = lngNewMax.ToString().PadLeft(18, '0');

                    // The new charge info keeps only the segments that name a remaining unit's
                    // order dictionary entry.
                    string strNewCharge = m_strGetChargeInfo(strChargeInfo, lstAppUnit);
                      
                    #region 建立分方申请


                    // Copies the old application with the new ID, the current time as modify and
                    // origin date, the operator and the new content and charge; form number,
                    // emergency, status and the other listed columns are copied.
                    strSql = @"insert into t_opr_lis_application
  (application_id_chr,
   modify_dat,
   operator_id_chr,
   oringin_dat,
   form_no_chr,
   emergency_int,
   check_content_vchr,
   charge_info_vchr,
   orderunitrelation_vchr,
   sample_type_id_chr,
   app_samplestatus,
   summary_vchr,
   printed_num,
   printed_date,
   pstatus_int,
   hjalririaid_chr)
  select ?,
         ?,
         ?,
         ?,
         form_no_chr,
         emergency_int,
         ?,
         ?,
         orderunitrelation_vchr,
         sample_type_id_chr,
         app_samplestatus,
         summary_vchr,
         printed_num,
         printed_date,
         pstatus_int,
         hjalririaid_chr
    from t_opr_lis_application
   where application_id_chr = ?
     and pstatus_int > 0
     and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(8, ref objParameters);

                    objParameters[0].Value = strNewApplID;
                    objParameters[1].DbType = DbType.DateTime;
                    objParameters[1].Value = dtAppDate;
                    objParameters[2].Value = p_strOperatorID;
                    objParameters[3].DbType = DbType.DateTime;
                    objParameters[3].Value = dtAppDate;

                    objParameters[4].Value = strApplUnitName;
                    objParameters[5].Value = strNewCharge;
                    objParameters[6].Value = strOldApplID;
                    objParameters[7].Value = p_strHjalririaID;

                    lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    // Copies the old application's active report row under the new ID, keeping its
                    // status.
                    strSql = @"insert into t_opr_lis_app_report
  (application_id_chr,
   modify_dat,
   report_group_id_chr,
   operator_id_chr,
   reportor_id_chr,
   report_dat,
   confirmer_id_chr,
   confirm_dat,
   summary_vchr,
   xml_summary_vchr,
   annotation_vchr,
   xml_annotation_vchr,
   report_print_chr,
   report_print_dat,
   status_int,
   custom_group_id_chr,
   hjalririaid_chr)
  select ?,
         ?,
         report_group_id_chr,
         ?,
         reportor_id_chr,
         report_dat,
         confirmer_id_chr,
         confirm_dat,
         summary_vchr,
         xml_summary_vchr,
         annotation_vchr,
         xml_annotation_vchr,
         report_print_chr,
         report_print_dat,
         status_int,
         custom_group_id_chr,
         hjalririaid_chr
    from t_opr_lis_app_report
   where application_id_chr = ?
     and status_int > 0
     and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                    objParameters[0].Value = strNewApplID;
                    objParameters[1].DbType = DbType.DateTime;
                    objParameters[1].Value = dtAppDate;
                    objParameters[2].Value = p_strOperatorID;
                    objParameters[3].Value = strOldApplID;
                    objParameters[4].Value = p_strHjalririaID;

                    lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    // Copies every unit link of the old application except the executed unit.
                    strSql = @"insert into t_opr_lis_app_apply_unit (APPLICATION_ID_CHR,apply_unit_id_chr,hjalririaid_chr)
  select ?, apply_unit_id_chr,hjalririaid_chr
    from t_opr_lis_app_apply_unit
   where application_id_chr = ?
     and apply_unit_id_chr <> ?
     and hjalririaid_chr= ?";

                    objHRPSql.CreateDatabaseParameter(4, ref objParameters);

                    objParameters[0].Value = strNewApplID;
                    objParameters[1].Value = strOldApplID;
                    objParameters[2].Value = strApplUnitID;
                    objParameters[3].Value = p_strHjalririaID;
                    lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }


                    // Copies the old application's check items except those of the executed unit.
                    strSql = @"insert into t_opr_lis_app_check_item
  (application_id_chr,
   apply_unit_id_chr,
   check_item_id_chr,
   unit_print_seq_int,
   item_print_seq_int,
   is_print_chr,
   itemprice_mny,hjalririaid_chr)
  select ?,
         apply_unit_id_chr,
         check_item_id_chr,
         unit_print_seq_int,
         item_print_seq_int,
         is_print_chr,
         itemprice_mny,hjalririaid_chr
    from t_opr_lis_app_check_item
   where application_id_chr = ?
     and apply_unit_id_chr <> ?
     and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(4, ref objParameters);

                    objParameters[0].Value = strNewApplID;
                    objParameters[1].Value = strOldApplID;
                    objParameters[2].Value = strApplUnitID;
                    objParameters[3].Value = p_strHjalririaID;

                    lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    // Relates the new application to the same sample, so the sample is shared
                    // rather than copied.
                    strSql = @"insert into t_opr_lis_app_sample_relation
  (application_id_chr, sample_id_chr, hjalririaid_chr)
values
  (?, ?, ?)";

                    objHRPSql.CreateDatabaseParameter(3, ref objParameters);

                    objParameters[0].Value = strNewApplID;
                    objParameters[1].Value = strSampleID;
                    objParameters[2].Value = p_strHjalririaID;
                    lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    // Copies the old application's attach rows except the executed order's,
                    // pointing them at the new application with a new attarelaid_int.
                    strSql = @"insert into t_opr_lis_attachrelation
  (attarelaid_int,
   sysfrom_int,
   sourceitemid_vchr,
   sourceextensionid_vchr,
   orderdicid_chr,
   apply_unit_id_chr,
   application_id_chr,
   emergency_int,
   chargestatus_int,
   status_int,
   registerid_chr,hjalririaid_chr)
  select seq_lis_attachrelation.nextval,
         sysfrom_int,
         sourceitemid_vchr,
         sourceextensionid_vchr,
         orderdicid_chr,
         apply_unit_id_chr,
         ?,
         emergency_int,
         chargestatus_int,
         status_int,
         a.registerid_chr,a.hjalririaid_chr
    from t_opr_lis_attachrelation a
   where application_id_chr = ?
     and sourceitemid_vchr <>?
     and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(4, ref objParameters);

                    objParameters[0].Value = strNewApplID;
                    objParameters[1].Value = strOldApplID;
                    objParameters[2].Value = p_strOrderExcuteID;
                    objParameters[3].Value = p_strHjalririaID;

                    lngNum = 0;
                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    #endregion
                }
                #endregion

                #endregion

                bool blnIsDelSample = false;
                #region 作废需删除关系或新生成的申请单
                // blnIsDelSample is true whenever the unit list still has rows for the old
                // application; the sample then stays active and only its content is rewritten.
                drTemp = objOldApplUnitTable.Select("application_id_chr = '" + strOldApplID + "'");
                if(drTemp !=null && drTemp.Length > 0)
                {
                    blnIsDelSample = true;
                    #region 更新标本条码信息

                    string strApplUnitName = "";

                    strSql = @"select a.check_content_vchr, a.charge_info_vchr
  from t_opr_lis_sample a
 where a.sample_id_chr = ?
   and a.status_int > 0
   and a.hjalririaid_chr = ?
";

                    objHRPSql.CreateDatabaseParameter(2, ref objParameters);

                    objParameters[0].Value = strSampleID;
                    objParameters[1].Value = p_strHjalririaID;
                    objTemp = null;

                    lngRes = objHRPSql.lngGetDataTableWithParameters(strSql, ref objTemp, objParameters);

                    // Charge info is re-read from the sample, replacing the application's charge
                    // info read earlier.
                    if (lngRes > 0 && objTemp != null && objTemp.Rows.Count > 0)
                    {
                        strChargeInfo = objTemp.Rows[0]["charge_info_vchr"].ToString().Trim();
                    }

                    drTemp = objOldApplUnitTable.Select("application_id_chr = '" + strOldApplID + "' and apply_unit_id_chr <> '" +
                        strApplUnitID + "'");

                    List<string> lstAppUnit = new List<string>();
                    if (drTemp != null && drTemp.Length > 0)
                    {
                        for (int i1 = 0; i1 < drTemp.Length; i1++)
                        {
                            strApplUnitName += drTemp[i1]["apply_unit_name_vchr"].ToString().Trim() + "、";
                            lstAppUnit.Add(drTemp[i1]["name_chr"].ToString().Trim());
                        }

                        if (strApplUnitName.Length > 0)
                        {
                            strApplUnitName = strApplUnitName.Substring(0, strApplUnitName.Length - 1);
                        }
                    }
                    string strNewCharge = m_strGetChargeInfo(strChargeInfo, lstAppUnit);

                    // The sample's content becomes the remaining units' names, and its charge info
                    // keeps only the segments for their orders.
                    strSql = @"update t_opr_lis_sample
   set modify_dat         = ?,
       operator_id_chr    = ?,
       check_content_vchr = ?,
       charge_info_vchr   = ?
 where sample_id_chr = ?
   and status_int > 0
   and hjalririaid_chr = ?
";
                    objHRPSql.CreateDatabaseParameter(6, ref objParameters);

                    objParameters[0].DbType = DbType.DateTime;
                    objParameters[0].Value = dtAppDate;
                    objParameters[1].Value = p_strOperatorID;
                    objParameters[2].Value = strApplUnitName;
                    objParameters[3].Value = strNewCharge;
                    objParameters[4].Value = strSampleID;
                    objParameters[5].Value = p_strHjalririaID;


                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    #endregion

                }
                
                //无论有无拆方都要执行下列操作
                    strSql = @"update t_opr_lis_application
   set modify_dat = ?, operator_id_chr = ?, pstatus_int = ?
 where application_id_chr = ?
   and hjalririaid_chr = ?";

                    // The old application is cancelled in every case, split or not; this update
                    // and the report update below have no status condition.
                    objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                    objParameters[0].DbType = DbType.DateTime;
                    objParameters[0].Value = dtAppDate;
                    objParameters[1].Value = p_strOperatorID;
                    objParameters[2].Value = 0;
                    objParameters[3].Value = strOldApplID;
                    objParameters[4].Value = p_strHjalririaID;

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    strSql = @"update t_opr_lis_app_report
   set modify_dat = ?, operator_id_chr = ?, status_int = ?
 where application_id_chr = ?
   and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(5, ref objParameters);

                    objParameters[0].DbType = DbType.DateTime;
                    objParameters[0].Value = dtAppDate;
                    objParameters[1].Value = p_strOperatorID;
                    objParameters[2].Value = 0;
                    objParameters[3].Value = strOldApplID;
                    objParameters[4].Value = p_strHjalririaID;

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }

                    //当是最真的一条记录时才修改标本状态
                    if (!blnIsDelSample)
                    {
                        // Reached only when the unit list holds no row for the old application;
                        // the sample is then cancelled as well.
                        strSql = @"update t_opr_lis_sample
   set modify_dat = ?, operator_id_chr = ?, status_int = ?
 where sample_id_chr = ?
    and hjalririaid_chr = ?";

                        objHRPSql.CreateDatabaseParameter(5, ref objParameters);
                        objParameters[0].DbType = DbType.DateTime;
                        objParameters[0].Value = dtAppDate;
                        objParameters[1].Value = p_strOperatorID;
                        objParameters[2].Value = 0;
                        objParameters[3].Value = strSampleID;
                        objParameters[4].Value = p_strHjalririaID;

                        lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                        if (!(lngRes > 0))
                        {
                            return lngRes;
                        }
                    }

                    // All attach rows of the old application get charge status 2 and status 0. The
                    // copies made for the new application are separate rows and stay active.
                    strSql = @"update t_opr_lis_attachrelation
   set chargestatus_int = ?, status_int = ?
 where application_id_chr = ?
    and hjalririaid_chr = ?";

                    objHRPSql.CreateDatabaseParameter(4, ref objParameters);
                    objParameters[0].Value = 2;
                    objParameters[1].Value = 0;
                    objParameters[2].Value = strOldApplID;
                    objParameters[3].Value = p_strHjalririaID;

                    lngRes = objHRPSql.lngExecuteParameterSQL(strSql, ref lngNum, objParameters);

                    if (!(lngRes > 0))
                    {
                        return lngRes;
                    }



                #endregion
            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
            }
            finally
            {
                objHRPSql = null;

                p_strOrderExcuteID = null;
                p_strOperatorID = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 更新收费状态
        /// </summary> 
        public long m_lngUpdateChargeStatus(clsInfChargeStatus_VO[] p_objChargeArr,LisPatientType p_objPatientType)
        {
            // Applies a charge status per order in one batch: each VO gives the status and the
            // order ID, and sysfrom comes from the patient type. The parameter arrays are sized
            // from p_objChargeArr before the try.
            long lngRes = 0;
            clsHRPTableService objDataInter = null;
            string strSql = null;
            DbType[] objParamType = new DbType[]{DbType.Int32,DbType.String,
                        DbType.Int32};

            // Column-major: statuses, order IDs and the repeated sysfrom, one row per VO.
            object[][] objParamArr = new object[3][];

            for (int i = 0; i < objParamArr.Length; i++)
            {
                objParamArr[i] = new object[p_objChargeArr.Length];
            }

            // 更新生化检验申请单收费状态
            try
            {
                strSql = @"update t_opr_lis_attachrelation a
   set a.chargestatus_int = ?
 where a.sourceitemid_vchr = ?
   and a.sysfrom_int = ?";
                
                int intSysFrom =1;

                switch (p_objPatientType)
                {
                    case LisPatientType.Inpatient:
                        intSysFrom = 2;
                        break;
                    case LisPatientType.Outpatient:
                        intSysFrom = 1;
                        break;
                    default:
                        intSysFrom = 4;
                        break;
                }

                for (int i = 0; i < p_objChargeArr.Length; i++)
                {
                    objParamArr[0][i] = p_objChargeArr[i].m_intChargeStatus;
                    objParamArr[1][i] = p_objChargeArr[i].m_strSourceitemid_vchr;
                    objParamArr[2][i] = intSysFrom;
                }

                objDataInter = new clsHRPTableService();
                // The batch runs the same update once per row, with the same sysfrom on every row.
                lngRes = objDataInter.m_lngSaveArrayWithParameters(strSql, objParamArr, objParamType);
            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogDetailError(e, true);
            }
            finally
            {
                objDataInter.Dispose();
                objDataInter = null;

                objParamArr = null;
                objParamType = null;
            }

            return lngRes;
        }


        /// <summary>
        /// 判断是否全部发送检验医嘱
        /// </summary>
        public bool m_blnIsAllSendLisOrder(System.Security.Principal.IPrincipal p_objPrincipal,
            clsInfChargeStatus_VO[] p_ArrInfChargeStatus, 
            enmHjalriria p_enumHjalriria,
            out clsInfChargeStatus_VO[] p_OrderID, 
            LisPatientType p_objPatientType,
            out string p_strErrorMsg,
            string p_strListOrderName)
        {
            // Checks whether the given orders match the orders of their applications. It reads the
            // order IDs of every attach row belonging to an application that has an active row,
            // with the patient type's sysfrom, for one of the given orders. Both lists are then
            // compared. True means they correspond; false fills p_strErrorMsg and, where IDs
            // differ, p_OrderID. For the OGTT order name only counts are compared.
            p_OrderID = null;
            p_strErrorMsg = "";

            bool blnRes = false;
            long lngRes = 0;

            if (p_ArrInfChargeStatus == null || p_ArrInfChargeStatus.Length < 0)
                return blnRes;

            clsHRPTableService objHRPTable = null;
            try
            {
                // The outer select has no status filter, so every attach row of a matched
                // application counts, and an order with two rows counts twice in int_DataCount.
                string strSqlAttach = @"select b.sourceitemid_vchr
                       from t_opr_lis_attachrelation b
                      where  exists
                            (select 1
                               from t_opr_lis_attachrelation a
                              where a.status_int = 1
                                and a.sysfrom_int = ?
                                and a.application_id_chr=b.application_id_chr  ";
 

                string strSysFrom = "";
                switch (p_objPatientType)
                {
                    case LisPatientType.Inpatient:
                        strSysFrom = "2";
                        break;
                    case LisPatientType.Outpatient:
                        strSysFrom = "1";
                        break;
                    default:
                        strSysFrom = "4";
                        break;
                }

                IDataParameter[] objParameters = null;
                objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(p_ArrInfChargeStatus.Length + 1, ref objParameters);

                // One ? per given order, then two closing parentheses for the IN list and the
                // exists. Example: 3 orders give in (?,?,?)); the parameters are sysfrom at index
                // 0 and the orders from index 1.
                string strOrderIDSql = " and a.sourceitemid_vchr in (";

                objParameters[0].Value = strSysFrom;

                int intIndex = 0;

                for (int i = 0; i < p_ArrInfChargeStatus.Length; i++)
                {
                    intIndex +=1;
                    objParameters[intIndex].Value = p_ArrInfChargeStatus[i].m_strSourceitemid_vchr;
                    strOrderIDSql += "?,";
                }

                strSqlAttach += strOrderIDSql.TrimEnd(new char[] { ',' }) + "))";

                DataTable dt = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSqlAttach, ref dt, objParameters);

                // No rows returns false with an empty message.
                if (!(lngRes > 0 && dt != null) || dt.Rows.Count < 1)
                    return blnRes;

                int intOrderLength = 0;

                bool blnIsOGTT = false;

                #region 口服糖耐量额外处理

                if (!string.IsNullOrEmpty(p_strListOrderName))
                {
                    // For the OGTT order name, the expected count is the number of check items of
                    // the matching unit rather than the number of given orders.
                    if (p_strListOrderName == "口服葡萄糖耐量试验")
                    {
                        string strSql = @"select b.check_item_name_vchr,b.check_item_id_chr from t_aid_lis_apply_unit_detail a,t_bse_lis_check_item b
                           where a.check_item_id_chr = b.check_item_id_chr
                           and a.apply_unit_id_chr = 
                            (select t.apply_unit_id_chr  from t_aid_lis_apply_unit t 
                              where t.apply_unit_name_vchr like ?)
                             order by a.print_seq_int asc";


                        DataTable objTable = null;

                        objParameters = null;
                        objHRPTable = new clsHRPTableService();
                        objHRPTable.CreateDatabaseParameter(1, ref objParameters);
                        objParameters[0].Value = "%" + p_strListOrderName + "%";

                        lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, ref objTable, objParameters);

                        if (!(lngRes > 0))
                            return blnRes;

                        if (objTable != null)
                            intOrderLength = objTable.Rows.Count;

                        blnIsOGTT = true;
                    }
                    else
                        intOrderLength = p_ArrInfChargeStatus.Length;
                }
                else
                    intOrderLength = p_ArrInfChargeStatus.Length;
                #endregion

                int int_DataCount = dt.Rows.Count;//医嘱总数
                // The OGTT result compares counts only. Example: 3 check items and 3 attach rows
                // give true; 2 rows give false with no message.
                if (blnIsOGTT)
                {
                    if (intOrderLength == int_DataCount)
                    {
                        return true;
                    }
                    
                    return false;
                }
                string strErrorInfo = "";
                bool blnIsExsistOrder = false;
                // More given orders than rows: the given orders without a row are listed. If every
                // given order has a row, which needs duplicates in the input, the result stays
                // false with no message.
                if (intOrderLength > int_DataCount)
                {
                    //是否多出医嘱
                    for (int i = 0; i < intOrderLength; i++)
                    {
                        blnIsExsistOrder = false;
                        for (int j = 0; j < int_DataCount; j++)
                        {
                            if (p_ArrInfChargeStatus[i].m_strSourceitemid_vchr == dt.Rows[j]["sourceitemid_vchr"].ToString().Trim())
                            {
                                blnIsExsistOrder = true;
                                break;
                            }
                        }
                        if (!blnIsExsistOrder)
                        {
                            strErrorInfo += p_ArrInfChargeStatus[i].m_strSourceitemid_vchr + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(strErrorInfo))
                    {
                        blnRes = false;
                        strErrorInfo = strErrorInfo.TrimEnd(new char[] { ',' });
                        string[] strTem = strErrorInfo.Split(new char[] { ',' });
                        // The comma-joined list is split back into one VO per order ID.
                        p_OrderID = new clsInfChargeStatus_VO[strTem.Length];
                        for (int i = 0; i < strTem.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = strTem[i];
                        }
                        p_strErrorMsg = "当前检验医嘱多于检验申请关联表中的医嘱，检验医嘱在检验申请关联表中不存在!";
                    }

                }
                else if (intOrderLength == int_DataCount)
                {
                    //是否医嘱不对应
                    for (int i = 0; i < intOrderLength; i++)
                    {
                        // Equal counts: any given order without a row is listed and the result is
                        // false; otherwise the result is true.
                        blnIsExsistOrder = false;
                        for (int j = 0; j < int_DataCount; j++)
                        {
                            if (p_ArrInfChargeStatus[i].m_strSourceitemid_vchr == dt.Rows[j]["sourceitemid_vchr"].ToString().Trim())
                            {
                                blnIsExsistOrder = true;
                                break;
                            }
                        }
                        if (!blnIsExsistOrder)
                        {
                            strErrorInfo += p_ArrInfChargeStatus[i].m_strSourceitemid_vchr + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(strErrorInfo))
                    {
                        blnRes = false;
                        strErrorInfo = strErrorInfo.TrimEnd(new char[] { ',' });
                        string[] strTem = strErrorInfo.Split(new char[] { ',' });
                        p_OrderID = new clsInfChargeStatus_VO[strTem.Length];
                        for (int i = 0; i < strTem.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = strTem[i];
                        }
                        p_strErrorMsg = "当前检验医嘱和检验申请关联表中医嘱数量相等，内容不一致!";
                    }
                    else
                        blnRes = true;
                }
                else if (intOrderLength < int_DataCount)
                {
                    //是否检验申请关联表中存在多余的医嘱
                    for (int i = 0; i < intOrderLength; i++)
                    {
                        // Fewer given orders than rows: given orders without a row and rows
                        // without a given order are listed together. With nothing listed, the
                        // result is still false, since the rows outnumber the orders.
                        blnIsExsistOrder = false;
                        for (int j = 0; j < int_DataCount; j++)
                        {
                            if (p_ArrInfChargeStatus[i].m_strSourceitemid_vchr == dt.Rows[j]["sourceitemid_vchr"].ToString().Trim())
                            {
                                blnIsExsistOrder = true;
                                break;
                            }
                        }
                        if (!blnIsExsistOrder)
                        {
                            strErrorInfo += p_ArrInfChargeStatus[i].m_strSourceitemid_vchr + ",";
                        }
                    }
                    for (int i = 0; i < int_DataCount; i++)
                    {
                        blnIsExsistOrder = false;
                        for (int j = 0; j < intOrderLength; j++)
                        {
                            if (dt.Rows[i]["sourceitemid_vchr"].ToString().Trim() == p_ArrInfChargeStatus[j].m_strSourceitemid_vchr)
                            {
                                blnIsExsistOrder = true;
                                break;
                            }
                        }
                        if (!blnIsExsistOrder)
                        {

                            strErrorInfo += dt.Rows[i]["sourceitemid_vchr"].ToString().Trim() + ",";
                        }
                    }


                    if (!string.IsNullOrEmpty(strErrorInfo))
                    {
                        blnRes = false;
                        strErrorInfo = strErrorInfo.TrimEnd(new char[] { ',' });
                        string[] strTem = strErrorInfo.Split(new char[] { ',' });
                        p_OrderID = new clsInfChargeStatus_VO[strTem.Length];
                        for (int i = 0; i < strTem.Length; i++)
                        {
                            p_OrderID[i] = new clsInfChargeStatus_VO();
                            p_OrderID[i].m_strSourceitemid_vchr = strTem[i];
                        }
                        p_strErrorMsg = "当前检验医嘱少于检验申请关联表中的医嘱，检验医嘱在检验申请关联表中不存在!";
                    }
                    else
                    {
                        blnRes = false;
                        p_strErrorMsg = "当前检验医嘱少于检验申请关联表中的医嘱!";
                    }
                }
                else
                    blnRes = true;
            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                objLogPub.LogError(e);
                objLogPub = null;
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }

            return blnRes;
        }


       
        /// <summary>
        /// 根据申请单查询同一组的中的不同的申请单
        /// </summary>
        public long m_lngSelectOGTT_AppId(System.Security.Principal.IPrincipal p_objPrincipal,string p_strApplyId, out string[] p_strLisApplIDArr)
        {
            // Returns the application IDs of every attach row whose order also has an active
            // outpatient row on the given application, ordered by application ID. The list can
            // hold the given ID itself and repeats. There is no hjalriria condition. An empty ID
            // returns 0, and no rows leave the array null.
            p_strLisApplIDArr = null;
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strApplyId))
                return lngRes;

            clsHRPTableService objHRPSql = null;

            //判断错误
            try
            {

                string strSQL = @"select b.sourceitemid_vchr,b.application_id_chr
                       from t_opr_lis_attachrelation b
                      where  exists
                            (select 1
                               from t_opr_lis_attachrelation a
                              where a.status_int = 1
                                and a.sysfrom_int = 1
                                and a.sourceitemid_vchr=b.sourceitemid_vchr 
                                and  a.application_id_chr = ? )
                        order by b.application_id_chr asc";

                DataTable objTable = null;


                IDataParameter[] objParameters = null;

                objHRPSql = new clsHRPTableService();

                objHRPSql.CreateDatabaseParameter(1, ref objParameters);


                objParameters[0].Value = p_strApplyId;

                lngRes = objHRPSql.lngGetDataTableWithParameters(strSQL, ref objTable, objParameters);


                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    int iserial = objTable.Rows.Count;
                    p_strLisApplIDArr = new string[iserial];
                    for (int i = 0; i < iserial; i++)
                    {
                        p_strLisApplIDArr[i] = objTable.Rows[i]["application_id_chr"].ToString().Trim();
                    }
                }

            }
            catch (Exception e)
            {
                clsLogText objLogPub = new clsLogText();
                bool blnRet = objLogPub.LogError(e);             //显示系统错误提示信息
                objLogPub = null;
            }
            finally
            {
                objHRPSql.Dispose();
                objHRPSql = null;
                
                p_strApplyId = null;

            }

            return lngRes;
        }

        #region -- Interface Private Attribute --

        /// <summary>
        /// Holds the sample and barcode summary for two hjalriria IDs. The array
        /// m_lngCreateApplication replaces it on each call and logs it, and the single-sample
        /// overload appends barcodes. It is null until the array overload first runs.
        /// </summary>
        private StringBuilder sb = null;
        /// <summary>
        /// Hjalriria filter read by the cancel, refund and split methods. Within this class only
        /// m_lngBounceOrder assigns it, so on an instance that has not run that method it still
        /// holds its initial value.
        /// </summary>
        private string TuiHjalririaID = "";

        #endregion
    }
}
