/*
 * Every event on this form is forwarded to a clsCtl_ApplyTypeConfig controller. Load runs its
 * init, changing the modality combo box reloads the apply data, the "-->" button removes and the
 * "<--" button adds. Each handler casts objController to that type, so CreateController must have
 * assigned it before any event fires.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.Dict.Gui
{
    public partial class frmApplyTypeConfig : global::jalmeDor.Base.Gui.frmMDI_Child_Base
    {
       /// <summary>
       /// These public tables and dictionaries are never read or written in this form's own code.
       /// </summary>
       public DataTable m_dtbModatily;
       public DataTable m_dtbApply;
       public Dictionary<string, string[]> m_dicModality;
       public Dictionary<string, string> m_dicApply;


        public frmApplyTypeConfig()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ApplyTypeConfig();
            objController.Set_GUI_Apperance(this);
        }
        private void frmApplyTypeConfig_Load(object sender, EventArgs e)
        {
            ((clsCtl_ApplyTypeConfig)objController).m_mthInit();
           
        }

       

        private void m_cboModality_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_ApplyTypeConfig)objController).m_mthRefreshApplyData();
        }

        private void m_btnOut_Click(object sender, EventArgs e)
        {
            ((clsCtl_ApplyTypeConfig)objController).m_mthRemove();
        }

        private void m_btnIn_Click(object sender, EventArgs e)
        {
            ((clsCtl_ApplyTypeConfig)objController).m_mthAdd();
        }
    }
}
