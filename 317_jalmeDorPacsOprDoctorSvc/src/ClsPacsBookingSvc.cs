/*
 * Exposes PACS booking, check-part, work-item, window-width and image-record operations as COM+
 * transactional methods. Most methods create a fresh clsPacsPbulicModfiySvc, forward their
 * arguments to the method of the same name, log any exception through clsLogText and return the
 * delegate's result or a default. Six of these methods first call m_lngCheckCallPrivilege and stop
 * on a non-positive result: part deletion, booking deletion, part creation, both booking-creation
 * overloads, and the order status update. The window-width, print-status, raw-SQL and image-cloud
 * methods build their own statements on a clsHRPTableService and dispose it in finally. No fields
 * are declared, so calls share no state and need no fixed order.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Base.Common;
namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    /// <summary>
    /// Transaction Required makes each call join the caller's COM+ transaction or start a new one,
    /// and pooling reuses instances between callers, so any state added later as fields would carry
    /// over from one caller to the next.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsPacsBookingSvc : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete votes to commit when the method returns normally. Because every exception
        /// here is caught, a failed delegate call still returns normally, with a null ID.
        /// </summary>
        [AutoComplete()]
        public string m_strGetCheckPartID(string strCategoryID, string strCheckPartName, string p_strHjalririaID)
        {
            // Stays null when the delegate throws, so callers must treat null as "not found or
            // failed".
            string getCheckPartID = null;
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                getCheckPartID = objToBll.m_strGetCheckPartID(strCategoryID, strCheckPartName, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                // The exception is logged and swallowed here, so it never reaches the COM+ layer
                // or the caller.
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                // Only drops the local reference; the delegate object is not disposed.
                objToBll = null;
            }

            return getCheckPartID;
        }
        [AutoComplete()]
        public long m_lngUpdateSTATUS_INTbyAPPLYID(string p_strAPPLYID, string p_strSTATUS_INT, string p_strHjalririaID)
        {
            // 0 is the result the caller sees if the status update throws.
            long lngRes = 0;
            
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngUpdateSTATUS_INTbyAPPLYID(p_strAPPLYID, p_strSTATUS_INT, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }


        /// <summary>
        /// p_strCheckNo passes straight through by reference, so whatever the delegate writes
        /// reaches the caller's variable. If the delegate throws, the caller keeps whatever value
        /// the variable held at that point.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateCheckNo(string p_strCategoryID, ref string p_strCheckNo, string p_strHjalririaID)
        {
            long lngRes = 0;

            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngUpdateCheckNo(p_strCategoryID, ref p_strCheckNo, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Differs from the next overload only by m_bolWorkList, which is forwarded unchanged to
        /// the delegate's matching overload.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateBookingInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngUpdateBookingInfo(p_objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart,m_bolWorkList, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Same wrap-and-log pattern without the work-list flag; the delegate's shorter overload
        /// decides the behaviour in that case.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateBookingInfo(System.Security.Principal.IPrincipal p_objPrincipal, clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngUpdateBookingInfo(p_objPrincipal, p_objBookingOrderVO, p_objItem, p_strPart, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }


        //更新workitem
        [AutoComplete()]
        public long m_lngModifyWorkItem(clsWorkItem p_objWorkItem, string p_strHjalririaID)
        {
            // Returned as 0 when the work-item update throws.
            long lngRes = 0;
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngModifyWorkItem(p_objWorkItem, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            return lngRes;
        }
         /// <summary>
        /// 更改部位字典
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPartID"></param>
        /// <param name="strPartName"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngModifycheckPart(System.Security.Principal.IPrincipal p_objPrincipal, string strPartID
                                            , string strPartName, string p_strHjalririaID)
        {
           
            // No privilege check here, unlike m_lngDelPart and m_lngAddNewPart; the principal is
            // only handed on to the delegate.
            long lngRes = 0;

            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngModifycheckPart(p_objPrincipal,strPartID,strPartName, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }

        /// <summary>
        /// m_bolDicom is forwarded unchanged; this overload and the next both pass the step ID and
        /// order ID in the same order.
        /// </summary>
        public long m_lngImageFinish(string p_strScheprostepID,string p_strOrderID, bool m_bolDicom, string p_strHjalririaID)
        {
            long lngRes = 0;

            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngImageFinish(p_strScheprostepID, p_strOrderID, m_bolDicom, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }


        /// <summary>
        /// Same forwarding as the overload above, minus the flag.
        /// </summary>
        public long m_lngImageFinish(string p_strScheprostepID, string p_strOrderID, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngImageFinish(p_strScheprostepID, p_strOrderID, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 删除部位
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strPartID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngDelPart(System.Security.Principal.IPrincipal p_objPrincipal, string strPartID, string p_strHjalririaID)
        {
            long lngRes = 0;
            // The class and method names are string literals, so they do not follow a rename of
            // the class or method.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc", "m_lngDelPart");
            // A result of 0 or less returns straight away, before any delegate is created. A
            // positive result is then overwritten by the delegate's own result.
            if (lngRes <= 0) { return lngRes; }
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngDelPart(p_objPrincipal, strPartID, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            return lngRes;
        }
        //delete scheprostep worklist
        [AutoComplete()]
        public long m_lngDeleteWorkItem(string p_strScheprostepId, string p_strHjalririaID)
        {
            // 0 on exception, the same as any other failure seen by the caller.
            long lngRes = 0;

            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngDeleteWorkItem(p_strScheprostepId, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            return lngRes;
        }

        [AutoComplete()]
        public long m_lngDelBookingInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID, string strModify,string p_strScheprostepId, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Uses the same privilege gate as m_lngDelPart, keyed on this method's own name.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc", "m_lngDelBookingInfo");
            if (lngRes <= 0) { return lngRes; }
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                // strModify and the step ID are forwarded as given; this layer does not check
                // them.
                lngRes = objToBll.m_lngDelBookingInfo(p_objPrincipal, p_strOrderID, strModify, p_strScheprostepId , p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }

            return lngRes;
        }
        [AutoComplete()]
        public long m_lngAddNewPart(System.Security.Principal.IPrincipal p_objPrincipal
                                        , string strCATEGORY_ID_CHR
                                        , string strPART_NAME_VCHR, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Part creation is gated by privilege, while renaming a part through
            // m_lngModifycheckPart is not.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc", "m_lngAddNewPart");
            if (lngRes <= 0) { return lngRes; }
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngAddNewPart(p_objPrincipal,strCATEGORY_ID_CHR,strPART_NAME_VCHR, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            
            return lngRes;
        }

        [AutoComplete()]
        public long m_lngAddNewBooking(System.Security.Principal.IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, bool m_bolWorkList, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Both m_lngAddNewBooking overloads pass the same method name, so one privilege entry
            // covers both.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc", "m_lngAddNewBooking");
            if (lngRes <= 0) { return lngRes; }
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                 // The booking order goes by reference, so the delegate can replace the object the
                 // caller's variable points to.
                 lngRes = objToBll.m_lngAddNewBooking(p_objPrincipal, ref p_objBookingOrderVO, p_objItem, p_strPart, m_bolWorkList, p_strHjalririaID);
                         
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            return lngRes; 
        }
        [AutoComplete()]
        public long m_lngAddNewBooking(System.Security.Principal.IPrincipal p_objPrincipal, ref clsPacsBookingOrder p_objBookingOrderVO, clsWorkItem p_objItem, string p_strPart, string p_strHjalririaID)
        {
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc", "m_lngAddNewBooking");
            if (lngRes <= 0) { return lngRes; }
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
               // The same ref behaviour applies to this overload without the work-list flag.
               lngRes = objToBll.m_lngAddNewBooking(p_objPrincipal, ref p_objBookingOrderVO, p_objItem, p_strPart, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 根据ORDER_ID设置PSTATUS_INT
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strORDER_ID"></param>
        /// <param name="p_intPSTATUS_INT"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngUpdatePSTATUS_INTbyORDER_ID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strORDER_ID ,int p_intPSTATUS_INT, string p_strHjalririaID)
        {
            long lngRes = 0;
            // Checked before the status update. p_intPSTATUS_INT is passed as an int, whereas
            // m_lngUpdateSTATUS_INTbyAPPLYID takes its status as a string.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Pacs.Opr.Doctor.Svc.clsPacsBookingSvc", "m_lngUpdatePSTATUS_INTbyORDER_ID");
            if (lngRes <= 0) { return lngRes; }
            
            clsPacsPbulicModfiySvc objToBll = new clsPacsPbulicModfiySvc();
            try
            {
                lngRes = objToBll.m_lngUpdatePSTATUS_INTbyORDER_ID(p_objPrincipal, p_strORDER_ID, p_intPSTATUS_INT, p_strHjalririaID);
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
            }
            finally
            {
                objToBll = null;
            }
            return lngRes; 
        }

        [AutoComplete()]
        public long m_lngAddNewWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID)
        {
            // A null or empty name returns -1 before any database work, so callers can tell this
            // case apart from the 0 that other failures produce.
            if (string.IsNullOrEmpty(p_strName))
                return -1;
            string strSQL = "select count(name_vchr) from t_bse_pacs_winwidth where name_vchr = ?";
            // Created before the try so that finally can always dispose it.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                int count = 0;
                clsPACS_PbulicQuerySvc objToQueryBll = new clsPACS_PbulicQuerySvc();
                // The count comes back through the out parameter. A count of 0 leads to an insert
                // and a positive count to an update, so the method acts as an upsert keyed on
                // name. A negative count matches neither branch and leaves lngRes at 0.
                objToQueryBll.m_lngGetWinWidthCount(p_strName, out count, p_strHjalririaID);
                if (count == 0)
                {
                    IDataParameter[] objDataParams = null;
                    // The statement lists no columns, so the three parameters must follow the
                    // table's column order: ID, name, width.
                    strSQL = "insert into t_bse_pacs_winwidth values (?,?,?)";
                    // A new ID is generated for each insert and trimmed before it is bound as the
                    // first value.
                    string newId = objHRPSvc.m_strGetNewID("t_bse_pacs_winwidth", "ID_CHR", 3);
                    newId = newId.Trim();
                    objHRPSvc.CreateDatabaseParameter(3, out objDataParams);
                    objDataParams[0].Value = newId;
                    objDataParams[1].Value = p_strName;
                    objDataParams[2].Value = p_strWinWidth;
                    long lngEffectedNo = 0;
                    // The positional ? placeholders bind by array index: ID, then name, then
                    // width.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngEffectedNo, objDataParams);
                }
                else if (count > 0)
                {
                    // The existing row is updated through m_lngModifyWinWidth, which opens and
                    // disposes its own table service.
                    m_lngModifyWinWidth(p_strName, p_strWinWidth, p_strHjalririaID);
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogger = new clsLogText();
                // The exception is logged and swallowed, so lngRes keeps its last value, 0 if the
                // failure came before execution.
                bool blnIsDone = objLogger.LogError(exp);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        [AutoComplete()]
        public long m_lngModifyWinWidth(string p_strName, string p_strWinWidth, string p_strHjalririaID)
        {
            // The placeholders are width first and name second, which fixes the parameter order
            // below.
            string strSQL = "update t_bse_pacs_winwidth set width_vchr=? where name_vchr=?";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objDataParams = null;
                // Two parameters match the two placeholders. For example, name "Lung" with width
                // "1500" binds index 0 to "1500" and index 1 to "Lung".
                objHRPSvc.CreateDatabaseParameter(2, out objDataParams);
                objDataParams[0].Value = p_strWinWidth;
                objDataParams[1].Value = p_strName;
                long lngEffectedNo = 0;
                // The affected-row count is discarded. An update that matches no rows is reported
                // only through the executor's return value.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngEffectedNo, objDataParams);
                
            }
            catch (Exception exp)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsDone = objLogger.LogError(exp);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }

        [AutoComplete()]
        public long m_lngDeleteWinWidth(string p_strName, string p_strHjalririaID)
        {
            // Removes every row with the given name; with a null name, no rows are matched under
            // SQL equality semantics.
            string strSQL = "delete from t_bse_pacs_winwidth where name_vchr=?";
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                IDataParameter[] objDataParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objDataParams);
                objDataParams[0].Value = p_strName;
                long lngEffectedNo = 0;
                // The result comes only from lngExecuteParameterSQL; lngEffectedNo is not
                // examined.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngEffectedNo, objDataParams);

            }
            catch (Exception exp)
            {
                clsLogText objLogger = new clsLogText();
                bool blnIsDone = objLogger.LogError(exp);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            return lngRes;
        }



        /// <summary>
        /// Runs the supplied SQL text as is through DoExcute and returns its result, or 0 if it
        /// throws.
        /// </summary>
        [AutoComplete()]
        public long m_lngUpdateTable(string strSQL)
        {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                // Both the try and the catch return, yet finally still runs, so the service is
                // disposed on every path.
                lngRes = objHRPSvc.DoExcute(strSQL);
                return lngRes;
            }
            catch (Exception exp)
            {
                new clsLogText().LogDetailError(exp, true);
                return lngRes;
            }
            finally
            {
                objHRPSvc.Dispose();
            }
        }

        [AutoComplete()]
        public long m_lngUpdateOrderImagePrintStatus(string p_strBookIDs, int p_intStatus, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objDataParams = null;
            // The parameter array is built before the try block, so failures at this point are not
            // logged by this method.
            objHRPSvc.CreateDatabaseParameter(2, out objDataParams);
            try
            {

                // The order ID is bound as one value in an equality test, so each call targets one
                // order. For example, "A,B" matches only an order whose ID is literally "A,B".
                string strSql = " update t_opr_pacs_booking_order  t set t.imageprinted_int = ? where t.order_id_chr = ?";
                                                                                                                                                   
                // Index 0 is the print status and index 1 is the order ID, following placeholder
                // order.
                objDataParams[0].Value = p_intStatus;
                objDataParams[1].Value = p_strBookIDs;


                long lngRecAffect = 0;
                lngRes=objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecAffect,objDataParams);
                return lngRes;

                }
            catch (Exception exp)
            {
                // Votes to abort the COM+ transaction. The exception is caught, so the method
                // still returns normally, and without this call the AutoComplete vote would be to
                // commit.
                ContextUtil.SetAbort();
                clsLogText objLog = new clsLogText();
                bool blnisDone = objLog.LogError(exp);
                return lngRes;
            }
            finally
            {
                objHRPSvc.Dispose();
            }
        }

         [AutoComplete()]
        public long m_lngAddNewImageData(string strImageUID, string reportid, string modality, string filepath, string hjalririaid)
        {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            long lngRes = 0;
            try
            {

                // STATUS_INT is fixed at 1 in the statement text, and the five parameters fill the
                // other listed columns in order.
                string strSQL = "insert into t_pacs_image_cloud(IMAGEUID_VCHR,REPORTID_VCHR,MODALITY_VCHR,FILENAME_VCHR,STATUS_INT,HJALRIRIAID_CHR) values(?,?,?,?,1,?)";
                IDataParameter[] objDataParams = null;
                long lngEffectedNo = 0;

                // The parameter count must equal the number of ? placeholders, which is five here.
                objHRPSvc.CreateDatabaseParameter(5, out objDataParams);
                objDataParams[0].Value = strImageUID;
                objDataParams[1].Value = reportid;
                objDataParams[2].Value = modality;
                objDataParams[3].Value = filepath;
                objDataParams[4].Value = hjalririaid;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngEffectedNo, objDataParams);
            }
            catch (Exception exp)
            {
                string ee = exp.Message;
                clsLogText objLogger = new clsLogText();
                bool blnIsDone = objLogger.LogError(exp);
            }
            finally
            {
                objHRPSvc.Dispose();
            }
            // Returns 0 if the insert threw, since the exception is only logged.
            return lngRes;
        }
    }
   
}
