/*
 * Keeps form state in static fields, shared by every instance of the booking form for as long as
 * the process runs, with private nested types for a machine, a control-to-field mapping and an
 * apply record.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 类名：frmPacsBookingManage
    /// 功能：预约登记
    /// </summary>
    public partial class frmPacsBookingManage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public static string m_intMachineText = "";                                          //预约机房名称

        public static int m_intOpenWindowCount = 0;                                          //窗口是否打开

        /// <summary>
        /// A value of -1 follows the WinForms convention for no selected item, so each saved index
        /// starts with nothing chosen.
        /// </summary>
        public static int m_intSexComboxIndex = -1;
        public static string m_strSexComboxText = "";//保存性别ComboBox在SelectIndexChanged中值

        public static string m_strDeptValue = "";
        public static string m_intDeptText = "";

        public static int m_intCheckPartIndex = -1;//检查部位
        public static string m_intCheckPartText = "";

        public static int m_intMachineIndex = -1;

        private class clsMachineInfo
        {
            public string m_strMachineID = "";
            public string m_strCategoryID = "";
            public string m_strMachineName = "";
            public string m_strMachineDesc = "";
            public string m_strApplyTypeID = "";
            /// <summary>
            /// Trimmed so that a list control that shows this object through ToString displays the
            /// name without padding.
            /// </summary>
            public override string ToString()
            {
                return this.m_strMachineName.Trim();
            }
        }
        /// <summary>
        /// A struct, so assigning or passing it copies all four strings.
        /// </summary>
        private struct ContorolValue
        {
            public string strControlID;
            public string strControlValue;
            public string strFieldName;
            public string strMappingName;
        }
        private struct clsApplyVO
        {
            public string strPatientID;
            public string strType;
            public string strInHjalririaNo;
            public string strApplyType;
            /// <summary>
            /// An untyped ArrayList, so its items must be cast when read.
            /// </summary>
            public System.Collections.ArrayList objVoArr;
            public DateTime strApplyDate;
            public int intRecodeID;
        }
    }
}
