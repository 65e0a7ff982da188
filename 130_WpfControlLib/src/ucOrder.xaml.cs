/*
 * Shows a patient's medical orders for a register ID in a grid and opens the order-entry window
 * for the current patient. m_mthShowData reads system setting 9300 for the current hospital. When
 * it is "1", it fills a DataTable from Inf_clsCaseOrderSimpleSvc; otherwise it gets clsBIHOrder
 * records from Inf_HISPatientOrder_Svc. Either source is mapped into clsOrder rows with a count
 * label. btnOrder_Click keeps the global patient in step with m_objFirstInfo, then either brings
 * forward an open frmBIHOrderInput MDI child or loads one by reflection from Ipd.Doctor.Gui.dll.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using System.Data;
using Sis.InPatientPortal.Control.Svc;
using WpfControlLib.WpfContronLibSvc;
using jalmeDor.Base.Global.Info;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;

namespace WpfControlLib
{
    /// <summary>
    /// ucOrder.xaml 的交互逻辑
    /// </summary>
    public partial class ucOrder : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Patient remembered across clicks of btnOrder_Click; its register ID is compared with the
        /// global patient's to decide whether an open order window must reload its patient.
        /// </summary>
        private clsGlobalPatientBaseInfo_VO m_objFirstInfo;
        public ucOrder()
        {
            InitializeComponent();
        }

        #region 添加属性
        /// <summary>
        /// Last register ID passed to m_mthShowData.
        /// </summary>
        private string m_strRegisterID="";
        /// <summary>
        /// Grid row with every column held as a string; number and type can be blank for rows
        /// grouped under the previous entry.
        /// </summary>
        public class clsOrder
        {
            private string m_strNO;//序号 
            private string m_strorderID;			    //医嘱ID
            private string m_strEXECUTETYPE;		    //医嘱类型
            private string m_strNAME;			        //医嘱名
            private string m_strSTATUSNAME;		        //医嘱保存状态
            private string m_strCREATEDATE;				//创建日期
            private string m_dtStartDatet;				//开始执行医嘱日期

            public string m_strNo { get { return this.m_strNO; } set { this.m_strNO = value; } }
            public string strOrderID { get { return this.m_strorderID; } set { this.m_strorderID = value; } }
            public string m_ExecuteType { get { return this.m_strEXECUTETYPE; } set { this.m_strEXECUTETYPE = value; } }
            public string m_strName { get { return this.m_strNAME; } set { this.m_strNAME = value; } }
            public string m_strStatusName { get { return this.m_strSTATUSNAME; } set { this.m_strSTATUSNAME = value; } }
            public string m_dtCreatedate { get { return this.m_strCREATEDATE; } set { this.m_strCREATEDATE = value; } }
            public string m_dtStartDate { get { return this.m_dtStartDatet; } set { this.m_dtStartDatet = value; } }

        }

        /// <summary>
        /// Passed unchanged as the last argument of m_lngGetPatientOrder.
        /// </summary>
        int m_intFlag = 20;
        /// <summary>
        /// 健康咨询(修改住院登记号)
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        public void m_mthShowData(string p_strRegisterID)
        {
          
            // The register ID is kept before the query, so it is set even if the service call
            // fails.
            m_strRegisterID = p_strRegisterID;
            clsBIHOrder[] m_aryPatientOrder_Info = null;
            DataTable dt =new DataTable();
            long lngRes = 0;
            // Service failures are logged and swallowed, and display continues with the defaults:
            // an empty DataTable shows "共0条" in the setting-9300 branch, and a null array takes
            // the empty branch below.
            try
            {
                // Chooses the data source; the setting is read again at the display step, so both
                // steps follow the same branch as long as the value does not change in between.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9300", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    var wcf = clsServiceProxyFactory.Create<Inf_clsCaseOrderSimpleSvc>();
                    lngRes = wcf.m_lngGetCaseOrderSimples(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, ref dt);
                }
                else
                {
                    var wcf = clsServiceProxyFactory.Create<Inf_HISPatientOrder_Svc>();
                    lngRes = wcf.m_lngGetPatientOrder( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,  p_strRegisterID, ref m_aryPatientOrder_Info, m_intFlag);

                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件HISPatientOrder_Svc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9300", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                // The count label uses the raw row count, before any mapping.
                label1.Content = "医嘱列表：共" + dt.Rows.Count.ToString() + "条";//显示所有医嘱
                ObservableCollection<clsOrder> lstOrder = new ObservableCollection<clsOrder>();
                string[] arrOrder = null;
                int seq = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    arrOrder = new string[5];
                    clsOrder odrP = new clsOrder();
                    odrP.m_strNo = seq.ToString();
                    // Execute type 1, 2 and 3 map to the three order-type labels; any other value
                    // leaves m_ExecuteType null, and the number still advances.
                    if (Convert.ToInt32(dr["executetype_int"]) == 1)
                        odrP.m_ExecuteType = "长嘱";
                    else if (Convert.ToInt32(dr["executetype_int"]) == 2)
                        odrP.m_ExecuteType = "临时";
                    else if (Convert.ToInt32(dr["executetype_int"]) == 3)
                        odrP.m_ExecuteType = "带药";
                    seq++;
                    odrP.m_strName = dr["ordercontent_chr"].ToString();
                    // Status codes from -2 to 7 map to display names; any other value leaves
                    // m_strStatusName null. This branch never sets m_dtCreatedate.
                    if (Convert.ToInt32(dr["status_int"]) == -2)
                        odrP.m_strStatusName = "删除";
                    else if (Convert.ToInt32(dr["status_int"]) == -1)
                        odrP.m_strStatusName = "作废医嘱";
                    else if (Convert.ToInt32(dr["status_int"]) == -2)
                        odrP.m_strStatusName = "删除";
                    else if (Convert.ToInt32(dr["status_int"]) == 0)
                        odrP.m_strStatusName = "创建";
                    else if (Convert.ToInt32(dr["status_int"]) == 1)
                        odrP.m_strStatusName = "提交";
                    else if (Convert.ToInt32(dr["status_int"]) == 2)
                        odrP.m_strStatusName = "执行";
                    else if (Convert.ToInt32(dr["status_int"]) == 3)
                        odrP.m_strStatusName = "停止";
                    else if (Convert.ToInt32(dr["status_int"]) == 4)
                        odrP.m_strStatusName = "重整";
                    else if (Convert.ToInt32(dr["status_int"]) == 5)
                        odrP.m_strStatusName = "已审核提交";
                    else if (Convert.ToInt32(dr["status_int"]) == 6)
                        odrP.m_strStatusName = "审核停止";
                    else if (Convert.ToInt32(dr["status_int"]) == 7)
                        odrP.m_strStatusName = "退回";

                    // The start date is the column's default ToString text, not the yyyy-MM-dd
                    // format used by the other branch.
                    odrP.m_dtStartDate = dr["executestartdat_dat"].ToString();
                    lstOrder.Add(odrP);
                }
                this.dgvOrder.ItemsSource = lstOrder;
            }
            else
            {
                // A null or empty result shows a count of 0 and replaces the grid source with an
                // empty string.
                if (null == m_aryPatientOrder_Info || m_aryPatientOrder_Info.Length < 1)
                {
                    this.label1.Content = "医嘱列表：共0条";
                    this.dgvOrder.ItemsSource = "";
                }
                else
                {
                    label1.Content = "医嘱列表：共" + m_aryPatientOrder_Info.Length.ToString() + "条";//显示所有医嘱
                        ObservableCollection<clsOrder> lstOrder = new ObservableCollection<clsOrder>();//声明新的医嘱对象集合
                    int intRecipenNo = -1;
                    string[] arrOrder = null;
                    int seq = 1;
                    for (int i = 0; i < m_aryPatientOrder_Info.Length; i++)
                    {
                        arrOrder = new string[5];
                        clsOrder odrP = new clsOrder();
                        // A record whose m_intRecipenNo equals intRecipenNo gets a blank number
                        // and type; otherwise it gets the next seq value and an order-type label.
                        if (intRecipenNo == m_aryPatientOrder_Info[i].m_intRecipenNo)
                        {
                            odrP.m_strNo = "";
                            odrP.m_ExecuteType = "";
                        }
                        else
                        {
                            odrP.m_strNo = seq.ToString();
                            if (m_aryPatientOrder_Info[i].m_intExecuteType == 1)
                            {
                                odrP.m_ExecuteType = "长嘱";
                            }
                            else if (m_aryPatientOrder_Info[i].m_intExecuteType == 2)
                            {
                                odrP.m_ExecuteType = "临时";
                            }
                            else if (m_aryPatientOrder_Info[i].m_intExecuteType == 3)
                            {
                                odrP.m_ExecuteType = "带药";
                            }
                            seq++;
                        }
                        odrP.m_strName = m_aryPatientOrder_Info[i].m_strName;
                        odrP.m_strStatusName = m_aryPatientOrder_Info[i].m_strStatusName;
                        // Both dates are formatted as yyyy-MM-dd, which the sort below relies on.
                        odrP.m_dtCreatedate = m_aryPatientOrder_Info[i].m_dtCreatedate.ToString("yyyy-MM-dd");
                        odrP.m_dtStartDate = m_aryPatientOrder_Info[i].m_dtStartDate.ToString("yyyy-MM-dd");
                        lstOrder.Add(odrP);
                    }

                    // Sorts by the yyyy-MM-dd start-date string in descending order; for that
                    // fixed-width format, string order matches date order, so the newest start
                    // date comes first.
                    lstOrder = new ObservableCollection<clsOrder>(
                    lstOrder.OrderByDescending(item => item.m_dtStartDate));
                    // Renumbers after sorting and overwrites any blank numbers set above; with
                    // three orders the grid shows 1, 2 and 3 from top to bottom.
                    for (int i = 0; i < lstOrder.Count; i++)
                    {
                        lstOrder[i].m_strNo = (i + 1).ToString();
                    }
                    this.dgvOrder.ItemsSource = lstOrder;
                }

            }
        }
        #endregion

        private void btnOrder_Click(object sender, RoutedEventArgs e)
        {
            bool boolfast = false;
            // Any exception in the lookup, reflection or window creation is shown to the user with
            // its full text.
            try
            {
                #region 屏蔽小窗默认显示功能
                // On later clicks, a change of global patient replaces the remembered one; the
                // same patient sets boolfast so an open order window is activated without
                // reloading its patient.
                if (m_objFirstInfo != null)
                {
                    if (m_objFirstInfo.m_strRegisterID != clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID)
                    {
                        m_objFirstInfo = clsGlobalValueTool.s_objGlobalPatient;
                        clsGlobalValueTool.s_objGlobalPatient = m_objFirstInfo;
                    }
                    else
                    {
                        clsGlobalValueTool.s_objGlobalPatient = m_objFirstInfo;
                        boolfast = true;
                    }
                }
                else
                {
                    // The first click only records the current global patient.
                    m_objFirstInfo = clsGlobalValueTool.s_objGlobalPatient;
                }
                #endregion
                #region 单例模式
                
                // Keeps a single order-entry window: an existing MDI child whose type name is
                // frmBIHOrderInput is reused, and the method returns without creating another.
                for (int i = 0; i < clsGlobalValueTool.s_frmMDIParent.MdiChildren.Length; i++)
                {
                    Type t = clsGlobalValueTool.s_frmMDIParent.MdiChildren[i].GetType();
                    if (t.Name == "frmBIHOrderInput")
                    {
                        clsGlobalValueTool.s_frmMDIParent.MdiChildren[i].Activate();
                        if (!boolfast)
                        {
                            // Finds the child's top-level control named m_ctlPatient; if there is
                            // none, indexing [0] throws and the catch block shows the error.
                            System.Windows.Forms.Control ctl = clsGlobalValueTool.s_frmMDIParent.MdiChildren[i].Controls.Find("m_ctlPatient", false)[0];
                            string eventName = "m_mthGetPatientByRegisterID";
                            // Calls the patient control's m_mthGetPatientByRegisterID through
                            // reflection with the global patient's register ID; the call is
                            // skipped if the method does not exist.
                            MethodInfo method = ctl.GetType().GetMethod(eventName);
                            if (method != null)
                            {
                                object[] parmas = new object[1];
                                parmas[0] = clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID;
                                method.Invoke(ctl, parmas);
                            }
                        }
                        return;
                    }
                }
                #endregion
                // Loads the assembly from the application base directory and creates
                // frmBIHOrderInput with case-insensitive type-name lookup.
                Assembly _asm = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Ipd.Doctor.Gui.dll");
                object _frmOrder = _asm.CreateInstance("jalmeDor.Ipd.Doctor.Gui.frmBIHOrderInput", true);
                Type type1 = _frmOrder.GetType();
                MethodInfo methodx;
                // m_mthShow is resolved by name and later called with the single string argument
                // "3".
                methodx = type1.GetMethod("m_mthShow");
                object[] x = new object[] { "3" };

                // The new form is made an MDI child of the global MDI parent before m_mthShow is
                // invoked.
                if (_frmOrder != null)
                {
                    (_frmOrder as jalmeDor.Base.Gui.frmMDI_Child_Base).MdiParent = clsGlobalValueTool.s_frmMDIParent;
                    object _objValue = methodx.Invoke(_frmOrder, x);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
    }


}
