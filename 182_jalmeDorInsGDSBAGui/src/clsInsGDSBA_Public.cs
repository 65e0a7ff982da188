using Base.Gui;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using jalmeDor.Pub.Utility;
using jalmeDor;
using Base.Global;
using System.Security.Cryptography;
using Base.Global.Info;
using Base.Global.Common;
using jalmeDor.Base.Global;
using Base.Control;

namespace jalmeDor.Ins.GDSBA.Gui
{
    public class clsInsGDSBA_Public
    {
        /// <summary>
        /// Holds no state, and the constructor does nothing.
        /// </summary>
        public clsInsGDSBA_Public()
        { 

        }
    }
}
