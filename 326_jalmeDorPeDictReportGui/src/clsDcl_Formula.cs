/*
 * Sends formula requests to remote services and keeps no state between calls. The item check list
 * comes from the transfer interface in the Pe.Dict.Project.Item.Svc namespace, while items,
 * formulas, disease data and new formula numbers come from the one in Pe.Dict.Report.Svc. Formulas
 * are added and updated together with an ArrayList of their items, and deleted by code alone.
 */
using System.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;

namespace jalmeDor.Pe.Dict.Report.Gui
{
   /// <summary>
   /// Thin client for calculation formulas. Reads go through the transfer service, while add,
   /// update and delete go through Inf_clsFormula_Svc, each with the current hjalriria's ID.
   /// </summary>
   public class clsDcl_Formula:jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_Formula()
        {
        }

        //得到选定项目组的明细项目情况
        public long m_lngGetTableCheckList(ref System.Data.DataTable p_dtCheckList)
        {
            // Starts at -1 and is replaced by the service result.
            long lngRes = -1;
            // Unlike the other methods here, this one uses the transfer interface from
            // Pe.Dict.Project.Item.Svc.
            global::Pe.Dict.Project.Item.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Project.Item.Svc.Inf_clsPeTransSupported_Svc>();
            // p_dtCheckList is passed by ref, so the caller's table reaches the service and may
            // come back modified or replaced.
            lngRes = pe.m_lngGetTableCheckList(ref p_dtCheckList, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            pe = null;

            return lngRes;
        }

        /// <summary>
        /// One call returns the item array, the formula array and the disease table together
        /// through three out parameters.
        /// </summary>
        public long m_lngGetItemsAndFormulas(out jalmeDor.Pe.ValueObject.clsItem_VO[] p_objItemArr, out jalmeDor.Pe.ValueObject.clsPEFormula_VO[] p_objFormulaArr, out System.Data.DataTable p_dtDisease)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetItemsAndFormulas(out p_objItemArr, out p_objFormulaArr, out p_dtDisease, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The service produces the new formula ID and returns it as a string out parameter; it is
        /// not formatted here.
        /// </summary>
        public long m_lngGetNewFormulaNO(out string p_strNewFormulaID)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetNewFormulaNO(out p_strNewFormulaID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               
                    
                
        
        }

        /// <summary>
        /// The formula VO and its ArrayList of items go to the service in a single call.
        /// </summary>
        public long m_lngAddFormula(jalmeDor.Pe.ValueObject.clsPEFormula_VO p_objFormula, System.Collections.ArrayList p_LstForItem)
        {
            global::Pe.Dict.Report.Svc.Inf_clsFormula_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsFormula_Svc>();
            return pe.m_lngAddFormula(p_objFormula, p_LstForItem, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    
         
        }

        /// <summary>
        /// p_strForcode travels separately from the formula VO, alongside the hjalriria ID.
        /// </summary>
        public long m_lngUpdateFormula(jalmeDor.Pe.ValueObject.clsPEFormula_VO p_objFormula, System.Collections.ArrayList p_LstForItem,string p_strForcode)
        {
            global::Pe.Dict.Report.Svc.Inf_clsFormula_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsFormula_Svc>();
            return pe.m_lngUpdateFormula(p_objFormula, p_LstForItem, p_strForcode,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        /// <summary>
        /// Deletes by formula code only; no VO is needed.
        /// </summary>
        public long m_lngDelFormula(string p_strForcode)
        {
            global::Pe.Dict.Report.Svc.Inf_clsFormula_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsFormula_Svc>();
            return pe.m_lngDelFormula(p_strForcode, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

    }
}
