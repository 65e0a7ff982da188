/*
 * Forwards the add, delete, list and modify requests for combo-box entries to a remote combo-box
 * service and returns that service's status code as a long. Each method creates its own service
 * proxy and reads the current hjalriria id from the global settings at the moment of the call. The
 * methods share no state, so they can be called in any order.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using CommunityModule_HealthRecordSVC_IWcf;
    using CommunitySystem_ServIWcf;
    using jalmeDor.CommunitySystemVO;
    using System.Security.Principal;

    /// <summary>
    /// Not derived from clsDomainController_Base, so no principal is sent. Calls are scoped only by
    /// the global hjalriria id, with null in the second argument.
    /// </summary>
    public class clsDcl_ComboBoxDomain
    {
        public long m_lngAddItemToDB(clsComboBoxValue p_objValue)
        {
            Inf_clsComboBoxService local1 = clsServiceProxyFactory.Create<Inf_clsComboBoxService>();
            long num1 = 0L;
            // The finally block is empty, so an exception from the service call goes straight to
            // the caller and no value is returned.
            try
            {
                num1 = local1.m_lngAddItemToDB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objValue);
            }
            finally
            {
            }
            return num1;
        }

        public long m_lngDeleteItem(clsComboBoxValue p_objValue)
        {
            Inf_clsComboBoxService local1 = clsServiceProxyFactory.Create<Inf_clsComboBoxService>();
            long num1 = 0L;
            try
            {
                num1 = local1.m_lngDeleteItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objValue);
            }
            finally
            {
            }
            return num1;
        }

        public long m_lngGetAllItem(string p_strDeptID, string p_strTypeID, string p_strItemID, out clsComboBoxValue[] p_objValueArr)
        {
            // The array is cleared first, and the service's out argument then overwrites it, so
            // the caller receives whatever array the service hands back.
            p_objValueArr = null;
            Inf_clsComboBoxService local1 = clsServiceProxyFactory.Create<Inf_clsComboBoxService>();
            long num1 = 0L;
            try
            {
                // The department, type and item filters are passed on unchanged, so the service
                // decides how empty or null filters are handled.
                num1 = local1.m_lngGetAllItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strDeptID, p_strTypeID, p_strItemID, out p_objValueArr);
            }
            finally
            {
            }
            return num1;
        }

        public long m_lngModifyItem(clsComboBoxValue p_objOldValue, string p_strNewItemContent)
        {
            Inf_clsComboBoxService local1 = clsServiceProxyFactory.Create<Inf_clsComboBoxService>();
            long num1 = 0L;
            try
            {
                // The complete old value object is sent, with the replacement text as a separate
                // argument.
                num1 = local1.m_lngModifyItem(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objOldValue, p_strNewItemContent);
            }
            finally
            {
            }
            return num1;
        }
    }
}
