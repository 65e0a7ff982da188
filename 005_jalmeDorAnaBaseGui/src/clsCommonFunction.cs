/*
 * Reads global login state to answer whether graded management is switched on, and to preload a
 * control with the logged-in employee as its default signer. Both methods return early when
 * clsDBConnectionManager reports the database unavailable, so callers get false or an untouched
 * control.
 */
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Base.Gui
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Global.Base公共函数
    /// </summary>
    public class clsCommonFunction
    {
        // 设置检查
        public static bool m_blnIsShowLevel()
        {
            string strValue = string.Empty;
            // Without a database the setting lookup below is skipped and graded management is
            // reported as off.
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return false;
            }

            // 是否启用分级管理
            if(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3015", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                return true;
            }
            return false;
        }

      
        // 按需设置默认医师，可能分为进修医师，实习医师，医师和主治医师，目前只用3种 
        public static void m_mthSetDefaulEmployee(Control p_ctl)
        {
            if (!clsDBConnectionManager.IsDBAvailable)
            {
                return;
            }

            m_blnIsShowLevel();
            // Matching is on the exact runtime type name, so a subclass of TextBox or ListView
            // falls to default and is left unchanged.
            switch (p_ctl.GetType().Name)
            {
                case "TextBox":
                    p_ctl.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                    p_ctl.Tag = clsGlobalValueTool.m_ObjGlobalEmployee;
                    p_ctl.Enabled = true;
                    break;
                case "ListView":
                    ListView lsvCtl = (ListView)p_ctl;
                    // Clearing first leaves exactly one row: the name, employee ID and technical
                    // level of the logged-in employee.
                    lsvCtl.Items.Clear();

                    ListViewItem item = null;
                    item = new ListViewItem(clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR);
                    item.SubItems.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
                    item.SubItems.Add(clsGlobalValueTool.m_ObjGlobalEmployee.m_strTECHNICALLEVEL_CHR);
                    item.Tag = clsGlobalValueTool.m_ObjGlobalEmployee;
                    lsvCtl.Items.Add(item);
                    break;
                default:
                    break;
            }
        }
    }
}
