/*
 * Constructing clsLogin runs startup: it first builds the dynamic middle-tier server list, then
 * the login flow. Any exception surfaces only as a message box.
 */
using System;
using jalmeDor.Base.Global.Data;
using System.Data.SqlClient;

namespace jalmeDor.Base.Login
{
    public class clsLogin
    {
        public clsLogin()
        {
            try
            {
                // 生成变长配置文件
                Base.ObjectGenerator.clsObjectGenerator.m_mthCreateDynamicMiddleTierServersList();

                clsInitLogin m_clsLogin = new clsInitLogin();
                
                // Blocks until the dialog is cancelled or the main form closes.
                m_clsLogin.m_mthLogin();
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(e.Message);
            }
        }
    }
}
