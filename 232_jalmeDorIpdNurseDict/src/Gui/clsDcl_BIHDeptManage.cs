/*
 * Forwards department queries and configured-department changes to the nurse dictionary services.
 * Reads go through an Inf_clsNurseDictNoTransaction_SVC proxy and writes through an
 * Inf_clsNurseDictTransaction_SVC proxy, each created fresh for every call. These methods have no
 * try/catch, so an exception from creating the proxy or from the service call reaches the caller
 * directly. The out arrays are assigned only by the service.
 */
using System.IO;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    /// <summary>
    /// Class clsDcl_BIHDeptManage
    /// </summary>
    internal class clsDcl_BIHDeptManage : jalmeDor.Base.Gui.clsDomainController_Base
    {

        public long m_lngGetSysDeptInfo(out clsSysDeptInfo[] p_objSysDeptArr)
        {
            Ipd.Nurse.Dict.Svc.Inf_clsNurseDictNoTransaction_SVC clsNurseDictNoTransaction = (Ipd.Nurse.Dict.Svc.Inf_clsNurseDictNoTransaction_SVC)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseDictNoTransaction_SVC>();

            long lngRes = clsNurseDictNoTransaction.m_lngGetSysDeptInfo(this.objPrincipal, out p_objSysDeptArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        public long m_lngGetConfigDeptTree(out clsConfigDeptInfo[] p_objConfigDeptInfoArr)
        {
            Ipd.Nurse.Dict.Svc.Inf_clsNurseDictNoTransaction_SVC clsNurseDictNoTransaction = (Ipd.Nurse.Dict.Svc.Inf_clsNurseDictNoTransaction_SVC)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseDictNoTransaction_SVC>();

            long lngRes = clsNurseDictNoTransaction.m_lngGetConfigDeptTree(this.objPrincipal, out p_objConfigDeptInfoArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// p_intUpdateFlags is passed through unchanged; its meaning is decided entirely by the
        /// transaction service.
        /// </summary>
        public long m_lngAddConfigDeptInfo(clsConfigDeptInfo p_objConfigDeptInfo, int p_intUpdateFlags)
        {
            Ipd.Nurse.Dict.Svc.Inf_clsNurseDictTransaction_SVC clsNurseDictTransaction = (Ipd.Nurse.Dict.Svc.Inf_clsNurseDictTransaction_SVC)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseDictTransaction_SVC>();

            long lngRes = clsNurseDictTransaction.m_lngAddConfigDeptInfo(this.objPrincipal, p_objConfigDeptInfo, p_intUpdateFlags, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// Removes the configured department entry identified by p_strSeq and returns the service's
        /// code as is.
        /// </summary>
        public long m_lngDelConfigDeptInfo(string p_strSeq)
        {
            Ipd.Nurse.Dict.Svc.Inf_clsNurseDictTransaction_SVC clsNurseDictTransaction = (Ipd.Nurse.Dict.Svc.Inf_clsNurseDictTransaction_SVC)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Nurse.Dict.Svc.Inf_clsNurseDictTransaction_SVC>();

            long lngRes = clsNurseDictTransaction.m_lngDelConfigDeptInfo(this.objPrincipal, p_strSeq, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
    }
}
