/*
 * Records an outgoing message in the t_mid_msg table, but only when setting 1204 is switched on
 * for the given ID. The method looks up that setting's status first. If the status is "1", it
 * inserts the message type, operation type and value with a sequence key and the database time.
 * The table service is created per call and disposed afterwards. On failure the exception is
 * logged and -1 is returned.
 */
using System;
using System.Linq;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.MessageSender.Utility
{
    public class clsAppointmentMessageSender 
    {
        /// <summary>
        /// 消息操作类型
        /// </summary>
        public enum jalmeDorMessageType
        {
            /// <summary>
            /// 登记(新建病人)
            /// </summary>
            SelfRegister = 1,
            /// <summary>
            /// 病人资料修改
            /// </summary>
            PersonModify = 5
        }

        public long m_lngAddMessage(string p_strMsgType, int p_intOpType, string p_strMsgValue, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowcount = -1;
            String strSQL = String.Empty;
            clsHRPTableService objHRPServ = null;
            IDataParameter[] prmDist = null;

            try
            {
                objHRPServ = new clsHRPTableService();

                // A null ID becomes an empty string, and single quotes are doubled so the ID stays
                // a literal inside the quoted SQL.
                strSQL = "select t.setstatus_int from t_sys_setting t where t.setid_chr = '1204' and hjalririaid_chr = '" + (p_strHjalririaID ?? String.Empty).Replace("'", "''") + "'";
                DataTable objDT = null;
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref objDT);
                // When the setting row is absent or its status is not "1", nothing is inserted and
                // the lookup's return code is passed back.
                if (objDT != null && objDT.Rows.Count > 0)
                {
                    if (objDT.Rows[0]["setstatus_int"].ToString().Trim() == "1")
                    {
                        // The three placeholders take the parameters in the order they are filled
                        // below.
                        strSQL = "insert into t_mid_msg values(seq_mid_msg.nextval, ?, ?, ?, sysdate)";
                        objHRPServ.CreateDatabaseParameter(3, ref prmDist);
                        prmDist[0].Value = p_strMsgType;
                        prmDist[1].Value = p_intOpType;
                        prmDist[2].Value = p_strMsgValue;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowcount, prmDist);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogService = new clsLogText();
                objLogService.LogError(ex); objLogService = null;
                // A result of -1 lets callers tell an exception apart from the service's own
                // codes.
                lngRes = -1;
            }
            finally
            {
                // The service is disposed even after an exception.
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
