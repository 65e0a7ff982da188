/*
 * Opens an external jump URL from a form button. It uses the cached field m_str4YSXZZURL when set;
 * otherwise it loads the SYSXZZ system-config rows behind a wait dialog and takes the JumpURL
 * value before handing the URL to the shell.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 双向转诊跳转
        /// </summary>
        private void btn4YSXZZ_Click(object sender, EventArgs e)
        {
            string strUrl = m_str4YSXZZURL;

            // The config value found below is not written back to the field, so each click repeats
            // the lookup while the field is empty.
            if (string.IsNullOrEmpty(m_str4YSXZZURL))
            {
                DataTable dtConfig = null;

                jalmeDor.Pub.Utility.WaitForm.WaittingUI.WaittingForWork(o =>
                {
                    o.UpdateMessage("正在初始化双向转诊配置，请稍候...");

                    new jalmeDor.Ipd.Doctor.Gui.clsDcl_InputOrder().m_lngGetSysConfig("SYSXZZ", out dtConfig);
                }, null, "请稍候", "系统处理中，请稍候...");

                if (dtConfig == null || dtConfig.Rows.Count == 0)
                {
                    MessageBox.Show("未配置双向转诊参数：t_sys_config -> type_vchr='SYSXZZ'", "双向转诊跳转");

                    return;
                }

                foreach (DataRow dr in dtConfig.Rows)
                {
                    // The code match ignores case, so "JumpURL" and "jumpurl" both match, and the
                    // first matching row wins.
                    if (dr["code_vchr"].ToString().ToUpper() == "JUMPURL")
                    {
                        strUrl = dr["value_vchr"].ToString();

                        break;
                    }
                }
            }

            // This is also reached when rows exist but none has code JumpURL, or when its value is
            // empty.
            if (string.IsNullOrEmpty(strUrl))
            {
                MessageBox.Show("未配置双向转诊跳转参数：t_sys_config -> type_vchr='SYSXZZ',code_vchr='JumpURL'", "双向转诊跳转");

                return;
            }

            try
            {
                // Shell execution opens the URL with its default handler rather than running it as
                // an executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(strUrl) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show("双向转诊跳转失败：" + ex.Message + "\r\n跳转地址：" + strUrl, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
