/*
 * MDI child that starts an external barcode program for an in-patient department. The constructor
 * reads the program's path from the Main/ThirdLisPath element of LoginFile.xml in the startup
 * folder. m_mthShow then resolves a department ID for the logged-in employee, runs the program
 * with that ID as its argument and waits for it to exit. The form disposes itself when the program
 * exits or when no department comes back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using jalmeDor;
using jalmeDor.Base.Gui;
namespace jalmeDor.Mt.Lis.Gui
{
    public class clsInfLisBarCode : frmMDI_Child_Base
    {
        /// <summary>
        /// Stays null when the XML cannot be read. Process.Start then has no file name and throws
        /// inside m_mthShowForm's try.
        /// </summary>
        private string strThirdLisPath;
        public clsInfLisBarCode()
        {
            try
            {

                // Any failure here, a missing file or a missing node giving a null element, is
                // caught and only shown.
                string strPath = System.Windows.Forms.Application.StartupPath + @"\LoginFile.xml";
                XmlDocument pXDoc = new XmlDocument();
                pXDoc.Load(strPath);
                XmlNode pMainNode = pXDoc.SelectSingleNode("Main");
                XmlElement pElsThirdLisPath = pMainNode.SelectSingleNode("ThirdLisPath") as XmlElement;
                strThirdLisPath = pElsThirdLisPath.InnerText.ToString();
            }
            catch
            {
                MessageBox.Show("请在LoginFile里面配置检验第三方程序的路径");
            }
        }
        private void m_mthShowForm()
        {
            try
            {
                string m_strDeptID;

                m_mthGetAllINHjalririaDept(out m_strDeptID);

                // Empty when the fallback service call returned "" or the department dialog was
                // cancelled.
                if (m_strDeptID == "")
                {
                    MessageBox.Show("默认住院ID为空，打开失败!");
                    this.Dispose();
                    return;
                }
                Process pExecuteEXE = new Process();

                pExecuteEXE.StartInfo.FileName = strThirdLisPath;
                pExecuteEXE.StartInfo.Arguments = m_strDeptID;
                pExecuteEXE.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                // Without EnableRaisingEvents the Exited handler would never run.
                pExecuteEXE.EnableRaisingEvents = true;
                pExecuteEXE.Exited += new EventHandler(pExecuteEXE_Exited);
                pExecuteEXE.Start();
                pExecuteEXE.WaitForExit();
            }
            catch (Exception exc)
            {
                MessageBox.Show("打开示例公司打条码程序失败，错误如下：" + Environment.NewLine + exc.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void pExecuteEXE_Exited(object sender, EventArgs e)
        {
            this.Dispose();
        }
        public void m_mthShow()
        {
            m_mthShowForm();
        }


        public void m_mthGetDefalutInHjalririaDept(out string m_strDeptID)
        {
            Inf_clsLisInterfaceQuery_Serv pServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisInterfaceQuery_Serv>();
            pServ.m_lngGetDefalutInHjalririaDept(LoginInfo.m_strEmpID, out m_strDeptID);
        }
        public void m_mthGetAllINHjalririaDept(out string m_strDeptID)
        {
            m_strDeptID = "";
            Dictionary<string, string> m_gdicDept = null;
            Inf_clsLisInterfaceQuery_Serv pServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisInterfaceQuery_Serv>();

            pServ.m_lngGetDefalutInHjalririaDept(LoginInfo.m_strEmpID, out m_gdicDept);
            pServ = null;
            // When the department list is null or empty, the single default department from the
            // other service overload is used instead.
            if (m_gdicDept == null || m_gdicDept.Count < 1)
            {
                m_strDeptID = "";
                pServ = Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisInterfaceQuery_Serv>();

                pServ.m_lngGetDefalutInHjalririaDept(LoginInfo.m_strEmpID, out m_strDeptID);
                pServ = null;
                return;
            }
            // With exactly one department, its key is taken without showing the dialog.
            if (m_gdicDept.Count == 1)
            {
                foreach (string pStrKey in m_gdicDept.Keys)
                {
                    m_strDeptID = pStrKey;
                    return;
                }
            }
            frmDeptSelected m_objForm = new frmDeptSelected(m_gdicDept);
            // Any result other than OK leaves m_strDeptID as "".
            if (m_objForm.ShowDialog() == DialogResult.OK)
            {
                m_strDeptID = m_objForm.m_strDeptID;
            }
        }
    }
}
