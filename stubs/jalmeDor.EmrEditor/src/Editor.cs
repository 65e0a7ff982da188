// Stand-in for the EMR editor engine (jalmeDor.EmrEditor.*), the members that the case editor screens of
// Emr.EditorTool.dll (116_EmrEditor: frmEditCase, frmDataReference, frmConsultationReply...) call:
// the case data the editor hands to its host (clsOutCase, PageTemplet, clsTextBlock, clsParagraph, clsCaseInfo)
// and the editor's events that the host answers. A plain stand-in; not a rebuilt editor.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Core.clsdelegate;
using jalmeDor.EmrEditor.Elements;

namespace jalmeDor.EmrEditor.Controls
{
    /// <summary>编辑器交给宿主的病历数据（保存、提交、新增时）。</summary>
    public partial class clsOutCase
    {
        public string m_strCaseID;
        public string m_strCaseSeqID;
        public string m_strCaseName;
        public string m_strCaseType;
        public string m_strCaseXaml;
        public DateTime m_dtmCreatDate;
        public DateTime m_dtmSendDate;
        public int m_intConsultationTimeType;
        public string m_strDivisionDirectorId;
        public string m_strDoctorId;
        public string m_strReceiveDeptId;
        public string m_strRequestDeptId;
        public List<clsOutParagraph> m_lstOutParagraph = new List<clsOutParagraph>();
        public List<clsOutBlock> m_lstOutBlock = new List<clsOutBlock>();
    }

    /// <summary>病历中的段落（保存时交给宿主）。</summary>
    public partial class clsOutParagraph
    {
        public string m_strParagraphID;
        public string m_strParagraphName;
        public string m_stParpValue;
        public List<clsOutBlock> m_lstOutBlock = new List<clsOutBlock>();
    }

    /// <summary>病历中的文本域（保存时交给宿主）。</summary>
    public partial class clsOutBlock
    {
        public string m_strBlockID;
        public string m_strBlockName;
        public string m_strBlockType;
        public string m_strBlockValue;
        public string m_strIcdCode;
        public string m_strParagraphID;
        public string m_strItemValueCode;
    }

    /// <summary>编辑器交给宿主的页面模板（页眉页脚）。</summary>
    /// <summary>打印设置：要打印的病历（登记号、病历序号）及其文档与分页结果。</summary>
    public partial class PrintCase
    {
        public string RegisterId;
        public string SeqId;
        public string StrXaml;
        public FlowDocument doc;
        public PageInfo PageInfoNotClean;
    }

    public partial class PageTemplet
    {
        public string m_strCaseID;
        public string m_strCaseName;
        public string m_strCaseXaml;
        public string m_strCreator_vchr;
        public string m_strDescription_vchr;
        public string m_strTemplateName_vchr;
        public string m_strTempletsort;
    }

    /// <summary>文本域列表项（插入文本域时列出）。</summary>
    public partial class clsTextBlock
    {
        public string m_strBlockID;
        public string m_strBlockName;
        public string m_strDefaultValue;
        public double m_dblMaxValue;
        public double m_dblMinValue;
        public bool m_blnIsCheckNumRange;
        public bool m_blnIsDeleteable;
        public bool m_blnIsReadOnly;
        public string m_strMutiSelect;
        public TextBlockExtType m_tbkBlockType;
        public string m_strPatient_VO_Member;
        public int m_intEmrSignType;
    }

    /// <summary>段落列表项。</summary>
    public partial class clsParagraph
    {
        public string m_strParagraphID;
        public string m_strParagraphName;
        public string m_strCode;
        public string m_strParagraphCmdName;
        public ParagraphExtEnum m_typeEnum;
        public int m_intIsConsistent;
    }

    /// <summary>病程列表项（插入病程时列出）。</summary>
    public partial class clsCaseInfo
    {
        public string m_strCaseID;
        public string m_strCaseName;
        public string m_strDefaultXAMLValue;
        public SectionExtType m_tbkBlockType;
    }

    /// <summary>科室（签名、会诊等选择科室时由宿主提供）。</summary>
    public partial class clsDeptModuel
    {
        public string m_strDeptID;
        public string m_strDeptName;
    }

    /// <summary>签名项（签名域中的一个签名）。</summary>
    public partial class clsEmrSignModuel
    {
        public string m_strEmpID;
        public string m_strEmpName;
        /// <summary>职称</summary>
        public string m_strTechnicalLevel;
        public DateTime m_dtmSignDate;

