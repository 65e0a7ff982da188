using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// 医嘱描述(医嘱用语)业务类：调用中间件 clsOrderdesc。
    /// 与本目录其它业务类相同：中间件异常时记日志并返回 0。
    /// </summary>
    public class clsDclOrderDesc : clsDomainController_Base
    {
        public clsDclOrderDesc()
            : base()
        { }

        /// <summary>
        /// 获得所有的描述
        /// </summary>
        public long GetAllOrderdesc(out clsOrderdescVO[] p_objOrderdescArr)
        {
            long m_lngRes = 0;
            p_objOrderdescArr = null;
            Inf_clsOrderdesc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsOrderdesc>();
                m_lngRes = svcObject.GetAllOrderdesc(this.objPrincipal, out p_objOrderdescArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsOrderdesc)操作异常，" + objEx.Message);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 新增一个描述
        /// </summary>
        public long InsertOrderdesc(clsOrderdescVO p_objRecord)
        {
            long m_lngRes = 0;
            Inf_clsOrderdesc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsOrderdesc>();
                m_lngRes = svcObject.InsertOrderdesc(this.objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsOrderdesc)操作异常，" + objEx.Message);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改一个描述
        /// </summary>
        public long UpdateOrderdesc(clsOrderdescVO p_objRecord)
        {
            long m_lngRes = 0;
            Inf_clsOrderdesc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsOrderdesc>();
                m_lngRes = svcObject.UpdateOrderdesc(this.objPrincipal, p_objRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsOrderdesc)操作异常，" + objEx.Message);
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除一个描述
        /// </summary>
        public long DeleteDesc(string p_strOperator, string p_strRecordID)
        {
            long m_lngRes = 0;
            Inf_clsOrderdesc svcObject = null;
            try
            {
                svcObject = clsServiceProxyFactory.Create<Inf_clsOrderdesc>();
                m_lngRes = svcObject.DeleteDesc(this.objPrincipal, p_strOperator, p_strRecordID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsOrderdesc)操作异常，" + objEx.Message);
            }
            return m_lngRes;
        }
    }
}
