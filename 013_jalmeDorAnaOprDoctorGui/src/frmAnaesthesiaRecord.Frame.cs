/*
 * Holds static state that every instance of this form shares: a default weight, two string
 * builders with preset starting capacities, and a timeout value.
 */
using System;
using System.Text;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ana.Base.Gui;
using SizeGripStyle=System.Windows.Forms.SizeGripStyle;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Pub.Utility;
using System.Net.Sockets;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Base.Control.Receiver;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{    
    public partial class frmAnaesthesiaRecord : frmAneViewBase
    {
        /// <summary>
        /// 默认体重
        /// </summary>
        private static float s_fltDefaultWeight = 60f;
        
        /// <summary>
        /// One builder serves all instances; its starting capacity of 64 characters grows as text
        /// is appended.
        /// </summary>
        private static StringBuilder _sbWaveIds = new StringBuilder(64);
        private static StringBuilder _sbParmIds = new StringBuilder(128);
        /// <summary>
        /// Static and not readonly, so a change made anywhere in the class applies to every
        /// instance.
        /// </summary>
        private static System.Double intTimeOut = 3;
    }
}