        public override string ToString()
        {
            return m_strEmpName;
        }
    }

    /// <summary>签名的显示方式。</summary>
    public enum EmrSignShowStyle
    {
        Name,
        Image
    }

    /// <summary>病历元素（文本域的可选项，由宿主提供）。</summary>
    public partial class clsCaseElementModuel
    {
        public string m_strCaseEleID;
        public string m_strCaseEleName;
        public string m_strCaseEleCode;
        public bool m_blnEditable;
        public string m_strIsSelect;
    }

    /// <summary>文本域约束条件。</summary>
    public partial class clsBlockConditionData
    {
        public int m_intCompmth;
        public int m_intConditionType;
        public int m_intTextBlockType;
        public string m_strBlockConditionsID;
        public string m_strBlockId;
        public string m_strBlockName;
        public string m_strBlockValue;
        public string m_strConditionId;
        public string m_strContrGroupId;
        public string m_strValueA;
        public string m_strValueB;
    }

    /// <summary>文本域约束组：满足条件时对文本域 m_strBlockID 的动作。</summary>
    public partial class clsBlockContratGroupData
    {
        public string m_strBlockID;
        public int m_intConstraintBehavior;
        public clsBlockConditionData[] m_objBlockConditionArr;
    }

    /// <summary>段落约束组：满足条件时对段落 m_strPrapID 的动作。</summary>
    public partial class clsBlockPrapContratGroupData
    {
        public string m_strPrapID;
        public int m_intConstraintBehavior;
        public clsBlockConditionData[] m_objBlockConditionArr;
    }

    /// <summary>病历模板的文本域条件（载入时交给编辑器）。</summary>
    public partial class clsBlockConditions
    {
    }

    /// <summary>编辑器设置（editorConfig.xml）：自动保存间隔（秒），文件缺失或无该项时 300。</summary>
    public partial class EditorConfig
    {
        public int iAutoSaveSpan = 300;

