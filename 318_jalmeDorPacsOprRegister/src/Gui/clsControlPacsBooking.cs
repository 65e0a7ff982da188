using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Opr.Register.Svc;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 类名：clsControlPacsBooking
    /// 功能：检查登记(frmEnregister)的控制类, 业务调用交给 clsDomainControlPacsBooking
    /// </summary>
    public class clsControlPacsBooking : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 领域控制类
        /// </summary>
        internal clsDomainControlPacsBooking m_objDomain = new clsDomainControlPacsBooking();

        /// <summary>
        /// 取时间段内的待同步申请单(自定义表单同步信息)
        /// </summary>
        public long m_mthGetWaitList(DateTime p_dtmBegin, DateTime p_dtmEnd, out clsCustom_SyncInfo[] p_objSyncInfoArr)
        {
            p_objSyncInfoArr = new clsCustom_SyncInfo[0];
            Inf_clsCustomFormServ objSvc = clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
            long lngRes = objSvc.m_lngGetAllSyncInfoByDate(p_dtmBegin, p_dtmEnd, out p_objSyncInfoArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (p_objSyncInfoArr == null)
            {
                p_objSyncInfoArr = new clsCustom_SyncInfo[0];
            }
            return lngRes;
        }

        /// <summary>
        /// 删除工作清单项(worklist)
        /// </summary>
        public long m_mthDeleteWorkItem(string p_strScheprostepId)
        {
            Inf_clsPacsBookingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            return objSvc.m_lngDeleteWorkItem(p_strScheprostepId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 按检查类别名称取机房(设备)信息
        /// </summary>
        public long m_lngGetMachinesInfo(string p_strCategoryName, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            return objSvc.m_lngGetMachinesInfoByCategoryName(p_strCategoryName, p_strHjalririaID, out p_dtbResult);
        }
    }
}
