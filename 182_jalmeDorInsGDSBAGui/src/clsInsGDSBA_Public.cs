/*
 * Declares an empty public class whose only member is a parameterless constructor that does
 * nothing.
 */
using Base.Gui;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using jalmeDor.Pub.Utility;
using jalmeDor;
using System.Security.Cryptography;
using jalmeDor.Base.Global;

namespace jalmeDor.Ins.GDSBA.Gui
{
    public class clsInsGDSBA_Public
    {
        public clsInsGDSBA_Public()
        { 

        }
    }
}