        public EditorConfig(string p_strFileName)
        {
            try
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strFileName);
                if (!File.Exists(strPath))
                    return;
                XmlDocument doc = new XmlDocument();
                doc.Load(strPath);
                XmlNode node = doc.SelectSingleNode("//AutoSaveSpan");
                int intSpan;
                if (node != null && int.TryParse(node.InnerText, out intSpan) && intSpan > 0)
                    iAutoSaveSpan = intSpan;
            }
            catch (XmlException)
            {
            }
        }
    }

    /// <summary>接收数据引用窗口 (frmDataReference) 选中的数据。</summary>
    public interface IGetReferenceDataMultiply
    {
        void GetReferenceDataMultiply(object p_objSender, string p_strData);
    }

    public partial class Editor : IGetReferenceDataMultiply
    {
        /// <summary>把数据引用窗口选中的文字插在光标处。</summary>
        public void GetReferenceDataMultiply(object p_objSender, string p_strData)
        {
            if (string.IsNullOrEmpty(p_strData) || !m_blnEnEdit)
                return;
            this.TextBox.CaretPosition.InsertTextInRun(p_strData);
        }

        /// <summary>
        /// 向宿主取段落 p_strParid 的段落模板。宿主 (116 frmEditCase.editor_m_evtGetParTempData) 给出的元素是
        /// Emr.ParpTemplate.Gui.clsParagraphTemplateModule：那个程序集在本替身之上（125 -> 115 -> 132 -> 本替身），
        /// 本替身无法引用它，所以输出参数是 object[]（116 的处理方法按此声明）。
        /// </summary>
        public delegate void GetParTempData(string p_strParid, out object[] p_objParaTemplateArr);
        public event GetParTempData m_evtGetParTempData;

        public object[] m_objGetParTempData(string p_strParid)
        {
            object[] objArr = null;
            if (m_evtGetParTempData != null)
                m_evtGetParTempData(p_strParid, out objArr);
            return objArr;
        }

        public delegate void d_setMarkEnable(ref List<Mark> p_objMarkLst);
        public delegate void d_DeleteSubProduce(SectionExt p_secSubProduceSection, string p_strCaseID, DateTime p_dtmCreatDate);
        public delegate void d_MoveUpSubProduce(SectionExt p_secSubProduceSection, string p_strCaseID, DateTime p_dtmCreatDate);
        public delegate void d_MoveDownSubProduce(SectionExt p_secSubProduceSection, string p_strCaseID, DateTime p_dtmCreatDate);
        public delegate void d_InsertSubProduceWithCurrentId(string p_strCaseID, string p_strCurrentSectionID, DateTime p_dtmCurrentSectionCreateTime);
        public delegate void d_Refresh();
        public delegate void d_PatientInfo(ref DataTable p_dtbParagraphInfo);
        public delegate void InsertBlockGroupLstHandler(object p_objSender);
        public delegate void InsertPrapGroupLstHandler(object p_objSender, List<string> p_lstBlocks);

        /// <summary>宿主提供的回调（编辑器在相应操作时调用）。</summary>
        public m_delDiagnosisCommand m_evtTextblock_m_evtDiagnosisClick;
        public m_delDiagnosisCommand m_evtTextblock_m_evtTcmDiagnosisClick;
        public m_delDiagnosisCommand m_evtTextblock_m_evtTcmSyndromeClick;
        public m_delOperationsCommand m_evtTextblock_m_evtOperationsClick;
        public d_mthGetDept m_mthGetDept;
        public d_mthGetEmrSign m_mthGetEmrSign;
        public d_mthGetCaseElements m_evtGetCaseElements;
        public d_setMarkEnable m_mthSerMarkEnable;
        public System.ComponentModel.CancelEventHandler m_evtInsertTextBlock;
        public System.ComponentModel.CancelEventHandler m_evtInsertOperation;
        public d_DeleteSubProduce m_dDeleteSubProduce;
        public d_MoveUpSubProduce m_dMoveUpSubProduce;
        public d_MoveDownSubProduce m_dMoveDownSubProduce;
        public d_InsertSubProduceWithCurrentId m_dInsertSubProduceWithCurrentId;
        public d_Refresh m_dRefresh;
        public d_PatientInfo evtPatientInfo;
        public event InsertBlockGroupLstHandler InsertBlockGroupLst;
        public event InsertPrapGroupLstHandler InsertPrapGroupLst;

        public bool m_blnEnEditOld;
        public bool m_blnEnSection;
        public bool m_blnIsHasPadding;
        public bool m_blnShowTypeSetting;
        public bool m_blnWritePermission = true;
        public bool openExceptionFlag;
        public string strLastText;
        public Thickness thicknessStar;

        /// <summary>宿主加入的命令。</summary>
        public List<CommandBase> m_lstCustomerCommand = new List<CommandBase>();
        /// <summary>段落、文本域结构（id -> 名称）。</summary>
        public Dictionary<string, string> m_dicParStruct = new Dictionary<string, string>();
        public Dictionary<string, string> m_dicBlockStruct = new Dictionary<string, string>();
        /// <summary>文本域、段落约束。</summary>
        public List<clsBlockContratGroupData> m_lstBlockConstraint = new List<clsBlockContratGroupData>();
        public List<clsBlockPrapContratGroupData> m_lstPrapConstraint = new List<clsBlockPrapContratGroupData>();

        /// <summary>初始化：编辑器就绪。</summary>
        public void Initialize()
        {
            this.TextBox.IsReadOnly = !m_blnEnEdit;
        }

        public void m_mthAddCustomerCommand(CommandBase p_objCommand)
        {
            m_lstCustomerCommand.Add(p_objCommand);
            if (p_objCommand.Command != null)
                m_mthAddCommand(p_objCommand);
        }

        /// <summary>清空文档。</summary>
        public void m_mthClear()
        {
            this.Document = new FlowDocumentExt();
        }

        public void m_clearCacheContext()
        {
            this.TextBox.PageVisuals.Clear();
        }

        /// <summary>保存：同 m_mthSave。</summary>
        public void m_mthSaveCaseInfo()
        {
            m_mthSave();
        }

        /// <summary>提交：同 m_blnCommit。</summary>
        public void m_mthCommitCaseInfo()
        {
            m_blnCommit();
        }

        public void m_mthSetParStruct(Dictionary<string, string> p_dicPar)
        {
            m_dicParStruct = p_dicPar ?? new Dictionary<string, string>();
        }

        public void m_mthSetBlockStruct(Dictionary<string, string> p_dicBlock)
        {
            m_dicBlockStruct = p_dicBlock ?? new Dictionary<string, string>();
        }

        public void m_InsertBlock(List<clsBlockContratGroupData> p_lstGroup)
        {
            if (p_lstGroup != null)
                m_lstBlockConstraint.AddRange(p_lstGroup);
        }

        public void m_InsertPrapGroupLst(List<clsBlockPrapContratGroupData> p_lstGroup)
        {
            if (p_lstGroup != null)
                m_lstPrapConstraint.AddRange(p_lstGroup);
        }

        public void m_mthSetValidateByBlock(List<clsBlockContratGroupData> p_lstGroup)
        {
            m_lstBlockConstraint = p_lstGroup ?? new List<clsBlockContratGroupData>();
        }

        public void m_mthSetValidateByPrap(List<clsBlockPrapContratGroupData> p_lstGroup)
        {
            m_lstPrapConstraint = p_lstGroup ?? new List<clsBlockPrapContratGroupData>();
        }

        /// <summary>按编码找文本域。</summary>
        public TextBlockExt m_strGetBlockByCode(string p_strCode)
        {
            return TreeHelper.FindChildren<TextBlockExt>(this.Document).FirstOrDefault(p => p.m_strTextBlockId == p_strCode);
        }

        /// <summary>只让一个段落只读（病程）。</summary>
        public void m_blnSetOnlyOneParagraphReadOnly(bool p_blnReadOnly)
        {
        }

        public void m_mthSetCtrlSectionBtnVisible(bool p_blnVisible)
        {
        }

        /// <summary>未填写的文本域的前景色。</summary>
        public void m_mthSetUnEditedTextblockForeground(Color p_clrForeground)
        {
            Brush brush = new SolidColorBrush(p_clrForeground);
            foreach (TextBlockExt tb in TreeHelper.FindChildren<TextBlockExt>(this.Document))
            {
                if (tb.Child != null && tb.Text == tb.m_strBlockName)
                    tb.Child.Foreground = brush;
            }
        }

        public void UnEnableMenuItem()
        {
            this.ContextMenu = null;
        }

        public void SetTextBlockOnDesignMode(TextBlockExt p_objTextBlock)
        {
        }

        /// <summary>文档内容是否改过（与上次保存的文字比较）。</summary>
        public bool m_blnCruTalTextChanged()
        {
            string strText = new TextRange(this.Document.ContentStart, this.Document.ContentEnd).Text;
            return strLastText != null && strText != strLastText;
        }

        /// <summary>文档的 XAML。</summary>
        public string m_strgetXamlWithoutAny(EditorSaveMode p_enmSaveMode)
        {
            return System.Windows.Markup.XamlWriter.Save(this.Document);
        }

        public delegate bool AddCaseData(clsOutCase p_objCaseData);
        public delegate bool CommitCaseData(clsOutCase p_objCaseData);
        public delegate void SaveCaseData(clsOutCase p_objCaseData);
        public delegate bool SaveCasePageTemplate(PageTemplet p_objPageTemplet);
        public delegate void LoadBlockList(ref List<clsTextBlock> p_lstBlock);
        public delegate void LoadSimbleBlockList(ref List<clsTextBlock> p_lstBlock);
        public delegate void LoadOperationList(ref List<clsTextBlock> p_lstBlock);
        public delegate void LoadParagraphList(ref List<clsParagraph> p_lstParagraph);
        public delegate void LoadProCaseInfoList(ref List<clsCaseInfo> p_lstCases);

        /// <summary>新增病历（病程）时由宿主取数据；返回 false 取消。</summary>
        public event AddCaseData evtAddCaseData;
        /// <summary>提交病历。</summary>
        public event CommitCaseData evtCommitCaseData;
        /// <summary>保存病历。</summary>
        public event SaveCaseData evtSaveCaseData;
        /// <summary>保存页面模板。</summary>
        public event SaveCasePageTemplate evtSaveCasePageTemplate;
        public event LoadBlockList evtLoadBlockList;
        public event LoadSimbleBlockList evtLoadSimbleBlockList;
        public event LoadOperationList evtLoadOperationList;
        public event LoadParagraphList evtLoadParagraphList;
        public event LoadProCaseInfoList evtLoadProCaseInfoList;

        /// <summary>取当前文档为 clsOutCase（交给宿主保存/提交）。</summary>
        public clsOutCase m_objGetOutCase()
        {
            return new clsOutCase();
        }

        /// <summary>保存：把当前文档交给宿主 (evtSaveCaseData)。</summary>
        public void m_mthSave()
        {
            if (evtSaveCaseData != null)
                evtSaveCaseData(m_objGetOutCase());
        }

        /// <summary>提交：交给宿主 (evtCommitCaseData)，返回宿主的结果。</summary>
        public bool m_blnCommit()
        {
            return evtCommitCaseData == null || evtCommitCaseData(m_objGetOutCase());
        }

        /// <summary>新增：交给宿主 (evtAddCaseData)。</summary>
        public bool m_blnAdd()
        {
            return evtAddCaseData == null || evtAddCaseData(m_objGetOutCase());
        }

        /// <summary>保存页面模板：交给宿主 (evtSaveCasePageTemplate)。</summary>
        public bool m_blnSavePageTemplet(PageTemplet p_objPageTemplet)
        {
            return evtSaveCasePageTemplate == null || evtSaveCasePageTemplate(p_objPageTemplet);
        }

        /// <summary>向宿主取文本域、段落、病程列表。</summary>
        public List<clsTextBlock> m_lstGetBlocks()
        {
            List<clsTextBlock> lst = new List<clsTextBlock>();
            if (evtLoadBlockList != null)
                evtLoadBlockList(ref lst);
            return lst;
        }

        public List<clsTextBlock> m_lstGetSimbleBlocks()
        {
            List<clsTextBlock> lst = new List<clsTextBlock>();
            if (evtLoadSimbleBlockList != null)
                evtLoadSimbleBlockList(ref lst);
            return lst;
        }

        public List<clsTextBlock> m_lstGetOperations()
        {
            List<clsTextBlock> lst = new List<clsTextBlock>();
            if (evtLoadOperationList != null)
                evtLoadOperationList(ref lst);
            return lst;
        }

        public List<clsParagraph> m_lstGetParagraphs()
        {
            List<clsParagraph> lst = new List<clsParagraph>();
            if (evtLoadParagraphList != null)
                evtLoadParagraphList(ref lst);
            return lst;
        }

        public List<clsCaseInfo> m_lstGetProCaseInfos()
        {
            List<clsCaseInfo> lst = new List<clsCaseInfo>();
            if (evtLoadProCaseInfoList != null)
                evtLoadProCaseInfoList(ref lst);
            return lst;
        }
    }
}


