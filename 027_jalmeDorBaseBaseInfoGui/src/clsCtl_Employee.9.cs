/*
 * Stops an employee's registration through an external insurance interface, and defines small
 * id/name item classes. The stop first queries the employee-manage service for the employee's
 * extended attributes and default department, and it refuses to go on unless both exist. It then
 * takes the stored prm_aaz263 value and builds an XML request holding the ID card number. It sends
 * that request to a library loaded at run time and, when the reply carries download and
 * hospital-info data, runs a confirmation call before quitting the interface.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

using Newtonsoft.Json;

using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 员工管理:Controller
    /// </summary>
    public partial class clsCtl_Employee : clsController_Base
    {
        /// <summary>
        /// Relies on the viewer already showing an employee (lbl_Id) and on m_strCurrentHjalririaID
        /// being set. Every outcome is reported through a message box; nothing is returned.
        /// </summary>
        public void m_mthEmployeeStop_YJYH()
        {
            #region  判断是否有扩展属性设置（单位编码）
            // 检查该医生是否已经设置扩展属性，若没有设置则提示无法操作；
            DataTable dtempextend = new DataTable();
                 DataTable dt1 = new DataTable();
                 long ll = 0;
                Inf_clsEmployeeManageSvc client1 = clsServiceProxyFactory.Create<Inf_clsEmployeeManageSvc>();
                 // The long results of both service calls are overwritten and never read, so
                 // success is judged only from the returned tables.
                 ll = client1.m_lngEmployee_extend("t_bse_employee", m_objViewer.lbl_Id.Text, m_objViewer.m_strCurrentHjalririaID, out dtempextend);
                 ll = client1.m_lngEmployeeDefultDep(m_objViewer.lbl_Id.Text, m_objViewer.m_strCurrentHjalririaID, out dt1);
                // The extended-attribute check comes first, so when both pieces are missing only
                // the extended-attribute prompt is shown.
                if (dtempextend.Rows.Count == 0)
                {
                    MessageBox.Show("请先在扩展属性界面补充信息");
                    return;
                }
                else if (dt1 == null || dt1.Rows.Count == 0)

                {
                    MessageBox.Show("请先设置员工默认科室");
                    return;
                }

                // Only the local reference is cleared here; the tables already fetched stay in use
                // below.
                client1 = null;
                #endregion

                #region   获取保存的扩展属性（单位编码）
                string strprm_aaz263 = string.Empty;

                // If several rows are named prm_aaz263, the last one wins. If none is, an empty
                // string is sent in the request.
                for (int j = 0; j < dtempextend.Rows.Count; j++)
                {
                    if (dtempextend.Rows[j]["column_extend_name_chr"].ToString() == "prm_aaz263")
                        strprm_aaz263 = dtempextend.Rows[j]["column_extend_value_chr"].ToString();                    
                }
                #endregion
                                             
                #region   传给医保停用的xml数据
                StringBuilder strB_Input = new StringBuilder(256);
                strB_Input.Append("<?xml version=\"1.0\" encoding=\"GBK\" standalone=\"yes\" ?>");
                strB_Input.Append("<input>");
                // SecurityElement.Escape turns characters such as < or & in the ID card text into
                // XML entities, so the typed text cannot break the element structure.
                strB_Input.Append("<prm_aab014>" + System.Security.SecurityElement.Escape(m_objViewer.txt_empidcard.Text) + "</prm_aab014>");
                // The stored value is appended exactly as read from the row, with no escaping.
                strB_Input.Append("<prm_aaz263>" + strprm_aaz263 + "</prm_aaz263>");
                // The proxy element is sent as the literal text " 1 ", including the surrounding
                // spaces.
                strB_Input.Append("<proxy> 1 </proxy>");
                strB_Input.Append("</input>");
                #endregion

                #region 调接口===医师执业注册信息注销（不入库）
                string strDownload = string.Empty;
                string strHospInfo = string.Empty;
                string strOutParam = string.Empty;
                int intOutCode = -1;
                string strErrMsg = string.Empty;
                // The library is loaded from the application's startup folder when the method
                // runs. Because obj is dynamic, a member that is renamed or has a different
                // signature fails only at run time, with a binder exception.
                Assembly asm = Assembly.LoadFrom(Application.StartupPath + "\\" + "Ins.PRIRORIX.Gui.dll");
                dynamic obj = asm.CreateInstance("Ins.PRIRORIX.Gui.InsPublic.clsInsPublic");
                // The request is sent under the code "JK03". The ref parameters receive the reply:
                // download data, hospital info, an output parameter, an output code and an error
                // message. A negative result means failure.
                long rslt = obj.m_lngCallYBInfterface("JK03", strB_Input.ToString(), ref strDownload, ref strHospInfo, ref strOutParam, ref intOutCode, ref strErrMsg);

                if (rslt < 0)
                {
                    MessageBox.Show("医师信息停用失败！" + "\r\n" + strErrMsg.ToString(), "错误信息");
                }  
                #endregion

                #region  医保停用确认交易
                else
                {
                    //医保返回的下载节点和医院信息表是否为NULL
                    if (string.IsNullOrWhiteSpace(strDownload) || string.IsNullOrWhiteSpace(strHospInfo))
                    {
                        // An empty or whitespace download node or hjalriria-info value means no
                        // confirmation is needed, so the stop is reported as successful straight
                        // away.
                        MessageBox.Show("医师信息停用成功！", "提示信息");
                    }
                    else
                    {
                        #region  传给停用确认交易的数据
                        // These ref arguments are typed object so they can pass through the
                        // dynamic call. Their values are not read after the call.
                        object innn = -1;
                        object suppp = "";

                        // 调用停用确认交易
                        long rl2 = obj.m_lngConfirmService(strDownload, strHospInfo, ref innn, ref suppp);
                        // A failed confirmation shows only a fixed message. No error text is taken
                        // from the call.
                        if (rl2 < 0)
                        {
                            MessageBox.Show("医师信息停用确认交易失败，请查看日志！");
                        }
                        else
                        {
                            MessageBox.Show("医师信息停用成功！", "提示信息");
                        }
                        #endregion
                    }
                }
                // Reached after both the failure and the success branches, so the interface is
                // quit once per completed call sequence.
                obj.m_mthQuitService();         // 停用退出接口
                #endregion
        }
        #region 垫片数据

        /// <summary>
        /// A serializable id/name pair. Both values are set by the constructor and can be changed
        /// later through the properties.
        /// </summary>
        [Serializable]
        public class SexItem
        {
            private string _id;
            private string _name;

            public SexItem(string id, string name)
            {
                _id = id;
                _name = name;
            }

            public string Id
            {
                set { _id = value; }
                get { return _id; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }

        /// <summary>
        /// Has the same id/name shape as SexItem and is kept as a separate type.
        /// </summary>
        [Serializable]
        public class TechItem
        {
            private string _id;
            private string _name;

            public TechItem(string id, string name)
            {
                _id = id;
                _name = name;
            }

            public string Id
            {
                set { _id = value; }
                get { return _id; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }

        /// <summary>
        /// Has the same id/name shape as the other item classes.
        /// </summary>
        [Serializable]
        public class EduItem
        {
            private string _id;
            private string _name;

            public EduItem(string id, string name)
            {
                _id = id;
                _name = name;
            }

            public string Id
            {
                set { _id = value; }
                get { return _id; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }

        /// <summary>
        /// Has the same id/name shape as the other item classes.
        /// </summary>
        [Serializable]
        public class MarItem
        {
            private string _id;
            private string _name;

            public MarItem(string id, string name)
            {
                _id = id;
                _name = name;
            }

            public string Id
            {
                set { _id = value; }
                get { return _id; }
            }

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
        }
        #endregion
    }
}
