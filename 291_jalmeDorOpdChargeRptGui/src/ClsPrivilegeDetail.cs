/*
 * Binds the pay-type picker on a privilege detail form to pay types fetched from a service for the
 * current hjalriria. Set_GUI_Apperance must run first, because it stores the form that
 * m_mthGetPayType later fills. The loader creates a service proxy and logs any call failure. It
 * touches the picker only when the call returned a positive code and at least one row.
 */
using System;
using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class ClsPrivilegeDetail : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. Set_GUI_Apperance sets it, and m_mthGetPayType reads it
        /// to reach ctbPayType.
        /// </summary>
        private frmPrivilegeDetail m_objViewer;


        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmPrivilegeDetail)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Loads the pay types of the current hjalriria. A service exception is logged, and the
        /// picker then stays unbound. The same happens for a return of zero or less, or an empty
        /// table.
        /// </summary>
        public void m_mthGetPayType()
        {
            long iReturn = 0;
            DataTable dtPayType = new DataTable();
            Inf_clsSvc_PrivilegeDetail proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_PrivilegeDetail>();
                // The service fills dtPayType through the out parameter, replacing the empty table
                // created above. If the call throws, iReturn stays 0 and the binding below is
                // skipped.
                iReturn = proxy.m_lngGetPayType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtPayType);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_PrivilegeDetail操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            if (iReturn > 0)
            {
                if (dtPayType != null && dtPayType.Rows.Count > 0)
                {

                    // ValueMember and DisplayMember name the same two columns that the filter
                    // columns below list, so the picker shows paytypename_vchr and yields
                    // paytypeid_chr as its value.
                    m_objViewer.ctbPayType.ValueMember = "paytypeid_chr";
                    m_objViewer.ctbPayType.DisplayMember = "paytypename_vchr";

                    ctlTextBoxItemSelected.TextBoxFilterColumn objTbfcEngProfessional = null;
                    objTbfcEngProfessional = new ctlTextBoxItemSelected.TextBoxFilterColumn("paytypeid_chr", "ID", 0);
                    m_objViewer.ctbPayType.Columns.Add(objTbfcEngProfessional);

                    objTbfcEngProfessional = new ctlTextBoxItemSelected.TextBoxFilterColumn("paytypename_vchr", "身份类别", 180);
                    m_objViewer.ctbPayType.Columns.Add(objTbfcEngProfessional);

                    m_objViewer.ctbPayType.DataSource = dtPayType;
                }
            }
        }

    }
}
