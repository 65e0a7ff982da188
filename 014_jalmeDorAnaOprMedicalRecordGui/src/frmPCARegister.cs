/*
 * Form for PCA registration that derives from frmViewBase. clsAnaPCARegisterController takes it as
 * its parent view and binds signature controls onto it.
 */
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    internal partial class frmPCARegister : jalmeDor.Ana.Base.Gui.frmViewBase
    {
        /// <summary>
        /// PCA登记单显示及控制
        /// </summary>
        public frmPCARegister()
        {
            // This creates the form's controls. It must finish before clsAnaPCARegisterController
            // reads them.
            InitializeComponent();
        }

    }
}
