using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 专科护理记录单 - 单条记录的新增/修改窗体的共同部分(由各记录单的列表窗体以对话框打开, 保存后以 Yes 关闭).
    /// 记录的各项(记录对象 clsXxx_VO 的 文本/XML/痕迹 字段)逐行显示为带标题的文本框; 自定义列的列名由列表窗体传入, 随记录保存.
    /// </summary>
    public class frmSpecialNurseRecordConBase : frmDiseaseTrackBase
    {
        /// <summary>
        /// 一项记录内容: 标题与记录对象中的 文本 / XML / 痕迹 字段名(XML 为 null 时是普通文本框)
        /// </summary>
        protected class clsConField
        {
            public string m_strTitle;
            public string m_strTextField;
            public string m_strXmlField;
            public string m_strRightField;
            public System.Windows.Forms.Control m_ctlInput;
        }

        private readonly string m_strTitle = string.Empty;
        private readonly Type m_typRecord = typeof(clsTrackRecordContent);
        private readonly enmDiseaseTrackType m_enmTrackType;
        private readonly List<clsConField> m_lstField = new List<clsConField>();
        private readonly string[] m_strNameFieldArr = new string[0];
        private readonly string[] m_strNameArr = new string[0];

        private Panel m_pnlFields;
        private TextBox m_txtSign;
        private Button m_cmdSign;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        private clsEmrSignToolCollection m_objSign;

        public frmSpecialNurseRecordConBase()
        {
        }

        /// <param name="p_strTitle">窗体标题</param>
        /// <param name="p_typRecord">记录对象类型</param>
        /// <param name="p_enmTrackType">记录类型(与列表窗体读取的记录类型同值)</param>
        /// <param name="p_strFieldArr">各项: {标题, 文本字段, XML字段, 痕迹字段}</param>
        /// <param name="p_strNameFieldArr">自定义列列名的字段</param>
        /// <param name="p_strNameArr">列表窗体传入的自定义列列名(与 p_strNameFieldArr 对应)</param>
        protected frmSpecialNurseRecordConBase(string p_strTitle, Type p_typRecord, enmDiseaseTrackType p_enmTrackType, string[][] p_strFieldArr, string[] p_strNameFieldArr, string[] p_strNameArr)
        {
            m_strTitle = p_strTitle;
            m_typRecord = p_typRecord;
            m_enmTrackType = p_enmTrackType;
            m_strNameFieldArr = p_strNameFieldArr ?? new string[0];
            m_strNameArr = p_strNameArr ?? new string[0];
            foreach (string[] strField in p_strFieldArr)
            {
                clsConField objField = new clsConField();
                objField.m_strTitle = strField[0];
                objField.m_strTextField = strField[1];
                objField.m_strXmlField = strField[2];
                objField.m_strRightField = strField[3];
                m_lstField.Add(objField);
            }
            InitializeComponent();
            this.m_mthSetRichTextBoxAttribInControl(this);
            m_objSign = new clsEmrSignToolCollection();
            m_objSign.m_mthBindEmployeeSign(m_cmdSign, m_txtSign, 3, false, clsGlobalValueTool.m_ObjGlobalEmployee == null ? null : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtSign);
        }

        /// <summary>
        /// 自定义列的标题: 列表窗体传入的列名(为空时用字段名)
        /// </summary>
        private string m_strGetCustomTitle(clsConField p_objField)
        {
            for (int i = 0; i < m_strNameFieldArr.Length && i < m_strNameArr.Length; i++)
            {
                string strStem = m_strNameFieldArr[i].Substring(0, m_strNameFieldArr[i].Length - "_NAME".Length);
                if (p_objField.m_strTextField == strStem + "_VCHR" || p_objField.m_strTextField == strStem)
                {
                    string strName = (m_strNameArr[i] ?? string.Empty).Replace("\r\n", string.Empty).Trim();
                    return strName.Length > 0 ? strName : p_objField.m_strTitle;
                }
            }
            return p_objField.m_strTitle;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_pnlFields = new Panel();
            m_pnlFields.Location = new Point(12, 68);
            m_pnlFields.Size = new Size(716, 420);
            m_pnlFields.AutoScroll = true;
            m_pnlFields.BorderStyle = BorderStyle.FixedSingle;
            int intTop = 6;
            foreach (clsConField objField in m_lstField)
            {
                Label lbl = new Label();
                lbl.AutoSize = false;
                lbl.Size = new Size(150, 34);
                lbl.Location = new Point(4, intTop + 2);
                lbl.Text = m_strGetCustomTitle(objField) + ":";
                System.Windows.Forms.Control ctlInput;
                if (objField.m_strXmlField != null)
                {
                    jalmeDor.Base.Control.ctlRichTextBox txt = new jalmeDor.Base.Control.ctlRichTextBox();
                    txt.Size = new Size(530, 34);
                    ctlInput = txt;
                }
                else
                {
                    TextBox txt = new TextBox();
                    txt.Size = new Size(530, 23);
                    ctlInput = txt;
                }
                ctlInput.Location = new Point(158, intTop);
                ctlInput.Name = "m_txt" + objField.m_strTextField;
                objField.m_ctlInput = ctlInput;
                m_pnlFields.Controls.Add(lbl);
                m_pnlFields.Controls.Add(ctlInput);
                intTop += 40;
            }
            Label lblSign = new Label();
            lblSign.AutoSize = true;
            lblSign.Text = "签名:";
            lblSign.Location = new Point(12, 502);
            m_txtSign = new TextBox();
            m_txtSign.Name = "m_txtSign";
            m_txtSign.Location = new Point(60, 498);
            m_txtSign.Size = new Size(150, 23);
            m_txtSign.ReadOnly = true;
            m_cmdSign = new Button();
            m_cmdSign.Text = "签名";
            m_cmdSign.Location = new Point(216, 497);
            m_cmdSign.Size = new Size(60, 25);
            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(572, 496);
            m_cmdOK.Size = new Size(75, 28);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(653, 496);
            m_cmdCancel.Size = new Size(75, 28);
            m_cmdCancel.Click += new EventHandler(m_cmdCancel_Click);
            this.Controls.Add(m_pnlFields);
            this.Controls.Add(lblSign);
            this.Controls.Add(m_txtSign);
            this.Controls.Add(m_cmdSign);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.ClientSize = new Size(740, 536);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = GetType().Name;
            this.Text = m_strTitle;
            this.ResumeLayout(false);
        }

        public override string m_strReloadFormTitle()
        {
            return m_strTitle;
        }

        protected override clsDiseaseTrackDomain m_objGetDiseaseTrackDomain()
        {
            return new clsDiseaseTrackDomain(m_enmTrackType);
        }

        private string m_strGetValue(object p_objContent, string p_strField)
        {
            if (p_objContent == null || p_strField == null)
            {
                return null;
            }
            FieldInfo fld = p_objContent.GetType().GetField(p_strField);
            return fld == null ? null : fld.GetValue(p_objContent) as string;
        }

        private void m_mthSetValue(object p_objContent, string p_strField, string p_strValue)
        {
            if (p_objContent == null || p_strField == null)
            {
                return;
            }
            FieldInfo fld = p_objContent.GetType().GetField(p_strField);
            if (fld != null && fld.FieldType == typeof(string))
            {
                fld.SetValue(p_objContent, p_strValue);
            }
        }

        protected override void m_mthClearRecordInfo()
        {
            foreach (clsConField objField in m_lstField)
            {
                jalmeDor.Base.Control.ctlRichTextBox txtRich = objField.m_ctlInput as jalmeDor.Base.Control.ctlRichTextBox;
                if (txtRich != null)
                {
                    txtRich.m_mthSetNewText(string.Empty, "<root />");
                }
                else
                {
                    objField.m_ctlInput.Text = string.Empty;
                }
            }
            clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtSign);
        }

        protected override void m_mthSetGUIFromContent(clsTrackRecordContent p_objContent)
        {
            if (p_objContent == null || !m_typRecord.IsInstanceOfType(p_objContent))
            {
                return;
            }
            foreach (clsConField objField in m_lstField)
            {
                string strText = m_strGetValue(p_objContent, objField.m_strTextField) ?? string.Empty;
                jalmeDor.Base.Control.ctlRichTextBox txtRich = objField.m_ctlInput as jalmeDor.Base.Control.ctlRichTextBox;
                if (txtRich != null)
                {
                    string strXml = m_strGetValue(p_objContent, objField.m_strXmlField);
                    txtRich.m_mthSetNewText(strText, string.IsNullOrEmpty(strXml) ? "<root />" : strXml);
                }
                else
                {
                    objField.m_ctlInput.Text = strText;
                }
            }
            this.m_mthAddSignToTextBoxByEmpNo(new TextBoxBase[] { m_txtSign }, new string[] { p_objContent.m_strCreateUserID }, new bool[] { false });
        }

        protected override clsTrackRecordContent m_objGetContentFromGUI()
        {
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return null;
            }
            clsEmrEmployeeBase_VO objSigner = m_txtSign.Tag as clsEmrEmployeeBase_VO;
            if (objSigner == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请签名");
                return null;
            }
            clsTrackRecordContent objContent = (clsTrackRecordContent)Activator.CreateInstance(m_typRecord);
            // 自定义列列名: 先取原记录的, 列表窗体传入的不为空时用传入的
            if (m_objCurrentContent != null)
            {
                foreach (FieldInfo fld in m_typRecord.GetFields())
                {
                    if (fld.FieldType == typeof(string) && fld.Name.EndsWith("_NAME"))
                    {
                        fld.SetValue(objContent, fld.GetValue(m_objCurrentContent));
                    }
                }
            }
            for (int i = 0; i < m_strNameFieldArr.Length && i < m_strNameArr.Length; i++)
            {
                if (!string.IsNullOrEmpty(m_strNameArr[i]))
                {
                    m_mthSetValue(objContent, m_strNameFieldArr[i], m_strNameArr[i]);
                }
            }
            objContent.m_dtmRecordDate = m_dtpCreateDate.Value;
            objContent.m_dtmModifyDate = DateTime.Now;
            objContent.m_strCreateUserID = m_objCurrentContent != null && !string.IsNullOrEmpty(m_objCurrentContent.m_strCreateUserID) ? m_objCurrentContent.m_strCreateUserID : objSigner.m_strEMPNO_CHR;
            objContent.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee == null ? objSigner.m_strEMPNO_CHR : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
            objContent.m_strModifyUserName = clsGlobalValueTool.m_ObjGlobalEmployee == null ? objSigner.m_strLASTNAME_VCHR : clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
            foreach (clsConField objField in m_lstField)
            {
                jalmeDor.Base.Control.ctlRichTextBox txtRich = objField.m_ctlInput as jalmeDor.Base.Control.ctlRichTextBox;
                m_mthSetValue(objContent, objField.m_strTextField, objField.m_ctlInput.Text);
                if (txtRich != null)
                {
                    m_mthSetValue(objContent, objField.m_strXmlField, txtRich.m_strGetXmlText());
                    m_mthSetValue(objContent, objField.m_strRightField, txtRich.m_strGetRightText());
                }
                else
                {
                    m_mthSetValue(objContent, objField.m_strRightField, objField.m_ctlInput.Text);
                }
            }
            this.strUserIDList = "";
            this.strUserNameList = "";
            this.m_mthGetSignArr(new System.Windows.Forms.Control[] { m_txtSign }, ref objContent.objSignerArr, ref this.strUserIDList, ref this.strUserNameList);
            return objContent;
        }

        protected override void m_mthInitJump(clsJumpControl p_objJump)
        {
            List<System.Windows.Forms.Control> lstControl = new List<System.Windows.Forms.Control>();
            foreach (clsConField objField in m_lstField)
            {
                lstControl.Add(objField.m_ctlInput);
            }
            lstControl.Add(m_cmdSign);
            m_objJump = new clsJumpControl(this, lstControl.ToArray(), Keys.Return);
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (this.m_lngSave() > 0)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