namespace jalmeDor.EmrEditor.Core
{
    public partial class BaseEditor
    {
        /// <summary>当前病人的登记号。</summary>
        public string m_strCrRegister;
    }

    /// <summary>宿主回填诊断（名称、编码）。</summary>
    public delegate void m_delSetDiagnosis(string p_strDiagnosisName, string p_strDiagnosisID);
    /// <summary>宿主回填手术（名称、编码、级别）。</summary>
    public delegate void m_delSetOperations(string p_strOperationName, string p_strOperationCode, int p_intOperationLevel);
    /// <summary>点击诊断文本域：宿主选好诊断后调 p_delSetDiagnosis 回填。</summary>
    public delegate void m_delDiagnosisCommand(m_delSetDiagnosis p_delSetDiagnosis);
    /// <summary>点击手术文本域。</summary>
    public delegate void m_delOperationsCommand(m_delSetOperations p_delSetOperations);
}

namespace jalmeDor.EmrEditor.Core.clsdelegate
{
    using jalmeDor.EmrEditor.Controls;

    public delegate void d_mthGetDept(out clsDeptModuel[] p_objDeptArr);
    public delegate void d_mthGetEmrSign(int p_intEmrSignType, ref clsEmrSignModuel[] p_objEmrSignArr, ref EmrSignShowStyle p_enuEmrSignShowStyle);
    public delegate void d_mthGetCaseElements(string p_strBlockId, out clsCaseElementModuel[] p_objCaseElementsArr);
}

