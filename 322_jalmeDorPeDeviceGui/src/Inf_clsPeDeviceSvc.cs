using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// 体检仪器采集服务: 仪器采集参数的增删改查, 结果文档的保存与绑定体检人。
    /// clsDomainController_PeDeviceSvc 经 clsServiceProxyFactory 调用。
    /// </summary>
    [ComImport("Pe.Device.Svc.dll", "jalmeDor.Pe.Device.Svc.clsPeDeviceSvc")]
    public interface Inf_clsPeDeviceSvc
    {
        long m_lngSaveDeviceInfo(ref clsPeDeviceInfoVo p_clsDviceInfo);
        long m_lngQueryyAllDeviceInfos(string p_strHjalririaId, out DataTable p_dtbDeviceInfos);
        long m_lngModifyDeviceInfos(clsPeDeviceInfoVo p_clsDviceInfo);
        long m_lngDeleteDeviceInfos(string p_strHjalririaId, string p_strInfoId, string p_strEmpId);
        long m_lngSaveResultDocument(ref clsPeResultDocument p_objResultDocument);
        long m_lngQuerryPatientInfo(string p_strInfo, string p_strHjalririaId, out DataTable p_datResult);
        long m_lngBingdingPatient(string p_strId, string p_strTestID, string p_strHjalririaId);
        long m_lngHavedDeviceInfos(string p_strFtpIp, int p_intFtpPort, string p_strFileType, string p_strHjalririaId, out bool p_isHaved);
        long m_lngHavedDeviceInfos(clsPeDeviceInfoVo p_clsDviceInfo, out bool p_isHaved);
        long m_lngGetResultDocumentId(out string p_strId);
    }

    /// <summary>
    /// 体检结果文档查询服务: 已上传的文档及其图片。
    /// </summary>
    [ComImport("Pe.Device.Svc.dll", "jalmeDor.Pe.Device.Svc.clsPeDocmentSvc")]
    public interface Inf_clsPeDocmentSvc
    {
        long m_lngQueryyDocmentInfos(string p_strTimeStart, string p_strTimeEnd, int p_intStauts, string p_strDeviceId, string p_strReNo, string p_strReName, string p_strDeviceType, string p_strHjalririaId, out DataTable p_dtbDocmentInfos);
        long m_lngQueryyImageInfos(string p_strId, string p_strHjalririaId, out DataTable p_dtbImageInfos);
    }
}
