using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using com.obsania.jalmeDor.gui.HIS;

using com.obsania.Utility;
using com.obsania.jalmeDor.middletier;
using com.obsania.jalmeDor.middletier.HIS;
using com.obsania.jalmeDor.ValueObject;

using com.obsania.jalmeDor.gui.HIS;

using jalmeDor;
using Ins.RENLERA.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Tools;
using jalmeDor.Base.ObjectGenerator;

using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.Gui;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Client wrapper for the treatment prescription report by date. Each call adds the current
    /// hjalriria ID and passes the result code through.
    /// </summary>
    public class clsDcl_TreatRecipeReportByDate : clsDomainController_Base
    {

        public long m_lngSelectTreatRecipe(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strMedId, string p_strEmpID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsClinicReport_Supported_SVC l_Supported_Svc = (Inf_clsClinicReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsClinicReport_Supported_SVC>();
            // The date range, medicine ID and employee ID are forwarded unchanged, and no
            // principal is sent.
            lngRes = l_Supported_Svc.m_lngSelectTreatRecipe(p_dtmBegin, p_dtmEnd, p_strMedId, p_strEmpID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        public long m_lngGetTreatRecipe(out DataTable m_objTable)
        {
            m_objTable = null;
            long lngRes = 0;
            Inf_clsClinicReport_Supported_SVC l_Supported_Svc = (Inf_clsClinicReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsClinicReport_Supported_SVC>();
            // The table comes from the service's m_lngGetMedicineName and is scoped only by the
            // current hjalriria.
            lngRes = l_Supported_Svc.m_lngGetMedicineName(out m_objTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        internal long m_mthGetSendEmp(string p_strMedNameid, out DataTable m_objResult)
        {
            m_objResult = null;
            long lngRes = 0;
            Inf_clsClinicReport_Supported_SVC l_Supported_Svc = (Inf_clsClinicReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsClinicReport_Supported_SVC>();
            // The medicine ID is forwarded unchanged to m_lngGetTreatEmp, and the result is scoped
            // to the current hjalriria.
            lngRes = l_Supported_Svc.m_lngGetTreatEmp(p_strMedNameid, out m_objResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;

        }
    }
}
