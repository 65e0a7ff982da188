using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// 电子健康卡（自助码绑定、系统参数）中间件接口
    /// </summary>
    [ComImport("Valrilor.ElecHealthCode.Svc.dll", "jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_ElecHealthCode_Update")]
    public interface Inf_clsSvc_ElecHealthCode_Update
    {
        long BindPatientQRCode(string patientID, string erhcCardno, string empi, string qrcode, string hjalririaID);
        long GetPatientInfo(string erhcCardNo, string hjalririaID, out DataTable data);
        long SaveSysConfigData(string strType, string hjalririaID, DataTable dtConfig);
        long QuerySysConfig(string strType, string hjalririaID, out DataTable dtData);
    }

    /// <summary>
    /// 电子健康卡终端注册中间件接口
    /// </summary>
    [ComImport("Valrilor.ElecHealthCode.Svc.dll", "jalmeDor.Valrilor.ElecHealthCode.Svc.clsSvc_TerminalRegiter_Update")]
    public interface Inf_clsSvc_TerminalRegiter_Update
    {
        long SaveTerminalRegisteredInfo(string hjalririaID, DataTable terminal);
        long ModifyTerminalRegisteredInfo(string orgTerminalCode, string hjalririaID, DataTable terminal);
        long QueryTerminalRegisteredInfo(string hjalririaID, out DataTable terminal);
        long QueryMachineCodeByName(string name, string hjalririaID, out string terminalcode, out string deptCode);
        long SaveMachineCodeByTerminalCode(string mac, string terminalCode, string hjalririaID);
        long DeleteTerminalRegisteredInfo(string terminalCode, string hjalririaID);
    }
}
