using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using System.Data;
/// <summary>
/// 服务接口
/// </summary>
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 服务接口
    /// （门诊诊疗费收费报表）
    /// </summary>
    [ComImport(@"Opd.Charge.Rpt.Svc.dll", @"jalmeDor.Opd.Charge.Rpt.Svc.clsDepositReportSvc")]
    public interface Inf_clsDepositReportSvc
    {
        #region 在服务端Oracle查询---------------服务接口
        /// <summary>
        /// 获得门诊诊疗费服务端数据
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtPayType">付款方式</param>
        /// <returns>0:执行成功</returns>
        long m_lngGetPayType(string p_strHjalririaID,out DataTable p_dtPayType);

        #endregion
    }
}
