/*
 * Shows one patient's nursing records in a grid whose middle columns are defined at run time by
 * XML read through clsHandleXml, and prints them through clsCustomPrintTool. m_mthShow reads the
 * definitions into storeXML, and IniComponent then creates one rich-text column style per
 * definition. m_mthInitDataTable adds the matching DataTable columns in the same order. When the
 * session changes, m_mthPerformSessionChanged clears the shared accumulators RecordsArr and
 * arlCustom and fetches the records. It then calls m_objGetRecordsValueArr for each data object;
 * that method merges quick re-saves, splits long text into continuation rows and appends to both
 * accumulators. m_lngSubPrint later builds its report tables from those accumulators, so storeXML
 * must be filled before the layout and table are built.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;
using static jalmeDor.Base.Control.ctlRichTextBox;
using System.ComponentModel;
using jalmeDor.Base.Global.Info;
using Base.Nurse.Report;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// frmUser 的摘要说明。
    /// </summary>
    public partial class frmUser : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        /// <summary>
        /// Column style bound to "RecordDateofDay", which receives row slot 4 and is filled only
        /// when a record's day differs from m_dtmPreRecordDate.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmRecordDateofDay;

        /// <summary>
        /// Column style bound to "RecordTime" (slot 5), which holds the record time as HH:mm.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmCreateTime;
        /// <summary>
        /// Column definitions read from the form's XML; entry i drives m_dtcPUFF[i] and the i-th
        /// dynamic DataTable column, so all three stay index-aligned.
        /// </summary>
        List<clsStoreXML> storeXML = new List<clsStoreXML>();
        /// <summary>
        /// Frame definitions copied from m_handle.storeForFrame in m_mthShow.
        /// </summary>
        List<clsStoreXMLForFrame> storeXMLForFrame = new List<clsStoreXMLForFrame>();
        /// <summary>
        /// Caption read from the XML; it is handed to every frmUser_Con opened for adding or
        /// editing.
        /// </summary>
        public string FrameText;
        public int m_intCoordinateForCustomer = 0;     //协作病人数量 默认为0

        /// <summary>
        /// Dynamic column styles, one per storeXML entry; IniComponent places them between the time
        /// column and the signature column.
        /// </summary>
        List<cltDataGridDSTRichTextBox> m_dtcPUFF = new List<cltDataGridDSTRichTextBox>();
        /// <summary>
        /// After m_mthShow this holds the full path under the startup folder's UniversalForm
        /// directory, not the bare name; frmUser_Con and clsUser_VOForDataTable receive that path.
        /// </summary>
        public string p_strFormName;

        /// <summary>
        /// Column style bound to "ExecuseSign", the last visible column, which shows the
        /// space-joined signer names.
        /// </summary>
        private System.Windows.Forms.DataGridTextBoxColumn clmExecuteSign;

        /// <summary>
        /// Report name taken from handle.FrameName and passed to clsCustomPrintTool in
        /// m_lngSubPrint.
        /// </summary>
        public string ReportName;
        /// <summary>
        /// Created in m_mthShow and only cleared afterwards; m_mthClearPatientRecordInfo
        /// dereferences it, so that method needs m_mthShow to have run first.
        /// </summary>
        private DataTable dtTempTable;
        /// <summary>
        /// Links each dynamic column flagged m_blnIsCutomCol to its definition;
        /// m_mthPerformSessionChanged rewrites those headers from the newest record's custom
        /// values.
        /// </summary>
        Dictionary<cltDataGridDSTRichTextBox, clsStoreXML> m_dicCustom =
            new Dictionary<cltDataGridDSTRichTextBox, clsStoreXML>();
        /// <summary>
        /// Single-row copy of the first loaded record's custom-column table, passed to frmUser_Con
        /// when a new record is added; it stays null until records have been loaded.
        /// </summary>
        private DataTable DataTable2Temptable; //自定义列表头

        public List<string> m_strCustomColumn = new List<string>();//自定义列结果集
        /// <summary>
        /// Custom print column names copied from the handle; they name the columns of the custom
        /// print table and are also used as per-slot prefixes in DataSetType "1".
        /// </summary>
        public List<string> printCustomer = new List<string>();
        /// <summary>
        /// Record print column names copied from the handle; they name, or prefix, the columns of
        /// the record print table.
        /// </summary>
        public List<string> printContent = new List<string>();
        /// <summary>
        /// Column count of the record DataTable, which sizes every row array. With n dynamic
        /// columns it is n+8: slots 0–5 are fixed, 6..n+5 are rich text, n+6 is ExecuseSign and n+7
        /// is CreateUserID. For example, n=3 gives 11.
        /// </summary>
        public int p_intRecordTable = 0;

        /// <summary>
        /// Loaded in m_mthShow with the form's table and SQL definitions; it is the query template
        /// for m_lngGetTransDataInfoArrByCustom and supplies c_strDeleteRecordSQL.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsUser_VO p_objUseVO;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Signer strings collected only when the form's Name is "frmYachuangrecordSet", one per
        /// shown record; the first five go to m_strSign1..m_strSign5.
        /// </summary>
        List<string> strSignList = new List<string>();
        /// <summary>
        /// The five signature fields are reset on every m_objGetRecordsValueArr call, and they feed
        /// SignOne..SignFive of the patient print table. With several data objects, only the last
        /// call's signers remain.
        /// </summary>
        private string m_strSign1 = "";
        private string m_strSign2 = "";
        private string m_strSign3 = "";
        private string m_strSign4 = "";
        private string m_strSign5 = "";
        /// <summary>
        /// XML reader kept after m_mthShow; m_lngSubPrint reads its DataSetType, ColumnNum and
        /// report table names.
        /// </summary>
        clsHandleXml m_handle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid layout in the order date, time, the intCount dynamic columns, then
        /// signature. intCount must not exceed storeXML.Count, because the second loop indexes
        /// storeXML[i]. A width that int.Parse cannot read throws a FormatException here.
        /// </summary>
        private void IniComponent(int intCount, clsHandleXml handle)
        {
            this.ReportName = handle.FrameName;
            this.printCustomer = handle.printCustomer;
            this.printContent = handle.printContent;
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUser));
            clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            // Each new style is appended to m_dtcPUFF, and the later loop configures entries
            // 0..intCount-1.
            for (int i = 0; i < intCount; i++)
            {
                cltDataGridDSTRichTextBox o = new cltDataGridDSTRichTextBox();
                m_dtcPUFF.Add(o);
            }

            ((System.ComponentModel.ISupportInitialize)(m_dtgRecordDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_dtbRecords)).BeginInit();
            m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgtsStyles
            // 
            this.dgtsStyles.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.clmRecordDateofDay,
            this.clmCreateTime});
            // The order of these AddRange calls is the display order, and it matches the column
            // order added in m_mthInitDataTable.
            this.dgtsStyles.GridColumnStyles.AddRange(this.m_dtcPUFF.ToArray());
            this.dgtsStyles.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.clmExecuteSign});
            this.dgtsStyles.RowHeadersVisible = false;
            this.dgtsStyles.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.dgtsStyles.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dgtsStyles.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgtsStyles.HeaderFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgtsStyles.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.dgtsStyles.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgtsStyles.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgtsStyles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // m_dtgRecordDetail
            // 
            this.m_dtgRecordDetail.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtgRecordDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // Binding to m_dtbRecords means every row loaded into that table in
            // m_mthPerformSessionChanged appears here.
            this.m_dtgRecordDetail.DataSource = this.m_dtbRecords;
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(6, 80);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(820, 561);
            // Keeps a whole row selected as the user moves between cells.
            this.m_dtgRecordDetail.CurrentCellChanged += new System.EventHandler(this.m_dtgRecordDetail_CurrentCellChanged);
            // 
            // mniAppend
            // 
            this.mniAppend.Click += new System.EventHandler(this.mniAppend_Click);

            this.m_cmdModifyPatientInfo.Enabled = false;
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(153, 269);
            m_pnlNewBase.Size = new System.Drawing.Size(820, 70);
            m_pnlNewBase.Visible = true;
            m_pnlNewBase.AutoSize = false;

            m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            m_ctlEmrPatientInfo.Size = new System.Drawing.Size(796, 29);
            m_ctlEmrPatientInfo.AutoSize = false;
            // 
            // clmRecordDateofDay
            // 
            this.clmRecordDateofDay.Format = "";
            this.clmRecordDateofDay.FormatInfo = null;
            // Mapping names must equal the DataTable column names created in m_mthInitDataTable
            // for the grid to bind a style to its data.
            this.clmRecordDateofDay.MappingName = "RecordDateofDay";
            this.clmRecordDateofDay.Width = 80;
            // 
            // clmCreateTime
            // 
            this.clmCreateTime.Format = "";
            this.clmCreateTime.FormatInfo = null;
            this.clmCreateTime.MappingName = "RecordTime";
            this.clmCreateTime.Width = 60;

            for (int i = 0; i < intCount; i++)
            {
                m_dtcPUFF[i].Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                m_dtcPUFF[i].m_BlnGobleSet = true;
                m_dtcPUFF[i].m_BlnUnderLineDST = false;
                // Mapping name and width come from the definition; columns marked custom are
                // registered so their header text can be replaced per patient.
                m_dtcPUFF[i].MappingName = storeXML[i].SetMappingName();
                m_dtcPUFF[i].Width = int.Parse(storeXML[i].SetWidth());
                if (storeXML[i].m_blnIsCutomCol)
                {
                    this.m_dicCustom.Add(m_dtcPUFF[i], storeXML[i]);
                }
            }
            // 
            // clmExecuteSign
            // 
            this.clmExecuteSign.Format = "";
            this.clmExecuteSign.FormatInfo = null;
            // The spelling "ExecuseSign" matches the DataTable column added in m_mthInitDataTable.
            this.clmExecuteSign.MappingName = "ExecuseSign";
            this.clmExecuteSign.Width = 120;
            // 
            // frmUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 648);
            // Name comes from the XML frame name, and m_objGetRecordsValueArr compares it with
            // "frmYachuangrecordSet" to decide whether signers are collected.
            this.Name = handle.FrameName;
            this.Text = handle.FrameText;

            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The constructor builds nothing itself; the dynamic layout is created only by m_mthShow.
        /// </summary>
        public frmUser()
        {
        }
        /// <summary>
        /// Loads all definitions for the named form, then builds the layout and shows the form
        /// non-modally. The column, frame and print readers receive the bare name; the parameter
        /// reader and the VO loaders receive the full path.
        /// </summary>
        public void m_mthShow(string p_strFormName)
        {
            p_objUseVO = new jalmeDor.Emr.ValueObject.clsUser_VO();
            m_handle = new clsHandleXml();
            m_handle.readXMLFile(p_strFormName);
            //窗体
            m_handle.readXMLFileForFrame(p_strFormName);

            m_handle.readXMLForPrint(p_strFormName);
            // The parameter shadows the field, so this assignment stores the full path in the
            // field; later calls use the path.
            this.p_strFormName = Application.StartupPath + @"\UniversalForm\" + p_strFormName;
            m_handle.readXMLFileParameters(this.p_strFormName);

            clsUser_VO cls = new clsUser_VO();
            p_objUseVO.clsUser_VOForDataTable(this.p_strFormName);
            p_objUseVO.clsUser_VOForSQL(this.p_strFormName);


            FrameText = m_handle.FrameText;

            // storeXML and intCount must be set before IniComponent, which reads storeXML by
            // index.
            storeXML = m_handle.storeForName;
            storeXMLForFrame = m_handle.storeForFrame;
            int intCount = storeXML.Count;
            // Empty table named "RecordDetail"; only m_mthClearPatientRecordInfo clears it
            // afterwards.
            dtTempTable = new System.Data.DataTable("RecordDetail");
            this.IniComponent(intCount, m_handle);

            this.Show();
        }

        /// <summary>
        /// Adds the fixed columns at slots 0–5 and one clsDSTRichTextBoxValue column per storeXML
        /// entry, then ExecuseSign and CreateUserID. It then configures the column styles and
        /// headers and records the final count. If storeXML is still empty, only the eight fixed
        /// columns exist and p_intRecordTable is 8.
        /// </summary>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            DataColumn cl;
            p_dtbRecordTable.Columns.Add("RecordDate");
            // RecordType is typed Int32; loaded rows put 308 here and blank-content header rows
            // put 100.
            DataColumn c = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(c);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            cl = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            cl.DefaultValue = "";
            cl = p_dtbRecordTable.Columns.Add("RecordTime");
            cl.DefaultValue = "";

            for (int i = 0; i < storeXML.Count; i++)
            {
                p_dtbRecordTable.Columns.Add(storeXML[i].SetMappingName(), typeof(clsDSTRichTextBoxValue));
            }

            cl = p_dtbRecordTable.Columns.Add("ExecuseSign");
            cl.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");

            this.m_mthSetControl(this.clmRecordDateofDay);
            this.m_mthSetControl(this.clmCreateTime);

            this.m_mthSetControl(this.m_dtcPUFF.ToArray());
            this.m_mthSetControl(this.clmExecuteSign);

            this.clmRecordDateofDay.HeaderText = "\r\n\r\n   日期";
            this.clmCreateTime.HeaderText = "\r\n\r\n  时间";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
            for (int i = 0; i < storeXML.Count; i++)
            {
                this.m_dtcPUFF[i].HeaderText = storeXML[i].SetHeadText();
            }
            // Every row array built later is sized from this count, so it must be set after all
            // columns are added.
            this.p_intRecordTable = p_dtbRecordTable.Columns.Count;
        }

        #region 事件处理

        /// <summary>
        /// CurrentCell gives the row number, and Select highlights that entire row.
        /// </summary>
        private void m_dtgRecordDetail_CurrentCellChanged(object sender, System.EventArgs e)
        {
            m_dtgRecordDetail.Select(m_dtgRecordDetail.CurrentCell.RowNumber);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Reference point for the date and time cells; after a reset to MinValue, any real record
        /// date differs, so the first row gets both cells.
        /// </summary>
        private DateTime m_dtmPreRecordDate = DateTime.MinValue;
        /// <summary>
        /// 清空界面显示的内容
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            m_dtmPreRecordDate = DateTime.MinValue;

            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// 获取绘图板保存成DstXml格式的内容
        /// </summary>
        /// <param name="p_strText"></param>
        /// <param name="p_strModifyUserID"></param>
        /// <param name="p_strModifyUserName"></param>
        /// <returns></returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black,Color.White);

        }
        /// <summary>
        /// 获取Records操作对象(主要进行数据库操作)
        /// </summary>
        /// <returns></returns>
        protected override jalmeDor.Emr.Base.Gui.clsRecordsDomain m_objGetRecordsDomain()
        {
            return new jalmeDor.Emr.Base.Gui.clsRecordsDomain(jalmeDor.Emr.ValueObject.enmRecordsType.护理记录);
        }
        /// <summary>
        /// 实现记录内容主部分的保存
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        protected override jalmeDor.Emr.ValueObject.clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            jalmeDor.Emr.ValueObject.clsTrackRecordContent clsReturn = null;
            switch ((jalmeDor.Emr.ValueObject.enmDiseaseTrackType)p_intRecordType)
            {
                case enmDiseaseTrackType.护理记录:
                    clsReturn = new clsUser_VO();
                    break;
            }
            // Any record type ends up as clsUser_VO, because both the case branch and this
            // fallback create one; that is why the cast further down always succeeds.
            if (clsReturn == null) clsReturn = new clsUser_VO();
            if (this.m_ObjCurrentEmrPatient != null)
            {
                clsReturn.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");
                return null;
            }
            clsReturn.m_dtmInPatientDate = this.m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            clsReturn.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            clsReturn.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            clsReturn.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            clsReturn.m_strCreateUserID = (string)p_objDataArr[this.p_intRecordTable - 1];
            clsUser_VO temp = (clsUser_VO)clsReturn;
            // Carries the delete SQL loaded from the form definition on to the saved content.
            temp.c_strDeleteRecordSQL = p_objUseVO.c_strDeleteRecordSQL;
            return temp;
        }
        /// <summary>
        /// 获取添加记录内容的窗口
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <returns></returns>
        protected override jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            switch ((jalmeDor.Emr.ValueObject.enmDiseaseTrackType)p_intRecordType)
            {
                case jalmeDor.Emr.ValueObject.enmDiseaseTrackType.护理记录:
                    frmUser_Con form1 = new frmUser_Con(p_strFormName, FrameText, null);
                    return form1;

            }
            return null;
        }
        /// <summary>
        /// 完成当前弹出界面操作后，对界面的处理
        /// </summary>
        /// <param name="p_frmSubForm"></param>
        protected override void m_mthHandleSubFormClosedWithYes(jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="p_intRecordType"></param>
        /// <param name="p_dtmCreateRecordTime"></param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            //删除操作结束后重新刷新界面
            this.m_mthPerformSessionChanged(this.m_ObjCurrentEmrPatientSession, 0);
        }
        /// <summary>
        /// Opens the edit form for the record identified by its creation time; frmForShow is used
        /// without a null check, so p_intRecordType must be one that m_frmGetRecordForm maps to a
        /// form.
        /// </summary>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase frmForShow = this.m_frmGetRecordForm(p_intRecordType);
            frmForShow.m_mthSetDiseaseTrackInfo((jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient,
                p_dtmCreateRecordTime );
            this.m_mthShowSubForm(frmForShow, p_intRecordType, true);
        }
        /// <summary>
        /// 清空病人记录信息
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            // Also resets m_dtmPreRecordDate, so the first reloaded row shows its date and time
            // again.
            this.m_mthClearRecordInfo();
            dtTempTable.Rows.Clear();
            RecordsArr = new object[0][];
            arlCustom = new ArrayList();
        }
        /// <summary>
        /// 新增护理记录
        /// </summary>
        /// <returns></returns>
        protected override void m_mthAddNewRecord(int p_intRecordType)
        {

            if (m_ObjCurrentEmrPatient == null || m_ObjCurrentEmrPatientSession == null)
            {
                Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("请先选择一个病人!");
                return;
            }

            if (m_blnCanShowNewForm == false)
            {
                if (m_frmCurrentSub != null)
                {
                    m_frmCurrentSub.Activate();
                    m_frmCurrentSub.WindowState = FormWindowState.Normal;
                }
                return;
            }

            jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase frmNewShow = null;

            frmNewShow = new frmUser_Con(p_strFormName, FrameText, DataTable2Temptable);
            frmNewShow.m_blnIsAddNew = true;

            if (frmNewShow == null) return;
            frmNewShow.m_mthSetDiseaseTrackInfoForAddNew(this.m_ObjCurrentEmrPatient);//记录界面输入病人的必要信息
            this.m_mthShowSubForm(frmNewShow, p_intRecordType, false);

            clsEmrPublicMethod.s_ObjSaveCue.m_mthAddFormStatus(frmNewShow);
        }
        /// <summary>
        /// 获取1个生命体征统计表的内容数组
        /// </summary>
        /// <param name="p_objTransDataInfo"></param>
        /// <returns></returns>
        protected override object[][] m_objGetRecordsValueArr(jalmeDor.Emr.ValueObject.clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                ArrayList alForAdd = new ArrayList();
                ArrayList alForDetial = new ArrayList();
                int RecordaRrCount = 0;//用于计算总的打印数据库条数
                // arlCustom may already hold entries from earlier data objects in the same load,
                // so this offset marks where this call's entries begin.
                int intCustomStart = arlCustom.Count;//arlCustom中本次数据的起始位置

                int detailCount = 0;
                bool blnIfCanOnlyOneRecordAModifyTimeOver24Hours = false;//是否1次护理记录24小时内可多次修改,false表示可多次修改

                #region 读住院病人数据

                clsUser_DataInfo objDataInfo = new jalmeDor.Emr.ValueObject.clsUser_DataInfo();
                objDataInfo = (jalmeDor.Emr.ValueObject.clsUser_DataInfo)p_objTransDataInfo;
                // With no records, detailCount stays 0 and an empty array is returned; null is
                // returned only when both arrays are null.
                if (objDataInfo.m_objRecordArr == null && objDataInfo.m_objDetailArr == null) return null;
                if (objDataInfo.m_objRecordArr != null)
                {
                    string recordSPECIAL_RIGHT = "";
                    string recordSPECIAL_XML = "";

                    for (int i = 0; i < objDataInfo.m_objRecordArr.Length; i++)
                    {
                        jalmeDor.Emr.ValueObject.clsUser_VO temp_VO = objDataInfo.m_objRecordArr[i];
                        #region 处理自定义列
                        object[] objTemp = new object[3];
                        // Reads row 0 of tables 3 and 1; an empty table throws, and the catch
                        // turns that into a message and a null result.
                        recordSPECIAL_RIGHT = temp_VO.p_dtResultForDataTable3.Rows[0]["m_strSPECIAL_RIGHT"].ToString();
                        recordSPECIAL_XML = temp_VO.p_dtResultForDataTable1.Rows[0]["m_strSPECIAL_XML"].ToString();
                        string[] strText = null;
                        string[] strXml = null;
                        // Splits the text and its XML in parallel, with 38 as the size argument;
                        // the two output arrays are indexed together later.
                        m_mthSplitXmlByBytes(recordSPECIAL_RIGHT, recordSPECIAL_XML, 38, out strText, out strXml);

                        object[] objTempText = new object[3];
                        objTempText[0] = strText;
                        objTempText[1] = strXml;
                        objTempText[2] = strText.Length;
                        alForDetial.Add(objTempText);
                        #region 分割的Xml数组
                        // Adds one custom-value entry per piece so that arlCustom keeps one entry
                        // per output row, matching RecordsArr.
                        for (int k = 0; k < strText.Length; k++)
                        {
                            string[] strCustomColumn = new string[temp_VO.p_dtResultForDataTable2.Columns.Count];
                            for (int h = 0; h < temp_VO.p_dtResultForDataTable2.Columns.Count; h++)
                            {
                                // The stored copy has its CR LF pairs removed, while
                                // m_strCustomColumn receives the raw value.
                                strCustomColumn[h] = temp_VO.p_dtResultForDataTable2.Rows[0][h].ToString().Replace("\r\n", "");
                                m_strCustomColumn.Add(temp_VO.p_dtResultForDataTable2.Rows[0][h].ToString());
                                // For the first record, DataTable2Temptable is rebuilt on every
                                // inner pass but always ends as the same single-row copy of that
                                // record's table 2.
                                if (i == 0)
                                {
                                    DataTable2Temptable = temp_VO.p_dtResultForDataTable2.Clone();
                                    DataTable2Temptable.Rows.Add(temp_VO.p_dtResultForDataTable2.Rows[0].ItemArray);

                                }
                            }
                            arlCustom.Add(strCustomColumn);
                        }
                        if (i == objDataInfo.m_objRecordArr.Length - 1)
                        {
                            m_mthSetCustomColumnName();
                        }
                        #endregion
                        #endregion
                    }
                }
                #endregion

                // detailCount equals the number of records and drives phase two.
                if (objDataInfo.m_objRecordArr != null) detailCount = objDataInfo.m_objRecordArr.Length;

                #region 3001:输入24小时内多次修改信息,space数据存储-时间（小时，整数）,cancel为内容更改禁止
                int intDis = 0;//小时
                try
                {
                    // If setting 3001 is missing or not an integer, the catch falls back to 6
                    // hours.
                    intDis = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intDis = 6;
                }
                #endregion
                #region 处理库表数据,将库表数据转换到data，再转到界面数据gv
                // Signer data is reset for each data object, so only the last call's values reach
                // the print.
                strSignList = new List<string>();
                m_strSign1 = "";
                m_strSign2 = "";
                m_strSign3 = "";
                m_strSign4 = "";
                m_strSign5 = "";
                for (int i = 0; i < detailCount; i++)
                {
                    object[] data = new object[p_intRecordTable];
                    objCurrent = objDataInfo.m_objRecordArr[i];
                    // For the last record, next_VO is a fresh object loaded with the form's table
                    // definitions instead of null, and the comparisons below run against its
                    // values.
                    clsUser_VO next_VO = new clsUser_VO();
                    next_VO.clsUser_VOForDataTable(p_strFormName);
                    if (i < detailCount - 1) next_VO = objDataInfo.m_objRecordArr[i + 1];
                    clsUser_VO preVO = null;
                    if (i > 0) preVO = objDataInfo.m_objRecordArr[i - 1];

                    #region 处理多次保存的记录
                    // A record counts as re-saved when the next one has the same creation and open
                    // dates and was modified by this record's creator. Trim throws on a null user
                    // ID, which the catch turns into a null result.
                    if (next_VO != null && next_VO.m_dtmCreateDate == objCurrent.m_dtmCreateDate
                        && next_VO.m_strModifyUserID.Trim() == objCurrent.m_strCreateUserID.Trim() && next_VO.m_dtmOpenDate == objCurrent.m_dtmOpenDate)
                    {
                        TimeSpan TimeForRecordModify = next_VO.m_dtmModifyDate - objCurrent.m_dtmModifyDate;

                        #region 属性判断
                        // The cast truncates TotalHours: with intDis 6, a 5.9-hour gap gives 5 and
                        // the record is dropped, while exactly 6.0 gives 6 and the record is kept.
                        // A negative gap is also below intDis.
                        if ((int)TimeForRecordModify.TotalHours < intDis)
                        {
                            // This flag keeps the record shown after this skipped save from
                            // being highlighted red.
                            blnIfCanOnlyOneRecordAModifyTimeOver24Hours = true;
                            // Each row added so far in this call has one arlCustom entry, so this
                            // record's entries start right after them.
                            arlCustom.RemoveRange(intCustomStart + alForAdd.Count, (int)((object[])alForDetial[RecordaRrCount])[2]);
                            // RecordaRrCount advances on both paths, so
                            // alForDetial[RecordaRrCount] always belongs to record i.
                            RecordaRrCount++;
                            continue;
                        }
                        #endregion
                    }

                    #region 每次被最后修改的记录
                    // Records with a MinValue creation date get no date, type, time or creator
                    // cells.
                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        data[0] = objCurrent.m_dtmRecordDate;
                        data[1] = 308;
                        data[2] = objCurrent.m_dtmOpenDate;
                        data[3] = objCurrent.m_dtmModifyDate;
                        data[p_intRecordTable - 1] = objCurrent.m_strCreateUserID;
                        // The day is compared as text, so the date cell is filled only when the
                        // calendar day changes; the time cell is filled whenever the full
                        // timestamp differs.
                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            data[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            data[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }
                    #endregion
                    #endregion
                    #region 处理记录内容
                    bool blnIfHighLighted = false;
                    int intIndex = 0;
                    int intStart = 6;
                    intIndex = 0;

                    // Every column of table 3 except the last one goes to slots 6 onward; the slot
                    // after them is filled later from the split pieces.
                    for (; intIndex < objCurrent.p_dtResultForDataTable3.Columns.Count - 1; intIndex++)
                    {
                        string excuseText = objCurrent.p_dtResultForDataTable3.Rows[0][intIndex].ToString();
                        // The default markup is an empty root element, so an unchanged value
                        // carries no DST change marking.
                        string excuseXml = "<root	/>";
                        // A value is wrapped in DST XML only when the next save of the same record
                        // holds a different value.
                        if (next_VO != null && next_VO.m_dtmCreateDate == objCurrent.m_dtmCreateDate && next_VO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && next_VO.p_dtResultForDataTable3.Rows[0][intIndex].ToString() != objCurrent.p_dtResultForDataTable3.Rows[0][intIndex].ToString())
                        {
                            excuseXml = this.m_strGetDSTTextXML(objCurrent.p_dtResultForDataTable3.Rows[0][intIndex].ToString(),
                                objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                        }
                        // The cell turns red when the previous save of the same record had this
                        // field empty, unless the previous record was just dropped as a quick
                        // re-save.
                        if (preVO != null && preVO.m_dtmCreateDate == objCurrent.m_dtmCreateDate && preVO.m_dtmOpenDate == objCurrent.m_dtmOpenDate
                            && string.IsNullOrEmpty(preVO.p_dtResultForDataTable3.Rows[0][intIndex].ToString())
                            && blnIfCanOnlyOneRecordAModifyTimeOver24Hours == false)
                        {
                            blnIfHighLighted = true;
                        }
                        clsDSTRichTextBoxValue objText = new clsDSTRichTextBoxValue();
                        objText.m_strText = excuseText;
                        objText.m_strDSTXml = excuseXml;
                        if (blnIfHighLighted)
                        {
                            objText.m_clrTextColor = Color.Red;
                            // The flag is declared once per record, so it is cleared here to keep
                            // the next field from inheritting the red colour.
                            blnIfHighLighted = false;
                        }

                        data[intStart] = objText;
                        intStart++;
                    }


                    // This skips one slot so that intStart points at the signature slot and
                    // intStart-1 at the split-text slot. These line up with ExecuseSign and the
                    // last dynamic column when table 3 has as many columns as there are dynamic
                    // columns.
                    intStart++;
                    string strForText = "";
                    string strForXml = "";
                    string strSignName = "";

                    if (objCurrent.objSignerArr != null)
                    {


                        // Last names are joined, each followed by a space, so two signers give "A
                        // B ".
                        for (int i1 = 0; i1 < objCurrent.objSignerArr.Length; i1++)
                        {
                            strSignName = strSignName + objCurrent.objSignerArr[i1].objEmployee.m_strLASTNAME_VCHR + " ";

                        }
                        if (this.Name == "frmYachuangrecordSet")//30皮肤评分统计表--压疮记录单
                        {
                            strSignList.Add(strSignName);

                        }

                    }
                    data[intStart] = strSignName;
                    // Piece 0 of the split text goes on the main row; the remaining pieces follow
                    // as continuation rows.
                    strForText = ((string[])((object[])alForDetial[RecordaRrCount])[0])[0];//数据格式源自clsuser类
                    strForXml = ((string[])((object[])alForDetial[RecordaRrCount])[1])[0];

                    clsDSTRichTextBoxValue objText1 = new clsDSTRichTextBoxValue();
                    objText1.m_strText = strForText;
                    objText1.m_strDSTXml = strForXml;
                    data[intStart - 1] = objText1;

                    alForAdd.Add(data);
                    // Each continuation row is a fresh array that fills only the split-text slot,
                    // so the date, time and other field cells stay empty.
                    if (((string[])((object[])alForDetial[RecordaRrCount])[0]).Length > 1)
                    {
                        for (int h = 1; h < ((string[])((object[])alForDetial[RecordaRrCount])[0]).Length; h++)
                        {
                            data = new object[p_intRecordTable];
                            strForText = ((string[])((object[])alForDetial[RecordaRrCount])[0])[h];
                            strForXml = ((string[])((object[])alForDetial[RecordaRrCount])[1])[h];
                            objText1 = new clsDSTRichTextBoxValue();
                            objText1.m_strText = strForText;
                            objText1.m_strDSTXml = strForXml;
                            data[intStart - 1] = objText1;
                            // Besides the main row, only the last continuation row repeats the
                            // signer names.
                            if (h == ((string[])((object[])alForDetial[RecordaRrCount])[0]).Length - 1)
                            {
                                data[intStart] = strSignName;
                            }
                            alForAdd.Add(data);
                        }

                    }
                    // After a dropped save the flag stays true through exactly one shown record
                    // and is cleared here.
                    blnIfCanOnlyOneRecordAModifyTimeOver24Hours = false;
                    RecordaRrCount++;
                    #endregion
                }
                #endregion
                #region  30皮肤评分统计表--压疮记录单第一次评估单位签名，
                // Only the first five collected signers are kept; any later ones are ignored.
                for (int i = 0; i < strSignList.Count; i++)
                {
                    if (i == 0)
                    {
                        m_strSign1 = strSignList[i];
                    }
                    else if (i == 1)
                    {
                        m_strSign2 = strSignList[i];
                    }
                    else if (i == 2)
                    {
                        m_strSign3 = strSignList[i];
                    }
                    else if (i == 3)
                    {
                        m_strSign4 = strSignList[i];
                    }
                    else if (i == 4)
                    {
                        m_strSign5 = strSignList[i];
                    }
                }
                #endregion
                #region 格式化alAdd的列表
                object[][] objReturn = new object[alForAdd.Count][];
                for (int i = 0; i < alForAdd.Count; i++)
                {
                    objReturn[i] = (object[])alForAdd[i];
                }
                // RecordsArr and arlCustom collect the rows of every data object that
                // m_mthPerformSessionChanged loads, and printing uses them.
                object[][] objAll = new object[this.RecordsArr.Length + objReturn.Length][];
                this.RecordsArr.CopyTo(objAll, 0);
                objReturn.CopyTo(objAll, this.RecordsArr.Length);
                this.RecordsArr = objAll;
                // Only this call's rows are returned, while RecordsArr keeps the rows of every
                // data object.
                return objReturn;
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        #region 记录出诊、其他项目操作 配合m_objGetRecordsValueArr方法
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsUser_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new Object[p_intRecordTable];
            string strOtherText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strOtherXml = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objOtherText = new clsDSTRichTextBoxValue();
            objOtherText.m_strText = strOtherText;
            objOtherText.m_strDSTXml = strOtherXml;
            int startOFather = p_intRecordTable - 3;

            objOtherDetail[startOFather] = objOtherText;
        }

        #endregion
        private void m_mthSetCustomColumnName()
        {
            for (int i = 0; i < m_strCustomColumn.Count; i++)
            {
                string strStr = m_strCustomColumn[i].ToString();
            }
        }
        /// <summary>
        /// 请求状态改变时
        /// 1、重置各非初始列的HeaderTxt
        /// 2、记录对象指向此时Emr病人
        /// 3、清空界面显示
        /// 4、初始化Readonly字段
        /// 5、获取记录内容并显示
        ///    5.1、显示协作病人列
        /// </summary>
        /// <param name="p_objSelectedSession"></param>
        /// <param name="p_intIndex"></param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (this.m_dtgRecordDetail != null)
                {
                    // Clears before the null checks, so choosing no session still empties the grid
                    // and the print accumulators.
                    this.m_mthClearPatientRecordInfo();
                }


                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null) return;
                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);
                // Copies the session's admission data into the current patient before the records
                // are loaded.
                m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                //对Patient每个动态显示信息控件进行初始化
                this.m_mthIsReadOnly();

                if (!m_blnCanShowRecordContent())
                {
                    Base.Gui.clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }
                #region 获取病人护理记录
                clsTransDataInfo[] objArr = null;
                long lngRes = m_objRecordsDomain.m_lngGetTransDataInfoArrByCustom(p_objSelectedSession.m_strRegisterId, p_objUseVO, out objArr);
                // A non-positive result or a null array leaves the grid empty, without auto-adding
                // a record.
                if (lngRes <= 0 || objArr == null) return;
                this.m_mthSortTransData(ref objArr);
                #endregion
                #region 获取护理记录空白病例内容 用于补全护理记录数据

                jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain objDomain = new jalmeDor.Emr.Base.Gui.clsDiseaseTrackAddBlankDomain();
                DataTable dtBlank = null;
                objDomain.m_lngGetBlankRecordContent(m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtBlank);
                #endregion
                for (int i = 0; i < objArr.Length; i++)
                {
                    if (dtBlank != null && dtBlank.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtBlank.Rows)
                        {
                            if (objArr[i].m_objRecordContent != null)
                            {
                                // Open dates are compared as text at second precision; an
                                // unparseable "opendate" throws and is reported by the outer
                                // catch.
                                if (objArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] data = new object[5];
                                    // A blank-content header row gets RecordType 100 and text from
                                    // column 2; it is not added to RecordsArr, so it is not
                                    // printed.
                                    data[1] = 100;
                                    data[2] = dr[2].ToString();
                                    m_dtbRecords.Rows.Add(data);
                                    // Column 3 gives the total number of rows to reserve, so a
                                    // value of 3 adds the header row plus 2 empty rows.
                                    for (int j = 0; j < int.Parse(dr[3].ToString()) - 1; j++)
                                    {
                                        m_dtbRecords.Rows.Add(new object[] { });
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    if (i == 0)
                    {
                        clsUser_DataInfo ExcelResult = (clsUser_DataInfo)objArr[0];
                        if (ExcelResult != null && ExcelResult.m_objRecordArr != null)
                        {
                            m_objLastUserVO = ExcelResult.m_objRecordArr[0];
                        }

                    }
                    // Rows for each data object are loaded into the grid table in sorted order,
                    // after any blank-content rows that match that object.
                    object[][] gvData = m_objGetRecordsValueArr(objArr[i]);
                    if (gvData != null)
                    {
                        this.m_dtbRecords.BeginLoadData();
                        for (int j = 0; j < gvData.Length; j++)
                        {
                            // With true, the loaded rows are accepted as unchanged rows.
                            this.m_dtbRecords.LoadDataRow(gvData[j], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                }


                // Opens a new-record form automatically when nothing was loaded, unless a record
                // was just deleted.
                if (this.m_dtbRecords.Rows.Count == 0 && m_blnIfNewDeletedRecord == false)
                {
                    this.m_mthAutoAddNewRecord();
                }


                if (m_dtbRecords.Rows.Count != 0)
                {
                    jalmeDor.Emr.ValueObject.clsUser_DataInfo ExcelResult = (jalmeDor.Emr.ValueObject.clsUser_DataInfo)objArr[0];
                    // The header values come from the first data object's record content, after
                    // sorting.
                    m_objLastUserVO = ExcelResult.m_objRecordContent as clsUser_VO;

                    foreach (KeyValuePair<cltDataGridDSTRichTextBox, clsStoreXML> o in this.m_dicCustom)
                    {
                        cltDataGridDSTRichTextBox key = o.Key;
                        clsStoreXML value = o.Value;
                        // Each custom header comes from the column of table 2 named by
                        // m_strHeaderTextSrc; Convert.ToString turns DBNull into an empty string.
                        key.HeaderText = System.Convert.ToString(m_objLastUserVO.p_dtResultForDataTable2.Rows[0][value.m_strHeaderTextSrc]);
                    }

                    ExcelResult = null;
                    objArr = null;
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally {
                m_ObjCurrentEmrPatientSession = p_objSelectedSession;
            }
        }//打印方法的执行只在最后
        /// <summary>
        /// 转换表为可打印样式
        /// </summary>
        /// <returns></returns>
        protected override long m_lngSubPrint()
        {
            DataSet ds = new DataSet();
            if (this.m_ObjCurrentEmrPatient != null && this.m_ObjCurrentEmrPatientSession != null)
            {
                //患者表
                //姓名，性别，年龄，科室，床号，住院号
                DataRow row;
                DataTable dtPatient = new DataTable();
                dtPatient.Columns.Add("Name");
                dtPatient.Columns.Add("Sex");
                dtPatient.Columns.Add("Age");
                dtPatient.Columns.Add("Dept");
                dtPatient.Columns.Add("BedNo");
                dtPatient.Columns.Add("InPatientID");

                dtPatient.Columns.Add("SignOne");
                dtPatient.Columns.Add("SignTwo");
                dtPatient.Columns.Add("SignThree");
                dtPatient.Columns.Add("SignFour");
                dtPatient.Columns.Add("SignFive");
                row = dtPatient.NewRow();
                row["Name"] = this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR;
                row["Sex"] = this.m_ObjCurrentEmrPatient.m_strSEX_CHR;
                row["Dept"] = this.m_ObjCurrentEmrPatientSession.m_strDeptName;
                row["Age"] = this.m_ObjCurrentEmrPatient.m_strAGELONG_CHR;
                row["BedNo"] = this.m_ObjCurrentEmrPatient.m_strCODE_CHR;
                row["InPatientID"] = this.m_ObjCurrentEmrPatientSession.m_strEMRInpatientId;

                // Admission date and outpatient diagnosis columns exist only for DataSetType "1"
                // or "0".
                if (m_handle.DataSetType == "1" || m_handle.DataSetType == "0")
                {
                    dtPatient.Columns.Add("InpatientDat");
                    dtPatient.Columns.Add("Mzdiagnose");
                    row["InpatientDat"] = base.m_ObjCurrentEmrPatient.m_strINAREADATE_DAT;
                    row["Mzdiagnose"] = base.m_ObjCurrentEmrPatient.m_strMZDIAGNOSE_VCHR;
                }

                row["SignOne"] = m_strSign1;
                row["SignTwo"] = m_strSign2;
                row["SignThree"] = m_strSign3;
                row["SignFour"] = m_strSign4;
                row["SignFive"] = m_strSign5;
                dtPatient.Rows.Add(row);
                ds.Tables.Add(dtPatient);
                //护理记录表

                DataTable dtReuBody = new DataTable();
                DataTable dtRecusstmBody = new DataTable();

                // Packs ColumnNum records into each print row, naming cells as prefix plus slot
                // number. With ColumnNum 3 and 7 records, the slots run 1,2,3,1,2,3,1, so rows are
                // created at records 1, 4 and 7 and added at 3, 6 and 7; the last row fills only
                // slot 1.
                if (m_handle.DataSetType == "1")
                {
                    for (int k = 0; k < this.printContent.Count; k++)
                    {
                        for (int i = 1; i <= m_handle.ColumnNum; i++)
                        {
                            dtReuBody.Columns.Add(this.printContent[k] + i.ToString());
                        }
                    }
                    for (int k = 0; k < this.printCustomer.Count; k++)
                    {
                        dtRecusstmBody.Columns.Add(this.printCustomer[k]);
                    }
                    DateTime Dateptret = DateTime.MinValue;//时间参考
                    int intDate = 0;
                    int g = 0;//不同排序方式时结果集行开始位置
                    int intCols = m_handle.ColumnNum;//每行结果集条数
                    for (int i = 1; i <= RecordsArr.Length; i++)
                    {
                        object[] arr = RecordsArr[i - 1];
                        intDate = i % intCols == 0 ? intCols : i % intCols;
                        if (intDate == 1)
                        {
                            row = dtReuBody.NewRow();
                        }
                        int count = 0;
                        // When custom print columns exist, the last printCustomer.Count prefixes
                        // of printContent are skipped here and filled from arlCustom further down.
                        int g1 = printCustomer.Count > 0 ? printCustomer.Count : 0;
                        for (int j = 0; j < this.printContent.Count - g1; j++)
                        {
                            string data = "";
                            if (arr[j] != null)
                            {

                                // count equals j here, so slots 6 to p_intRecordTable-3 must hold
                                // clsDSTRichTextBoxValue objects, and only their text is printed.
                                if (count >= 6 && count <= p_intRecordTable - 3)
                                {
                                    clsDSTRichTextBoxValue ctlRich = (clsDSTRichTextBoxValue)arr[j];
                                    data = ctlRich.m_strText;
                                }
                                else
                                {
                                    data = arr[j].ToString();
                                }
                            }
                            row[this.printContent[j] + intDate.ToString()] = data;
                            count++;
                        }
                        if (printCustomer.Count > 0)
                        {
                            // arlCustom[i-1] belongs to RecordsArr[i-1], because both receive one
                            // entry per output row. The target columns exist only if every
                            // printCustomer name is also a printContent prefix.
                            for (int y = count; y < printContent.Count; y++)
                            {
                                string[] s = (string[])arlCustom[i - 1];
                                int c = 0;
                                foreach (string t in s)
                                {
                                    row[this.printCustomer[c] + intDate.ToString()] = t;
                                    c++;
                                    count++;
                                }
                            }
                        }
                        // A row is added when its last slot is filled or when the records run out,
                        // so a partly filled final row is still printed.
                        if (intDate == intCols || i == RecordsArr.Length)
                        {
                            dtReuBody.Rows.Add(row);
                        }

                    }
                }
                else
                {
                    //自定义列样式
                    if (arlCustom.Count > 0 && RecordsArr.Length > 0 && arlCustom.Count == RecordsArr.Length)
                    {
                        for (int k = 0; k < this.printCustomer.Count; k++)
                        {
                            dtRecusstmBody.Columns.Add(this.printCustomer[k]);
                        }
                        for (int i = 0; i < this.printContent.Count; i++)
                        {
                            dtReuBody.Columns.Add(this.printContent[i]);
                        }

                        // The group number is the index of the first record row since the custom
                        // values last changed.
                        int g = 0;//分组

                        for (int i = 0; i < arlCustom.Count; i++)
                        {

                            int j = 0;//for每行结果集开始地址
                            j = 0;
                            string[] s = (string[])arlCustom[i];
                            if (i == 0)
                            {
                                #region 第一行
                                row = dtRecusstmBody.NewRow();
                                foreach (string t in s)
                                {
                                    row[j] = t;
                                    j++;
                                }
                                // The group number goes right after the custom values, so
                                // printCustomer needs one more column than there are custom
                                // values.
                                row[j] = g.ToString();
                                dtRecusstmBody.Rows.Add(row);
                                #endregion
                            }
                            else
                            {
                                #region 排除第一行
                                string[] s1 = (string[])arlCustom[i - 1];
                                bool blnIfDifferent = false;
                                // Compares with the previous row element by element; the previous
                                // array must be at least as long as the current one.
                                for (; j < s.Length; j++)
                                {
                                    if (s[j] != s1[j])
                                    {
                                        blnIfDifferent = true;
                                        #region 赋值g、j
                                        // Suppose the custom values are equal for rows 0–3 and
                                        // change at row 4: rows 0–3 get group 0 and row 4 starts
                                        // group 4, with a new custom header row.
                                        g = i;//跳到当前index值的页码
                                        j = s.Length;//跳出本次for循环
                                        #endregion
                                    }
                                }
                                if (blnIfDifferent == true)
                                {
                                    j = 0;
                                    row = dtRecusstmBody.NewRow();
                                    foreach (string t in s)
                                    {
                                        row[j] = t;
                                        j++;
                                    }
                                    row[j] = g.ToString();
                                    dtRecusstmBody.Rows.Add(row);
                                }
                                #endregion
                            }
                            #region body赋值
                            j = 0;
                            object[] arr = RecordsArr[i];
                            row = dtReuBody.NewRow();
                            // Each body row holds every record slot, then the custom values, then
                            // the group number, so printContent must cover all of these columns.
                            foreach (object o in arr)
                            {
                                string data = "";
                                if (o != null)
                                {
                                    if (j >= 6 && j <= p_intRecordTable - 3)
                                    {
                                        clsDSTRichTextBoxValue ctlRich = (clsDSTRichTextBoxValue)o;
                                        data = ctlRich.m_strText;
                                    }
                                    else
                                    {
                                        data = o.ToString();
                                    }
                                }
                                row[j] = data;
                                j++;
                            }
                            foreach (string t in s)
                            {
                                row[j] = t;
                                j++;
                            }
                            #endregion
                            #region 分组
                            row[j] = g.ToString();
                            #endregion
                            dtReuBody.Rows.Add(row);
                        }
                        ds.Tables.Add(dtRecusstmBody);
                        ds.Tables.Add(dtReuBody);
                    }
                }

                #region 表格打印签名
                clsCustomPrintTool objct = new clsCustomPrintTool();
                objct.ReportName = this.ReportName;
                DataSet dsSchema = objct.DataSourceSchema;
                // The schema tables are looked up by the names read from the XML, and the built
                // rows are merged into them.
                dsSchema.Tables[m_handle.m_strTablePatientName].Merge(dtPatient);
                dsSchema.Tables[m_handle.m_strTableCustomName].Merge(dtRecusstmBody);
                dsSchema.Tables[m_handle.m_strTableRecordName].Merge(dtReuBody);

                // With no record rows it shows a message instead of printing.
                if (RecordsArr != null && RecordsArr.Length >= 1)
                {
                    objct.DataSource = dsSchema;
                    if (m_blnDirectPrint)
                    {
                        objct.DoPrint();
                    }
                    else
                    {
                        objct.DoPreview();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请输入数据");
                }
                #endregion
            }
            return 1;
        }
        #endregion
        /// <summary>
        /// Holds every printable row of the current session, in display order and without
        /// blank-content rows; it is reset in m_mthClearPatientRecordInfo.
        /// </summary>
        object[][] RecordsArr = new object[0][];

        /// <summary>
        /// The record that m_objGetRecordsValueArr is converting at the moment.
        /// </summary>
        clsUser_VO objCurrent;
        #region 增加新记录(Append Current Blank Date To Table)
        private void mniAppend_Click(object sender, System.EventArgs e)
        {
            // Record type 308 is the same value written into the RecordType slot of loaded rows.
            this.m_mthAddNewRecord(308);
        }
        #endregion
        /// <summary>
        /// One string array of custom-column values per RecordsArr row, index-aligned with it for
        /// printing.
        /// </summary>
        ArrayList arlCustom = new ArrayList();
        /// <summary>
        /// The record whose custom-column table supplies the headers of the custom grid columns.
        /// </summary>
        clsUser_VO m_objLastUserVO;
    }
}
