/*
 * Forwards GUI requests to two middleware services, one for health-code patient binding and system
 * configuration and one for terminal registration. Each method creates a new proxy through
 * clsServiceProxyFactory and passes its arguments plus the global m_strHJALRIRIAID_CHR value. It
 * then returns the service's long result code. Exceptions never reach the caller: they are logged
 * through clsLogText and the method returns 0, with any out parameter left at its preset null or
 * empty value. No proxy or other state is kept on the instance between calls.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// 服务访问工厂类
    /// </summary>
    public class clsDcl_Common : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// 绑定自助码与病人信息
        /// </summary>
        /// <returns>
        /// long 		（-1 错误）（0 丢失连接）（大于 0表示成功）
        /// </returns>
        /// <param name='patientID'>
        /// 患者ID
        /// </param>
        /// <param name='erhcCardno'>
        /// 电子健康卡号
        /// </param>
        /// <param name='empi'>
        /// empi
        /// </param>
        /// <param name='qrcode'>
        /// 自助码
        /// </param>
        public long BindPatientQRCode(string patientID,string erhcCardno,string empi,string qrcode)
        {
            // flag starts at 0, so a failed proxy creation or call returns 0, the same code the
            // summary gives for a lost connection.
            long flag = 0;
            Inf_clsSvc_ElecHealthCode_Update svcUpdate = null;

            try
            {
                // A new proxy is created for each call; none is cached on the instance.
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ElecHealthCode_Update>();
                
                // The global m_strHJALRIRIAID_CHR value goes last here, after the four binding
                // values.
                flag = svcUpdate.BindPatientQRCode(patientID,erhcCardno, empi, qrcode,Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // Errors are only logged; the caller learns of the failure only through the 0
                // return.
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.BindPatientQRCode操作异常，"+ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    // This clears the local reference only; nothing is closed or disposed here.
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// 根据电子健康卡号查询病人信息
        /// </summary>
        /// <returns>
        /// long 		（0 丢失连接）（-1 操作异常）（-10002 自助码未绑定）（>0操作成功）
        /// </returns>
        /// <param name='erhcCardNo'>
        /// 电子健康卡号
        /// </param>
        /// <param name='data'>
        /// 病人信息
        /// </param>
        public long GetPatientInfo(string erhcCardNo, out DataTable data)
        {
            // Out parameters must be assigned on every path, including the catch path, so data
            // starts as null and stays null if the call throws.
            data = null;
            long flag = 0;
            Inf_clsSvc_ElecHealthCode_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ElecHealthCode_Update>();
                
                // Here the global id goes between the card number and the out table; each service
                // method takes it in its own position, so new calls must follow the interface's
                // order.
                flag = svcUpdate.GetPatientInfo(erhcCardNo, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out data);
                
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.GetPatientInfo操作异常，"+ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// 保存系统配置表信息
        /// </summary>
        /// <returns>
        /// long 		（0 丢失连接）（-1 操作异常）（>0操作成功）
        /// </returns>
        /// <param name='strType'>
        /// 标识
        /// </param>
        /// <param name='dtConfig'>
        /// Datatable
        /// </param>
        public long SaveSysConfigData(string strType, DataTable dtConfig)
        {
            long flag = 0;
            Inf_clsSvc_ElecHealthCode_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ElecHealthCode_Update>();
                
                // The global id sits between strType and the configuration table.
                flag = svcUpdate.SaveSysConfigData(strType, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,dtConfig);
                
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.SaveSysConfigData操作异常，"+ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// 查询系统配置信息
        /// </summary>
        /// <returns>
        /// long 		（0 丢失连接）（-1 操作异常）（>0操作成功）
        /// </returns>
        /// <param name='strType'>
        /// 标识
        /// </param>
        /// <param name='dtData'>
        /// 配置信息
        /// </param>
        public long QuerySysConfig(string strType, out DataTable dtData)
        {
            // dtData is null on failure, so callers should check the flag before reading it.
            dtData = null;
            long flag = 0;
            Inf_clsSvc_ElecHealthCode_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ElecHealthCode_Update>();

                flag = svcUpdate.QuerySysConfig(strType, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtData);
                
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.QuerySysConfig操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// 保存终端机器信息
        /// </summary>
        /// <param name="terminal"></param>
        /// <returns></returns>
        public long SaveTerminalRegisteredInfo(DataTable terminal)
        {
            long flag = 0;
            // Terminal methods use Inf_clsSvc_TerminalRegiter_Update with the same create, call
            // and log pattern.
            Inf_clsSvc_TerminalRegiter_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_TerminalRegiter_Update>();

                // The global id comes first here, before the terminal table.
                flag = svcUpdate.SaveTerminalRegisteredInfo(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,terminal);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.SaveTerminalRegisteredInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// 修改终端机器信息
        /// </summary>
        /// <param name="terminal"></param>
        /// <returns></returns>
        public long ModifyTerminalRegisteredInfo(string orgTerminalCode, DataTable terminal)
        {
            long flag = 0;
            Inf_clsSvc_TerminalRegiter_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_TerminalRegiter_Update>();

                // orgTerminalCode comes before the global id, followed by the new terminal data.
                flag = svcUpdate.ModifyTerminalRegisteredInfo(orgTerminalCode, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, terminal);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.ModifyTerminalRegisteredInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// 查询终端机器信息
        /// </summary>
        /// <param name="terminal"></param>
        /// <returns></returns>
        public long QueryTerminalRegisteredInfo(out DataTable terminal)
        {
            // terminal stays null when proxy creation or the call throws.
            terminal = null;
            long flag = 0;
            Inf_clsSvc_TerminalRegiter_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_TerminalRegiter_Update>();

                flag = svcUpdate.QueryTerminalRegisteredInfo(Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out terminal);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.QueryTerminalRegisteredInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        /// <summary>
        /// This returns the service's code, with terminalcode and deptCode as the service's
        /// QueryMachineCodeByName gives them for name.
        /// </summary>
        public long QueryMachineCodeByName(string name, out string terminalcode, out string deptCode)
        {
            // Both out strings start empty, so a failed call yields empty codes and flag 0.
            terminalcode = string.Empty;
            deptCode = string.Empty;
            long flag = 0;
            Inf_clsSvc_TerminalRegiter_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_TerminalRegiter_Update>();

                // name and the global id go first, and the two out values last.
                flag = svcUpdate.QueryMachineCodeByName(name, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out terminalcode, out deptCode);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.QueryMachineCodeByName操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        public long SaveMachineCodeByTerminalCode(string mac, string terminalCode)
        {
            long flag = 0;
            Inf_clsSvc_TerminalRegiter_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_TerminalRegiter_Update>();

                // The MAC and terminal code come first, and the global id last.
                flag = svcUpdate.SaveMachineCodeByTerminalCode(mac, terminalCode, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.SaveMachineCodeByTerminalCode操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }

        public long DeleteTerminalRegisteredInfo(string terminalCode)
        {
            long flag = 0;
            Inf_clsSvc_TerminalRegiter_Update svcUpdate = null;

            try
            {
                svcUpdate = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_TerminalRegiter_Update>();

                // The terminal code comes first, and the global id last.
                flag = svcUpdate.DeleteTerminalRegisteredInfo(terminalCode, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsSvc_ElecHealthCode_Update.DeleteTerminalRegisteredInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }

            return flag;
        }
    }
}
