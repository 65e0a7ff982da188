/*
 * Sends the current employee's doctor record to an external insurance interface, reports the
 * result, and opens two helper forms for the same employee. The update and status-change methods
 * follow the same path. They fetch the record through the employee service and adjust fields from
 * the viewer. They then load a controller from an assembly in the application folder, call it
 * through dynamic binding, log the raw JSON reply, and branch on its return code and the first
 * outputlist row. After a successful remote status change, the status change also writes the new
 * status back through the service.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.BaseInfo.Gui;
using System.IO;
using System.Data.SqlClient;
using jalmeDor.Base.Global.Data;



namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 职工/员工 的控制器
    /// </summary>
    public partial class clsCtl_Employee : clsController_Base
    {
        public void m_dtEmployeeModiy()
        {
            DataTable dt = new DataTable();
            long lngRes = 0;
            Inf_clsEmployeeManageSvc objCom = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();

            // The record is looked up by the id in lbl_Id for the current m_strCurrentHjalririaID,
            // and the rows come back through dt.
            lngRes = objCom.m_dtEmployeeModiy(null, m_objViewer.lbl_Id.Text, m_objViewer.m_strCurrentHjalririaID, out dt);
            objCom = null;
            DataSet newds = new DataSet();
            dt.Columns["AAC006"].DataType = Type.GetType("System.String");


            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("查无医师数据，请先上传医师信息");

            }
            else
            {
                // Every row gets the same BKA633 value because it is taken from the viewer's rank
                // text, not from the row. The "药师" test runs last, so text containing both words
                // ends as "2". Text with neither word leaves BKA633 unchanged.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (m_objViewer.cbo_technicalrank.Text.Trim().Contains("医师"))
                        dt.Rows[i]["BKA633"] = "1";
                    if (m_objViewer.cbo_technicalrank.Text.Trim().Contains("药师"))
                        dt.Rows[i]["BKA633"] = "2";
                }



                newds.Tables.Add(dt);



                // Tables.Add holds the same DataTable instance, so this also renames dt, which is
                // the table later passed to the request.
                newds.Tables[0].TableName = "inputlist";

                // The controller type is created by name and called through dynamic, so its method
                // names and signatures are only checked at run time.
                Assembly p_assebly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll");

                dynamic myForm = p_assebly.CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_SZYBController");


                // The first two tables of the returned array are passed as separate arguments to
                // the request below.
                var dsResult1 = (DataTable[])myForm.m_dsConstruct("YS003", m_getBoby());


                // The region code defaults to "011" and is replaced when system parameter "1000"
                // for the current hospital equals the same literal.
                string aab301 = "011";
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "VELLAVIO")
                {
                    aab301 = "VELLAVIO";
                }
                string strResult = myForm.m_PublicRequestAutoMatch("SZYB_doctorInfoUpdate", aab301, dsResult1[0], dsResult1[1], m_getBoby(), dt);

                clsLogText objLogText = new clsLogText();
                // The raw reply is logged before parsing, so it is recorded even when the JSON
                // cannot be read.
                bool blnReturn = objLogText.LogError("医师登记修改信息：" + strResult);

                JObject jbResult = JObject.Parse(strResult);
                if (jbResult["transReturnCode"].ToString() == "00000000")
                {
                    // baz700 comes from the first outputlist row. "1" reports success, while "2"
                    // and "0" show the bce574 text. Any other value shows no message.
                    if (jbResult["transBody"]["outputlist"][0]["baz700"].ToString()=="1")
                    {

                        clsMessageBox.Show("医师信息更新成功");
                    }
                    else if (jbResult["transBody"]["outputlist"][0]["baz700"].ToString() == "2")
                    {
                        clsMessageBox.Show("医师信息更新失败:" + jbResult["transBody"]["outputlist"][0]["bce574"].ToString());
                    }
                    else if (jbResult["transBody"]["outputlist"][0]["baz700"].ToString() == "0")
                    {
                        clsMessageBox.Show("医师信息更新失败:" + jbResult["transBody"]["outputlist"][0]["bce574"].ToString());

                    }
                }
                else
                {

                    // A return code other than "00000000" is shown together with
                    // transReturnMessage.
                    clsMessageBox.Show(jbResult["transReturnCode"].ToString() + ":" + jbResult["transReturnMessage"].ToString());

                }
            }
        }

        /// <param name="inOpType">1医师注销   2医师停用</param>
        public void m_dtEmployeeDe(int inOpType)
        {
            
            DataTable dt = new DataTable();
            long lngRes = 0;
            Inf_clsEmployeeManageSvc objCom = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();

            // This fetches the same record as the update method and adds BKE155 to carry the
            // requested status.
            lngRes = objCom.m_dtEmployeeModiy(null, m_objViewer.lbl_Id.Text, m_objViewer.m_strCurrentHjalririaID, out dt);
            dt.Columns.Add("BKE155", Type.GetType("System.String"));

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("查无医师数据，请先上传医师信息");

                return;
            }

            // The status code follows inOpType: 1 (cancel) becomes "3" and 2 (suspend) becomes
            // "4". Only row 0 is set. Any other inOpType leaves BKE155 empty and later skips the
            // local write-back and its message.
            if (inOpType == 1)
            {
                dt.Rows[0]["BKE155"] = "3";
            }
            else if (inOpType == 2)
            {
                dt.Rows[0]["BKE155"] = "4";
            }

            // An empty bkc320 means the doctor has no registration number, so nothing is sent.
            if (string.IsNullOrEmpty(dt.Rows[0]["bkc320"].ToString()))
            {
                MessageBox.Show("该医师未登记");
                return;
            }

            objCom = null;
            DataSet newds = new DataSet();
            newds.Tables.Add(dt);



            newds.Tables[0].TableName = "inputlist";

            string resid = dt.Rows[0]["bkc320"].ToString().Trim();
            string empid = m_objViewer.lbl_Id.Text;

            Assembly p_assebly = Assembly.LoadFrom(Application.StartupPath + "\\Ins.RENLERA.Gui.dll");

            dynamic myForm = p_assebly.CreateInstance("jalmeDor.Ins.RENLERA.Gui.Controller.clsCtl_SZYBController");


            var dsResult1 = (DataTable[])myForm.m_dsConstruct("YS002", m_getBoby());


            string aab301 = "011";
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "VELLAVIO")
            {
                aab301 = "VELLAVIO";
            }
            string strResult = myForm.m_PublicRequestAutoMatch("SZYB_doctorWorkStatusChange", aab301, dsResult1[0], dsResult1[1], m_getBoby(), dt);

            clsLogText objLogText = new clsLogText();
            bool blnReturn = objLogText.LogError("医师登记执业登记信息：" + strResult);

            JObject jbResult = JObject.Parse(strResult);
            // The local record is changed only after the remote side reports "00000000" with
            // baz700 "1". It is passed the same "3" or "4" code together with the trimmed bkc320
            // value.
            if (jbResult["transReturnCode"].ToString() == "00000000" && jbResult["transBody"]["outputlist"][0]["baz700"].ToString() == "1")
            {
                Inf_clsEmployeeManageSvc objCom2 = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                if (inOpType == 1)
                {
                    lngRes = objCom2.m_lngStopInsDoctorRegister(empid, resid, "3");
                }
                else if (inOpType == 2)
                {
                    lngRes = objCom2.m_lngStopInsDoctorRegister(empid, resid, "4");
                }
                // The confirmation appears only when the service returns a positive result.
                if (lngRes > 0)
                {
                    if (inOpType == 1)
                    {
                        MessageBox.Show("医师注销成功", "尚医云提示");
                    }
                    else if (inOpType == 2)
                    {
                        MessageBox.Show("医师停用成功", "尚医云提示");
                    }

                }
            }
            else if (jbResult["transReturnCode"].ToString() == "00000000" && jbResult["transBody"]["outputlist"][0]["baz700"].ToString() == "2")
            {
                clsMessageBox.Show("该医师无需暂停或取消");
            }
            else
            {
                // On a successful transport code the bce574 text is shown. Otherwise the return
                // code and message are shown.
                MessageBox.Show("操作失败!\n" + (jbResult["transReturnCode"].ToString() == "00000000" ? jbResult["transBody"]["outputlist"][0]["bce574"].ToString() : jbResult["transReturnCode"].ToString() + ":" + jbResult["transReturnMessage"].ToString()));

            }
        }

        /// <summary>
        /// Opens a non-modal form prefilled with the employee's id, name and ID card. The "医师" test
        /// runs last, so rank text containing both words sets "1".
        /// </summary>
        public void m_mthAddEmrExtrendInfo()
        {
            frmEmrExtendInfo m_objForm = new frmEmrExtendInfo();
            m_objForm.strEmpId = m_objViewer.lbl_empId.Text.ToString().Trim();
            m_objForm.strEmpName = m_objViewer.txt_lastname.Text.ToString().Trim();
            m_objForm.strIDcard = m_objViewer.txt_empidcard.Text.ToString().Trim();

            if (m_objViewer.cbo_technicalrank.Text.Trim().Contains("药师"))
                m_objForm.m_strTECHNICALLEVEL_CHR = "2";
            if (m_objViewer.cbo_technicalrank.Text.Trim().Contains("医师"))
                m_objForm.m_strTECHNICALLEVEL_CHR = "1";

            m_objForm.Show();
        }

        internal void m_mthEmployeeRecord(string flag)
        {
        }

        /// <summary>
        /// Opens the extension-field dialog for the t_bse_employee table, keyed by the id in
        /// lbl_Id. Its title is the viewer's title with a suffix added. The dialog is modal, so
        /// this method returns only after it closes.
        /// </summary>
        internal void m_mthOpenTableColumnExtend()
        {
            string strTableEng = "t_bse_employee";
            Assembly obj = Assembly.LoadFrom(Application.StartupPath + "\\Base.TableColumnExtend.Gui.dll");
            Type type = obj.GetType("Base.TableColumnExtend.Gui.Viewer.frmTabColumnExtendUsing");
            dynamic myForm = Activator.CreateInstance(type, new object[] { strTableEng, m_objViewer.lbl_Id.Text, false });
            myForm.Text = ((System.Windows.Forms.Control)m_objViewer).Text + " -- 扩展信息";
            myForm.ShowDialog();
        }
    }
}
