/*
 * Opens a health-record or check-plan module inside the main community system window by
 * reflection. Each method first asks frmCommunitySystem_Main in CommunitySystem_Main.dll, through
 * m_iwiReturnOpenModule, for a module by its name. When that returns null, it builds a new
 * instance from the module's own DLL instead. It then hands the module's named members and their
 * values to m_mthCreateObjectWithReflection, and afterwards asks the main form to display the
 * module with m_mthShowIWorkItem, so the module holds the values before it is shown. If both
 * lookups give null, the method returns without showing anything; the static methods share no
 * state.
 */
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.CommunitySystem
{
    public class clsCtl_SameFuctionInModules
    {
        #region 家庭
        /// <summary>
        /// 查看家庭
        /// </summary>
        /// <param name="p_objFamilyVO">家庭详项值对象</param>
        /// <param name="p_intIsSameFamily">是否相同家庭 0不相同 1相同</param>
        /// <param name="p_objForm">调用窗体</param>
        public static void m_mthViewFamily(object p_objFamilyVO, int p_intIsSameFamily, Form p_objForm)
        {
            clsCtl_Public l_objCtlPublic = new clsCtl_Public();
            // The value array is in the same order as the name array: the family value object goes
            // with "m_objCurrentFamily" and the flag (0 not same, 1 same) with
            // "M_intIsSameFamily".
            object[] l_objArrParam = new object[]{p_objFamilyVO,p_intIsSameFamily};        
            string[] p_strArrParam = new string[]{"m_objCurrentFamily","M_intIsSameFamily"};

            // The calling form is passed along with the module name; a null result means the
            // fallback below is used.
            object l_objM = l_objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                                           "m_iwiReturnOpenModule", "ctlFamilyHealthRecords",p_objForm);
            if (l_objM == null)
            {
                l_objM = l_objCtlPublic.m_objGetObjectByDllAndName("CommunityModule_HealthRecord.dll", "jalmeDor.CommunityModule.ctlFamilyHealthRecords", null);
                if (l_objM == null)
                    return;
            }
            // Must run before m_mthShowIWorkItem so the module already carries the family and flag
            // when it appears.
            l_objCtlPublic.m_mthCreateObjectWithReflection(l_objM, p_strArrParam, l_objArrParam);


            l_objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                                                           "m_mthShowIWorkItem", l_objM,p_objForm);
        }
        #endregion

        #region 居民
        /// <summary>
        /// 查看居民
        /// </summary>
        /// <param name="p_objInhabitantVO">居民详项值对象</param>
        /// <param name="p_intIsSameInhabitant">是否相同居民0不相同 1相同</param>
        /// <param name="p_objForm">调用窗体</param>
        public static void m_mthViewInhabitant(object p_objInhabitantVO,int p_intIsSameInhabitant,Form p_objForm)
        {
            clsCtl_Public l_objCtlPublic = new clsCtl_Public();
            // Same pairing by position as in the family case: the inhabitant object goes with
            // "M_objCurrentInhabitant" and the flag with "M_intISame".
            object[] l_objArrParam = new object[] { p_objInhabitantVO, p_intIsSameInhabitant };
            string[] p_strArrParam = new string[] { "M_objCurrentInhabitant", "M_intISame" };
            object l_objM = l_objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", 
                                                                        "m_iwiReturnOpenModule", "ctlInhabitantHealthRecords",p_objForm);
            if (l_objM == null)
            {
                // Fallback instance from the health-record DLL; a second null ends the call with
                // nothing shown.
                l_objM = l_objCtlPublic.m_objGetObjectByDllAndName("CommunityModule_HealthRecord.dll", "jalmeDor.CommunityModule.ctlInhabitantHealthRecords", null);
                if (l_objM == null)
                    return;
            }
            l_objCtlPublic.m_mthCreateObjectWithReflection(l_objM, p_strArrParam,l_objArrParam);

            l_objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", l_objM, p_objForm);
        }
        #endregion
        #region 查看检查计划
        /// <summary>
        /// 传计划ID过去查看该计划
        /// </summary>
        /// <param name="p_strShemeId">计划ID</param>
        /// <param name="p_objForm">调用窗体(可以为空)</param>
        public static void m_mthShowCheckResultImport(string p_strShemeId, Form p_objForm)
        {
            // A null or empty plan ID ends the call before any module lookup, so no module is
            // opened or shown.
            if (string.IsNullOrEmpty(p_strShemeId))
                return;
            clsCtl_Public l_objCtlPublic = new clsCtl_Public();
            object l_objM = l_objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlCheckSchemeImport", p_objForm);
            if (l_objM == null)
            {
                l_objM = l_objCtlPublic.m_objGetObjectByDllAndName("CommunityModule_CheckScheme.dll", "jalmeDor.CommunityModule.ctlCheckSchemeImport", null);
                if (l_objM == null) return;
            }
            // Only one member is set here: the plan ID goes into "m_strSchmeId".
            l_objCtlPublic.m_mthCreateObjectWithReflection(l_objM, new string[] { "m_strSchmeId" }, new object[] { p_strShemeId });
            l_objCtlPublic.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", l_objM, p_objForm);
        }
        #endregion
    }
}
