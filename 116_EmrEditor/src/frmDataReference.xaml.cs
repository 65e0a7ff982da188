/*
 * Provides a WPF window for copying patient data into a medical record being edited. Its tabs hold
 * earlier records, lab results, examination reports, orders and prior admissions. The constructors
 * create the domain objects and build the dicBlock text-field dictionary. getCaseList fills the
 * records grid, and docTab_SelectionChanged loads each other tab the first time it is shown,
 * chosen by the tab's Tag. Selecting a row in any grid writes its details as text into the shared
 * rtbContent rich text box, replacing what was there. btnOK_Click takes either the ticked lab
 * result rows or the text selected in rtbContent, stores it in m_strReturn, and then either passes
 * it to the parent editor registered through BindingParentWindow or ends the dialog with
 * DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.ImageExt;
using System.Collections.ObjectModel;
using System.Text;
using System.IO;
using System.Xml;
using System.Drawing.Imaging;
using System.Drawing;
using jalmeDor.Emr.ValueObject;
using Emr.EditorValueObject;
using Emr.EditorToolValueObject;
using EmrControl;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Mid.Check.Gui;
using WpfContronLibSvc;
using static WpfControlLib.ucOrder;
using Sis.InPatientPortal.Control.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Mid.LisValueObject;
using jalmeDor;


namespace Emr.Editor
{
    /// <summary>
    /// 数据引用窗口
    /// </summary>
    public partial class frmDataReference : EmrControl.WpfWinBase
    {
       
        /// <summary>
        /// Supplies the record list used by getCaseList, the order detail rows read by
        /// m_mthLoadDataYZMX and the earlier admissions read by m_mthLoadDataJWBL.
        /// </summary>
        cls_DclCaseArchivingDomain objMyCaseListDomain;     //病历立卷-病历本属性操作Command
        /// <summary>
        /// Fetches record XAML, patient info, the patient ID for a register ID and the text block
        /// definitions; m_mthDisplayPatientInfo and getDicTextBlock recreate it if it is null.
        /// </summary>
        clsEditorDomain m_objDomain;                        //病历领域类
        clsLisCheckResultDomain m_objDomainJY;              //检验领域类
        /// <summary>
        /// Used only by m_mthSetCheckReportToUI, to fetch the bytes of each image named in an
        /// examination report.
        /// </summary>
        clsCheckResultDomain m_objDomainJC;                 //检查领域类

        /// <summary>
        /// The register ID that every tab load queries; it is set by the first constructor or by
        /// LoadData, and docTab_SelectionChanged passes it to the loaders.
        /// </summary>
        string m_strRegisterID;                             //注册号

        /// <summary>
        /// Keyed by text block ID and filled by getDicTextBlock; m_mthDisplayPatientInfo looks up
        /// each text field's ID here to find which patient member supplies its value.
        /// </summary>
        Dictionary<string, clsTextBlockVO> dicBlock = new Dictionary<string, clsTextBlockVO>();       //文本所对应病人属性的集合
         /// <summary>
         /// Row model for the earlier admissions grid; every value is a string, and
         /// m_mthLoadDataJWBL fills all properties except m_strOutDept and m_strOutDate.
         /// </summary>
         public class clsBihInfo
         {
              public string m_strRegisterID { get; set; }
              public string m_strInDept { get; set; }
              public string m_strInNum { get; set; }
              public string m_strInDate { get; set; }
              public string m_strOutDept { get; set; }
              public string m_strOutDate { get; set; }
              public string m_strDoctorName { get; set; }
              public string m_strInPateintNo { get; set; }
             public string m_strInDiagnosis { get; set; }
         }
         /// <summary>
         /// Replaced by a new collection on each m_mthLoadDataJWBL call, which then binds it to
         /// m_dgvBihHistory.
         /// </summary>
         ObservableCollection<clsBihInfo> lstBihInfo = new ObservableCollection<clsBihInfo>();      //住院信息
         /// <summary>
         /// One charge item line of an order; m_strOrderdicid holds the order ID that
         /// dgvOrder_SelectionChanged matches against clsOrder.strOrderID.
         /// </summary>
         public class clsOrderDetail
         {
              public string m_strOrderdicid { get; set; }
              public string m_recipeNo { get; set; }
              public string m_strChargeItemName { get; set; }
              public string m_strSpec { get; set; }
              public string m_strUnit { get; set; }
              public string m_strAmount { get; set; }
              public string m_strCreateDate { get; set; }
         }

         /// <summary>
         /// Not bound to any grid: m_mthLoadDataYZMX fills it and dgvOrder_SelectionChanged filters
         /// it, so it stays empty until the order tab has been opened once.
         /// </summary>
         ObservableCollection<clsOrderDetail> lstOrderDetail = new ObservableCollection<clsOrderDetail>();  //医嘱详细信息
        /// <summary>
        /// Sub-item rows of the lab request selected last; while it is null, BtnSelectAll_Click and
        /// BtnClearAll_Click return without doing anything.
        /// </summary>
        ObservableCollection<clsLisCheckResultMainModuel> lstResultDet = null;                              //检验数据明细
        

        /// <summary>
        /// 取得主窗体时返回
        /// </summary>
        public string m_strReturn { get; set; }

        #region 构造函数
        /// <summary>
        /// 浏览病人带入注册号
        /// </summary>
        /// <param name="strRegisterID"></param>
         public frmDataReference(string strRegisterID)
        {
            // InitializeComponent must run first, because getCaseList below writes to
            // m_dgvReportDetails, a control that it creates.
            InitializeComponent();
            m_strRegisterID = strRegisterID;
            objMyCaseListDomain = new cls_DclCaseArchivingDomain();
            m_objDomain = new clsEditorDomain();
            m_objDomainJY = new clsLisCheckResultDomain();
            m_objDomainJC = new clsCheckResultDomain();
            // Builds dicBlock before any record can be selected, since displaying a record with
            // status 9 needs it to refill patient fields.
            getDicTextBlock();
            // Fills the earlier-records grid right away; the other tabs wait until they are
            // selected.
            getCaseList(strRegisterID, "", m_dgvReportDetails);
        }

         /// <summary>
         /// 病历编辑带入参数
         /// </summary>
         public frmDataReference()
         {
             // Leaves m_strRegisterID unset, so the caller must call LoadData before any tab can
             // query a patient.
             InitializeComponent();
             objMyCaseListDomain = new cls_DclCaseArchivingDomain();
             m_objDomain = new clsEditorDomain();
             m_objDomainJY = new clsLisCheckResultDomain();
             m_objDomainJC = new clsCheckResultDomain();
             getDicTextBlock();
         }
        #endregion

         #region 方法
         /// <summary>
         /// Sets the patient, refreshes the records grid and selects a tab; a change of index
         /// raises docTab_SelectionChanged, which loads that tab only if its grid's ItemsSource is
         /// still null, so tabs already loaded keep their earlier data.
         /// </summary>
         public void LoadData(string p_strRegisterID, int p_intSelectdIndex)
         {
             m_strRegisterID = p_strRegisterID;
             getCaseList(p_strRegisterID, "", m_dgvReportDetails);
             docTab.SelectedIndex = p_intSelectdIndex;
         }

        //子窗体带入参数处理
        #region 生命周期
        private IGetReferenceDataMultiply m_parentEditor = null;


        /// <summary>
        /// A null editor leaves any earlier binding in place; while nothing is bound, btnOK_Click
        /// ends the dialog through DialogResult instead of calling back.
        /// </summary>
        public void BindingParentWindow(IGetReferenceDataMultiply editor)
        {
            if (editor != null)
            {
                m_parentEditor = editor;
            }
        }
        #endregion
         /// <summary>
         /// 获取病历列表
         /// </summary>
         /// <param name="strRegisterID"></param>
         /// <param name="strDeptID"></param>
         /// <param name="dg"></param>
        private void getCaseList(string strRegisterID, string strDeptID, DataGrid dg)
        {
            DataTable dtCaseList = new DataTable();
            // Only the returned table decides what is shown, and a null or empty table yields an
            // empty grid.
            long ret = objMyCaseListDomain.m_lngGetMyCaseList(strRegisterID, strDeptID, "", out dtCaseList);
            // Unbinds the grid before the new list is built, so it never shows a mix of old and
            // new rows.
            dg.ItemsSource = null;
            ObservableCollection<frmMyCaseCenterWpf.MyCaseList> lst = new ObservableCollection<frmMyCaseCenterWpf.MyCaseList>();
            if (dtCaseList != null && dtCaseList.Rows.Count > 0)
            {
                // Display numbers start at 1 and follow the table's row order.
                int rowNum = 0;
                foreach (DataRow dr in dtCaseList.Rows)
                {
                    frmMyCaseCenterWpf.MyCaseList objModel = new frmMyCaseCenterWpf.MyCaseList();
                    rowNum++;
                    objModel.m_strRowNum = rowNum.ToString();
                    objModel.m_strCaseid = dr["caseid_chr"].ToString();
                    objModel.m_strDeptID = dr["deptid_chr"].ToString();
                    objModel.m_strCasename = dr["casename_vchr"].ToString();
                    objModel.m_strRegisterid = dr["registerid_chr"].ToString();
                    objModel.m_strPatientName = dr["lastname_vchr"] == null? "": dr["lastname_vchr"].ToString();
                    objModel.m_strCaseType = dr["casetype_int"].ToString();
                    objModel.m_strCreatdoctorid = dr["creatdoctorid_vchr"].ToString();
                    objModel.m_strCreatdoctorName = dr["creatdoctorName_vchr"].ToString();
                    objModel.m_strCreateDate = dr["creatdate_dat"].ToString();
                    objModel.m_strInpatientDat = dr["inpatient_dat"].ToString();
                    objModel.m_strInpatientid = dr["inpatientid_chr"].ToString();
                    objModel.m_strPstatus = dr["pstatus_int"].ToString();
                    objModel.m_strReviewgroupid = dr["reviewgroupid_vchr"].ToString();
                    objModel.m_strReviewstatus = dr["reviewstatus"].ToString();
                    objModel.m_strStatus = dr["status_int"].ToString();
                    objModel.m_strCaseSeqId = dr["CASESEQID_CHR"].ToString();
                    // A missing or empty ismultiple value becomes 0; a value that is not a number
                    // makes Convert.ToInt16 throw FormatException, which ends the whole load.
                    objModel.m_intIsMultiple = dr["ismultiple"] != null && dr["ismultiple"].ToString() != "" ? Convert.ToInt16(dr["ismultiple"].ToString()) : 0;
                    objModel.m_strTsRemarks = dr["TSREMARKS"].ToString();
                    objModel.timelimit_int = dr["timelimit_int"] != null && dr["timelimit_int"].ToString() != "" ? Convert.ToInt16(dr["timelimit_int"].ToString()) : 0;
                    objModel.m_strArchivedStatus = dr["archivedstatus_int"].ToString();
                    // The dw column holds "code|unit": for "a|b", timeunitCode_chr becomes "a" and
                    // timeunit_chr "b". Split returns at least one element, so an empty dw gives
                    // an empty code, and a value without a bar gives an empty unit.
                    string[] times = dr["dw"].ToString().Split('|');
                    if (times.Length >= 1)
                        objModel.timeunitCode_chr = times[0];
                    else
                        objModel.timeunitCode_chr = "";
                    if (times.Length >= 2)
                        objModel.timeunit_chr = times[1];
                    else
                        objModel.timeunit_chr = "";
                    //增补字段 记录时间 用于DataGrid排序
                    objModel.m_strRecorddate_dat = dr["recorddate_dat"].ToString();
                    // The limit and unit are joined without a space: a limit of 24 with unit "h"
                    // shows as "24h", and a limit of 0 shows nothing.
                    if (objModel.timelimit_int == 0)
                    {
                        objModel.timeLimitAndUnit_chr = "";
                    }
                    else
                    {
                        objModel.timeLimitAndUnit_chr = objModel.timelimit_int.ToString() + objModel.timeunit_chr;
                    }
                    lst.Add(objModel);
                }
            }
            // Binds the new list even when it is empty, so a patient with no records clears the
            // grid.
            dg.ItemsSource = lst;
        }

      

        /// <summary>
        /// 病程记录改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvReportDetails_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            frmMyCaseCenterWpf.MyCaseList objModel = new frmMyCaseCenterWpf.MyCaseList();
            // Takes the first newly selected row; its case sequence ID and register ID identify
            // the record to fetch below.
            if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is frmMyCaseCenterWpf.MyCaseList)
            {
                objModel = e.AddedItems[0] as frmMyCaseCenterWpf.MyCaseList;
            }
            if (objModel == null) return;

            clsCaseInfoVO vo;
            long n = m_objDomain.m_objGetCaseInfoByCaseSeqId(objModel.m_strCaseSeqId,objModel.m_strRegisterid, out vo);
            // A negative return code or a missing record shows an error and leaves rtbContent as
            // it was.
            if (n < 0 || vo == null)
            {
                clsMessageBox.Show("获取病历失败！");
                return;
            }
            // The record is stored as a XAML string and parsed back into a FlowDocumentExt;
            // malformed XAML makes XamlReader.Parse throw.
            FlowDocumentExt doc = System.Windows.Markup.XamlReader.Parse(vo.m_strCaseXaml) as FlowDocumentExt;
            // Only records in status "9", the final-review status, get their patient fields
            // refilled from the current patient data before display.
            if (objModel.m_strStatus == "9")//病历终审状态
                m_mthDisplayPatientInfo(vo.m_strRegsterID, vo.m_strCaseType, ref doc);
            // Only the m_strText of each ParagraphExt reaches rtbContent, each followed by a "\r"
            // break, so formatting and other elements of the record are not shown.
            rtbContent.Document.Blocks.Clear();
            foreach (ParagraphExt em in doc.FindChildren<ParagraphExt>())
            {
                rtbContent.AppendText(em.m_strText);
                rtbContent.AppendText("\r");
            }
        }

        /// <summary>
        /// 设置病人属性值
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strCaseType"></param>
        /// <param name="flDocument"></param>
        private void m_mthDisplayPatientInfo(string p_strRegisterId, string p_strCaseType, ref FlowDocumentExt flDocument)
        {
            // The document is changed in place through its text blocks, so the ref parameter
            // itself is never reassigned.
            if (flDocument == null)
                return;
            if (m_objDomain == null) m_objDomain = new clsEditorDomain();
            //获取病人信息
            clsEmrPatient_VO p_objPatient = m_objDomain.m_objGetEmrPatientInfo(p_strRegisterId);

            // Without patient data nothing is filled in, and the caller still shows the document
            // with its stored values.
            if (p_objPatient == null)
            {
                MessageBox.Show("无法获取到病人信息，请联系系统管理员。", "提示", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            List<TextBlockExt> list = null;
            list = flDocument.FindChildren<TextBlockExt>().ToList();
            if (list != null)
            {
                foreach (TextBlockExt tb in list)
                {
                    // Text blocks are skipped when they have no ID, when their ID is not in
                    // dicBlock, or when their dicBlock entry names no patient member.
                    if (!string.IsNullOrEmpty(tb.m_strTextBlockId))
                    {
                        if (dicBlock.ContainsKey(tb.m_strTextBlockId)
                            && !string.IsNullOrEmpty(dicBlock[tb.m_strTextBlockId].m_strPatient_VO_Member))
                        {

                            string strValue = string.Empty;
                            #region 
                            // The member name is compared to "m_intAge" ignoring case; the age is
                            // computed by clsCalculateAge from the birth date and HIS admission
                            // date, which requires the patient object to be a
                            // clsEmrInBedPatient_VO, otherwise the cast throws
                            // InvalidCastException.
                            if (string.Compare(dicBlock[tb.m_strTextBlockId].m_strPatient_VO_Member, "m_intAge", true) == 0)
                            {
                                strValue = clsCalculateAge.m_strCalAge(((clsEmrInBedPatient_VO)p_objPatient).m_strBIRTH_DAT, ((clsEmrInBedPatient_VO)p_objPatient).m_dtmHISInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                                if (!string.IsNullOrEmpty(strValue))
                                {
                                    // The second assignment goes through the TextBlock type, so it
                                    // reaches TextBlock.Text even if TextBlockExt declares its own
                                    // Text member.
                                    tb.Text = strValue;
                                    ((TextBlock)tb).Text = strValue;
                                    // Every field filled from patient data becomes read-only, so
                                    // the user cannot edit it in the document.
                                    tb.IsReadOnly = true;
                                }
                            }
                            else if (dicBlock[tb.m_strTextBlockId].m_strPatient_VO_Member == "m_strEmpName_VCHR" && (p_strCaseType == "2" || p_strCaseType == "4"))
                            {
                                // The value is read by reflection from the patient field whose
                                // name dicBlock stores for this text block.
                                strValue = getPropertyValueOfEmrPatient_VO(p_objPatient, dicBlock[tb.m_strTextBlockId].m_strPatient_VO_Member);
                                // Date fields are reformatted with the block's own
                                // StrFormatstring; a value that is not a date makes
                                // Convert.ToDateTime throw FormatException.
                                if (tb.TextBlockType == TextBlockExtType.DATETIMEEX || tb.TextBlockType == TextBlockExtType.ChDateTimeEx)
                                {
                                    if (!string.IsNullOrEmpty(strValue))
                                    {
                                        strValue = Convert.ToDateTime(strValue).ToString(tb.StrFormatstring);
                                    }
                                }
                                if (!string.IsNullOrEmpty(strValue))
                                {
                                    if (!tb.BolDefulat)
                                    {
                                        tb.Text = strValue;
                                        ((TextBlock)tb).Text = strValue;
                                        tb.BolDefulat = true;
                                        tb.IsReadOnly = true;
                                    }
                                }
                            }
                            else
                            {
                                // The general case overwrites the field on each display, as long
                                // as the patient value is not empty.
                                strValue = getPropertyValueOfEmrPatient_VO(p_objPatient, dicBlock[tb.m_strTextBlockId].m_strPatient_VO_Member);
                                if (tb.TextBlockType == TextBlockExtType.DATETIMEEX || tb.TextBlockType == TextBlockExtType.ChDateTimeEx)
                                {
                                    if (!string.IsNullOrEmpty(strValue))
                                    {
                                        strValue = Convert.ToDateTime(strValue).ToString(tb.StrFormatstring);
                                    }
                                }
                                if (!string.IsNullOrEmpty(strValue))
                                {
                                    tb.Text = strValue;
                                    ((TextBlock)tb).Text = strValue;
                                    tb.IsReadOnly = true;
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取文本域字典
        /// </summary>
        private void getDicTextBlock()
        {
            clsTextBlockVO[] vos = null;
            if (m_objDomain == null) m_objDomain = new clsEditorDomain();
            // Loads every text block definition known to the editor domain.
            m_objDomain.m_lngGetTextSimbleBlockList(out vos);
            // Clearing first lets a repeated call rebuild the dictionary rather than add to it.
            dicBlock.Clear();
            foreach (clsTextBlockVO vo in vos)
            {
                // Null and deleted entries are skipped; when two entries share a block ID, the
                // indexer keeps the later one without throwing.
                if (vo == null || vo.m_blnIsDeleteFlag) continue;
                if (!string.IsNullOrEmpty(vo.m_strBlockID))
                    dicBlock[vo.m_strBlockID] = vo;
            }
        }

        /// <summary>
        /// 获取病人属性值
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_strMemberName"></param>
        /// <returns></returns>
        private string getPropertyValueOfEmrPatient_VO(clsEmrPatient_VO p_objPatient, string p_strMemberName)
        {
            // A missing member name or patient yields an empty string, which callers treat as "do
            // not fill".
            if (string.IsNullOrEmpty(p_strMemberName) || p_objPatient == null) return string.Empty;

            // Trimming stops spaces around the stored member name from defeating the lookup.
            p_strMemberName = p_strMemberName.Trim();

            Type pb = p_objPatient.GetType();
            // Only public instance fields are searched, ignoring case; a name that matches a
            // property or nothing returns null and ends as an empty string.
            System.Reflection.FieldInfo txtValue = pb.GetField(p_strMemberName, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

            if (txtValue != null)
            {
                object objValue = txtValue.GetValue(p_objPatient);

                // Any field type is turned into text with ToString, and a null field value also
                // gives an empty string.
                if (objValue != null) return objValue.ToString();
            }
            return string.Empty;


        }

        /// <summary>
        /// 切换TAB事件
        /// 获取列表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void docTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An event without a newly selected item, such as a plain deselection, is ignored.
            if (e.AddedItems == null || e.AddedItems.Count == 0) return;
            // The controls may still be null if the event fires while InitializeComponent is
            // building the window and has not reached them yet.
            if (btnClearAll != null && btnSelectAll != null)
            {
                // The select-all and clear-all buttons and the lab result grid are shown only on
                // the tab at index 2.
                btnSelectAll.Visibility = docTab.SelectedIndex == 2 ? Visibility.Visible : Visibility.Collapsed;
                btnClearAll.Visibility = docTab.SelectedIndex == 2 ? Visibility.Visible : Visibility.Collapsed;
                dgCheckResult.Visibility = docTab.SelectedIndex == 2 ? Visibility.Visible : Visibility.Collapsed;
            }
            // SelectionChanged is a routed event, so if selection changes from the grids inside
            // the tabs bubble up here, their added items are not TabItems and the null check
            // returns before rtbContent is cleared.
            TabItem tempTab = e.AddedItems[0] as TabItem;
            if (tempTab == null) return;
            if (rtbContent != null) rtbContent.Document.Blocks.Clear();
            // Each tab is loaded at most once, on its first visit, because a loader runs only
            // while its grid's ItemsSource is still null; Tag must be set on every TabItem, since
            // ToString on a null Tag throws.
            switch (tempTab.Tag.ToString())
            {
                case "JC":
                    // Hidden rather than Collapsed keeps the result grid's space in the layout,
                    // and this overrides the visibility set above for index 2.
                    dgCheckResult.Visibility = Visibility.Hidden;
                    if (dgCheckList.ItemsSource == null)
                    {
                        m_mthLoadDataJC(m_strRegisterID);
                    }
                    break;
                case "JY":
                    // The lab tab always shows the result grid, whatever its index.
                    dgCheckResult.Visibility = Visibility.Visible;
                    if (dgCheckItem.ItemsSource == null)
                    {
                        m_mthLoadDataJY(m_strRegisterID);
                    }
                    break;
                case "YZ":
                    dgCheckResult.Visibility = Visibility.Hidden;
                    if (dgvOrder.ItemsSource == null)
                    {
                        // Orders and their detail lines are loaded together, so lstOrderDetail is
                        // ready when dgvOrder_SelectionChanged filters it.
                        m_mthLoadDataYZ(m_strRegisterID);
                        m_mthLoadDataYZMX(m_strRegisterID);
                    }
                    break;
                case "JWBL":
                    dgCheckResult.Visibility = Visibility.Hidden;
                    if (m_dgvBihHistory.ItemsSource == null)
                    {
                        m_mthLoadDataJWBL(m_strRegisterID);
                    }
                    break; 
                default: break;
            }
        }

        /// <summary>
        /// 加载检验数据
        /// </summary>
        /// <param name="strRegisterID"></param>
        private void m_mthLoadDataJY(string strRegisterID)
        {
            // Unbinds the lab grid first, so a failed load leaves it empty and the tab tries again
            // on its next visit.
            dgCheckItem.ItemsSource = null;

            string m_strPatientID = "";
            // The lab query needs both the register ID and the patient ID looked up from it.
            m_objDomain.m_lngGetPatientInfoByRegisterid(strRegisterID, out m_strPatientID);
            clsLisInterface _objDomain = new clsLisInterface();
            clsLisCheckResultMainVO[] objResultMain;
            _objDomain.m_mthGetMainLisCheckResults(strRegisterID, m_strPatientID, out objResultMain);
            ObservableCollection<clsLisCheckResultMainModuel> lst = new ObservableCollection<clsLisCheckResultMainModuel>();
            if (objResultMain != null)
            {
                for (int i = 0; i < objResultMain.Length; i++)
                {
                    clsLisCheckResultMainModuel objModuel = new clsLisCheckResultMainModuel();
                    objModuel.m_strId = objResultMain[i].m_strId;
                    objModuel.m_strInpatientId = objResultMain[i].m_strInpatientId;
                    // All three dates are turned into text as "yyyy-MM-dd HH:mm" for display.
                    objModuel.m_strReportDate = objResultMain[i].m_dtmReportDate.ToString("yyyy-MM-dd HH:mm");
                    objModuel.m_strComment = objResultMain[i].m_strComment;
                    objModuel.m_strCheckType = objResultMain[i].m_strCheckType;
                    objModuel.m_strCheckItems = objResultMain[i].m_strCheckItems;
                    objModuel.m_strCheckDoc = objResultMain[i].m_strCheckDoc;
                    objModuel.m_strAutidor = objResultMain[i].m_strAutidor;
                    objModuel.m_strApplyId = objResultMain[i].m_strApplyId;
                    objModuel.m_strApplyDoc = objResultMain[i].m_strApplyDoc;
                    objModuel.m_strApplyDate = objResultMain[i].m_dtmApplyDate.ToString("yyyy-MM-dd HH:mm");
                    objModuel.m_intSTATUS_INT = objResultMain[i].m_intSTATUS_INT;
                    objModuel.m_strRecordDate = objResultMain[i].m_dtmRecordDate.ToString("yyyy-MM-dd HH:mm");
                    lst.Add(objModuel);
                }
                // The grid is bound only when the lab service returned an array; a null result
                // leaves ItemsSource null, so the next visit to the tab tries again.
                dgCheckItem.ItemsSource = lst;
            } 
        }

         /// <summary>
         /// 加载医嘱数据
         /// </summary>
         /// <param name="strRegisterID"></param>
        private void m_mthLoadDataYZ(string strRegisterID)
        {
            //get data from hisorder
            clsBIHOrder[] bihOrder = null;
            DataTable dt = new DataTable();
            dgvOrder.ItemsSource = null;
            long lngRes = 0;
            try
            {
                // System setting 9300 for the current m_strHJALRIRIAID_CHR chooses the source: "1"
                // uses the simple case order service, which fills a DataTable; any other value
                // uses the patient order service, which fills a clsBIHOrder array.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9300", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    Inf_clsCaseOrderSimpleSvc proxy = clsServiceProxyFactory.Create<Inf_clsCaseOrderSimpleSvc>();
                    lngRes = proxy.m_lngGetCaseOrderSimples(
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    strRegisterID,
                    ref dt);
                }
                else
                {
                    Inf_HISPatientOrder_Svc proxy = clsServiceProxyFactory.Create<Inf_HISPatientOrder_Svc>();
                    lngRes = proxy.m_lngGetPatientOrder(
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        strRegisterID,
                        ref bihOrder,
                        -1);
                }
            }
            catch (Exception ex)
            {
                // Service errors are only logged, so dt stays an empty table or bihOrder stays
                // null and the grid shows no orders.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件HISPatientOrder_Svc)操作异常，" + ex.Message + "\n" + ex.StackTrace);
            }
            // The setting is read a second time to choose how to map the result, and this read
            // must agree with the first.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9300", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                ObservableCollection<clsOrder> lst = new ObservableCollection<clsOrder>();
                int Num = 1;
                foreach (DataRow omodule in dt.Rows)
                {
                    clsOrder obj = new clsOrder();
                    // Num rises by one per row, numbering the orders 1 to n in table order.
                    obj.m_strNo = Num.ToString();
                    obj.strOrderID = omodule["orderid"].ToString();
                    // Execute type 1 shows as a long-term order, 2 as temporary and 3 as take-home
                    // medicine; any other value leaves m_ExecuteType unset.
                    if (Convert.ToInt32(omodule["executetype_int"]) == 1)
                        obj.m_ExecuteType = "长嘱";
                    else if (Convert.ToInt32(omodule["executetype_int"]) == 2)
                        obj.m_ExecuteType = "临时";
                    else if (Convert.ToInt32(omodule["executetype_int"]) == 3)
                        obj.m_ExecuteType = "带药";
                    Num++;
                    obj.m_strName = omodule["ordercontent_chr"].ToString();
                    // Status codes -2 to 7 map to display names; any other value leaves
                    // m_strStatusName unset, and a null column value makes Convert.ToInt32 throw
                    // InvalidCastException.
                    if (Convert.ToInt32( omodule["status_int"])==-2)
                        { obj.m_strStatusName = "删除"; }
                    else if (Convert.ToInt32( omodule["status_int"])==-1)
                        { obj.m_strStatusName = "作废医嘱"; }
                    else if (Convert.ToInt32( omodule["status_int"])==0)
                        { obj.m_strStatusName = "创建"; }
                    else if (Convert.ToInt32( omodule["status_int"])==1)
                        { obj.m_strStatusName = "提交"; }
                    else if (Convert.ToInt32( omodule["status_int"])==2)
                        { obj.m_strStatusName = "执行"; }
                    else if (Convert.ToInt32( omodule["status_int"])==3)
                        { obj.m_strStatusName = "停止"; }
                    else if (Convert.ToInt32( omodule["status_int"])==4)
                        { obj.m_strStatusName = "重整"; }
                    else if (Convert.ToInt32( omodule["status_int"])==5)
                        { obj.m_strStatusName = "已审核提交"; }
                    else if (Convert.ToInt32( omodule["status_int"])==6 )
                        { obj.m_strStatusName = "审核停止"; }
                    else if (Convert.ToInt32( omodule["status_int"]) == 7)
                    { obj.m_strStatusName = "退回"; }
                    // In this branch the displayed creation date comes from the execute start
                    // column, and m_dtStartDate is left unset.
                    obj.m_dtCreatedate = omodule["executestartdat_dat"].ToString();
                    lst.Add(obj);
                   
                }
                dgvOrder.ItemsSource = lst;
            }
            else 
            {
                if (bihOrder == null || bihOrder.Length < 1)
                {
                    dgvOrder.ItemsSource = "";
                }
                else
                {
                    ObservableCollection<clsOrder> lst = new ObservableCollection<clsOrder>();
                    int recipeNo = -1;
                    int Num = 1;
                    for (int i = 0; i < bihOrder.Length; i++)
                    {
                        clsOrder obj = new clsOrder();
                        if (recipeNo == bihOrder[i].m_intRecipenNo)
                        {
                            obj.m_strNo = "";
                            obj.m_ExecuteType = "";
                        }
                        else
                        {
                            obj.m_strNo = Num.ToString();
                            if (bihOrder[i].m_intExecuteType == 1)
                            {
                                obj.m_ExecuteType = "长嘱";
                            }
                            else if (bihOrder[i].m_intExecuteType == 2)
                            {
                                obj.m_ExecuteType = "临时";
                            }
                            else if (bihOrder[i].m_intExecuteType == 3)
                            {
                                obj.m_ExecuteType = "带药";
                            }
                            Num++;
                        }
                        obj.strOrderID = bihOrder[i].m_strOrderID;
                        obj.m_strName = bihOrder[i].m_strName;
                        obj.m_strStatusName = bihOrder[i].m_strStatusName;
                        // Both dates are written as "yyyy-MM-dd", so the text sorts in the same
                        // order as the dates.
                        obj.m_dtCreatedate = bihOrder[i].m_dtCreatedate.ToString("yyyy-MM-dd");
                        obj.m_dtStartDate = bihOrder[i].m_dtStartDate.ToString("yyyy-MM-dd");
                        lst.Add(obj);
                    }
                    // Sorts by start date, newest first, comparing the "yyyy-MM-dd" strings, and
                    // then renumbers the rows 1 to n, replacing the numbers set in the loop above.
                    lst = new ObservableCollection<clsOrder>(lst.OrderByDescending(item => item.m_dtStartDate));
                    for (int i = 0; i < lst.Count; i++)
                    {
                        lst[i].m_strNo = (i + 1).ToString();
                    }
                    dgvOrder.ItemsSource = lst;
                }
            }
        }

        /// <summary>
        /// 加载医嘱详细数据
        /// </summary>
        /// <param name="strRegisterID"></param>
        private void m_mthLoadDataYZMX(string strRegisterID)
        {
            //获取医嘱明细
            DataTable dt = new DataTable();
            // Fetches every order detail line for the patient in one query;
            // dgvOrder_SelectionChanged later picks the lines for one order.
            long lng = objMyCaseListDomain.m_lngGetOrderDetailByRegisterID(strRegisterID, out dt);
            // A new collection on each call means details from a previous patient are dropped.
            lstOrderDetail = new ObservableCollection<clsOrderDetail>();
            if (dt != null && dt.Rows.Count > 0)
            {
                int rowNum = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    clsOrderDetail detail = new clsOrderDetail();
                    rowNum++;
                    detail.m_strOrderdicid = dr["orderid_chr"].ToString();
                    detail.m_recipeNo = dr["recipeno_int"].ToString();
                    detail.m_strChargeItemName = dr["chargeitemname_chr"].ToString();
                    detail.m_strSpec = dr["spec_vchr"].ToString();
                    detail.m_strUnit = dr["unit_vchr"].ToString();
                    // The amount is kept as the column's raw text, without reformatting.
                    detail.m_strAmount = dr["amount_dec"].ToString();
                    detail.m_strCreateDate = dr["createdate_dat"].ToString();
                    lstOrderDetail.Add(detail);
                }
            }
        }

        /// <summary>
        /// 加载既往病历
        /// </summary>
        /// <param name="strRegisterID"></param>
        private void m_mthLoadDataJWBL(string strRegisterID)
        {
            //既往病例中的数据
            DataTable dtBihInfo = new DataTable();
            long lng = objMyCaseListDomain.m_lngGetBihHistoryByRegisterID(strRegisterID, out dtBihInfo);
            // Unbinds first so the grid never shows the previous rows while the list is rebuilt.
            m_dgvBihHistory.ItemsSource = null;
            lstBihInfo = new ObservableCollection<clsBihInfo>();
            if (dtBihInfo != null && dtBihInfo.Rows.Count > 0)
            {
                int rowNum = 0;
                foreach (DataRow dr in dtBihInfo.Rows)
                {
                    clsBihInfo bihinfo = new clsBihInfo();
                    rowNum++;
                    bihinfo.m_strRegisterID = dr["registerid_chr"].ToString();
                    bihinfo.m_strInDept = dr["deptid_chr"].ToString();
                    bihinfo.m_strInNum = dr["inpatientcount_int"].ToString();
                    // The admission date is reparsed and shown as "yyyy/MM/dd HH:mm"; an empty or
                    // null value makes Convert.ToDateTime throw FormatException.
                    bihinfo.m_strInDate = Convert.ToDateTime(dr["inpatient_dat"].ToString()).ToString("yyyy/MM/dd HH:mm");
                    bihinfo.m_strDoctorName = dr["casedoctor_chr"].ToString();
                    bihinfo.m_strInPateintNo = dr["inpatientid_chr"].ToString();
                    bihinfo.m_strInDiagnosis =dr["mzdiagnose_vchr"].ToString();
                    lstBihInfo.Add(bihinfo);
                }
            }
            // Binds even an empty list, so this tab does not load again on later visits.
            m_dgvBihHistory.ItemsSource = lstBihInfo;
           
        }

        /// <summary>
        /// 加载检查数据
        /// </summary>
        /// <param name="strRegisterID"></param>
        private void m_mthLoadDataJC(string strRegisterID)
        {
            ObservableCollection<clsEMR_CheckInterfaceModel> lst = new ObservableCollection<clsEMR_CheckInterfaceModel>();
            string m_strPatientID = "";
            // The examination query needs both the register ID and the patient ID looked up from
            // it.
            m_objDomain.m_lngGetPatientInfoByRegisterid(strRegisterID, out m_strPatientID);
            
            //检查数据类
            clsLisInterface _objDomain = new clsLisInterface();
            clsEMR_CheckInterfaceModel[] objResult;
            //检查数据
            _objDomain.m_mthGetCheckResults(strRegisterID, m_strPatientID, "", out objResult);
            if (objResult != null)
            {
                clsEMR_CheckInterfaceModel objModel;
                foreach (clsEMR_CheckInterfaceModel module in objResult)
                {
                    // Copies eight fields of each result into a new model instance, which is what
                    // the grid is bound to.
                    objModel = new clsEMR_CheckInterfaceModel();
                    objModel.m_dtmCheckDate = module.m_dtmCheckDate;
                    objModel.m_strApplyNo = module.m_strApplyNo;
                    objModel.m_strCheckContent = module.m_strCheckContent;
                    objModel.m_strCheckName = module.m_strCheckName;
                    objModel.m_strCheckNo = module.m_strCheckNo;
                    objModel.m_strRegisterID = module.m_strRegisterID;
                    objModel.m_strExaminedesc = module.m_strExaminedesc;
                    objModel.m_strCategoryName = module.m_strCategoryName;                   
                    lst.Add(objModel);
                }
                // Bound only when the service returned an array, so a null result lets the tab try
                // again on its next visit.
                dgCheckList.ItemsSource = lst;
            }
        }
        #endregion

         #region 列表选中事件
         /// <summary>
         /// 检验项目明细
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void dgCheckItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing happens while no lab request is selected, so rtbContent keeps its text.
            if (dgCheckItem.SelectedItems.Count <= 0)
            {
                return;
            }
            if (rtbContent != null)
            {
                rtbContent.Document.Blocks.Clear();
            }
            //选中检验项目查询检验结果
            clsLisCheckResultMainModuel objModuel = dgCheckItem.SelectedItems[0] as clsLisCheckResultMainModuel;
            if (objModuel == null)
            {
                return;
            }
            clsLisInterface _objDomain = new clsLisInterface();
            // Replaced on each selection, so select-all and clear-all act on the sub-items of the
            // current request only.
            lstResultDet = new ObservableCollection<clsLisCheckResultMainModuel>();
            //检验子项目
            clsLisCheckResultItemsVO[] objResultDet = null;
            // The sub-items are fetched by the request's apply ID.
            _objDomain.m_mthGetSubCheckItems(objModuel.m_strApplyId, out objResultDet);
            if (objResultDet != null && objResultDet.Length > 0)
            {
                //检验子项目添加到明细
                objResultDet.ForEach(p => {
                    ObservableCollection<clsLisCheckResultMainModuel> lst = lstResultDet;
                    clsLisCheckResultMainModuel lisuel= new clsLisCheckResultMainModuel();
                    lisuel.isCheck = true;
                    lisuel.m_strApplyDate = objModuel.m_strApplyDate;
                    lisuel.m_strCheckItems = p.m_strITEMNAME_VCHR + " " + p.m_strCHECKRESULT_VCHR + " " + p.m_strUNIT_VCHR;
                    lst.Add(lisuel);
                });
                // Bound only when there are sub-items, so an empty request leaves the previous
                // request's rows in the result grid.
                dgCheckResult.ItemsSource = lstResultDet;

                //检验子项目写入富文本编辑器
                for (int i = 0; i < objResultDet.Length; i++)
                {
                    // Writes the same sub-items to rtbContent as one line each, prefixed with the
                    // apply date, so they can also be selected as text.
                    rtbContent.AppendText(objModuel.m_strApplyDate +" " + objResultDet[i].m_strITEMNAME_VCHR + " " + objResultDet[i].m_strCHECKRESULT_VCHR + " " + objResultDet[i].m_strUNIT_VCHR);
                    rtbContent.AppendText("\r");
                }
            }
        }

        /// <summary>
        /// 加载检查检验列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCheckList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a newly selected examination row is rendered; a deselection leaves rtbContent
            // as it was.
            if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is clsEMR_CheckInterfaceModel)
            {
                m_mthSetCheckReportToUI(e.AddedItems[0] as clsEMR_CheckInterfaceModel);
            }
        }

         /// <summary>
         /// 检查
         /// </summary>
         /// <param name="p_objCheckReport"></param>
         internal void m_mthSetCheckReportToUI(clsEMR_CheckInterfaceModel p_objCheckReport)
         {
             if (p_objCheckReport == null) return;
             try
             {
                 // The findings and diagnosis text are joined under two labels and then read as an
                 // XML fragment, so markup inside them (Item, image and imageid elements) is
                 // rendered, while plain text arrives as Text nodes.
                 string m_strRptContent = "图像所见 ：" + p_objCheckReport.m_strExaminedesc + "\n" + "诊断意见 ：" + p_objCheckReport.m_strCheckContent;

                 // XmlNodeType.Element tells the reader to parse the string as element content, so
                 // text with no root element is accepted.
                 XmlParserContext xmlParserContext = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
                 XmlTextReader xmlTextReader = new XmlTextReader(m_strRptContent, XmlNodeType.Element, xmlParserContext);
                 // With no resolver set, external references in the report text are not fetched.
                 xmlTextReader.XmlResolver = null;
                 
                 xmlTextReader.WhitespaceHandling = WhitespaceHandling.None;
                 long ret = 0;
                 // flag alternates between 1 and 2 to break the line after every second image, and
                 // num2 counts the images loaded so far.
                 int flag = 1;
                 int num2 = 0;
                 // A new FlowDocument replaces whatever rtbContent showed before.
                 rtbContent.Document = new FlowDocument();
                 while (xmlTextReader.Read())
                 {
                     switch (xmlTextReader.NodeType)
                     {
                         case XmlNodeType.Element:
                             {
                                 if (xmlTextReader.Name == "Item")
                                 {
                                     // After an odd number of images, two line breaks close the
                                     // unfinished image row before the Item text starts.
                                     if (num2 % 2 == 1)
                                     {
                                         rtbContent.AppendText(Environment.NewLine);
                                         rtbContent.AppendText(Environment.NewLine);
                                     }
                                     // The element's first attribute becomes the label and its
                                     // text the value: <Item n="X">Y</Item> renders as "X:Y"
                                     // followed by a blank line.
                                     rtbContent.AppendText(xmlTextReader.GetAttribute(0));
                                     rtbContent.AppendText(":");
                                     rtbContent.AppendText(xmlTextReader.ReadString());
                                     rtbContent.AppendText(Environment.NewLine);
                                     rtbContent.AppendText(Environment.NewLine);
                                 }
                                 else if (xmlTextReader.Name == "image")
                                 {
                                     ctlImageEx p_ctlImageEx = new ctlImageEx();
                                     byte[] by = null;
                                     // The element text is the image key; the fetched bytes are
                                     // Base64-encoded for ctlImageEx, and the InlineUIContainer
                                     // constructor inserts the control at the end of the document.
                                     ret = m_objDomainJC.m_lngGetCheckImg(xmlTextReader.ReadString(), out by);
                                     if (by != null)
                                     {
                                         num2++;
                                         p_ctlImageEx.ImageData = Convert.ToBase64String(by);
                                         new InlineUIContainer(p_ctlImageEx, rtbContent.Document.ContentEnd);

                                         // The first image of a pair sets flag to 2; the second
                                         // resets it to 1 and breaks the line, so images are laid
                                         // out two per row.
                                         if (flag == 1)
                                         {
                                             flag++;
                                         }
                                         else
                                         {
                                             flag = 1;
                                             rtbContent.AppendText(Environment.NewLine);
                                         }
                                     }
                                 }
                                 else if (xmlTextReader.Name == "imageid")//检验子报告的图片序列ID
                                 {
                                     rtbContent.AppendText(xmlTextReader.GetAttribute(0));
                                     rtbContent.AppendText(":");
                                     rtbContent.AppendText(Environment.NewLine);
                                     string strtemp = xmlTextReader.ReadString();
                                     string[] imgline = strtemp.Split('|');
                                     // Text without exactly one bar shows only the label.
                                     if (imgline.Length == 2)
                                     {
                                         string imgSavePath = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3003", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                         bool isR = true;
                                         string[] imgs = imgline[0].Split(',');
                                         for (int i = 0; i < imgs.Length; i++)
                                         {
                                             StringBuilder str = new StringBuilder();
                                             isR = true;
                                             str.Append(@"\\");
                                             str.Append(imgSavePath + @"\");
                                             str.Append(imgline[1] + @"活检图片\");
                                             str.Append(imgs[i]+".cmp");
                                             // A missing or unreadable file throws, which jumps to
                                             // the outer catch and stops rendering the rest of the
                                             // report.
                                             System.Drawing.Image img = System.Drawing.Image.FromFile(str.ToString());
                                             MemoryStream ms2 = new MemoryStream();
                                             img.Save(ms2, ImageFormat.Jpeg);
                                             ctlImageEx p = new ctlImageEx();
                                             byte[] imgbyet = ms2.ToArray();
                                             p.ImageData = Convert.ToBase64String(imgbyet);
                                             ms2.Close();
                                             new InlineUIContainer(p, rtbContent.Document.ContentEnd);
                                             // A line break follows every second image, and isR
                                             // records whether the last row is unfinished: three
                                             // images break after the second, and one more break
                                             // follows the third; two images break once and add
                                             // nothing.
                                             if ((i + 1) % 2 == 0)
                                             {
                                                 rtbContent.AppendText(Environment.NewLine);
                                                 isR = false;
                                             }
                                         }
                                         if (isR)
                                             rtbContent.AppendText(Environment.NewLine);
                                     }
                                 }
                                 break;
                             }
                         case XmlNodeType.Text:
                             {
                                    // Plain report text outside elements is appended as it is.
                                    rtbContent.AppendText(xmlTextReader.Value);
                                 break;
                             }
                         default:
                         {
                             break;
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 // Errors are logged only, so whatever was rendered before the error stays in
                 // rtbContent.
                 clsLogText log = new clsLogText();
                 bool ress = log.LogError(ex);
             }
             TextRange tr = new TextRange(rtbContent.Document.ContentStart, rtbContent.Document.ContentEnd);
             MemoryStream ms = new MemoryStream();
             tr.Save(ms, DataFormats.Rtf);
         }
        #endregion

        /// <summary>
        ///医嘱数据选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         private void dgvOrder_SelectionChanged(object sender, SelectionChangedEventArgs e)
         {
             // Clears rtbContent before every change, so a deselection leaves it empty.
             if (rtbContent != null) rtbContent.Document.Blocks.Clear();
             if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is clsOrder)
             {
                 clsOrder order = e.AddedItems[0] as clsOrder;
                 // Picks the detail lines whose order ID matches and writes each as "date name
                 // amountunit (spec)": amount "2", unit "mg" and spec "X" give "date name 2mg
                 // (X)".
                 List<clsOrderDetail> detaillist = lstOrderDetail.Where(p => p.m_strOrderdicid == order.strOrderID).ToList();
                 foreach (clsOrderDetail detail in detaillist)
                 {
                     string content = string.Format("{0} {1} {2}{3} ({4})", detail.m_strCreateDate, detail.m_strChargeItemName, detail.m_strAmount, detail.m_strUnit, detail.m_strSpec);
                     rtbContent.AppendText(content);
                     rtbContent.AppendText("\r");
                 }
             }
         }

        /// <summary>
        /// 既往病历选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
         private void m_dgvBihHistory_SelectionChanged(object sender, SelectionChangedEventArgs e)
         {
             if (e.AddedItems != null && e.AddedItems.Count > 0 && e.AddedItems[0] is clsBihInfo)
             {
                 clsBihInfo objBihInfo = e.AddedItems[0] as clsBihInfo;
                 // Lists the records of the chosen admission in the separate m_dgvHistoryCase
                 // grid, using that admission's own register ID.
                 getCaseList(objBihInfo.m_strRegisterID, "", m_dgvHistoryCase);
             }
         }
        
        /// <summary>
        /// 确定
        /// 获取检查检验数据，将选择项带回病历编辑界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // The result grid's visibility sets the mode: when it is visible the ticked lab
            // sub-items are returned, otherwise the text selected in rtbContent.
            if (dgCheckResult.Visibility == Visibility.Visible)
            {
                List<clsLisCheckResultMainModuel> lstModule = new List<clsLisCheckResultMainModuel>();
                for (int i = 0; i < dgCheckResult.Items.Count; i++)
                {
                    // Reads the check state from the CheckBox in each generated row; rows without a
                    // generated container use the isCheck flag on the model.
                    DependencyObject row = dgCheckResult.ItemContainerGenerator.ContainerFromIndex(i);
                    // ContainerFromIndex returns null for rows that have not been generated, such
                    // as rows a virtualizing DataGrid keeps out of view.
                    DataGridRow datarow = (DataGridRow)row;
                    if (datarow != null)
                    {
                        DataGridTemplateColumn column = dgCheckResult.Columns[0] as DataGridTemplateColumn;
                        FrameworkElement element = dgCheckResult.Columns[0].GetCellContent(dgCheckResult.Items[i]);
                        if (element != null)
                        {
                            // The row's CheckBox is found by the name cbsel in the first column's
                            // template; only IsChecked true counts, so an indeterminate box is not
                            // taken.
                            CheckBox cb = column.CellTemplate.FindName("cbsel", element) as CheckBox;
                            if (cb.IsChecked == true)
                            {
                                lstModule.Add(dgCheckResult.Items[i] as clsLisCheckResultMainModuel);
                            }
                        }
                    }
                    else
                    {
                        clsLisCheckResultMainModuel objItem = dgCheckResult.Items[i] as clsLisCheckResultMainModuel;
                        if (objItem != null && objItem.isCheck)
                        {
                            lstModule.Add(objItem);
                        }
                    }
                }
                if (lstModule.Count > 0)
                {
                    // Uses the first row's apply date and joins the item texts with ";": date "D"
                    // with items "A 1 u" and "B 2 v" gives "D A 1 u;B 2 v"; all rows come from one
                    // request, so they share that date.
                    m_strReturn = lstModule[0].m_strApplyDate + " " + String.Join(";", lstModule.Select(p => p.m_strCheckItems).ToArray());
                }
                else
                {
                    clsMessageBox.Show("请选中需要引用的记录！");
                    return;
                }
            }
            else
            {
                // On the other tabs only text the user has selected in rtbContent is returned, and
                // with nothing selected the window stays open with a prompt.
                string text = rtbContent.Selection.Text;
                if (string.IsNullOrEmpty(text))
                {
                    clsMessageBox.Show("请选中详细内容中，需要回写的文字！");
                    return;
                }
                m_strReturn = text;
            }

            // With a bound parent the window stays open and can hand over several values in turn;
            // otherwise setting DialogResult closes it, which WPF allows only for a window opened
            // with ShowDialog.
            if (m_parentEditor != null)
            {
                m_parentEditor.GetReferenceDataMultiply(this, m_strReturn);
            }
            else
            {
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting m_strReturn or DialogResult means nothing is written back.
            this.Close();
        }

        /// <summary>
        /// 检验检查单未启用状态，只显示数据引用窗口并指定tab为检查检验tab
        /// </summary>
        public void setCheckInfoShowOnly()
        {
            // Leaves the lab tab among those shown; collapsing a TabItem does not change
            // docTab.SelectedIndex, so the tab to open is chosen separately, for example through
            // LoadData's index.
            tabItem1.Visibility = Visibility.Collapsed;//既往病程
            tabItem3.Visibility = Visibility.Collapsed;//检查
            tabItem5.Visibility = Visibility.Collapsed;//医嘱
            tabItem7.Visibility = Visibility.Collapsed;//既往病例
            strTooltip.Visibility = Visibility.Hidden;
            btnOK.Content = "将选中的文字写回表单";
        }

        /// <summary>
        /// 检验检查单未启用状态，只显示数据引用窗口并指定tab为检查pacs tab
        /// </summary>
        public void setPacsCheckInfoShowOnly()
        {
            // Counterpart of setCheckInfoShowOnly that leaves the examination tab instead of the
            // lab tab.
            tabItem1.Visibility = Visibility.Collapsed;//既往病程
            tabItem4.Visibility = Visibility.Collapsed;//检验
            tabItem5.Visibility = Visibility.Collapsed;//医嘱
            tabItem7.Visibility = Visibility.Collapsed;//既往病例
            strTooltip.Visibility = Visibility.Hidden;
            btnOK.Content = "将选中的文字写回表单";
        }

        private void cbbSelALL_Click(object sender, RoutedEventArgs e)
        {
        }

        private void dgCheckResultCheck_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Ticks every sub-item of the current lab request through its isCheck flag, which
        /// btnOK_Click reads directly for rows without a generated container.
        /// </summary>
        private void BtnSelectAll_Click(object sender, RoutedEventArgs e)
        {

            if (docTab.SelectedIndex == 2)
            {
                if (lstResultDet == null) { return; }
                foreach (clsLisCheckResultMainModuel objModuel in lstResultDet)
                {
                    objModuel.isCheck = true;
                }
            }
        }

        /// <summary>
        /// Clears isCheck on every sub-item of the current lab request, the reverse of
        /// BtnSelectAll_Click.
        /// </summary>
        private void BtnClearAll_Click(object sender, RoutedEventArgs e)
        {
            if(docTab.SelectedIndex==2)
            {
                if (lstResultDet == null) { return; }
                foreach (clsLisCheckResultMainModuel objModuel in lstResultDet)
                {
                    objModuel.isCheck = false;
                }
            }
        }

        private void WpfWinBase_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException unless the left button is down, hence the
            // check.
            if (e.ButtonState == System.Windows.Input.MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }   

    }

    
}
