/*
 * Handles a click on the clinical pathway label. It copies the current patient's doctor,
 * registration, patient and department identifiers into the pathway form. If the pathway service
 * reports the registration as in a pathway, it loads the stage count and current stage into that
 * form. If the pathway form is hidden, it hides the order entry controls and embeds the pathway
 * form without a border in the selection panel. The fields m_strCpId, m_intCpNowNode and
 * m_blnInLCLJ keep the pathway state for the rest of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using Cp.Opr.Svc;



namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医师站住院医嘱录入界面(普通录入)
    /// </summary>
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        /// <summary>
        /// 加载临床路径数据并显示路径界面
        /// </summary>
        public void lblCp_Click(object sender, EventArgs e)
        {
            //如果临床路径加载的时候提示（临床路径存在配套医嘱
            //自动显示出来，则不进行提示。）
            m_IsDisPlayToolTip = false;

            // Identifiers and service data are refreshed only when a patient is loaded; otherwise
            // only the display part below runs.
            if (m_ctlPatient.m_objPatient != null)
            {
                // Null identifiers become empty strings, here and in the three checks that follow,
                // so the pathway form never receives null.
                if (m_ctlPatient.m_objPatient.m_strDOCTORID_CHR != null)
                {
                    m_frmCp.m_strDoctorID = m_ctlPatient.m_objPatient.m_strDOCTORID_CHR;
                }
                else
                {
                    m_frmCp.m_strDoctorID = "";
                }
                if (m_ctlPatient.m_objPatient.m_strRegisterID != null)
                {
                    m_frmCp.m_strRegisterID = m_ctlPatient.m_objPatient.m_strRegisterID;
                }
                else
                {
                    m_frmCp.m_strRegisterID = "";
                }
                if (m_ctlPatient.m_objPatient.m_strPatientID != null)
                {
                    m_frmCp.m_strPatientID = m_ctlPatient.m_objPatient.m_strPatientID;
                }
                else
                {
                    m_frmCp.m_strPatientID = "";
                }

                if (m_ctlPatient.m_objPatient.m_strDeptID != null)
                {
                    m_frmCp.m_strDeptID = m_ctlPatient.m_objPatient.m_strDeptID;
                }
                else
                {
                    m_frmCp.m_strDeptID = "";
                }
                DataTable objcpInfo = null;

                DataTable dtbOrderDefault = null;
                DataTable dtbOrderAll = null;
                DataTable dtbOrderDefault1 = null;
                DataTable dtbLowCpId = null;
                DataTable dtbCpNode = null;
                DataTable dtbIpdSetting = null;

                // The stage count stays 0 if there is no info row or the value does not parse, and
                // a 0 count skips the current-stage block.
                int cpnodecount_int = 0;
                //临床路径中高亮显示
                this.m_blnInLCLJ = false;
                int cpNowNodeId = 0;

                Inf_clsCpSupported_Svc objProxyCp = null;
                objProxyCp = clsServiceProxyFactory.Create<Inf_clsCpSupported_Svc>();

                // The pathway service is consulted only for a non-empty registration id.
                if (!string.IsNullOrEmpty(m_ctlPatient.m_objPatient.m_strRegisterID))
                {
                    if (objProxyCp.m_blnJudgePatientInCp(m_ctlPatient.m_objPatient.m_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                    {
                        // This call fills the pathway info table and the stage table that are read
                        // below, along with other output tables.
                        long lngRes = objProxyCp.m_lngCpGetAllInfoByRegisterId(m_ctlPatient.m_objPatient.m_strRegisterID, out objcpInfo, out dtbCpNode, out dtbOrderDefault, out dtbOrderAll, out dtbOrderDefault1, out dtbLowCpId, out dtbIpdSetting, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        if ((objcpInfo != null) && (dtbCpNode != null))
                        {
                            // These are cleared first so a pathway from an earlier patient is not
                            // kept when the new tables are empty.
                            m_strCpId = "";
                            m_intCpNowNode = 0;
                            // The pathway id is taken here only when both the info table and the
                            // stage table have rows.
                            if (objcpInfo.Rows.Count > 0 && dtbCpNode.Rows.Count > 0)//病人在路径中
                            {
                                m_strCpId = objcpInfo.Rows[0]["cpid_vchr"].ToString();
                            }

                            if (objcpInfo.Rows.Count > 0)
                                int.TryParse(objcpInfo.Rows[0]["cpnodecount_int"].ToString(), out cpnodecount_int);

                            if (cpnodecount_int > 0)
                            {
                                try
                                {
                                    // For example, a count of 5 with a first stage row whose
                                    // node_int is 2 gives a current stage of 2. An empty stage
                                    // table makes Rows[0] throw, so the stage falls back to 1; a
                                    // value that does not parse gives 0 instead.
                                    int.TryParse(dtbCpNode.Rows[0]["node_int"].ToString(), out m_intCpNowNode);//当前阶段
                                }
                                catch
                                {
                                    m_intCpNowNode = 1;
                                }
                                // This covers an empty stage table, where the id was not set above
                                // but the stage count is positive.
                                if (string.IsNullOrEmpty(m_strCpId))
                                {
                                    m_strCpId = objcpInfo.Rows[0]["cpid_vchr"].ToString();
                                }
                            }

                            // When the stage count is 0 the stage block is skipped and
                            // m_intCpNowNode stays 0.
                            m_frmCp.m_intNowNode = m_intCpNowNode;

                            //总阶段数
                            m_frmCp.m_intAllNode = cpnodecount_int;

                            //路径ID
                            m_frmCp.m_strCpId = m_strCpId;

                            // The highlight flag becomes true only when a pathway id was found.
                            if (!string.IsNullOrEmpty(m_strCpId))
                                this.m_blnInLCLJ = true;//在路径中
                        }
                    }
                }
            }

            // While the pathway form is already shown, a click only refreshes its identifiers and
            // stage data.
            if (!m_frmCp.Visible)
            {
                lblCp.IsSelect = true;

                this.txtInput.Hide();
                this.lsvOrder.Hide();
                this.m_lsvToolTip.Hide();
                this.m_gpbExeDept.Hide();
                // Pending storage setting changes are checked before that panel is hidden.
                m_frmStorageSetting.m_mthCheckSettingChange();
                m_frmStorageSetting.Hide();

                m_frmCp.TopLevel = false;    //如果要改变FormBorderStyle，先隐藏窗体，然后将TopLevel属性设置为false
                m_frmCp.Visible = true;     //改变为true后，就可以对FormBorderStyle进行设置了
                m_frmCp.FormBorderStyle = FormBorderStyle.None;   //设置其显示方式为无边框样式
                m_frmCp.Parent = pnSel;      //将这个一个Panel设置为该容器的父容器         
                m_frmCp.Location = new Point(0, 0);  //设置容器的位置
                m_frmCp.Size = pnSel.Size;       //设置容器的大小
                m_frmCp.m_txtCpName.Text = "";            // 显示第一步提示用户录入的文字
                m_frmCp.rtxtCpIn.Text = "";            // 显示第一步提示用户录入的文字
                m_frmCp.listView1.Items.Clear();       //清除原来listview的内容
                m_frmCp.m_mthInitFrm();                //调用初始化界面方法
                m_frmCp.Show();                 //显示出来
                this.pnSel.Show();

                // This widens the container two levels above the left label to the label width
                // plus 450 pixels; for example, a 100-pixel label gives 550.
                this.lblLeft.Parent.Parent.Width = this.lblLeft.Width + 450;
            }
        }
    }
}
