/*
 * Wraps remote service calls for patient records, registrations, clinical reports, recipes and
 * outpatient charging, all for the hjalriria id given to the constructor. Each public method gets
 * a fresh proxy from clsServiceProxyFactory.Create<T>() and forwards its arguments together with
 * that id. It returns the service's long code, or the table or object the service fills through an
 * out argument. No proxy or result is cached between calls, so the methods can be called in any
 * order on one instance. Only m_lngGetRecipeDate and m_lngGetRecipeDetail reshape data: they run
 * six detail queries on one proxy and merge the rows into a flat DataTable or an array of
 * clsRecipeDetail_VO. Failures are written through clsLogText and rethrown, except in
 * m_lngGetPatientIDandCardID, which logs the failure and returns.
 */
#region "告a必要的 NameSpace 引用宣告"

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.ValueObject;
using jalmeDor.Opd.Register.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Opd.Base.Gui;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using clsPatient_VO = jalmeDor.Opd.ValueObject.clsPatient_VO;
using clsclsPatientIdxVO = jalmeDor.Base.ValueObject.clsclsPatientIdxVO;
using clsPatientCardVO = jalmeDor.Base.ValueObject.clsPatientCardVO;


#endregion

namespace WcfBiz
{

    /// <summary>
    /// 病人类别控制类提供病人基本信息 的增、删、改、查方法。
    /// </summary>
    public class clsCtl_Patient : clsDomainController_Base
    {
        #region "Property"

        /// <summary>
        /// Each method creates a new service proxy, makes one call and hands back its result. On
        /// any exception it writes the message to the text log and rethrows;
        /// m_lngGetPatientIDandCardID is the only exception to this. The hjalriria id set here goes
        /// with every call except m_lngGetPatientIDandCardID and m_lngGetPatientByPatientCardID,
        /// which take their own.
        /// </summary>
        private string _hjalririaid = string.Empty;
        /// <summary>
        /// Takes the hjalriria id once for the whole instance. The value is stored as given,
        /// without any check, so whatever the caller passes reaches each later service call
        /// unchanged.
        /// </summary>
        public clsCtl_Patient(string p_strHjalriria)
        {
            // Replaces the string.Empty default. The field is private and is written nowhere else,
            // so the id stays fixed for the life of the instance.
            _hjalririaid = p_strHjalriria;
        }

        #endregion
        /// <summary>
        /// 增加病人基本信息的方法。
        /// </summary>
        /// <param name="objPatienIdxVO">病人索引VO 对象。</param>
        /// <param name="objPatienVO">病人基本信息VO 对象。</param>
        /// <param name="objPatienCardVO">病人卡VO 对象。</param>
        /// <param name="cardId">病人卡号 返回值。</param>
        /// <param name="patientID">病人ID 返回值。</param>
        /// <returns>中间件返回值</returns>
        public long m_lngAddPatient(out string m_strID1, out string m_strID2, clsclsPatientIdxVO objPatienIdxVO,
                                    clsPatient_VO objPatienVO, clsPatientCardVO objPatienCardVO, out string cardId, out string patientID)
        {
            // The four out strings are preset, and the service's out arguments then overwrite
            // them. If the call throws, the exception leaves the method and the caller never reads
            // these values.
            m_strID1 = "";
            m_strID2 = "";
            cardId = "";
            patientID = "";
            // lngRes starts at 0 and takes the service's return code unchanged. This wrapper does
            // not inspect the code, so the caller has to interpret it.
            long lngRes = 0;

            try
            {
                // Sends the index, patient and card VOs together in a single m_lngPatientAffair
                // call, after objPrincipal and the hjalriria id. The two ID strings, the card
                // number and the patient ID all come back through out arguments in one round trip.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsPatientSvc>()
                        .m_lngPatientAffair(objPrincipal, _hjalririaid,out m_strID1, out m_strID2, objPatienIdxVO,objPatienVO,objPatienCardVO,out cardId,out patientID);
            }
            catch (Exception ex)
            {
                // A new clsLogText is created for each failure. The logged text is a fixed prefix
                // followed by ex.Message only.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc操作异常，" + ex.Message);
                // After logging, the same exception object is thrown on to the caller, so callers
                // still see the failure and must handle it themselves.
                throw ex;
            }
            // Reached only when the service call returned normally.
            return lngRes;
        }


        /// <summary>
        /// Stores an identity number for a patient under a pay type. The arguments go to the
        /// service in the order pid, paytypeid, idno, then the constructor's hjalriria id.
        /// </summary>
        public long m_lngInsertPatientidentityno(string pid,string paytypeid,string idno)
        {
            long lngRes = 0;
            try
            {
                // Unlike m_lngAddPatient, no objPrincipal is sent, and the hjalriria id goes last
                // instead of second.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsPatientSvc>()
                        .m_lngInsertPatientidentityno(pid, paytypeid, idno, _hjalririaid);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc操作异常，" + ex.Message);
                throw ex;
            }
            // The service's code is handed back as is. No value of it is treated as an error here.
            return lngRes;
        }


