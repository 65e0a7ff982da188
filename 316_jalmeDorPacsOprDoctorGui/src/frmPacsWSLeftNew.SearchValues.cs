/*
 * Static fields on the form class hold search values, combo-box indexes and texts, and a window
 * count, shared by every instance for the life of the process.
 */
using System.Windows.Forms;
using System.ServiceModel;
using jalmeDor.Base.Gui;
using jalmeDor;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftNew : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public static string m_strPatient_name = "";

        /// <summary>
        /// Starts at zero and, being static, is one count for all instances.
        /// </summary>
        public static int m_intOpenWindowCount = 0;

        /// <summary>
        /// -1 is the WinForms SelectedIndex value for no selection.
        /// </summary>
        public static int m_intSexComboxIndex = -1;

        public static string m_strDeptValue = "";

        public static string m_intDeptText = "";

        public static int m_intCheckPartIndex = -1;

        public static string m_intCheckPartText = "";

        public static int m_intMachineIndex = -1;

        public static string m_intMachineText = "";
    }// end of the class

}// end of the namespace
