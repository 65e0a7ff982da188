/*
 * Runs the notification and lookup form for one registered visit. m_thInit loads the visit's
 * registration record by the form's strRegisterID and copies its registration number, ID number,
 * permit, personal number and pooling-area code into the form. It also fills the fixed command
 * lists and the insurance-type combo boxes. m_thSendInfo builds a bizh410003 XML request by hand
 * and posts it as a web-service call. m_mthQueryInfo and m_mthQueryJJ send typed requests through
 * the insurance interface inside a wait dialog and bind the renamed result columns to their grids.
 * m_thSendInfo sends strJYDJH, which stays empty unless m_thInit found a registration.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility.WaitForm;
namespace jalmeDor.Ins.GALLAREL.Gui.Controller
{
    class clsCtl_InfoNotify : clsController_Base
    {
        #region 成员变量
        private frmInfoNotify m_objViewer = null;
        clsDcl_InsMain objDomain = null;
        /// <summary>
        /// 交易登记号
        /// </summary>
        public string strJYDJH = string.Empty;      //医保登记信息

        clsYBInterface ybInterface = null;      //医保信息接口
        #endregion
        public clsCtl_InfoNotify()
        {
            objDomain = new clsDcl_InsMain();
            ybInterface = new clsYBInterface();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast requires the form passed in to be a frmInfoNotify.
            m_objViewer = (frmInfoNotify)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_thInit()
        {
            DataTable dt = new DataTable();
            // Only the row count decides. With no rows the method warns and returns before any
            // list is filled, leaving strJYDJH as an empty string.
            long lngRes = objDomain.m_lngGetYBRegisterInfo(m_objViewer.strRegisterID, out dt);
            if (dt.Rows.Count <= 0)
            {
                UtilTools.ShowWarn("没有找到病人的登记信息");
                return;
            }
            m_objViewer.textJYDJH.Text = dt.Rows[0]["aaz218"].ToString();
            strJYDJH = m_objViewer.textJYDJH.Text;
            // The item order is the code that gets sent. m_thSendInfo sends index + 1 as bka601,
            // so 上传号源 is "1" through 取消费用信息 as "5". cmbComStatus sends its plain index as bka602,
            // so 取消 is "0" and 上传 is "1".
            m_objViewer.cmbCommand.Items.Add("上传号源");
            m_objViewer.cmbCommand.Items.Add("上传就诊和费用信息");
            m_objViewer.cmbCommand.Items.Add("上传诊疗结果");
            m_objViewer.cmbCommand.Items.Add("上传取药信息");
            m_objViewer.cmbCommand.Items.Add("取消费用信息");
            m_objViewer.cmbCommand.SelectedIndex = 0;
            m_objViewer.cmbComStatus.Items.Add("取消");
            m_objViewer.cmbComStatus.Items.Add("上传");
            m_objViewer.cmbComStatus.SelectedIndex = 0;

            DataTable dt1 = new DataTable();
            // comboBox1 is bound to a new empty table, so it lists nothing; m_thSendInfo sends its
            // Text as bka006.
            m_objViewer.comboBox1.DataSource = dt1;
            m_objViewer.textNumber.Text = "";

            //查询标识
            m_objViewer.comboBox3.Items.Add("关");
            // m_mthQueryJJ sends this index as bka977, so 关 is "0" and 开 is "1"; the default is 开.
            m_objViewer.comboBox3.Items.Add("开");
            m_objViewer.comboBox3.SelectedIndex = 1;
            #region 查询征收计划数据
            m_objViewer.textBZNum.Text = dt.Rows[0]["aac002"].ToString();
            m_objViewer.textBox1.Text = dt.Rows[0]["ic_reg_permit"].ToString();
            // textNumber, cleared above, is refilled here with the personal number, which
            // m_mthQueryInfo sends as aac001.
            m_objViewer.textNumber.Text= dt.Rows[0]["aac001"].ToString();
            m_objViewer.textOverAll.Text= dt.Rows[0]["baa027"].ToString();
            DataTable dtxzbm; //险种类型编码
            this.objDomain.m_lngGetInterfaceDic("022", "aae140", out dtxzbm);
            // Both combo boxes are bound to the same DataTable instance, so on this form they
            // share one CurrencyManager and changing the selection in one moves the other.
            m_objViewer.cboXZBM.DataSource = dtxzbm;//均绑定
            m_objViewer.cboXZBM.ValueMember = "code_vchr";
            m_objViewer.cboXZBM.DisplayMember = "name_vchr";
            m_objViewer.cboXZBM2.DataSource = dtxzbm;//均绑定
            m_objViewer.cboXZBM2.ValueMember = "code_vchr";
            m_objViewer.cboXZBM2.DisplayMember = "name_vchr";
            #endregion
            #region 基金
            m_objViewer.textBox3.Text = dt.Rows[0]["aac001"].ToString();

            #endregion
        }
        /// <summary>
        /// 发送信息
        /// </summary>
        public void m_thSendInfo()
        {
            // The session id and organisation code come from system settings keyed by the current
            // hjalriria id.
            string sessionid = clsGlobalParameterSettingTool.s_strGetSysConfigValue("YBLOGIN", "SESSIONID", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string akb020 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9908", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // The capacity of 20 is only a starting size; the builder grows as lines are appended.
            // Each value is inserted between its tags as plain text.
            System.Text.StringBuilder inputXml = new System.Text.StringBuilder(20);
            inputXml.AppendLine("<program>");
            inputXml.AppendLine("<session_id>" + sessionid + "</session_id>");
            inputXml.AppendLine("<function_id>bizh410003</function_id>");
            inputXml.AppendLine("<akb020>" + akb020 + "</akb020>");//医疗机构编码
            // aaz218 comes from the public field strJYDJH, set from the registration in m_thInit.
            inputXml.AppendLine("<aaz218>" + this.strJYDJH + "</aaz218>");//交易登记号
            inputXml.AppendLine("<aac002>" + this.m_objViewer.textBZNum.Text + "</aac002>");//身份证号
            inputXml.AppendLine("<bka006>" + m_objViewer.comboBox1.Text + "</bka006>");
            inputXml.AppendLine("<bka601>" + (m_objViewer.cmbCommand.SelectedIndex + 1).ToString() + "</bka601>");
            inputXml.AppendLine("<bka602>" + m_objViewer.cmbComStatus.SelectedIndex.ToString() + "</bka602>");
            inputXml.AppendLine("<ic_reg_permit>" + m_objViewer.textBox1.Text + "</ic_reg_permit>");
            // bae013, aaz307 and bka017 are sent as empty elements.
            inputXml.AppendLine("<bae013></bae013>");
            inputXml.AppendLine("<aaz307></aaz307>");
            inputXml.AppendLine("<bka017></bka017>");
            inputXml.AppendLine("</program>");
            string strRes = clsInsZHYBPublic.PostWebservice("bizh410003", inputXml.ToString(), false);
            // An empty or whitespace-only response ends the method with no message.
            if (!(string.IsNullOrWhiteSpace(strRes)))
            {
                System.Data.DataTableCollection dtc = clsInsZHYBPublic.XmlToDataTable(strRes);
                if (dtc != null)
                {
                    System.Data.DataTable dtrecorder = dtc["program"];
                    // Only return_code "1" counts as success, and it is read from the first row of
                    // the "program" table. Any other code shows return_code_message when it is not
                    // empty; otherwise the failure passes without a message.
                    if (dtrecorder.Rows[0]["return_code"].ToString() == "1")
                    {
                        UtilTools.ShowOk("发送成功");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dtrecorder.Rows[0]["return_code_message"].ToString()))
                        {
                            UtilTools.ShowWarn(dtrecorder.Rows[0]["return_code_message"].ToString());

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 查询累计信息
        /// </summary>
        public void m_mthQueryInfo()
        {
            BIZH410004_vo modelVO = new BIZH410004_vo();
            modelVO.akb020 = ybInterface.GetOrganCode();
            modelVO.aac001 = m_objViewer.textNumber.Text;
            modelVO.baa027 = m_objViewer.textOverAll.Text;
            // aae001 is read from textBox2, which m_thInit does not fill, so it holds whatever the
            // user typed.
            modelVO.aae001 = m_objViewer.textBox2.Text;
            modelVO.aae140 = m_objViewer.cboXZBM.SelectedValue?.ToString();
            WaittingUI.WaittingForWork(o =>
            {
                OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(modelVO,"list");
                if (result.IsSuccess)
                {
                    // The columns are renamed inside the Send callback, together with the grid
                    // binding; a missing column makes its lookup return null and the rename throw
                    // there.
                    o.Context.Send(t => {
                        System.Data.DataTable dtInfo = result.Content;
                        dtInfo.Columns["ake038"].ColumnName = "剩余金额(仅供参考)";
                        dtInfo.Columns["aae140"].ColumnName = "险种编码";
                        dtInfo.Columns["aae001"].ColumnName = "医保年度【业务期间】";
                        dtInfo.Columns["aka036"].ColumnName = "累计名称";
                        dtInfo.Columns["ake053"].ColumnName = "累计值";
                        m_objViewer.m_gridInfo.DataSource = dtInfo; }, null);
                }
                else
                {
                    o.Context.Send(t => {UtilTools.ShowWarn(result.ErrorMessage); }, null);
                }
            }, null, "正在调用API接口查询累计查询接口，请稍等");

        }
        /// <summary>
        /// 查询基金信息
        /// </summary>
        public void m_mthQueryJJ()
        {
            BIZH410005_vo modelVO = new BIZH410005_vo();
            modelVO.akb020 = ybInterface.GetOrganCode();
            modelVO.aac001 = m_objViewer.textBox3.Text;
            modelVO.bka977 = m_objViewer.comboBox3.SelectedIndex.ToString();
            modelVO.aae030 = m_objViewer.m_timeStart.Value.ToString("yyyyMMdd");
            modelVO.aae031 = m_objViewer.m_timeStop.Value.ToString("yyyyMMdd");
            modelVO.aae140 = m_objViewer.cboXZBM2.SelectedValue?.ToString();
            WaittingUI.WaittingForWork(o =>
            {
                // This follows the same pattern as m_mthQueryInfo, with the result keyed
                // "fundstatus" and the two dates sent as eight-digit year-month-day strings.
                OperateResult<DataTable> result = ybInterface.YB_DT_Invoke(modelVO,"fundstatus");
                if (result.IsSuccess)
                {
                    System.Data.DataTable dtInfo = result.Content;
                    o.Context.Send(t => {
                        dtInfo.Columns["aac031"].ColumnName = "基金状态";
                        dtInfo.Columns["aae037"].ColumnName = "期间";
                        dtInfo.Columns["aad006"].ColumnName = "基金名称";
                        dtInfo.Columns["aac032"].ColumnName = "说明";
                        m_objViewer.m_gridJJ.DataSource = dtInfo;}, null);
                }
                else
                {
                    o.Context.Send(t => { UtilTools.ShowWarn(result.ErrorMessage);   }, null);
                }
            }, null, "正在调用API接口查询累计查询接口，请稍等");
        }
    }
}