        /// <summary>
        /// 通过卡类型查找病人已挂号或发卡信息
        /// </summary>
        /// <param name="p_strCardID"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_intIsOver"></param>
        /// <param name="p_intReFlag"></param>
        /// <param name="p_intPayFlag"></param>
        /// <returns></returns>
        public DataTable m_lngGetRegByCardID(string p_strCardID,string p_strEmpID,int p_intIsOver,int p_intReFlag,int p_intPayFlag)
        {
            // The constructor's hjalriria id fills both hjalriria arguments of the query. The
            // employee ID and the three int filters are passed through unchanged. The table is
            // whatever the service returns through dt.
            DataTable dt=null;

            try
            {
                // objPrincipal leads the argument list. dt is set only through the out argument,
                // so the table returned below is exactly the one the service produced.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>()
                        .m_lngQulRegByCardID(objPrincipal, out dt, p_strCardID,p_strEmpID,_hjalririaid,_hjalririaid,p_intIsOver,p_intReFlag,p_intPayFlag);
             
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            // May be null or have no rows, as the service left it, so callers need to test for
            // both before reading rows.
            return dt;
        }
         
        /// <summary>
        /// 根据医生的ID查询病人列表
        /// </summary>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_strOP"></param>
        /// <returns>病人列表</returns>
        public DataTable m_lngGetPatientList(string p_strDoctorID,string p_strOP)
        {
            // Starts as null and is replaced only through the out argument of the query.
            DataTable dtbResult = null;

            try
            {
                // The arguments go doctor ID, then p_strOP, then the hjalriria id, then the out
                // table. This query sends no objPrincipal.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<jalmeDor.Opd.Call.Led.Gui.Inf_clsSvc_CallLed_Query>()
                        .m_lngGetPatientList(p_strDoctorID, p_strOP, _hjalririaid,out dtbResult);
             
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc操作异常，" + ex.Message);
                throw ex;
            }
            return dtbResult;
        }


        /// <summary>
        /// 修改病人的基本信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <returns></returns>
        public long m_lngModifyPatient( clsPatient_VO p_objPatient)
        {
            // Holds the service's return code. It stays 0 only if the service itself returns 0,
            // because a thrown call never reaches the return.
            long lngRes = 0;
           
            //根据PatientID,Sex,BirthDay确定病人索引表。
            clsclsPatientIdxVO objIdxVO = new clsclsPatientIdxVO();
            // Builds the index VO by copying identity fields from the patient VO, so callers
            // supply only one object. A null p_objPatient throws here, before the try block, so
            // that exception is not logged.
            objIdxVO.m_strNAME_VCHR=p_objPatient.m_strNAME_VCHR;
            objIdxVO.m_strSEX_CHR=p_objPatient.m_strSEX_CHR;
            objIdxVO.m_strBIRTH_DAT=p_objPatient.m_strBIRTH_DAT;
            objIdxVO.m_strHOMEADDRESS_VCHR=p_objPatient.m_strHOMEADDRESS_VCHR;
            objIdxVO.m_strHOMEPHONE_VCHR=p_objPatient.m_strHOMEPHONE_VCHR;
            objIdxVO.m_strIDCARD_CHR=p_objPatient.m_strIDCARD_CHR;
            objIdxVO.m_strPATIENTID_CHR=p_objPatient.m_strPATIENTID_CHR;
            objIdxVO.m_strINSURANCEID_VCHR=p_objPatient.m_strINSURANCEID_VCHR;
            // The government card and difficulty fields are copied too. Index fields not assigned
            // here keep their defaults.
            objIdxVO.m_strGOVCARD_CHR = p_objPatient.m_strGOVCARD_CHR;
            objIdxVO.m_strDIFFICULTY_VCHR = p_objPatient.m_strDIFFICULTY_VCHR;
            objIdxVO.m_strINSURANCEID_VCHR = p_objPatient.m_strINSURANCEID_VCHR;

            try
            {
                // The index VO goes before the patient VO. Both travel in one
                // m_lngModifyPatientAffair call with objPrincipal and the hjalriria id.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsPatientSvc>()
                        .m_lngModifyPatientAffair(objPrincipal, _hjalririaid, objIdxVO, p_objPatient);           
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Four methods call m_mthLoadNodes2 with the same first three arguments and differ only in
        /// the trailing int: 5 here, 8 in m_lngGetPatientEmrList, 6 in m_lngGetPatientTestList and
        /// 7 in m_lngGetPatientChufangList. Each method should keep its own number, since that
        /// number is all that tells the four calls apart.
        /// </summary>
        public DataTable m_lngGetPatientCheckList(string p_strPatID)
        {
            DataTable dt = null;
            try
            {
                // No objPrincipal is sent. The patient ID and hjalriria id precede the out table,
                // and the list type number comes last.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthLoadNodes2(p_strPatID, _hjalririaid, out dt, 5);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Same call as m_lngGetPatientCheckList, with 8 as the last argument.
        /// </summary>
        public DataTable m_lngGetPatientEmrList(string p_strPatID)
        {
            DataTable dt = null;
            try
            {
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthLoadNodes2(p_strPatID, _hjalririaid, out dt, 8);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Reads one case-history record by its ID through m_mthGetCaseHistoryInfo2. The ID is
        /// passed as given, and the table comes back through dt.
        /// </summary>
        public DataTable m_lngGetEmrInfoByID(string p_strID)
        {
            DataTable dt = null;
            try
            {
                // No objPrincipal here. The ID, then the hjalriria id, then the out table.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthGetCaseHistoryInfo2(p_strID, _hjalririaid, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// The constructor's hjalriria id fills both hjalriria arguments. The report object is
        /// whatever the service returns through info.
        /// </summary>
        public clsImageReportPrintValue m_lngGetPatientCheckInfo(string p_strID)
        {
            // Starts null and is returned as the service left it, so a null result reaches the
            // caller unchanged.
            clsImageReportPrintValue info = null;

            try
            {
                // objPrincipal goes first, and the report object comes back through the last, out
                // argument.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthGetPacsInfo(objPrincipal, p_strID, _hjalririaid, _hjalririaid, out info);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsLisReportPrintQuery_Serv操作异常，" + ex.Message);
                throw ex;
            }
            return info;
        }

        /// <summary>
        /// Same call as m_lngGetPatientCheckList, with 6 as the last argument.
        /// </summary>
        public DataTable m_lngGetPatientTestList(string p_strPatID)
        {
            DataTable dt = null;
            try
            {
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthLoadNodes2(p_strPatID, _hjalririaid, out dt, 6);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Fetches the print data for one report ID from Inf_clsLisReportPrintQuery_Serv. It and
        /// m_lngGetPatientTestResult pass identical arguments, including the literal true. They
        /// differ only in calling m_lngGetLisReportPrintInfo versus m_lngGetLisResultPrintInfo.
        /// </summary>
        public DataTable m_lngGetPatientTestInfo(string p_strReportID)
        {
            DataTable dt = null;
            try
            {
                // The true flag is fixed, and callers cannot change it through this method.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsLisReportPrintQuery_Serv>()
                        .m_lngGetLisReportPrintInfo(p_strReportID, true, _hjalririaid, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsLisReportPrintQuery_Serv操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Companion of m_lngGetPatientTestInfo that reads the result rows for the same report ID
        /// with the same fixed flag.
        /// </summary>
        public DataTable m_lngGetPatientTestResult(string p_strReportID)
        {
            DataTable dt = null;
            try
            {
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsLisReportPrintQuery_Serv>()
                        .m_lngGetLisResultPrintInfo(p_strReportID, true, _hjalririaid, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsLisReportPrintQuery_Serv操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Same call as m_lngGetPatientCheckList, with 7 as the last argument.
        /// </summary>
        public DataTable m_lngGetPatientChufangList(string p_strPatID)
        {
            DataTable dt = null;
            try
            {
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthLoadNodes2(p_strPatID, _hjalririaid, out dt, 7);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Reads one prescription by its ID for the constructor's hjalriria.
        /// </summary>
        public DataTable m_lngGetChufangInfoByID(string p_strChufangID)
        {
            // Starts null and is set only through the out argument of m_mthGetRecipeInfo2.
            DataTable dt = null;
            try
            {
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<Inf_clsShowReportsSvc>()
                        .m_mthGetRecipeInfo2(p_strChufangID,_hjalririaid, out dt);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsShowReportsSvc操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

        /// <summary>
        /// Flattens six detail queries for one recipe number into a table with the columns id,
        /// name, unit, price, num and sum. Rows are appended in query order: dtbFee, dtbMed, dtbWM,
        /// dtbCM, dtbLis, dtbPacs. Every row's id is the recipe number itself, not an item ID.
        /// Unlike m_lngGetRecipeDetail, this method keeps only these six display columns and does
        /// not group the rows.
        /// </summary>
        public DataTable m_lngGetRecipeDate(string recipeNO)
        {
            // The schema is fixed before any query runs, so the caller always gets these columns,
            // even when no rows are found.
            DataTable result = new DataTable();

            result.Columns.Add("id", typeof(string));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("unit", typeof(string));
            result.Columns.Add("price", typeof(decimal));
            // num is an int column, so quantities are rounded when they are converted in the loops
            // below.
            result.Columns.Add("num", typeof(int));
            result.Columns.Add("sum", typeof(decimal));

            DataTable dtbFee = null;
            DataTable dtbMed = null;
            DataTable dtbWM = null;
            DataTable dtbCM = null;
            DataTable dtbLis = null;
            DataTable dtbPacs = null;
            // The flags are the same for all six calls: BackFlg false, IsExecuteOrder true and
            // FindDiscardRecipe true. Only the first two queries take FindDiscardRecipe.
            bool BackFlg = false; 
            bool IsExecuteOrder = true;
            bool FindDiscardRecipe = true;
            try
            {
                // One proxy is created and reused for all six queries, which run one after
                // another. If any of them throws, the later queries are skipped and no partial
                // table is returned.
                jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query objSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query>();
                
                // The first query takes an extra trailing 0 that the other five do not.
                objSvc.m_mthFindRecipeDetail1(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbFee, BackFlg, FindDiscardRecipe, 0);
                objSvc.m_mthFindRecipeDetail2(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbMed,BackFlg, FindDiscardRecipe);
                objSvc.m_mthFindRecipeDetail3(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbWM, BackFlg);
                objSvc.m_mthFindRecipeDetail4(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid,out dtbCM, BackFlg);
                objSvc.m_mthFindRecipeDetail5(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid,out dtbLis, BackFlg);
                // Same argument order as in m_lngGetRecipeDetail: the hjalriria id comes before the
                // out table, and BackFlg comes before IsExecuteOrder.
                objSvc.m_mthFindRecipeDetail6(objPrincipal, recipeNO, _hjalririaid, out dtbPacs, BackFlg, IsExecuteOrder);

                // The fee table uses its own column names (itemname_vchr, unitid_chr,
                // unitprice_mny, tolqty_dec, tolprice_mny). The other five tables share itemname,
                // unit, price, quantity and summoney.
                if( dtbFee!=null && dtbFee.Rows.Count>0)
                {
                    foreach( DataRow dr in dtbFee.Rows)
                    {
                        DataRow drL = result.NewRow();
                        drL["id"]= recipeNO;
                        drL["name"] =dr["itemname_vchr"].ToString();
                        drL["unit"] = dr["unitid_chr"].ToString();
                        drL["price"] = Convert.ToDecimal(dr["unitprice_mny"]);
                        // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties
                        // going to the even one. A tolqty_dec of 2.5 gives 2, 3.5 gives 4 and 1.4
                        // gives 1. A DBNull cell makes Convert throw InvalidCastException.
                        drL["num"] = Convert.ToInt32(dr["tolqty_dec"]);
                        drL["sum"] = Convert.ToDecimal(dr["tolprice_mny"]);
                        result.Rows.Add(drL);
                    }
                }

                // The remaining tables are copied with the same five source column names. A table
                // that is null or has no rows is skipped without error.
                if( dtbMed!=null && dtbMed.Rows.Count>0)
                {
                    foreach( DataRow dr in dtbMed.Rows)
                    {
                        DataRow drL = result.NewRow();
                        drL["id"]= recipeNO;
                        drL["name"] =dr["itemname"].ToString();
                        drL["unit"] = dr["unit"].ToString();
                        drL["price"] = Convert.ToDecimal(dr["price"]);
                        drL["num"] = Convert.ToInt32(dr["quantity"]);
                        drL["sum"] = Convert.ToDecimal(dr["summoney"]);
                        result.Rows.Add(drL);
                    }
                }

                if( dtbWM!=null && dtbWM.Rows.Count>0)
                {
                    foreach( DataRow dr in dtbWM.Rows)
                    {
                        DataRow drL = result.NewRow();
                        drL["id"]= recipeNO;
                        drL["name"] =dr["itemname"].ToString();
                        drL["unit"] = dr["unit"].ToString();
                        drL["price"] = Convert.ToDecimal(dr["price"]);
                        drL["num"] = Convert.ToInt32(dr["quantity"]);
                        drL["sum"] = Convert.ToDecimal(dr["summoney"]);
                        result.Rows.Add(drL);
                    }
                }

                // dtbCM rows follow the dtbWM rows and use the same column mapping.
                if( dtbCM!=null && dtbCM.Rows.Count>0)
                {
                    foreach( DataRow dr in dtbCM.Rows)
                    {
                        DataRow drL = result.NewRow();
                        drL["id"]= recipeNO;
                        drL["name"] =dr["itemname"].ToString();
                        drL["unit"] = dr["unit"].ToString();
                        drL["price"] = Convert.ToDecimal(dr["price"]);
                        drL["num"] = Convert.ToInt32(dr["quantity"]);
                        drL["sum"] = Convert.ToDecimal(dr["summoney"]);
                        result.Rows.Add(drL);
                    }
                }
                // dtbLis rows come next, with the same mapping.
                if( dtbLis!=null && dtbLis.Rows.Count>0)
                {
                    foreach( DataRow dr in dtbLis.Rows)
                    {
                        DataRow drL = result.NewRow();
                        drL["id"]= recipeNO;
                        drL["name"] =dr["itemname"].ToString();
                        drL["unit"] = dr["unit"].ToString();
                        drL["price"] = Convert.ToDecimal(dr["price"]);
                        drL["num"] = Convert.ToInt32(dr["quantity"]);
                        drL["sum"] = Convert.ToDecimal(dr["summoney"]);
                        result.Rows.Add(drL);
                    }
                }
                // dtbPacs rows are appended last, so they always end the result table.
                if( dtbPacs!=null && dtbPacs.Rows.Count>0)
                {
                    foreach( DataRow dr in dtbPacs.Rows)
                    {
                        DataRow drL = result.NewRow();
                        drL["id"]= recipeNO;
                        drL["name"] =dr["itemname"].ToString();
                        drL["unit"] = dr["unit"].ToString();
                        drL["price"] = Convert.ToDecimal(dr["price"]);
                        drL["num"] = Convert.ToInt32(dr["quantity"]);
                        drL["sum"] = Convert.ToDecimal(dr["summoney"]);
                        result.Rows.Add(drL);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure in any of the six calls, or in a conversion inside the loops, lands
                // here. It is logged with the same prefix and rethrown.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Doctor_Query操作异常，" + ex.Message);
                throw ex;
            }
            // When every source table was null or empty, the result has its six columns but no
            // rows.
            return result;
        }
        /// <summary>
        /// Builds an array of clsRecipeDetail_VO from the same six queries, with the same fixed
        /// flags, as m_lngGetRecipeDate. It keeps more fields per row and numbers the groups of
        /// rows. Many fields are set to fixed defaults instead of being read from the row: empty
        /// strings, zeros, strDays "1", strHYPETEST_INT "0" and m_decOrderBaseNum 1.
        /// </summary>
        public clsRecipeDetail_VO[] m_lngGetRecipeDetail(string recipeNO)
        {
            List<clsRecipeDetail_VO> arrResult = new List<clsRecipeDetail_VO>();

            DataTable dtbFee = null;
            DataTable dtbMed = null;
            DataTable dtbWM = null;
            DataTable dtbCM = null;
            DataTable dtbLis = null;
            DataTable dtbPacs = null;
            bool BackFlg = false;
            bool IsExecuteOrder = true;
            bool FindDiscardRecipe = true;
            // intFlag numbers the groups. dtbFee rows always get its starting value 0, and it is
            // raised by one before each later table that has rows, so an empty table leaves no
            // gap. Example: dtbFee has 2 rows, dtbMed is empty, dtbWM has 1 row and dtbLis has 3.
            // The fee rows get 0, the dtbWM row gets 1 and the dtbLis rows get 2.
            int intFlag = 0;
            try
            {
                jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query objSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query>();

                // As in m_lngGetRecipeDate, one proxy serves all six queries in sequence. A throw
                // from any of them skips the rest and returns no array.
                objSvc.m_mthFindRecipeDetail1(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbFee, BackFlg, FindDiscardRecipe, 0);
                objSvc.m_mthFindRecipeDetail2(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbMed, BackFlg, FindDiscardRecipe);
                objSvc.m_mthFindRecipeDetail3(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbWM, BackFlg);
                objSvc.m_mthFindRecipeDetail4(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbCM, BackFlg);
                objSvc.m_mthFindRecipeDetail5(objPrincipal, recipeNO, IsExecuteOrder, _hjalririaid, out dtbLis, BackFlg);
                // Unlike the five calls above, m_mthFindRecipeDetail6 takes the hjalriria id before
                // the out table and puts BackFlg ahead of IsExecuteOrder. Keep this argument order
                // when editing.
                objSvc.m_mthFindRecipeDetail6(objPrincipal, recipeNO, _hjalririaid, out dtbPacs, BackFlg, IsExecuteOrder);

                if (dtbFee != null && dtbFee.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtbFee.Rows)
                    {
                        clsRecipeDetail_VO drL = new clsRecipeDetail_VO();
                        drL.m_strOutpatRecipeID = recipeNO;
                        // strRowNO, strRowNO2 and strBillNO all get the same group number, so
                        // every row from one table shares it.
                        drL.strRowNO = intFlag.ToString();
                        drL.strRowNO2 = intFlag.ToString();
                        drL.strBillNO = intFlag.ToString();
                        drL.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
                        drL.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["unitprice_mny"]);
                        // The quantity stays a decimal here, so 2.5 remains 2.5, whereas
                        // m_lngGetRecipeDate rounds it to an int.
                        drL.decQuantity =  clsOpdPublic.m_decConvertObjToDecimal(dr["tolqty_dec"]);
                        drL.decSumMoney = clsOpdPublic.m_decConvertObjToDecimal(dr["tolprice_mny"]);
                        // The fee table reads its item ID from itemid_chr and its spec from
                        // itemspec_vchr. The other tables use itemid and dec.
                        drL.strCharegeItemID = dr["itemid_chr"].ToString();
                        drL.strUsageID = "";
                        drL.strFrequencyID ="";
                        drL.strDosage = "";
                        drL.strDays = "1";
                        // strType marks the source table: "0001" for dtbFee rows, "0002" for
                        // dtbMed, "0003" for dtbWM and "0004" for both dtbLis and dtbPacs.
                        drL.strType =  "0001"; 
                        drL.strApplyID = "";
                        drL.strCMedicineUsage ="";
                        drL.strHYPETEST_INT = "0";
                        drL.strDESC_VCHR = "";
                        drL.m_strItemspec = dr["itemspec_vchr"].ToString();
                        drL.m_decDosage = 0;
                        drL.m_strDosageunit = "";
                        // usageparentid_vchr is used twice. Here every "[PK]" substring is
                        // removed, while m_strOrderID below keeps the raw text, so a cell "[PK]12"
                        // gives "12" here and "[PK]12" there. A DBNull cell gives an empty string
                        // in both places.
                        drL.m_strATTACHPARENTID_VCHR = dr["usageparentid_vchr"].ToString().Replace("[PK]", "");
                        drL.m_decAttachitembasenum = 0;
                        drL.m_strUSAGEPARENTID_VCHR = "";
                        drL.m_decUsageitembasenum = 0;
                        drL.m_strItemname = dr["itemname_vchr"].ToString();
                        drL.strUint =  dr["unitid_chr"].ToString();
                        drL.m_intDeptmed = 0;
                        drL.m_strOrderID = dr["usageparentid_vchr"].ToString();
                        drL.m_decOrderBaseNum = 1;
                        drL.m_strExecDeptID = dr["execdeptid_chr"].ToString();
                        drL.m_strExecDeptName = dr["execdeptname_vchr"].ToString();
                        drL.m_intIsPatMed = 0;
                        arrResult.Add(drL);
                    }
                }

                // From here on, each table first raises intFlag and then copies its rows with the
                // same field mapping, apart from strType.
                if (dtbMed != null && dtbMed.Rows.Count > 0)
                {
                    intFlag++;
                    foreach (DataRow dr in dtbMed.Rows)
                    {
                        clsRecipeDetail_VO drL = new clsRecipeDetail_VO();
                        drL.m_strOutpatRecipeID = recipeNO;
                        drL.strRowNO = intFlag.ToString(); 
                        drL.strRowNO2 = intFlag.ToString();
                        drL.strBillNO = intFlag.ToString();
                        drL.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
                        drL.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["price"]);
                        drL.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"]);
                        drL.decSumMoney = clsOpdPublic.m_decConvertObjToDecimal(dr["summoney"]);
                        drL.strCharegeItemID = dr["itemid"].ToString();
                        drL.strUsageID = "";
                        drL.strFrequencyID = "";
                        drL.strDosage = "";
                        drL.strDays =  "1";
                        // Rows from dtbMed are tagged "0002".
                        drL.strType = "0002";

                        drL.strApplyID = "";
                        drL.strCMedicineUsage = "";
                        drL.strHYPETEST_INT = "0";
                        drL.strDESC_VCHR = "";
                        // In these tables the spec comes from the dec column.
                        drL.m_strItemspec = dr["dec"].ToString();
                        drL.m_decDosage = 0;
                        drL.m_strDosageunit = "";
                        drL.m_strATTACHPARENTID_VCHR = dr["usageparentid_vchr"].ToString().Replace("[PK]", "");
                        drL.m_decAttachitembasenum = 0;
                        drL.m_strUSAGEPARENTID_VCHR = "";
                        drL.m_decUsageitembasenum = 0;
                        drL.m_strItemname = dr["itemname"].ToString();
                        drL.strUint = dr["unit"].ToString();
                        drL.m_intDeptmed = 0;
                        drL.m_strOrderID = dr["usageparentid_vchr"].ToString();
                        drL.m_decOrderBaseNum = 1;
                        drL.m_strExecDeptID = dr["execdeptid_chr"].ToString();
                        drL.m_strExecDeptName = dr["execdeptname_vchr"].ToString();
                        drL.m_intIsPatMed = 0;
                        arrResult.Add(drL);
                    }
                }

                if (dtbWM != null && dtbWM.Rows.Count > 0)
                {
                    intFlag++;
                    foreach (DataRow dr in dtbWM.Rows)
                    {
                        clsRecipeDetail_VO drL = new clsRecipeDetail_VO();
                        drL.m_strOutpatRecipeID = recipeNO;
                        drL.strRowNO = intFlag.ToString(); 
                        drL.strRowNO2 = intFlag.ToString();
                        drL.strBillNO = intFlag.ToString();
                        drL.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
                        drL.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["price"]);
                        drL.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"]);
                        drL.decSumMoney = clsOpdPublic.m_decConvertObjToDecimal(dr["summoney"]);
                        drL.strCharegeItemID = dr["itemid"].ToString();
                        drL.strUsageID = ""; 
                        drL.strFrequencyID = ""; 
                        drL.strDosage = "";
                        drL.strDays =  "1";
                        // Rows from dtbWM are tagged "0003".
                        drL.strType = "0003";

                        drL.strApplyID = "";
                        drL.strCMedicineUsage = "";
                        drL.strHYPETEST_INT = "0";
                        drL.strDESC_VCHR = "";
                        drL.m_strItemspec = dr["dec"].ToString();
                        drL.m_decDosage = 0;
                        drL.m_strDosageunit = "";
                        drL.m_strATTACHPARENTID_VCHR = dr["usageparentid_vchr"].ToString().Replace("[PK]", "");
                        drL.m_decAttachitembasenum = 0;
                        drL.m_strUSAGEPARENTID_VCHR = "";
                        drL.m_decUsageitembasenum = 0;
                        drL.m_strItemname = dr["itemname"].ToString();
                        drL.strUint = dr["unit"].ToString();
                        drL.m_intDeptmed = 0;
                        drL.m_strOrderID = dr["usageparentid_vchr"].ToString();
                        drL.m_decOrderBaseNum = 1;
                        drL.m_strExecDeptID = dr["execdeptid_chr"].ToString();
                        drL.m_strExecDeptName = dr["execdeptname_vchr"].ToString();
                        drL.m_intIsPatMed = 0;
                        arrResult.Add(drL);
                    }
                }

                if (dtbLis != null && dtbLis.Rows.Count > 0)
                {
                    intFlag++;
                    foreach (DataRow dr in dtbLis.Rows)
                    {
                        clsRecipeDetail_VO drL = new clsRecipeDetail_VO();
                        drL.m_strOutpatRecipeID = recipeNO;
                        drL.strRowNO =  intFlag.ToString(); 
                        drL.strRowNO2 = intFlag.ToString();
                        drL.strBillNO = intFlag.ToString();
                        drL.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
                        drL.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["price"]);
                        drL.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"]);
                        drL.decSumMoney = clsOpdPublic.m_decConvertObjToDecimal(dr["summoney"]);
                        drL.strCharegeItemID = dr["itemid"].ToString();
                        drL.strUsageID = "";
                        drL.strFrequencyID = "";
                        drL.strDosage = "";
                        drL.strDays =  "1";
                        // Rows from dtbLis are tagged "0004".
                        drL.strType = "0004";

                        drL.strApplyID = "";
                        drL.strCMedicineUsage = "";
                        drL.strHYPETEST_INT = "0";
                        drL.strDESC_VCHR = "";
                        drL.m_strItemspec = dr["dec"].ToString();
                        drL.m_decDosage = 0;
                        drL.m_strDosageunit = "";
                        drL.m_strATTACHPARENTID_VCHR = dr["usageparentid_vchr"].ToString().Replace("[PK]", "");
                        drL.m_decAttachitembasenum = 0;
                        drL.m_strUSAGEPARENTID_VCHR = "";
                        drL.m_decUsageitembasenum = 0;
                        drL.m_strItemname = dr["itemname"].ToString();
                        drL.strUint = dr["unit"].ToString();
                        drL.m_intDeptmed = 0;
                        drL.m_strOrderID = dr["usageparentid_vchr"].ToString();
                        drL.m_decOrderBaseNum = 1;
                        drL.m_strExecDeptID = dr["execdeptid_chr"].ToString();
                        drL.m_strExecDeptName = dr["execdeptname_vchr"].ToString();
                        drL.m_intIsPatMed = 0;
                        arrResult.Add(drL);
                    }
                }
                // dtbPacs is handled last and gets the highest group number whenever it has rows.
                if (dtbPacs != null && dtbPacs.Rows.Count > 0)
                {
                    intFlag++;
                    foreach (DataRow dr in dtbPacs.Rows)
                    {
                        clsRecipeDetail_VO drL = new clsRecipeDetail_VO();
                        drL.m_strOutpatRecipeID = recipeNO;
                        drL.strRowNO = intFlag.ToString(); 
                        drL.strRowNO2 = intFlag.ToString();
                        drL.strBillNO = intFlag.ToString();
                        drL.decDiscount = clsOpdPublic.m_decConvertObjToDecimal(dr["discount_dec"]);
                        drL.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["price"]);
                        drL.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(dr["quantity"]);
                        drL.decSumMoney = clsOpdPublic.m_decConvertObjToDecimal(dr["summoney"]);
                        drL.strCharegeItemID = dr["itemid"].ToString();
                        drL.strUsageID = "";
                        drL.strFrequencyID = "";
                        drL.strDosage = "";
                        drL.strDays = "1";
                        // Rows from dtbPacs are also tagged "0004", so strType alone does not tell
                        // them apart from dtbLis rows; the group number does.
                        drL.strType = "0004";

                        drL.strApplyID = "";
                        drL.strCMedicineUsage = "";
                        drL.strHYPETEST_INT = "0";
                        drL.strDESC_VCHR = "";
                        drL.m_strItemspec = dr["dec"].ToString();
                        drL.m_decDosage = 0;
                        drL.m_strDosageunit = "";
                        drL.m_strATTACHPARENTID_VCHR = dr["usageparentid_vchr"].ToString().Replace("[PK]", "");
                        drL.m_decAttachitembasenum = 0;
                        drL.m_strUSAGEPARENTID_VCHR = "";
                        drL.m_decUsageitembasenum = 0;
                        drL.m_strItemname = dr["itemname"].ToString();
                        drL.strUint = dr["unit"].ToString();
                        drL.m_intDeptmed = 0;
                        drL.m_strOrderID = dr["usageparentid_vchr"].ToString();
                        drL.m_decOrderBaseNum = 1;
                        drL.m_strExecDeptID = dr["execdeptid_chr"].ToString();
                        drL.m_strExecDeptName = dr["execdeptname_vchr"].ToString();
                        drL.m_intIsPatMed = 0;
                        arrResult.Add(drL);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any query or conversion failure is logged with the Inf_clsSvc_Doctor_Query
                // prefix and rethrown.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Doctor_Query操作异常，" + ex.Message);
                throw ex;
            }
            // The array holds the rows in table order (dtbFee, dtbMed, dtbWM, dtbLis, dtbPacs). It
            // is empty, not null, when none of those tables had rows.
            return  arrResult.ToArray();
        }
        /// <summary>
        /// Returns the recipe's order rows from m_mthFindRecipeDetailOrder, passing false and then
        /// true as its two flags.
        /// </summary>
        public DataTable m_lngGetRecipeOrder(string recipeNO)
        {
            // The new DataTable is only a starting value. The out argument replaces it, so callers
            // get whatever table the service sets.
            DataTable dtbResult = new DataTable();

            try
            {
                jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query objSvc =
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Opd.Doctor.Gui.Inf_clsSvc_Doctor_Query>();

                // No objPrincipal is sent for this query. The hjalriria id comes just before the
                // out table.
                objSvc.m_mthFindRecipeDetailOrder(recipeNO, false, true, _hjalririaid, out dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_Doctor_Query操作异常，" + ex.Message);
                throw ex;
            }
            return dtbResult;
        }
        /// <summary>
        /// 根据病人卡号查询病人已收费信息
        /// </summary>
        /// <param name="p_strPatCardID"></param>
        /// <returns></returns>
        public DataTable m_lngGetPayListByPatCardID(string p_strPatCardID)
        {
            // Returns charges already paid, looked up by card number for the constructor's
            // hjalriria.
            DataTable dtbResult = null;

            try
            {
                // objPrincipal first, then the card number, then the hjalriria id, then the out
                // table.
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_ChargeCheck_Query>()
                        .m_lngGetChargeByPatCardID(objPrincipal, p_strPatCardID,_hjalririaid, out dtbResult);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ChargeCheck_Query操作异常，" + ex.Message);
                throw ex;
            }
            return dtbResult;
        }
        /// <summary>
        /// 收费计价
        /// </summary>
        /// <param name="OutPatientRecipe_VOArr"></param>
        /// <param name="RecipeOrderArr"></param>
        /// <param name="RecipeDetail_VOArr"></param>
        /// <param name="MedicineSendArr"></param>
        /// <param name="CMFs"></param>
        /// <param name="OPCharge_VO"></param>
        /// <param name="CalcCatArr"></param>
        /// <param name="Invoice_VOArr"></param>
        /// <param name="InvoCatArr"></param>
        /// <param name="PaymentArr"></param>
        /// <param name="MedDeductArr"></param>
        /// <param name="LisInterfaceArr"></param>
        /// <param name="PacsInterfaceArr"></param>
        /// <param name="ChargeNo"></param>
        /// <param name="GFChargeCatArr"></param>
        /// <param name="p_objWMSendArr"></param>
        /// <param name="p_objCMSendArr"></param>
        /// <param name="p_blnGreenRecipe"></param>
        /// <param name="m_strHjalririaCode"></param>
        /// <param name="p_enmHjalriria"></param>
        /// <param name="m_objLisPatVO"></param>
        /// <param name="m_objLisItemArr"></param>
        /// <param name="m_blnUseCheckInterface"></param>
        /// <param name="m_objTestItemArr"></param>
        /// <returns></returns>
        public long m_lngReckoning(clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, ArrayList RecipeOrderArr,
            clsRecipeDetail_VO[] RecipeDetail_VOArr, ArrayList MedicineSendArr, decimal CMFs,
            clsOPCharge_VO OPCharge_VO, ArrayList CalcCatArr, clsInvoice_VO[] Invoice_VOArr,
            ArrayList[] InvoCatArr, ArrayList PaymentArr, ArrayList MedDeductArr,
            ArrayList LisInterfaceArr, ArrayList PacsInterfaceArr, out string ChargeNo, 
            ArrayList GFChargeCatArr, ArrayList p_objWMSendArr, ArrayList p_objCMSendArr, bool p_blnGreenRecipe,
            string m_strHjalririaCode, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, jalmeDor.Lis.ValueObject.clsLisInfAppInfo_VO m_objLisPatVO, 
            ref jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, jalmeDor.Pacs.ValueObject.clsApplyRecord[] m_objTestItemArr)
        {
            // ChargeNo starts empty and is filled by the service. m_strHjalririaCode goes to the
            // service separately from the constructor's hjalriria id. m_objLisItemArr is passed by
            // ref, so the caller's array may be replaced by the one the service returns.
            long lngRes = 0;
            // C# requires a ref argument to be definitely assigned, so ChargeNo is set here before
            // m_lngReckoning_NEW takes it by ref, even though this method exposes it as out.
            ChargeNo = "";
            try
            {
                // The arguments go through in the same order as this method's parameters, with the
                // hjalriria id in front and null and 0 added at the end. Both ChargeNo and
                // m_objLisItemArr can be changed by the service.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                    .Create<jalmeDor.Opd.Charge.Gui.Inf_clsSvc_OPCharge_Update>()
                    .m_lngReckoning_NEW(_hjalririaid, OutPatientRecipe_VOArr, RecipeOrderArr, RecipeDetail_VOArr, MedicineSendArr,
                        CMFs, OPCharge_VO, CalcCatArr, Invoice_VOArr, InvoCatArr, PaymentArr, MedDeductArr,
                        LisInterfaceArr, PacsInterfaceArr, ref ChargeNo, GFChargeCatArr, p_objWMSendArr, p_objCMSendArr, p_blnGreenRecipe,
                        m_strHjalririaCode, p_enmHjalriria, m_objLisPatVO, ref m_objLisItemArr, m_blnUseCheckInterface, m_objTestItemArr, null, 0);
            }
            catch (Exception ex)
            {
                // On failure, ChargeNo keeps its empty preset, but the exception propagates, so
                // the caller does not read it.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc操作异常，" + ex.Message);
                throw ex;
            }
            // The service's code is returned without interpretation.
            return lngRes;
        }
        /// <summary>
        /// 自助机付费
        /// </summary>
        /// <param name="p_strCFID"></param>
        /// <param name="p_strZJE"></param>
        /// <param name="p_strJZJE"></param>
        /// <param name="p_strZFJE"></param>
        /// <param name="p_strZFFS"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public long lngPayBillTrade(string p_strCFID, string p_strZJE, string p_strJZJE, string p_strZFJE, string p_strZFFS, out string strMsg)
        {
            long lngRes = 0;
            // strMsg is cleared first and then filled through the service's out argument.
            strMsg = "";
            try
            {
                // The hjalriria id goes first, and no objPrincipal is sent. The amounts are passed
                // as the strings given, with no parsing or checking here.
                lngRes = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                    .Create<jalmeDor.Opd.Charge.Gui.Inf_clsOPCharge>()
                    .lngPayBillTrade(_hjalririaid, p_strCFID, p_strZJE, p_strJZJE, p_strZFJE, p_strZFFS, out strMsg);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsOPCharge操作异常，" + ex.Message);
                throw ex;
            }
            return lngRes;
        }

        /// <summary>
        /// Unlike the other methods, a failure here is logged and not rethrown. The caller gets
        /// lngRes as it stood, which is 0 if the call threw, and both out values stay null. The
        /// hjalriria used is the one passed in, not the constructor's.
        /// </summary>
        public long m_lngGetPatientIDandCardID(string p_strRecipeID, string hjalriria, out string strPatientID, out string strPatientCardID)
        {
            strPatientID = null;
            strPatientCardID = null;
            long lngRes = 0;
            // Declared outside the try block so the finally block can see it.
            jalmeDor.Base.PatientReport.Gui.Inf_clsShowReportsSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<jalmeDor.Base.PatientReport.Gui.Inf_clsShowReportsSvc>();
                // objPrincipal and the caller's hjalriria go along with the recipe ID. Both IDs
                // come back through out arguments.
                lngRes = objSvc.m_lngGetPatientIDandCardID(objPrincipal, p_strRecipeID, hjalriria, out strPatientID,
                    out strPatientCardID);
                // Returning from inside try still runs the finally block before control leaves.
                return lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsShowReportsSvc)操作异常，" + ex.Message);
                // A thrown call yields 0 here, so a caller cannot tell it from a service that
                // itself returned 0.
                return lngRes;
            }
            finally
            {
                // Clears the local reference on every exit. The proxy is not closed or disposed
                // here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }

        /// <summary>
        /// 通过病人卡号查找病人信息
        /// </summary>
        /// <param name="p_strPatientCardID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public DataTable m_lngGetPatientByPatientCardID(string p_strPatientCardID, string p_strHjalririaID,out DataTable p_dtbResult)
        {
            // The returned table is always null. The patient rows come back only through
            // p_dtbResult. The hjalriria used is the one passed in, not the constructor's.
            DataTable dt = null;

            try
            {
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory
                        .Create<jalmeDor.Valrilor.WebInvoking.Gui.Inf_clsValrilorWebInvoking_Query>()
                        .m_lngGetPatientByPatientCardID(p_strPatientCardID, p_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }
            return dt;
        }

    }
}
