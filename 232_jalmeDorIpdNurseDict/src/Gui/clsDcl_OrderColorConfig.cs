/*
 * Passes order-colour settings and high-risk type entries between the nurse dictionary screens and
 * the remote nurse dictionary services. Each method builds a fresh service proxy from
 * clsServiceProxyFactory, forwards its arguments together with the inherited objPrincipal and the
 * current hjalriria ID, and returns the service's long result unchanged. Reads and the colour save
 * go through the non-transaction service, while saving, editing and deleting high-risk types go
 * through the transaction service. No state is kept between calls, so the methods can be called in
 * any order.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Nurse.Dict.Svc;



namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    public class clsDcl_OrderColorConfig:clsDomainController_Base
    {
        public long m_lngConfigOrderColor(clsOrderColorSetVO p_objOrderColorVO)
        {
            // The -1 start value is always replaced by the service's return value, so it is never
            // returned as is.
            long lngRes = -1;
            Inf_clsNurseDictNoTransaction_SVC clsNurseDictNoTransaction_SVC =
                clsServiceProxyFactory.Create<Inf_clsNurseDictNoTransaction_SVC>();
            // The current hjalriria's ID is passed on every call, so colour settings are read and
            // saved per hjalriria.
            lngRes = clsNurseDictNoTransaction_SVC.m_lngConfigOrderColor(objPrincipal, p_objOrderColorVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Clearing the local only drops this method's reference to the proxy; the high-risk
            // methods just let their local go out of scope.
            clsNurseDictNoTransaction_SVC = null;
            return lngRes;
        }

        public long m_lngGetOrderColorConfig(out clsOrderColorSetVO[] p_objColorResultArr)
        {
            long lngRes = -1;
            Inf_clsNurseDictNoTransaction_SVC clsNurseDictNoTransaction_SVC =
                clsServiceProxyFactory.Create<Inf_clsNurseDictNoTransaction_SVC>();
            // The out array is filled by the service call itself; this method does not check it
            // for null or length before returning.
            lngRes = clsNurseDictNoTransaction_SVC.m_lngGetOrderColorConfig(objPrincipal,out p_objColorResultArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            clsNurseDictNoTransaction_SVC = null;
            return lngRes;
        }

        /// <summary>
        /// 获取高危因素类型
        /// </summary>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetHighrisktype(out DataTable dtbResult)
        {
            // High-risk types come back as a DataTable limited to the current hjalriria.
            long lngRes = -1;
            Inf_clsNurseDictNoTransaction_SVC clsNurseDictNoTransaction_SVC = clsServiceProxyFactory.Create<Inf_clsNurseDictNoTransaction_SVC>();
            // dtbResult is assigned only by the service call, so the caller gets whatever table
            // the service produced.
            lngRes = clsNurseDictNoTransaction_SVC.m_lngGetHighrisktype(objPrincipal, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
            return lngRes;        
        }

        public long m_lngSaveHighrisktype(string p_strTypeInfor)
        {
            long lngRes = -1;
            // The type text is sent as one string; this method does not check, trim or split it
            // before sending.
            Inf_clsNurseDictTransaction_SVC clsNurseDictTransaction_SVC = clsServiceProxyFactory.Create<Inf_clsNurseDictTransaction_SVC>();
            lngRes = clsNurseDictTransaction_SVC.m_lngSaveHighrisktype(objPrincipal,p_strTypeInfor, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
            return lngRes;
        }

        /// <summary>
        /// The entry with the given ID gets the new type text, within the current hjalriria.
        /// </summary>
        public long m_lngEditHighrisktype(int p_intId, string p_strTypeInfor)
        {
            long lngRes = -1;
            // Like save and delete, this goes through the transaction service rather than the
            // non-transaction one used for reads.
            Inf_clsNurseDictTransaction_SVC clsNurseDictTransaction_SVC = clsServiceProxyFactory.Create<Inf_clsNurseDictTransaction_SVC>();
            lngRes = clsNurseDictTransaction_SVC.m_lngEditHighrisktype(objPrincipal,p_intId,p_strTypeInfor, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
            return lngRes;
        }

        /// <summary>
        /// Deletion is by numeric ID within the current hjalriria.
        /// </summary>
        public long m_lngDeleteHighrisktype(int p_intId)
        {
            long lngRes = -1;
            Inf_clsNurseDictTransaction_SVC clsNurseDictTransaction_SVC = clsServiceProxyFactory.Create<Inf_clsNurseDictTransaction_SVC>();
            lngRes = clsNurseDictTransaction_SVC.m_lngDeleteHighrisktype(objPrincipal,p_intId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);            
            return lngRes;
        }
    }
}
