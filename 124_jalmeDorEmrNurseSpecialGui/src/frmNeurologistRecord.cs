/*
 * Builds the neurology nursing record grid by defining a 29-column DataTable, loading every saved
 * record of the selected patient session and turning each record's revisions into display rows.
 * m_mthPerformSessionChanged clears the grid, fetches and sorts the transfer data, inserts
 * blank-record placeholder rows and loads the row arrays from m_objGetRecordsValueArr. The slot
 * order of those arrays must match the columns made in m_mthInitDataTable. Close revisions by the
 * same user are folded, and neighbour comparisons give cells modifier XML or red text.
 * m_dtmPreRecordDate is shared across blocks so that dates print only when they change, which is
 * why each reload clears first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;

using System.Xml;
using System.Text;

using Emr.Nurse.Special.Gui;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>神经内外科护理记录单</summary>
    public partial class frmNeurologistRecord : frmRecordsBase
    {
        #region "构造函数"
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmNeurologistRecord()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
            // dtTempTable is named "RecordDetail" here, and m_mthClearPatientRecordInfo empties it
            // again on each reload. The fixed form and grid sizes come after InitializeComponent,
            // so they take the place of any sizes the designer set.
            dtTempTable = new System.Data.DataTable("RecordDetail");
            this.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }
        #endregion

        #region "函数，方法"

        /// <summary>
        /// 初始化记录数据表
        /// </summary>
        /// <param name="p_dtbRecordTable"></param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {

            // This column order is the contract for every row array in this file. Slots 0–5 hold
            // the record dates, the type and the displayed day and time, slots 6–26 the
            // observation cells, slot 27 the nurse signature and slot 28 the creating user.
            // m_objGetRecordsValueArr writes by these indices and m_objGetRecordMainContent reads
            // 0, 2, 3 and 28 back, so inserting or reordering a column shifts all of them.
            p_dtbRecordTable.Columns.Add("RecordDate");
            DataColumn p_dcmRecordType = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(p_dcmRecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            DataColumn p_dcmRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            // The empty-string defaults mean that a row which does not supply a day or time, such
            // as a continuation row for an extra intake item or SPECIAL line, shows an empty cell
            // rather than a null.
            p_dcmRecordDateofDay.DefaultValue = "";
            DataColumn p_dcmRecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            p_dcmRecordTime.DefaultValue = "";

            // Observation columns are typed clsDSTRichTextBoxValue so that each cell carries its
            // text, its DST XML with modifier information and an optional text colour, all set by
            // m_objGetRecordsValueArr.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(clsDSTRichTextBoxValue));

            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));

            p_dtbRecordTable.Columns.Add("BLOODSUGAR", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));

            p_dtbRecordTable.Columns.Add("HEADACHE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("NAUSEA", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("VOMITING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn p_dcmExecute = p_dtbRecordTable.Columns.Add("ExecuseSign");
            p_dcmExecute.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
            // SPECIAL is only displayed in the grid. m_objGetRecordsValueArr splits its text into
            // fixed-width lines and shows one line per grid row.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;
            // Column styles are passed to m_mthSetControl in display order.
            // m_dtgRecordDetail_MouseDown treats grid columns 20 and 21 as CUSTOM1 and CUSTOM2,
            // which matches their positions in this call sequence (date 0, time 1, CONSCIOUS 2 and
            // so on). Adding or moving a column here therefore shifts those indices.
            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcCONSCIOUS);
            this.m_mthSetControl(this.m_dtcPUPILDIAMETER1);
            this.m_mthSetControl(this.m_dtcPUPILDIAMETER2);
            this.m_mthSetControl(this.m_dtcPUPILLIGHT1);
            this.m_mthSetControl(this.m_dtcPUPILLIGHT2);

            this.m_mthSetControl(this.m_dtcTEMPERATURE);
            this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING);
            this.m_mthSetControl(this.m_dtcBLOODPRESS);
            this.m_mthSetControl(this.m_dtcBLOODOXYGEN);

            this.m_mthSetControl(this.m_dtcBLOODSUGAR);
            this.m_mthSetControl(this.m_dtcINCONTENT);
            this.m_mthSetControl(this.m_dtcINVOLUME);
            this.m_mthSetControl(this.m_dtcOUTCONTENT);
            this.m_mthSetControl(this.m_dtcOUTVOLUME);

            this.m_mthSetControl(this.m_dtcHEADACHE);
            this.m_mthSetControl(this.m_dtcNAUSEA);
            this.m_mthSetControl(this.m_dtcVOMITING);
            this.m_mthSetControl(this.m_dtcCUSTOM1);
            this.m_mthSetControl(this.m_dtcCUSTOM2);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);

            // The embedded "\r\n" sequences and leading spaces stack the header words vertically
            // in the tall header cell. m_mthSetCustomColumn strips the line breaks again when it
            // shows a current header to the user.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";

            this.m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
            this.m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
            this.m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
            this.m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";

            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";

            this.m_dtcBLOODSUGAR.HeaderText = "  指\r\n  尖\r\n  血\r\n  糖\r\n mmol/l";
            this.m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";

            this.m_dtcHEADACHE.HeaderText = " \r\n\r\n  头\r\n  痛\r\n";
            this.m_dtcNAUSEA.HeaderText = " \r\n\r\n  恶\r\n  心\r\n";
            this.m_dtcVOMITING.HeaderText = " \r\n\r\n  呕\r\n  吐\r\n";
            // The custom headers start from whatever m_strCustomColumn1 and m_strCustomColumn2
            // hold now. They are refreshed when a loaded revision carries a non-empty CUSTOM1 name
            // or when the user renames a column.
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        /// <summary>
        /// 清除记录信息
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // Setting m_dtmPreRecordDate back to DateTime.MinValue makes the first row loaded
            // afterwards show its day and time, unless that record's date is MinValue itself. Row
            // index 0 is selected before the rows are cleared.
            m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        /// <summary>
        /// 获得护理记录富文本框Xml代码
        /// </summary>
        /// <param name="p_strText"></param>
        /// <param name="p_strModifyUserID"></param>
        /// <param name="p_strModifyUserName"></param>
        /// <returns></returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps one field value in DST XML tagged with the given modifier ID and name, drawn
            // as black text on white. m_objGetRecordsValueArr uses it only for values that the
            // next revision of the same record changed.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }
        #endregion

        /// <summary>
        /// 获得记录Domain
        /// </summary>
        /// <returns></returns>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            // Supplies the records domain for enmRecordsType.Special, which is the same type
            // mniAppend_Click passes when adding a record.
            return new clsRecordsDomain(enmRecordsType.Special);
        }

        /// <summary>
        /// 获得记录内容对应的主表数据
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            // p_objDataArr is a row array in the m_mthInitDataTable layout: index 0 is RecordDate,
            // 2 is OpenDate, 3 is ModifyDate and 28 is CreateUserID. A clsNeuroLogistVO is
            // produced whatever the record type.
            clsTrackRecordContent p_objRecordNurseNew = null;
            enmDiseaseTrackType p_enmType = (enmDiseaseTrackType)p_intRecordType;
            if (p_enmType == enmDiseaseTrackType.Special) { p_objRecordNurseNew = new clsNeuroLogistVO(); }

            if (p_objRecordNurseNew == null) { p_objRecordNurseNew = new clsNeuroLogistVO(); }
            if (this.m_ObjCurrentEmrPatient != null)
            {
                p_objRecordNurseNew.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                // Without a current patient no content object can be built, so the user is told
                // and null is returned before any date is parsed.
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            // The patient is cast to clsEmrInBedPatient_VO to reach m_dtmEMRInDate, which
            // m_mthPerformSessionChanged copies from the selected session.
            p_objRecordNurseNew.m_dtmInPatientDate = ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_dtmEMRInDate;
            // The date slots are read as strings, which is what the untyped table columns hold,
            // and parsed with DateTime.Parse. Text that is not a date makes Parse throw.
            p_objRecordNurseNew.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            p_objRecordNurseNew.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            p_objRecordNurseNew.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            p_objRecordNurseNew.m_strCreateUserID = (string)p_objDataArr[28];
            return p_objRecordNurseNew;
        }

        /// <summary>
        /// 获取引用的文件名
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Only the Special type maps to an edit form, frmNeurologistRecord_Con. Every other
            // type yields null.
            enmDiseaseTrackType p_enmType = (enmDiseaseTrackType)p_intRecordType;
            if (p_enmType == enmDiseaseTrackType.Special)
            {
                return new frmNeurologistRecord_Con();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 当子窗体被关闭，并传过来的DialogResiult为Yes时，进行的处理
        /// </summary>
        /// <param name="p_frmSubForm">需要被处理的子窗体</param>

        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // The whole session is reloaded rather than patching single rows.
            // m_mthPerformSessionChanged clears the grid and rebuilds it from stored data, so the
            // saved edit appears already folded and coloured.
            m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 从表中删除数据
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_dtmCreateRecordTime"></param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Removal also reloads the whole session. This rebuilds every row a record spans
            // (intake, output and SPECIAL lines) along with the folding that depends on
            // neighbouring revisions.
            m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 修改护理记录
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_dtmCreateRecordTime">记录写入时间</param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // The edit form comes from m_frmGetRecordForm and is loaded with the in-bed patient
            // and the record's creation time. m_mthShowSubForm then shows it with the record type.
            frmDiseaseTrackBase p_frmTemp = this.m_frmGetRecordForm(p_intRecordType);
            p_frmTemp.m_mthSetDiseaseTrackInfo((clsEmrInBedPatient_VO)(this.m_ObjCurrentEmrPatient), p_dtmCreateRecordTime);
            this.m_mthShowSubForm(p_frmTemp, p_intRecordType, true);
        }

        /// <summary>
        /// 清楚已填写护理记录
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // The custom headers are blanked here and return only when a loaded revision carries a
            // CUSTOM1 name. A patient without named custom columns therefore shows empty headers,
            // not the previous patient's names.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
        }

        /// <summary>
        /// 新增护理记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // The new record uses enmRecordsType.Special, the same type as the domain from
            // m_objGetRecordsDomain.
            m_mthAddNewRecord((int)enmRecordsType.Special);
        }

        /// <summary>
        /// 获得记录对应的值数组
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            // Turns one transfer-data block into grid row arrays. Each stored revision becomes one
            // or more 29-slot rows, with extra rows for further intake items, output items and
            // SPECIAL text lines.
            object[] p_objRecordReturn, p_objTemp;
            System.Collections.ArrayList al, al2;
            int i = 0, j = 0;
            bool p_blnIfConcatenate;//是否拼接

            bool p_blnIfNewRecord;//是否新纪录
            clsNeuroLogist_DataInfo p_objClsNurseReord;
            try
            {
                // al collects the finished row arrays. al2 holds one three-part entry per
                // revision: the SPECIAL text lines, their matching XML lines and the line count.
                al = new System.Collections.ArrayList();
                al2 = new System.Collections.ArrayList();
                i = 0;
                j = 0;
                p_blnIfConcatenate = false;
                p_blnIfNewRecord = false;

                p_objClsNurseReord = new clsNeuroLogist_DataInfo();
                // The argument must be a clsNeuroLogist_DataInfo. Any other transfer type makes
                // this cast throw, and the catch below shows the message and returns null.
                p_objClsNurseReord = (clsNeuroLogist_DataInfo)p_objTransDataInfo;
                // With neither records nor details there is nothing to show. Returning null makes
                // m_mthPerformSessionChanged load no rows for this block.
                if (p_objClsNurseReord.m_objRecordArr == null && p_objClsNurseReord.m_objDetailArr == null)
                {
                    return null;
                }
                //取出文字内容
                if (p_objClsNurseReord.m_objRecordArr != null)
                {
                    string p_strSPECIAL = "", p_strSPECIAL_XML = "";
                    for (int k = 0; k < p_objClsNurseReord.m_objRecordArr.Length; k++)
                    {
                        clsNeuroLogistVO p_objClsNurseReordNew = p_objClsNurseReord.m_objRecordArr[k];
                        object[] p_objTemp2 = new object[3];
                        string[] p_strSPECIAL_VCHRArr, p_strSPECIAL_XMLArr;
                        p_strSPECIAL = p_objClsNurseReordNew.m_strSPECIAL_VCHR;
                        p_strSPECIAL_XML = p_objClsNurseReordNew.m_strSPECIAL_XML;
                        // A non-empty CUSTOM1 name on a revision overwrites both cached custom
                        // names, CUSTOM2 included even when it is empty. The last such revision in
                        // the array wins.
                        if (p_objClsNurseReordNew.m_strCUSTOM1_NAME != "")
                        {
                            this.m_strCustomColumn1 = p_objClsNurseReordNew.m_strCUSTOM1_NAME;
                            this.m_strCustomColumn2 = p_objClsNurseReordNew.m_strCUSTOM2_NAME;
                            m_mthSetCustomColumnName();
                        }
                        // SPECIAL text and its XML are split together with a limit of 38, so each
                        // line keeps its own XML. Each resulting line later fills slot 26 of its
                        // own grid row. For example, text that splits into two lines needs at
                        // least two rows for that revision.
                        ctlRichTextBox.m_mthSplitXmlByBytes(p_strSPECIAL, p_strSPECIAL_XML, 38, out p_strSPECIAL_VCHRArr, out p_strSPECIAL_XMLArr);
                        p_objTemp2[0] = p_strSPECIAL_VCHRArr;
                        p_objTemp2[1] = p_strSPECIAL_XMLArr;
                        p_objTemp2[2] = p_strSPECIAL_VCHRArr.Length;
                        al2.Add(p_objTemp2);
                    }
                }
                if (p_objClsNurseReord.m_objRecordArr != null)
                {
                    // j is the revision count. Because al2 received exactly one entry per
                    // revision, al2.Count equals j throughout the loop below.
                    j = p_objClsNurseReord.m_objRecordArr.Length;
                }

                int p_intOtherCount = 0;
                int p_intMinCombinHour = 0;
                // The merge window in hours comes from system setting "3001" for the current
                // hjalriria; a missing or non-numeric value falls back to 6.
                try
                {
                    p_intMinCombinHour = Int32.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    p_intMinCombinHour = 6;
                }
                // i tracks the al2 entry of the current revision. It advances once per revision,
                // whether the revision is folded (the continue below) or shown (inside the while
                // loop), so al2[i] stays the SPECIAL lines of revision k.
                for (int k = 0; k < j; k++)
                {
                    p_blnIfConcatenate = false;
                    // Each revision starts with a fresh 29-slot array. A folded revision leaves it
                    // before anything is written.
                    p_objRecordReturn = new Object[29];
                    objCurrent = p_objClsNurseReord.m_objRecordArr[k];
                    // At the last revision the "next" comparisons run against a freshly
                    // constructed clsNeuroLogistVO. The previous revision instead stays null at k
                    // = 0, and every check on it is then skipped.
                    clsNeuroLogistVO p_objNextRecordContent = new clsNeuroLogistVO();
                    if (k < j - 1)
                    {
                        p_objNextRecordContent = p_objClsNurseReord.m_objRecordArr[k + 1];
                    }
                    clsNeuroLogistVO p_objPreRecordContent = null;
                    if (k > 0)
                    {
                        p_objPreRecordContent = p_objClsNurseReord.m_objRecordArr[k - 1];
                    }
                    // The current revision is hidden when the next one belongs to the same record
                    // (same create and open dates), was modified by the user who created the
                    // current one, and falls within the merge window.
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan p_spsSpan = p_objNextRecordContent.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        // The span is truncated to whole hours before comparing. With the default
                        // of 6, a modification at 08:00 and the next at 12:30 gives 4.5, truncated
                        // to 4, so the earlier revision folds. A next one at 14:10 gives 6.17,
                        // truncated to 6, so both show. A next revision dated earlier gives a
                        // negative span, which also folds.
                        if ((int)p_spsSpan.TotalHours < p_intMinCombinHour)
                        {
                            // This flag stays true until the next shown revision has been built
                            // and keeps that revision's fields from being marked red below.
                            p_blnIfNewRecord = true;
                            i++;
                            continue;
                        }
                    }
                    // Header slots are filled only for a revision with a non-MinValue creation
                    // date. Slot 4 gets the day only when it differs from the last shown row's
                    // day, and slot 5 gets the time only when the full timestamp differs, so rows
                    // of one day show the date once.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        p_objRecordReturn[0] = objCurrent.m_dtmRecordDate;
                        p_objRecordReturn[1] = (int)enmRecordsType.Special;
                        p_objRecordReturn[2] = objCurrent.m_dtmOpenDate;
                        p_objRecordReturn[3] = objCurrent.m_dtmModifyDate;
                        // Slot 28 (29 - 1) is CreateUserID, the value m_objGetRecordMainContent
                        // reads back from p_objDataArr[28].
                        p_objRecordReturn[29 - 1] = objCurrent.m_strCreateUserID;
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        { p_objRecordReturn[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd"); }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        { p_objRecordReturn[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm"); }
                    }
                    bool p_blnIfOtherSignerNotLast = false;
                    // Every observation field below follows this pattern. The text is the current
                    // value, and the XML stays "<root />" unless the next revision of the same
                    // record holds a different value, in which case it is tagged with the current
                    // revision's modifier. p_blnIfOtherSignerNotLast is reset after each use so
                    // one field's colour never carries into the next.
                    string p_strDSTText = objCurrent.m_strCONSCIOUS_RIGHT;
                    string p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    // The cell turns red when the previous revision of the same record (same
                    // create and open dates) left this field empty, unless this revision is the one
                    // shown right after a fold.
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strCONSCIOUS_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp1 = new clsDSTRichTextBoxValue();
                    p_objTemp1.m_strText = p_strDSTText;
                    p_objTemp1.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp1.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    // Slot 6 is CONSCIOUS. Slots 7 to 10 follow with the left and right pupil
                    // diameters and the left and right pupil light reactions, in table-column
                    // order.
                    p_objRecordReturn[6] = p_objTemp1;

                    p_strDSTText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strPUPILDIAMETER1_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp13 = new clsDSTRichTextBoxValue();
                    p_objTemp13.m_strText = p_strDSTText;
                    p_objTemp13.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp13.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[7] = p_objTemp13;

                    p_strDSTText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strPUPILDIAMETER2_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp12 = new clsDSTRichTextBoxValue();
                    p_objTemp12.m_strText = p_strDSTText;
                    p_objTemp12.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp12.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[8] = p_objTemp12;

                    p_strDSTText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strPUPILLIGHT1_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp11 = new clsDSTRichTextBoxValue();
                    p_objTemp11.m_strText = p_strDSTText;
                    p_objTemp11.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp11.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[9] = p_objTemp11;

                    p_strDSTText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strPUPILLIGHT2_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp10 = new clsDSTRichTextBoxValue();
                    p_objTemp10.m_strText = p_strDSTText;
                    p_objTemp10.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp10.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[10] = p_objTemp10;

                    // Slots 11 to 16 hold temperature, pulse, breathing, blood pressure, blood
                    // oxygen and blood sugar, in the order of the table columns.
                    p_strDSTText = objCurrent.m_strTEMPERATURE_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strTEMPERATURE_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp9 = new clsDSTRichTextBoxValue();
                    p_objTemp9.m_strText = p_strDSTText;
                    p_objTemp9.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp9.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[11] = p_objTemp9;

                    p_strDSTText = objCurrent.m_strPULSE_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strPULSE_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp8 = new clsDSTRichTextBoxValue();
                    p_objTemp8.m_strText = p_strDSTText;
                    p_objTemp8.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp8.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[12] = p_objTemp8;

                    p_strDSTText = objCurrent.m_strBREATHING_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strBREATHING_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp7 = new clsDSTRichTextBoxValue();
                    p_objTemp7.m_strText = p_strDSTText;
                    p_objTemp7.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp7.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[13] = p_objTemp7;

                    p_strDSTText = objCurrent.m_strBLOODPRESS_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strBLOODPRESS_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp6 = new clsDSTRichTextBoxValue();
                    p_objTemp6.m_strText = p_strDSTText;
                    p_objTemp6.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp6.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[14] = p_objTemp6;

                    p_strDSTText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strBLOODOXYGEN_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp5 = new clsDSTRichTextBoxValue();
                    p_objTemp5.m_strText = p_strDSTText;
                    p_objTemp5.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp5.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[15] = p_objTemp5;

                    p_strDSTText = objCurrent.m_strBLOODSUGAR_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strBLOODSUGAR_RIGHT != objCurrent.m_strBLOODSUGAR_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strBLOODSUGAR_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strBLOODSUGAR_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp4 = new clsDSTRichTextBoxValue();
                    p_objTemp4.m_strText = p_strDSTText;
                    p_objTemp4.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp4.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[16] = p_objTemp4;


                    // The slot index jumps from 16 to 21 here because slots 17 to 20 (intake and
                    // output content and volume) are filled per item inside the detail-row loop
                    // further down.
                    p_strDSTText = objCurrent.m_strHEADACHE_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strHEADACHE_RIGHT != objCurrent.m_strHEADACHE_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strHEADACHE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strHEADACHE_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp19 = new clsDSTRichTextBoxValue();
                    p_objTemp19.m_strText = p_strDSTText;
                    p_objTemp19.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp19.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[21] = p_objTemp19;

                    p_strDSTText = objCurrent.m_strNAUSEA_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strNAUSEA_RIGHT != objCurrent.m_strNAUSEA_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strNAUSEA_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strNAUSEA_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp18 = new clsDSTRichTextBoxValue();
                    p_objTemp18.m_strText = p_strDSTText;
                    p_objTemp18.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp18.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[22] = p_objTemp18;

                    p_strDSTText = objCurrent.m_strVOMITING_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strVOMITING_RIGHT != objCurrent.m_strVOMITING_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strVOMITING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strVOMITING_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp17 = new clsDSTRichTextBoxValue();
                    p_objTemp17.m_strText = p_strDSTText;
                    p_objTemp17.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp17.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[23] = p_objTemp17;

                    // The custom fields use the same neighbour comparisons. m_mthSetCustomColumn
                    // renames their headers, not their values.
                    p_strDSTText = objCurrent.m_strCUSTOM1_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strCUSTOM1_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp14 = new clsDSTRichTextBoxValue();
                    p_objTemp14.m_strText = p_strDSTText;
                    p_objTemp14.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp14.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[24] = p_objTemp14;

                    p_strDSTText = objCurrent.m_strCUSTOM2_RIGHT;
                    p_strDSTXml = "<root />";
                    if (p_objNextRecordContent != null && p_objNextRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objNextRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && p_objNextRecordContent.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                    {
                        p_strDSTXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (p_objPreRecordContent != null && p_objPreRecordContent.m_dtmCreateDate == objCurrent.m_dtmCreateDate && p_objPreRecordContent.m_dtmOpenDate == objCurrent.m_dtmOpenDate && string.IsNullOrEmpty(p_objPreRecordContent.m_strCUSTOM2_RIGHT) && !p_blnIfNewRecord)
                    {
                        p_blnIfOtherSignerNotLast = true;
                    }
                    clsDSTRichTextBoxValue p_objTemp15 = new clsDSTRichTextBoxValue();
                    p_objTemp15.m_strText = p_strDSTText;
                    p_objTemp15.m_strDSTXml = p_strDSTXml;
                    if (p_blnIfOtherSignerNotLast)
                    {
                        p_objTemp15.m_clrTextColor = Color.Red;
                        p_blnIfOtherSignerNotLast = false;
                    }
                    p_objRecordReturn[25] = p_objTemp15;


                    // Since i equals the current revision index and al2.Count equals j, this body
                    // runs once per shown revision and ends in break. It emits that revision's
                    // detail rows.
                    while (i < al2.Count)
                    {
                        // Intake and output are stored as XML fragments of NAME/AMOUNT pairs. For
                        // an empty value m_suSplitXML returns null, which counts as zero items
                        // below.
                        InOrOutItem[] inout3 = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] inout2 = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        for (int q = 0; q < Math.Max(Math.Max(Math.Max(inout3 == null ? 0 : inout3.Length, inout2 == null ? 0 : inout2.Length), objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length), (((string[])((object[])al2[i])[0])).Length); q++)
                        {
                            if (inout3 != null && inout3.Length > 0 && q < inout3.Length)
                            {
                                p_strDSTText = inout3[q].Name;
                                p_strDSTXml = "<root />";
                                clsDSTRichTextBoxValue p_objInName = new clsDSTRichTextBoxValue();
                                p_objInName.m_strText = p_strDSTText;
                                p_objInName.m_strDSTXml = p_strDSTXml;
                                p_objRecordReturn[17] = p_objInName;

                                p_strDSTText = inout3[q].Amount;
                                p_strDSTXml = "<root />";
                                clsDSTRichTextBoxValue p_objInAmount = new clsDSTRichTextBoxValue();
                                p_objInAmount.m_strText = p_strDSTText;
                                p_objInAmount.m_strDSTXml = p_strDSTXml;
                                p_objRecordReturn[18] = p_objInAmount;


                            }
                            if (inout2 != null && inout2.Length > 0 && q < inout2.Length)
                            {
                                p_strDSTText = inout2[q].Name;
                                p_strDSTXml = "<root />";
                                clsDSTRichTextBoxValue p_objOutName = new clsDSTRichTextBoxValue();
                                p_objOutName.m_strText = p_strDSTText;
                                p_objOutName.m_strDSTXml = p_strDSTXml;
                                p_objRecordReturn[19] = p_objOutName;

                                p_strDSTText = inout2[q].Amount;
                                p_strDSTXml = "<root />";
                                clsDSTRichTextBoxValue p_objOutAmount = new clsDSTRichTextBoxValue();
                                p_objOutAmount.m_strText = p_strDSTText;
                                p_objOutAmount.m_strDSTXml = p_strDSTXml;
                                p_objRecordReturn[20] = p_objOutAmount;


                            }
                            // sign counts the rows of the current revision, so only the first row
                            // gets the first signer's last name in slot 27 (29 - 2, the nurse
                            // signature column). It is reset to 0 once the revision is done.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null)
                            {
                                p_strDSTText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                p_objRecordReturn[29 - 2] = p_strDSTText;
                            }
                            if (q < (((string[])((object[])al2[i])[0])).Length)
                            {
                                p_strDSTText = ((string[])((object[])al2[i])[0])[q];
                                p_strDSTXml = ((string[])((object[])al2[i])[1])[q];
                                clsDSTRichTextBoxValue p_objSpecialLine = new clsDSTRichTextBoxValue();
                                p_objSpecialLine.m_strText = p_strDSTText;
                                p_objSpecialLine.m_strDSTXml = p_strDSTXml;
                                p_objRecordReturn[26] = p_objSpecialLine;
                            }
                            // After a row is stored, a new empty array is started. Continuation
                            // rows therefore carry only the cells set for their own item or line
                            // and leave the header slots null.
                            al.Add(p_objRecordReturn);
                            p_objRecordReturn = new Object[29];
                        }
                        sign = 0;
                        // m_dtmPreRecordDate moves to this revision's record date, so the next
                        // shown revision prints its day and time only when they differ.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i++;
                        p_blnIfConcatenate = true;
                        break;
                    }
                    // This branch covers a revision whose al2 entry has already been used up (i
                    // equal to al2.Count). It emits one row per signer, with the first signer's
                    // name on the first row, and clears the day slot when the date repeats.
                    if (!p_blnIfConcatenate && i == al2.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        { p_objRecordReturn[4] = null; }
                        for (int q = 0; q < (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length); q++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    p_strDSTText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    p_objRecordReturn[29 - 2] = p_strDSTText;
                                }
                            }
                            al.Add(p_objRecordReturn);
                            p_objRecordReturn = new Object[29];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    // p_blnIfNewRecord is cleared once a revision has been built. The red marking
                    // is therefore suppressed only for the revision shown directly after a fold.
                    p_blnIfNewRecord = false;

                }
                // Any al2 entries not used by the loop above are walked here, starting at line
                // p_intOtherCount. m_mthSetOtherDetail builds a SPECIAL-only array for each line,
                // and the first line is given objCurrent's time and, when it changed, its day.
                while (al2 != null && (i < al2.Count && al2.Count > 0))
                {
                    if (p_intOtherCount < (((string[])((object[])al2[i])[0])).Length)
                    {
                        for (int q = p_intOtherCount; q < (((string[])((object[])al2[i])[0])).Length; q++)
                        {
                            p_objTemp = new Object[29];
                            m_mthSetOtherDetail((object[])al2[i], i, q, null, out p_objTemp);
                            if (q == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                { p_objTemp[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd"); }
                                p_objTemp[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i++;
                        p_intOtherCount = 0;
                    }
                }
                // The ArrayList is copied into a jagged array with one element per grid row. The
                // elements keep the order built above, which is the order
                // m_mthPerformSessionChanged loads them in.
                object[][] p_objListValue = new object[al.Count][];
                for (int k = 0; k < al.Count; k++)
                {
                    p_objListValue[k] = (object[])al[k];
                }
                return p_objListValue;
            }
            catch (Exception ex)
            {

                // Any exception is shown and null is returned, so m_mthPerformSessionChanged loads
                // nothing for this block and moves on to the next.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 设置其他明细行
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="intCurrentDetail"></param>
        /// <param name="intRowOfCurrentDetail"></param>
        /// <param name="objCurrent"></param>
        /// <param name="objOtherDetail"></param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsNeuroLogistVO objCurrent, out object[] objOtherDetail)
        {

            // Builds a row array holding only one SPECIAL line. The text and XML at
            // intRowOfCurrentDetail of the al2 entry go into slot 26 (29 - 3), and all other slots
            // stay null.
            objOtherDetail = new Object[29];
            string p_strDSTText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string p_strDSTXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue p_objTemp = new clsDSTRichTextBoxValue();
            p_objTemp.m_strText = p_strDSTText;
            p_objTemp.m_strDSTXml = p_strDSTXml;
            objOtherDetail[29 - 3] = p_objTemp;
        }

        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left double-click, with a patient loaded, leads to the rename dialog. Single
            // clicks and other buttons do nothing here.
            if (this.m_ObjCurrentEmrPatient == null) { return; }
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 2))
            {
                DataGrid.HitTestInfo myHitTest;
                myHitTest = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
                // Indices 20 and 21 are the grid positions of CUSTOM1 and CUSTOM2.
                // m_strTempColumnName is cleared so a name from an earlier rename cannot be saved
                // again.
                if (myHitTest.Column == 20 || myHitTest.Column == 21)
                {
                    m_strTempColumnName = "";
                    m_mthSetCustomColumn(myHitTest.Column);
                }
            }
        }
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The current header is shown in the dialog without its line breaks. Only a Yes result
            // keeps the entered name; any other result leaves both the header and the stored name
            // untouched.
            string p_strColumnName = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn p_frmSetCustom = new frmSetCustomDataGridColumn(p_strColumnName);
            m_strTempColumnName = "";
            if (p_frmSetCustom.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = p_frmSetCustom.m_StrSetName;
            }
            else
            {
                return;
            }

            if (p_intColumn == 20)
            {
                // The cached name is passed by ref, so m_mthSaveColumnNameToDB rebuilds it as
                // wrapped header text, and that result becomes the visible header.
                m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            }
            if (p_intColumn == 21)
            {
                m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref m_strCustomColumn2);
                this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            }
        }
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // Names longer than 3 characters are cut into 3-character lines while more than 6
            // remain, and the last 4 to 6 characters stay together. For example, "ABCDEFG" becomes
            // "ABC\r\nDEFG" and "ABCDE" stays whole. A name of 1 to 3 characters puts each
            // character on its own line after a leading break, so "AB" becomes "\r\nA\r\nB".
            p_strColumnName = "";
            Inf_clsNeuroLogist_Service_Modify objToCall = clsServiceProxyFactory.Create<Inf_clsNeuroLogist_Service_Modify>();
            // An empty name is saved as an empty string, which blanks the header. The wrapping
            // loop consumes m_strTempColumnName as it goes.
            if (m_strTempColumnName != "")
            {
                int p_intLength = m_strTempColumnName.Length;
                if (p_intLength > 3)
                {
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName += m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName += m_strTempColumnName;
                }
                else
                {
                    for (int i = 0; i < p_intLength; i++)
                    {
                        p_strColumnName += "\r\n" + m_strTempColumnName[i];
                    }
                }
            }
            // Stored per hjalriria and registration ID, so the name belongs to this stay only.
            objToCall.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Copies the two cached custom names onto the column headers. m_objGetRecordsValueArr
        /// calls it when a loaded revision carries a CUSTOM1 name.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
        }
        #region "事件处理方法"
        /// <summary>
        /// 处理病人Session发生变化事件
        /// </summary>
        /// <param name="p_objSelectedSession"></param>
        /// <param name="p_intIndex"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                // Clearing comes first, so the rows and m_dtmPreRecordDate are reset even when no
                // session or patient is available, leaving an empty grid.
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }
                if ((p_objSelectedSession == null) || (this.m_ObjCurrentEmrPatient == null))
                {
                    return;
                }
                // 传入病人信息，并获得当前登录医生的权限（需要等待，直至获得同步登录结果信息
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                // 将当前病人信息和病人的Session对应起来
                ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                // m_mthSaveColumnNameToDB and the blank-record lookup below both read
                // m_strREGISTERID_CHR, so it is updated from the session before either runs.
                // Read-only state is then evaluated, and archive access is checked before any
                // record is fetched.
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();

                if (!this.m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                long intRecordCount;
                clsTransDataInfo[] p_objTransDataInfoArrAll;
                // Records are fetched by the session's registration ID. A count of zero or less,
                // or a null array, returns before the automatic new record below, so the grid
                // stays empty.
                intRecordCount = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out p_objTransDataInfoArrAll);
                if (intRecordCount <= 0 || p_objTransDataInfoArrAll == null)
                {
                    return;
                }

                //按医嘱执行单进行排序（新版本的按计划执行时间排序）
                this.m_mthSortTransData(ref p_objTransDataInfoArrAll);

                // Blank-record placeholders are looked up for this registration. Each row's
                // "opendate" is matched against a record's open date to the second, and dr[3]
                // gives how many grid rows the placeholder takes.
                clsDiseaseTrackAddBlankDomain blankDomain = new clsDiseaseTrackAddBlankDomain();
                DataTable sign;
                blankDomain.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out sign);
                for (int p_intOtherCount = 0; p_intOtherCount < p_objTransDataInfoArrAll.Length; p_intOtherCount++)
                {
                    if (sign != null && sign.Rows.Count > 0)
                    {
                        foreach (DataRow dr in sign.Rows)
                        {
                            if (p_objTransDataInfoArrAll[p_intOtherCount].m_objRecordContent != null)
                            {
                                if (p_objTransDataInfoArrAll[p_intOtherCount].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // The placeholder's first row sets RecordType to 100 and
                                    // OpenDate from dr[2], and dr[3] - 1 empty rows follow. For
                                    // example, dr[3] = 3 adds the header row and two empty rows
                                    // ahead of that record's own rows. Only the first matching
                                    // blank row is used, then the loop breaks.
                                    object[] drow = new object[5] {
                                null,
                                100,
                                dr[2].ToString(),
                                null,
                                null
                            };
                                    this.m_dtbRecords.Rows.Add(drow);
                                    for (int i = 0; i < int.Parse(dr[3].ToString()) - 1; i++)
                                    {
                                        this.m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // 获得并绑定行值数组，先加入数据库记录的项目
                    if (p_intOtherCount == 0)
                    {
                        clsNeuroLogist_DataInfo p_objTranDataInfo = (clsNeuroLogist_DataInfo)p_objTransDataInfoArrAll[0];
                        if (p_objTranDataInfo != null)
                        {
                            if (p_objTranDataInfo.m_objRecordArr != null)
                            {
                                clsNeuroLogistVO m_objCurrent = p_objTranDataInfo.m_objRecordArr[0];
                            }
                        }
                    }
                    // Each block's rows are loaded in the sorted order. BeginLoadData and
                    // EndLoadData suspend notifications and constraints for the batch, and the
                    // grid scrolls to the last row after each block.
                    object[][] recordsValues = this.m_objGetRecordsValueArr(p_objTransDataInfoArrAll[p_intOtherCount]);
                    if (recordsValues != null)
                    {
                        this.m_dtbRecords.BeginLoadData();
                        for (int i = 0; i < recordsValues.Length; i++)
                        {
                            this.m_dtbRecords.LoadDataRow(recordsValues[i], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        this.m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }
                // A new record is started automatically only when nothing at all was loaded and
                // m_blnIfNewDeletedRecord is false.
                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                { this.m_mthAutoAddNewRecord(); }
            }
            catch (Exception ex)
            {
                // Loading errors are shown with their stack trace. Rows loaded before the failure
                // stay in the grid.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// 打印记录
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                // Missing page settings are created, and the record is always set to print in
                // landscape.
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
                }
                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception p_egtError)
            {
                // A missing printer is recognised by the exception message text and gets a shorter
                // message. In either case the base print routine still runs afterwards.
                if (p_egtError.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(p_egtError.Message);
                }
            }
            base.m_mthStartPrint();
        }

        /// <summary>
        /// 获取打印的类
        /// </summary>
        /// <returns></returns>
        protected override infPrintRecord m_objGetPrintTool()
        {
            // clsNeurologistRecord_PrintTool supplies the printing for this record type.
            return new clsNeurologistRecord_PrintTool();
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Selecting the whole row of the current cell highlights every cell in the row the
            // user moves to.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary>
        /// Parses an intake or output fragment into name/amount pairs. For example,
        /// "&lt;NAME&gt;water&lt;/NAME&gt;&lt;AMOUNT&gt;200&lt;/AMOUNT&gt;&lt;NAME&gt;milk&lt;/NAME&gt;&lt;AMOUNT&gt;100&lt;/AMOUNT&gt;"
        /// yields two items. Empty input, and input without any AMOUNT, return null rather than an
        /// empty array.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] items = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // The string is read as an element-level fragment, so sibling elements without a
            // common root are accepted. XmlResolver is set to null so no external resources are
            // resolved.
            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.Unicode);
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.XmlResolver = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            List<InOrOutItem> itemList = new List<InOrOutItem>();
            InOrOutItem currentItem = new InOrOutItem();
            while (reader.Read())
            {
                XmlNodeType type = reader.NodeType;
                if (type == XmlNodeType.Element)
                {
                    if (reader.Name == "NAME")
                    {
                        currentItem = new InOrOutItem();
                        // A NAME element starts a new item and an AMOUNT element completes and
                        // adds it. A NAME without a following AMOUNT is dropped, and an AMOUNT
                        // before any NAME is added with a null name. Because InOrOutItem is a
                        // struct, each Add stores a copy, so later changes to currentItem leave
                        // added items as they were.
                        currentItem.Name = reader.ReadString();
                    }
                    else
                        if (reader.Name == "AMOUNT")
                        {
                            currentItem.Amount = reader.ReadString();
                            itemList.Add(currentItem);
                        }
                }
            }
            if (itemList.Count > 0)
            {
                items = itemList.ToArray();
            }
            return items;
        }

        /// <summary>
        /// One intake or output entry. Both fields hold the element text as read from the XML, with
        /// no number conversion.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
    }
}
