/*
 * Part of the frmEditCase control, holding a shared loaded assembly and two callback delegate
 * types.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using jalmeDor.EmrEditor.Controls;
using System.Windows.Threading;
using jalmeDor.EmrEditor.ImageExt;
using System.Data.SqlClient;
using System.Windows.Forms.Integration;

using System.ComponentModel;

namespace Emr.Editor
{
    /// <summary>
    /// FrmEditCase.xaml 的交互逻辑
    /// </summary>
    public partial class frmEditCase : UserControl
    {
        /// <summary>
        /// Loaded once per AppDomain when the class initializes, so a missing DLL makes the first
        /// use of frmEditCase throw TypeInitializationException.
        /// </summary>
        private static System.Reflection.Assembly objAsm = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\" + "Emr.EditorTool.ClobToVarCharServ.dll");
        /// <summary>
        /// Handlers return a bool answer for the register ID they are given.
        /// </summary>
        public delegate bool CheckIsCruentPatientHandle(object sender, string p_strThisRegisterID);
        public delegate void RefreshCaseListHandle(object sender, string strParas);
    }
}
