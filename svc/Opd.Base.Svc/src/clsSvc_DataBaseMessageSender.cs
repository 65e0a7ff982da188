using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Base.Svc
{
    /// <summary>
    /// 业务层：数据库消息发送(病人信息同步消息写入消息表t_mid_msg,由消息转发程序读取)
    /// 调用者: Opd.Register.Svc(clsPatientSvc/clsHealthCardSvc/clsRegisterSvc), Opd.Base.Gui(Inf_clsSvc_DataBaseMessageSender)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_DataBaseMessageSender : clsMiddleTierBase
    {
        /// <summary>
        /// 病人信息操作类型
        /// </summary>
        public enum m_enmPatientInfoOperatorCode
        {
            /// <summary>
            /// 新增病人
            /// </summary>
            AddPatient = 1,
            /// <summary>
            /// 修改病人
            /// </summary>
            SetPatient = 2
        }

        public clsSvc_DataBaseMessageSender()
            : base()
        {
            this.strObjectName = "clsSvc_DataBaseMessageSender";
        }

        /// <summary>
        /// 添加同步消息
        /// </summary>
        /// <param name="p_strMsgType">消息类型(操作站点)</param>
        /// <param name="p_intOpType">操作类型</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strMsgValue">消息值(病人ID等)</param>
        /// <returns>大于0成功,-1失败</returns>
        [AutoComplete]
        public long AddMsg_SynchroTransmitter(string p_strMsgType, int p_intOpType, string p_strHjalririaID, string p_strMsgValue)
        {
            long lngRes = 0;
            long lngRowcount = -1;
            clsHRPTableService objHRPServ = null;
            IDataParameter[] prmDist = null;

            try
            {
                objHRPServ = new clsHRPTableService();
                string strSQL = "insert into t_mid_msg values(seq_mid_msg.nextval, ?, ?, ?, sysdate)";
                objHRPServ.CreateDatabaseParameter(3, ref prmDist);
                prmDist[0].Value = p_strMsgType;
                prmDist[1].Value = p_intOpType;
                prmDist[2].Value = p_strMsgValue;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngRowcount, prmDist);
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
