/*
 * Runs the login dialog modally. When the dialog returns OK, it loads Base.MainForm.dll from the
 * executable's folder by reflection and runs the main form as the application's message loop.
 * m_blnReLogin only repeats the dialog and reports whether it ended with OK. The two registration
 * methods load Base.BaseInfo.Gui.dll the same way and show their form without blocking. Failures
 * to load or create a form are caught and shown in a message box rather than thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using System.Reflection; 
using System.Runtime.Remoting; 
using jalmeDor.Base.Global.Data; 
using jalmeDor.Base.Global.Info;  
using System.Data.SqlClient; 
using jalmeDor.Pub.Utility; 

namespace jalmeDor.Base.Login
{
	/// <summary>
	/// 初始化登录窗口类
	/// </summary>
	public class clsInitLogin
	{
        /// <summary>
        /// //安装钩子
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("3rd/ImeHook.dll")]
        public static extern int InstallHook();

        /// <summary>
        /// //移除钩子
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("3rd/ImeHook.dll")]
        public static extern bool RemoveHook();

        /// <summary>
        ///  启动登录窗口
        /// </summary>
		public void m_mthLogin()
		{
            // The outer handler covers showing the login dialog; it logs the exception before
            // displaying its message.
            try
            {
                frmUserLogin l_frmUserLogin = new frmUserLogin(); 
                // ShowDialog blocks until the dialog closes; any result other than OK, such as
                // Cancel, ends the method without loading the main form.
                DialogResult l_dlgReturn = l_frmUserLogin.ShowDialog();
                if (l_dlgReturn == DialogResult.OK)
                { 
                    try
                    {
                        Assembly m_ssmssm = Assembly.LoadFrom(Application.StartupPath + "\\Base.MainForm.dll");
                        // CreateInstance returns null when the type name is not found, so the
                        // check below then skips the launch and the method returns quietly.
                        object l_objCtrl = m_ssmssm.CreateInstance("jalmeDor.Base.MainForm.frmMainForm");
                        if (l_objCtrl != null && l_objCtrl is Form)
                        {
                            // Application.Run blocks until the main form closes, so m_mthLogin
                            // returns only when that window is gone.
                            Application.Run((Form)l_objCtrl);
                        }
                    } 
                    catch (Exception l_ex)
                    {
                        clsLogText l_clsError = new clsLogText();
                        // Errors while loading or running the main form are reported here with
                        // message and stack trace, not by the outer handler.
                        clsMessageBox.Show("登录出错：" + l_ex.Message.ToString() + "\r\n" + l_ex.StackTrace.ToString()); 
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                clsLogText l_clsError = new clsLogText(); 
                l_clsError.LogError(e);
                MessageBox.Show(e.Message);
            }
		}

        /// <summary>
        /// 重新登录。
        /// </summary>
        /// <returns>成功=true；失败=false</returns>
        public bool m_blnReLogin()
        {
            bool ret = false;

            // A fresh dialog is created on each call, and no main form is loaded; the caller acts
            // on the returned flag.
            frmUserLogin l_frmUserLogin = new frmUserLogin();
            DialogResult l_dlgReturn = l_frmUserLogin.ShowDialog();

            if (l_dlgReturn == DialogResult.OK)
            {
                ret = true;
            }
            else
            {
                ret = false; 
            }

            return ret;
        }
        /// <summary>
        /// 新建员工
        /// </summary>
        public void m_mthCreateNewEmploye()
        {
            try
            {
                Assembly m_ssmssm = Assembly.LoadFrom(Application.StartupPath + "\\Base.BaseInfo.Gui.dll");
                object l_objCtrl = m_ssmssm.CreateInstance("jalmeDor.Base.BaseInfo.Gui.frmUserInfoRegister");
                // Show is non-modal, so this method returns at once while the registration form
                // stays open on its own.
                if (l_objCtrl != null && l_objCtrl is Form)
                {
                    (l_objCtrl as Form).Show();
                }
            }
            catch (Exception l_ex)
            {
                clsLogText l_clsError = new clsLogText();
                clsMessageBox.Show("打开注册帐号窗口出错：" + l_ex.Message.ToString() + "\r\n" + l_ex.StackTrace.ToString());
            }
        }

        /// <summary>
        /// 新建医院
        /// </summary>
        public void m_mthCreateNewHjalriria()
        {
            try
            {
                Assembly m_ssmssm = Assembly.LoadFrom(Application.StartupPath + "\\Base.BaseInfo.Gui.dll");
                // Same pattern as the employee form; only the type name and the error text differ.
                object l_objCtrl = m_ssmssm.CreateInstance("jalmeDor.Base.BaseInfo.Gui.frmHjalririaRegister");
                if (l_objCtrl != null && l_objCtrl is Form)
                {
                    (l_objCtrl as Form).Show();
                }
            }
            catch (Exception l_ex)
            {
                clsLogText l_clsError = new clsLogText();
                clsMessageBox.Show("打开注册医院窗口出错：" + l_ex.Message.ToString() + "\r\n" + l_ex.StackTrace.ToString());
            }
        }
	}
}
