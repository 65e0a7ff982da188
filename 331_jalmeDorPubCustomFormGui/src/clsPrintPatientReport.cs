using System;
using System.Drawing.Printing;

namespace jalmeDor.Pub.CustomForm.Gui
{
    //添加一个类打印单据
    public class clsPrintPatientReport
    {
        frmCustomFormBase form;
        /// <summary>
        /// Loads the submitted form by id and selects the record whose create date equals
        /// str_CreateDate. It then copies that form's page orientation to document. Does nothing if
        /// the service call fails or returns no form.
        /// </summary>
        public  void m_mthPrintPreview(PrintDocument document, string p_strRegisterId, string p_strFormId, string p_strHjalririaId, string str_DeptId, string str_AreaId, string str_InPatientId, string str_PatientId, string str_CreateDate)
        {
            DateTime create_date = Convert.ToDateTime(str_CreateDate);
            jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO patient = new Base.Global.Data.clsGlobalPatientBaseInfo_VO();
            patient.m_strRegisterID = p_strRegisterId;
            patient.m_strAreaID = str_AreaId;
            patient.m_strInPatientID = str_InPatientId;
            patient.m_strDeptID = str_DeptId;
            patient.m_strPatientID = str_PatientId;
            Inf_clsCustomFormServ srv = null;
            jalmeDor.Base.ValueObject.clsCustom_SubmitValue objValue = null;
            long rtn = 0;
            try
           {
                srv = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                rtn = srv.m_lngGetSubmitFormByID(p_strFormId, out objValue, p_strHjalririaId);
            }
           catch(Exception ex)
           {
               Utility.clsLogText logger = new Utility.clsLogText();
               logger.LogError("连接中间件Inf_clsCustomFormServ)操作异常，" + ex.Message);
           }
            if (rtn > 0 && objValue != null)
            {
                form =new frmCustomFormBase(objValue);
                form.m_mthSetPatient(patient);
                for (int i = 0; i < form.m_cboAllRecordTime.GetItemsCount(); i++)
                {
                    jalmeDor.Base.ValueObject.clsCustom_Data data = form.m_cboAllRecordTime.GetItem(i) as jalmeDor.Base.ValueObject.clsCustom_Data;
                    if (data == null)
                    {
                        continue;
                    }
                    // Exact DateTime match. If several records match, the last one selected stays
                    // selected.
                    if (data.m_dtmCreateDate == create_date)
                    {
                        form.set_cboAllrecordTime(data);
                    }
                }
                document.DefaultPageSettings.Landscape = form.m_pdcPrintDocument.DefaultPageSettings.Landscape;
                form.m_pdcPrintDocument_EndPrint(null, null);
            }
        }
        /// <summary>
        /// Must follow a successful m_mthPrintPreview, because form is only assigned there.
        /// </summary>
        public void m_mthPrintPageReport(PrintPageEventArgs e)
        {
            form.m_pdcPrintDocument_PrintPage(null, e);
        }
    }
}
