/*
 * Shows a hematology nursing record sheet in a DataGrid, laying each saved entry out as one or
 * more rows in the 33 table columns that m_mthInitDataTable defines. m_mthPerformSessionChanged
 * clears the grid, fetches the patient's records for the chosen registration and passes each data
 * set to m_objGetRecordsValueArr, which folds stored versions into rows. Adding, editing and
 * deleting go through the base class and the frmHematologyDept_Con sub-form, and each finished
 * change reloads the whole sheet. m_dtmPreRecordDate carries across these calls to blank repeated
 * dates and times, so the clear methods must reset it before every load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    public partial class frmHematologyDept : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        #region 字段
        /// <summary>
        /// Created empty in the constructor and has its rows cleared along with the patient's
        /// records; no other code here reads or fills it.
        /// </summary>
        private System.Data.DataTable dtTempTable;
        /// <summary>
        /// Date and time of the last entry turned into rows. The row builders compare against it to
        /// leave the day and time cells empty when they repeat the row above. After a clear it
        /// holds DateTime.MinValue, so the first loaded entry shows both unless its own record date
        /// is MinValue.
        /// </summary>
        private DateTime m_dtmPreRecordDate;
        /// <summary>
        /// The record version being converted by m_objGetRecordsValueArr. It is a field rather than
        /// a local, so the trailing loop after the main loop can still read the last version
        /// handled.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsHematologyDept_VO objCurrent;
        /// <summary>
        /// Counts sub-rows within one shown entry; the signer's name goes only into the sub-row
        /// where the count reaches 1. It must be put back to 0 after each entry, otherwise the next
        /// entry's first sub-row would get no signer.
        /// </summary>
        private int sign;
        /// <summary>
        /// Header text of the custom column, already broken into lines. It is set from a record's
        /// CUSTOM_NAME while loading or from the formatted name after the naming dialog is saved,
        /// and it is not reset when the patient changes.
        /// </summary>
        private string m_strCustomColumn = "";
        /// <summary>
        /// Raw name typed into the naming dialog. m_mthSaveColumnNameToDB consumes it while cutting
        /// it into lines, so afterwards it holds only the last piece when the name was longer than
        /// three characters.
        /// </summary>
        private string m_strTempColumnName = "";
        #endregion

        #region "Windows 窗体设计器生成的代码"

        public frmHematologyDept()
        {
            InitializeComponent();
            this.dtTempTable = new DataTable("RecordDetail");

            // Set after InitializeComponent, so these sizes replace the form and grid sizes
            // written in the designer code.
            this.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }

        #endregion

        #region 类构造

        /// <summary>
        /// 初始化DataTable
        /// DataTable型用于保存需要显示于DataGrid中的数据
        /// 对DataTable进行设置
        /// </summary>
        /// <param name="p_dtbRecordTable"></param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            // Column order here is the index order used by every 33-element row array in
            // m_objGetRecordsValueArr and m_objGetRecordMainContent: 0 RecordDate, 1 RecordType, 2
            // OpenDate, 3 ModifyDate, 4 RecordDateofDay, 5 RecordTime, 6 to 15 the observations,
            // 16 to 19 intake and output, 20 to 28 the GLUCOSE columns, 29 CUSTOM, 30 SPECIAL, 31
            // ExecuseSign, 32 CreateUserID. Inserting or moving a column shifts every one of those
            // indexes.
            p_dtbRecordTable.Columns.Add("RecordDate");

            // The only int column; row builders put 257 here for version rows, and
            // m_mthPerformSessionChanged puts 100 for blank placeholder rows.
            DataColumn RecordType = new DataColumn("RecordType", typeof(int));
            p_dtbRecordTable.Columns.Add(RecordType);

            // Columns added by name alone are string columns; m_objGetRecordMainContent casts
            // these date cells to string and parses them back with DateTime.Parse.
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");

            // The empty default matters because row arrays leave this cell null when the day
            // repeats the row above, and a null in a loaded array takes the column default.
            DataColumn RecordDateofDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            RecordDateofDay.DefaultValue = "";

            DataColumn RecordTime = p_dtbRecordTable.Columns.Add("RecordTime");
            RecordTime.DefaultValue = "";

            // Each observation column holds a clsDSTRichTextBoxValue carrying text, DST XML and an
            // optional text colour, which the matching cltDataGridDSTRichTextBox column style
            // displays.
            p_dtbRecordTable.Columns.Add("CONSCIOUS", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER1", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILDIAMETER2", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT1", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PUPILLIGHT2", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("TEMPERATURE", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("PULSE", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BREATHING", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODPRESS", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("BLOODOXYGEN", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));

            p_dtbRecordTable.Columns.Add("GLUCOSE1", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE2", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE3", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE4", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE5", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE6", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE7", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE8", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("GLUCOSE9", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));

            // Holds one piece of the special-situation text per grid row, because
            // m_objGetRecordsValueArr splits that text into pieces and spreads them over sub-rows.
            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(jalmeDor.Emr.Control.clsDSTRichTextBoxValue));

            // Named ExecuseSign to match the MappingName of clmExecuteSign; the two names must
            // stay identical for the signer's name to appear in the grid.
            DataColumn ExecuseSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            ExecuseSign.DefaultValue = "";

            // Cell 32 of each row; m_objGetRecordMainContent reads the creator's ID back from it.
            p_dtbRecordTable.Columns.Add("CreateUserID");

            // Makes the special-situation column's rich text box read-only in the grid.
            m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

            this.m_mthSetControl(clmRecordDateofDay);
            this.m_mthSetControl(clmCreateTime);
            this.m_mthSetControl(m_dtcCONSCIOUS);
            this.m_mthSetControl(m_dtcPUPILDIAMETER1);
            this.m_mthSetControl(m_dtcPUPILDIAMETER2);
            this.m_mthSetControl(m_dtcPUPILLIGHT1);
            this.m_mthSetControl(m_dtcPUPILLIGHT2);
            this.m_mthSetControl(m_dtcTEMPERATURE);
            this.m_mthSetControl(m_dtcPULSE);
            this.m_mthSetControl(m_dtcBREATHING);
            this.m_mthSetControl(m_dtcBLOODPRESS);
            this.m_mthSetControl(m_dtcBLOODOXYGEN);
            this.m_mthSetControl(m_dtcINCONTENT);
            this.m_mthSetControl(m_dtcINVOLUME);
            this.m_mthSetControl(m_dtcOUTCONTENT);
            this.m_mthSetControl(m_dtcOUTVOLUME);
            this.m_mthSetControl(m_dtcGLUCOSE1);
            this.m_mthSetControl(m_dtcGLUCOSE2);
            this.m_mthSetControl(m_dtcGLUCOSE3);
            this.m_mthSetControl(m_dtcGLUCOSE4);
            this.m_mthSetControl(m_dtcGLUCOSE5);
            this.m_mthSetControl(m_dtcGLUCOSE6);
            this.m_mthSetControl(m_dtcGLUCOSE7);
            this.m_mthSetControl(m_dtcGLUCOSE8);
            this.m_mthSetControl(m_dtcGLUCOSE9);
            this.m_mthSetControl(m_dtcCUSTOM);
            this.m_mthSetControl(m_dtcSPECIAL);
            this.m_mthSetControl(clmExecuteSign);

            // Headers use \r\n breaks and leading spaces to stack short words vertically, since
            // most columns are only 50 pixels wide in the designer code.
            clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            clmCreateTime.HeaderText = "\r\n\r\n  时间";
            m_dtcCONSCIOUS.HeaderText = "  意\r\n\r\n\r\n\r\n  识";
            m_dtcPUPILDIAMETER1.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  左";
            m_dtcPUPILDIAMETER2.HeaderText = " 瞳孔\r\n\r\n 直径\r\n  mm\r\n  右";
            m_dtcPUPILLIGHT1.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  左";
            m_dtcPUPILLIGHT2.HeaderText = " 瞳孔\r\n\r\n 对光\r\n 反射\r\n  右";
            m_dtcTEMPERATURE.HeaderText = "  T\r\n\r\n\r\n\r\n  ℃";
            m_dtcPULSE.HeaderText = "  P/\r\n  HR\r\n\r\n  次/\r\n  分";
            m_dtcBREATHING.HeaderText = "  R\r\n\r\n  次\r\n  /\r\n  分";
            m_dtcBLOODPRESS.HeaderText = "  Bp\r\n\r\n\r\n\r\n mmHg";
            m_dtcBLOODOXYGEN.HeaderText = "  血\r\n  氧\r\n  饱\r\n  和\r\n  度\r\n  %";
            m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  内\r\n\r\n  容";
            m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n  内\r\n\r\n  容";
            m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";

            // Despite their names, GLUCOSE1 to GLUCOSE9 are headed as observations of anaemic
            // appearance, skin bleeding spots, oral mucosa bleeding, blurred vision, stool colour,
            // urine colour, infection, dizziness and fatigue; only these headers tell the columns
            // apart.
            m_dtcGLUCOSE1.HeaderText = " \r\n\r\n  贫\r\n  血\r\n  貌";
            m_dtcGLUCOSE2.HeaderText = " 出血\r\n  皮\r\n  肤\r\n  出\r\n  血\r\n  点\r\n /斑";
            m_dtcGLUCOSE3.HeaderText = " 出血\r\n  口\r\n  腔\r\n  黏\r\n  膜\r\n  出\r\n  血";
            m_dtcGLUCOSE4.HeaderText = " 出血\r\n  视\r\n  物\r\n  模\r\n  糊";
            m_dtcGLUCOSE5.HeaderText = " 出血\r\n  大\r\n  便\r\n  颜\r\n  色";
            m_dtcGLUCOSE6.HeaderText = " 出血\r\n  小\r\n  便\r\n  颜\r\n  色";
            m_dtcGLUCOSE7.HeaderText = " \r\n\r\n\r\n 感染\r\n";
            m_dtcGLUCOSE8.HeaderText = " \r\n\r\n  眩\r\n\r\n  晕";
            m_dtcGLUCOSE9.HeaderText = " \r\n\r\n  乏\r\n\r\n  力";
            // m_strCustomColumn is normally still empty at this point; the header gets its text
            // once a loaded record carries a custom name.
            m_dtcCUSTOM.HeaderText = m_strCustomColumn;

            m_dtcSPECIAL.HeaderText =  "\r\n\r\n           特殊情况记录";
            clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }

        #endregion

        #region mthClearRecordInfo

        /// <summary>
        /// 清除所有Record方面的信息：m_dtmPreRecordDate、DataTable
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            // MinValue makes the next loaded entry's day and time differ from it, so the first row
            // shows them.
            m_dtmPreRecordDate = DateTime.MinValue;

            m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// Wraps text in DST XML tagged with the given user ID and name, black on white, through
        /// s_strMakeDSTXml. m_objGetRecordsValueArr uses it for a value that a later version of the
        /// same entry changed, so the shown value carries who saved it.
        /// </summary>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return jalmeDor.Base.Control.ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID,
                p_strModifyUserName, Color.Black, Color.White);
        }

        #endregion 私有方法

        #region 重载方法

        /// <summary>
        /// 重载基类中方法。获取记录显示实体类对象。
        /// </summary>
        /// <returns></returns>
        protected override jalmeDor.Emr.Base.Gui.clsRecordsDomain m_objGetRecordsDomain()
        {
            // Ties the form's records domain to the HematologyDept_Con record type.
            return new jalmeDor.Emr.Base.Gui.clsRecordsDomain(jalmeDor.Emr.ValueObject.enmRecordsType.HematologyDept_Con);
        }

        /// <summary>
        /// 重载基类方法。根据记录类型及表格行数据生成记录主内容
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        protected override jalmeDor.Emr.ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            // Every record type yields a clsHematologyDept_VO: the switch covers only
            // HematologyDept_Con, and the null check below fills in the same type for any other
            // value.
            jalmeDor.Emr.ValueObject.clsTrackRecordContent objMainContent = null;
            jalmeDor.Emr.ValueObject.enmDiseaseTrackType enmRecordType = (jalmeDor.Emr.ValueObject.enmDiseaseTrackType)p_intRecordType;
            switch (enmRecordType)
            {
                case jalmeDor.Emr.ValueObject.enmDiseaseTrackType.HematologyDept_Con:
                    objMainContent = new jalmeDor.Emr.ValueObject.clsHematologyDept_VO();
                    break;

                default:
                    break;
            }

            if (objMainContent == null)
            {
                objMainContent = new jalmeDor.Emr.ValueObject.clsHematologyDept_VO();
            }
            // Without a current patient a message saying the current patient is empty is shown and
            // null is returned, so the caller gets no content.
            if (m_ObjCurrentEmrPatient != null)
            {
                objMainContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                jalmeDor.Emr.Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            objMainContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            // Indexes follow the table layout: 0 record date, 2 open date, 3 modify date, 32
            // creator ID.
            objMainContent.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objMainContent.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objMainContent.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objMainContent.m_strCreateUserID = (string)p_objDataArr[32];

            return objMainContent;
        }

        /// <summary>
        /// 实现基类方法。
        /// 获取记录子窗体
        /// </summary>
        /// <param name="p_intRecordType"></param>
        protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            // Maps the record type to its editing sub-form; any other type gives null.
            jalmeDor.Emr.ValueObject.enmDiseaseTrackType enmRecordType = (jalmeDor.Emr.ValueObject.enmDiseaseTrackType)p_intRecordType;
            switch (enmRecordType)
            {
                case jalmeDor.Emr.ValueObject.enmDiseaseTrackType.HematologyDept_Con:
                    return new frmHematologyDept_Con();

                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// 子窗体确认关闭后重新加载记录
        /// </summary>
        /// <param name="p_frmSubForm"></param>
        protected override void m_mthHandleSubFormClosedWithYes(jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
        {
            // Reloads the whole sheet for the current session instead of patching one row, so
            // version merging, red marks and row splitting are all recomputed.
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 删除记录后重新加载记录
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_dtmCreateRecordTime"></param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Deleting reloads everything, as after saving; the type and time arguments go unused
            // because the table is rebuilt from the server.
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            // Passes the current patient and the entry's create time to the sub-form before
            // m_mthShowSubForm shows it, so it opens on that entry.
            jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase objSubForm = m_frmGetRecordForm(p_intRecordType);
            objSubForm.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            this.m_mthShowSubForm(objSubForm, p_intRecordType, true);
        }

        /// <summary>
        /// 重载基类中方法。
        /// 清除病人记录信息。
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            // The rows are cleared here and again inside m_mthClearRecordInfo; that call is also
            // what resets m_dtmPreRecordDate before the next load.
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            // Only the header is blanked; m_strCustomColumn keeps its last value until a loaded
            // record supplies another name.
            this.m_dtcCUSTOM.HeaderText = "";
        }

        /// <summary>
        /// 添加新记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // New entries are always started with the HematologyDept_Con type.
            this.m_mthAddNewRecord((int)jalmeDor.Emr.ValueObject.enmDiseaseTrackType.HematologyDept_Con);
        }

        /// <summary>
        /// 重载基类中方法。
        /// 根据传入的数据结构生成相应的值的二维数组。
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        protected override object[][] m_objGetRecordsValueArr(jalmeDor.Emr.ValueObject.clsTransDataInfo p_objTransDataInfo)
        {
            // Turns one data set into grid rows. Versions are visited in order; a version saved
            // again by its creator within h hours is skipped in favour of the later one, and each
            // remaining version yields a main row with all observations plus sub-rows for extra
            // intake, output and special-text lines. Any exception shows its message and returns
            // null, so nothing from this set is loaded.
            try
            {
                object[] objValues = null;
                // arrRecords collects finished 33-element rows; arrDetails holds, per record
                // version and in the same order, the special text split into pieces.
                ArrayList arrRecords = new ArrayList();
                ArrayList arrDetails = new ArrayList();
                // i indexes arrDetails and must advance exactly once per version, whether the
                // version is skipped or shown, to stay aligned with index; j is the version count.
                int i = 0, j = 0;
                bool blnIsInRow = false, blnNextIsMatch = false;

                #region constantsDefine
                clsHematologyDept_DataInfo objHematologyDept = new clsHematologyDept_DataInfo();

                // The first instance is replaced at once; the cast throws if the data set is of
                // another type, which the catch turns into a message and null.
                objHematologyDept = (clsHematologyDept_DataInfo)p_objTransDataInfo;

                // With neither records nor details there is nothing to show and null is returned;
                // the caller then skips this set.
                if (objHematologyDept.m_objRecordArr == null && objHematologyDept.m_objDetailArr == null)
                {
                    return null;
                }

                string strSpecialXML = "";
                string strSpecialDesc = "";
                string[] strSpecialDescArr = null, strSpecialXMLArr = null;
                #region processDetailArr
                if (objHematologyDept.m_objRecordArr != null)
                {
                    for (int index = 0; index < objHematologyDept.m_objRecordArr.Length; index++)
                    {
                        object[] strItemArr=new object[3];
                        strSpecialDesc = objHematologyDept.m_objRecordArr[index].m_strSPECIAL_VCHR;
                        strSpecialXML = objHematologyDept.m_objRecordArr[index].m_strSPECIAL_XML;
                        // A non-empty CUSTOM_NAME on any version updates the header, so the last
                        // version carrying a name decides it.
                        if (objHematologyDept.m_objRecordArr[index].m_strCUSTOM_NAME != "")
                        {
                            m_strCustomColumn = objHematologyDept.m_objRecordArr[index].m_strCUSTOM_NAME;
                            m_mthSetCustomColumnName();
                        }
                        // Splits the special text and its XML by a 38-byte width into two parallel
                        // arrays; each piece later fills the SPECIAL cell of one sub-row.
                        jalmeDor.Base.Control.ctlRichTextBox.m_mthSplitXmlByBytes(strSpecialDesc, strSpecialXML, 38, out strSpecialDescArr, out strSpecialXMLArr);
                        strItemArr[0] = strSpecialDescArr;
                        strItemArr[1] = strSpecialXMLArr;
                        // Slot 2 holds the piece count; the code below reads the length from slot
                        // 0 instead.
                        strItemArr[2] = strSpecialDescArr.Length;
                        arrDetails.Add(strItemArr);
                    }
                }
                #endregion
                if (objHematologyDept.m_objRecordArr != null)
                {
                    // j is the number of versions; with no record array it stays 0 and the main
                    // loop does not run.
                    j = objHematologyDept.m_objRecordArr.Length;
                }
                #endregion

                // Stays 0, so the trailing loop starts each leftover detail at its first piece.
                int intRowOfCurrentDetail = 0;
                #region 时间间隔
                int h = 0;
                try
                {
                    // The merge window in hours comes from the hjalriria's system setting. If the
                    // lookup throws or the value is not an integer, 6 hours is used.
                    h = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    h = 6;
                }
                #endregion

                clsHematologyDept_VO objNext;
                clsHematologyDept_VO objPre;
                for (int index = 0; index < j; index++)
                {
                    blnNextIsMatch = false;
                    // A fresh 33-slot array per version; slots left null take the column default
                    // when loaded.
                    objValues = new object[33];

                    objCurrent = objHematologyDept.m_objRecordArr[index];
                    // On the last version objNext is an empty clsHematologyDept_VO rather than
                    // null, so the null checks below pass and only the field comparisons against
                    // it decide.
                    objNext = new clsHematologyDept_VO();
                    if (index < j - 1)
                    {
                        objNext = objHematologyDept.m_objRecordArr[index + 1];
                    }
                    objPre = null;

                    if (index > 0)
                    { objPre = objHematologyDept.m_objRecordArr[index - 1]; }

                    // Two versions belong to the same entry when create and open dates match, and
                    // the next must be saved by the entry's creator. Example with h = 6: modify
                    // times 08:00 and 10:30 give 2.5 hours, truncated to 2, so the 08:00 version
                    // is skipped and only the later one is shown. At 08:00 and 14:30 the span is
                    // 6.5, truncated to 6, which is not below 6, so both are shown.
                    if (objNext != null &&
                        objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                        objNext.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() &&
                        objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan ts = objNext.m_dtmModifyDate - objCurrent.m_dtmModifyDate;
                        if ((int)ts.TotalHours < h)
                        {
                            // blnIsInRow stays set until the next shown version has been built,
                            // so only that version gets no red "newly filled" marking below.
                            blnIsInRow = true;
                            i++;
                            // continue skips all row building for this version, including its
                            // intake, output and special-text sub-rows.
                            continue;
                        }
                    }
                    // A version with no create date gets no date, type or user cells, but its
                    // field values are still laid out below.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        
                        objValues[0] = objCurrent.m_dtmRecordDate;
                        // Type value stored for version rows; the placeholder rows added in
                        // m_mthPerformSessionChanged carry 100 instead.
                        objValues[1] = 257;
                        objValues[2] = objCurrent.m_dtmOpenDate;
                        objValues[3] = objCurrent.m_dtmModifyDate;
                        objValues[32] = objCurrent.m_strCreateUserID;

                        // The day is written only when it differs from the last shown entry's day;
                        // entries at 08:00 and 14:00 on one day show the date once, on the first.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objValues[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        // The time is compared in full, so the time cell is filled unless the
                        // previous entry had exactly the same date and time.
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objValues[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    bool intIsInRow = false;
                    // Each field follows the same steps: the text is the current version's value,
                    // the XML defaults to an empty root, and when the next version of the same
                    // entry holds a different value the current one is wrapped in DST XML naming
                    // its modifying user.
                    string strItemDesc = objCurrent.m_strCONSCIOUS_RIGHT, strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strCONSCIOUS_RIGHT != objCurrent.m_strCONSCIOUS_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    // Red marks a value that the previous version of the same entry left empty. It
                    // does not apply to the version shown right after a merged one. intIsInRow is
                    // reset after each use so the colour does not leak into the next field.
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    clsDSTRichTextBoxValue objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[6] = objItemValue;

                    // Same steps as CONSCIOUS; only the field read and the target slot change, and
                    // each block's slot must equal the column's index in m_mthInitDataTable.
                    strItemDesc = objCurrent.m_strPUPILDIAMETER1_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strPUPILDIAMETER1_RIGHT != objCurrent.m_strPUPILDIAMETER1_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER1_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[7] = objItemValue;

                    strItemDesc = objCurrent.m_strPUPILDIAMETER2_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strPUPILDIAMETER2_RIGHT != objCurrent.m_strPUPILDIAMETER2_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER2_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[8] = objItemValue;

                    strItemDesc = objCurrent.m_strPUPILLIGHT1_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strPUPILLIGHT1_RIGHT != objCurrent.m_strPUPILLIGHT1_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strPUPILLIGHT1_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[9] = objItemValue;

                    strItemDesc = objCurrent.m_strPUPILLIGHT2_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strPUPILLIGHT2_RIGHT != objCurrent.m_strPUPILLIGHT2_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strPUPILLIGHT2_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[10] = objItemValue;

                    strItemDesc = objCurrent.m_strTEMPERATURE_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strTEMPERATURE_RIGHT != objCurrent.m_strTEMPERATURE_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[11] = objItemValue;

                    strItemDesc = objCurrent.m_strPULSE_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strPULSE_RIGHT != objCurrent.m_strPULSE_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[12] = objItemValue;

                    strItemDesc = objCurrent.m_strBREATHING_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strBREATHING_RIGHT != objCurrent.m_strBREATHING_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[13] = objItemValue;

                    strItemDesc = objCurrent.m_strBLOODPRESS_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strBLOODPRESS_RIGHT != objCurrent.m_strBLOODPRESS_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[14] = objItemValue;

                    strItemDesc = objCurrent.m_strBLOODOXYGEN_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strBLOODOXYGEN_RIGHT != objCurrent.m_strBLOODOXYGEN_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[15] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE1_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE1_RIGHT != objCurrent.m_strGLUCOSE1_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE1_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    // Slot 20 follows 15 because slots 16 to 19 are left for the intake and output
                    // cells filled in the sub-row loop.
                    objValues[20] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE2_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE2_RIGHT != objCurrent.m_strGLUCOSE2_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE2_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[21] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE3_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE3_RIGHT != objCurrent.m_strGLUCOSE3_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE3_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE3_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[22] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE4_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE4_RIGHT != objCurrent.m_strGLUCOSE4_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE4_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE4_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[23] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE5_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE5_RIGHT != objCurrent.m_strGLUCOSE5_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE5_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE5_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[24] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE6_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE6_RIGHT != objCurrent.m_strGLUCOSE6_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE6_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE6_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[25] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE7_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE7_RIGHT != objCurrent.m_strGLUCOSE7_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE7_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE7_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[26] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE8_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE8_RIGHT != objCurrent.m_strGLUCOSE8_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE8_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE8_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[27] = objItemValue;

                    strItemDesc = objCurrent.m_strGLUCOSE9_RIGHT; strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strGLUCOSE9_RIGHT != objCurrent.m_strGLUCOSE9_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strGLUCOSE9_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strGLUCOSE9_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[28] = objItemValue;

                    // CUSTOM follows the same steps; its column header comes from CUSTOM_NAME, not
                    // from this value.
                    strItemDesc = objCurrent.m_strCUSTOM_RIGHT; 
                    strItemRTF = "<root />";
                    if (objNext != null)
                    {
                        if (objNext.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                            objNext.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                            objNext.m_strCUSTOM_RIGHT != objCurrent.m_strCUSTOM_RIGHT)
                        {
                            strItemRTF = m_strGetDSTTextXML(objCurrent.m_strCUSTOM_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                    }
                    if (objPre != null &&
                    objPre.m_dtmCreateDate == objCurrent.m_dtmCreateDate &&
                    objPre.m_dtmOpenDate == objCurrent.m_dtmOpenDate &&
                    string.IsNullOrEmpty(objPre.m_strCUSTOM_RIGHT) &&
                    (!blnIsInRow))
                    {
                        intIsInRow = true;
                    }

                    objItemValue = new clsDSTRichTextBoxValue();
                    objItemValue.m_strText = strItemDesc;
                    objItemValue.m_strDSTXml = strItemRTF;
                    if (intIsInRow)
                    {
                        objItemValue.m_clrTextColor = Color.Red;
                        intIsInRow = false;
                    }
                    objValues[29] = objItemValue;

                    #region FFMat Columns
                    // Runs at most once per version because of the break below; it turns one
                    // version into iTeam rows, the first of which also carries every slot already
                    // filled above.
                    while (i < arrDetails.Count)
                    {
                        // Intake and output are stored as XML lists of NAME and AMOUNT pairs; each
                        // pair goes on its own sub-row.
                        InOrOutItem[] objIn = this.m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] objOut = this.m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);
                        // The row count is the longest of intake items, output items, signers and
                        // special-text pieces. Example: 2 intake items, 3 output items, 1 signer
                        // and 4 special pieces give 4 rows. If all four counts are zero, no row is
                        // added for this version.
                        int iTeam = Math.Max((objIn == null ? 0 : objIn.Length),(objOut == null ? 0 : objOut.Length));
                        iTeam = Math.Max(iTeam, objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length);
                        iTeam = Math.Max(iTeam, ((string[])((object[])arrDetails[i])[0]).Length);

                        for (int iIndex = 0; iIndex < iTeam; iIndex++)
                        {
                            // The length checks leave intake cells null on rows past the last
                            // item, such as rows 3 and 4 in the example above.
                            if (objIn != null && objIn.Length > 0 && iIndex < objIn.Length)
                            {
                                strItemDesc = objIn[iIndex].Name;
                                strItemRTF = "<root />";
                                objItemValue = new clsDSTRichTextBoxValue();
                                objItemValue.m_strText = strItemDesc;
                                objItemValue.m_strDSTXml = strItemRTF;

                                objValues[16] = objItemValue;

                                strItemDesc = objIn[iIndex].Amount;
                                strItemRTF = "<root />";
                                objItemValue = new clsDSTRichTextBoxValue();
                                objItemValue.m_strText = strItemDesc;
                                objItemValue.m_strDSTXml = strItemRTF;

                                objValues[17] = objItemValue;

                            }

                            if (objOut != null && objOut.Length > 0 && iIndex < objOut.Length)
                            {
                                strItemDesc = objOut[iIndex].Name;
                                strItemRTF = "<root />";
                                objItemValue = new clsDSTRichTextBoxValue();
                                objItemValue.m_strText = strItemDesc;
                                objItemValue.m_strDSTXml = strItemRTF;

                                objValues[18] = objItemValue;

                                strItemDesc = objOut[iIndex].Amount;
                                strItemRTF = "<root />";
                                objItemValue = new clsDSTRichTextBoxValue();
                                objItemValue.m_strText = strItemDesc;
                                objItemValue.m_strDSTXml = strItemRTF;

                                objValues[19] = objItemValue;
                            }
                            // sign reaches 1 only on the first sub-row of this version, so just
                            // that row gets the first signer's last name in slot 31.
                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strItemDesc = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                objValues[31] = strItemDesc;
                            }
                            // Slot 30 gets the matching special-text piece and its XML, one piece
                            // per sub-row.
                            if (iIndex < ((string[])((object[])arrDetails[i])[0]).Length)
                            {
                                strItemDesc = ((string[])((object[])arrDetails[i])[0])[iIndex];
                                strItemRTF = ((string[])((object[])arrDetails[i])[1])[iIndex];
                                objItemValue = new clsDSTRichTextBoxValue();
                                objItemValue.m_strText = strItemDesc;
                                objItemValue.m_strDSTXml = strItemRTF;
                                objValues[30] = objItemValue;
                            }
                            // Adding the array and starting a new one means only the first sub-row
                            // keeps the date, time and observation slots; later sub-rows carry
                            // only intake, output and special text.
                            arrRecords.Add(objValues);
                            objValues = new object[33];

                        }
                        sign = 0;

                        // Kept so the next version's day and time are blanked if they repeat this
                        // one.
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        i++;
                        // Marks the version as handled so the fallback below is skipped.
                        blnNextIsMatch = true;
                        break;
                        
                    }
                    // Fallback for a version with no special-text entry left: it clears a repeated
                    // day and adds one row per signer, the first holding the signer's name; with
                    // no signers it adds no row.
                    if ((!blnNextIsMatch) && i == arrDetails.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objValues[4] = null;
                        }
                        int intDetails = objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length;
                        for (int intTeam = 0; intTeam < intDetails; intTeam++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strItemDesc = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                    objValues[31] = strItemDesc;
                                }
                            }
                            arrRecords.Add(objValues);
                            objValues = new object[33];
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    #endregion
                    blnIsInRow = false;
                }
                int intIndex1;
                #region go on adding FFMat columns of last object
                // After the main loop i equals the detail count whenever each version advanced it
                // once, so this loop only runs if detail entries are left over.
                while (arrDetails != null && (i < arrDetails.Count && arrDetails.Count > 0))
                {
                    if (intRowOfCurrentDetail < ((string[])((object[])arrDetails[i])[0]).Length)
                    {
                        for (intIndex1 = intRowOfCurrentDetail; intIndex1 < ((string[])((object[])arrDetails[i])[0]).Length; intIndex1++)
                        {
                            objValues = new object[33];
                            // Builds a row holding only that special-text piece in slot 30;
                            // objCurrent here is the last version handled by the main loop.
                            m_mthSetOtherDetail((object[])arrDetails[i], i, intIndex1, null, out objValues);
                            if (intIndex1 == 0)
                            {
                                // On a leftover detail's first piece, the day is set only when it
                                // differs from the last entry's day, while the time is always set.
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objValues[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }

                                objValues[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;

                        i++;

                        intRowOfCurrentDetail = 0;
                    }
                }
                #endregion

                // Copies the collected rows into the jagged array the base class expects; an empty
                // list gives an empty array, not null.
                object[][] objRecordsTable = new object[arrRecords.Count][];
                for (intIndex1 = 0; intIndex1 < arrRecords.Count; intIndex1++)
                {
                    objRecordsTable[intIndex1] = (object[])arrRecords[intIndex1];
                }

                return objRecordsTable;
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad cast, shows the message and drops the whole data set.
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds an otherwise empty 33-slot row whose only value, in slot 30, is the special-text
        /// piece at intRowOfCurrentDetail of the given detail entry.
        /// </summary>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail,
            jalmeDor.Emr.ValueObject.clsHematologyDept_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[33];

            string strItemDesc = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strItemRTF = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objItemValue = new clsDSTRichTextBoxValue();
            objItemValue.m_strText = strItemDesc;
            objItemValue.m_strDSTXml = strItemRTF;
            objOtherDetail[30] = objItemValue;
        }

        private void m_dtgRecordDetail_MouseDown(object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            // Without a patient there is no registration to store a column name against, so clicks
            // are ignored.
            if (m_ObjCurrentEmrPatient == null) return;
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo objHitTestInfo = this.m_dtgRecordDetail.HitTest(e.X, e.Y);

                // Grid column 25 is the CUSTOM style in the order the designer code adds styles to
                // dgtsStyles; double-clicks on other columns do nothing here.
                if (objHitTestInfo.Column == 25)
                {
                    m_strTempColumnName = "";
                    m_mthSetCustomColumn(objHitTestInfo.Column);
                }
            }
        }

        /// <summary>
        /// 设置自定义列的列头名称并保存
        /// </summary>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            // The current header, with its \r\n breaks removed, is offered as the starting text of
            // the naming dialog.
            string strShowText = this.m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");
            jalmeDor.Emr.Base.Gui.frmSetCustomDataGridColumn objFrmSetName = new jalmeDor.Emr.Base.Gui.frmSetCustomDataGridColumn(strShowText);
            m_strTempColumnName = "";
            // Only a Yes result is taken; any other result leaves the header and the stored name
            // unchanged.
            if (objFrmSetName.ShowDialog() == DialogResult.Yes)
            {
                m_strTempColumnName = objFrmSetName.m_StrSetName;
            }
            else
            {
                return;
            }

            // Only column 25 has a stored name; the header shows the formatted text that was
            // saved.
            if (p_intColumn == 25)
            {
                m_mthSaveColumnNameToDB("CUSTOM_NAME", out m_strCustomColumn);
                m_dtcCUSTOM.HeaderText = m_strCustomColumn;
            }
        }

        /// <summary>
        /// Formats m_strTempColumnName for a narrow vertical header, returns it through
        /// p_strColumnName and saves it through the modify service proxy.
        /// </summary>
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, out string p_strColumnName)
        {
            p_strColumnName = "";

            global::Emr.Nurse.Special.Gui.Inf_clsHematologyDept_Service_Modify objHematologyDeptServiceModify =
                jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Emr.Nurse.Special.Gui.Inf_clsHematologyDept_Service_Modify>();

            // Skips formatting when no name was entered.
            if (m_strTempColumnName != "")
            {
                int iLength = m_strTempColumnName.Length;
                if (iLength > 3)
                {
                    // Names longer than three characters are cut into three-character lines while
                    // more than three remain after the cut, so the last line holds four to six
                    // characters. Example: ABCDEFGH gives ABC on one line and DEFGH on the last;
                    // ABCDEF has exactly three left after the cut and stays on one line.
                    while (m_strTempColumnName.Substring(3).Length > 3)
                    {
                        p_strColumnName += m_strTempColumnName.Substring(0, 3) + "\r\n";
                        m_strTempColumnName = m_strTempColumnName.Substring(3);
                    }
                    p_strColumnName += m_strTempColumnName;
                }
                else
                {
                    // Names of one to three characters put each character on its own line, each
                    // preceded by a break, so AB becomes \r\nA\r\nB.
                    for (int i = 0; i < iLength; i++)
                    {
                        p_strColumnName += "\r\n" + m_strTempColumnName[i];
                    }
                }
            }

            // The formatted text is stored per hjalriria and per registration, not per record. An
            // accepted empty name is saved as "" and blanks the header. The return code is
            // ignored.
            objHematologyDeptServiceModify.m_lngSetCustomColumnName
                (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,
                                                                                                        p_strColumnIndex, p_strColumnName);
        }

        /// <summary>
        /// Copies m_strCustomColumn to the custom column header; called whenever a loaded version
        /// carries a custom name.
        /// </summary>
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM.HeaderText = m_strCustomColumn;
        }
        #endregion

        #region virtual methods

        /// <summary>
        /// 重载基类中切换病人的虚方法。
        /// </summary>
        /// <param name="p_objSelectedSession">病人在院信息</param>
        /// <param name="p_intIndex">当前是第几个Session</param>
        protected override void m_mthPerformSessionChanged(jalmeDor.Emr.ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (m_dtgRecordDetail != null)
                {
                    // Clearing first means a refused or failed load leaves an empty grid instead
                    // of the previous patient's rows, and it resets m_dtmPreRecordDate for this
                    // load.
                    this.m_mthClearPatientRecordInfo();
                }
                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }
                m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                // The session's dates, HIS inpatient ID and registration ID are copied onto the
                // current patient object, so later calls here, such as the blank-record lookup by
                // m_strREGISTERID_CHR, see the chosen session.
                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                m_mthIsReadOnly();

                // Archived records the user may not read stop the load after a message, leaving
                // the grid empty.
                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }

                long lngRes = 0;
                jalmeDor.Emr.ValueObject.clsTransDataInfo[] objTransDataInfoArr = null;

                lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfoArr);
                // A result of 0 or less, or no data, returns with an empty grid and, unlike an
                // empty sheet further down, without starting a new record.
                if (!(lngRes > 0 && objTransDataInfoArr != null))
                {
                    return;
                }
                m_mthSortTransData(ref objTransDataInfoArr);

                //获取空白的RecordDetail表
                jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain objAddBlankRecord = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain();
                DataTable m_dttBlank = null;
                // Each blank-content row is matched to a data set by its opendate column; its
                // column 3 gives how many grid rows it occupies.
                objAddBlankRecord.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out m_dttBlank);

                #region 显示病历记录初始化

                object[][] objRecordsArr;
                for (int index = 0; index < objTransDataInfoArr.Length; index++)
                {
                    if (m_dttBlank != null && m_dttBlank.Rows.Count > 0)
                    {
                        foreach (DataRow drw in m_dttBlank.Rows)
                        {
                            if (objTransDataInfoArr[index].m_objRecordContent != null)
                            {
                                // Open dates are compared as text to the second, so differing
                                // fractions of a second still match.
                                if (objTransDataInfoArr[index].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") ==
                                           DateTime.Parse(drw["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    // A placeholder row of 5 values with RecordType 100 and drw[2]
                                    // in the OpenDate slot, followed by drw[3] minus one empty
                                    // rows. Example: drw[3] of 3 adds the placeholder and 2 empty
                                    // rows. The break means only the first matching blank row is
                                    // used.
                                    object[] objValueArr = new object[5];
                                    objValueArr[1] = 100;
                                    objValueArr[2] = drw[2].ToString();
                                    m_dtbRecords.Rows.Add(objValueArr);
                                    for (int i = 0; i < (int.Parse(drw[3].ToString())) - 1; i++)
                                    {
                                        m_dtbRecords.Rows.Add();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (index == 0)
                    {
                        clsHematologyDept_DataInfo objHematologyDept = (clsHematologyDept_DataInfo)objTransDataInfoArr[0];

                        if (objHematologyDept != null && objHematologyDept.m_objRecordArr != null)
                        {
                            clsHematologyDept_VO Current = objHematologyDept.m_objRecordArr[0];
                        }
                    }

                    // Version rows for a data set come after any placeholder rows added for it.
                    objRecordsArr = m_objGetRecordsValueArr(objTransDataInfoArr[index]);
                    if (objRecordsArr != null)
                    {
                        // BeginLoadData and EndLoadData suspend notifications, index upkeep and
                        // constraints during the bulk load; LoadDataRow with true accepts each
                        // row, so the rows are not marked as added.
                        this.m_dtbRecords.BeginLoadData();
                        for (int i = 0; i < objRecordsArr.Length; i++)
                        {
                            this.m_dtbRecords.LoadDataRow(objRecordsArr[i], true);

                        }
                        this.m_dtbRecords.EndLoadData();
                        // Scrolls to the last row so the newest entries are visible.
                        this.m_dtgRecordDetail.EnsureVisible(m_dtbRecords.Rows.Count - 1);
                    }
                }

                #endregion

                // An empty sheet gets a new record started automatically, unless
                // m_blnIfNewDeletedRecord is set.
                if (m_dtbRecords.Rows.Count == 0 && (!m_blnIfNewDeletedRecord))
                {
                    m_mthAutoAddNewRecord();
                }
            }
            catch (Exception ex)
            {
                // Errors show message and stack trace; rows loaded before the failure stay in the
                // grid.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// 开始打印
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                if (m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    m_pdcPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings();
                }
                // Landscape suits the 28 column styles the designer code adds to the grid.
                m_pdcPrintDocument.DefaultPageSettings.Landscape = true;  //横打
            }
            catch (Exception ex)
            {
                // The message text is matched to show a shorter no-printer notice; either way base
                // printing still runs after the catch.
                if (ex.Message.IndexOf("No Printers installed") >= 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("找不到打印机！");
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            base.m_mthStartPrint();
        }

        /// <summary>
        /// 获取打印对象
        /// </summary>
        /// <returns></returns>
        protected override jalmeDor.Emr.Base.Gui.infPrintRecord m_objGetPrintTool()
        {
            // Page layout and drawing are handed to clsHematologyDept_PrintTool.
            return new clsHematologyDept_PrintTool();
        }


        private void m_dtgRecordDetail_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            // Highlights the whole row of the current cell whenever the current cell moves.
            m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        /// <summary>
        /// Parses an intake or output XML fragment into NAME and AMOUNT pairs; it returns null for
        /// null or empty input and when no pair was found, so callers must check for null.
        /// </summary>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] objRes = null;
            if (string.IsNullOrEmpty(p_strXML)) return null;
            System.Xml.XmlParserContext objXmlParserContext = new System.Xml.XmlParserContext(null, null, null,
                System.Xml.XmlSpace.None, System.Text.Encoding.Unicode);
            // The text is read as element content, so several top-level elements are accepted;
            // with the resolver cleared no external resources are fetched.
            System.Xml.XmlTextReader objXmlReader
                = new System.Xml.XmlTextReader(p_strXML, System.Xml.XmlNodeType.Element, objXmlParserContext);
            objXmlReader.XmlResolver = null;
            objXmlReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            List<InOrOutItem> arrValues = new List<InOrOutItem>();
            InOrOutItem objOut = new InOrOutItem();
            while (objXmlReader.Read())
            {
                switch (objXmlReader.NodeType)
                {
                    case System.Xml.XmlNodeType.Element:
                        // A NAME starts a new item and the following AMOUNT completes and adds it.
                        // A NAME with no AMOUNT is dropped, an AMOUNT with no NAME before it adds
                        // an item with a null name, and element names are matched
                        // case-sensitively.
                        if (objXmlReader.Name == "NAME")
                        {
                            objOut = new InOrOutItem();
                            objOut.Name = objXmlReader.ReadString();
                        }
                        else if (objXmlReader.Name == "AMOUNT")
                        {
                            objOut.Amount = objXmlReader.ReadString();
                            // InOrOutItem is a struct, so Add stores a copy; a second AMOUNT after
                            // one NAME adds another item with the same name.
                            arrValues.Add(objOut);
                        }

                        break;

                    default:
                        break;
                }
            }
            if (arrValues.Count > 0)
            {
                objRes = arrValues.ToArray();
            }
            return objRes;
        }

        /// <summary>
        /// Value type pairing one intake or output item's name with its amount, both kept as text.
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;
            public string Amount;
        }
    }
}
