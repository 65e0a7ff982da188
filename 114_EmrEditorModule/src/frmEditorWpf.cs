using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Emr.EditorToolValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;

namespace Emr.EditorModule
{
    /// <summary>
    /// 电子病历录入器（WPF 部分）：frmEditor 用 ElementHost 承载它。
    /// 按表单模板（病历模板ID）打开病人的表单病历：病人已有的病历取其内容，否则取模板新建；保存为 XAML 并记下文本块的值。
    /// </summary>
    public partial class frmEditorWpf : UserControl
    {
        #region 打开病历的两种方式

        //病历中心点击病人后打开编辑器
        public bool bln_frmCaseRetrieve = false;
        public string str_frmCaseRetrieveRID = "";

        //打开病程统计（管理）页
        public bool bln_frmReviewCaseListNo = false;

        #endregion

        #region 变量
        private clsEditorModuleDomain m_objDomain = new clsEditorModuleDomain();
        private Editor editor;
        private Border btnSave;
        private TextBlock lblCaption;

        private string m_strSpecialInfoId = "";
        private string m_strFormName = "";
        private string m_strCaseId = "";
        private string m_strHjalririaID = "";
        private string m_strPatientID = "";
        private clsGlobalPatientBaseInfo_VO m_objPatientVO = null;

        /// <summary>病人尚无此表单的病历（由模板新建）</summary>
        private bool m_blnIsNew = true;
        /// <summary>已载入病历或模板</summary>
        private bool m_blnLoaded = false;
        /// <summary>保存后中间件返回的表单数据ID</summary>
        private string m_strFormDataId = "";
        #endregion

        public frmEditorWpf()
        {
            editor = new Editor();

            btnSave = new Border();
            btnSave.Name = "btnSave";
            btnSave.Padding = new Thickness(12, 3, 12, 3);
            btnSave.Margin = new Thickness(2);
            btnSave.BorderThickness = new Thickness(1);
            btnSave.BorderBrush = Brushes.Gray;
            btnSave.Background = Brushes.WhiteSmoke;
            btnSave.Cursor = Cursors.Hand;
            btnSave.Child = new TextBlock() { Text = "保存" };
            btnSave.MouseLeftButtonDown += new MouseButtonEventHandler(btnSave_MouseLeftButtonDown);

            lblCaption = new TextBlock();
            lblCaption.Margin = new Thickness(10, 0, 0, 0);
            lblCaption.VerticalAlignment = VerticalAlignment.Center;

            StackPanel pnlTool = new StackPanel();
            pnlTool.Orientation = Orientation.Horizontal;
            pnlTool.Children.Add(btnSave);
            pnlTool.Children.Add(lblCaption);

            DockPanel pnlMain = new DockPanel();
            DockPanel.SetDock(pnlTool, Dock.Top);
            pnlMain.Children.Add(pnlTool);
            pnlMain.Children.Add(editor);
            this.Content = pnlMain;
        }

        #region 打开病历
        /// <summary>
        /// 显示编辑器（空白、可编辑）
        /// </summary>
        public void m_mthShow()
        {
            editor.m_mthLoad(null, EditorStatus.Edit, null, EditorSaveMode.XML, null);
        }

        /// <summary>
        /// 打开病人的表单病历（可编辑）：p_strCaseId 为表单模板ID，p_strSpecialInfoId 为病人的就诊（专科信息）ID
        /// </summary>
        public void OpenForm(string p_strSpecialInfoId, string p_strFormName, string p_strCaseId, string p_strHjalririaID,
            string p_strPatientID, clsGlobalPatientBaseInfo_VO obj_PatientVO)
        {
            m_mthSetCase(p_strSpecialInfoId, p_strFormName, p_strCaseId, p_strHjalririaID, p_strPatientID, obj_PatientVO);
            m_mthLoadCase(EditorStatus.Edit);
        }

        /// <summary>
        /// 后台新建病历：载入表单，病人尚无此病历时按模板保存一份
        /// </summary>
        public void CreateDefaultCase(string p_strSpecialInfoId, string p_strFormName, string p_strCaseId, string p_strHjalririaID,
            string p_strPatientID, clsGlobalPatientBaseInfo_VO obj_PatientVO)
        {
            OpenForm(p_strSpecialInfoId, p_strFormName, p_strCaseId, p_strHjalririaID, p_strPatientID, obj_PatientVO);
            if (m_blnLoaded && m_blnIsNew)
                m_mthSave(false);
        }

        /// <summary>
        /// 打开病历（可编辑）：病历检索打开时用检索窗口的就诊ID
        /// </summary>
        public void m_mthOpenForm(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            string strRegisterId = m_strGetRegisterId(p_strRegisterId);
            OpenForm(strRegisterId, "", p_strCaseID, m_strGetHjalririaID(), strRegisterId, null);
        }

        /// <summary>
        /// 打开病历（可编辑），返回是否载入了病历或模板
        /// </summary>
        public bool m_mthOpenFormDiaglog(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            m_mthOpenForm(p_strCaseID, p_strRegisterId, bLoadDeptBed);
            return m_blnLoaded;
        }

        /// <summary>
        /// 查看病历（只读）
        /// </summary>
        public void m_mthShowDialog(string p_strCaseID, string p_strRegisterId, string p_strCaseType)
        {
            string strRegisterId = m_strGetRegisterId(p_strRegisterId);
            m_mthSetCase(strRegisterId, "", p_strCaseID, m_strGetHjalririaID(), strRegisterId, null);
            m_mthLoadCase(EditorStatus.ReadOnly);
        }

