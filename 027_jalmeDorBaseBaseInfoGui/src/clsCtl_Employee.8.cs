/*
 * Uploads or modifies the currently shown employee's record through an external medical-insurance
 * interface. Each method reads the employee's extended attributes and default department through
 * the employee-management service, and stops with a message box if either is missing. It then
 * builds an XML request from those rows and the viewer's text boxes. The request goes to an object
 * created by reflection from an assembly in the application's startup folder: first the interface
 * call, then an optional confirmation call, then a quit call. The two methods differ only in the
 * transaction code they pass and the message texts they show.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using Newtonsoft.Json;
    using System.Reflection;

    public partial class clsCtl_Employee : clsController_Base
    {
        #region 业务方法

        /// <summary>
        /// 医师信息上传
        /// </summary>
        public void m_mthEmployeeUpload_YJYH()
        {
            DataTable dtExtend = new DataTable();
            DataTable dtDefDeptId = new DataTable();
            long lngRes = 0;
            // Both lookups are keyed by the employee id in lbl_Id and the viewer's
            // m_strCurrentHjalririaID. What happens next is decided from the returned tables, not
            // from lngRes.
            Inf_clsEmployeeManageSvc objTableDeleteSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
            lngRes = objTableDeleteSvc.m_lngEmployee_extend("t_bse_employee", this.m_objViewer.lbl_Id.Text, this.m_objViewer.m_strCurrentHjalririaID, out dtExtend);//人员扩展信息
            lngRes = objTableDeleteSvc.m_lngEmployeeDefultDep(this.m_objViewer.lbl_Id.Text, this.m_objViewer.m_strCurrentHjalririaID, out dtDefDeptId);//查询默认科室编码           
            objTableDeleteSvc = null;
            // The extended-attribute check runs first, so when both the attributes and the default
            // department are missing the user sees only the extension message.
            if (dtExtend.Rows.Count == 0)
            {
                MessageBox.Show("请先在扩展属性界面补充信息");
                return;
            }
            // This guard is what makes the unconditional Rows[0] read of deptid_chr further down
            // valid.
            if (dtDefDeptId == null || dtDefDeptId.Rows.Count == 0)
            {
                MessageBox.Show("请先设置员工默认科室");
                return;
            }

            #region 定义相关参数

            // Every parameter starts empty, so an attribute with no matching row still produces an
            // empty element such as <prm_akc049></prm_akc049> in the request.
            string prm_aaz263 = string.Empty;
            string prm_akc049 = string.Empty;
            string prm_aaf009 = string.Empty;
            string prm_akc054 = string.Empty;
            string prm_akc056 = string.Empty;
            string prm_akc057 = string.Empty;
            string prm_akc278 = string.Empty;
            string prm_akc279 = string.Empty;
            string prm_akc281 = string.Empty;
            string prm_akc282 = string.Empty;
            string prm_akc517 = string.Empty;
            string prm_akc283 = string.Empty;

            #endregion

            #region 定义接口必须的参数及返回参数

            // Each row is one name/value pair. Rows whose name matches none of the twelve
            // parameters are ignored, and if a name appears in several rows the last one read
            // wins.
            for (int i = 0; i < dtExtend.Rows.Count; i++)
            {
                if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_aaz263")
                {
                    // Copied as stored, with no "00" mapping, like akc054, akc056, akc057, akc282
                    // and akc283.
                    prm_aaz263 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc049")
                {
                    // For six of the names (akc049, aaf009, akc278, akc279, akc281, akc517) a
                    // stored value of "00" becomes an empty string. For example, "00" yields
                    // <prm_akc049></prm_akc049>, while "01" is sent as "01".
                    prm_akc049 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_aaf009")
                {
                    prm_aaf009 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc054")
                {
                    prm_akc054 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc056")
                {
                    prm_akc056 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc057")
                {
                    prm_akc057 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc278")
                {
                    prm_akc278 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc279")
                {
                    prm_akc279 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc281")
                {
                    prm_akc281 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc282")
                {
                    prm_akc282 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc517")
                {
                    prm_akc517 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc283")
                {
                    prm_akc283 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
            }
            #endregion

            #region 拼接入参，调用公共组件

            //拼接入参
            StringBuilder sbXml = new StringBuilder(256);
            // Elements are appended in a fixed order: the default department first, then name and
            // id-card number from the text boxes, then the extended values interleaved with mobile
            // and remark.
            sbXml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            sbXml.Append("<input>");            
            // Only the first default-department row is used, even if the lookup returns several.
            sbXml.Append("<prm_aaz307>" + dtDefDeptId.Rows[0]["deptid_chr"].ToString() + "</prm_aaz307>");
            // Text-box values pass through SecurityElement.Escape, which replaces &, <, >, quote
            // and apostrophe with entities, so "A&B" is sent as "A&amp;B".
            sbXml.Append("<prm_aac003>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_lastname.Text) + "</prm_aac003>");
            sbXml.Append("<prm_aab014>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_empidcard.Text) + "</prm_aab014>");
            sbXml.Append("<prm_aaz263>" + prm_aaz263 + "</prm_aaz263>");
            sbXml.Append("<prm_akc049>" + prm_akc049 + "</prm_akc049>");
            sbXml.Append("<prm_aaf009>" + prm_aaf009 + "</prm_aaf009>");
            sbXml.Append("<prm_akc054>" + prm_akc054 + "</prm_akc054>");
            sbXml.Append("<prm_akc056>" + prm_akc056 + "</prm_akc056>");
            sbXml.Append("<prm_akc057>" + prm_akc057 + "</prm_akc057>");
            sbXml.Append("<prm_aae005>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_mobile.Text) + "</prm_aae005>");
            sbXml.Append("<prm_aae013>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_remark.Text) + "</prm_aae013>");
            sbXml.Append("<prm_akc278>" + prm_akc278 + "</prm_akc278>");
            sbXml.Append("<prm_akc279>" + prm_akc279 + "</prm_akc279>");
            sbXml.Append("<prm_akc281>" + prm_akc281 + "</prm_akc281>");
            sbXml.Append("<prm_akc282>" + prm_akc282 + "</prm_akc282>");
            sbXml.Append("<prm_akc517>" + prm_akc517 + "</prm_akc517>");
            sbXml.Append("<prm_akc283>" + prm_akc283 + "</prm_akc283>");
            sbXml.Append("<proxy> 1 </proxy>");
            sbXml.Append("</input>");

            // These locals receive the interface's ref outputs. strOut and strPrm_akc045 decide
            // whether a confirmation call follows, and strMessage carries the error text shown on
            // failure.
            string strOut = string.Empty;
            string strPrm_akc045 = string.Empty;
            string strPrm_akc043 = string.Empty;
            int preid = -1;
            string strMessage = string.Empty;

            // The type is created by name and bound through dynamic, so method names and argument
            // types are resolved only at run time. If CreateInstance finds no such type it returns
            // null, and the following call then fails at run time instead of at compile time.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.PRIRORIX.Gui.dll");
            object objTemp = assembly.CreateInstance("Ins.PRIRORIX.Gui.InsPublic.clsInsPublic");
            dynamic objClass = objTemp;
            // JK01 selects the upload transaction. A negative result means failure; zero or more
            // leads to the success branch.
            long lngRes1 = objClass.m_lngCallYBInfterface("JK01", sbXml.ToString(), ref strOut, ref strPrm_akc045, ref strPrm_akc043, ref preid, ref strMessage);//调用医保接口
            // Whether the call fails or succeeds, execution afterwards reaches m_mthQuitService on
            // the same object, so the quit call follows every returned result.
            if (lngRes1 < 0)
            {
                // The interface's own message is appended on a new line so the user sees why the
                // upload was rejected.
                MessageBox.Show("医师上传失败！" + "\r\n" + strMessage.ToString(), "错误信息");
            }
            else
            {
                // Confirmation is attempted only when both the reply and strPrm_akc045 are
                // non-blank. If either is null, empty or whitespace, success is reported without
                // confirming.
                if (!string.IsNullOrWhiteSpace(strOut) && !string.IsNullOrWhiteSpace(strPrm_akc045))
                {
                    // The confirmation outputs are held in object variables. Only the call's
                    // return value is used here: a negative value sends the user to the log
                    // instead of showing a message.
                    object objConfirmId = -1;
                    object objConfirmMessage = "";
                    // The reply and strPrm_akc045 from the first call are handed back unchanged,
                    // so the confirmation refers to the same transaction.
                    long lngRes2 = objClass.m_lngConfirmService(strOut, strPrm_akc045, ref objConfirmId, ref objConfirmMessage);
                    if (lngRes2 < 0)
                    {
                        MessageBox.Show("医师上传确认交易失败，请查看日志！");
                    }
                    else
                    {
                        // Success is reported only after the confirmation call returns a
                        // non-negative result.
                        MessageBox.Show("医师上传成功！", "提示信息");
                    }
                }
                else  //医保无返回参数
                {
                    // A blank reply is treated as a completed upload and gets the same success
                    // message as a confirmed one.
                    MessageBox.Show("医师上传成功！", "提示信息");
                }               
            }
            //释放对象
            objClass.m_mthQuitService();
            #endregion
        }

        /// <summary>
        /// 医师信息修改
        /// </summary>
        public void m_mthEmployeeModify_YJYH()
        {
            DataTable dtExtend = new DataTable();
            DataTable dtDefDeptId = new DataTable();
            long lngRes = 0;
            // Performs the same two lookups as the upload method, with the same employee id and
            // viewer id, and the same reliance on the returned tables.
            Inf_clsEmployeeManageSvc objTableDeleteSvc = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
            lngRes = objTableDeleteSvc.m_lngEmployee_extend("t_bse_employee", this.m_objViewer.lbl_Id.Text, this.m_objViewer.m_strCurrentHjalririaID, out dtExtend);//人员扩展信息
            lngRes = objTableDeleteSvc.m_lngEmployeeDefultDep(this.m_objViewer.lbl_Id.Text, this.m_objViewer.m_strCurrentHjalririaID, out dtDefDeptId);//查询默认科室编码           
            objTableDeleteSvc = null;
            // The same order of guards as in the upload applies: the extended attributes are
            // checked before the default department.
            if (dtExtend.Rows.Count == 0)
            {
                MessageBox.Show("请先在扩展属性界面补充信息");
                return;
            }
            // Guards the Rows[0] read used for prm_aaz307 below.
            if (dtDefDeptId == null || dtDefDeptId.Rows.Count == 0)
            {
                MessageBox.Show("请先设置员工默认科室");
                return;
            }

            #region 定义相关参数

            // Each parameter defaults to empty so an absent attribute still yields an empty
            // element.
            string prm_aaz263 = string.Empty;
            string prm_akc049 = string.Empty;
            string prm_aaf009 = string.Empty;
            string prm_akc054 = string.Empty;
            string prm_akc056 = string.Empty;
            string prm_akc057 = string.Empty;
            string prm_akc278 = string.Empty;
            string prm_akc279 = string.Empty;
            string prm_akc281 = string.Empty;
            string prm_akc282 = string.Empty;
            string prm_akc517 = string.Empty;
            string prm_akc283 = string.Empty;

            #endregion

            #region 定义接口必须的参数及返回参数

            // Matching works as in the upload: the last row with a given name wins and unknown
            // names are skipped.
            for (int i = 0; i < dtExtend.Rows.Count; i++)
            {
                if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_aaz263")
                {
                    prm_aaz263 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc049")
                {
                    // "00" maps to empty for the same six names as in the upload; the other six
                    // values pass through unchanged.
                    prm_akc049 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_aaf009")
                {
                    prm_aaf009 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc054")
                {
                    prm_akc054 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc056")
                {
                    prm_akc056 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc057")
                {
                    prm_akc057 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc278")
                {
                    prm_akc278 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc279")
                {
                    prm_akc279 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc281")
                {
                    prm_akc281 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc282")
                {
                    prm_akc282 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc517")
                {
                    prm_akc517 = dtExtend.Rows[i]["column_extend_value_chr"].ToString() == "00" ? string.Empty : dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
                else if (dtExtend.Rows[i]["column_extend_name_chr"].ToString() == "prm_akc283")
                {
                    prm_akc283 = dtExtend.Rows[i]["column_extend_value_chr"].ToString();
                }
            }
            #endregion

            #region 拼接入参，调用公共组件

            //拼接入参
            StringBuilder sbXml = new StringBuilder(256);
            // The request body is built element for element the same as the upload's, so the
            // receiving interface sees the same layout for both transactions.
            sbXml.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
            sbXml.Append("<input>");
            // Uses the first default-department row, as the upload does.
            sbXml.Append("<prm_aaz307>" + dtDefDeptId.Rows[0]["deptid_chr"].ToString() + "</prm_aaz307>");
            // Text-box fields are entity-escaped; the extended values are appended as they were
            // read.
            sbXml.Append("<prm_aac003>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_lastname.Text) + "</prm_aac003>");
            sbXml.Append("<prm_aab014>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_empidcard.Text) + "</prm_aab014>");
            sbXml.Append("<prm_aaz263>" + prm_aaz263 + "</prm_aaz263>");
            sbXml.Append("<prm_akc049>" + prm_akc049 + "</prm_akc049>");
            sbXml.Append("<prm_aaf009>" + prm_aaf009 + "</prm_aaf009>");
            sbXml.Append("<prm_akc054>" + prm_akc054 + "</prm_akc054>");
            sbXml.Append("<prm_akc056>" + prm_akc056 + "</prm_akc056>");
            sbXml.Append("<prm_akc057>" + prm_akc057 + "</prm_akc057>");
            sbXml.Append("<prm_aae005>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_mobile.Text) + "</prm_aae005>");
            sbXml.Append("<prm_aae013>" + System.Security.SecurityElement.Escape(this.m_objViewer.txt_remark.Text) + "</prm_aae013>");
            sbXml.Append("<prm_akc278>" + prm_akc278 + "</prm_akc278>");
            sbXml.Append("<prm_akc279>" + prm_akc279 + "</prm_akc279>");
            sbXml.Append("<prm_akc281>" + prm_akc281 + "</prm_akc281>");
            sbXml.Append("<prm_akc282>" + prm_akc282 + "</prm_akc282>");
            sbXml.Append("<prm_akc517>" + prm_akc517 + "</prm_akc517>");
            sbXml.Append("<prm_akc283>" + prm_akc283 + "</prm_akc283>");
            sbXml.Append("<proxy> 1 </proxy>");
            sbXml.Append("</input>");

            // These are the same ref outputs as in the upload, with the same roles for strOut,
            // strPrm_akc045 and strMessage.
            string strOut = string.Empty;
            string strPrm_akc045 = string.Empty;
            string strPrm_akc043 = string.Empty;
            int preid = -1;
            string strMessage = string.Empty;

            // The assembly and type are resolved by name at run time, exactly as in the upload
            // path.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ins.PRIRORIX.Gui.dll");
            object objTemp = assembly.CreateInstance("Ins.PRIRORIX.Gui.InsPublic.clsInsPublic");
            dynamic objClass = objTemp;
            // JK02 selects the modification transaction. This code and the message texts are what
            // set this method apart from the upload.
            long lngRes1 = objClass.m_lngCallYBInfterface("JK02", sbXml.ToString(), ref strOut, ref strPrm_akc045, ref strPrm_akc043, ref preid, ref strMessage);//调用医保接口
            if (lngRes1 < 0)
            {
                // The interface's error text is shown under the failure line.
                MessageBox.Show("医师信息修改失败！" + "\r\n" + strMessage.ToString(), "错误信息");
            }
            else
            {
                // Confirmation runs only if both the reply and strPrm_akc045 are non-blank.
                if (!string.IsNullOrWhiteSpace(strOut) && !string.IsNullOrWhiteSpace(strPrm_akc045))
                {
                    object objConfirmId = -1;
                    object objConfirmMessage = "";
                    // Passes the first call's reply and strPrm_akc045 so the confirmation matches
                    // this modification.
                    long lngRes2 = objClass.m_lngConfirmService(strOut, strPrm_akc045, ref objConfirmId, ref objConfirmMessage);           
                    if (lngRes2 < 0)
                    {
                        // A failed confirmation shows no interface text, only a pointer to the
                        // log.
                        MessageBox.Show("医师信息修改确认交易失败，请查看日志！");
                    }
                    else
                    {
                        MessageBox.Show("医师信息修改成功！", "提示信息");
                    }
                }
                else //医保无返回参数
                {
                    // A blank reply counts as a finished modification and gets the same success
                    // message as a confirmed one.
                    MessageBox.Show("医师信息修改成功！", "提示信息");
                }
            }
            //释放对象
            objClass.m_mthQuitService();
            #endregion
        }

        #endregion
    }
}