namespace jalmeDor.EmrEditor.Elements
{
    using jalmeDor.EmrEditor.Controls;

    /// <summary>文本域的类型。</summary>
    public enum TextBlockExtType
    {
        Normal,
        Simble,
        Operation,
        DateTime,
        DATETIMEEX,
        ChDateTimeEx,
        日期,
        日期时间,
        二维码,
        条码
    }

    /// <summary>段落的类型。</summary>
    public enum ParagraphExtEnum
    {
        Normal,
        Append,
        Encapsulation,
        ConsulationReply
    }

    public partial class ParagraphExt
    {
        public ParagraphExtEnum IntParagrahType { get; set; }
        public string StrParagraphID { get; set; }

        /// <summary>段落的文字。</summary>
        public string m_strText
        {
            get { return new TextRange(this.ContentStart, this.ContentEnd).Text; }
            set { this.Inlines.Clear(); this.Inlines.Add(new Run(value)); }
        }
    }

    public partial class SectionExt
    {
        public string TimeLimitId { get; set; }
        public DateTime CreatDate { get; set; }
        public bool m_blnIsCommited { get; set; }
    }

    public partial class FlowDocumentExt
    {
        public string m_strCaseId { get; set; }
        public string m_strCaseName { get; set; }
        public string m_strTimeLimitId { get; set; }
        public DateTime m_dtmCreatDate { get; set; }
    }

