/*
 * Gives the instrument screens access to the device and document services: device configuration,
 * duplicate FTP checks, result-document saving, id generation and patient binding go to
 * Inf_clsPeDeviceSvc, while document and image queries go to Inf_clsPeDocmentSvc. Each session
 * lookup runs inside a method's try block, so a missing global hjalriria or employee shows up as
 * the same logged -1 as a failed service call. Callers should test the return code before trusting
 * out values, because on failure those keep their preset values.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// Each call creates a service proxy and stamps hjalriria or employee ids from the global
    /// session. An exception is logged and returned as -1, and out parameters are preset so callers
    /// still see defined values.
    /// </summary>
    public class clsDomainController_PeDeviceSvc:jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获得机构
        /// </summary>
        /// <returns></returns>
        private string getHjalririaId()
        {
            // Read from the global session, so a hjalriria must be set before any call in this
            // class.
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }

        /// <summary>
        /// 获得用户
        /// </summary>
        /// <returns></returns>
        private string getEmpId()
        {
            // Read from the global employee session; used as the creator on save and as the
            // modifier on update and delete.
            return clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// 保存仪器采集参数
        /// </summary>
        public long m_lngSaveDeviceInfo(ref jalmeDor.Pe.ValueObject.clsPeDeviceInfoVo p_clsDviceInfo)
        {
            try
            {
                // Hjalriria and creator are overwritten whatever the caller supplied.
                p_clsDviceInfo.m_strhjalririaId = this.getHjalririaId();
                p_clsDviceInfo.m_strCreatorId = this.getEmpId();
                // Passing by ref lets the service hand back a changed object to the caller.
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngSaveDeviceInfo(ref p_clsDviceInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                // -1 is the only failure code produced here; any other value comes from the
                // service as is.
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 查询仪器列表
        /// </summary>
        /// <param name="p_dtbDeviceInfos"></param>
        /// <returns></returns>
        public long m_lngQueryyAllDeviceInfos(out DataTable p_dtbDeviceInfos)
        {
            // LoadbaseInfo relies on this null to show its no-device message when the query fails.
            p_dtbDeviceInfos = null;
            try
            {
                string p_strHjalririaId = this.getHjalririaId();
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngQueryyAllDeviceInfos(p_strHjalririaId,out p_dtbDeviceInfos);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 修改仪器采集信息
        /// </summary>
        /// <param name="p_clsDviceInfo"></param>
        /// <returns></returns>
        public long m_lngModifyDeviceInfos(jalmeDor.Pe.ValueObject.clsPeDeviceInfoVo p_clsDviceInfo)
        {
            try
            {
                p_clsDviceInfo.m_strhjalririaId = this.getHjalririaId();
                // An update records the current employee as the modifier and leaves the creator id
                // as it was.
                p_clsDviceInfo.m_strModifyId = this.getEmpId();
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngModifyDeviceInfos(p_clsDviceInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 删除仪器采集
        /// </summary>
        /// <param name="p_strInfoId"></param>
        /// <returns></returns>
        public long m_lngDeleteDeviceInfos(string p_strInfoId)
        {
            try
            {
                // Hjalriria and employee ids are passed explicitly along with the record id.
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngDeleteDeviceInfos(this.getHjalririaId(), p_strInfoId, this.getEmpId());
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 保存体检结果文档
        /// </summary>
        /// <param name="p_objResultDocument"></param>
        /// <returns></returns>
        public long m_lngSaveResultDocument(ref jalmeDor.Pe.ValueObject.clsPeResultDocument p_objResultDocument)
        {
            try
            {
                // Hjalriria and creator ids are overwritten before saving, and the result comes
                // back through ref.
                p_objResultDocument.m_strHjalririaid = this.getHjalririaId();
                p_objResultDocument.m_strCreatorid = this.getEmpId();

                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngSaveResultDocument(ref p_objResultDocument);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 查询病人信息
        /// </summary>
        /// <param name="p_strInfo"></param>
        /// <param name="p_datResult"></param>
        /// <returns></returns>
        public long m_lngQuerryPatientInfo(string p_strInfo, out DataTable p_datResult)
        {
            p_datResult = null;
            try
            {
                // The text is wrapped in % on both sides, so "Li" is sent as "%Li%"; a null input
                // becomes "%%" because string concatenation treats null as empty.
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngQuerryPatientInfo("%" + p_strInfo + "%", getHjalririaId(), out p_datResult); ;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 绑定体检结果
        /// </summary>
        /// <param name="p_strId"></param>
        /// <param name="p_strTestID"></param>
        /// <returns></returns>
        public long m_lngBingdingPatient(string p_strId, string p_strTestID)
        {
            try
            {
                // Links the result document to a test id under the current hjalriria.
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngBingdingPatient(p_strId, p_strTestID, getHjalririaId());
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 查询FTP配置是否已经存在
        /// </summary>
        /// <param name="p_strFtpIp"></param>
        /// <param name="p_intFtpPort"></param>
        /// <param name="p_strFileType"></param>
        /// <param name="p_isHaved"></param>
        /// <returns></returns>
        public long m_lngHavedDeviceInfos(string p_strFtpIp, int p_intFtpPort, string p_strFileType, out bool p_isHaved)
        {
            // Preset to false, so a failed call reads as not existing unless the -1 is checked.
            p_isHaved = false;
            try
            {
                // Checks by FTP address, port and file type; the overload below takes the same
                // check from a whole device object.
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngHavedDeviceInfos(p_strFtpIp, p_intFtpPort, p_strFileType, this.getHjalririaId(), out p_isHaved);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 查询FTP配置是否已经存在
        /// </summary>
        /// <param name="p_clsDviceInfo"></param>
        /// <param name="p_isHaved"></param>
        /// <returns></returns>
        public long m_lngHavedDeviceInfos(jalmeDor.Pe.ValueObject.clsPeDeviceInfoVo p_clsDviceInfo, out bool p_isHaved)
        {
            p_isHaved = false;

            try
            {
                // This changes the caller's object, whose hjalriria id stays set after the call.
                p_clsDviceInfo.m_strhjalririaId = this.getHjalririaId();
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngHavedDeviceInfos(p_clsDviceInfo, out p_isHaved);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 获得主键ID
        /// </summary>
        /// <param name="p_strId"></param>
        /// <returns></returns>
        public long m_lngGetResultDocumentId(out string p_strId)
        {
            // Stays empty when the call fails, so an empty id together with -1 means no key was
            // issued.
            p_strId = string.Empty;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsPeDeviceSvc>().m_lngGetResultDocumentId(out p_strId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 查询已经上传的文档
        /// </summary>
        /// <param name="p_dtbDocmentInfos"></param>
        /// <returns></returns>
        public long m_lngQueryyDocmentInfos(string p_strTimeStart,string p_strTimeEnd,int p_intStauts,string p_strDeviceId, string p_strReNo, string p_strReName, string p_strDeviceType, out DataTable p_dtbDocmentInfos)
        {
            // Null when the call fails; the query itself is handled by the document service rather
            // than the device service.
            p_dtbDocmentInfos = null;
            try
            {
                string p_strHjalririaId = this.getHjalririaId();
                return clsServiceProxyFactory.Create<Inf_clsPeDocmentSvc>().m_lngQueryyDocmentInfos(p_strTimeStart, p_strTimeEnd, p_intStauts, p_strDeviceId, p_strReNo, p_strReName, p_strDeviceType, p_strHjalririaId, out p_dtbDocmentInfos);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 查询单个文档的所有上传图片
        /// </summary>
        /// <param name="p_strId"></param>
        /// <param name="p_dtbImageInfos"></param>
        /// <returns></returns>
        public long m_lngQueryyImageInfos(string p_strId, out DataTable p_dtbImageInfos)
        {
            p_dtbImageInfos = null;
            try
            {
                string p_strHjalririaId = this.getHjalririaId();
                // Images are looked up by document id, limited to the current hjalriria.
                return clsServiceProxyFactory.Create<Inf_clsPeDocmentSvc>().m_lngQueryyImageInfos(p_strId, p_strHjalririaId, out p_dtbImageInfos);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return -1;
            }
            finally
            {
            }
        }
    }
}
