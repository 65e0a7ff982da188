/*
 * Logs a user in through a remote interface. The form attached by Set_GUI_Apperance supplies the
 * ID and password, m_mthLoading sends them as an XML request, and on success m_mthSaveData stores
 * the returned session id through the data-layer object.
 */
using System;
using System.Linq;
using System.Text;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Pub.ReadCard;
namespace jalmeDor.Ins.GALLAREL.Gui.Controller
{
    internal class clsCtl_Loading : clsController_Base
    {
        #region Private Members

        private frmLoading m_objViewer = null;
        //调用的数据层对象
        private clsDcl_InsMain objMain = new clsDcl_InsMain();
        private clsYBInterface ybInterface = new clsYBInterface();

        #endregion


        #region 设定视图界面
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // m_mthLoading reads textID and textPassWord from this field, so this must run first.
            m_objViewer = (frmLoading)frmMDI_Child_Base_in;
        }
        #endregion
        #region 登录
        public void m_mthLoading()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\" ?>");
            strSql.Append("<program>");
            strSql.Append("<function_id>sys0001</function_id>");
            // SecurityElement.Escape replaces XML-special characters such as & and < in the
            // trimmed input, so a typed value cannot break the request markup.
            strSql.Append("<userid>" + System.Security.SecurityElement.Escape(m_objViewer.textID.Text.Trim()) + "</userid>");
            strSql.Append("<password>" + System.Security.SecurityElement.Escape(m_objViewer.textPassWord.Text.Trim()) + "</password>");
            strSql.Append("</program>");
            OperateResult<DataTable> result = ybInterface.YB_DT_Invoke("sys0001", strSql.ToString(), "program");
            if (result.IsSuccess)
            {
                // Only the first returned row is read; a non-empty notify_msg is shown as a
                // warning but does not stop the session id from being saved.
                string strSessionId = result.Content.Rows[0]["session_id"].ToString();
                if(!string.IsNullOrEmpty(result.Content.Rows[0]["notify_msg"].ToString()))
                {
                    UtilTools.ShowWarn(result.Content.Rows[0]["notify_msg"].ToString());
                }
                m_mthSaveData(strSessionId);
            }
            else
            {
                // On failure nothing is saved; the interface's error text is shown instead.
                UtilTools.ShowWarn(result.ErrorMessage);
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="strSessionID"></param>
        public void m_mthSaveData(string strSessionID)
        {
            objMain.m_lngSaveYBSessionId(strSessionID);
        }
        #endregion
    }
}
