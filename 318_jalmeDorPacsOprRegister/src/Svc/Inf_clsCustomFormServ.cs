using System;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pacs.Opr.Register.Svc
{
    /// <summary>
    /// 自定义表单同步信息中间件接口(Pub.CustomForm.Svc): 登记界面按日期取待同步的申请单
    /// </summary>
    [ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsCustomFormServ")]
    public interface Inf_clsCustomFormServ
    {
        long m_lngGetAllSyncInfoByDate(DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out jalmeDor.Pacs.ValueObject.clsCustom_SyncInfo[] p_objSyncInfoArr, string hjalririaid_chr);
    }
}
