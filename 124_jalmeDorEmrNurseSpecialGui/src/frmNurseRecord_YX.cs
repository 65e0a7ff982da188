/*
 * Shows one inpatient's nursing record sheet as a grid. Each saved record version becomes one or
 * more rows holding vital signs, intake and output, feeding, oxygen, two user-named custom
 * columns, special notes wrapped across rows, and signer names. m_mthPerformSessionChanged drives
 * loading: it clears the grid, reads the patient's record sets and blank-row placeholders by
 * register id, and passes each set through m_objGetRecordsValueArr. That method emits 29-slot
 * arrays that match the columns made in m_mthInitDataTable slot for slot. Adding, editing and
 * saving go through a sub-form from m_frmGetRecordForm, and a Yes close or a removal reloads the
 * whole grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Nurse.Special.Gui;
using Emr.Nurse.Special.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Xml;
using System.Text;


namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// Fills in the hooks of frmRecordsBase for the NurseRecord_YX record type: table layout,
    /// loading and row building, the sub-form factory, save, print settings and renaming the custom
    /// columns. The fields m_dtmPreRecordDate, sign and objCurrent carry row-building state from
    /// one record version to the next while a load runs.
    /// </summary>
    public class frmNurseRecord_YX : frmRecordsBase
    {
        #region 初始化
        /// <summary>
        /// Bound to RecordDateofDay (slot 4). It shows the day only on a row that starts a new
        /// calendar day, so continuation rows leave it empty.
        /// </summary>
        private DataGridTextBoxColumn clmRecordDateofDay;
        /// <summary>
        /// Bound to RecordTime (slot 5). It holds the hour and minute of a version, left empty when
        /// the timestamp repeats the previous one.
        /// </summary>
        private DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Each cltDataGridDSTRichTextBox column binds by MappingName to a DataTable column of type
        /// clsDSTRichTextBoxValue, so every cell carries text, a DST XML string and possibly a text
        /// color set in m_objGetRecordsValueArr.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;
        private cltDataGridDSTRichTextBox m_dtcFEEDTYPE;
        private cltDataGridDSTRichTextBox m_dtcFEEDKIND;
        private cltDataGridDSTRichTextBox m_dtcOINTYPE;
        private cltDataGridDSTRichTextBox m_dtcOINMUCH;
        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;
        private cltDataGridDSTRichTextBox m_dtcPULSE;
        private cltDataGridDSTRichTextBox m_dtcBREATHING;
        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;
        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;
        private cltDataGridDSTRichTextBox m_dtcINCONTENT;
        private cltDataGridDSTRichTextBox m_dtcINVOLUME;
        private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;
        private cltDataGridDSTRichTextBox m_dtcOUTVOLUME;
        private cltDataGridDSTRichTextBox m_dtcCOUGH;
        private cltDataGridDSTRichTextBox m_dtcINFUSION;
        private cltDataGridDSTRichTextBox m_dtcNEEDLE;
        private cltDataGridDSTRichTextBox m_dtcHEALTH;
        /// <summary>
        /// Header text comes from m_strCustomColumn1. A double click on grid column 20 lets the
        /// user rename it through m_mthSetCustomColumn.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;
        /// <summary>
        /// Header text comes from m_strCustomColumn2 and is renamed through a double click on grid
        /// column 21.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;
        /// <summary>
        /// Holds one wrapped piece of the special notes per row. It is made read-only in
        /// m_mthInitDataTable.
        /// </summary>
        private cltDataGridDSTRichTextBox m_dtcSPECIAL;
        /// <summary>
        /// Bound to ExecuseSign (slot 27). Signer names are written only into the first row of a
        /// shown version.
        /// </summary>
        private DataGridTextBoxColumn clmExecuteSign;
        /// <summary>
        /// Created empty in the constructor and emptied again in m_mthClearPatientRecordInfo.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Record date of the last version turned into rows. Date and time cells are printed only
        /// when a new version differs from it. m_mthClearRecordInfo sets it to DateTime.MinValue.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// The version being turned into rows. It is a field, not a local, so the trailing loop
        /// after the main loop can still read the last version processed.
        /// </summary>
        private clsNurseVO_YX objCurrent;
        /// <summary>
        /// Counts rows emitted for the current version. Only the row where it reaches 1 receives
        /// signer names, and it goes back to 0 once that version's rows are done.
        /// </summary>
        private int sign;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_txtDiagnose;
        /// <summary>
        /// Custom header names, possibly with line breaks from m_mthSaveColumnNameToDB. They stay
        /// empty until a loaded version carries a non-empty CUSTOM1 name or the user renames a
        /// column.
        /// </summary>
        string m_strCustomColumn1 = "";
        string m_strCustomColumn2 = "";
        /// <summary>
        /// Name typed in the rename dialog. m_mthSaveColumnNameToDB consumes it by cutting it into
        /// pieces, so it no longer holds the full name after a save.
        /// </summary>
        string m_strTempColumnName = "";

        public frmNurseRecord_YX()
        {
            InitializeComponent();
            // The helper table gets the name RecordDetail and no columns.
            this.dtTempTable = new DataTable("RecordDetail");
        }

        /// <summary>
        /// 构建护理记录单DataTable
        /// </summary>
        /// <param name="p_dtbRecordTable"></param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Columns are added in the exact order of the 29 slots filled by
            // m_objGetRecordsValueArr: 0 record date, 1 record type, 2 open date, 3 modify date, 4
            // day, 5 time, 6 to 25 the observation columns, 26 notes, 27 signers, 28 creator id.
            // Inserting or moving a column here shifts every later slot, and the grid, m_mthSave
            // and m_objGetRecordMainContent all read by these positions.
            p_dtbRecordTable.Columns.Add("RecordDate");
            // Typed Int32 so that the blank-row marker 100 written in m_mthPerformSessionChanged
            // and the Convert.ToInt32 check in m_mthSave compare as numbers.
            DataColumn dcm = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(dcm);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // The empty-string default fills rows added with no values, such as the blank-row
            // padding added by Rows.Add().
            DataColumn dcmClmRecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            dcmClmRecordDateofDay.DefaultValue = "";
            // The time column takes the same empty default as the day column, so padding rows show
            // blank cells.
            DataColumn dcmClmCreateTime = p_dtbRecordTable.Columns.Add("RecordTime");
            dcmClmCreateTime.DefaultValue = "";
            //生命体征
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(clsDSTRichTextBoxValue));
            //出入量
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FEEDTYPE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("FEEDKIND", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OINTYPE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OINMUCH", typeof(clsDSTRichTextBoxValue));

            // Cough through SPECIAL fill slots 20 to 26. CUSTOM1 and CUSTOM2 take their headers
            // from the stored custom names.
            p_dtbRecordTable.Columns.Add("COUGH", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INFUSION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("NEEDLE", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("HEALTH", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            // The column name keeps the spelling ExecuseSign because clmExecuteSign.MappingName in
            // InitializeComponent uses the same string, and binding fails if only one side
            // changes.
            DataColumn dcmExecuteSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            dcmExecuteSign.DefaultValue = "";
            // Slot 28. It is not shown in the grid, and m_objGetRecordMainContent reads it back as
            // the creator id.
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // Notes arrive already wrapped into pieces by the row builder, so the grid does not
            // allow editing them in place.
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            //设置变形
            this.m_mthSetControl(this.clmRecordDateofDay);
            // Every column style goes through the base m_mthSetControl, so a new column needs the
            // same call to behave like the others.
            this.m_mthSetControl(this.clmCreateTime);
            this.m_mthSetControl(this.m_dtcTEMPERATURE); this.m_mthSetControl(this.m_dtcPULSE);
            this.m_mthSetControl(this.m_dtcBREATHING); this.m_mthSetControl(this.m_dtcBLOODPRESS); this.m_mthSetControl(this.m_dtcBLOODOXYGEN);
            this.m_mthSetControl(this.m_dtcCONSCIOUS); this.m_mthSetControl(this.m_dtcINCONTENT); this.m_mthSetControl(this.m_dtcINVOLUME);
            this.m_mthSetControl(this.m_dtcOUTCONTENT);
            this.m_mthSetControl(this.m_dtcOUTVOLUME); this.m_mthSetControl(this.m_dtcFEEDTYPE); this.m_mthSetControl(this.m_dtcFEEDKIND);
            this.m_mthSetControl(this.m_dtcOINTYPE); this.m_mthSetControl(this.m_dtcOINMUCH); this.m_mthSetControl(this.m_dtcCOUGH); this.m_mthSetControl(this.m_dtcINFUSION);
            this.m_mthSetControl(this.m_dtcNEEDLE); 
            this.m_mthSetControl(this.m_dtcHEALTH); 
            this.m_mthSetControl(this.m_dtcCUSTOM1); 
            this.m_mthSetControl(this.m_dtcCUSTOM2);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);

            // Headers use "\r\n" to stack their words or single characters over several lines,
            // which keeps the 50-pixel columns narrow.
            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            this.m_dtcFEEDTYPE.HeaderText = " 喂养\r\n\r\n 方式\r\n\r\n ";
            this.m_dtcFEEDKIND.HeaderText = " 喂养\r\n\r\n 种类\r\n\r\n ";
            this.m_dtcOINTYPE.HeaderText = " 吸氧\r\n\r\n 方式";
            this.m_dtcOINMUCH.HeaderText = " 吸氧\r\n\r\n 流量\r\nL/min";
            this.m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            this.m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            this.m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            this.m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            this.m_dtcBLOODOXYGEN.HeaderText = "  SaO2\r\n  %";
            this.m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            this.m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcCOUGH.HeaderText = " 咳嗽\r\n\r\n\r\n\r\n";
            this.m_dtcINFUSION.HeaderText = "  补\r\n\r\n\r\n\r\n  液";
            this.m_dtcNEEDLE.HeaderText = " 留置\r\n\r\n\r\n\r\n  针";
            this.m_dtcHEALTH.HeaderText = " 健康\r\n\r\n\r\n\r\n 教育";
            // Both names are usually still empty when the table is built. m_mthSetCustomColumnName
            // overwrites the headers once a loaded version supplies names.
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            // The leading line breaks push the header text down to line up with the taller stacked
            // headers beside it.
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    签名";
        }

        /// <summary>
        /// 清除护理记录单
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // MinValue makes the first version of the next load differ from the marker, so its day
            // and time are printed, unless its own record date is MinValue.
            this.m_dtmPreRecordDate = DateTime.MinValue;
            // The current row index is moved to 0 before the rows are removed.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }

        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            // Wraps a value in DST XML that carries the modifier's id and name, black on white.
            // The only callers are the observation blocks, where a later version of the same
            // record changed the value.
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// 取得住院患病跟踪记录领域对象
        /// </summary>
        /// <returns></returns>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            // Supplies a records domain object for the NurseRecord_YX record type.
            return new clsRecordsDomain(enmRecordsType.NurseRecord_YX);
        }

        /// <summary>
        /// 获取病人主记录 
        /// </summary>
        /// <param name="p_intRecordType">记录单类型</param>
        /// <param name="p_objDataArr">病人记录数据集合</param>
        /// <returns>返回病人记录值对象</returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(Int32 p_intRecordType, Object[] p_objDataArr)
        {
            // The matching case and the fallback both create clsNurseVO_YX, so any type code
            // yields that value object.
            clsTrackRecordContent objRecordMainContent = null;
            switch ((enmDiseaseTrackType)p_intRecordType)
            {
                case enmDiseaseTrackType.NurseRecord_YX:
                    objRecordMainContent = new clsNurseVO_YX();
                    break;
            }
            if (objRecordMainContent == null)
            {
                objRecordMainContent = new clsNurseVO_YX();
            }
            // Without a current patient it shows a message and returns null before any slot is
            // read.
            if (this.m_ObjCurrentEmrPatient != null)
            {
                objRecordMainContent.m_strInPatientID = this.m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            objRecordMainContent.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Reads the grid row by slot: 0 record date as create date, 2 open date, 3 modify
            // date, 28 creator id. These slots must hold strings that DateTime.Parse accepts, or
            // the cast or parse throws to the caller.
            objRecordMainContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objRecordMainContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objRecordMainContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objRecordMainContent.m_strCreateUserID = (string)p_objDataArr[28];

            return objRecordMainContent;
        }

        /// <summary>
        /// 创建护理记录子窗体工厂
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Only NurseRecord_YX gets a sub-form, built with the current diagnosis text. Any
            // other type code returns null.
            enmRecordsType enmTrackType = (enmRecordsType)p_intRecordType;
            switch (enmTrackType)
            {
                case enmRecordsType.NurseRecord_YX:
                    return new frmNurseRecord_YX_Con(this.m_txtDiagnose.Text);
            }
            return null;
        }

        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            // After a Yes close the whole grid is reloaded from the server for the current session
            // instead of patching a single row.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthRemoveDataFromDataTable(Int32 p_intRecordType, System.DateTime p_dtmCreateRecordTime)
        {
            // Removal also reloads everything for the current session. The type and time arguments
            // are not used.
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 增加保存病人病情记录
        /// </summary>
        protected override void m_mthSave()
        {
            try
            {
                // Scans from the bottom up, so the last row in the grid that has an open date is
                // the one saved.
                int intIndexOfRecordToSave = -1;
                for (int i = this.m_dtbRecords.Rows.Count - 1; i >= 0; i--)
                {
                    // Column 2 is OpenDate. Continuation rows and padding rows leave it empty, so
                    // they are skipped.
                    if (this.m_dtbRecords.Rows[i][2].ToString().Trim() != "")
                    {
                        intIndexOfRecordToSave = i;
                        break;
                    }
                }
                // An index of -1 means no row has an open date. It returns without saving.
                if (intIndexOfRecordToSave < 0)
                    return;

                // The open date string of the chosen row becomes the record time handed to the
                // sub-form.
                string strCreateDate = this.m_dtbRecords.Rows[intIndexOfRecordToSave][2].ToString();

                // Column 1 is RecordType. The value 100 marks the placeholder rows that
                // m_mthPerformSessionChanged inserts for blank records.
                int intRecordType = Convert.ToInt32(this.m_dtbRecords.Rows[intIndexOfRecordToSave][1]);
                if (intRecordType == 100)//如果选择的是空行
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该行是空行，请选择一条记录");
                    return;
                }

                // The sub-form is built and loaded but not shown. It is used only to run its save.
                frmDiseaseTrackBase objSubForm = this.m_frmGetRecordForm(intRecordType);
                objSubForm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, DateTime.Parse(strCreateDate));

                // A positive result counts as success, and the sub-form's DialogResult is then set
                // to Yes.
                if (objSubForm.m_lngSave() > 0)
                {
                    objSubForm.DialogResult = DialogResult.Yes;
                } 
                
            }
            catch (Exception ex)
            {
                // Any failure, including a failed parse of the date, is shown in a message box and
                // not rethrown.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 修改病人病情记录
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_dtmCreateRecordTime">创建时间</param>
        protected override void m_mthModifyRecord(Int32 p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Builds the sub-form for the given type, loads the version created at the given time
            // for the current patient, and hands it to the base m_mthShowSubForm with true.
            frmDiseaseTrackBase objSubForm = this.m_frmGetRecordForm(p_intRecordType);
            objSubForm.m_mthSetDiseaseTrackInfo(this.m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(objSubForm, p_intRecordType, true);
        }

        /// <summary>
        /// 清除病人病情记录
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // Clears the diagnosis box and the grid rows. m_mthClearRecordInfo then clears the
            // rows again and resets the previous-date marker, and the helper table is emptied as
            // well.
            this.m_txtDiagnose.Text = "";
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();
        }

        private void mniAppend_Click(Object sender, System.EventArgs e)
        {
            // The Append menu adds a new record of this form's own type through the base
            // m_mthAddNewRecord.
            this.m_mthAddNewRecord((int)enmRecordsType.NurseRecord_YX);
        }

        /// <summary>
        /// Turns one clsNurseRecord_DataInfo_YX, the saved versions of one record in array order,
        /// into grid rows. A shown version yields one row per wrapped notes piece: the first row
        /// carries day, time, observations and signers, and later rows carry only a notes piece.
        /// Versions quickly followed by another from the same user are hidden, values that a later
        /// version changed get a DST mark, and values filled where the previous version was empty
        /// turn red. It returns null when both arrays are null or when anything throws.
        /// </summary>
        protected override Object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            #region 参数
            //定义变量
            Object[] objValueArr = null;
            // Collects finished 29-slot rows in display order. They are copied into the jagged
            // array at the end.
            ArrayList alDisplayResult = new ArrayList();
            // One entry per version, in the same order as m_objRecordArr: an object[3] of text
            // pieces, XML pieces and piece count.
            ArrayList alNUrseData = new ArrayList();
            // Number of versions in m_objRecordArr, and so the number of passes of the main loop.
            Int32 intCountOfNewDetail = 0;
            // Index of the next unused notes entry in alNUrseData. Hidden versions and shown
            // versions both advance it.
            Int32 intCountOfCurrentDetail = 0;
            Boolean blnHasPrinted = false; //中间有被删除的记录就为True,起到隔行标记的作用;
            Boolean blnValueExceptPreRow = false; //标记当前记录的备注是否已经显示
            clsNurseRecord_DataInfo_YX p_objNurseDataInfo = new clsNurseRecord_DataInfo_YX();
            clsDSTRichTextBoxValue objControlValue;
            string strMainContent;
            string strDSTXml;
            string strDetail;
            string strDetailDSTXml;
            #endregion

            try
            {           
                // A transfer object of another subclass fails this cast, and the catch below
                // returns null.
                p_objNurseDataInfo = (clsNurseRecord_DataInfo_YX)p_objTransDataInfo;              
                if (p_objNurseDataInfo.m_objRecordArr == null && p_objNurseDataInfo.m_objDetailArr == null)
                {
                    return null;
                }

                if (p_objNurseDataInfo.m_objRecordArr != null)
                {
                    strDetail = "";
                    strDetailDSTXml = "";
                    string[] tempStrArray = null;
                    string[] tempXmlArray = null;
                    for (int k = 0; k < p_objNurseDataInfo.m_objRecordArr.Length; k++)
                    {
                        clsNurseVO_YX objRecord = p_objNurseDataInfo.m_objRecordArr[k];
                        Object[] objDetailCol = new Object[3];
                        strDetail = objRecord.m_strSPECIAL_VCHR;
                        strDetailDSTXml = objRecord.m_strSPECIAL_XML;
                        // A version with a non-empty CUSTOM1 name sets both custom names, with
                        // CUSTOM2 taken along even when empty. A later version overwrites an
                        // earlier one, so the last such version wins.
                        if (objRecord.m_strCUSTOM1_NAME != "")
                        {
                            this.m_strCustomColumn1 = objRecord.m_strCUSTOM1_NAME;
                            this.m_strCustomColumn2 = objRecord.m_strCUSTOM2_NAME;

                            this.m_mthSetCustomColumnName();
                        }
                        // The notes text and its XML are split with the limit 38 into parallel
                        // arrays. Each piece later becomes the SPECIAL cell of one row.
                        ctlRichTextBox.m_mthSplitXmlByBytes(strDetail, strDetailDSTXml, 38, out tempStrArray, out tempXmlArray);
                        objDetailCol[0] = tempStrArray;
                        objDetailCol[1] = tempXmlArray;
                        // The piece count is stored, but the loops below read the array lengths
                        // instead.
                        objDetailCol[2] = tempStrArray.Length;
                        alNUrseData.Add(objDetailCol);
                    }                
                }

                if (p_objNurseDataInfo.m_objRecordArr != null)
                {
                    intCountOfNewDetail = p_objNurseDataInfo.m_objRecordArr.Length;
                }

                #region 出入量
                // Merge threshold in whole hours, used by the hide rule inside the main loop.
                int intNursingInOutLine = 0;
                try
                {
                    // System setting 3001 for the current hjalriria is read as whole hours for the
                    // merge rule below. A missing or non-numeric value falls back to 6.
                    intNursingInOutLine = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intNursingInOutLine = 6;
                }

                clsNurseVO_YX objNextInOutLiquorDetail;
                // One pass per version. A pass either hides the version or emits its rows.
                for (int intIndex = 0; intIndex < intCountOfNewDetail; intIndex++)
                {
                    blnValueExceptPreRow = false;
                    // A fresh array per version, so no value leaks from the previous version's
                    // rows.
                    objValueArr = new object[29];
                    objCurrent = p_objNurseDataInfo.m_objRecordArr[intIndex];
                    // The last version has no successor, so it is compared with an empty value
                    // object instead of null.
                    objNextInOutLiquorDetail = new clsNurseVO_YX();

                    if (intIndex < intCountOfNewDetail - 1)
                        objNextInOutLiquorDetail = p_objNurseDataInfo.m_objRecordArr[intIndex + 1];
                    // The first version has no predecessor, so the red-fill checks are skipped for
                    // it.
                    clsNurseVO_YX objPreInOutLiquorDetail = null;
                    if (intIndex > 0)
                        objPreInOutLiquorDetail = p_objNurseDataInfo.m_objRecordArr[intIndex - 1];
                    // Runs before the hide check, so the diagnosis box ends with the value of the
                    // last version processed, hidden or not.
                    m_txtDiagnose.Text = objCurrent.m_strDIAGNOSE_VCHR;
                    //同一记录、同一操作人且与下一条相隔不足设定小时数的记录不显示
                    if ((objNextInOutLiquorDetail != null)                      
                        && objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim()
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        // Hides the current version when the next one belongs to the same record,
                        // was modified by the current creator, and follows within the threshold.
                        // With threshold 6, current modified 08:00 and next 13:30: 5.5 hours
                        // truncates to 5, which is less than 6, so it is hidden. With next at
                        // 14:10, 6.17 truncates to 6, which is not less than 6, so it is shown.
                        TimeSpan tsTemperatureTest = objNextInOutLiquorDetail.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)tsTemperatureTest.TotalHours < intNursingInOutLine)
                        {
                            // blnHasPrinted keeps the version displayed right after this hidden
                            // one from being painted red.
                            blnHasPrinted = true;
                            // The hidden version still consumes its notes entry so that later
                            // entries stay paired with their versions.
                            intCountOfCurrentDetail++;
                            continue;
                        }
                    }

                    #region 具体生命体征显示
                    // The header slots are filled only when the version has a create date.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        // Slots 0 to 3 and 28 are hidden data columns read back by m_mthSave and
                        // m_objGetRecordMainContent.
                        objValueArr[0] = objCurrent.m_dtmRecordDate;
                        objValueArr[1] = (Int32)enmRecordsType.NurseRecord_YX;
                        objValueArr[2] = objCurrent.m_dtmOpenDate;
                        objValueArr[3] = objCurrent.m_dtmModifyDate;
                        objValueArr[28] = objCurrent.m_strCreateUserID;
                        // The day is printed only when the calendar day differs from the previous
                        // version's. With the previous version on the same day at 08:00 and this
                        // one at 10:00, the day cell stays empty and the time shows 10:00.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objValueArr[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }

                        // The time is compared with the full timestamp, so it is left empty only
                        // when the record date repeats exactly.
                        if (this.m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objValueArr[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }                 

                    // Set by a field's predecessor check, read once, and cleared before the next
                    // field so each field is judged on its own.
                    bool blnIsFill = false;//是否为空值补填进行标记;
                    //处理体温
                    strMainContent = objCurrent.m_strTEMPERATURE_RIGHT;
                    // "<root />" means no DST mark. It is replaced only when a later version of
                    // the same record changed this value.
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        // If this version recorded 37.5 and the next version of the same record
                        // 38.0, this cell gets a DST mark carrying this version's modifier id and
                        // name.
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        // If the previous version of the same record left the temperature empty
                        // and this one fills it, the text turns red. Right after a hidden version
                        // blnHasPrinted is true, so no red is applied.
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strTEMPERATURE_RIGHT) && !(blnHasPrinted))
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        // Red marks a value filled in where the previous version had none. The
                        // flag is cleared right after use.
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 6, the TEMPERATURE column. Every block below repeats this compare-next,
                    // compare-previous pattern for its own field.
                    objValueArr[6] = objControlValue;
                    //处理脉率
                    strMainContent = objCurrent.m_strPULSE_RIGHT;
                    // Same default as the temperature block: no DST mark unless the next version
                    // changed the pulse value.
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strPULSE_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 7, the PULSE column.
                    objValueArr[7] = objControlValue;
                    //处理呼吸
                    strMainContent = objCurrent.m_strBREATHING_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strBREATHING_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 8, the BREATHING column.
                    objValueArr[8] = objControlValue;
                    //处理血压
                    strMainContent = objCurrent.m_strBLOODPRESS_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strBLOODPRESS_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 9, the BLOODPRESS column. Blood pressure is compared as a whole string,
                    // so any change in either number counts as a change.
                    objValueArr[9] = objControlValue;
                    //处理血氧饱和度
                    strMainContent = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strBLOODOXYGEN_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 10, the BLOODOXYGEN column.
                    objValueArr[10] = objControlValue;
                    //处理意识
                    strMainContent = objCurrent.m_strCONSCIOUS_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strCONSCIOUS_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 11, the CONSCIOUS column.
                    objValueArr[11] = objControlValue;
                    //处理入量内容
                    strMainContent = objCurrent.m_strINCONTENT_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strINCONTENT_RIGHT != objCurrent.m_strINCONTENT_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strINCONTENT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strINCONTENT_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 12, the INCONTENT column, the intake contents.
                    objValueArr[12] = objControlValue;
                    //处理入量
                    strMainContent = objCurrent.m_strINVOLUME_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strINVOLUME_RIGHT != objCurrent.m_strINVOLUME_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strINVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strINVOLUME_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 13, the INVOLUME column, the intake amount.
                    objValueArr[13] = objControlValue;
                    //处理出量内容
                    strMainContent = objCurrent.m_strOUTCONTENT_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strOUTCONTENT_RIGHT != objCurrent.m_strOUTCONTENT_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTCONTENT_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strOUTCONTENT_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 14, the OUTCONTENT column.
                    objValueArr[14] = objControlValue;
                    //处理出量
                    strMainContent = objCurrent.m_strOUTVOLUME_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strOUTVOLUME_RIGHT != objCurrent.m_strOUTVOLUME_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOUTVOLUME_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strOUTVOLUME_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 15, the OUTVOLUME column.
                    objValueArr[15] = objControlValue;
                    //处理喂养方式
                    strMainContent = objCurrent.m_strFEEDTYPE_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strFEEDTYPE_RIGHT != objCurrent.m_strFEEDTYPE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strFEEDTYPE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strFEEDTYPE_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 16, the FEEDTYPE column.
                    objValueArr[16] = objControlValue;
                    //处理喂养种类
                    strMainContent = objCurrent.m_strFEEDKIND_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strFEEDKIND_RIGHT != objCurrent.m_strFEEDKIND_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strFEEDKIND_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strFEEDKIND_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 17, the FEEDKIND column.
                    objValueArr[17] = objControlValue;
                    //处理吸氧方式
                    strMainContent = objCurrent.m_strOINTYPE_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strOINTYPE_RIGHT != objCurrent.m_strOINTYPE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOINTYPE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strOINTYPE_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 18, the OINTYPE column.
                    objValueArr[18] = objControlValue;
                    //处理吸氧流量
                    strMainContent = objCurrent.m_strOINMUCH_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strOINMUCH_RIGHT != objCurrent.m_strOINMUCH_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strOINMUCH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strOINMUCH_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 19, the OINMUCH column, the oxygen flow.
                    objValueArr[19] = objControlValue;
                    //处理咳嗽
                    strMainContent = objCurrent.m_strCOUGH_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strCOUGH_RIGHT != objCurrent.m_strCOUGH_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCOUGH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strCOUGH_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 20, the COUGH column.
                    objValueArr[20] = objControlValue;
                    //处理补液
                    strMainContent = objCurrent.m_strINFUSION_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strINFUSION_RIGHT != objCurrent.m_strINFUSION_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strINFUSION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strINFUSION_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 21, the INFUSION column.
                    objValueArr[21] = objControlValue;
                    //处理留置针
                    strMainContent = objCurrent.m_strNEEDLE_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strNEEDLE_RIGHT != objCurrent.m_strNEEDLE_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strNEEDLE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strNEEDLE_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 22, the NEEDLE column.
                    objValueArr[22] = objControlValue;
                    //处理健康教育
                    strMainContent = objCurrent.m_strHEATH_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strHEATH_RIGHT != objCurrent.m_strHEATH_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strHEATH_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strHEATH_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 23, the HEALTH column.
                    objValueArr[23] = objControlValue;
                    //处理自定义1
                    strMainContent = objCurrent.m_strCUSTOM1_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strCUSTOM1_RIGHT != objCurrent.m_strCUSTOM1_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strCUSTOM1_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 24, the CUSTOM1 column, whose header is the stored custom name.
                    objValueArr[24] = objControlValue;
                    //处理自定义2
                    strMainContent = objCurrent.m_strCUSTOM2_RIGHT;
                    strDSTXml = "<root />";
                    if (objNextInOutLiquorDetail != null)
                    {
                        if (objNextInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objNextInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && objNextInOutLiquorDetail.m_strCUSTOM2_RIGHT != objCurrent.m_strCUSTOM2_RIGHT)
                        {
                            strDSTXml = this.m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPreInOutLiquorDetail != null)
                    {
                        if (objPreInOutLiquorDetail.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && objPreInOutLiquorDetail.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPreInOutLiquorDetail.m_strCUSTOM2_RIGHT) && !blnHasPrinted)
                        {
                            blnIsFill = true;
                        }
                    }
                    objControlValue = new clsDSTRichTextBoxValue();
                    objControlValue.m_strText = strMainContent;
                    objControlValue.m_strDSTXml = strDSTXml;
                    if (blnIsFill)
                    {
                        objControlValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsFill = false;
                    }
                    // Slot 25, the CUSTOM2 column, the last observation slot. Slot 26 is filled
                    // from the notes pieces below.
                    objValueArr[25] = objControlValue;
                    #endregion

                    #region 添加备注数据
                    // This loop runs at most once per displayed record because of the break at its
                    // end. It takes the next unused notes entry by position, not by record.
                    // Records hidden by the merge rule above skip their own entry, so entries stay
                    // paired with their records in order.
                    while (intCountOfCurrentDetail < alNUrseData.Count)//显示所有备注
                    {
                        // The number of wrapped pieces decides how many rows this version takes:
                        // one piece gives one row, three pieces give three rows.
                        int intmaxArray = ((string[])((object[])alNUrseData[intCountOfCurrentDetail])[0]).Length; //通过循环次数将这一行所有记录显示出来.

                        for (int intExtIndex = 0; intExtIndex < intmaxArray; intExtIndex++)
                        {
                            // Counts rows within this version, so only the first row receives the
                            // signer names.
                            this.sign++;
                            #region 显示签名栏
                            if (sign == 1)
                            {
                                strMainContent = "";
                                if (objCurrent.objSignerArr != null)
                                    for (int i = 0; i < objCurrent.objSignerArr.Length; i++)
                                    {
                                        // Joins trimmed last names, each followed by a space. Two
                                        // signers named A and B give "A B ".
                                        strMainContent += objCurrent.objSignerArr[i].objEmployee.m_strLASTNAME_VCHR.Trim() + " ";
                                    }
                                objValueArr[27] = strMainContent;
                            }
                            #endregion
                            if (intExtIndex < ((string[])((object[])alNUrseData[intCountOfCurrentDetail])[0]).Length)
                            {
                                strMainContent = ((string[])((object[])alNUrseData[intCountOfCurrentDetail])[0])[intExtIndex];
                                strDSTXml = ((string[])((object[])alNUrseData[intCountOfCurrentDetail])[1])[intExtIndex];
                                objControlValue = new clsDSTRichTextBoxValue();
                                objControlValue.m_strText = strMainContent;
                                objControlValue.m_strDSTXml = strDSTXml;
                                // Slot 26 holds this piece of the notes, with its own XML so
                                // formatting marks survive the wrap.
                                objValueArr[26] = objControlValue;
                            }
                            // After the row is stored a fresh array starts, so later rows of this
                            // version carry only their notes piece.
                            alDisplayResult.Add(objValueArr);
                            objValueArr = new object[29];                           
                        }

                        this.sign = 0;
                        // Moves the marker to this version once its rows are done, so the next
                        // version's day and time are compared with it.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCountOfCurrentDetail++;
                        blnValueExceptPreRow = true;
                        // Only one notes entry is used per version.
                        break;
                    }
                    #endregion
                    //已经将所有备注全部显示完毕,需要填写签名,可能存在多个签名人,还得继续添加行来显示;
                    if (blnValueExceptPreRow == false && intCountOfCurrentDetail == alNUrseData.Count)
                    {
                        #region 显示备注多余行
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == this.m_dtmPreRecordDate.Date.ToString())
                        {
                            objValueArr[4] = null;
                        }
                        // Used when no notes entry is left for this version: one row is added per
                        // signer, and the first row keeps the observations already placed in the
                        // array plus the first signer's last name.
                        int intCountOfSigner = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int i = 0; i < intCountOfSigner; i++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                this.sign++;
                                if (this.sign == 1)
                                {
                                    strMainContent = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;
                                    objValueArr[27] = strMainContent;
                                }
                            }

                            alDisplayResult.Add(objValueArr);
                            objValueArr = new object[29];
                                                  
                        }
                        // Updates the marker and counter as the notes path does, so later versions
                        // compare with this one.
                        this.m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        this.sign = 0;
                        #endregion
                    }                                        
                    // Cleared after every shown version, so only the version right after a hidden
                    // one skips the red marks.
                    blnHasPrinted = false;
                }
                #endregion

                #region 添加备注多余行
                // Handles notes entries left over after the main loop, taking each entry's pieces
                // with the last processed version as objCurrent.
                int j = 0;
                while (alNUrseData != null && intCountOfCurrentDetail < alNUrseData.Count && alNUrseData.Count > 0)
                {
                    if (j < ((string[])((object[])alNUrseData[intCountOfCurrentDetail])[0]).Length)
                    {
                        for (int m = j; m < ((string[])((object[])alNUrseData[intCountOfCurrentDetail])[0]).Length; m++)
                        {
                            object[] objOtherDetail = new object[29];
                            // Builds a 29-slot row holding only piece m of the entry in slot 26.
                            this.m_mthSetOtherDetail((Object[])alNUrseData[intCountOfCurrentDetail], intCountOfCurrentDetail, m, null, out objOtherDetail);

                            if (m == 0)
                            {
                                // The first piece compares days as yyyyMMdd text against the
                                // marker to decide whether to print the day.
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objOtherDetail[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objOtherDetail[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");

                            }
                        }
                            
                        // The marker and counter move on once per entry, so the loop goes through
                        // the entries in order.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intCountOfCurrentDetail++;
                        j = 0;
                    }
                }
                #endregion

                // Copies the rows into a jagged array in display order. The caller loads each one
                // as a DataRow.
                object[][] objArrData = new object[alDisplayResult.Count][];
                for (int i = 0; i < alDisplayResult.Count; i++)
                {
                    objArrData[i] = (object[])alDisplayResult[i];
                }
                return objArrData;
            }
            catch (Exception ex)
            {
                // Any exception is shown, and null is returned so the caller loads nothing for
                // this record set.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns a fresh 29-slot row whose only value is the notes piece at
        /// intRowOfCurrentDetail, text and XML, in slot 26. The index must be valid for both arrays
        /// in objDetail.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsNurseVO_YX objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[29];
            string strMainContent = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strDSTXml = ((string[])objDetail[1])[intRowOfCurrentDetail];
            clsDSTRichTextBoxValue objControlValue = new clsDSTRichTextBoxValue();
            objControlValue.m_strText = strMainContent;
            objControlValue.m_strDSTXml = strDSTXml;
            objOtherDetail[26] = objControlValue;
        }

        #endregion

        #region 方法
        /// <summary>
        /// Double-click handler for renaming custom columns. It does nothing while no patient is
        /// loaded, because saving the name needs the patient's register id.
        /// </summary>
        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left && e.Clicks == 2)//双击
            {
                // Hit-test columns follow the column style order set in InitializeComponent: 0
                // day, 1 time, 2 to 19 the observation columns, 20 CUSTOM1, 21 CUSTOM2.
                DataGrid.HitTestInfo objHitInfo = this.m_dtgRecordDetail.HitTest(e.X, e.Y);
                #region 自定义列
                if (objHitInfo.Column == 20 || objHitInfo.Column == 21)
                {
                    // The pending name is cleared before the dialog so a value from an earlier
                    // rename cannot be saved by mistake.
                    this.m_strTempColumnName = "";
                    this.m_mthSetCustomColumn(objHitInfo.Column);
                }
                #endregion
            }
        }

        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The current header, with its inserted line breaks removed, is offered as the
            // starting text in the dialog.
            string strTempColumnName = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            frmSetCustomDataGridColumn frmSetColumnName = new frmSetCustomDataGridColumn(strTempColumnName);
            m_strTempColumnName = "";
            // Only a Yes result continues. Any other result leaves both the header and the stored
            // name unchanged.
            if (frmSetColumnName.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = frmSetColumnName.m_StrSetName;
            }
            else
            {
                return;
            }
            if (p_intColumn == 20)
            {
                // Saves the formatted name into m_strCustomColumn1 through the ref parameter, then
                // shows it in the header.
                this.m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref this.m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            }
            if (p_intColumn == 21)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref this.m_strCustomColumn2);
                this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
            }
        }

        /// <summary>
        /// Formats m_strTempColumnName into a stacked header, writes it into p_strColumnName, and
        /// stores it on the server under p_strColumnIndex. An empty pending name stores and returns
        /// an empty name.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            // The output is reset first because the loops below build it by appending.
            p_strColumnName = "";
            // The service proxy is created before any formatting, even when the name is empty.
            Inf_clsNurseRecordYX_Modify objCreate = clsServiceProxyFactory.Create<Inf_clsNurseRecordYX_Modify>();
            if (this.m_strTempColumnName != "")
            {
                int intLength = this.m_strTempColumnName.Length;

                // Longer names are cut into 3-character lines, and the last line keeps what
                // remains once at most 3 characters would follow. "ABCDEFGH" gives "ABC", then
                // "DEFGH". "ABCD" stays on one line.
                if (intLength > 3)
                {
                    while (this.m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName = p_strColumnName + this.m_strTempColumnName.Substring(0, 3) + "\r\n";
                        this.m_strTempColumnName = this.m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName = p_strColumnName + this.m_strTempColumnName;
                }
                else
                {
                    // Names of 1 to 3 characters get one character per line, each preceded by a
                    // break. "AB" gives "\r\nA\r\nB".
                    for (int i = 0; i < intLength; i++)
                    {
                        p_strColumnName = p_strColumnName + "\r\n" + this.m_strTempColumnName[i].ToString();
                    }
                }
            }
            // The name is stored per hjalriria and per register id, so each admission keeps its own
            // custom headers. The current patient must be set. The mouse handler checks this
            // before calling.
            objCreate.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Copies both stored names into the custom headers. The row builder calls it when a loaded
        /// version carries names.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = this.m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = this.m_strCustomColumn2;
        }


        /// <summary>
        /// 处理病人床签切换
        /// </summary>
        /// <param name="p_objSelectedSession"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            #region 变量
            // Filled by the domain call with one transfer object per record set of the patient.
            clsTransDataInfo[] objTransDataInfoArr = null;
            // Blank-record placeholders for the register id. They may be null or empty.
            DataTable objBlankDataTable = null;
            long lngRes;
            #endregion
            try
            {
                // The grid is cleared before any check, so an early return below leaves an empty
                // grid and not the previous patient's rows.
                if (this.m_dtgRecordDetail != null)
                {
                    this.m_mthClearPatientRecordInfo();
                }
                
                // Nothing is loaded without both a selected session and a current patient.
                if (p_objSelectedSession == null || this.m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                #region 从代码上来看Open事件触发时执行,m_mthSetCurrentEmrPatient方法的进行了公共处理呢.
                // Copies the session's admission data onto the current patient. The register id
                // set here is used by the blank-record query and by custom-name saves.
                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                #endregion
                this.m_mthIsReadOnly();
                // Archived cases that the user may not view stop here with a message and an empty
                // grid.
                if (this.m_blnCanShowRecordContent() == false)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                #region 根据注册Id获取主记录 
                lngRes = this.m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfoArr);                
                // A non-positive result or a null array ends the load with the grid still empty.
                if (lngRes <= 0 || objTransDataInfoArr == null)
                {
                    return;
                }
                #endregion
                // Sorted through the base before rows are built, so rows appear in the order the
                // sort gives.
                this.m_mthSortTransData(ref objTransDataInfoArr);

                #region 获取空行记录
                clsDiseaseTrackAddBlankDomain addBlankRecord = new clsDiseaseTrackAddBlankDomain();
                // The blank-record table is read by column "opendate", by index 2 for the open
                // date written into the marker row, and by index 3 for the number of rows to
                // reserve.
                addBlankRecord.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out objBlankDataTable);
                #endregion
                
                Object[][] objValueArr;
                #region 根据注册Id获取附记记录

                for (int j = 0; j < objTransDataInfoArr.Length; j++)
                {
                    clsTransDataInfo objRecord = objTransDataInfoArr[j];
                    // Before a record set's own rows, the first blank record whose open date
                    // matches it inserts placeholder rows: one type-100 marker row and then count
                    // minus 1 empty rows. A count of 3 gives the marker plus 2 empty rows.
                    if (objBlankDataTable != null && objBlankDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow dr in objBlankDataTable.Rows)
                        {
                            if ((objRecord.m_objRecordContent != null))
                            {
                                // Both dates are compared as text to the second, so differences
                                // below one second still count as a match.
                                if (objRecord.m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    Object[] objValue = new object[5];
                                    objValue[1] = 100;//这是一个空行
                                    objValue[2] = dr[2].ToString();
                                    this.m_dtbRecords.Rows.Add(objValue);
                                    for (int i = 0; i < (int.Parse(dr[3].ToString()) - 1); i++)
                                    {
                                        this.m_dtbRecords.Rows.Add();
                                    }
                                    break;
                                }
                            }                            
                        }                        
                    }
                    clsNurseRecord_DataInfo_YX objNurseTest;
                    if (j == 0)
                    {
                        objNurseTest = (clsNurseRecord_DataInfo_YX)objTransDataInfoArr[0];
                        if (objNurseTest != null && objNurseTest.m_objRecordArr != null)
                        {
                            clsNurseVO_YX objTestCurrent = objNurseTest.m_objRecordArr[0];
                        }
                    }
                    

                    // Each record set is turned into rows separately, while the previous-date
                    // marker keeps its value from the set before.
                    objValueArr = this.m_objGetRecordsValueArr(objRecord);
                    if (objValueArr != null)
                    {
                        // BeginLoadData and EndLoadData suspend notifications and constraint
                        // checks during the bulk load. With no primary key defined, each
                        // LoadDataRow call appends a row, and true marks it unchanged.
                        this.m_dtbRecords.BeginLoadData();
                        //添加行数据.
                        for (int i = 0; i < objValueArr.Length; i++)
                        {
                            //每一自然行的值加载进DataRow数据集.
                            this.m_dtbRecords.LoadDataRow(objValueArr[i], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls so the newest row is visible after each record set is loaded.
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }           
               
                #endregion

                // An empty grid opens a new record automatically, except right after a newly
                // deleted record, which the base flag reports.
                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with their stack trace, and the grid keeps whatever rows were
                // loaded before the failure.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 打开打印预览
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                // Gives the print document page settings if it has none, then prints in landscape
                // so all 24 columns fit across the page.
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
                }
                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception e)
            {
                // A missing printer is recognised by the exception text and gets its own message.
                if (e.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(e.Message);
                }
            }            
            // Runs even after the catch, so the base print flow starts whether or not the
            // landscape setup failed.
            base.m_mthStartPrint();
        }

        /// <summary>
        /// 得到打印工具
        /// </summary>
        /// <returns></returns>
        protected override infPrintRecord m_objGetPrintTool()
        {
            // The print tool receives the current diagnosis text so the printout shows it.
            return new clsNurseRecord_PrintTool_yx(this.m_txtDiagnose.Text);
        }

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving the current cell selects its whole row.
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber);
        }        
        /// <summary>
        /// 出入量项目的解析方法
        /// </summary>
        /// <param name="p_strXML"></param>
        /// <returns></returns>
        InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            // Parses a fragment of NAME and AMOUNT elements into pairs.
            // "<NAME>x</NAME><AMOUNT>5</AMOUNT><NAME>y</NAME><AMOUNT>3</AMOUNT>" gives two items,
            // x with 5 and y with 3. Null or empty input, or input with no AMOUNT, returns null.
            InOrOutItem[] strRes = null;
            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }
            // A parser context with fragment parsing lets the input hold several top-level
            // elements without a single root.
            XmlParserContext context = new XmlParserContext
                (null, null, null, XmlSpace.None, Encoding.Unicode);
            XmlTextReader reader = new XmlTextReader(p_strXML, XmlNodeType.Element, context);
            reader.WhitespaceHandling = WhitespaceHandling.None;
            List<InOrOutItem> intResList = new List<InOrOutItem>();
            InOrOutItem temp = new InOrOutItem();
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    // NAME starts a new item. AMOUNT completes the current one and appends a copy
                    // of the struct, so two AMOUNTs after one NAME give two items with the same
                    // name.
                    if (reader.Name == "NAME")
                    {
                        temp = new InOrOutItem();
                        temp.Name = reader.ReadString();
                    }
                    else if (reader.Name == "AMOUNT")
                    {
                        temp.Amount = reader.ReadString();
                        intResList.Add(temp);
                    }
                }
            }
            // An empty list gives null, not an empty array, so callers check for null.
            if (intResList.Count > 0 )
            {
                strRes = intResList.ToArray();
            }            
            return strRes;
        }
        
        #endregion

        /// <summary>
        /// Disposes the designer container, then lets the base release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates the column styles, adds them to dgtsStyles in display order, and
        /// binds each to its DataTable column by MappingName. Because of this order, the
        /// double-click handler finds the custom columns at positions 20 and 21.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNurseRecord_YX));
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new cltDataGridDSTRichTextBox();
            this.m_dtcFEEDTYPE = new cltDataGridDSTRichTextBox();
            this.m_dtcFEEDKIND = new cltDataGridDSTRichTextBox();
            this.m_dtcOINTYPE = new cltDataGridDSTRichTextBox();
            this.m_dtcOINMUCH = new cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new cltDataGridDSTRichTextBox();
            this.m_dtcINCONTENT = new cltDataGridDSTRichTextBox();
            this.m_dtcINVOLUME = new cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new cltDataGridDSTRichTextBox();
            this.m_dtcCOUGH = new cltDataGridDSTRichTextBox();
            this.m_dtcINFUSION = new cltDataGridDSTRichTextBox();
            this.m_dtcNEEDLE = new cltDataGridDSTRichTextBox();
            this.m_dtcHEALTH = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtDiagnose = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).BeginInit();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgtsStyles
            // 
            this.dgtsStyles.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.clmRecordDateofDay,
            this.clmCreateTime,
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcBLOODOXYGEN,
            this.m_dtcCONSCIOUS,
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTVOLUME,
            this.m_dtcFEEDTYPE,
            this.m_dtcFEEDKIND,
            this.m_dtcOINTYPE,
            this.m_dtcOINMUCH,
            this.m_dtcCOUGH,
            this.m_dtcINFUSION,
            this.m_dtcNEEDLE,
            this.m_dtcHEALTH,
            this.m_dtcCUSTOM1,
            this.m_dtcCUSTOM2,
            this.m_dtcSPECIAL,
            this.clmExecuteSign});
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.BackgroundColor = System.Drawing.Color.Gray;
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 72);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(799, 527);
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            this.m_dtgRecordDetail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseUp);
            this.m_dtgRecordDetail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dtgRecordDetail_MouseDown);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);
            // 
            // chkModifyWithoutMatk
            // 
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(235, 356);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(272, 327);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Controls.Add(this.label1);
            this.m_pnlNewBase.Controls.Add(this.m_txtDiagnose);
            this.m_pnlNewBase.Size = new System.Drawing.Size(799, 60);
            this.m_pnlNewBase.Visible = true;
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_ctlEmrPatientInfo, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.m_txtDiagnose, 0);
            this.m_pnlNewBase.Controls.SetChildIndex(this.label1, 0);
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(797, 29);
            // 
            // clmRecordDateofDay
            // 
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 80;
            // 
            // clmCreateTime
            // 
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 60;
            // 
            // m_dtcCONSCIOUS
            // 
            this.m_dtcCONSCIOUS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONSCIOUS.m_BlnGobleSet = true;
            this.m_dtcCONSCIOUS.m_BlnUnderLineDST = false;
            this.m_dtcCONSCIOUS.MappingName = "CONSCIOUS";
            this.m_dtcCONSCIOUS.Width = 50;
            // 
            // m_dtcFEEDTYPE
            // 
            this.m_dtcFEEDTYPE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFEEDTYPE.m_BlnGobleSet = true;
            this.m_dtcFEEDTYPE.m_BlnUnderLineDST = false;
            this.m_dtcFEEDTYPE.MappingName = "FEEDTYPE";
            this.m_dtcFEEDTYPE.Width = 50;
            // 
            // m_dtcFEEDKIND
            // 
            this.m_dtcFEEDKIND.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcFEEDKIND.m_BlnGobleSet = true;
            this.m_dtcFEEDKIND.m_BlnUnderLineDST = false;
            this.m_dtcFEEDKIND.MappingName = "FEEDKIND";
            this.m_dtcFEEDKIND.Width = 50;
            // 
            // m_dtcOINTYPE
            // 
            this.m_dtcOINTYPE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOINTYPE.m_BlnGobleSet = true;
            this.m_dtcOINTYPE.m_BlnUnderLineDST = false;
            this.m_dtcOINTYPE.MappingName = "OINTYPE";
            this.m_dtcOINTYPE.Width = 50;
            // 
            // m_dtcOINMUCH
            // 
            this.m_dtcOINMUCH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOINMUCH.m_BlnGobleSet = true;
            this.m_dtcOINMUCH.m_BlnUnderLineDST = false;
            this.m_dtcOINMUCH.MappingName = "OINMUCH";
            this.m_dtcOINMUCH.Width = 50;
            // 
            // m_dtcTEMPERATURE
            // 
            this.m_dtcTEMPERATURE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcTEMPERATURE.m_BlnGobleSet = true;
            this.m_dtcTEMPERATURE.m_BlnUnderLineDST = false;
            this.m_dtcTEMPERATURE.MappingName = "TEMPERATURE";
            this.m_dtcTEMPERATURE.Width = 50;
            // 
            // m_dtcPULSE
            // 
            this.m_dtcPULSE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPULSE.m_BlnGobleSet = true;
            this.m_dtcPULSE.m_BlnUnderLineDST = false;
            this.m_dtcPULSE.MappingName = "PULSE";
            this.m_dtcPULSE.Width = 50;
            // 
            // m_dtcBREATHING
            // 
            this.m_dtcBREATHING.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBREATHING.m_BlnGobleSet = true;
            this.m_dtcBREATHING.m_BlnUnderLineDST = false;
            this.m_dtcBREATHING.MappingName = "BREATHING";
            this.m_dtcBREATHING.Width = 50;
            // 
            // m_dtcBLOODPRESS
            // 
            this.m_dtcBLOODPRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODPRESS.m_BlnGobleSet = true;
            this.m_dtcBLOODPRESS.m_BlnUnderLineDST = false;
            this.m_dtcBLOODPRESS.MappingName = "BLOODPRESS";
            this.m_dtcBLOODPRESS.Width = 50;
            // 
            // m_dtcBLOODOXYGEN
            // 
            this.m_dtcBLOODOXYGEN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcBLOODOXYGEN.m_BlnGobleSet = true;
            this.m_dtcBLOODOXYGEN.m_BlnUnderLineDST = false;
            this.m_dtcBLOODOXYGEN.MappingName = "BLOODOXYGEN";
            this.m_dtcBLOODOXYGEN.Width = 50;
            // 
            // m_dtcINCONTENT
            // 
            this.m_dtcINCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINCONTENT.m_BlnGobleSet = true;
            this.m_dtcINCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcINCONTENT.MappingName = "INCONTENT";
            this.m_dtcINCONTENT.Width = 50;
            // 
            // m_dtcINVOLUME
            // 
            this.m_dtcINVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINVOLUME.m_BlnGobleSet = true;
            this.m_dtcINVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcINVOLUME.MappingName = "INVOLUME";
            this.m_dtcINVOLUME.Width = 50;
            // 
            // m_dtcOUTCONTENT
            // 
            this.m_dtcOUTCONTENT.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCONTENT.m_BlnGobleSet = true;
            this.m_dtcOUTCONTENT.m_BlnUnderLineDST = false;
            this.m_dtcOUTCONTENT.MappingName = "OUTCONTENT";
            this.m_dtcOUTCONTENT.Width = 50;
            // 
            // m_dtcOUTVOLUME
            // 
            this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
            // 
            // m_dtcCOUGH
            // 
            this.m_dtcCOUGH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCOUGH.m_BlnGobleSet = true;
            this.m_dtcCOUGH.m_BlnUnderLineDST = false;
            this.m_dtcCOUGH.MappingName = "COUGH";
            this.m_dtcCOUGH.Width = 50;
            // 
            // m_dtcINFUSION
            // 
            this.m_dtcINFUSION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINFUSION.m_BlnGobleSet = true;
            this.m_dtcINFUSION.m_BlnUnderLineDST = false;
            this.m_dtcINFUSION.MappingName = "INFUSION";
            this.m_dtcINFUSION.Width = 50;
            // 
            // m_dtcNEEDLE
            // 
            this.m_dtcNEEDLE.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcNEEDLE.m_BlnGobleSet = true;
            this.m_dtcNEEDLE.m_BlnUnderLineDST = false;
            this.m_dtcNEEDLE.MappingName = "NEEDLE";
            this.m_dtcNEEDLE.Width = 50;
            // 
            // m_dtcHEALTH
            // 
            this.m_dtcHEALTH.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcHEALTH.m_BlnGobleSet = true;
            this.m_dtcHEALTH.m_BlnUnderLineDST = false;
            this.m_dtcHEALTH.MappingName = "HEALTH";
            this.m_dtcHEALTH.Width = 50;
            // 
            // m_dtcCUSTOM1
            // 
            this.m_dtcCUSTOM1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM1.m_BlnGobleSet = true;
            this.m_dtcCUSTOM1.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM1.MappingName = "CUSTOM1";
            this.m_dtcCUSTOM1.Width = 50;
            // 
            // m_dtcCUSTOM2
            // 
            this.m_dtcCUSTOM2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCUSTOM2.m_BlnGobleSet = true;
            this.m_dtcCUSTOM2.m_BlnUnderLineDST = false;
            this.m_dtcCUSTOM2.MappingName = "CUSTOM2";
            this.m_dtcCUSTOM2.Width = 50;
            // 
            // m_dtcSPECIAL
            // 
            this.m_dtcSPECIAL.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcSPECIAL.m_BlnGobleSet = true;
            this.m_dtcSPECIAL.m_BlnUnderLineDST = false;
            this.m_dtcSPECIAL.MappingName = "SPECIAL";
            this.m_dtcSPECIAL.Width = 250;
            // 
            // clmExecuteSign
            // 
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(410, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 10000011;
            this.label1.Text = "诊断:";
            // 
            // m_txtDiagnose
            // 
            this.m_txtDiagnose.AccessibleDescription = "诊断";
            this.m_txtDiagnose.Location = new System.Drawing.Point(460, 32);
            this.m_txtDiagnose.Name = "m_txtDiagnose";
            this.m_txtDiagnose.Size = new System.Drawing.Size(329, 23);
            this.m_txtDiagnose.TabIndex = 10000010;
            // 
            // frmNurseRecord_YX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 611);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNurseRecord_YX";
            this.Text = "护理记录单(主窗体)";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.m_pnlNewBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One name and amount pair read by m_suSplitXML. Both fields stay strings, and the amount
        /// is not parsed as a number.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
    }
}
