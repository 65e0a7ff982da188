/*
 * Sends the current employee's data to external services whose classes are loaded at run time from
 * DLLs in the application's startup folder, and reports each result in a message box. Two methods
 * read system parameter "0889" for the current hjalriria ID, build a small JSON string from its
 * second ';'-separated part and the employee number, and call a web service with "HK002" (then
 * save the employee through a remote service on success) or "HK003" (then show the reply in a
 * dialog). The other two build GBK-declared XML control and input documents and call an interface
 * method with "U0006" (extended attributes) or "U0024" (stop date). All of them read the on-screen
 * values through m_objViewer, and none keeps state between calls.
 */
using System;
using System.Text;

using jalmeDor.Base.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.Reflection;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Description     :  Display_Ctl
    /// </summary>
    public partial class clsCtl_Employee : clsController_Base
    {
        /// <summary>
        /// Posts the employee number with code "HK002", and only when the reply code is "EMI_R_00"
        /// saves the on-screen selections through Inf_clsEmployeeManageSvc_Modify; the raw reply is
        /// logged whether or not it succeeded.
        /// </summary>
        public  void m_mthEmployeeZuoFei_FSFAJ()
        {
            // The check trims the number, but the JSON at the next step uses the untrimmed text
            // while the save uses the trimmed one.
            if (string.IsNullOrEmpty(this.m_objViewer.txt_empno.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("员工工号不能为空！");
                return;
            }
            // The whole parameter string goes to m_mthSetBaseInfo, and element [1] of its ';'
            // split becomes the JSON's ysjgbm; with fewer than two parts the indexing throws
            // IndexOutOfRangeException. Example: "x;y;z" gives "y".
            string strInfoApi = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0889", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string[] strArr = strInfoApi.ToString().Split(';');
             string strControlBMHos = strArr[1].ToString();
            // The DLL is loaded by path on every call and the type is created by its full name;
            // because objService1 is dynamic, its member calls are bound only at run time.
            Assembly s_Assembly1 = Assembly.LoadFrom(Application.StartupPath + @"\Ins.ZENVIVAN.Gui.dll");
            dynamic objService1 = s_Assembly1.CreateInstance("jalmeDor.Ins.ZENVIVAN.Gui.YGCGWebService");
            #region//初始化
            // Initialization must happen before YGCGComm_WEB, which is given no other
            // configuration here.
            objService1.m_mthSetBaseInfo(strInfoApi);
            #endregion
            // Keys are written unquoted. Example: ysjgbm value "y" and employee number "1001" give
            // {ysjgbm:"y",ysbm:"1001"}.
            string str =  "{ysjgbm:\"" + strControlBMHos + "\",ysbm:\"" + this.m_objViewer.txt_empno.Text + "\"}";

            StringBuilder strBJson = new StringBuilder(str);

            string strUpLoad = objService1.YGCGComm_WEB("HK002", (StringBuilder)strBJson);

            #region//解析返回
            // The cast requires the reply to be a JSON object with "Code" and "Msg" members;
            // indexing a missing member returns null, and calling ToString on it then throws.
            Newtonsoft.Json.Linq.JObject jsonObj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strUpLoad);
            if (jsonObj["Code"].ToString() == "EMI_R_00")
            {
                MessageBox.Show(jsonObj["Msg"].ToString());
                //remote 对象
                Inf_clsEmployeeManageSvc_Modify objService = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc_Modify>();
                // Each SelectedIndex is sent as text, so "-1" is sent when nothing is selected;
                // Checked becomes "True" or "False", and the seventh argument is the fixed "0".
                objService.m_lngSaveBseEmployee(m_objViewer.txt_empno.Text.Trim(), this.m_objViewer. comboZYLB.SelectedIndex.ToString(), this.m_objViewer.comboZYZGLB.SelectedIndex.ToString(), this.m_objViewer.comboZYJSZYZG.SelectedIndex.ToString(), this.m_objViewer.comboZYJSZC.SelectedIndex.ToString(), this.m_objViewer.checkBox1.Checked.ToString(), "0", this.m_objViewer.m_strCurrentHjalririaID, this.m_objViewer.comboGWZT.SelectedIndex.ToString());
            }
            else
            {
                MessageBox.Show(jsonObj["Msg"].ToString());
            }
            // Runs after both branches, so replies that succeeded and replies that failed are
            // written to the log with the same suffix.
            clsLogText clsErrLog = new clsLogText();
            clsErrLog.LogError(strUpLoad + "上传返回信息");
            #endregion
        }
        /// <summary>
        /// Queries the employee with code "HK003" using the same preamble as the method above, and
        /// on "EMI_R_00" hands the whole parsed reply to frmPhyInformation.
        /// </summary>
        public void m_mthEmployeeChaXun_FSFAJ()
        {
            if (string.IsNullOrEmpty(this.m_objViewer.txt_empno.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("员工工号不能为空！");
                return;
            }
            string strInfoApi = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0889", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string[] strArr = strInfoApi.ToString().Split(';');
            string strControlBMHos = strArr[1].ToString();
            Assembly s_Assembly1 = Assembly.LoadFrom(Application.StartupPath + @"\Ins.ZENVIVAN.Gui.dll");
            dynamic objService1 = s_Assembly1.CreateInstance("jalmeDor.Ins.ZENVIVAN.Gui.YGCGWebService");
            #region//初始化
            objService1.m_mthSetBaseInfo(strInfoApi);
            #endregion
            string str = "{ysjgbm:\"" + strControlBMHos + "\",ysbm:\"" + this.m_objViewer.txt_empno.Text + "\"}";

            StringBuilder strBJson = new StringBuilder(str);

            string strUpLoad = objService1.YGCGComm_WEB("HK003", (StringBuilder)strBJson);

            #region//解析返回
            Newtonsoft.Json.Linq.JObject jsonObj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(strUpLoad);
            if (jsonObj["Code"].ToString() == "EMI_R_00")
            {
                frmPhyInformation frmPhy = new frmPhyInformation(jsonObj);


                // ShowDialog blocks until the form closes, so the reply is logged only after the
                // user dismisses it.
                frmPhy.ShowDialog();

            }
            else
            {
                MessageBox.Show(jsonObj["Msg"].ToString());
            }
            clsLogText clsErrLog = new clsLogText();
            clsErrLog.LogError(strUpLoad + "查询医师信息");
            #endregion
        }

        /// <summary>
        /// Uploads the employee identified by lbl_Id under code "U0006", combining on-screen fields
        /// with extended attributes stored for table "t_bse_employee".
        /// </summary>
        public void m_mthEmployeeUpload_TL()
        {
            DataTable dtbExtand = new DataTable();
            long ret = 0;
            Inf_clsEmployeeManageSvc objService = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
            // Only the row count of dtbExtand is checked; ret is overwritten later by the
            // interface call.
            ret = objService.m_lngEmployee_extend("t_bse_employee", m_objViewer.lbl_Id.Text, m_objViewer.m_strCurrentHjalririaID, out dtbExtand);
            string aac005 = string.Empty;
            string aae005 = string.Empty;
            string ykf109 = string.Empty; string ykf110 = string.Empty; string ykf021 = string.Empty;
            string ykf122 = string.Empty; string ykf123 = string.Empty; string ykf020 = string.Empty; string ykf124 = string.Empty; string ykf125 = string.Empty;
            string akc051 = string.Empty; string akc057 = string.Empty; string akc058 = string.Empty; string akc059 = string.Empty; string ykf011 = string.Empty;
            string yke627 = string.Empty; string akc052 = string.Empty; string akc284 = string.Empty; string aae030 = string.Empty;
            // With no extended rows the user is asked to fill them in and nothing is sent.
            if (dtbExtand.Rows.Count == 0)
            {
                MessageBox.Show("请先在扩展属性界面补充信息");
                return;
            }
            else
            {
                objService = null;
                // Each row is compared with all nineteen names; if a name occurs in more than one
                // row, the later row wins, and names with no row stay empty.
                for (int i = 0; i < dtbExtand.Rows.Count; i++)
                {
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "aac005") aac005 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "aae005") aae005 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf109") ykf109 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf110") ykf110 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf021") ykf021 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf122") ykf122 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf123") ykf123 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf020") ykf020 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf124") ykf124 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf125") ykf125 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "akc051") akc051 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "akc057") akc057 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "akc058") akc058 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "akc059") akc059 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "ykf011") ykf011 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "yke627") yke627 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "akc052") akc052 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "akc284") akc284 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                    if (dtbExtand.Rows[i]["column_extend_name_chr"].ToString() == "aae030") aae030 = dtbExtand.Rows[i]["column_extend_value_chr"].ToString();
                }
                // The control document carries only the login employee number and name; edition,
                // ykf008 and yab278 are sent empty. m_mthEmployeeStopUse_TL builds the same
                // document.
                StringBuilder Input_xml = new StringBuilder(256);
                Input_xml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
                Input_xml.Append("<control>");
                Input_xml.Append("<edition></edition>");
                Input_xml.Append("<ykf008></ykf008>");
                Input_xml.Append("<yab278></yab278>");
                Input_xml.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo + "</aae011>");
                Input_xml.Append("<ykc141>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "</ykc141>");
                Input_xml.Append("</control>");

                StringBuilder strXml = new StringBuilder(256);
                string Output = string.Empty;
                int oOutputLen = 0;
                string Message = string.Empty;
                string pAac002 = string.Empty;
                strXml.Clear();
                strXml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
                strXml.Append("<input>");
                strXml.Append("<rows>");
                strXml.Append("<row>");
                strXml.Append("<aaz263>"+ m_objViewer.lbl_Id.Text + "</aaz263>");
                // SecurityElement.Escape replaces &, <, >, quotes and apostrophes, so these two
                // typed values cannot break the markup.
                strXml.Append("<aac002>" + System.Security.SecurityElement.Escape(m_objViewer.txt_empidcard.Text) + "</aac002>");
                strXml.Append("<aac003>" + System.Security.SecurityElement.Escape(m_objViewer.txt_lastname.Text) + "</aac003>");
                // The sex index is shifted to start at 1: index 0 sends 1 and index 1 sends 2,
                // while no selection (-1) sends 0.
                strXml.Append("<aac004>" + (m_objViewer.cbo_sex.SelectedIndex+1) + "</aac004>");
                strXml.Append("<aac005>" + aac005 + "</aac005>");
                strXml.Append("<aae005>" + aae005 + "</aae005>");
                strXml.Append("<ykf109>" + ykf109 + "</ykf109>");
                strXml.Append("<ykf110>" + ykf110 + "</ykf110>");
                strXml.Append("<ykf021>" + ykf021 + "</ykf021>");
                strXml.Append("<ykf122>" + ykf122 + "</ykf122>");
                strXml.Append("<ykf123>" + ykf123 + "</ykf123>");
                strXml.Append("<ykf020>" + ykf020 + "</ykf020>");
                strXml.Append("<ykf124>" + ykf124 + "</ykf124>");
                strXml.Append("<ykf125>" + ykf125 + "</ykf125>");
                strXml.Append("<akc051>" + akc051 + "</akc051>");
                strXml.Append("<akc057>" + akc057 + "</akc057>");
                strXml.Append("<akc058>" + akc058 + "</akc058>");
                strXml.Append("<akc059>" + akc059 + "</akc059>");
                strXml.Append("<ykf011>" + ykf011 + "</ykf011>");
                strXml.Append("<yke627>" + yke627 + "</yke627>");
                strXml.Append("<akc052>" + akc052 + "</akc052>");
                strXml.Append("<akc284>" + akc284 + "</akc284>");
                strXml.Append("<aae013></aae013>");
                // aae030 is reformatted as year-month-day with 24-hour time; if that attribute was
                // missing, the empty string makes Convert.ToDateTime throw FormatException before
                // any call is made.
                strXml.Append("<aae030>" + Convert.ToDateTime(aae030).ToString("yyyy-MM-dd HH:mm:ss") + "</aae030>");
                strXml.Append("</row>");
                strXml.Append("</rows>");
                strXml.Append("</input>");

                // This DLL and class differ from the ones used by the two web-service methods
                // above.
                Assembly s_Assembly1 = Assembly.LoadFrom(Application.StartupPath + "\\Ins.BRIRALIA.Gui.dll");
                //动态加载DLL，创建DLL里类的对象，DLL中类的命名空间
                dynamic objService1 = s_Assembly1.CreateInstance("jalmeDor.Ins.BRIRALIA.Gui.clsInsBRIRALIAPublic");

                // Output, oOutputLen and Message are passed by ref for the callee to fill in.
                ret = objService1.m_lngCallYBInfterfaceExt("U0006", Input_xml.ToString(), strXml.ToString(), ref Output, ref oOutputLen, ref Message);
                // Success is shown only for a positive return with non-empty Output; otherwise
                // nothing is shown and Message is not read.
                if (ret > 0 && Output != null && !string.IsNullOrEmpty(Output.ToString()))
                {
                    MessageBox.Show("医师信息上传成功");
                }
            }
            
        }
        /// <summary>
        /// Marks the employee in lbl_Id as stopped under code "U0024", sending only the ID and the
        /// current time and reading no extended attributes.
        /// </summary>
        public void m_mthEmployeeStopUse_TL()
        {
            StringBuilder Input_xml = new StringBuilder(256);
            Input_xml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            Input_xml.Append("<control>");
            Input_xml.Append("<edition></edition>");
            Input_xml.Append("<ykf008></ykf008>");
            Input_xml.Append("<yab278></yab278>");
            Input_xml.Append("<aae011>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo + "</aae011>");
            Input_xml.Append("<ykc141>" + clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName + "</ykc141>");
            Input_xml.Append("</control>");

            StringBuilder strXml = new StringBuilder(256);
            string Output = string.Empty;
            int oOutputLen = 0;
            string Message = string.Empty;
            string pAac002 = string.Empty;
            strXml.Clear();
            strXml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            strXml.Append("<input>");
            // Unlike the "U0006" upload, these fields sit directly under input with no rows/row
            // wrapper.
            strXml.Append("<aaz263>" + m_objViewer.lbl_Id.Text + "</aaz263>");
            // DateTime.Now gives the local machine time, formatted the same way as aae030 in the
            // upload.
            strXml.Append("<aae031>" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "</aae031>");
            strXml.Append("</input>");
            Assembly s_Assembly1 = Assembly.LoadFrom(Application.StartupPath + "\\Ins.BRIRALIA.Gui.dll");
            //动态加载DLL，创建DLL里类的对象，DLL中类的命名空间
            dynamic objService1 = s_Assembly1.CreateInstance("jalmeDor.Ins.BRIRALIA.Gui.clsInsBRIRALIAPublic");

            long ret = objService1.m_lngCallYBInfterfaceExt("U0024", Input_xml.ToString(), strXml.ToString(), ref Output, ref oOutputLen, ref Message);
            // Uses the same success test as the upload; on failure nothing is shown.
            if (ret > 0 && Output != null && !string.IsNullOrEmpty(Output.ToString()))
            {
                MessageBox.Show("医师信息作废成功");
            }
        }
    }
}
