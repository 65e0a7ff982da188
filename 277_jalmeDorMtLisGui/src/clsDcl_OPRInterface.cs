using System;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Mt.Lis.Gui
{
    /// <summary>
    /// 条码打印接口的领域层: 查询申请单、样本类型, 回写条码打印标志 (调用 Mt.Lis.Svc.dll)
    /// </summary>
    class clsDcl_OPRInterface : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 根据发票号查询申请单ID
        /// </summary>
        public long m_lngGetApplIDByInvoiceNo(string p_strInvoiceNo, out string[] p_strSampleIDArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLisInterfaceQuery_Serv>().m_lngGetApplIDByInvoiceNo(p_strInvoiceNo, out p_strSampleIDArr);
        }

        /// <summary>
        /// 根据体检号查询申请单ID
        /// </summary>
        public long m_lngQuerApplicationIDByRegNO(string p_strRegNO, out string[] p_strApplicationIDArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLisInterfaceQuery_Serv>().m_lngQuerApplicationIDByRegNO(p_strRegNO, out p_strApplicationIDArr);
        }

        /// <summary>
        /// 查询申请单的样本类型
        /// </summary>
        public long m_lngGetApplicationSampleType(string[] p_strApplIDArr, out clsApplSampleType_VO[] p_objApplSampleTypeArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLisInterfaceQuery_Serv>().m_lngGetApplicationSampleType(p_strApplIDArr, out p_objApplSampleTypeArr);
        }

        /// <summary>
        /// 设置申请单的条码已打印标志
        /// </summary>
        public long m_lngUpdateBarcodePrint(string p_strApplicationID)
        {
            return clsServiceProxyFactory.Create<Inf_clsLisInterface_Serv>().m_lngUpdateBarcodePrint(objPrincipal, p_strApplicationID);
        }
    }
}
