/*
 * A WPF user control for maintaining text blocks. It loads the blocks through clsTextBlockDomain
 * into dgParagraphs, filters them by a keyword, and edits them either in the pop-up form gridAdd
 * or in each row's detail template. The pop-up save in btnAdd_Click checks the values by type with
 * the two m_blnCheck overloads, looks for duplicates in the grid's collection, then adds or
 * updates through the domain and reloads with m_mthLoadData. Number-judgement blocks take their
 * own path: NumberJudgementEditFunction holds a TextBlockJudgement whose Judgements list is copied
 * into m_judgementsCollection for judgeSampleDataGrid, and numberJudgementEditStatus with
 * m_blnEditingJudgement decides whether a save inserts or updates. Default values and case-element
 * names are stored as Base64 of UTF-16 text and decoded for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Emr.EditorSet.Gui.Domain;
using System.Collections.ObjectModel;
using Emr.EditorValueObject;
using System.Windows.Controls.Primitives;
using Emr.EditorSet.Gui.CommonControl;
using System.Text.RegularExpressions;
namespace Emr.EditorSet.Gui {
    /// <summary>
    /// Paragraphs.xaml 的交互逻辑
    /// </summary>
    public partial class ctlTextBlocksList : UserControl {
        #region 数值判断实际属性

        /// <summary>
        /// State of the number-judgement form. btnEdit_Click sets Edit. PopUpAddButton_Checked
        /// clears the judgement fields only while it is None. btnAdd_Click moves a judgement block
        /// from None to New and from New to Edit. btnAddCancel_Click and btnCancel_Click1 set it
        /// back to None.
        /// </summary>
        public NumberJudgementEditStatus numberJudgementEditStatus = NumberJudgementEditStatus.None;

        /// <summary>
        /// Built in the constructor over the same domain object as m_objDomain. Its
        /// m_objTextBlockJudgement is the working copy of the judgement block that btnAdd_Click,
        /// JudgeNewBtn_Click and the judgement row handlers read and refresh.
        /// </summary>
        public NumberJudgementEditFunction NumberJudgementEditFunction = null;

        /// <summary>
        /// 数值判断多列诊断集合
        /// </summary>
        private ObservableCollection<Judgement> m_judgementsCollection = new ObservableCollection<Judgement>();
        #endregion

        #region 私有属性

        /// <summary>
        /// Block id that m_lngUpdateBlockIsSelect and m_mthCheckJudgement use. btnEdit_Click sets
        /// it to the opened block, and the end of btnAdd_Click sets it to the id of the block just
        /// saved.
        /// </summary>
        private string p_blockid;
        /// <summary>
        /// m_mthLoadData overwrites this once per loaded row, so after a load it holds the flag of
        /// the last row. btnEdit_Click sets it to the opened block's flag before the check boxes
        /// read it: "1" ticks ckbIsSelect, and for DropList blocks "0" ticks ckbMutiSelect.
        /// </summary>
        private string p_isSelect;
        
        /// <summary>
        /// Written at the end of btnAdd_Click from the saved VO. The default is kept in its stored
        /// Base64 form; the bounds are the ToString of the saved doubles.
        /// </summary>
        private string m_strJudgeDefaultValue;
        private string m_strJudgeMaximun;
        private string m_strJudgeMinimun;
        /// <summary>
        /// Plain-text default value of the block opened by btnEdit_Click. Case-element lists
        /// compare element names against it to preselect the matching entry in cmbValue.
        /// </summary>
        private string m_strDefault = "";
        private TextBlockVo per = new TextBlockVo();
        /// <summary>
        /// Holds the VO fetched by btnEdit_Click, and after a save in btnAdd_Click the VO that was
        /// sent to the domain.
        /// </summary>
        private Emr.EditorValueObject.clsTextBlockVO currentTextBlockVO = new Emr.EditorValueObject.clsTextBlockVO();
        /// <summary>
        /// Both domains are created in the constructor; m_objTableDomain only supplies the
        /// config-set rows that become the patient-property choices.
        /// </summary>
        private clsTextBlockDomain m_objDomain = null;
        private Emr.EditorSet.Gui.Domain.clsConfigSetDomain m_objTableDomain = null;
        //current item
        private TextBlockVo tbkCurrentItem = null;
        private System.Windows.Controls.DataGridRow dgrActionCurrentRow = null;

        /// <summary>
        /// True when the pop-up is opened for a new block. PopUpAddButton_Checked sets it;
        /// btnEdit_Click clears it after opening the pop-up. btnAdd_Click uses it to choose between
        /// add and update and to relax the duplicate checks for the block being edited.
        /// </summary>
        private bool blnIsNew = true;

        /// <summary>
        /// Type that the value checks run against. cmbType_SelectionChanged, cmb_SelectionChanged,
        /// cmb_SelectionChanged_1 and btnEdit_Click keep it in step with the chosen type.
        /// </summary>
        private TextBlockExtType tbetCurrentType;

        /// <summary>
        /// Set when a judgement block is opened for editing. Cleared when another block is opened
        /// and by btnAddCancel_Click and btnCancel_Click1.
        /// </summary>
        private bool m_blnEditingJudgement = false;

        /// <summary>
        /// Raised at the start of btnEdit_Click and lowered at its end. The early return taken when
        /// the block is not found leaves it raised.
        /// </summary>
        private bool m_blnClickEditFirst = false;

        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first so the named controls exist. The domains must be
        /// created before NumberJudgementEditFunction, which receives m_objDomain.
        /// </summary>
        public ctlTextBlocksList() {
            InitializeComponent();

            m_objTableDomain = new Emr.EditorSet.Gui.Domain.clsConfigSetDomain();
            m_objDomain = new clsTextBlockDomain();


            // 数值判断条件下拉框内容
            
            this.judgementConditionComboBox.ItemsSource = new List<string>() {
                "等于", "大于", "小于", "大于或等于",
                "小于或等于", "大于下限，小于上限",
                "大于或等于下限，小于上限", "大于下限，小于或等于上限",
                "大于或等于下限，小于或等于上限"
            };


            // The grid is bound once to this instance. Every handler clears and refills it instead
            // of replacing it, which keeps the binding alive.
            this.judgeSampleDataGrid.ItemsSource = m_judgementsCollection;
            NumberJudgementEditFunction = new NumberJudgementEditFunction(this.m_objDomain);


        }
        #endregion

        #region "lstPatientVOProperty	Autoset" 患者属性列表清单
        /// <summary>
        /// Rebuilt on each m_mthLoadData. Entry 0 is a placeholder with an empty Property; the
        /// config-set rows follow in the order the domain returns them.
        /// </summary>
        private ObservableCollection<clsPatientVOProperty> lstPatientVOProperty {

            get;
            set;
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Reloads the grid from the domain and skips null rows and rows flagged as deleted. Each
        /// row is copied into a TextBlockVo with its default value decoded from Base64. A new
        /// collection is bound and the keyword filter is attached again, then the patient-property
        /// choices are rebuilt. btnAdd_Click and btnCancel_Click1 call this to refresh after a save
        /// or a cancel.
        /// </summary>
        public void m_mthLoadData() {
            // Unchecking raises PopUpAddButton_Unchecked, which hides gridAdd, so any reload also
            // closes the pop-up form.
            PopUpAddButton.IsChecked = false;

            ObservableCollection<TextBlockVo> obcTextBlocks = new ObservableCollection<TextBlockVo>();

            Emr.EditorValueObject.clsTextBlockVO[] objTextBlockVos = null;
            m_objDomain.m_lngGetTextBlockList(out objTextBlockVos);            

            TextBlockVo objNewTextBlock = null;
            if (objTextBlockVos != null) {
                foreach (Emr.EditorValueObject.clsTextBlockVO objData in objTextBlockVos) {
                    // Deleted blocks stay in the domain's result but are never shown, so deleting
                    // a row and reloading cannot bring it back into the grid.
                    if (objData == null || objData.m_blnIsDeleteFlag) {
                        continue;
                    }
                    objNewTextBlock = new TextBlockVo();

                    objNewTextBlock.m_strDataElementCode = objData.m_strDataElementCode;
                    objNewTextBlock.m_strTextBlockId = objData.m_strBlockID;
                    objNewTextBlock.m_strTextBlockName = objData.m_strBlockName;
                    objNewTextBlock.m_blnIsDeleteFlag = objData.m_blnIsDeleteFlag;

                    // Stored defaults are Base64 of UTF-16 text. m_strBase64ToString returns its
                    // input unchanged when decoding throws, so values that are not Base64 still
                    // display as they are.
                    objNewTextBlock.m_strValue = m_strBase64ToString(objData.m_strDefaultValue);

                    objNewTextBlock.m_dblHigherValue = objData.m_dblMaxValue;
                    objNewTextBlock.m_dblLowerValue = objData.m_dblMinValue;
                    objNewTextBlock.m_blnIsCheckNumRange = objData.m_blnIsCheckNumRange;
                    objNewTextBlock.m_strPatient_VO_Member = objData.m_strPatient_VO_Member;
                    objNewTextBlock.m_intCaseElementDspMode = objData.m_intCaseElementDspMode;
                    objNewTextBlock.m_intEmrSignType = objData.m_intEmrSignType;
                    objNewTextBlock.m_strModifyBlock = objData.m_strModifyBlocks;
                    objNewTextBlock.m_strIsSelectBlock = objData.m_strIsSelectBlock;
                    p_isSelect = objData.m_strIsSelectBlock;
                    // Only the integer type is copied here; the enum field m_tbeType is filled in
                    // btnEdit_Click.
                    objNewTextBlock.m_intTextBlockExtType = objData.m_intTextBlockType;


                    obcTextBlocks.Add(objNewTextBlock);
                }
            }

            // A new collection replaces the old one on each load. btnAdd_Click, btnDel_Click and
            // CheckTextBlockExt cast ItemsSource back to ObservableCollection<TextBlockVo>, so the
            // source must stay of that type.
            this.dgParagraphs.ItemsSource = obcTextBlocks;

            #region 语句块关键字查询
            // The default view belongs to the collection just bound, so the filter has to be
            // attached again after each reload. btnSearch_Click and txtkeyWord_KeyUp refresh this
            // view to apply the keyword.
            CollectionView view = CollectionViewSource.GetDefaultView(this.dgParagraphs.ItemsSource) as CollectionView;
            view.Filter = new Predicate<object>(this.m_blnTextBlockFilter);
            #endregion

            lstPatientVOProperty = new ObservableCollection<clsPatientVOProperty>();
            clsConfigSetVo[] objtableConfigSetVos = null;
            m_objTableDomain.m_lngGetConfigSetModule(out objtableConfigSetVos, 1);

            // Placeholder for "no patient property". Its empty Property lets a block be saved
            // without one, and its text is what btnEdit_Click and
            // txtPATIENT_VO_MEMBER_SelectionChanged test for to hide cbxModifyBlock.
            lstPatientVOProperty.Add(new clsPatientVOProperty { Property = "", Desc ="未设置" });

            if (objtableConfigSetVos != null && objtableConfigSetVos.Length > 0) {
                foreach (clsConfigSetVo configSetModule in objtableConfigSetVos) {
                    clsConfigSetModule objConfigSetModule = new clsConfigSetModule();
                    var property = configSetModule.m_strStartFieldName;
                    var desc = configSetModule.m_strTitleName;
                    var sqlContext = configSetModule.m_strSqlContext;
                    var sqlparams = configSetModule.m_strSqlParams;
                    // Each config row becomes one choice. SqlContext and SqlParams travel with it
                    // so that btnAdd_Click can copy them into the saved block.
                    var obj = new clsPatientVOProperty {
                        Property = property,
                        Desc = desc,
                        SqlContext = sqlContext,
                        SqlParams = sqlparams
                    };
                    lstPatientVOProperty.Add(obj);
                }

                // The data source is only assigned when config rows exist; with none, the control
                // keeps whatever source it had before.
                this.txtPATIENT_VO_MEMBER.DataSource = lstPatientVOProperty;
            }
        }

        /// <summary>
        /// Accepts a plain signed decimal. It fails on any character other than a digit, dot or
        /// minus, on two or more dots, or on two or more minus signs, and the text must match
        /// either the decimal or the integer pattern. Examples: "12.5", "-3", ".5" and "7" pass (a
        /// single digit only fits the integer pattern); "1.2.3" fails on dots; "1-2" fails both
        /// patterns; "" fails because both patterns need at least one character.
        /// </summary>
        private bool m_blnIsNum(string strNumber) {
            Regex notNumberic = new Regex("[^0-9.-]");
            Regex trippleDotNumberic = new Regex(@"[0-9]*[.][0-9]*[.][0-9]*");
            Regex trippleMinusNumberic = new Regex(@"[0-9]*[-][0-9]*[-][0-9]*");
            string validNumBer = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string validInteger = @"^([-]|[0-9])[0-9]*$";
            string validRealNumber = string.Format("({0})|({1})", validNumBer, validInteger);
            Regex isNumList = new Regex(validRealNumber);
            return !notNumberic.IsMatch(strNumber) &&  
                     !trippleDotNumberic.IsMatch(strNumber) &&  
                     !trippleMinusNumberic.IsMatch(strNumber) &&  
                     isNumList.IsMatch(strNumber);  
        }

        /// <summary>
        /// Single-value check used while typing (txtValueCheck_LostFocus and textChangedEvent).
        /// Date types accept empty text or anything DateTime.TryParse reads. NumberText goes
        /// through m_blnIsNum, so empty text fails. NumberJudge accepts blank text or any double.
        /// The plain text-like types pass unchecked. Any type not named in the switch, such as
        /// DropList, reaches the final return false.
        /// </summary>
        private bool m_blnCheck(string p_strValue, TextBlockExtType p_tbetType) {
            switch (p_tbetType) {
                case TextBlockExtType.DateText:
                case TextBlockExtType.DateTimeText:
                    DateTime dtValue;
                    if (string.IsNullOrEmpty(p_strValue) || DateTime.TryParse(p_strValue, out dtValue))
                        return true;
                    else
                        break;
                case TextBlockExtType.NumberText:
                    if(m_blnIsNum(p_strValue))
                        return true;
                    break;
                case TextBlockExtType.NormalText:
                case TextBlockExtType.Others:
                case TextBlockExtType.Diagnosis:
                case TextBlockExtType.Dept:
                case TextBlockExtType.EmrSign:
                case TextBlockExtType.Operation:
                case TextBlockExtType.QrCode:
                case TextBlockExtType.BarCode:
                case TextBlockExtType.TcmDiagnosis:
                case TextBlockExtType.TcmSyndrome:
                    return true;
                case TextBlockExtType.NumberJudge:
                    if (string.IsNullOrWhiteSpace(p_strValue)) {
                        return true;
                    }
                    bool isTrue;
                    double doubleResult;
                    isTrue = double.TryParse(p_strValue, out doubleResult);
                    return isTrue;

            }
            return false;
        }


        /// <summary>
        /// Checks a value against its bounds for NumberText and the bounds alone for NumberJudge;
        /// the other types are handled as in the single-value overload. btnOk_Click, btnAdd_Click,
        /// JudgeNewBtn_Click and btnEditJudgement_Click call it before saving.
        /// </summary>
        private bool m_blnCheck(string p_strLowerValue,string p_strHigherValue,string p_strValue, TextBlockExtType p_tbetType) {
            switch (p_tbetType) {
                case TextBlockExtType.DateText:
                case TextBlockExtType.DateTimeText:
                    DateTime dtValue;
                    if (string.IsNullOrEmpty(p_strValue) || DateTime.TryParse(p_strValue,out dtValue))
                        return true;
                    else
                        break;
                case TextBlockExtType.NumberText:
                    double tmpDblValue;
                    // TryParse leaves 0 for empty or unreadable text, and the branches below treat
                    // 0 as "not set". Bad input therefore never fails on parsing; it only changes
                    // which comparison applies.
                    double.TryParse(p_strValue, out tmpDblValue);

                    double tmpDblLower;
                    double.TryParse(p_strLowerValue, out tmpDblLower);

                    double tmpDbHigher;
                    double.TryParse(p_strHigherValue, out tmpDbHigher);

                    // Value 0, that is empty: it passes when either bound is unset, or when lower
                    // <= higher. Example: lower "10", higher "20", value "" gives 0, and 10 <= 20
                    // passes.
                    if (tmpDblValue == 0) {
                        if (tmpDblLower == 0)
                            return true;
                        else if (tmpDbHigher == 0)
                            return true;
                        else if (tmpDblLower <= tmpDbHigher)
                            return true;
                    }
                    else {
                        // Value set: an unset bound is skipped, otherwise lower <= value <=
                        // higher. Example: lower "10", higher "20", value "25" fails; lower "" and
                        // higher "20" with value "25" also fails, on 25 <= 20; lower "10" and
                        // higher "" with value "25" passes.
                        if (tmpDblLower == 0) {
                            if (tmpDbHigher == 0)
                                return true;
                            else if (tmpDblValue <= tmpDbHigher)
                                return true;
                        } else {
                            if (tmpDbHigher == 0) {
                                if (tmpDblLower <= tmpDblValue)
                                    return true;
                            } else {
                                if (tmpDblLower <= tmpDblValue && tmpDblValue <= tmpDbHigher)
                                    return true;
                            }
                        }
                    }

                    break;

                case TextBlockExtType.NumberJudge:
                    double doubleTmpUpper = 0;
                    double doubleTmpLower = 0;
                    double doubleTmpValue = 0;

                    // For a judgement block only the two bounds are read; the value argument is
                    // not used. Both must parse as doubles and the upper must be at least the
                    // lower, so min "5" with max "3" fails, and so does an empty bound.
                    bool isAllSuccessParse = double.TryParse(p_strHigherValue, out doubleTmpUpper) &&
                        double.TryParse(p_strLowerValue, out doubleTmpLower);
                    
                    if (!isAllSuccessParse) {
                        return false;
                    }
                    
                    return doubleTmpUpper >= doubleTmpLower;

                case TextBlockExtType.NormalText:
                case TextBlockExtType.Others:
                case TextBlockExtType.Diagnosis:
                case TextBlockExtType.Dept:
                case TextBlockExtType.EmrSign:
                case TextBlockExtType.Operation:
                case TextBlockExtType.QrCode:
                case TextBlockExtType.BarCode:
                case TextBlockExtType.TcmDiagnosis:
                case TextBlockExtType.TcmSyndrome:
                    return true;
            }
            return false;
        }

        #endregion

        #region FindVisualChild

        /// <summary>
        /// Depth-first search of the visual tree: each child is tested, then its own subtree is
        /// searched before its next sibling. The first match in that order is returned, or null
        /// when none is found. The row handlers use it to reach the DataGridDetailsPresenter of a
        /// row.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++) {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)

                    return (childItem)child;

                else {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Opens a block in the pop-up form. The block is fetched again by id from the domain and
        /// copied into a new TextBlockVo, and the details of every realized row are collapsed. For
        /// number-judgement blocks the judgement state and the list are rebuilt, then the pop-up
        /// controls are filled and the pop-up is opened. Case elements are loaded last through
        /// m_mthShowCaseElements.
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e) {
            // Set before PopUpAddButton is checked below, so that PopUpAddButton_Checked sees Edit
            // and does not blank the judgement fields filled in this method.
            numberJudgementEditStatus = NumberJudgementEditStatus.Edit;
            m_blnEditingJudgement = false;
            m_blnClickEditFirst = true;

            Button btn = sender as Button;
            // The button's Tag carries the grid row item. Only its id is used here; the fields
            // shown come from the domain's copy.
            TextBlockVo objItem = btn.Tag as TextBlockVo;
            Emr.EditorValueObject.clsTextBlockVO objTextBlockVo = null;
            m_objDomain.m_lngGetTextBlockByBlockID(objItem.m_strTextBlockId,out objTextBlockVo);

            if (objTextBlockVo == null) {
                return ;
            }

            #region 构建贯标属性
            TextBlockVo objTemp = new TextBlockVo();
            objTemp.m_strDataElementCode = objTextBlockVo.m_strDataElementCode;
            objTemp.m_strTextBlockId = objTextBlockVo.m_strBlockID;
            objTemp.m_strTextBlockName = objTextBlockVo.m_strBlockName;
            objTemp.m_blnIsDeleteFlag = objTextBlockVo.m_blnIsDeleteFlag;

            objTemp.m_strValue = m_strBase64ToString(objTextBlockVo.m_strDefaultValue);

            objTemp.m_dblHigherValue = objTextBlockVo.m_dblMaxValue;
            objTemp.m_dblLowerValue = objTextBlockVo.m_dblMinValue;
            objTemp.m_blnIsCheckNumRange = objTextBlockVo.m_blnIsCheckNumRange;
            objTemp.m_strPatient_VO_Member = objTextBlockVo.m_strPatient_VO_Member;
            objTemp.m_intCaseElementDspMode = objTextBlockVo.m_intCaseElementDspMode;
            objTemp.m_intEmrSignType = objTextBlockVo.m_intEmrSignType;
            objTemp.m_strModifyBlock = objTextBlockVo.m_strModifyBlocks;
            
            objTemp.m_strIsSelectBlock = objTextBlockVo.m_strIsSelectBlock;

            objTemp.m_intTextBlockExtType = objTextBlockVo.m_intTextBlockType;
            // Enum.ToObject gives an enum value even when the stored integer has no named member,
            // so an unknown type does not throw here.
            objTemp.m_tbeType = (TextBlockExtType)Enum.ToObject(typeof(TextBlockExtType), objTextBlockVo.m_intTextBlockType);
            
            // From here on objItem is the copy, so edits in the pop-up never touch the grid's row
            // object. btnAdd_Click later updates the grid row whose id matches.
            objItem = objTemp;
            currentTextBlockVO = objTextBlockVo;
            #endregion

            foreach (var item in this.dgParagraphs.Items) {
                var row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                // ContainerFromItem gives null for rows the grid has not generated (for example
                // rows scrolled out of view under virtualization); those have no details to
                // collapse.
                if (row == null) {
                    continue;
                }
                row.DetailsVisibility = Visibility.Collapsed;
            }


            #region 

            // 数值判断类型专用构建参数
            if (objItem.m_intTextBlockExtType == (int)TextBlockExtType.NumberJudge) {
                m_blnEditingJudgement = true;
                // A fresh TextBlockJudgement replaces whatever judgement block was being edited
                // before, so no judgements from another block carry over.
                NumberJudgementEditFunction.m_objTextBlockJudgement = new TextBlockJudgement {
                    TextBlockName = objItem.m_strTextBlockName,
                    TextBlockID = objItem.m_strTextBlockId,
                    TextBlockType = (int)TextBlockExtType.NumberJudge,
                    SignType = objItem.m_intEmrSignType,
                    DataElementCode = objItem.m_strDataElementCode,
                    DefaultValue = objItem.m_strValue,
                    Maximun = objItem.m_dblHigherValue,
                    Minimun = objItem.m_dblLowerValue
                };
             
                NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements.Clear();

                m_judgementsCollection.Clear();
                clsJudgementConditionVO[] judgements;
                m_objDomain.m_lngGetNumberJudgementByBlockID(objItem.m_strTextBlockId, out judgements);
                if (judgements != null && judgements.Length > 0) {
                    foreach (var judgement in judgements) {
                        // Each judgement row also carries the block's default, maximum and minimum
                        // as strings so the row editors can change them. btnEditJudgement_Click
                        // compares these strings with the block's stored values to decide whether
                        // the block itself needs an update.
                        Judgement newJudgement = new Judgement {
                            DefaultValue = objItem.m_strValue,
                            Maximun = objItem.m_dblHigherValue.ToString(),
                            Minimun = objItem.m_dblLowerValue.ToString(),
                            JudgementID = judgement.m_strNumberJudgementID,
                            Judge = judgement.m_strJudgement,
                            JudgeNumber = judgement.m_strJudgeValue,
                            JudgingConditionIndex = judgement.m_intJudgeCondition
                        };
                       
                        // The same Judgement instance goes into both lists, so row edits made
                        // through judgeTextBox_TextChanged are seen by NumberJudgementEditFunction
                        // without copying.
                        m_judgementsCollection.Add(newJudgement);
                        NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements.Add(newJudgement);
                    }
                }
                
                txtTextBlockName.Text = NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockName;
                cmbSignType.SelectedIndex = NumberJudgementEditFunction.m_objTextBlockJudgement.SignType;
                ctlDataStandards1.StrDataStandardsCode = NumberJudgementEditFunction.m_objTextBlockJudgement.DataElementCode;
                // The dictionary turns a type id into its cmbType position. Changing the position
                // raises cmbType_SelectionChanged, which switches the form to the judgement
                // layout.
                cmbType.SelectedIndex = TextBlockExtTypeDict.TextBlockType2ComboBoxSelectIndexDict[(int)TextBlockExtType.NumberJudge];
                
                // The judgement editors show the bounds through double.ToString, so 5 shows as "5"
                // and 2.50 as "2.5".
                judgeMinTextBox.Text = objItem.m_dblLowerValue.ToString();
                judgeMaxTextBox.Text = objItem.m_dblHigherValue.ToString();
                judgeDefTextBox.Text = objItem.m_strValue;
                
            }

            #endregion

            if (objItem != null) {
                var row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
                dgrActionCurrentRow = row;
                tbkCurrentItem = objItem;
                tbetCurrentType = objItem.m_tbeType;
                ctlDataStandards1.StrDataStandardsCode = objItem.m_strDataElementCode;
                txtHigherValue.Text = objItem.m_dblHigherValue.ToString();
                txtLowerValue.Text = objItem.m_dblLowerValue.ToString();
                txtPATIENT_VO_MEMBER.SelectedValue = objItem.m_strPatient_VO_Member;
                cbxModifyBlock.IsChecked = objItem.m_strModifyBlock == "1" ? true : false;
                // Kept in plain text so that m_mthShowCaseElements and the case-element handlers
                // can select the cmbValue entry whose name matches.
                m_strDefault = objItem.m_strValue.ToString();
                txtTextBlockName.Text = objItem.m_strTextBlockName;
             
                // Selecting by type id raises cmbType_SelectionChanged, which lays out the form
                // for this type and updates tbetCurrentType again.
                cmbType.SelectedValue = objItem.m_intTextBlockExtType;
                // If the button was unchecked, this raises PopUpAddButton_Checked, which sets
                // blnIsNew to true and clears dgCaseElements. The assignments after this line must
                // stay below it so that they win.
                PopUpAddButton.IsChecked = true;
                // The stored display mode is used as a combo index only when it is not larger than
                // the item count.
                if (!(objItem.m_intCaseElementDspMode > cmbCaseDspMode.Items.Count)) {
                    cmbCaseDspMode.SelectedIndex = objItem.m_intCaseElementDspMode;
                }
                cmbSignType.SelectedIndex = objItem.m_intEmrSignType;
                // Has to follow the IsChecked assignment above, otherwise the Checked handler
                // would turn this edit back into a new block.
                blnIsNew = false;
                p_blockid = objItem.m_strTextBlockId;
                p_isSelect = objItem.m_strIsSelectBlock;
                // For DropList blocks the stored flag is read the other way round: "0" means
                // multi-select.
                if (objItem.m_intTextBlockExtType == (int)TextBlockExtType.DropList) {
                    if (p_isSelect == "0")
                        ckbMutiSelect.IsChecked = true;
                    else
                        ckbMutiSelect.IsChecked = false;
                }
                // The same flag also drives ckbIsSelect for every type. btnAdd_Click writes the
                // box back through m_lngUpdateBlockIsSelect for existing blocks.
                if (p_isSelect == "1") {
                    ckbIsSelect.IsChecked = true;
                } else {
                    ckbIsSelect.IsChecked = false;
                }
                // m_mthShowCaseElements reads the block id from this DataContext, so it must be
                // set before the call below.
                dgCaseElements.DataContext = objItem;

                //如果病人信息属性为空,则隐藏辅助录入类型选择框,
                //否则，选择框设为被选中,方便用户选择辅助录入类型
                if (!((this.txtPATIENT_VO_MEMBER.Text == "未设置") || String.IsNullOrEmpty(this.txtPATIENT_VO_MEMBER.Text))) {
                    cbxModifyBlock.Visibility = System.Windows.Visibility.Visible;
                } else {
                    cbxModifyBlock.Visibility = System.Windows.Visibility.Collapsed;
                }
                // Loads this block's case elements and rebuilds the cmbValue choices, preselecting
                // the entry equal to m_strDefault.
                m_mthShowCaseElements();
            }
            m_blnClickEditFirst = false;

        }

        /// <summary>
        /// Saves the detail template shown under a grid row. Named controls are looked up inside
        /// the row's details presenter, the values are checked against tbetCurrentType, and the
        /// block is updated through the domain. For the Others type, newly added case elements are
        /// sent as well. Only after a positive result are the template bindings pushed back into
        /// the row item. The row's details close whether or not the save succeeded.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            TextBlockVo objItem = btn.Tag as TextBlockVo;
            DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
            DataGridDetailsPresenter details = FindVisualChild<DataGridDetailsPresenter>(row);

            DataTemplate t = details.ContentTemplate;
            if (t == null)
                return;

            // FindName searches the template's own name scope. Fields missing from the template
            // come back null and are left at empty text below.
            TextBox txtTextBlockName = (TextBox)t.FindName("txtTextBlockName", details);
            ComboBox cmb = (ComboBox)t.FindName("cmb", details);
            TextBox txtLowerValue = (TextBox)t.FindName("txtLowerValue", details);
            TextBox txtValue = (TextBox)t.FindName("txtValue", details);
            TextBox txtHigherValue = (TextBox)t.FindName("txtHigherValue", details);
            TextBox txtPATIENT_VO_MEMBER = (TextBox)t.FindName("txtPATIENT_VO_MEMBER", details);
            CheckBox cbxModifyBlock = (CheckBox)t.FindName("cbxModifyBlock", details);


            string min = string.Empty;
            string max = string.Empty;
            string value = string.Empty;
            string patVoMember = string.Empty;
            string modifyBlock = string.Empty;

            if (txtLowerValue != null) min = txtLowerValue.Text.Trim();
            if (txtHigherValue != null) max = txtHigherValue.Text.Trim();
            if (txtValue != null) value = txtValue.Text.Trim();
            if (txtPATIENT_VO_MEMBER != null) patVoMember = txtPATIENT_VO_MEMBER.Text.Trim();

            // tbetCurrentType was last set by a type combo (cmb_SelectionChanged or
            // cmb_SelectionChanged_1), so the check follows the type currently picked in the row.
            if (!m_blnCheck(min, max, value, tbetCurrentType)) {

                MessageBox.Show("请输入正确的符合规则的数据.");
                return;
            }


            // Only these fields and the bounds and type set below are filled. Data element code,
            // sign type, display mode and the select flag keep their initial values on the VO.
            Emr.EditorValueObject.clsTextBlockVO objData = new Emr.EditorValueObject.clsTextBlockVO() {
                m_blnIsDeleteFlag = objItem.m_blnIsDeleteFlag,
                m_strBlockName = txtTextBlockName.Text.Trim(),
                m_strDefaultValue = value,
                m_strBlockID = objItem.m_strTextBlockId,
                m_blnIsCheckNumRange = objItem.m_blnIsCheckNumRange,
                m_strPatient_VO_Member = patVoMember,
                m_strModifyBlocks = cbxModifyBlock.IsChecked == true ? "1" : "0",
            };

            double doublemin = 0;
            double doublemax = 0;
            int intseleIndex;
            if (double.TryParse(min, out doublemin))
                objData.m_dblMinValue = doublemin;
            if (double.TryParse(max, out doublemax))
                objData.m_dblMaxValue = doublemax;
            // An empty or non-integer selection makes TryParse give 0, so intseleIndex is 0 and
            // the type field is not assigned.
            if (int.TryParse(cmb.SelectedValue == null ? "" : cmb.SelectedValue.ToString(), out intseleIndex))
                objData.m_intTextBlockType = intseleIndex;

            long lngRes = m_objDomain.m_lngUpdateTextBlock(objData);
           
            #region 病历元素编辑

            // Case elements only matter for the Others type. The update of the block itself has
            // already been sent above.
            if (intseleIndex == (int)TextBlockExtType.Others) {

                DataGrid m_dgcaseelement = (DataGrid)t.FindName("dgCaseElements", details);
                ObservableCollection<clsCaseElments> collection = m_dgcaseelement.ItemsSource as ObservableCollection<clsCaseElments>;

                if (collection == null) {
                    collection = new ObservableCollection<clsCaseElments>();
                    return;
                }
                List<Emr.EditorValueObject.clsCaseElementItemVO> lstvalues = new List<Emr.EditorValueObject.clsCaseElementItemVO>();
                foreach (clsCaseElments obj in collection) {
                    // Only elements with no item id are sent, meaning those added in this session
                    // by btnAddNewCaseElements_Click, which never sets an id. Stored elements are
                    // not sent again.
                    if (string.IsNullOrEmpty(obj.m_strITEMID_VCHR)) {
                        lstvalues.Add(new Emr.EditorValueObject.clsCaseElementItemVO { m_strITEMID_VCHR = obj.m_strITEMID_VCHR, m_strItemName_VCHR = m_strStringToBase64(obj.m_strItemName_VCHR), m_intISEDITABLE = obj.m_intEditable, m_strBlockID_VCHR = obj.m_strBlockID_VCHR });
                    }
                }
                if (lstvalues.Count > 0)
                    m_objDomain.m_lngAddCaseElements(objItem.m_strTextBlockId, lstvalues.ToArray());


            }
            #endregion

            // Pushing the bindings only after a positive result keeps the row item unchanged when
            // the save fails.
            if (lngRes > 0) {
                txtTextBlockName.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                cmb.GetBindingExpression(ComboBox.SelectedValueProperty).UpdateSource();
                if (txtLowerValue != null) txtLowerValue.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                if (txtValue != null) txtValue.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                if (txtHigherValue != null) txtHigherValue.GetBindingExpression(TextBox.TextProperty).UpdateSource();

                row.DetailsVisibility = Visibility.Collapsed;
            } else {
                MessageBox.Show("保存失败");
            }

            row.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Encodes the UTF-16 little-endian bytes as Base64. Example: "AB" becomes the bytes 41 00
        /// 42 00, which encode to "QQBCAA==".
        /// </summary>
        private string m_strStringToBase64(string str) {
            byte[] bytes = Encoding.Unicode.GetBytes(str);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Reverses m_strStringToBase64. Any exception, such as text that is not Base64 or a null
        /// input, returns the input unchanged (null for null), so the caller gets plain values back
        /// without an error.
        /// </summary>
        private string m_strBase64ToString(string base64String) {
            string strResult = null;
            try {
                byte[] bytes = Convert.FromBase64String(base64String);
                strResult = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
            } catch(Exception) {
                 strResult = base64String;
            } finally {
            }
            return strResult;
        }
        

        /// <summary>
        /// Discards edits in a row's detail template by copying the row item's values back into the
        /// named controls, then closes the details. The type combo is only reset when it currently
        /// has a selection.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            TextBlockVo objItem = btn.Tag as TextBlockVo;

            DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
            DataGridDetailsPresenter details = FindVisualChild<DataGridDetailsPresenter>(row);

            DataTemplate t = details.ContentTemplate;
            if (t != null) {
                TextBox txtTextBlockName = (TextBox)t.FindName("txtTextBlockName", details);
                ComboBox cmb = (ComboBox)t.FindName("cmb", details);
                TextBox txtLowerValue = (TextBox)t.FindName("txtLowerValue", details);
                TextBox txtValue = (TextBox)t.FindName("txtValue", details);
                TextBox txtHigherValue = (TextBox)t.FindName("txtHigherValue", details);
                if (txtTextBlockName != null) txtTextBlockName.Text = objItem.m_strTextBlockName;
                if (cmb.SelectedValue != null) cmb.SelectedValue = objItem.m_intTextBlockExtType;

                if (txtLowerValue != null) txtLowerValue.Text = objItem.m_dblLowerValue.ToString();
                if (txtValue != null) txtValue.Text = objItem.m_strValue;
                if (txtHigherValue != null) txtHigherValue.Text = objItem.m_dblHigherValue.ToString();
            }

            row.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Deletes after confirmation. The row leaves the grid's collection only when the domain
        /// returns a positive result; otherwise the grid stays as it was.
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            TextBlockVo objItem = btn.Tag as TextBlockVo;
            dlgDelete dlg = new dlgDelete();

            if (dlg.ShowDialog().Value) {         
                if (objItem != null) {
                    Emr.EditorValueObject.clsTextBlockVO objTextBlockVo = new Emr.EditorValueObject.clsTextBlockVO { m_strBlockID = objItem.m_strTextBlockId };

                    long lngResult = m_objDomain.m_lngDeleteTextBlock(objTextBlockVo);

                    if (lngResult > 0) {
                        var row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
                        ObservableCollection<TextBlockVo> _collection = this.dgParagraphs.ItemsSource as ObservableCollection<TextBlockVo>;
                        if (_collection.Contains(objItem))
                            _collection.Remove(objItem);
                    }
                }
            }
        }

        /// <summary>
        /// Warns about a value that does not fit the current type, using the single-value check. It
        /// runs only while a block is open in the pop-up, and the text is kept either way.
        /// </summary>
        private void txtValueCheck_LostFocus(object sender, RoutedEventArgs e) {
            if (tbkCurrentItem != null) {
                TextBox txtBox = sender as TextBox;
                if (txtBox != null) {
                    if (!m_blnCheck(txtBox.Text, tbetCurrentType)) {

                        MessageBox.Show("请输入符合类型的值.");
                    }
                }
            }
        }
        /// <summary>
        /// Tracks the type chosen in a row's detail template; only TextBlockExtTypeClass items
        /// change tbetCurrentType.
        /// </summary>
        private void cmb_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (e.AddedItems.Count > 0 && e.AddedItems[0] != null) {
                TextBlockExtTypeClass objTbE = e.AddedItems[0] as TextBlockExtTypeClass;
                if (objTbE != null) {
                    tbetCurrentType = (TextBlockExtType)objTbE.m_intTypeId;
                }
            }
        }
        /// <summary>
        /// Lays out the pop-up form for the chosen type. Shared controls are reset first
        /// (multi-select hidden, judgement grid collapsed, label shown), then each branch shows or
        /// hides the bound, value and case-element controls. Diagnosis only shows the multi-select
        /// box. Types not named in the switch get just the reset.
        /// </summary>
        private void cmbType_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (e.AddedItems.Count > 0 && e.AddedItems[0] != null) {
                TextBlockExtTypeClass objTbE = e.AddedItems[0] as TextBlockExtTypeClass;
                if (objTbE != null) {
                    TextBlockExtType blockType = (TextBlockExtType)objTbE.m_intTypeId;
                    tbetCurrentType = blockType;

                    ckbMutiSelect.Visibility = System.Windows.Visibility.Hidden;
                    NumberJudgeGrid.Visibility = System.Windows.Visibility.Collapsed;
                    lblLowText.Visibility = System.Windows.Visibility.Visible;

                    switch (blockType) {
                        case TextBlockExtType.NumberText:
                            txtLowerValue.Visibility = System.Windows.Visibility.Visible;
                            lblFirstLower.Visibility = System.Windows.Visibility.Visible;
                            lblSecLower.Visibility = System.Windows.Visibility.Visible;
                            txtHigherValue.Visibility = System.Windows.Visibility.Visible;
                            lblLowText.Text = "下限值(a):";
                      
                            // For NumberText the value combo sits in columns 5 and 6, between the
                            // lower and upper bound boxes. The text types below widen it across
                            // columns 2 to 9 once the bounds are hidden.
                            Grid.SetColumn(cmbValue, 5);
                            Grid.SetColumnSpan(cmbValue, 2);

                            gdCaseElements.Visibility = System.Windows.Visibility.Collapsed;
                            cmbValue.Visibility = System.Windows.Visibility.Visible;
                            lblProperty.Visibility = System.Windows.Visibility.Visible;
                            txtPATIENT_VO_MEMBER.Visibility = System.Windows.Visibility.Visible;
                            lblOther.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case TextBlockExtType.Diagnosis:
                            ckbMutiSelect.Visibility = System.Windows.Visibility.Visible;
                            break;
                        case TextBlockExtType.NormalText:
                        case TextBlockExtType.DateText:
                        case TextBlockExtType.DateTimeText:

                        case TextBlockExtType.Dept:
                        case TextBlockExtType.EmrSign:
                        case TextBlockExtType.Operation:
                        case TextBlockExtType.QrCode:
                        case TextBlockExtType.BarCode:
                            txtLowerValue.Visibility = System.Windows.Visibility.Collapsed;
                            lblFirstLower.Visibility = System.Windows.Visibility.Collapsed;
                            lblSecLower.Visibility = System.Windows.Visibility.Collapsed;
                            txtHigherValue.Visibility = System.Windows.Visibility.Collapsed;

                            lblLowText.Text = "默认值(x):";

                            Grid.SetColumn(cmbValue, 2);
                            Grid.SetColumnSpan(cmbValue, 8);
                            
                            gdCaseElements.Visibility = System.Windows.Visibility.Collapsed;
                            cmbValue.Visibility = System.Windows.Visibility.Visible;
                            lblProperty.Visibility = System.Windows.Visibility.Visible;
                            txtPATIENT_VO_MEMBER.Visibility = System.Windows.Visibility.Visible;
                            lblOther.Visibility = System.Windows.Visibility.Collapsed;

                            break;
                        // Others shows the case-element grid; the value combo then offers those
                        // elements as default values.
                        case TextBlockExtType.Others:
                            txtLowerValue.Visibility = System.Windows.Visibility.Collapsed;
                            lblFirstLower.Visibility = System.Windows.Visibility.Collapsed;
                            lblSecLower.Visibility = System.Windows.Visibility.Collapsed;
                            txtHigherValue.Visibility = System.Windows.Visibility.Collapsed;
                            gdCaseElements.Visibility = System.Windows.Visibility.Visible;
                            cmbValue.Visibility = System.Windows.Visibility.Visible;
                            lblProperty.Visibility = System.Windows.Visibility.Visible;
                            txtPATIENT_VO_MEMBER.Visibility = System.Windows.Visibility.Visible;
                            lblOther.Visibility = System.Windows.Visibility.Collapsed;
                            lblLowText.Text = "默认值(x):";

                            Grid.SetColumn(cmbValue, 2);
                            Grid.SetColumnSpan(cmbValue, 8);

                            break;
                        // Number judgement replaces the standard fields with NumberJudgeGrid.
                        // ckbIsSelect is collapsed here, and no branch in this handler shows it
                        // again.
                        case TextBlockExtType.NumberJudge:
                            txtLowerValue.Visibility = System.Windows.Visibility.Collapsed;
                            lblFirstLower.Visibility = System.Windows.Visibility.Collapsed;
                            lblSecLower.Visibility = System.Windows.Visibility.Collapsed;
                            txtHigherValue.Visibility = System.Windows.Visibility.Collapsed;
                            lblLowText.Visibility = System.Windows.Visibility.Collapsed;

                            gdCaseElements.Visibility = System.Windows.Visibility.Collapsed;
                            cmbValue.Visibility = System.Windows.Visibility.Collapsed;
                            lblProperty.Visibility = System.Windows.Visibility.Collapsed;
                            txtPATIENT_VO_MEMBER.Visibility = System.Windows.Visibility.Collapsed;
                            ckbIsSelect.Visibility = System.Windows.Visibility.Collapsed;

                            NumberJudgeGrid.Visibility = System.Windows.Visibility.Visible;

                            break;
                    }
                }
            }
        }

        private void PopUpAddButton_Unchecked(object sender, RoutedEventArgs e) {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the pop-up for a new block. The judgement fields and the working
        /// TextBlockJudgement are cleared only while the status is None, so an edit opened by
        /// btnEdit_Click (status Edit) keeps its values.
        /// </summary>
        private void PopUpAddButton_Checked(object sender, RoutedEventArgs e) {
            blnIsNew = true;
            gridAdd.Visibility = Visibility.Visible;
            ckbMutiSelect.IsChecked = false;

            // 数值判断语句块
            if (numberJudgementEditStatus == NumberJudgementEditStatus.None) {
                #region 数值判断语句块初始化值
                txtTextBlockName.Text = "";
                cmbSignType.SelectedIndex = -1;
                ctlDataStandards1.StrDataStandardsCode = "";
                cmbType.SelectedIndex = -1;

                judgeMinTextBox.Text = "";
                judgeMaxTextBox.Text = "";
                judgeDefTextBox.Text = "";


                judgeNumTextBox.Text = "";
                judgementConditionComboBox.SelectedIndex = -1;
                judgementTextBox.Text = "";
                NumberJudgementEditFunction.m_objTextBlockJudgement.Clear();
                m_judgementsCollection.Clear();
                #endregion
            }

            // The case-element list is dropped so that a new block starts empty. btnEdit_Click
            // refills it after this handler through m_mthShowCaseElements.
            if (blnIsNew) {
                dgCaseElements.ItemsSource = null;
            }
        }
        /// <summary>
        /// Updates tbkCurrentItem from the pop-up controls in one call. The name comes from the
        /// stored row, not from the text box, and for the Others type every case element is sent
        /// with the row's block id. Nothing happens when no block is open.
        /// </summary>
        private void m_mthSaveChange() {
            TextBlockVo row = tbkCurrentItem;
            if (row != null) {
                string min = string.Empty, max = string.Empty, value = string.Empty;
                string patNumber = string.Empty;

                min = this.txtLowerValue.Text.Trim();
                max = this.txtHigherValue.Text.Trim();
                value = cmbValue.Text.Trim();
                patNumber = this.txtPATIENT_VO_MEMBER.Text.Trim();
                // The selected value replaces the text read on the line before, so the stored
                // member is the property key, or "" when nothing is selected.
                patNumber = this.txtPATIENT_VO_MEMBER.SelectedValue == null ? "" : this.txtPATIENT_VO_MEMBER.SelectedValue.ToString().Trim();
                Emr.EditorValueObject.clsTextBlockVO objData = new Emr.EditorValueObject.clsTextBlockVO {
                    m_blnIsDeleteFlag = row.m_blnIsDeleteFlag,
                    m_blnIsCheckNumRange = row.m_blnIsCheckNumRange,
                    m_strBlockID = row.m_strTextBlockId,
                    m_strBlockName = row.m_strTextBlockName,
                    m_strDefaultValue = value,
                    m_strPatient_VO_Member = patNumber,
                    m_strModifyBlocks = this.cbxModifyBlock.IsChecked == true?"1":"0",
                };

                double doublemin = 0, doublemax = 0;
                int intseleIndex;
                if (double.TryParse(min, out doublemin))
                    objData.m_dblMinValue = doublemin;
                if (double.TryParse(max, out doublemax))
                    objData.m_dblMaxValue = doublemax;
                if (int.TryParse(cmbType.SelectedValue == null ? "" : cmbType.SelectedValue.ToString(), out intseleIndex))
                    objData.m_intTextBlockType = intseleIndex;
                long lngRes = m_objDomain.m_lngUpdateTextBlock(objData);

                //更新辅助录入结果
                if (intseleIndex == (int)TextBlockExtType.Others) {

                    DataGrid m_dgcaseelement = this.dgCaseElements as DataGrid;
                    ObservableCollection<clsCaseElments> collection = m_dgcaseelement.ItemsSource as ObservableCollection<clsCaseElments>;


                    if (collection == null) {
                        collection = new ObservableCollection<clsCaseElments>();
                        return;
                    }
                    List<Emr.EditorValueObject.clsCaseElementItemVO> lstvalues = new List<Emr.EditorValueObject.clsCaseElementItemVO>();
                    foreach (clsCaseElments obj in collection) {
                        if (obj == null) {
                            continue;
                        }
                        lstvalues.Add(new Emr.EditorValueObject.clsCaseElementItemVO {
                            m_strValueCode = obj.m_strValueCode_VCHR,
                            m_strITEMID_VCHR = obj.m_strITEMID_VCHR,
                            m_strItemName_VCHR = m_strStringToBase64(obj.m_strItemName_VCHR),
                            m_intISEDITABLE = obj.m_intEditable,
                            m_strBlockID_VCHR = row.m_strTextBlockId
                        });
                    }
                    m_objDomain.m_lngAddCaseElements(row.m_strTextBlockId, lstvalues.ToArray());
                }


                if (lngRes > 0) {
                } else {
                    MessageBox.Show("保存失败");
                }
            }
        }
        /// <summary>
        /// Saves the pop-up form. In order: the select flag is written for existing blocks, the
        /// fields are read, the value and bounds are checked, the block is checked for duplicates
        /// by name, patient property and data element code, and bounds are cleared for non-numeric
        /// types. Judgement blocks being edited take their own branch. Other blocks are added or
        /// updated, the grid row is refreshed and case elements are saved, and the grid is reloaded
        /// at the end. Each failed check shows a message and returns without saving.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e) {
            if (!blnIsNew && ckbIsSelect.IsChecked == true) {
                // This is written before any validation or save, for the id that p_blockid holds
                // from the last edit or save. For a new block it does not yet hold the new id, so
                // nothing is written then.
                m_objDomain.m_lngUpdateBlockIsSelect("1", p_blockid);
            } else if (!blnIsNew && ckbIsSelect.IsChecked == false) {
                m_objDomain.m_lngUpdateBlockIsSelect("0", p_blockid);
            }
            // Falls back to a new bound collection when the grid has none yet, so the duplicate
            // queries below always have a list to search.
            var collection = this.dgParagraphs.ItemsSource as ObservableCollection<TextBlockVo>;
            if (collection == null) {
                collection = new ObservableCollection<TextBlockVo>();
                dgParagraphs.ItemsSource = collection;
            }

            string min = string.Empty, max = string.Empty, value = string.Empty, typeName = string.Empty, patNumber = string.Empty, modifyBlock = string.Empty;
            // Replaced below by the item's type id, so from there on seleIndex holds a type id,
            // not a combo position.
            int seleIndex  = cmbType.SelectedIndex;
            int emrSignTypeIndex = cmbSignType.SelectedIndex;

            modifyBlock = cbxModifyBlock.IsChecked == true ? "1" : "0";
            min = this.txtLowerValue.Text.Trim();
            max = this.txtHigherValue.Text.Trim();
            value = cmbValue.Text.Trim();
            // From here value is in stored Base64 form; the check below decodes it back to compare
            // the plain text.
            value = m_strStringToBase64(value);

            var cmbItem = this.cmbType.SelectedItem as TextBlockExtTypeClass;
            // With no type selected the save is dropped without a message.
            if (cmbItem == null) {
                return;
            }
            
            if (cmbItem != null) {
                typeName = cmbItem.m_strTypeName;
                seleIndex = cmbItem.m_intTypeId;
                // For an existing DropList this runs after the write above for the same id, so the
                // multi-select box decides the stored flag: ticked writes "0", unticked writes
                // "1".
                if (!blnIsNew && cmbItem.m_intTypeId == (int)TextBlockExtType.DropList) {
                    if (ckbMutiSelect.IsChecked == true) {
                        m_objDomain.m_lngUpdateBlockIsSelect("0", p_blockid);
                    } else {
                        m_objDomain.m_lngUpdateBlockIsSelect("1", p_blockid);
                    }
                }
            } else {
                typeName = TextBlockExtTypeArr.m_strGetEnumDescpt<TextBlockExtType>((int)TextBlockExtType.NormalText);
                seleIndex = (int)TextBlockExtType.NormalText;
            }

            // Judgement blocks skip this check because their values live in the judgement boxes
            // and are checked separately below.
            if (!m_blnCheck(min, max, m_strBase64ToString(value), tbetCurrentType) && tbetCurrentType != TextBlockExtType.NumberJudge) {

                MessageBox.Show("请输入正确的符合规则的数据.");
                return;
            }

            // 数值判断类型，需增加数值判断的验证
            if (m_blnEditingJudgement) {
                // While a judgement block is open, min, max and value come from the judgement
                // boxes, so the bounds parsed further down are the judgement bounds. Value is
                // plain text here, not Base64.
                min = judgeMinTextBox.Text;
                max = judgeMaxTextBox.Text;
                value = judgeDefTextBox.Text;

                if (cmbItem.m_intTypeId == (int) TextBlockExtType.NumberJudge && !m_blnCheck(min, max, value, tbetCurrentType)) {

                    MessageBox.Show("请输入正确的符合规则的数据.");
                    return;
                }

                // 判断语句块要求必须给出最小值，最大值和默认值
                if (cmbItem.m_intTypeId == (int) TextBlockExtType.NumberJudge) {
                    // A judgement block needs all three of minimum, maximum and default before
                    // anything is saved.
                    if (!(!string.IsNullOrWhiteSpace(judgeMinTextBox.Text) &&
                        !string.IsNullOrWhiteSpace(judgeMaxTextBox.Text) 
                        && !string.IsNullOrWhiteSpace(judgeDefTextBox.Text))) {
                        MessageBox.Show("请输入正确的最小值，最大值和默认值。");
                        return;
                    }
                }
            }


            // Runs for any judgement-type save, whether or not a judgement block was opened for
            // editing, so both bounds are known to parse as doubles from here on.
            if (cmbItem.m_intTypeId == (int)TextBlockExtType.NumberJudge && !m_blnCheck(judgeMinTextBox.Text, judgeMaxTextBox.Text, judgeDefTextBox.Text, TextBlockExtType.NumberJudge)) {
                MessageBox.Show("请输入正确的最小值，最大值和默认值。");
                return;
            }

            // Text that does not parse leaves the bound at 0, which the NumberText check treats as
            // unset.
            double dblmax = 0, dblmin = 0;

            double.TryParse(max, out dblmax);
            double.TryParse(min, out dblmin);


            TextBlockVo objnewData = new TextBlockVo();
            // With no open block the save is forced to be an add, even if blnIsNew was false.
            if (tbkCurrentItem == null) {
                blnIsNew = true;
            }
            objnewData.m_strDataElementCode = this.ctlDataStandards1.StrDataStandardsCode;
            // New blocks start with an empty id. m_lngAddTextBlock receives objData by ref and is
            // expected to return the new id in it, which is checked below.
            objnewData.m_strTextBlockId = blnIsNew ? "" : tbkCurrentItem == null ? "" : tbkCurrentItem.m_strTextBlockId;
            objnewData.m_strTextBlockName = this.txtTextBlockName.Text;
            objnewData.m_dblHigherValue = dblmax;
            objnewData.m_dblLowerValue = dblmin;
            objnewData.m_intTextBlockExtType = seleIndex;
            objnewData.m_strTypeName = typeName;
            objnewData.m_blnIsCheckNumRange = false;
            objnewData.m_blnIsDeleteFlag = false;
            objnewData.m_strValue = value;
            objnewData.m_strPatient_VO_Member = this.txtPATIENT_VO_MEMBER.SelectedValue == null ? "" : this.txtPATIENT_VO_MEMBER.SelectedValue.ToString().Trim();
            objnewData.m_intEmrSignType = emrSignTypeIndex;
            // The SQL context and parameters come from the selected clsPatientVOProperty, or ""
            // when no property is selected.
            if (this.txtPATIENT_VO_MEMBER.SelectedValue == null) {
                objnewData.m_strSqlContext = "";
            } else if ((clsPatientVOProperty)this.txtPATIENT_VO_MEMBER.SelectedItem != null) {
                objnewData.m_strSqlContext = ((clsPatientVOProperty)this.txtPATIENT_VO_MEMBER.SelectedItem).SqlContext;
            } else {
                objnewData.m_strSqlContext = "";
            }

            if (this.txtPATIENT_VO_MEMBER.SelectedValue == null) {
                objnewData.m_strSqlParams = "";
            } else if ((clsPatientVOProperty)this.txtPATIENT_VO_MEMBER.SelectedItem != null) {
                objnewData.m_strSqlParams = ((clsPatientVOProperty)this.txtPATIENT_VO_MEMBER.SelectedItem).SqlParams;
            } else {
                    objnewData.m_strSqlParams = "";
            }

            objnewData.m_strModifyBlock = modifyBlock;
            objnewData.m_strIsSelectBlock = ckbIsSelect.IsChecked == true ? "1" : "0";
            // The case-element display mode is only taken for the Others type; a missing selection
            // becomes 0.
            if (seleIndex == (int)TextBlockExtType.Others) {
                objnewData.m_intCaseElementDspMode = cmbCaseDspMode.SelectedIndex < 0 ? 0 : cmbCaseDspMode.SelectedIndex;
            }

            //判断语句块名称及患者属性的重复性
            List<TextBlockVo> result = (from t in collection
                                        where string.Compare(objnewData.m_strTextBlockName, t.m_strTextBlockName) == 0
                                            && seleIndex == t.m_intTextBlockExtType
                                        select t).ToList();

            List<TextBlockVo> result2 = (from t in collection
                                         where string.Compare(objnewData.m_strPatient_VO_Member, t.m_strPatient_VO_Member) == 0
                                             && seleIndex == t.m_intTextBlockExtType
                                         select t).ToList();

            // Both queries search the whole grid collection, not just the filtered view. Example:
            // saving a new NumberText block named "BP" while the grid already holds a NumberText
            // "BP" gives insert_same = 1, and the save is refused.
            int insert_same = result.Count();
            int insert_patient = result2.Count();
            string show_same = "以下语句块重复了:" + System.Environment.NewLine;
            if (insert_same > 0) {
                foreach (var ss in result) show_same += ss.m_strTextBlockName + System.Environment.NewLine;
            }
            // Matches with an empty patient property are removed from the count, so blocks without
            // a property never collide on it. Example: two matches, one of them empty, leave
            // insert_patient at 1.
            if (insert_patient > 0) {
                foreach (var ss in result2) {
                    if (string.IsNullOrEmpty(ss.m_strPatient_VO_Member)) insert_patient--;
                    else show_same += ss.m_strTextBlockName + System.Environment.NewLine;
                }
            }

            // A new block may not match anything. An edited block may match once, and only when
            // that match is the block itself (same id); two or more matches are refused. When both
            // counts are 1, only the name match has its id compared.
            if (blnIsNew) {
                if (insert_same > 0 || insert_patient > 0) { MessageBox.Show(show_same); return; }
            } else {
                if (insert_same > 1 || insert_patient > 1) { MessageBox.Show(show_same); return; }
                if (insert_same == 1 || insert_patient == 1) {
                    if (insert_same == 1) {
                        if (String.Compare(result.FirstOrDefault().m_strTextBlockId, objnewData.m_strTextBlockId) != 0) { MessageBox.Show(show_same); return; }
                    } else if (insert_patient == 1) {
                        if (String.Compare(result2.FirstOrDefault().m_strTextBlockId, objnewData.m_strTextBlockId) != 0) { MessageBox.Show(show_same); return; }
                    }
                }
            }

            //判断数据元编码的重复性
            List<TextBlockVo> result3 = (from t in collection
                                         where String.Compare(objnewData.m_strDataElementCode, t.m_strDataElementCode) == 0
                                         select t).ToList();
            // The data element code is checked across all types. For a new block any match asks
            // OK/Cancel; for an edit, more than one match asks. An empty code is never checked.
            int showDataCount = result3.Count();

            if (blnIsNew && objnewData.m_strDataElementCode != "") {
                if (showDataCount > 0) {
                    MessageBoxResult result4 = MessageBox.Show(String.Format("数据元编码‘{0}’已存在,是否需要输入.", objnewData.m_strDataElementCode), "提示", MessageBoxButton.OKCancel);
                    if (result4 == MessageBoxResult.Cancel) return;
                }
            } else if (objnewData.m_strDataElementCode != "") {
                if (showDataCount > 1) {
                    MessageBoxResult result4 = MessageBox.Show(String.Format("数据元编码‘{0}’已存在,是否需要输入.", objnewData.m_strDataElementCode), "提示", MessageBoxButton.OKCancel);
                    if (result4 == MessageBoxResult.Cancel) return;
                } else if (insert_same == 1) {
                    if (String.Compare(result.FirstOrDefault().m_strTextBlockId, objnewData.m_strTextBlockId) != 0) {
                        MessageBox.Show(String.Format("数据元编码‘{0}’已存在,是否需要输入.", objnewData.m_strTextBlockName));
                        return;
                    }
                }
            }

            // Bounds are zeroed for every type except NumberText and NumberJudge, so stale numbers
            // typed under another type are not stored.
            if (objnewData.m_intTextBlockExtType != (int)TextBlockExtType.NumberText &&
                objnewData.m_intTextBlockExtType != (int) TextBlockExtType.NumberJudge) {
                objnewData.m_dblLowerValue = 0;
                objnewData.m_dblHigherValue = 0;
            }

            // Advances the judgement status on each judgement save: None becomes New and New
            // becomes Edit. Example: the first save of a fresh judgement block inserts it, and the
            // next save updates it.
            if (objnewData.m_intTextBlockExtType == (int) TextBlockExtType.NumberJudge) {
                if (numberJudgementEditStatus == NumberJudgementEditStatus.None) {
                    numberJudgementEditStatus = NumberJudgementEditStatus.New;
                } else if(numberJudgementEditStatus == NumberJudgementEditStatus.New) {
                    numberJudgementEditStatus = NumberJudgementEditStatus.Edit;
                }
            }

            // The judgement branch only runs for a block opened by btnEdit_Click. The Edit case
            // returns in all paths. The New case breaks out and continues into the generic save
            // below, where the judgement path only picks up the block id.
            if (m_blnEditingJudgement) {
                switch(numberJudgementEditStatus) {
                    case NumberJudgementEditStatus.New:
                        if (!m_blnCheck(judgeMinTextBox.Text, judgeMaxTextBox.Text, judgeDefTextBox.Text,
                            TextBlockExtType.NumberJudge)) {
                            MessageBox.Show("请输入正确的最小值，最大值和默认值。");
                            return;
                        }
                        // Inserts the block through NumberJudgementEditFunction, which then holds
                        // the stored values; these are copied back into the form so it shows what
                        // was saved.
                        this.NumberJudgementEditFunction.InsertTextblockInfo(txtTextBlockName.Text,
                            ctlDataStandards1.StrDataStandardsCode,
                            cmbSignType.SelectedIndex,
                            seleIndex,
                            judgeMinTextBox.Text,judgeMaxTextBox.Text,judgeDefTextBox.Text
                        );
                        // 插入一条新纪录以后，返回一个新值
                        
                        if (NumberJudgementEditFunction.m_objTextBlockJudgement != null) {
                            TextBlockJudgement judgement = NumberJudgementEditFunction.m_objTextBlockJudgement;
                            txtTextBlockName.Text = judgement.TextBlockName;
                            cmbSignType.SelectedIndex = judgement.SignType;
                            ctlDataStandards1.StrDataStandardsCode = judgement.DataElementCode;
                            // seleIndex is taken from the stored block type so that the generic
                            // save below follows the judgement path.
                            seleIndex = judgement.TextBlockType;
                            judgeMinTextBox.Text = judgement.Minimun.ToString();
                            judgeMaxTextBox.Text = judgement.Maximun.ToString();
                            judgeDefTextBox.Text = judgement.DefaultValue;

                        }

                        // 创建信息竣工。如果用户选择不创建诊断，直接返回，避免将空诊断进入数据库
                        if (string.IsNullOrWhiteSpace(judgeNumTextBox.Text) && 
                            string.IsNullOrWhiteSpace(judgementTextBox.Text) && 
                            judgementConditionComboBox.SelectedIndex == -1) {
                            return;
                        }

                        this.NumberJudgementEditFunction.InsertNumberJudgement(
                            NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID, 
                            judgeNumTextBox.Text,
                            judgementConditionComboBox.SelectedIndex,
                            judgementTextBox.Text
                        );
                        // 清空judgeNumberBox
                        judgeNumTextBox.Text = "";
                        judgementConditionComboBox.SelectedIndex = -1;
                        judgementTextBox.Text = "";

                        // The shown list is refilled from the function's list instead of being
                        // replaced, so judgeSampleDataGrid stays bound to the same collection.
                        m_judgementsCollection.Clear();
                        foreach (var judgement in NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements) {
                            m_judgementsCollection.Add(judgement);
                        }
                        break;
                    // Updating an opened judgement block: the bounds are checked, the block info
                    // is updated, then either the list is reloaded (no new judgement entered) or
                    // the new judgement is inserted. Both paths return, so the grid is not
                    // reloaded here.
                    case NumberJudgementEditStatus.Edit:
                        // 检查数值是否正确
                        if (!m_blnCheck(judgeMinTextBox.Text, judgeMaxTextBox.Text, judgeDefTextBox.Text,
                            TextBlockExtType.NumberJudge)) {
                            MessageBox.Show("请输入正确的最小值，最大值和默认值。");
                            return;
                        }

                        this.NumberJudgementEditFunction.UpdateTextblockInfo(
                            NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID,
                            txtTextBlockName.Text,
                            ctlDataStandards1.StrDataStandardsCode,
                            cmbSignType.SelectedIndex,
                            seleIndex,
                            judgeMinTextBox.Text, judgeMaxTextBox.Text, judgeDefTextBox.Text
                            );

                        // 更新信息竣工。如果用户选择不创建诊断，直接返回，避免将空诊断进入数据库
                        if (string.IsNullOrWhiteSpace(judgeNumTextBox.Text) &&
                            string.IsNullOrWhiteSpace(judgementTextBox.Text) &&
                            judgementConditionComboBox.SelectedIndex == -1) {
                                // GetLatestJudgements reloads the working list before it is
                                // copied, so the shown judgements match what is stored after the
                                // update.
                                this.NumberJudgementEditFunction.GetLatestJudgements();
                                m_judgementsCollection.Clear();
                                foreach (var judgement in NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements) {
                                    m_judgementsCollection.Add(judgement);
                                }

                                return;
                        }

                        this.NumberJudgementEditFunction.InsertNumberJudgement(
                            NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID,
                            judgeNumTextBox.Text,
                            judgementConditionComboBox.SelectedIndex,
                            judgementTextBox.Text
                        );
                        // 清空judgeNumberBox
                        judgeNumTextBox.Text = "";
                        judgementConditionComboBox.SelectedIndex = -1;
                        judgementTextBox.Text = "";

                        m_judgementsCollection.Clear();
                        foreach (var judgement in NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements) {
                            m_judgementsCollection.Add(judgement);
                        }
                        return;

                }
            }

            Emr.EditorValueObject.clsTextBlockVO objData = new Emr.EditorValueObject.clsTextBlockVO {
                m_strDataElementCode = ctlDataStandards1.StrDataStandardsCode,
                m_strBlockID = objnewData.m_strTextBlockId,
                m_strBlockName = objnewData.m_strTextBlockName,
                m_dblMaxValue = objnewData.m_dblHigherValue,
                m_dblMinValue = objnewData.m_dblLowerValue,
                m_intTextBlockType = objnewData.m_intTextBlockExtType,
                m_blnIsCheckNumRange = objnewData.m_blnIsCheckNumRange,
                m_strDefaultValue = objnewData.m_strValue,
                m_blnIsDeleteFlag = objnewData.m_blnIsDeleteFlag,
                m_strPatient_VO_Member = objnewData.m_strPatient_VO_Member,
                m_intEmrSignType = objnewData.m_intEmrSignType,
                m_intCaseElementDspMode = objnewData.m_intCaseElementDspMode,
                m_strSqlContext = objnewData.m_strSqlContext,
                m_strSqlParams= objnewData.m_strSqlParams,

                m_strModifyBlocks = objnewData.m_strModifyBlock,
                m_strIsSelectBlock = objnewData.m_strIsSelectBlock
            };

            // Judgement blocks store the judgement default, Base64-encoded, and the judgement
            // bounds. The check at the top of the judgement validation already required both bound
            // boxes to parse as doubles.
            if (objnewData.m_intTextBlockExtType == (int)TextBlockExtType.NumberJudge) {
                objData.m_strDefaultValue = m_strStringToBase64(judgeDefTextBox.Text);
                objData.m_dblMaxValue = Double.Parse(judgeMaxTextBox.Text);
                objData.m_dblMinValue = Double.Parse(judgeMinTextBox.Text);
            }

            if (m_objDomain != null) {

                long lngRes = 0;
                // Only non-judgement blocks are added or updated here. For judgement blocks the id
                // comes from NumberJudgementEditFunction and lngRes stays 0, so the grid refresh
                // below is skipped and only the tail and the reload run.
                if (seleIndex != (int)TextBlockExtType.NumberJudge) {
                    if (!blnIsNew)
                        lngRes = m_objDomain.m_lngUpdateTextBlock(objData);
                    else
                        lngRes = m_objDomain.m_lngAddTextBlock(ref objData);
                }
                else {
                    objData.m_strBlockID = NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID;
                }
                // An empty id (an add that returned no id, or a judgement block never inserted)
                // shows a message and returns before the reload.
                if (string.IsNullOrEmpty(objData.m_strBlockID)) {
                    MessageBox.Show("blockid获取异常");
                    return;
                }
                else {
                    // The grid row is refreshed only on a positive result from the domain.
                    if (lngRes > 0) {
                        objnewData.m_strTextBlockId = objData.m_strBlockID;
                        // The grid shows plain text, so the stored Base64 default is decoded back
                        // for the row.
                        objnewData.m_strValue = m_strBase64ToString(objData.m_strDefaultValue);
                        if (blnIsNew)
                            collection.Add(objnewData);
                        else {
                            // Edits find the grid row by id and copy the new values into it. The
                            // grid holds the original row objects, not the copy made in
                            // btnEdit_Click.
                            TextBlockVo m = collection.Where(c => c.m_strTextBlockId == objnewData.m_strTextBlockId).FirstOrDefault();
                            if (m != null) {
                                m.m_strDataElementCode = objnewData.m_strDataElementCode;
                                m.m_strTextBlockName = objnewData.m_strTextBlockName;
                                m.m_dblHigherValue = objnewData.m_dblHigherValue;
                                m.m_dblLowerValue = objnewData.m_dblLowerValue;
                                m.m_intTextBlockExtType = objnewData.m_intTextBlockExtType;
                                m.m_strTypeName = objnewData.m_strTypeName;
                                m.m_strValue = objnewData.m_strValue;
                                m.m_strPatient_VO_Member = objnewData.m_strPatient_VO_Member;

                                m.m_strDisplayText = objnewData.m_strDisplayText;

                                m.m_strModifyBlock = objnewData.m_strModifyBlock;

                                m.m_intCaseElementDspMode = objnewData.m_intCaseElementDspMode;
                                m.m_strIsSelectBlock = objnewData.m_strIsSelectBlock;
                            }
                            // After an update, warns when the block is used as a constraint
                            // condition, listing each such block with 1-based numbering, because a
                            // type change affects those comparisons.
                            Emr.EditorValueObject.clsBlockConditionsVO[] objcondvo = null;
                            lngRes = m_objDomain.m_lngGetTextBlockConditionsListByBlockId(objnewData.m_strTextBlockId, out objcondvo);
                            if (objcondvo != null && objcondvo.Length > 0) {
                                StringBuilder sbresult = new StringBuilder();
                                sbresult.Append("该语句块被设置为约束条件,若语句块的类型有所变动,请在对应的约束条件中修改相应的比较方式.:\r\n");
                                int i = 1;
                                foreach (Emr.EditorValueObject.clsBlockConditionsVO obj in objcondvo) {
                                    sbresult.Append(string.Format("{0}.【{1}】\r\n", i++, obj.m_strBlockName));
                                }
                                MessageBox.Show(sbresult.ToString(), "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            }
                        }

                        #region 辅助录入元素编辑

                        // Case elements are sent only after the block has an id, and each carries
                        // the block's id; null entries are skipped.
                        if (seleIndex == (int)TextBlockExtType.Others) {
                            DataGrid m_dgcaseelement = dgCaseElements as DataGrid;
                            ObservableCollection<clsCaseElments> caseElements = m_dgcaseelement.ItemsSource as ObservableCollection<clsCaseElments>;


                            if (caseElements != null && caseElements.Count > 0) {
                                List<Emr.EditorValueObject.clsCaseElementItemVO> lstvalues = new List<Emr.EditorValueObject.clsCaseElementItemVO>();
                                foreach (clsCaseElments obj in caseElements) {
                                    if (obj == null) {
                                        continue;
                                    }
                                    lstvalues.Add(new Emr.EditorValueObject.clsCaseElementItemVO {
                                        m_strValueCode = obj.m_strValueCode_VCHR,
                                        m_strITEMID_VCHR = obj.m_strITEMID_VCHR,
                                        m_strItemName_VCHR = m_strStringToBase64(obj.m_strItemName_VCHR),
                                        m_intISEDITABLE = obj.m_intEditable,
                                        m_strBlockID_VCHR = objnewData.m_strTextBlockId
                                    });
                                }
                                m_objDomain.m_lngAddCaseElements(objnewData.m_strTextBlockId, lstvalues.ToArray());
                            }
                        }
                        #endregion
                        // Clears the pop-up fields after a non-judgement save; the reload at the
                        // end also unchecks PopUpAddButton, which hides the form.
                        if (seleIndex != (int)TextBlockExtType.NumberJudge) {
                            this.ctlDataStandards1.StrDataStandardsCode = "";
                            txtTextBlockName.Text = string.Empty;

                            txtHigherValue.Text = string.Empty;
                            txtLowerValue.Text = string.Empty;

                            cmbValue.Text = string.Empty;
                            tbkCurrentItem = null;

                            PopUpAddButton.IsChecked = false;
                            cmbCaseDspMode.SelectedIndex = -1;
                        }



                    }
                }
            }
            // This tail runs whenever the id is present, including when the domain returned a
            // non-positive result. It records the saved id and the judgement values, drops the
            // case elements and reloads the grid.
            p_blockid = objData.m_strBlockID;
            m_strJudgeDefaultValue = objData.m_strDefaultValue;
            m_strJudgeMaximun = objData.m_dblMaxValue.ToString();
            m_strJudgeMinimun = objData.m_dblMinValue.ToString();
            currentTextBlockVO = objData;
            dgCaseElements.ItemsSource = null;
            m_mthLoadData();
        }

        /// <summary>
        /// Leaves the pop-up without saving: clears the fields, closes the form through
        /// PopUpAddButton, turns off judgement editing and sets the status back to None.
        /// </summary>
        private void btnAddCancel_Click(object sender, RoutedEventArgs e) {
            this.ctlDataStandards1.StrDataStandardsCode = string.Empty;
            txtTextBlockName.Text = string.Empty;

            txtHigherValue.Text = string.Empty;
            txtLowerValue.Text = string.Empty;

            // Clearing the selection raises cmbType_SelectionChanged with no added item, so the
            // layout is left as it is.
            cmbType.SelectedItem = null;
            cmbValue.Text = string.Empty;
            tbkCurrentItem = null;

            // Raises PopUpAddButton_Unchecked, which hides gridAdd.
            PopUpAddButton.IsChecked = false;

            dgCaseElements.ItemsSource = null;
            blnIsNew = false;
            cmbCaseDspMode.SelectedIndex = -1;

            if (m_blnEditingJudgement) {
                m_blnEditingJudgement = false;
            }



            numberJudgementEditStatus = NumberJudgementEditStatus.None;
            if (cmbType.SelectedIndex == TextBlockExtTypeDict.TextBlockType2ComboBoxSelectIndexDict[(int)TextBlockExtType.NumberJudge]) {

                #region 数值判断语句块初始化值
                txtTextBlockName.Text = "";
                cmbSignType.SelectedIndex = -1;
                ctlDataStandards1.StrDataStandardsCode = "";
                cmbType.SelectedIndex = -1;

                judgeMinTextBox.Text = "";
                judgeMaxTextBox.Text = "";
                judgeDefTextBox.Text = "";


                judgeNumTextBox.Text = "";
                judgementConditionComboBox.SelectedIndex = -1;
                judgementTextBox.Text = "";
                #endregion
            }


        }

        /// <summary>
        /// Lays out a row's detail template for the chosen type. NumberText shows the bound boxes
        /// and narrows the value box to columns 5 and 6. Others returns and leaves the layout
        /// unchanged. Every other type hides the bounds and widens the value box across columns 2
        /// to 9.
        /// </summary>
        private void cmb_SelectionChanged_1(object sender, SelectionChangedEventArgs e) {
            ComboBox cmb = sender as ComboBox;
            TextBlockVo objItem = cmb.Tag as TextBlockVo;
            if (objItem != null) {
                DataGridRow row = this.dgParagraphs.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
                DataGridDetailsPresenter details = FindVisualChild<DataGridDetailsPresenter>(row);
                if (details == null)
                    return;

                DataTemplate t = details.ContentTemplate;
                TextBox txtValue = (TextBox)t.FindName("txtValue", details);
                TextBox txtLowerValue = (TextBox)t.FindName("txtLowerValue", details);
                TextBox txtHigherValue = (TextBox)t.FindName("txtHigherValue", details);

                if (txtValue != null) {
                    tbetCurrentType = (TextBlockExtType)((int)cmb.SelectedValue);

                    if ((int)cmb.SelectedValue == (int)TextBlockExtType.NumberText) {
                        System.Windows.Controls.Grid.SetColumn(txtValue, 5);
                        System.Windows.Controls.Grid.SetColumnSpan(txtValue, 2);
                        txtLowerValue.Visibility = Visibility.Visible;
                        txtHigherValue.Visibility = Visibility.Visible;
                    } else {
                        if ((int)cmb.SelectedValue == (int)TextBlockExtType.Others) {
                            return;
                        }
                        System.Windows.Controls.Grid.SetColumn(txtValue, 2);
                        System.Windows.Controls.Grid.SetColumnSpan(txtValue, 8);
                        txtLowerValue.Visibility = Visibility.Collapsed;
                        txtHigherValue.Visibility = Visibility.Collapsed;
                    }
                }
            }

        }

        private void dgCaseElements_Loaded(object sender, RoutedEventArgs e) {

        }

        /// <summary>
        /// Loads the case elements of the block in dgCaseElements' DataContext, decodes their
        /// Base64 names and binds them as a new collection. cmbValue is then rebuilt with every
        /// name, and the entry equal to m_strDefault is selected when it belongs to a stored
        /// element (one with an item id). With no DataContext the list is empty.
        /// </summary>
        private void m_mthShowCaseElements() {
            TextBlockVo objCurrentTextBlockVo = dgCaseElements.DataContext as TextBlockVo;
            ObservableCollection<clsCaseElments> obcCaseElements = new ObservableCollection<clsCaseElments>();
            if (objCurrentTextBlockVo!=null) {
                Emr.EditorValueObject.clsCaseElementItemVO[] objItemVOs = null;
                m_objDomain.m_lngGetCaseElementsByBlockId(objCurrentTextBlockVo.m_strTextBlockId, out objItemVOs);
                if (objItemVOs != null && objItemVOs.Length > 0) {
                    objItemVOs.ToList().ForEach(c => {
                        obcCaseElements.Add(new clsCaseElments {
                            m_strValueCode_VCHR = c.m_strValueCode,
                            m_strBlockID_VCHR = c.m_strBlockID_VCHR,
                            m_strItemName_VCHR = m_strBase64ToString(c.m_strItemName_VCHR),
                            m_intEditable = c.m_intISEDITABLE,
                            m_strITEMID_VCHR = c.m_strITEMID_VCHR
                        });
                    });
                }
            }

            dgCaseElements.ItemsSource = obcCaseElements;
            
            if (obcCaseElements != null) {
                cmbValue.Items.Clear();
                for (int i = 0; i < obcCaseElements.Count; i++) {
                    if (obcCaseElements[i].m_strITEMID_VCHR == null) {
                        cmbValue.Items.Add(obcCaseElements[i].m_strItemName_VCHR);
                    } else {
                        cmbValue.Items.Add(obcCaseElements[i].m_strItemName_VCHR);
                        if (obcCaseElements[i].m_strItemName_VCHR.Equals(m_strDefault))
                            cmbValue.SelectedValue = m_strDefault;
                    }
                }

            }
                        
        }

        private void btnAddCaseElement_Click(object sender, RoutedEventArgs e) {

        }

        private void btnAddCaseElementCancel_Click(object sender, RoutedEventArgs e) {

        }

        /// <summary>
        /// Adds a case element to the bound list only; it is saved with the block later. The
        /// editable value is stored inverted: a ticked box gives 0, an unticked box gives 1.
        /// Lengths are counted in Encoding.Default bytes, so a 51-character ASCII value code is 51
        /// bytes and is refused. Exact duplicate names are refused.
        /// </summary>
        private void btnAddNewCaseElements_Click(object sender, RoutedEventArgs e) {
            string name = this.txtNewCaseElements.Text;
            string code = txtNewValueCode.Text;
            int iseditable = -1;
            if (this.chkNewCaseElementEditable.IsChecked.Value) iseditable = 0; else iseditable = 1;

            ObservableCollection<clsCaseElments> collection = null;
            if (String.IsNullOrEmpty(name)) {
                MessageBox.Show("请输入病历元素的名称", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            } else if (code != "" && System.Text.Encoding.Default.GetByteCount(code) > 50) {
                MessageBox.Show("值域编码最长50字节（一个汉字两个字节）", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            } else if (name != "" && System.Text.Encoding.Default.GetByteCount(name) > 1000) {
                MessageBox.Show("病历元素名称最长1000字节（一个汉字两个字节）", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            } else {
                collection = this.dgCaseElements.ItemsSource as ObservableCollection<clsCaseElments>;
                if (collection != null && collection.Count > 0) {
                    foreach (clsCaseElments obj in collection) {
                        if (name == obj.m_strItemName_VCHR) {
                            MessageBox.Show("已存在此病历元素名称", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                    }
                }
                // The first element creates and binds the collection, so later adds and the save
                // code find it through ItemsSource.
                if (collection == null) {
                    collection = new ObservableCollection<clsCaseElments>();
                    dgCaseElements.ItemsSource = collection;
                }
                clsCaseElments obj1 = new clsCaseElments();
                obj1.m_strValueCode_VCHR = code;
                obj1.m_strItemName_VCHR = name;
                obj1.m_intEditable = iseditable;
                obj1.m_strEditable = obj1.m_strEditable;
                collection.Add(obj1);
                for (int i = 0; i < collection.Count; i++)
                    if (collection[i].m_strITEMID_VCHR == null) {
                        cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                    } else {
                        if (collection[i].m_strItemName_VCHR.Equals(m_strDefault))
                            cmbValue.SelectedValue = m_strDefault;
                        cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                    }
                this.txtNewValueCode.Text = string.Empty;
                this.txtNewCaseElements.Text = string.Empty;
                // The new element is the last item, so scrolling to the last row brings it into
                // view.
                dgCaseElements.ScrollIntoView(dgCaseElements.Items[dgCaseElements.Items.Count - 1]);
            }
        }

        /// <summary>
        /// Opens the details of one case-element row for editing after collapsing the details of
        /// every other generated row, so only one row is open at a time.
        /// </summary>
        private void btnEditCaseElements_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;
            foreach (var item in this.dgCaseElements.Items) {
                var row = this.dgCaseElements.ItemContainerGenerator.ContainerFromItem(item) as DataGridRow;
                if (row != null) row.DetailsVisibility = Visibility.Collapsed;
            }
            DataGridRow dgrCurRow = this.dgCaseElements.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
            dgrCurRow.DetailsVisibility = Visibility.Visible;
            dgCaseElements.ScrollIntoView(dgCaseElements.Items[dgrCurRow.GetIndex()]);
        }

        /// <summary>
        /// Removes a case element from the bound list after confirmation and rebuilds cmbValue from
        /// what remains. No domain call is made here; the change lives only in the bound
        /// collection.
        /// </summary>
        private void btnDelCaseElements_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;
            dlgDelete dlg = new dlgDelete();

            if (dlg.ShowDialog().Value) {
                if (objItem != null) {
                    string itemid = objItem.m_strITEMID_VCHR;
                    ObservableCollection<clsCaseElments> collection = dgCaseElements.ItemsSource as ObservableCollection<clsCaseElments>;
                    if (!string.IsNullOrEmpty(itemid)) {
                        var row = this.dgCaseElements.ItemContainerGenerator.ContainerFromItem(objItem) as DataGridRow;
                        if (collection.Contains(objItem)) {
                            collection.Remove(objItem);
                            cmbValue.Items.Clear();
                            for (int i = 0; i < collection.Count; i++) {
                                if (collection[i].m_strITEMID_VCHR == null) {
                                    cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                                } else {
                                    cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                                    if (collection[i].m_strItemName_VCHR.Equals(m_strDefault))
                                        cmbValue.SelectedValue = m_strDefault;
                                }
                            }
                        }
                    } else {
                        if (collection.Contains(objItem)) {
                            collection.Remove(objItem);
                            cmbValue.Items.Clear();
                            for (int i = 0; i < collection.Count; i++) {
                                if (collection[i].m_strITEMID_VCHR == null) {
                                    cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                                } else {
                                    cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                                    if (collection[i].m_strItemName_VCHR.Equals(m_strDefault))
                                        cmbValue.SelectedValue = m_strDefault;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Confirms a case-element edit in its row details. The row and its DataGrid are found by
        /// walking up from the button. A stored element (one with an item id) has its
        /// Base64-encoded name updated through the domain, then every name in the list is appended
        /// to cmbValue.
        /// </summary>
        private void btnAddEleEditOk_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;
            DependencyObject item = btn;
            DataGridRow dgrCurRow = m_tobjTryFindParent<DataGridRow>(item);
            if (dgrCurRow == null) return;
            DataGrid m_dgcaseelement = m_tobjTryFindParent<DataGrid>(dgrCurRow);
            if (m_dgcaseelement != null && m_dgcaseelement.ItemsSource != null) {
                ObservableCollection<clsCaseElments> collection = m_dgcaseelement.ItemsSource as ObservableCollection<clsCaseElments>;
                if (collection == null) {
                    collection = new ObservableCollection<clsCaseElments>();
                } else {
                    if (objItem != null) {
                        if (!string.IsNullOrEmpty(objItem.m_strITEMID_VCHR)) {
                            if (m_objDomain != null) {
                                Emr.EditorValueObject.clsCaseElementItemVO objvo = new Emr.EditorValueObject.clsCaseElementItemVO {
                                    m_strITEMID_VCHR = objItem.m_strITEMID_VCHR,
                                    m_strItemName_VCHR = m_strStringToBase64(objItem.m_strItemName_VCHR),
                                    m_strBlockID_VCHR = objItem.m_strBlockID_VCHR
                                };
                                m_objDomain.m_lngUpdateCaseElement(objvo);
                            }
                        }
                        for (int i = 0; i < collection.Count; i++)
                            if (collection[i].m_strITEMID_VCHR == null) {
                                cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                            } else {
                                cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                                if (collection[i].m_strItemName_VCHR.Equals(m_strDefault))
                                    cmbValue.SelectedValue = m_strDefault;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Restores the case-element name box from the item and closes the row details without
        /// saving.
        /// </summary>
        private void btnAddEleEditCancel_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;
            DependencyObject item = btn;
            DataGridRow dgrCurRow = m_tobjTryFindParent<DataGridRow>(item);
            if (dgrCurRow == null) return;
            DataGrid m_dgcaseelement = m_tobjTryFindParent<DataGrid>(dgrCurRow);
            DataGridDetailsPresenter details = FindVisualChild<DataGridDetailsPresenter>(dgrCurRow);
            if (details == null)
                return;

            DataTemplate t = details.ContentTemplate;
            TextBox txtCaseEleName = (TextBox)t.FindName("txtCaseElementName", details);
            txtCaseEleName.Text = objItem.m_strItemName_VCHR;
            dgrCurRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Full cancel: reloads the grid, turns off judgement editing, clears the form and the case
        /// elements, and hides the pop-up. The reload already unchecks PopUpAddButton; gridAdd is
        /// also hidden directly.
        /// </summary>
        private void btnCancel_Click1(object sender, RoutedEventArgs e) {
            m_mthLoadData();

            // 数值判断语句块
            numberJudgementEditStatus = NumberJudgementEditStatus.None;
            m_blnEditingJudgement = false;
            if (cmbType.SelectedIndex == TextBlockExtTypeDict.TextBlockType2ComboBoxSelectIndexDict[(int)TextBlockExtType.NumberJudge]) {

                #region 数值判断语句块初始化值
                txtTextBlockName.Text = "";
                cmbSignType.SelectedIndex = -1;
                ctlDataStandards1.StrDataStandardsCode = "";
                cmbType.SelectedIndex = -1;

                judgeMinTextBox.Text = "";
                judgeMaxTextBox.Text = "";
                judgeDefTextBox.Text = "";


                judgeNumTextBox.Text = "";
                judgementConditionComboBox.SelectedIndex = -1;
                judgementTextBox.Text = "";
                #endregion
            }

            this.ctlDataStandards1.StrDataStandardsCode = string.Empty;
            txtTextBlockName.Text = string.Empty;

            txtHigherValue.Text = string.Empty;
            txtLowerValue.Text = string.Empty;

            cmbType.SelectedItem = null;
            cmbValue.Text = string.Empty;
            tbkCurrentItem = null;

            PopUpAddButton.IsChecked = false;

            dgCaseElements.ItemsSource = null;
            blnIsNew = false;
            cmbCaseDspMode.SelectedIndex = -1;

            gridAdd.Visibility = Visibility.Collapsed;
            PopUpAddButton.IsChecked = false;
            image1.IsChecked = false;
        }

        /// <summary>
        /// Climbs one parent at a time through m_dobjGetParentObject until an ancestor of type T is
        /// found. Returns null at the root. The case-element handlers use it to get from a button
        /// to its DataGridRow and DataGrid.
        /// </summary>
        public T m_tobjTryFindParent<T>(DependencyObject child)
            where T : DependencyObject {
            //get parent item
            DependencyObject parentObject = m_dobjGetParentObject(child);

            //we've reached the end of the tree
            if (parentObject == null) return null;

            //check if the parent matches the type we're looking for
            T parent = parentObject as T;
            if (parent != null) {
                return parent;
            } else {
                //use recursion to proceed with next level
                return m_tobjTryFindParent<T>(parentObject);
            }
        }
        /// <summary>
        /// Parent lookup in a fixed order. Content elements use ContentOperations and then
        /// FrameworkContentElement.Parent. Framework elements use the logical Parent first.
        /// Everything else, and elements with no logical parent such as parts of a template, falls
        /// back to the visual parent.
        /// </summary>
        public DependencyObject m_dobjGetParentObject(DependencyObject child) {
            if (child == null) 
                return null;
            //handle content elements separately
            ContentElement contentElement = child as ContentElement;
            if (contentElement != null) {
                DependencyObject parent = ContentOperations.GetParent(contentElement);

                if (parent != null) 
                    return parent;
                FrameworkContentElement fce = contentElement as FrameworkContentElement;

                return fce != null ? fce.Parent : null;
            }


            //also try searching for parent in framework elements (such as DockPanel, etc)
            FrameworkElement frameworkElement = child as FrameworkElement;
            if (frameworkElement != null) {
                DependencyObject parent = frameworkElement.Parent;
                if (parent != null) return parent;
            }

            //if it's not a ContentElement/FrameworkElement, rely on VisualTreeHelper
            return VisualTreeHelper.GetParent(child);
        }

        /// <summary>
        /// Confirms a rename in a case-element row. The name and value-code limits are the same as
        /// when adding, and the duplicate check is skipped when the name is unchanged. The new
        /// values are written into the item and cmbValue is rebuilt. When the renamed element was
        /// the current default, the new name is selected so the displayed default follows the
        /// rename; m_strDefault itself is unchanged.
        /// </summary>
        private void btnEditEleEditOk_Click(object sender, RoutedEventArgs e) {
            string billValue = "";
            string min = "";
            string max = "";
            string value = "";
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;
            DependencyObject item = btn;
            DataGridRow dgrCurRow = m_tobjTryFindParent<DataGridRow>(item);
            DataGridDetailsPresenter details = FindVisualChild<DataGridDetailsPresenter>(dgrCurRow);
            billValue = objItem.m_strItemName_VCHR;

            if (details == null) return;

            DataTemplate t = details.ContentTemplate;
            TextBox txtCaseEleName = (TextBox)t.FindName("txtCaseElementName", details);
            TextBox txtCaseVlaueCode = (TextBox)t.FindName("txtValueCode", details);

            if (dgrCurRow == null) return;
            min = txtCaseEleName.Text;
            max = txtCaseVlaueCode.Text;

            if (String.IsNullOrEmpty(min)) {
                MessageBox.Show("请输入病历元素的名称", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            } else if (max != "" && System.Text.Encoding.Default.GetByteCount(max) > 50) {
                MessageBox.Show("值域编码最长50字节（一个汉字两个字节）", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            } else if (min != "" && System.Text.Encoding.Default.GetByteCount(min) > 1000) {
                MessageBox.Show("病历元素名称最长1000字节（一个汉字两个字节）", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            ObservableCollection<clsCaseElments> collection = this.dgCaseElements.ItemsSource as ObservableCollection<clsCaseElments>;
            if (collection != null && collection.Count > 0) {
                foreach (clsCaseElments obj in collection) {
                    // Comparing against the name before the edit lets the unchanged name pass,
                    // even though the item itself is in the list being searched.
                    if (billValue != min)
                        if (min == obj.m_strItemName_VCHR) {
                            MessageBox.Show("已存在此病历元素名称", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            return;
                        }
                }
            }
            DataGrid m_dgcaseelement = m_tobjTryFindParent<DataGrid>(dgrCurRow);
            if (objItem != null && txtCaseEleName != null) {
                objItem.m_strItemName_VCHR = txtCaseEleName.Text;
                objItem.m_strValueCode_VCHR = txtCaseVlaueCode.Text;

            }
            objItem.m_strEditable = objItem.m_strEditable;
            if (m_dgcaseelement != null && m_dgcaseelement.ItemsSource != null) {

                ObservableCollection<clsCaseElments> _collection = m_dgcaseelement.ItemsSource as ObservableCollection<clsCaseElments>;

                if (_collection == null) {
                    _collection = new ObservableCollection<clsCaseElments>();
                    return;
                }
                value = txtCaseEleName.Text;
                cmbValue.Items.Clear();
                int i = 0;
                while (i < _collection.Count) {
                    try {
                        cmbValue.Items.Add(_collection[i].m_strItemName_VCHR);
                        if (billValue == m_strDefault) cmbValue.SelectedValue = value;
                        else if (_collection[i].m_strItemName_VCHR.Equals(m_strDefault))
                            cmbValue.SelectedValue = m_strDefault;

                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                    i++;
                }
                if (objItem != null) {
                    if (!string.IsNullOrEmpty(objItem.m_strITEMID_VCHR)) {
                        if (m_objDomain != null) {
                            Emr.EditorValueObject.clsCaseElementItemVO objvo = new Emr.EditorValueObject.clsCaseElementItemVO {
                                m_strValueCode = objItem.m_strValueCode_VCHR,
                                m_strITEMID_VCHR = objItem.m_strITEMID_VCHR,
                                m_strItemName_VCHR = m_strStringToBase64(objItem.m_strItemName_VCHR),
                                m_intISEDITABLE = objItem.m_intEditable,
                                m_strBlockID_VCHR = objItem.m_strBlockID_VCHR
                            };
                        }
                    }
                }

            }
            dgrCurRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Restores both the name and the value-code boxes from the item and closes the row details
        /// without saving.
        /// </summary>
        private void btnEditEleEditCancel_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;
            DependencyObject item = btn;
            DataGridRow dgrCurRow = m_tobjTryFindParent<DataGridRow>(item);
            if (dgrCurRow == null) return;
            DataGrid m_dgcaseelement = m_tobjTryFindParent<DataGrid>(dgrCurRow);
            DataGridDetailsPresenter details = FindVisualChild<DataGridDetailsPresenter>(dgrCurRow);
            if (details == null)
                return;

            DataTemplate t = details.ContentTemplate;
            TextBox txtCaseEleName = (TextBox)t.FindName("txtCaseElementName", details);
            TextBox txtCaseVlaueCode = (TextBox)t.FindName("txtValueCode", details);
            txtCaseEleName.Text = objItem.m_strItemName_VCHR;
            txtCaseVlaueCode.Text = objItem.m_strValueCode_VCHR;
            dgrCurRow.DetailsVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Writes a trimmed, non-empty name from the nearest enclosing Grid's txtCaseEleName into
        /// the item and pushes the box's binding; blank text is ignored.
        /// </summary>
        private void btnEditOkSave_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;

            Grid objvalue = m_tobjTryFindParent<Grid>(btn);

            if (objvalue != null) {

                TextBox textBox = objvalue.FindName("txtCaseEleName") as TextBox;

                if (textBox != null && !string.IsNullOrEmpty(textBox.Text.Trim())) {

                    objItem.m_strItemName_VCHR = textBox.Text.Trim();

                    textBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                }
            }


        }
        /// <summary>
        /// Puts the item's stored name back into the box, but only when the box is not blank.
        /// </summary>
        private void btnEditCancelSave_Click(object sender, RoutedEventArgs e) {
            Button btn = sender as Button;
            clsCaseElments objItem = btn.Tag as clsCaseElments;

            Grid objvalue = m_tobjTryFindParent<Grid>(btn);
            if (objvalue != null) {

                TextBox textBox = objvalue.FindName("txtCaseEleName") as TextBox;

                if (textBox != null && !string.IsNullOrEmpty(textBox.Text.Trim())) {
                    textBox.Text = objItem.m_strItemName_VCHR;
                }
            }
        }
        #endregion

        #region 下方查询语句块小关键字
        /// <summary>
        /// Enter in the new-element box acts like the add button; the handler ignores its event
        /// arguments, so null is passed.
        /// </summary>
        private void txtNewCaseElements_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                this.btnAddNewCaseElements_Click(btnAddNewCaseElements, null);
            }
        }
        /// <summary>
        /// 执行筛选查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e) {
            // Refreshing the default view runs m_blnTextBlockFilter again over every row.
            CollectionViewSource.GetDefaultView(this.dgParagraphs.ItemsSource).Refresh();
        }
        /// <summary>
        /// 语句块关键字匹配过滤
        /// </summary>
        /// <param name="p_objData"></param>
        /// <returns></returns>
        private bool m_blnTextBlockFilter(object p_objData) {
            // A blank keyword shows all rows. Otherwise the row's name must contain the keyword,
            // ignoring case under the current culture, so "bp" matches "BP upper". Items that are
            // not TextBlockVo are hidden.
            string strKey = txtkeyWord.Text.Trim();
            if (string.IsNullOrEmpty(strKey))
                return true;
            else {
                if (p_objData != null && p_objData is TextBlockVo) {
                    TextBlockVo objblockvo = p_objData as TextBlockVo;
                    return objblockvo.m_strTextBlockName.IndexOf(strKey, StringComparison.CurrentCultureIgnoreCase) >= 0;

                }
                else {
                    return false;
                }
            }
        }
        /// <summary>
        /// 回车直接执行筛选查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtkeyWord_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) CollectionViewSource.GetDefaultView(this.dgParagraphs.ItemsSource).Refresh();
        }
        #endregion

        /// <summary>
        /// Rebuilds cmbValue from the case-element list each time it opens, so entries added by
        /// other handlers do not pile up in the shown list. The default is preselected when a
        /// stored element's name matches it.
        /// </summary>
        private void cmbValue_DropDownOpened(object sender, EventArgs e) {
            ObservableCollection<clsCaseElments> collection = this.dgCaseElements.ItemsSource as ObservableCollection<clsCaseElments>;
            if (collection != null) {
                this.cmbValue.Items.Clear();
                for (int i = 0; i < collection.Count; i++)
                    if (collection[i].m_strITEMID_VCHR == null) {
                        cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                    } else {
                        if (collection[i].m_strItemName_VCHR.Equals(m_strDefault))
                            cmbValue.SelectedValue = m_strDefault;
                        cmbValue.Items.Add(collection[i].m_strItemName_VCHR);
                    }
            }
        }

        private void lstNode_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }


        /// <summary>
        /// Hides the form without unchecking PopUpAddButton, so the toggle state and the form's
        /// visibility can differ afterwards.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e) {
            gridAdd.Visibility = Visibility.Collapsed;
        }

        private void txtTextDataElement_LostFocus(object sender, RoutedEventArgs e) {
        }

        /// <summary>
        /// cbxModifyBlock only makes sense when a patient property is chosen, so it is hidden for
        /// empty text and for the placeholder text.
        /// </summary>
        private void txtPATIENT_VO_MEMBER_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            //如果病人信息属性为空,则隐藏辅助录入类型选择框,
            //否则，选择框设为被选中,方便用户选择辅助录入类型
            if (!((this.txtPATIENT_VO_MEMBER.Text == "未设置") || String.IsNullOrEmpty(this.txtPATIENT_VO_MEMBER.Text))) {
                cbxModifyBlock.Visibility = System.Windows.Visibility.Visible;
            } else {
                cbxModifyBlock.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// True only for non-empty text made entirely of Char.IsDigit characters, so "-1" and "2.5"
        /// are rejected. IsDigit also accepts decimal digits from other Unicode scripts.
        /// </summary>
        public static bool isNumberic(string _string) {
            if (String.IsNullOrEmpty(_string))
                return false;

            foreach (var c in _string) {
                if (!Char.IsDigit(c))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels any paste that is not text or is not all digits, so the bound boxes cannot
        /// receive a sign or a decimal point this way.
        /// </summary>
        private void txtLowerValue_Pasting(object sender, DataObjectPastingEventArgs e) {
            if (e.DataObject.GetDataPresent(typeof(String))) {
                string text = (String)e.DataObject.GetData(typeof(String));
                if (!isNumberic(text)) {
                    e.CancelCommand();
                }
            } else {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// A typed space does not arrive as a PreviewTextInput event in a WPF TextBox, so it is
        /// blocked here at the key level.
        /// </summary>
        private void txtLowerValue_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        /// <summary>
        /// Each typed piece of text must be all digits; together with the paste and space handlers,
        /// the bound boxes accept digits only.
        /// </summary>
        private void txtLowerValue_PreviewTextInput(object sender, TextCompositionEventArgs e) {
            if (!isNumberic(e.Text)) {
                e.Handled = true;
            } else
                e.Handled = false;
        }

        /// <summary>
        /// Returns false, after listing the clashes, when any grid block has the same name and
        /// type. Unlike btnAdd_Click, no match is excused as being the block itself, so it only
        /// suits blocks that do not exist yet.
        /// </summary>
        private bool CheckTextBlockExt(string m_strTextBlockName, int seleIndex) {
            ObservableCollection<TextBlockVo> collection = this.dgParagraphs.ItemsSource as ObservableCollection<TextBlockVo>;

            List<TextBlockVo> result = (from t in collection
                                        where string.Compare(m_strTextBlockName, t.m_strTextBlockName) == 0
                                            && seleIndex == t.m_intTextBlockExtType
                                        select t).ToList();

            int insert_same = result.Count();
            string show_same = "以下语句块重复了:" + System.Environment.NewLine;
            if (insert_same > 0) {
                foreach (var ss in result) show_same += ss.m_strTextBlockName + System.Environment.NewLine;
            }
            if (insert_same > 0) {
                MessageBox.Show(show_same);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a judgement row. When the working block has no id yet, it offers to create the
        /// block first: it checks the bounds and the name, inserts the block info, copies the
        /// stored values back into the form and moves the status from None to New. Declining, or a
        /// failed check, returns without adding. The judgement fields are then inserted under the
        /// block's id, cleared, and the shown list is refilled.
        /// </summary>
        private void JudgeNewBtn_Click(object sender, RoutedEventArgs e) {
            if (string.IsNullOrWhiteSpace(NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID)) {
                if (MessageBox.Show("是否创建一个新的语句块", "", MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
                    if (!m_blnCheck(judgeMinTextBox.Text, judgeMaxTextBox.Text, judgeDefTextBox.Text,
                        TextBlockExtType.NumberJudge)) {
                        MessageBox.Show("请输入正确的最小值，最大值和默认值。");
                        return;
                    }
                    if (!CheckTextBlockExt(txtTextBlockName.Text, (int)TextBlockExtType.NumberJudge)) {
                        return;
                    }

                    NumberJudgementEditFunction.InsertTextblockInfo(txtTextBlockName.Text,
                        ctlDataStandards1.StrDataStandardsCode,
                        cmbSignType.SelectedIndex,
                        (int)TextBlockExtType.NumberJudge,
                        judgeMinTextBox.Text, judgeMaxTextBox.Text, judgeDefTextBox.Text
                    );
                    // 插入一条新纪录以后，返回一个新值

                    if (NumberJudgementEditFunction.m_objTextBlockJudgement != null) {
                        TextBlockJudgement judgement = NumberJudgementEditFunction.m_objTextBlockJudgement;
                        txtTextBlockName.Text = judgement.TextBlockName;
                        cmbSignType.SelectedIndex = judgement.SignType;
                        ctlDataStandards1.StrDataStandardsCode = judgement.DataElementCode;
                        cmbType.SelectedIndex = TextBlockExtTypeDict.TextBlockType2ComboBoxSelectIndexDict[judgement.TextBlockType];
                        judgeMinTextBox.Text = judgement.Minimun.ToString();
                        judgeMaxTextBox.Text = judgement.Maximun.ToString();
                        judgeDefTextBox.Text = judgement.DefaultValue;
                    } else {
                        return;
                    }
                    if (numberJudgementEditStatus == NumberJudgementEditStatus.None) {
                        numberJudgementEditStatus = NumberJudgementEditStatus.New;
                    }

                } else {
                    return;
                }
            }

            this.NumberJudgementEditFunction.InsertNumberJudgement(
                NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID,
                judgeNumTextBox.Text,
                judgementConditionComboBox.SelectedIndex,
                judgementTextBox.Text
            );
            // 清空judgeNumberBox
            judgeNumTextBox.Text = "";
            judgementConditionComboBox.SelectedIndex = -1;
            judgementTextBox.Text = "";

            m_judgementsCollection.Clear();
            foreach (var judgement in NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements) {
                m_judgementsCollection.Add(judgement);
            }
            return;
        }

        /// <summary>
        /// Checks, in this order, the block id, default, maximum, minimum, judgement text, judge
        /// number and condition. The first one missing shows its message and the check returns
        /// false.
        /// </summary>
        private bool m_mthCheckJudgement() {
            if (string.IsNullOrWhiteSpace(p_blockid)) {
                MessageBox.Show("请创建一个语句块或者选择一个语句块");
                return false;
            }
            if (string.IsNullOrWhiteSpace(judgeDefTextBox.Text)) {
                MessageBox.Show("请填写默认值");
                return false;
            }
            if (string.IsNullOrWhiteSpace(judgeMaxTextBox.Text)) {
                MessageBox.Show("请填写上限值");
                return false;
            }
            if (string.IsNullOrWhiteSpace(judgeMinTextBox.Text)) {
                MessageBox.Show("请填写下限值");
                return false;
            }
            if (string.IsNullOrWhiteSpace(judgementTextBox.Text)) {
                MessageBox.Show("请填写诊断");
                return false;
            }
            if (string.IsNullOrWhiteSpace(judgeNumTextBox.Text)) {
                MessageBox.Show("请填写判断数值数值");
                return false;
            }
            if (judgementConditionComboBox.SelectedIndex == -1) {
                MessageBox.Show("请选择判断条件");
                return false;
            }
            return true;
        }

        #region 数值判断事件处理

        



        /// <summary>
        /// 这个时间，用于检查显示界面的中相关的控件变化，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textChangedEvent(object sender, TextChangedEventArgs e) {
            // Same check as txtValueCheck_LostFocus but raised on every text change, so one
            // message can appear per keystroke while the text does not fit the type.
            if (tbkCurrentItem != null) {
                TextBox txtBox = sender as TextBox;
                if (txtBox != null) {
                    if (!m_blnCheck(txtBox.Text, tbetCurrentType)) {

                        MessageBox.Show("请输入符合类型的值.");
                    }
                }
            }
        }

        /// <summary>
        /// 数值判断中，与判读表达式有关的textbox的值发生改变，则时间handler会对此进行监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void judgeTextBox_TextChanged(object sender, TextChangedEventArgs e) {
            // Row editors in the judgement list carry their Judgement in Tag and are told apart by
            // control Name. Each change is written straight into that shared Judgement object;
            // names not listed are ignored. Nothing is stored until btnEditJudgement_Click.
            TextBox textBox = sender as TextBox;
            Judgement judgement = textBox.Tag as Judgement;
            var textBoxName = textBox.Name;

            switch (textBoxName) {
                case "min":
                    judgement.Minimun = textBox.Text;
                    break;
                case "def":
                    judgement.DefaultValue = textBox.Text;
                    break;
                case "max":
                    judgement.Maximun = textBox.Text;
                    break;
                case "judgeValue":
                    judgement.JudgeNumber = textBox.Text;
                    break;
                case "judgement":
                    judgement.Judge = textBox.Text;
                    break;
            }
        }

        /// <summary>
        /// 数值判断中，当选择下拉列表单，时间handler会对此进行监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JudgeCondition_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Keeps the row's condition as the combo position, the same 0 to 8 index used by
            // judgementConditionComboBox.
            ComboBox comboBox = sender as ComboBox;
            Judgement judgement = comboBox.Tag as Judgement;
            judgement.JudgingConditionIndex = comboBox.SelectedIndex;
        }

        /// <summary>
        /// 数值判断中，点击修改判断条件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditJudgement_Click(object sender, RoutedEventArgs e) {
            // 语块发生改变，数值判断语块表达式发生改变



            if (string.IsNullOrWhiteSpace(
                this.NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID)) {
                    return;
            }


            Button btn = sender as Button;
            Judgement judgejucgement = btn.Tag as Judgement;


            if (this.NumberJudgementEditFunction.m_objTextBlockJudgement.Maximun.ToString() != judgejucgement.Maximun ||
                this.NumberJudgementEditFunction.m_objTextBlockJudgement.Minimun.ToString() != judgejucgement.Minimun ||
                this.NumberJudgementEditFunction.m_objTextBlockJudgement.DefaultValue != judgejucgement.DefaultValue
            ) {
                    if (!m_blnCheck(judgejucgement.Minimun, judgejucgement.Maximun, judgejucgement.DefaultValue,
                        TextBlockExtType.NumberJudge)) {
                            MessageBox.Show("请输入正确的最小值，最大值和默认值。");
                    } else {
                        this.NumberJudgementEditFunction.UpdateTextblockInfo(
                            NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID,
                            txtTextBlockName.Text,
                            ctlDataStandards1.StrDataStandardsCode,
                            cmbSignType.SelectedIndex,
                            (int)TextBlockExtType.NumberJudge,
                            judgejucgement.Minimun, judgejucgement.Maximun, judgejucgement.DefaultValue
                            );
                    }
            }


            NumberJudgementEditFunction.UpdateNumberJudgement(
                NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID,
                judgejucgement.JudgementID,
                judgejucgement.JudgeNumber,
                judgejucgement.JudgingConditionIndex,
                judgejucgement.Judge
            );

            m_judgementsCollection.Clear();
            if (NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements == null ||
                NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements.Count == 0) {
                    return;
            }

            foreach (var judgement in NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements) {
                m_judgementsCollection.Add(judgement);
            }
            MessageBox.Show("成功");
        }



        /// <summary>
        /// 数值判断中，点击删除判断条件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelJudgement_Click(object sender, RoutedEventArgs e) {
            // Deletes a judgement row, then reloads the working list with GetLatestJudgements so
            // the shown list matches what is stored.
            Button btn = sender as Button;
            Judgement judgejucgement = btn.Tag as Judgement;
            this.NumberJudgementEditFunction.DeleteJudgement(NumberJudgementEditFunction.m_objTextBlockJudgement.TextBlockID, judgejucgement.JudgementID);

            this.NumberJudgementEditFunction.GetLatestJudgements();
            m_judgementsCollection.Clear();
            if (NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements == null ||
                NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements.Count == 0) {
                    return;
            }

            foreach (var judgement in NumberJudgementEditFunction.m_objTextBlockJudgement.Judgements) {
                m_judgementsCollection.Add(judgement);
            }
        }

        #endregion
    }

    #region GetResult

    /// <summary>
    /// One patient-property choice for txtPATIENT_VO_MEMBER. Desc is the shown text; Property is
    /// the key stored with a block; SqlContext and SqlParams are copied into the block when
    /// btnAdd_Click saves it.
    /// </summary>
    public class clsPatientVOProperty {
        public string Property { get; set; }

        public string Desc { get; set; }

        public String SqlContext { get; set; }

        public String SqlParams { get; set; }
    }

    #endregion

}
