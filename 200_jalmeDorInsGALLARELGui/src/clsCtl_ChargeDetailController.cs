/*
 * Drives a settlement screen. Each operation fills a request value object with the organ code from
 * clsYBInterface and the screen's transaction number, then hands the interface call to
 * WaittingUI.WaittingForWork with a progress message. Every control update and message box inside
 * that work is wrapped in the view's RequireUIThread. Settlement copies the returned row into a
 * clsJSCharge_VO, saves it through clsDcl_InsMain and then shows the amounts; cancellation calls
 * the interface and then updates the stored record. All operations read m_objViewer, so
 * Set_GUI_ApperanceEx must run before any of them.
 */
using jalmeDor.Ins.ValueObject;
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保结算控制类
    /// </summary>
    public class clsCtl_ChargeDetailController : clsController_Base
    {
        #region 成员变量
        /// <summary>
        /// 支付方式
        /// </summary>
        public DataTable dtCharg = new DataTable();
        /// <summary>
        /// 患者类型
        /// </summary>
        public string strIC_pay_permit = string.Empty;

        /// <summary>
        /// Created in the constructor and shared by every operation, both for the organ code and
        /// for the interface calls.
        /// </summary>
        private clsYBInterface ybInterface = null;//接口

        /// <summary>
        /// Saves settlement results and updates the stored record after a cancellation; created in
        /// the constructor.
        /// </summary>
        private clsDcl_InsMain m_objDomain = null;
        //医保结算View层
        private frmYB_ChargeDetail m_objViewer = null;
        #endregion

        #region 方法

        /// <summary>
        /// 医保结算View层
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);

            // The cast throws if the form is not a frmYB_ChargeDetail. Until this runs,
            // m_objViewer is null and every operation below fails on it.
            m_objViewer = (frmYB_ChargeDetail)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_ChargeDetailController()
        {
            m_objDomain = new clsDcl_InsMain();
            ybInterface = new clsYBInterface();
        }
        /// <summary>
        /// 医保测试结算
        /// </summary>
        public void m_mthTestCharge()
        {
            // Runs a trial call and only displays the returned figures; nothing is saved through
            // m_objDomain here.
            BIZH120003_vo v1 = new BIZH120003_vo();
            v1.akb020 = ybInterface.GetOrganCode();
            v1.aaz218 = m_objViewer.m_strJYDJH;
            v1.bka438 = "2";
            WaittingUI.WaittingForWork((o) =>
            {
                OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(v1);
                if (result.IsSuccess)
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        // Only row 0 of the reply is used. A successful reply with no rows changes
                        // nothing and shows no message.
                        if (result.Content != null && result.Content.Rows.Count > 0)
                        {
                            DataRow dr = result.Content.Rows[0];
                            m_objViewer.M_decZFY = HelperTools.ToDecimal(dr["akc264"].ToString());
                            m_objViewer.dilMoney = HelperTools.ToDecimal(dr["bka832"].ToString());
                            m_objViewer.txt_akc264.Text = m_objViewer.M_decZFY.ToString();
                            m_objViewer.txt_bka832.Text = m_objViewer.dilMoney.ToString();
                            // The account and cash boxes both show akc264 minus bka832. For
                            // example, 100.00 and 60.00 give 40.00 in each.
                            m_objViewer.txt_bka831.Text = (m_objViewer.M_decZFY - m_objViewer.dilMoney).ToString();
                            m_objViewer.txt_cash_pay.Text = (m_objViewer.M_decZFY - m_objViewer.dilMoney).ToString();
                            m_objViewer.txt_bka825.Text = dr["bka825"].ToString();
                            m_objViewer.txt_bka826.Text = dr["bka826"].ToString();
                            m_objViewer.txt_aka151.Text = dr["aka151"].ToString();
                            m_objViewer.txt_bka838.Text = dr["bka838"].ToString();
                            m_objViewer.txt_akb067.Text = dr["akb067"].ToString();
                            m_objViewer.txt_akb066.Text = dr["akb066"].ToString();
                            m_objViewer.txt_bka821.Text = dr["bka821"].ToString();
                            m_objViewer.txt_bka839.Text = dr["bka839"].ToString();
                            m_objViewer.txt_ake039.Text = dr["ake039"].ToString();
                            m_objViewer.txt_ake035.Text = dr["ake035"].ToString();
                            m_objViewer.txt_ake026.Text = dr["ake026"].ToString();
                            m_objViewer.txt_ake029.Text = dr["ake029"].ToString();
                            m_objViewer.txt_bka841.Text = dr["bka841"].ToString();
                            m_objViewer.txt_bka842.Text = dr["bka842"].ToString();
                            m_objViewer.txt_bka840.Text = dr["bka840"].ToString();

                            string request_message = m_objViewer.txt_akc264.Text + "|"//总费用
                                + (Convert.ToDecimal(m_objViewer.txt_akb066.Text) + Convert.ToDecimal(m_objViewer.txt_ake039.Text)).ToString("0.00") + "|"//基金支付
                                + DateTime.Now.ToString("yyyyMMddHHmmss") + "|"; ;
                        }
                    });
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        UtilTools.ShowWarn(result.ErrorMessage);


                    });
                }
            },null, "正在调用接口做医保预结算，请稍后...",m_objViewer);
           
        }
        /// <summary>
        /// 医保结算
        /// </summary>
        internal void m_mthYbCharge()
        {

            long lngRes = -1;
            clsJSCharge_VO ChargeVO = new clsJSCharge_VO();

            BIZH120106_vo vo_zfjsxx = new BIZH120106_vo();
            vo_zfjsxx.akb020 = ybInterface.GetOrganCode();
            vo_zfjsxx.aaz218 = m_objViewer.m_strJYDJH;
            // The operator number and name come from the global login info, not from the screen.
            vo_zfjsxx.bka046 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo_zfjsxx.bka047 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            WaittingUI.WaittingForWork(o =>
            {
                OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(vo_zfjsxx);
                // Three outcomes are possible. Success with a row goes on to save; success without
                // rows warns with a fixed text; failure warns with the interface's error message.
                if (result.IsSuccess && result.Content != null && result.Content.Rows.Count > 0)
                {
                    DataRow dr = result.Content.Rows[0];
                    ChargeVO.akb020 = dr["akb020"].ToString();//医疗机构编码
                    ChargeVO.aaz218 = dr["aaz218"].ToString();//交易单据号	
                    ChargeVO.akc264 = dr["akc264"].ToString();//总金额
                    ChargeVO.bka831 = dr["bka831"].ToString();//个人账户支付金额
                    ChargeVO.bka832 = dr["bka832"].ToString();//统筹报销金额
                    ChargeVO.bka825 = dr["bka825"].ToString();//医疗救助金额
                    ChargeVO.bka826 = dr["bka826"].ToString();//药品费	
                    ChargeVO.aka151 = dr["aka151"].ToString();//诊疗费
                    ChargeVO.bka838 = dr["bka838"].ToString();//床位费
                    ChargeVO.akb067 = dr["akb067"].ToString();//检查费
                    ChargeVO.akb066 = dr["akb066"].ToString();//基金支付金额（住院总报销）
                    ChargeVO.bka821 = dr["bka821"].ToString();//起付线
                    ChargeVO.bka839 = dr["bka839"].ToString();//医疗服务项目费
                    ChargeVO.ake039 = dr["ake039"].ToString();//药品费报销额
                    ChargeVO.ake035 = dr["ake035"].ToString();//诊疗费报销额	
                    ChargeVO.ake026 = dr["ake026"].ToString();//床位费报销额
                    ChargeVO.ake029 = dr["ake029"].ToString();//检查费
                    ChargeVO.bka841 = dr["bka841"].ToString();//医疗服务项目费
                    ChargeVO.bka842 = dr["bka842"].ToString();//交易网点编号
                    ChargeVO.bka840 = dr["bka840"].ToString();//交易结算号

                    // The save runs inside the work lambda before any UI update and uses the
                    // view's registration id. lngRes above 0 counts as saved; otherwise the
                    // interface-side settlement is only reported with a warning.
                    lngRes = m_objDomain.m_lngInsertInpPay(m_objViewer.m_strRegisteid, ChargeVO);
                    m_objViewer.RequireUIThread(() =>
                    {
                        if (lngRes > 0)
                        {
                            m_objViewer.txt_akc264.Text = ChargeVO.akc264;
                            m_objViewer.txt_bka831.Text = ChargeVO.bka831;
                            m_objViewer.txt_bka832.Text = ChargeVO.bka832;
                            m_objViewer.txt_bka825.Text = ChargeVO.bka825;
                            m_objViewer.txt_bka826.Text = ChargeVO.bka826;
                            m_objViewer.txt_aka151.Text = ChargeVO.aka151;
                            m_objViewer.txt_bka838.Text = ChargeVO.bka838;
                            m_objViewer.txt_akb067.Text = ChargeVO.akb067;
                            m_objViewer.txt_akb066.Text = ChargeVO.akb066;
                            m_objViewer.txt_bka821.Text = ChargeVO.bka821;
                            m_objViewer.txt_bka839.Text = ChargeVO.bka839;
                            m_objViewer.txt_ake039.Text = ChargeVO.ake039;
                            m_objViewer.txt_ake035.Text = ChargeVO.ake035;
                            m_objViewer.txt_ake026.Text = ChargeVO.ake026;
                            m_objViewer.txt_ake029.Text = ChargeVO.ake029;
                            m_objViewer.txt_bka841.Text = ChargeVO.bka841;
                            m_objViewer.txt_bka842.Text = ChargeVO.bka842;
                            m_objViewer.txt_bka840.Text = ChargeVO.bka840;
                            // The returned aaz218 replaces the screen's transaction number and is
                            // also kept on btnOK.Tag, so a later cancel uses the number the
                            // interface returned.
                            m_objViewer.btnOK.Tag = ChargeVO.aaz218;
                            m_objViewer.m_strJYDJH = ChargeVO.aaz218;
                            m_objViewer.btnOK.Text = "取消结算";
                            // Convert.ToDecimal throws if bka831 or akc264 is not numeric text.
                            m_objViewer.m_decGRZZF = Convert.ToDecimal(ChargeVO.bka831);
                            m_objViewer.m_decZFY = Convert.ToDecimal(ChargeVO.akc264);
                            UtilTools.ShowOk("医保结算成功");
                        }
                        else
                        {
                            UtilTools.ShowWarn("医保结算成功，HIS保存失败");
                        }
                    });
                    
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        UtilTools.ShowWarn(result.IsSuccess ? "医保结算成功，未返回结算数据，HIS保存失败" : result.ErrorMessage);
                    });
                }
            }, null, "正在调用接口做医保结算，请稍后...",m_objViewer);

        }
        /// <summary>
        /// 撤销医保结算
        /// </summary>
        internal void m_mthUndoInpPay()
        {
            BIZH120109_vo v1 = new BIZH120109_vo();
            // Uses the screen's current transaction number, which a successful m_mthYbCharge sets.
            v1.aaz218 = m_objViewer.m_strJYDJH;
            v1.akb020 = ybInterface.GetOrganCode();
            v1.function_id = "bizh120107";
            WaittingUI.WaittingForWork(o =>
                {
                    OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(v1);
                    if (result.IsSuccess)
                    {
                        // The local record is updated only after the interface accepts the
                        // cancellation.
                        m_objDomain.m_lngUpdateInpPay(m_objViewer.m_strJYDJH);
                        m_objViewer.RequireUIThread(() =>
                            {
                                UtilTools.ShowOk("取消医保结算成功");
                                // Puts the button back to the settle label and zeroes the two
                                // amounts held on the view, undoing what m_mthYbCharge set.
                                m_objViewer.btnOK.Text = "结算";
                                m_objViewer.m_decGRZZF = 0;
                                m_objViewer.m_decZFY = 0;
                            });
                    }
                    else
                    {
                        m_objViewer.RequireUIThread(() =>
                        {
                            UtilTools.ShowWarn(result.ErrorMessage);
                        });
                    }
                }, null, "正在调用接口取消医保结算，请稍后", null); 
        }
        
        /// <summary>
        /// Cancels the given transaction number without touching the screen's fields and returns
        /// the result of the record update.
        /// </summary>
        internal long m_mthUndoInpPayPublic(string strJYDJH)
        {
            long lngRes = -1;
            BIZH120109_vo v1 = new BIZH120109_vo();
            v1.aaz218 = strJYDJH;
            v1.akb020 = ybInterface.GetOrganCode();
            v1.function_id = "bizh120107";
            WaittingUI.WaittingForWork(o =>
            {
                OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(v1);
                if (result.IsSuccess)
                {
                    lngRes = m_objDomain.m_lngUpdateInpPay(strJYDJH);
                    m_objViewer.RequireUIThread(() =>
                    {
                        UtilTools.ShowOk("取消医保结算成功");
                    });
                }
                else
                {
                    m_objViewer.RequireUIThread(() =>
                    {
                        UtilTools.ShowWarn(result.ErrorMessage);
                    });
                }
            }, null, "正在调用接口取消医保结算，请稍后", null); 
            // lngRes holds whatever the work lambda has assigned by the time WaittingForWork
            // returns. It stays -1 unless the interface call succeeded and the update ran.
            return lngRes;
        }
        /// <summary>
        /// 调用读卡解析消费
        /// </summary>
        /// <param name="strPayInfo"></param>
        public void m_mthCardConsume(string strPayInfo)
        {
            // Passes the registration id and the caller's payment text to
            // ReadCardParse.m_mthDoDebit_ZH; nothing is returned or shown here.
            ReadCardParse readCardParse = new ReadCardParse();
            readCardParse.m_mthDoDebit_ZH(m_objViewer.m_strRegisteid,strPayInfo);
        }

        #endregion

    }
}
