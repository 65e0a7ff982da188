using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 记录窗体的编辑框架: 保存(新增/修改)、删除、复制粘贴、打印, 编辑状态与窗体标题, 提示框, 只读, 签名栏与数字签名的公共部分.
    /// 110 住院病案首页各版本(frmInHjalririaMainRecord_*)调用它们.
    /// </summary>
    public partial class frmHRPBaseForm
    {
        /// <summary>
        /// 窗体的提示(工具提示)
        /// </summary>
        protected ToolTip m_tipMain = new ToolTip();

        /// <summary>
        /// 窗体类型(1 为住院病案首页类记录)
        /// </summary>
        protected int intFormType = 0;

        /// <summary>
        /// 数字签名的记录内容(XML)，由子类在签名前生成
        /// </summary>
        protected string m_strDigitalSignDataXML = string.Empty;
        /// <summary>
        /// 数字签名的结构数据(XML)
        /// </summary>
        protected string m_strDigitalSignDataXML_Struct = string.Empty;

        private clsEmrPublicMethod.enmFormEditStatus m_enmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.None;

        /// <summary>
        /// 当前编辑状态
        /// </summary>
        public clsEmrPublicMethod.enmFormEditStatus m_EnmFormEditStatus
        {
            get { return m_enmFormEditStatus; }
            set { m_enmFormEditStatus = value; }
        }

        /// <summary>
        /// 是否给富文本框加“使用模板”右键菜单(子类按需重写)
        /// </summary>
        protected virtual bool m_BlnNeedContextMenu
        {
            get { return false; }
        }

        /// <summary>
        /// 当前病人(在床病人)
        /// </summary>
        public clsEmrInBedPatient_VO m_ObjCurrentBed
        {
            get { return m_ObjCurrentEmrPatient; }
        }

        /// <summary>
        /// 按在床病人重新设置窗体(保存后重新载入当前病人)
        /// </summary>
        protected void m_mthNewAreaSetPatient(clsEmrInBedPatient_VO p_objBed)
        {
            if (p_objBed == null)
            {
                return;
            }
            clsEmrPatient_VO objReloaded;
            if (jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>().m_lngGetPatientInfoDetail(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_objBed.m_strREGISTERID_CHR, out objReloaded) > 0 && objReloaded != null)
            {
                m_ObjCurrentEmrPatient = objReloaded;
                p_objBed = objReloaded;
            }
            clsEmrPatient_VO objPatient = p_objBed as clsEmrPatient_VO;
            if (objPatient != null)
            {
                m_mthOnlySetPatientInfo(objPatient);
            }
            m_mthSetPatientFormInfo(p_objBed);
        }

        #region 保存、删除、复制粘贴、打印
        /// <summary>
        /// 保存: 新记录调 m_lngSubAddNew, 否则 m_lngSubModify; 成功(&gt;0)后 m_mthAfterSuccessfulSave
        /// </summary>
        protected long m_lngSave()
        {
            if (m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return 0;
            }
            long lngRes = m_BlnIsAddNew ? m_lngSubAddNew() : m_lngSubModify();
            if (lngRes > 0)
            {
                m_EnmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.已保存;
                m_mthAfterSuccessfulSave();
            }
            return lngRes;
        }

        /// <summary>
        /// 删除当前记录(先确认)
        /// </summary>
        protected long m_lngDelete()
        {
            if (m_ObjCurrentEmrPatientSession == null)
            {
                m_mthShowNoPatient();
                return 0;
            }
            if (clsEmrPublicMethod.ShowQuestionMessageBox("确定要删除当前记录吗？") != DialogResult.Yes)
            {
                return 0;
            }
            return m_lngSubDelete();
        }

        /// <summary>
        /// 当前获得焦点的文本框
        /// </summary>
        private TextBoxBase m_txtGetActiveTextBox()
        {
            System.Windows.Forms.Control ctlActive = this.ActiveControl;
            while (ctlActive is ContainerControl && ((ContainerControl)ctlActive).ActiveControl != null)
            {
                ctlActive = ((ContainerControl)ctlActive).ActiveControl;
            }
            return ctlActive as TextBoxBase;
        }

        protected long m_lngCopy()
        {
            TextBoxBase txt = m_txtGetActiveTextBox();
            if (txt == null)
            {
                return 0;
            }
            txt.Copy();
            return 1;
        }

        protected long m_lngCut()
        {
            TextBoxBase txt = m_txtGetActiveTextBox();
            if (txt == null)
            {
                return 0;
            }
            txt.Cut();
            return 1;
        }

        protected long m_lngPaste()
        {
            TextBoxBase txt = m_txtGetActiveTextBox();
            if (txt == null)
            {
                return 0;
            }
            txt.Paste();
            return 1;
        }

        protected long m_lngPrint()
        {
            return m_lngSubPrint();
        }
        #endregion

        /// <summary>
        /// 清除病人信息栏
        /// </summary>
        protected void m_mthClearPatientBaseInfo()
        {
            if (m_ctlEmrPatientInfo != null)
            {
                m_ctlEmrPatientInfo.m_mthClearText();
            }
        }

        #region 提示
        /// <summary>
        /// 数据库(中间层)操作失败
        /// </summary>
        protected void m_mthShowDBError()
        {
            clsEmrPublicMethod.ShowInformationMessageBox("数据库连接出错！");
        }

        /// <summary>
        /// 没有选中病人
        /// </summary>
        protected void m_mthShowNoPatient()
        {
            clsEmrPublicMethod.ShowInformationMessageBox("请先选择病人！");
        }

        /// <summary>
        /// 记录已被删除
        /// </summary>
        protected void m_mthShowRecordDeleted(string p_strDeactivedUser, string p_strDeactivedDate)
        {
            clsEmrPublicMethod.ShowInformationMessageBox("该记录已于 " + p_strDeactivedDate + " 被 " + p_strDeactivedUser + " 删除！");
        }

        /// <summary>
        /// 记录已被他人修改: 问是否显示修改后的内容, 是则返回 true
        /// </summary>
        protected bool m_bolShowRecordModified(string p_strLastModifyUser, string p_strLastModifyDate)
        {
            return clsEmrPublicMethod.ShowQuestionMessageBox("该记录已于 " + p_strLastModifyDate + " 被 " + p_strLastModifyUser + " 修改，是否显示修改后的内容？") == DialogResult.Yes;
        }
        #endregion

        #region 编辑状态
        /// <summary>
        /// 在窗体标题后显示编辑状态
        /// </summary>
        public static void m_mthChangeFormText(Form p_frmForm, clsEmrPublicMethod.enmFormEditStatus p_enmStatus)
        {
            if (p_frmForm == null)
            {
                return;
            }
            string strText = p_frmForm.Text ?? string.Empty;
            int intIndex = strText.IndexOf("【");
            if (intIndex >= 0)
            {
                strText = strText.Substring(0, intIndex);
            }
            string strStatus = clsEmrPublicMethod.s_strFormEditStatusText(p_enmStatus);
            p_frmForm.Text = strStatus.Length == 0 ? strText : strText + "【" + strStatus + "】";
            frmHRPBaseForm frmRecord = p_frmForm as frmHRPBaseForm;
            if (frmRecord != null)
            {
                frmRecord.m_EnmFormEditStatus = p_enmStatus;
            }
        }

        /// <summary>
        /// 登记本窗体为正在编辑, 关闭时提示保存
        /// </summary>
        protected void m_mthAddFormStatusForClosingSave()
        {
            clsEmrPublicMethod.s_ObjSaveCue.m_mthAddFormStatus(this);
        }

        /// <summary>
        /// 记录内容已改变, 需要保存
        /// </summary>
        protected virtual void m_mthRecordChangedToSave()
        {
            m_EnmFormEditStatus = clsEmrPublicMethod.enmFormEditStatus.未保存;
            m_mthAddFormStatusForClosingSave();
        }

        /// <summary>
        /// 设置控件(及其子控件)只读: 文本框只读, 其余输入控件不可用; 容器本身不变
        /// </summary>
        protected void m_mthSetControlReadOnly(System.Windows.Forms.Control p_ctlControl, bool p_blnReadOnly)
        {
            if (p_ctlControl == null)
            {
                return;
            }
            if (p_ctlControl is TextBoxBase)
            {
                ((TextBoxBase)p_ctlControl).ReadOnly = p_blnReadOnly;
            }
            else if (p_ctlControl is ComboBox || p_ctlControl is DateTimePicker || p_ctlControl is CheckBox
                || p_ctlControl is RadioButton || p_ctlControl is NumericUpDown || p_ctlControl is ListView || p_ctlControl is DataGrid)
            {
                p_ctlControl.Enabled = !p_blnReadOnly;
            }
            if (p_ctlControl.HasChildren && !(p_ctlControl is DataGrid))
            {
                foreach (System.Windows.Forms.Control ctl in p_ctlControl.Controls)
                {
                    m_mthSetControlReadOnly(ctl, p_blnReadOnly);
                }
            }
        }
        #endregion

        #region 富文本框
        /// <summary>
        /// 设置控件中各病历富文本框原有文字的颜色
        /// </summary>
        protected void m_mthSetRichTextModifyColor(System.Windows.Forms.Control p_ctlControl, Color p_clrColor)
        {
            if (p_ctlControl is jalmeDor.Base.Control.ctlRichTextBox)
            {
                ((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl).m_ClrOldPartInsertText = p_clrColor;
            }
            if (p_ctlControl.HasChildren && !(p_ctlControl is DataGrid))
            {
                foreach (System.Windows.Forms.Control ctl in p_ctlControl.Controls)
                {
                    m_mthSetRichTextModifyColor(ctl, p_clrColor);
                }
            }
        }

        /// <summary>
        /// 设置控件中各病历富文本框能否修改最后一个作者的文字
        /// </summary>
        protected void m_mthSetRichTextCanModifyLast(System.Windows.Forms.Control p_ctlControl, bool p_blnCanModifyLast)
        {
            if (p_ctlControl is jalmeDor.Base.Control.ctlRichTextBox)
            {
                ((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl).m_BlnCanModifyLast = p_blnCanModifyLast;
            }
            if (p_ctlControl.HasChildren && !(p_ctlControl is DataGrid))
            {
                foreach (System.Windows.Forms.Control ctl in p_ctlControl.Controls)
                {
                    m_mthSetRichTextCanModifyLast(ctl, p_blnCanModifyLast);
                }
            }
        }

        /// <summary>
        /// 给容器中各病历富文本框加“使用模板”右键菜单
        /// </summary>
        protected void m_mthAddRichTemplateInContainer(System.Windows.Forms.Control p_ctlContainer)
        {
            if (p_ctlContainer == null || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee == null)
            {
                return;
            }
            clsTransferTemplate objTransfer = new clsTransferTemplate();
            objTransfer.m_mthSetTemplateClient(new jalmeDor.Pub.Template.Gui.clsTemplateClient(this,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                m_ObjCurrentEmrPatient == null ? string.Empty : m_ObjCurrentEmrPatient.m_strDEPTID_CHR));
            m_mthAddRichTemplate(objTransfer, p_ctlContainer);
        }

        private void m_mthAddRichTemplate(clsTransferTemplate p_objTransfer, System.Windows.Forms.Control p_ctlControl)
        {
            if (p_ctlControl is jalmeDor.Base.Control.ctlRichTextBox)
            {
                p_objTransfer.m_mthAddTextBox(this, p_ctlControl, this.Name, p_ctlControl.Name);
            }
            if (p_ctlControl.HasChildren && !(p_ctlControl is DataGrid))
            {
                foreach (System.Windows.Forms.Control ctl in p_ctlControl.Controls)
                {
                    m_mthAddRichTemplate(p_objTransfer, ctl);
                }
            }
        }

        /// <summary>
        /// 时间文本转成记录XML中的格式(yyyy-MM-dd HH:mm:ss); 不是时间的原样返回
        /// </summary>
        protected string m_strDateTimeToString(string p_strDateTime)
        {
            DateTime dtmValue;
            if (string.IsNullOrEmpty(p_strDateTime) || !DateTime.TryParse(p_strDateTime, out dtmValue))
            {
                return p_strDateTime ?? string.Empty;
            }
            return dtmValue.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        #region 签名
        /// <summary>
        /// 按值把签名人填进文本框: 每项为 {员工ID, 姓名, 职称}; 文本为职称+姓名, Tag 为员工. p_blnEnableArr 为文本框此后是否可用;
        /// p_blnClearEmpty 为真时, 没有员工ID的文本框清空
        /// </summary>
        protected void m_mthAddSignToTextBoxByValue(TextBoxBase[] p_txtArr, string[][] p_strValueArr, bool[] p_blnEnableArr, bool p_blnClearEmpty)
        {
            if (p_txtArr == null || p_strValueArr == null)
            {
                return;
            }
            for (int i = 0; i < p_txtArr.Length && i < p_strValueArr.Length; i++)
            {
                TextBoxBase txt = p_txtArr[i];
                string[] strValueArr = p_strValueArr[i];
                if (txt == null)
                {
                    continue;
                }
                if (strValueArr == null || strValueArr.Length < 2 || string.IsNullOrEmpty(strValueArr[0]))
                {
                    if (p_blnClearEmpty)
                    {
                        txt.Text = string.Empty;
                        txt.Tag = null;
                    }
                    continue;
                }
                clsEmrEmployeeBase_VO objEmp = new clsEmrEmployeeBase_VO();
                objEmp.m_strEMPID_CHR = strValueArr[0];
                objEmp.m_strLASTNAME_VCHR = strValueArr[1];
                objEmp.m_strTechnicalRank = strValueArr.Length > 2 ? strValueArr[2] : string.Empty;
                txt.Text = ((objEmp.m_strTechnicalRank ?? string.Empty) + " " + (objEmp.m_strLASTNAME_VCHR ?? string.Empty)).Trim();
                txt.Tag = objEmp;
                if (p_blnEnableArr != null && i < p_blnEnableArr.Length)
                {
                    txt.Enabled = p_blnEnableArr[i];
                }
            }
        }

        /// <summary>
        /// 数字签名验证(CA 证书 Key 盘): 本程序没有数字签名的证书设备, 记录不做数字签名(见 jalmeDor.Emr.Signature.Gui.clsCheckSignersController), 故无签名可验
        /// </summary>
        protected long m_lngSignVerify(string p_strFormID, string p_strRecordID)
        {
            clsEmrPublicMethod.ShowInformationMessageBox("尚未数字签名 无需验证。");
            return 0;
        }
        #endregion
    }
}