        /// <summary>
        /// 按就诊ID查看病历：记下就诊ID，编辑器只读；之后 m_mthShowCase 显示该就诊的病历
        /// </summary>
        public void m_mthShowReg(string p_strRegisterId, bool bLoadDeptBed)
        {
            bln_frmCaseRetrieve = true;
            str_frmCaseRetrieveRID = p_strRegisterId;
            m_mthSetCase(p_strRegisterId, "", "", m_strGetHjalririaID(), p_strRegisterId, null);
            editor.m_mthLoad(null, EditorStatus.ReadOnly, null, EditorSaveMode.XML, null);
        }

        /// <summary>
        /// 查看当前就诊的一份病历（只读）
        /// </summary>
        public void m_mthShowCase(string p_strCaseID)
        {
            m_mthShowDialog(p_strCaseID, m_strSpecialInfoId, "");
        }

        private string m_strGetRegisterId(string p_strRegisterId)
        {
            if (bln_frmCaseRetrieve && !string.IsNullOrEmpty(str_frmCaseRetrieveRID))
                return str_frmCaseRetrieveRID;
            return p_strRegisterId;
        }

        private static string m_strGetHjalririaID()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria == null ? "" : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }

        private void m_mthSetCase(string p_strSpecialInfoId, string p_strFormName, string p_strCaseId, string p_strHjalririaID,
            string p_strPatientID, clsGlobalPatientBaseInfo_VO obj_PatientVO)
        {
            m_strSpecialInfoId = p_strSpecialInfoId;
            m_strFormName = p_strFormName;
            m_strCaseId = p_strCaseId;
            m_strHjalririaID = string.IsNullOrEmpty(p_strHjalririaID) ? m_strGetHjalririaID() : p_strHjalririaID;
            m_strPatientID = p_strPatientID;
            m_objPatientVO = obj_PatientVO;
            m_strFormDataId = "";
        }

        /// <summary>
        /// 载入病历：病人已有此表单的病历时取其内容，否则取表单模板（新建）
        /// </summary>
        private void m_mthLoadCase(EditorStatus p_enmStatus)
        {
            m_blnLoaded = false;
            m_blnIsNew = true;
            string strXaml = null;
            if (!string.IsNullOrEmpty(m_strCaseId))
            {
                clsCaseInfoVO objCase = null;
                m_objDomain.m_objGetCaseById(m_strHjalririaID, m_strCaseId, m_strSpecialInfoId, out objCase);
                if (objCase != null && !string.IsNullOrEmpty(objCase.m_strCaseXaml))
                {
                    strXaml = objCase.m_strCaseXaml;
                    m_blnIsNew = false;
                    if (string.IsNullOrEmpty(m_strFormName))
                        m_strFormName = objCase.m_strCaseName;
                }
                else
                {
                    clsCaseTemplateVO objTemplate = null;
                    m_objDomain.m_objGetCaseTemplateById(m_strHjalririaID, m_strCaseId, out objTemplate);
                    if (objTemplate != null && !string.IsNullOrEmpty(objTemplate.m_strCaseXaml))
                    {
                        strXaml = objTemplate.m_strCaseXaml;
                        if (string.IsNullOrEmpty(m_strFormName))
                            m_strFormName = objTemplate.m_strCaseName;
                    }
                }
            }
            editor.m_mthLoad(strXaml, p_enmStatus, null, EditorSaveMode.XML, null);
            editor.m_mthInitElement(editor.Document);
            m_blnLoaded = strXaml != null;
            btnSave.IsEnabled = p_enmStatus == EditorStatus.Edit;
            lblCaption.Text = string.Format("{0}{1}{2}", m_strFormName,
                m_objPatientVO == null ? "" : "  " + m_objPatientVO.m_strName, m_blnIsNew && m_blnLoaded ? "  【新增】" : "");
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存按钮（SaveDat 的保存命令也以 (null, null) 调用它）
        /// </summary>
        public void btnSave_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_mthSave(true);
        }

        /// <summary>
        /// 保存病历 XAML，再保存各文本块的值（供查询）
        /// </summary>
        private void m_mthSave(bool p_blnShowMessage)
        {
            if (!m_blnLoaded || !editor.m_blnEnEdit)
                return;
            string strXaml = XamlWriter.Save(editor.Document);
            string strFormDataId;
            long lngRes = m_objDomain.m_lngSavePatientXamlContent(strXaml, m_strPatientID, m_strSpecialInfoId, m_strCaseId, m_blnIsNew, out strFormDataId);
            if (lngRes > 0)
            {
                m_blnIsNew = false;
                m_strFormDataId = strFormDataId;
                List<clsBlockVO> lstBlocks = new List<clsBlockVO>();
                foreach (TextBlockExt objBlock in editor.Document.FindChildren<TextBlockExt>().ToList())
                {
                    clsBlockVO objBlockVO = new clsBlockVO();
                    objBlockVO.m_strBlockID = objBlock.m_strTextBlockId;
                    objBlockVO.m_strBlockName = objBlock.m_strBlockName;
                    objBlockVO.m_strBlockValue = objBlock.Text;
                    lstBlocks.Add(objBlockVO);
                }
                m_objDomain.m_insertBlockStruct(m_strCaseId, m_strSpecialInfoId, m_strPatientID, m_strFormDataId, lstBlocks, new List<clsCalculateBlockVo>());
                if (p_blnShowMessage)
                    MessageBox.Show("保存成功!");
            }
            else if (p_blnShowMessage)
            {
                MessageBox.Show("保存失败!");
            }
        }
        #endregion
    }
}
