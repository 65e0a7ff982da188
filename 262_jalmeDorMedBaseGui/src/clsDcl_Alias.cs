/*
 * Passes alias-maintenance calls from the GUI to remote services, adding the current hjalriria ID
 * as the last argument of each call. Lookups fill a DataTable the caller passes by ref and return
 * the service's long result, while m_blnQueryByIndex returns the service's bool as is. The class
 * keeps no state, so its methods can be called in any order.
 */
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Med.ValueObject;
using static jalmeDor.Med.Base.Gui.WcfInterface.Inf_Med_Base_Svc;

namespace jalmeDor.Med.Base.Gui
{
    /// <summary>
    /// Filename： clsDcl_Alias.cs<br></br>
    /// Function：别名维护界面的DCL层<br></br>
    /// Create Date：2007/10/10<br></br>
    /// </summary>
    internal class clsDcl_Alias : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Reads go through the supported service and writes through the alias service. Every call
        /// builds a new proxy and reads the hjalriria ID at call time, so a hjalriria switch applies
        /// to the next call.
        /// </summary>
        public long m_lngGetTableMedicineListForAlias(ref DataTable p_dtMedicineList)
        {
            Inf_clsAlias_SupportedSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
            // The caller's table goes out by ref, and whatever the service puts there is what the
            // caller's variable holds afterwards.
            return proxy.m_lngGetTableMedicineListForAlias(ref p_dtMedicineList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetTableAliasList(string p_strId, int p_intBy, ref DataTable p_dtAliasList)
        {
            Inf_clsAlias_SupportedSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
            // p_strId and p_intBy are forwarded unchanged, and this method does no checks on them.
            return proxy.m_lngGetTableAliasList(p_strId, p_intBy, ref p_dtAliasList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngAddAlias(clsAlias_VO p_objVO)
        {
            Inf_clsAlias_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
            // The VO is passed as given; this method does not check it for null.
            return proxy.m_lngAddAlias(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngDeleteAlias(clsAlias_VO p_objVO)
        {
            Inf_clsAlias_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
            return proxy.m_lngDeleteAlias(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngUpdateAlias(clsAlias_VO p_objVO, string p_strId, string p_strName, int p_intFlag)
        {
            Inf_clsAlias_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAlias_Svc>();
            // The VO and the separate id, name and flag are forwarded in the order the service
            // takes them.
            return proxy.m_lngUpdateAlias(p_objVO, p_strId, p_strName, p_intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public bool m_blnQueryByIndex(string p_strAId, string p_strAName, int p_intAFlag)
        {
            Inf_clsAlias_SupportedSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAlias_SupportedSvc>();
            // Unlike the other methods, this one returns the service's bool rather than a long
            // code.
            return proxy.m_blnQueryByIndex(p_strAId, p_strAName, p_intAFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