    public partial class TextBlockExt
    {
        public TextBlockExt()
        {
        }

        /// <summary>新建一个文本域，显示 p_objRun 的文字。</summary>
        public TextBlockExt(Run p_objRun)
            : this(TextBlockExtType.Normal, p_objRun)
        {
        }

        /// <summary>新建一个 p_enmType 类型的文本域，显示 p_objRun 的文字。</summary>
        public TextBlockExt(TextBlockExtType p_enmType, Run p_objRun)
        {
            TextBlockType = p_enmType;
            Text = p_objRun == null ? string.Empty : p_objRun.Text;
        }

        public TextBlockExtType TextBlockType { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsDeleteable { get; set; }
        public bool BolDefulat { get; set; }
        public bool m_blnIsRequired { get; set; }
        public string m_strICDCode { get; set; }
        public string m_strMutiSelect { get; set; }
        public string m_strOperationCode { get; set; }
        /// <summary>病历元素复选框名称中各段的分隔符（Name 须为标识符）。</summary>
        public static string m_strEleNameSplit = "_";
        public string StrFormatstring { get; set; }
        /// <summary>下拉选项、病历元素的弹出框。</summary>
        public Popup m_ctlPopup;
        public Popup m_ctlPopupForCaseEle;

        public string m_strText
        {
            get { return Text; }
            set { Text = value; }
        }

        public void openPop(Popup p_ctlPopup, bool p_blnOpen)
        {
            if (p_ctlPopup != null)
                p_ctlPopup.IsOpen = p_blnOpen;
        }

        /// <summary>二维码、条码文本域：显示其值。</summary>
        public void SetQrValue(string p_strText)
        {
            Text = p_strText;
        }

        public void SetBarValue(string p_strText)
        {
            Text = p_strText;
        }
    }

    public partial class EmrSignBlock
    {
        public clsEmrSignModuel[] m_objEmrSignArr;
    }

    /// <summary>产程标记。</summary>
    public partial class Mark : InlineUIContainer
    {
        /// <summary>标记的创建人。</summary>
        public string StrUserID { get; set; }

        /// <summary>让标记可编辑（双击改内容）。</summary>
        public void m_mthSetBandEditEvent()
        {
            if (this.Child != null)
                this.Child.IsEnabled = true;
        }
    }

    /// <summary>表格、行、单元格。</summary>
    public partial class TableEx : Table
    {
        /// <summary>是否正在拖动列宽。</summary>
        public bool IsDragging;
    }

    public partial class TableRowEx : TableRow
    {
    }

    public partial class TableCellEx : TableCell
    {
    }

    /// <summary>文档中的文字段（可设只读）。</summary>
    public partial class RunExt : Run
    {
        public bool IsReadOnly { get; set; }

        public bool CheckReadOnly()
        {
            return IsReadOnly;
        }
    }

    /// <summary>插入文字两侧的空容器。</summary>
    public partial class TextBlockForRun : TextBlock
    {
        public TextBlockForRun(Run p_objRun)
        {
            if (p_objRun != null)
                this.Inlines.Add(p_objRun);
        }
    }

    public static partial class TreeHelper
    {
        /// <summary>沿逻辑树向上找 T 类型的父元素。</summary>
        public static T TryFindParent<T>(this DependencyObject p_objChild) where T : DependencyObject
        {
            DependencyObject objParent = p_objChild == null ? null : LogicalTreeHelper.GetParent(p_objChild);
            while (objParent != null)
            {
                if (objParent is T)
                    return (T)objParent;
                objParent = LogicalTreeHelper.GetParent(objParent);
            }
            return null;
        }
    }
}
