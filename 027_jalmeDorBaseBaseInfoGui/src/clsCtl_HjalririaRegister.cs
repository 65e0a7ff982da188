/*
 * Controller for a registration form that loads one Hjalriria record and saves form input through
 * a remote service. Set_GUI_Apperance must run first, because it stores the form in m_objViewer
 * for every later call. m_mthShownView then loads the table for the global Hjalriria ID into
 * m_dtbHjalririaInfo. m_mthSaveDetail needs that table's columns to build a row from the form's
 * text boxes, adds a pinyin code for the real name, sends the values to m_lngAddHjalririaInfo and
 * reports the result in a message box. ComboxItem is a separate text/value pair for list controls.
 */
using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.BaseInfo.Gui;
using System.Data;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// Pairs a display text with a hidden value so one object can serve as a list-control item.
    /// </summary>
    public class ComboxItem
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public ComboxItem(string _Text, string _Value)
        {
            this.Text = _Text;
            this.Value = _Value;
        }

        /// <summary>
        /// A ComboBox with no DisplayMember shows each item's ToString, so returning Text shows the
        /// label and keeps Value for code to read.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
    }
    public class clsCtl_HjalririaRegister : clsController_Base
    {
        /// <summary>
        /// 窗体物理类
        /// </summary>
        private frmHjalririaRegister m_objViewer = null;
        /// <summary>
        /// Stays null until m_mthShownView gets a successful result, and m_mthSaveDetail stops when
        /// it is null.
        /// </summary>
        private DataTable m_dtbHjalririaInfo = null;//医院对象

        #region ------ Constructor And Distructor ------
        public clsCtl_HjalririaRegister()
        {

        }
        #endregion ------ Constructor And Distructor ------

        #region ------ 窗体加载时调用方法开始 ------

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体实例</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the form passed in is not a
            // frmHjalririaRegister.
            m_objViewer = (frmHjalririaRegister)frmMDI_Child_Base_in;
            // The base call runs after the cast, so m_objViewer is already set when base setup
            // runs.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        #endregion ------ 窗体加载时调用方法 ------

        #region ------ 窗体上产生事件调用方法开始 ------
        /// <summary>
        /// 显示界面后的事件
        /// </summary>
        internal void m_mthShownView()
        {
            Inf_clsHjalririaManageSvc objSvc = null;
            try
            {
                // The proxy is created inside the try, so a failure to reach the service is logged
                // like any other error and the form stays open.
                objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc>();
                // Any exception is only logged. m_dtbHjalririaInfo then keeps its previous value,
                // which is null before the first successful load, and saving builds its row from
                // this table.
                objSvc.m_lngGetHjalririaInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_dtbHjalririaInfo);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsHjalririaManageSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }

        /// <summary>
        /// 获取VO
        /// </summary>
        /// <param name="p_dtrDest"></param>
        private void m_mthGetSpecialPayManVO(out DataRow p_dtrDest)
        {
            // The row takes its columns from m_dtbHjalririaInfo, so m_mthShownView must have loaded
            // it first. The row is never added to that table, and hjalriria_no_chr and
            // isbranchcourts_int are not filled from the form.
            if (m_dtbHjalririaInfo == null)
            {
                p_dtrDest = null;
                return;
            }
            // NewRow gives a detached row that uses the loaded table's column schema, so each
            // column name below must exist in that table.
            p_dtrDest = m_dtbHjalririaInfo.NewRow();
            p_dtrDest["hjalriria_realname_chr"] = m_objViewer.m_txtHosp_RealName.Text.Trim();
            p_dtrDest["hjalriria_name_chr"] = m_objViewer.m_txtHosp_ShowName.Text.Trim();
            p_dtrDest["phone_number_chr"] = m_objViewer.m_txtHosp_PhoneNumber.Text.Trim();
            p_dtrDest["phone_number2_chr"] = m_objViewer.m_txtHosp_PhoneNumber2.Text.Trim();
            p_dtrDest["zip_chr"] = m_objViewer.m_txtHosp_Zip.Text.Trim();
            p_dtrDest["address_vchr"] = m_objViewer.m_txtHosp_Address.Text.Trim();
            p_dtrDest["memo_vchr"] = m_objViewer.m_txtHosp_Memo.Text.Trim();
        }

        /// <summary>
        /// 保存方法
        /// </summary>
        internal void m_mthSaveDetail()
        {
            DataRow drwHospObj = null;
            m_mthGetSpecialPayManVO(out drwHospObj);
            // No message is shown here, so a save without a loaded table does nothing visible.
            if (drwHospObj == null)
                return;
            string strPinyin = string.Empty;
            #region 汉字转拼音

            // If the conversion throws, strPinyin stays empty and the save still goes ahead
            // without a pinyin code.
            try
            {
                clsCreateChinaCode objCCC = new clsCreateChinaCode();
                strPinyin = objCCC.m_strCreateChinaPinyinCode(drwHospObj["hjalriria_realname_chr"].ToString().Trim());

            }
            catch
            {
            }
            #endregion

            string strNewHjalririaID = string.Empty;
            //医院与法院的区分编号
            string ReturnHbalstroutNo = "";
            // Unlike the load, this proxy creation and the service call are not inside a try, so
            // their exceptions reach the caller of m_mthSaveDetail.
            Inf_clsHjalririaManageSvc_Modify objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManageSvc_Modify>();
            // The isbranchcourts_int flag becomes 0 only when the column's text is exactly "0". An
            // empty or DBNull value gives "", which is sent as 1.
            long lngRes = objSvc.m_lngAddHjalririaInfo(drwHospObj["hjalriria_name_chr"].ToString().Trim()
                                                    , drwHospObj["address_vchr"].ToString().Trim()
                                                    , ""
                                                    , ""
                                                    , ""
                                                    , ""
                                                    , drwHospObj["phone_number_chr"].ToString().Trim()
                                                    , drwHospObj["phone_number2_chr"].ToString().Trim()
                                                    , drwHospObj["zip_chr"].ToString().Trim()
                                                    , drwHospObj["memo_vchr"].ToString().Trim()
                                                    , drwHospObj["hjalriria_no_chr"].ToString().Trim()
                                                    , drwHospObj["hjalriria_realname_chr"].ToString().Trim()
                                                    , drwHospObj["isbranchcourts_int"].ToString().Trim() == "0" ? 0 : 1
                                                    , strPinyin
                                                    , m_objViewer.LoginInfo.m_strEmpID
                                                    , out strNewHjalririaID
                                                    , ReturnHbalstroutNo);
            //ID
            drwHospObj["hjalririaid_chr"] = strNewHjalririaID;
            objSvc = null;
            // The service's return code is the only success test: 1 or more counts as success, and
            // 0 or a negative value shows the failure message.
            if (lngRes > 0)
            {
                m_mthShowMsg("保存成功！");
            }
            else
            {
                m_mthShowMsg("保存失败！");
            }

        }

        /// <summary>
        /// 显示提示消息
        /// </summary>
        /// <param name="p_strMsg"></param>
        private void m_mthShowMsg(string p_strMsg)
        {
            // The modal box blocks the form until the user presses OK.
            MessageBox.Show(p_strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion ------ 窗体上产生事件调用方法 ------

    }
}
