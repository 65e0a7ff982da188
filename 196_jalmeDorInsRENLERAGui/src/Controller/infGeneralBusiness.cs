using System.Data;

namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    /// <summary>
    /// 构建每个Section数据的委托
    /// </summary>
    public delegate DataTable d_mtdBodyConstruct();

    /// <summary>
    /// 通用接口类
    /// </summary>
    public interface infGeneralBusiness
    {
        #region 住院对象
        /// <summary>
        /// 形成住院登记数据集
        /// </summary>
        DataTable m_dtbInhjalririaReg();

        /// <summary>
        /// 形成住院登记更改状态数据集
        /// </summary>
        DataTable m_dtbInhjalririaRegChange();

        /// <summary>
        /// 住院医嘱管理基础及明细数据集
        /// </summary>
        /// <param name="dtbBihOrderBaseInfo">住院医嘱管理基础数据集</param>
        /// <param name="p_dtbOrderDetailInfo">住院医嘱管理明细数据集</param>
        /// <param name="stcModule">操作类型</param>
        DataTable m_dtbBihOrderManage(ref DataTable dtbBihOrderBaseInfo,
            ref DataTable p_dtbOrderDetailInfo, GeneralModule.InPatient.Order stcModule);

        /// <summary>
        /// 形成住院每日清单数据集
        /// </summary>
        DataTable m_dtbDailyInfo(string strupload);

        /// <summary>
        /// 医嘱诊断数据集
        /// </summary>
        DataTable m_dtbDiagnoseInfo();

        #endregion 住院对象

        #region 门诊对象
        /// <summary>
        /// 门诊病历表的基础数据集
        /// </summary>
        DataTable m_dtbOpdPatientInfo();

        #endregion 门诊对象
    }
}
