using Emr.Nurse.Special.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Emr.Nurse.Special.Gui
{
    /// <summary>
    /// 泌尿外科护理记录单（主窗体）
    /// </summary>
    public class frmUrologyNurseRecord : jalmeDor.Emr.Base.Gui.frmRecordsBase
    {
        #region 变量
        private IContainer components;

        private DataGridTextBoxColumn clmRecordDateofDay;

        private DataGridTextBoxColumn clmCreateTime;

        private cltDataGridDSTRichTextBox m_dtcCONSCIOUS;

        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER1;

        private cltDataGridDSTRichTextBox m_dtcPUPILDIAMETER2;

        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT1;

        private cltDataGridDSTRichTextBox m_dtcPUPILLIGHT2;

        private cltDataGridDSTRichTextBox m_dtcTEMPERATURE;

        private cltDataGridDSTRichTextBox m_dtcPULSE;

        private cltDataGridDSTRichTextBox m_dtcBREATHING;

        private cltDataGridDSTRichTextBox m_dtcBLOODPRESS;

        private cltDataGridDSTRichTextBox m_dtcBLOODOXYGEN;

        private cltDataGridDSTRichTextBox m_dtcINCONTENT;

        private cltDataGridDSTRichTextBox m_dtcINVOLUME;

        private cltDataGridDSTRichTextBox m_dtcOUTCONTENT;

        private cltDataGridDSTRichTextBox m_dtcOUTCOLOR;

        private cltDataGridDSTRichTextBox m_dtcOUTXINZHUAN;

        private cltDataGridDSTRichTextBox m_dtcOUTVOLUME;

        private cltDataGridDSTRichTextBox m_dtcWOUNDPAIN;

        private cltDataGridDSTRichTextBox m_dtcWOUNDDRESS;

        private cltDataGridDSTRichTextBox m_dtcCATHETER;

        private cltDataGridDSTRichTextBox m_dtcCONTINUOUSIRRIGATION;

        private cltDataGridDSTRichTextBox m_dtcINTERMITTENTIRRIGATION;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM1;

        private cltDataGridDSTRichTextBox m_dtcCUSTOM2;

        private cltDataGridDSTRichTextBox m_dtcSPECIAL;

        private DataGridTextBoxColumn clmExecuteSign;

        private string m_strCustomColumn1 = "";
        private string m_strCustomColumn2 = "";
        private DataTable dtTempTable;
        private DateTime m_dtmPreRecordDate;
        clsUrologyNurseRecord_VO objCurrent;
        private int sign;
        private string m_strTempColumnName = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmUrologyNurseRecord()
        {
            this.InitializeComponent();

            dtTempTable = new DataTable("RecordDetail");

            this.Size = new Size(816, 544);
            this.m_dtgRecordDetail.Size = new Size(793, 500);
        }
        #endregion

        #region 基类函数
        /// <summary>
        /// 初始化数据表
        /// </summary>
        /// <param name="p_dtbRecordTable">数据表</param>
        protected override void m_mthInitDataTable(DataTable p_dtbRecordTable)
        {
            p_dtbRecordTable.Columns.Add("RecordDate");
            DataColumn clmRecordType = new DataColumn("RecordType", typeof(Int32));
            p_dtbRecordTable.Columns.Add(clmRecordType);
            p_dtbRecordTable.Columns.Add("OpenDate");
            p_dtbRecordTable.Columns.Add("ModifyDate");
            DataColumn clmRecordDateOfDay = p_dtbRecordTable.Columns.Add("RecordDateofDay");
            clmRecordDateOfDay.DefaultValue = "";
            DataColumn clmCreateTime = p_dtbRecordTable.Columns.Add("RecordTime");
            clmCreateTime.DefaultValue = "";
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
            p_dtbRecordTable.Columns.Add("INCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INVOLUME", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCONTENT", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTCOLOR", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTXINZHUAN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("OUTVOLUME", typeof(clsDSTRichTextBoxValue));

            p_dtbRecordTable.Columns.Add("WOUNDPAIN", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("WOUNDDRESS", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CATHETER", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CONTINUOUSIRRIGATION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("INTERMITTENTIRRIGATION", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM1", typeof(clsDSTRichTextBoxValue));
            p_dtbRecordTable.Columns.Add("CUSTOM2", typeof(clsDSTRichTextBoxValue));

            p_dtbRecordTable.Columns.Add("SPECIAL", typeof(clsDSTRichTextBoxValue));
            DataColumn clmExecuseSign = p_dtbRecordTable.Columns.Add("ExecuseSign");
            clmExecuseSign.DefaultValue = "";
            p_dtbRecordTable.Columns.Add("CreateUserID");
            this.m_dtcSPECIAL.m_RtbBase.m_BlnReadOnly = true;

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
            this.m_mthSetControl(this.m_dtcINCONTENT);
            this.m_mthSetControl(this.m_dtcINVOLUME);
            this.m_mthSetControl(this.m_dtcOUTCONTENT);
            this.m_mthSetControl(this.m_dtcOUTCOLOR);
            this.m_mthSetControl(this.m_dtcOUTXINZHUAN);
            this.m_mthSetControl(this.m_dtcOUTVOLUME);
            this.m_mthSetControl(this.m_dtcWOUNDPAIN);
            this.m_mthSetControl(this.m_dtcWOUNDDRESS);
            this.m_mthSetControl(this.m_dtcCATHETER);
            this.m_mthSetControl(this.m_dtcCONTINUOUSIRRIGATION);
            this.m_mthSetControl(this.m_dtcINTERMITTENTIRRIGATION);
            this.m_mthSetControl(this.m_dtcCUSTOM1);
            this.m_mthSetControl(this.m_dtcCUSTOM2);
            this.m_mthSetControl(this.m_dtcSPECIAL);
            this.m_mthSetControl(this.clmExecuteSign);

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
            this.m_dtcINCONTENT.HeaderText = "  入\r\n\r\n  \r\n\r\n 内容";
            this.m_dtcINVOLUME.HeaderText = "  入\r\n\r\n  量\r\n\r\n  ml";
            this.m_dtcOUTCONTENT.HeaderText = "  出\r\n\r\n\r\n\r\n 内容";
            this.m_dtcOUTCOLOR.HeaderText = "  出\r\n\r\n\r\n\r\n 颜色";
            this.m_dtcOUTXINZHUAN.HeaderText = "  出\r\n\r\n\r\n\r\n 性状";
            this.m_dtcOUTVOLUME.HeaderText = "  出\r\n\r\n  量\r\n\r\n  ml";

            this.m_dtcWOUNDPAIN.HeaderText = "  \r\n  伤\r\n  口\r\n  疼\r\n  痛\r\n";
            this.m_dtcWOUNDDRESS.HeaderText = "  \r\n  伤\r\n  口\r\n  敷\r\n  料\r\n\r\n";
            this.m_dtcCATHETER.HeaderText = "  \r\n  留\r\n  置\r\n  尿\r\n  管\r\n\r\n";
            this.m_dtcCONTINUOUSIRRIGATION.HeaderText = "\r\n\r\n 膀胱\r\n 冲洗\r\n 持续\r\n";
            this.m_dtcINTERMITTENTIRRIGATION.HeaderText = "\r\n\r\n 膀胱\r\n 冲洗\r\n 间断\r\n";
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            this.m_dtcSPECIAL.HeaderText = "\r\n\r\n           特殊情况记录";
            this.clmExecuteSign.HeaderText = "\r\n\r\n    护士签名";
        }
        /// <summary>
        /// 清楚表格内容
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            this.m_dtmPreRecordDate = DateTime.MinValue;
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
        }
        /// <summary>
        /// 获取格式化Dst文本
        /// </summary>
        /// <param name="p_strText">文本内容</param>
        /// <param name="p_strModifyUserID">编辑人ID</param>
        /// <param name="p_strModifyUserName">编辑人姓名</param>
        /// <returns>转化的文本内容</returns>
        private string m_strGetDSTTextXML(string p_strText, string p_strModifyUserID, string p_strModifyUserName)
        {
            return ctlRichTextBox.clsXmlTool.s_strMakeDSTXml(p_strText, p_strModifyUserID, p_strModifyUserName, Color.Black, Color.White);
        }

        /// <summary>
        /// 获取记录领域对象
        /// </summary>
        /// <returns>返回该记录单的内容</returns>
        protected override clsRecordsDomain m_objGetRecordsDomain()
        {
            return new clsRecordsDomain(enmRecordsType.NurseRecord);
        }

        /// <summary>
        /// 用于新建的跟踪对象
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_objDataArr">数据</param>
        /// <returns>返回一个记录VO对象</returns>
        protected override clsTrackRecordContent m_objGetRecordMainContent(int p_intRecordType, object[] p_objDataArr)
        {
            clsTrackRecordContent objRtn = null;

            enmDiseaseTrackType enmRecordType = (enmDiseaseTrackType)p_intRecordType;

            if (enmRecordType == enmDiseaseTrackType.NurseRecord)
            {
                objRtn = new clsUrologyNurseRecord_VO();
            }

            if (objRtn == null)
            {
                objRtn = new clsUrologyNurseRecord_VO();
            }


            if (m_ObjCurrentEmrPatient != null)
            {
                objRtn.m_strInPatientID = m_ObjCurrentEmrPatient.m_strINPATIENTID_CHR;
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("当前病人为空!");

                return null;
            }

            objRtn.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmEMRInDate;
            objRtn.m_dtmCreateDate = DateTime.Parse((string)p_objDataArr[0]);
            objRtn.m_dtmOpenDate = DateTime.Parse((string)p_objDataArr[2]);
            objRtn.m_dtmModifyDate = DateTime.Parse((string)p_objDataArr[3]);
            objRtn.m_strCreateUserID = (string)p_objDataArr[31];

            return objRtn;
        }

        /// <summary>
        /// 获得新建的表单名称
        /// </summary>
        /// <param name="p_intRecordType">记录Id</param>
        /// <returns>记录单表单名称</returns>
        protected override frmDiseaseTrackBase m_frmGetRecordForm(int p_intRecordType)
        {
            enmDiseaseTrackType enmRecordType = (enmDiseaseTrackType)p_intRecordType;

            if (enmRecordType == enmDiseaseTrackType.NurseRecord)
            {
                return new frmUrologyNurseRecord_Con();
            }

            return null;
        }
        /// <summary>
        /// 新建或修改护理记录后需要执行的操作，重新加载记录
        /// </summary>
        /// <param name="p_frmSubForm">弹出的新建或修改窗体</param>
        protected override void m_mthHandleSubFormClosedWithYes(frmDiseaseTrackBase p_frmSubForm)
        {
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }
        /// <summary>
        /// 删除DataTable中的指定行
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_dtmCreateRecordTime">创建记录的时间</param>
        protected override void m_mthRemoveDataFromDataTable(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            this.m_mthPerformSessionChanged(m_ObjCurrentEmrPatientSession, 0);
        }

        /// <summary>
        /// 修改数据,顺序之前的顺序类似，根据拿到的类型，判断把数据传给哪个窗体，并弹出窗体显示到前台
        /// </summary>
        /// <param name="p_intRecordType">记录类型</param>
        /// <param name="p_dtmCreateRecordTime">创建记录的时间</param>
        protected override void m_mthModifyRecord(int p_intRecordType, DateTime p_dtmCreateRecordTime)
        {
            frmDiseaseTrackBase frmSub = m_frmGetRecordForm(p_intRecordType);

            frmSub.m_mthSetDiseaseTrackInfo(m_ObjCurrentEmrPatient, p_dtmCreateRecordTime);
            m_mthShowSubForm(frmSub, p_intRecordType, true);
        }

        /// <summary>
        /// 清空界面显示
        /// </summary>
        protected override void m_mthClearPatientRecordInfo()
        {
            this.m_dtgRecordDetail.CurrentRowIndex = 0;
            this.m_dtbRecords.Rows.Clear();
            this.m_mthClearRecordInfo();
            this.dtTempTable.Rows.Clear();

            m_strCustomColumn1 = "";
            m_strCustomColumn2 = "";
            this.m_dtcCUSTOM1.HeaderText = "";
            this.m_dtcCUSTOM2.HeaderText = "";
        }
        /// <summary>
        /// 菜单:新建事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void mniAppend_Click(object sender, EventArgs e)
        {
            this.m_mthAddNewRecord((int)enmDiseaseTrackType.NurseRecord);
        }
        /// <summary>
        /// 获取记录信息
        /// </summary>
        /// <param name="p_objTransDataInfo">数据对象</param>
        /// <returns>记录表Object数组</returns>
        protected override object[][] m_objGetRecordsValueArr(clsTransDataInfo p_objTransDataInfo)
        {
            try
            {
                ArrayList objArrayListAllRecord = new ArrayList();
                ArrayList objArrayListDetailRecord = new ArrayList();

                int intDetailCount = 0;
                int intRecordCount = 0;

                bool blnIsModified = false;
                bool blnIsUsed = false;

                clsUrologyNurseRecord_DataInfo objRecordInfo = new clsUrologyNurseRecord_DataInfo();
                objRecordInfo = (clsUrologyNurseRecord_DataInfo)p_objTransDataInfo;

                if (objRecordInfo.m_objRecordArr == null && objRecordInfo.m_objDetailArr == null)
                {
                    return null;
                }

                if (objRecordInfo.m_objRecordArr != null)
                {
                    string strSpecial_Right = "";
                    string strSpecial_XML = "";
                    for (int i = 0; i < objRecordInfo.m_objRecordArr.Length; i++)
                    {
                        clsUrologyNurseRecord_VO m_objNewRecord = objRecordInfo.m_objRecordArr[i];
                        object[] objOther = new object[3];
                        strSpecial_Right = m_objNewRecord.m_strSPECIAL_RIGHT;
                        strSpecial_XML = m_objNewRecord.m_strSPECIAL_XML;

                        if (m_objNewRecord.m_strCUSTOM1_NAME != "")
                        {
                            m_strCustomColumn1 = m_objNewRecord.m_strCUSTOM1_NAME;
                            m_strCustomColumn2 = m_objNewRecord.m_strCUSTOM2_NAME;
                            this.m_mthSetCustomColumnName();
                        }

                        string[] arrstrSplit;
                        string[] arrstrDSTXml;
                        ctlRichTextBox.m_mthSplitXmlByBytes(strSpecial_Right, strSpecial_XML, 38, out arrstrSplit, out arrstrDSTXml);

                        objOther[0] = arrstrSplit;
                        objOther[1] = arrstrDSTXml;
                        objOther[2] = arrstrSplit.Length;
                        objArrayListDetailRecord.Add(objOther);

                    }
                }



                if (objRecordInfo.m_objRecordArr != null)
                {
                    intRecordCount = objRecordInfo.m_objRecordArr.Length;

                }


                int intCharsPerLine = 0;
                int intIntervalHours = 0;
                try
                {
                    intIntervalHours = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("3001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
                catch
                {
                    intIntervalHours = 6;
                }

                for (int i = 0; i < intRecordCount; i++)
                {
                    blnIsUsed = false;

                    object[] objRecord = new object[32];
                    this.objCurrent = objRecordInfo.m_objRecordArr[i];

                    clsUrologyNurseRecord_VO objNext = new clsUrologyNurseRecord_VO();
                    if (i < intRecordCount - 1)
                    {
                        objNext = objRecordInfo.m_objRecordArr[i + 1];
                    }

                    clsUrologyNurseRecord_VO objPre = null;
                    if (i > 0)
                    {
                        objPre = objRecordInfo.m_objRecordArr[i - 1];
                    }

                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_strModifyUserID.Trim() == this.objCurrent.m_strCreateUserID.Trim()
                        && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate))
                    {
                        TimeSpan spanTime = objNext.m_dtmModifyDate - this.objCurrent.m_dtmModifyDate;

                        if ((int)spanTime.TotalHours < intIntervalHours)
                        {
                            blnIsModified = true;
                            intDetailCount++;
                            continue;
                        }
                    }

                    if (objCurrent.m_dtmCreateDate != DateTime.MinValue)
                    {
                        objRecord[0] = objCurrent.m_dtmRecordDate;
                        objRecord[1] = (int)enmDiseaseTrackType.NurseRecord;
                        objRecord[2] = objCurrent.m_dtmOpenDate;
                        objRecord[3] = objCurrent.m_dtmModifyDate;
                        objRecord[31] = objCurrent.m_strCreateUserID;

                        if (objCurrent.m_dtmRecordDate.Date.ToString() != m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecord[4] = objCurrent.m_dtmRecordDate.Date.ToString("yyyy-MM-dd");
                        }
                        if (m_dtmPreRecordDate != objCurrent.m_dtmRecordDate)
                        {
                            objRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                        }
                    }

                    bool blnIsSameEditName = false;
                    string strText = objCurrent.m_strCONSCIOUS_RIGHT;
                    string strXml = "<root />";

                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCONSCIOUS_RIGHT != this.objCurrent.m_strCONSCIOUS_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONSCIOUS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCONSCIOUS_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    clsDSTRichTextBoxValue objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[6] = objTextValue;

                    strText = objCurrent.m_strPUPILDIAMETER1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER1_RIGHT != this.objCurrent.m_strPUPILDIAMETER1_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER1_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[7] = objTextValue;

                    strText = objCurrent.m_strPUPILDIAMETER2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILDIAMETER2_RIGHT != this.objCurrent.m_strPUPILDIAMETER2_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILDIAMETER2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILDIAMETER2_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[8] = objTextValue;

                    strText = objCurrent.m_strPUPILLIGHT1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT1_RIGHT != this.objCurrent.m_strPUPILLIGHT1_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILLIGHT1_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[9] = objTextValue;

                    strText = objCurrent.m_strPUPILLIGHT2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPUPILLIGHT2_RIGHT != this.objCurrent.m_strPUPILLIGHT2_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPUPILLIGHT2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPUPILLIGHT2_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[10] = objTextValue;

                    strText = objCurrent.m_strTEMPERATURE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strTEMPERATURE_RIGHT != this.objCurrent.m_strTEMPERATURE_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strTEMPERATURE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strTEMPERATURE_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[11] = objTextValue;

                    strText = objCurrent.m_strPULSE_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strPULSE_RIGHT != this.objCurrent.m_strPULSE_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strPULSE_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strPULSE_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[12] = objTextValue;

                    strText = objCurrent.m_strBREATHING_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strBREATHING_RIGHT != this.objCurrent.m_strBREATHING_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBREATHING_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBREATHING_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[13] = objTextValue;

                    strText = objCurrent.m_strBLOODPRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strBLOODPRESS_RIGHT != this.objCurrent.m_strBLOODPRESS_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODPRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBLOODPRESS_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[14] = objTextValue;

                    strText = objCurrent.m_strBLOODOXYGEN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strBLOODOXYGEN_RIGHT != this.objCurrent.m_strBLOODOXYGEN_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strBLOODOXYGEN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strBLOODOXYGEN_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[15] = objTextValue;

                    strText = objCurrent.m_strWOUNDPAIN_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strWOUNDPAIN_RIGHT != this.objCurrent.m_strWOUNDPAIN_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDPAIN_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strWOUNDPAIN_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[22] = objTextValue;

                    strText = objCurrent.m_strWOUNDDRESS_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strWOUNDDRESS_RIGHT != this.objCurrent.m_strWOUNDDRESS_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strWOUNDDRESS_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strWOUNDDRESS_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[23] = objTextValue;

                    strText = objCurrent.m_strCATHETER_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCATHETER_RIGHT != this.objCurrent.m_strCATHETER_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCATHETER_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCATHETER_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[24] = objTextValue;

                    strText = objCurrent.m_strCONTINUOUSIRRIGATION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCONTINUOUSIRRIGATION_RIGHT != this.objCurrent.m_strCONTINUOUSIRRIGATION_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCONTINUOUSIRRIGATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCONTINUOUSIRRIGATION_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[25] = objTextValue;

                    strText = objCurrent.m_strINTERMITTENTIRRIGATION_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strINTERMITTENTIRRIGATION_RIGHT != this.objCurrent.m_strINTERMITTENTIRRIGATION_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strINTERMITTENTIRRIGATION_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strINTERMITTENTIRRIGATION_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[26] = objTextValue;

                    strText = objCurrent.m_strCUSTOM1_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM1_RIGHT != this.objCurrent.m_strCUSTOM1_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM1_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM1_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[27] = objTextValue;

                    strText = objCurrent.m_strCUSTOM2_RIGHT;
                    strXml = "<root />";
                    if (objNext != null
                        && (objNext.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objNext.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate && objNext.m_strCUSTOM2_RIGHT != this.objCurrent.m_strCUSTOM2_RIGHT))
                    {
                        strXml = m_strGetDSTTextXML(objCurrent.m_strCUSTOM2_RIGHT, objCurrent.m_strModifyUserID, objCurrent.m_strModifyUserName);
                    }
                    if (objPre != null
                        && (objPre.m_dtmCreateDate == this.objCurrent.m_dtmCreateDate && objPre.m_dtmOpenDate == this.objCurrent.m_dtmOpenDate
                        && string.IsNullOrEmpty(objPre.m_strCUSTOM2_RIGHT))
                        && !blnIsModified)
                    {
                        blnIsSameEditName = true;
                    }
                    objTextValue = new clsDSTRichTextBoxValue();
                    objTextValue.m_strText = strText;
                    objTextValue.m_strDSTXml = strXml;

                    if (blnIsSameEditName)
                    {
                        objTextValue.m_clrTextColor = System.Drawing.Color.Red;
                        blnIsSameEditName = false;
                    }

                    objRecord[28] = objTextValue;

                    while (intDetailCount < objArrayListDetailRecord.Count)
                    {
                        InOrOutItem[] objINArr = m_suSplitXML(objCurrent.m_strINTAKE_RIGHT);
                        InOrOutItem[] objOUTArr = m_suSplitXML(objCurrent.m_strOUTPUT_RIGHT);

                        int intMaxRowCount = Math.Max(
                                        Math.Max(
                                                    Math.Max(
                                                                (objINArr == null ? 0 : objINArr.Length),
                                                                (objOUTArr == null ? 0 : objOUTArr.Length)
                                                    ),
                                                    (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length)
                                        ),
                                ((string[])((object[])objArrayListDetailRecord[intDetailCount])[0]).Length);

                        for (int m = 0; m < intMaxRowCount; m++)
                        {

                            if (objINArr != null && objINArr.Length > 0 && m < objINArr.Length)
                            {
                                strText = objINArr[m].Name;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[16] = objTextValue;

                                strText = objINArr[m].Amount;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[17] = objTextValue;
                            }
                            if (objOUTArr != null && objOUTArr.Length > 0 && m < objOUTArr.Length)
                            {
                                strText = objOUTArr[m].Name;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[18] = objTextValue;

                                strText = objOUTArr[m].Color;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[19] = objTextValue;

                                strText = objOUTArr[m].XinZhuan;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[20] = objTextValue;

                                strText = objOUTArr[m].Amount;
                                strXml = "<root />";
                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[21] = objTextValue;
                            }

                            sign++;
                            if (sign == 1 && objCurrent.objSignerArr != null && objCurrent.objSignerArr.Length > 0)
                            {
                                strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                objRecord[30] = strText;
                            }

                            if (m < ((string[])((object[])objArrayListDetailRecord[intDetailCount])[0]).Length)
                            {
                                strText = ((string[])((object[])objArrayListDetailRecord[intDetailCount])[0])[m];
                                strXml = ((string[])((object[])objArrayListDetailRecord[intDetailCount])[1])[m];

                                objTextValue = new clsDSTRichTextBoxValue();
                                objTextValue.m_strText = strText;
                                objTextValue.m_strDSTXml = strXml;
                                objRecord[29] = objTextValue;
                            }

                            objArrayListAllRecord.Add(objRecord);
                            objRecord = new object[32];
                        }
                        
                        sign = 0;

                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intDetailCount++;
                        blnIsUsed = true;

                        break;
                    }

                    if (!blnIsUsed && intDetailCount == objArrayListDetailRecord.Count)
                    {
                        if (objCurrent.m_dtmRecordDate.Date.ToString() == m_dtmPreRecordDate.Date.ToString())
                        {
                            objRecord[4] = null;
                        }

                        int intMaxRowCount = (objCurrent.objSignerArr == null ? 0 : objCurrent.objSignerArr.Length);

                        for (int m = 0; m < intMaxRowCount; m++)
                        {
                            if (objCurrent.objSignerArr != null)
                            {
                                sign++;
                                if (sign == 1)
                                {
                                    strText = objCurrent.objSignerArr[0].objEmployee.m_strLASTNAME_VCHR;

                                    objRecord[30] = strText;
                                }
                            }

                            objArrayListAllRecord.Add(objRecord);
                            objRecord = new object[32];

                        }
                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        sign = 0;
                    }
                    blnIsModified = false;
                }

                while (objArrayListDetailRecord != null && (intDetailCount < objArrayListDetailRecord.Count && objArrayListDetailRecord.Count > 0))
                {
                    if (intCharsPerLine < ((string[])((object[])objArrayListDetailRecord[intDetailCount])[0]).Length)
                    {
                        for (int m = intCharsPerLine; m < ((string[])((object[])objArrayListDetailRecord[intDetailCount])[0]).Length; m++)
                        {
                            object[] objRecord = new object[32];
                            m_mthSetOtherDetail((object[])objArrayListDetailRecord[intDetailCount], intDetailCount, m, null, out objRecord);
                            if (m == 0)
                            {
                                if (objCurrent.m_dtmRecordDate.ToString("yyyyMMdd") != m_dtmPreRecordDate.Date.ToString("yyyyMMdd"))
                                {
                                    objRecord[4] = objCurrent.m_dtmRecordDate.ToString("yyyy-MM-dd");
                                }
                                objRecord[5] = objCurrent.m_dtmRecordDate.ToString("HH:mm");
                            }
                        }

                        m_dtmPreRecordDate = objCurrent.m_dtmRecordDate;
                        intDetailCount++;
                        intCharsPerLine = 0;
                    }
                }

                object[][] objRtnArr = new object[objArrayListAllRecord.Count][];

                for (int i = 0; i < objArrayListAllRecord.Count; i++)
                {
                    objRtnArr[i] = (object[])objArrayListAllRecord[i];
                }

                return objRtnArr;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 生成特殊情况记录的附加行
        /// </summary>
        /// <param name="objDetail">特殊情况记录拆分数据</param>
        /// <param name="intCurrentDetail">当前记录序号</param>
        /// <param name="intRowOfCurrentDetail">当前记录中的行</param>
        /// <param name="objCurrent">当前记录</param>
        /// <param name="objOtherDetail">生成的行数据</param>
        private void m_mthSetOtherDetail(object[] objDetail, int intCurrentDetail, int intRowOfCurrentDetail, clsUrologyNurseRecord_VO objCurrent, out object[] objOtherDetail)
        {
            objOtherDetail = new object[32];

            string strText = ((string[])objDetail[0])[intRowOfCurrentDetail];
            string strXml = ((string[])objDetail[1])[intRowOfCurrentDetail];

            clsDSTRichTextBoxValue objTextValue = new clsDSTRichTextBoxValue();
            objTextValue.m_strText = strText;
            objTextValue.m_strDSTXml = strXml;
            objOtherDetail[29] = objTextValue;
        }

        /// <summary>
        /// 鼠标点击事件，双击
        /// </summary>
        /// <param name="sender"> sender </param>
        /// <param name="e"> 事件 </param>
        private void m_dtgRecordDetail_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_ObjCurrentEmrPatient == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                DataGrid.HitTestInfo hit = this.m_dtgRecordDetail.HitTest(e.X, e.Y);

                // 23、24 为两个自定义列
                if (hit.Column == 23
                    || hit.Column == 24)
                {
                    this.m_strTempColumnName = "";
                    this.m_mthSetCustomColumn(hit.Column);
                }
            }
        }
        /// <summary>
        /// 设置自定义列
        /// </summary>
        /// <param name="p_intColumn">列号</param>
        private void m_mthSetCustomColumn(int p_intColumn)
        {
            string strNameValue = m_dtgRecordDetail.TableStyles[0].GridColumnStyles[p_intColumn].HeaderText.Replace("\r\n", "");

            frmSetCustomDataGridColumn objFrmSetCustomDataGridColumn = new frmSetCustomDataGridColumn(strNameValue);

            this.m_strTempColumnName = "";

            if (objFrmSetCustomDataGridColumn.ShowDialog() == DialogResult.Yes)
            {
                this.m_strTempColumnName = objFrmSetCustomDataGridColumn.m_StrSetName;
            }
            else
            {
                return;
            }

            if (p_intColumn == 23)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM1_NAME", ref m_strCustomColumn1);
                this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            }
            if (p_intColumn == 24)
            {
                this.m_mthSaveColumnNameToDB("CUSTOM2_NAME", ref m_strCustomColumn2);

                this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
            }
        }
        private void m_mthSaveColumnNameToDB(string p_strColumnIndex, ref string p_strColumnName)
        {
            p_strColumnName = "";

            Inf_clsUrologyNurseRecord_Service_Modify objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsUrologyNurseRecord_Service_Modify>();

            if (this.m_strTempColumnName != "")
            {
                int intCount = this.m_strTempColumnName.Length;
                if (intCount > 3)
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
                    for (int i = 0; i < intCount; i++)
                    {
                        p_strColumnName += "\r\n" + m_strTempColumnName[i];
                    }
                }
            }

            objService.m_lngSetCustomColumnName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_ObjCurrentEmrPatient.m_strREGISTERID_CHR,
                p_strColumnIndex, p_strColumnName);
        }
        private void m_mthSetCustomColumnName()
        {
            this.m_dtcCUSTOM1.HeaderText = m_strCustomColumn1;
            this.m_dtcCUSTOM2.HeaderText = m_strCustomColumn2;
        }


        /// <summary>
        /// 病人的变化
        /// </summary>
        /// <param name="p_objSelectedSession">病人的记录信息</param>
        /// <param name="p_intIndex">索引</param>
        protected override void m_mthPerformSessionChanged(clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            try
            {
                if (this.m_dtgRecordDetail != null)
                {
                    m_mthClearPatientRecordInfo();
                }

                if (p_objSelectedSession == null || m_ObjCurrentEmrPatient == null)
                {
                    return;
                }

                this.m_mthOnlySetPatientInfo(m_ObjCurrentEmrPatient);

                this.m_ObjCurrentEmrPatient.m_dtmEMRInDate = p_objSelectedSession.m_dtmEMRInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strHISInPatientID = p_objSelectedSession.m_strHISInpatientId;
                this.m_ObjCurrentEmrPatient.m_dtmHISInDate = p_objSelectedSession.m_dtmHISInpatientDate;
                this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR = p_objSelectedSession.m_strRegisterId;
                this.m_mthIsReadOnly();
                if (this.m_blnCanShowRecordContent() == false)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");
                    return;
                }


                clsTransDataInfo[] objTransDataInfoArr;

                long lngRtn = m_objRecordsDomain.m_lngGetTransDataInfoArr(p_objSelectedSession.m_strRegisterId, out objTransDataInfoArr);

                if (lngRtn <= 0 || objTransDataInfoArr == null)
                {
                    return;
                }

                this.m_mthSortTransData(ref objTransDataInfoArr);
                DataTable dtTemp;
                clsDiseaseTrackAddBlankDomain objDomain = new clsDiseaseTrackAddBlankDomain();
                objDomain.m_lngGetBlankRecordContent(this.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR, out dtTemp);

                for (int i = 0; i < objTransDataInfoArr.Length; i++)
                {
                    #region 绘制空白行
                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtTemp.Rows)
                        {
                            if (objTransDataInfoArr[i].m_objRecordContent != null)
                            {
                                if (objTransDataInfoArr[i].m_objRecordContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss") == DateTime.Parse(dr["opendate"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"))
                                {
                                    object[] obj = new object[5];
                                    obj[1] = 100;
                                    obj[2] = dr[2].ToString();
                                    this.m_dtbRecords.Rows.Add(obj);

                                    for (int j = 0; j < (int.Parse(dr[3].ToString()) - 1); j++)
                                    {
                                        this.m_dtbRecords.Rows.Add(new object[] { });
                                    }

                                    break;
                                }
                            }
                        }

                    }
                    #endregion

                    #region 绘制护理记录
                    if (i == 0)
                    {
                        clsUrologyNurseRecord_DataInfo objElseDataInfo = (clsUrologyNurseRecord_DataInfo)objTransDataInfoArr[0];
                        if (objElseDataInfo != null && objElseDataInfo.m_objRecordArr != null)
                        {
                            clsUrologyNurseRecord_VO objTempRecord = objElseDataInfo.m_objRecordArr[0];
                        }
                    }

                    object[][] objDataArr = m_objGetRecordsValueArr(objTransDataInfoArr[i]);
                    if (objDataArr != null)
                    {
                        this.m_dtbRecords.BeginLoadData();
                        for (int k = 0; k < objDataArr.Length; k++)
                        {
                            this.m_dtbRecords.LoadDataRow(objDataArr[k], true);
                        }
                        this.m_dtbRecords.EndLoadData();
                        this.m_dtgRecordDetail.EnsureVisible(this.m_dtbRecords.Rows.Count - 1);
                    }
                    #endregion
                }

                if (this.m_dtbRecords.Rows.Count == 0 && !this.m_blnIfNewDeletedRecord)
                {
                    this.m_mthAutoAddNewRecord();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }
        }
        /// <summary>
        /// 开始打印
        /// </summary>
        protected override void m_mthStartPrint()
        {
            try
            {
                if (this.m_pdcPrintDocument.DefaultPageSettings == null)
                {
                    this.m_pdcPrintDocument.DefaultPageSettings = new PageSettings();
                }

                this.m_pdcPrintDocument.DefaultPageSettings.Landscape = true;
            }
            catch (Exception ex)
            {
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
        /// 获取打印工具
        /// </summary>
        /// <returns>返回Printer对象</returns>
        protected override infPrintRecord m_objGetPrintTool()
        {
            string strCustom1 = m_strCustomColumn1;
            string strCustom2 = m_strCustomColumn2;

            return new clsUrologyNurseRecord_PrintTool(strCustom1, strCustom2);
        }
        #endregion

        private void m_dtgRecordDetail_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void m_dtgRecordDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            this.m_dtgRecordDetail.Select(this.m_dtgRecordDetail.CurrentCell.RowNumber); //保持选中
        }


        /// <summary>
        /// list转XML
        /// </summary>
        /// <param name="p_lsvInfo">液体量Listview</param>
        /// <param name="p_strType">类型，入量/出量</param>
        /// <returns> XML字符串</returns>
        private string m_strGetXML(ListView p_lsvInfo, string p_strType)
        {

            if (p_lsvInfo == null || (p_lsvInfo.Items.Count == 0 || p_lsvInfo.Columns.Count < 2))
            {
                return string.Empty;
            }

            bool blnIsIn = false;
            if (p_lsvInfo.Name == "m_lsvIntakeInfo")
            {
                blnIsIn = true;
            }

            StringBuilder strbSB = new StringBuilder(20);
            int intSubINdex = 0;
            for (int i = 0; i < p_lsvInfo.Items.Count; i++)
            {
                intSubINdex = 0;

                strbSB.Append("<");
                strbSB.Append(p_strType.ToUpper());
                strbSB.Append(">");

                strbSB.Append("<NAME>");
                strbSB.Append(p_lsvInfo.Items[i].SubItems[intSubINdex].Text);
                strbSB.Append("</NAME>");
                intSubINdex++;

                //入量无颜色下拉框
                if (!blnIsIn)
                {
                    strbSB.Append("<COLOR>");
                    strbSB.Append(p_lsvInfo.Items[i].SubItems[intSubINdex].Text);
                    strbSB.Append("</COLOR>");

                    intSubINdex++;
                }

                if (!blnIsIn)
                {
                    strbSB.Append("<XINZHUAN>");
                    strbSB.Append(p_lsvInfo.Items[i].SubItems[intSubINdex].Text);
                    strbSB.Append("</XINZHUAN>");

                    intSubINdex++;
                }

                strbSB.Append("<AMOUNT>");
                strbSB.Append(p_lsvInfo.Items[i].SubItems[intSubINdex].Text);
                strbSB.Append("</AMOUNT>");

                strbSB.Append("</");
                strbSB.Append(p_strType.ToUpper());
                strbSB.Append(">");
            }
            return strbSB.ToString();
        }
        /// <summary>
        /// 自定义类型结构
        /// </summary>
        public struct InOrOutItem
        {
            public string Name;

            public string Amount;

            /// <summary>
            /// 颜色
            /// </summary>
            public string Color;
            public string XinZhuan;
        }
        /// <summary>
        /// 转换XML为自定义类型
        /// </summary>
        /// <param name="p_strXML"> XML字符串 </param>
        /// <returns>List </returns>
        private InOrOutItem[] m_suSplitXML(string p_strXML)
        {
            InOrOutItem[] objArr = null;

            if (string.IsNullOrEmpty(p_strXML))
            {
                return null;
            }

            System.Xml.XmlParserContext objContext = new System.Xml.XmlParserContext(null, null, null, System.Xml.XmlSpace.None, Encoding.Unicode);

            System.Xml.XmlTextReader objTextReader = new System.Xml.XmlTextReader(p_strXML, System.Xml.XmlNodeType.Element, objContext);
            objTextReader.XmlResolver = null;

            //去除xml中空格
            objTextReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

            List<InOrOutItem> objArrAllRows = new List<InOrOutItem>();

            InOrOutItem objItem = new InOrOutItem();

            while (objTextReader.Read())
            {
                System.Xml.XmlNodeType enmType = objTextReader.NodeType;

                if (enmType == System.Xml.XmlNodeType.Element)
                {
                    if (objTextReader.Name == "NAME") //NAME开始
                    {
                        objItem = new InOrOutItem();

                        objItem.Name = objTextReader.ReadString();
                    }
                    else if (objTextReader.Name == "COLOR")
                    {
                        objItem.Color = objTextReader.ReadString();
                    }
                    else if (objTextReader.Name == "XINZHUAN")
                    {
                        objItem.XinZhuan = objTextReader.ReadString();
                    }
                    else if (objTextReader.Name == "AMOUNT")
                    {
                        objItem.Amount = objTextReader.ReadString();
                        objArrAllRows.Add(objItem);
                    }
                }
            }

            if (objArrAllRows.Count > 0)
            {
                objArr = objArrAllRows.ToArray();
            }

            return objArr;
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器需要的方法，不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.clmRecordDateofDay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.clmCreateTime = new System.Windows.Forms.DataGridTextBoxColumn();
            this.m_dtcCONSCIOUS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILDIAMETER2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPUPILLIGHT2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcTEMPERATURE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcPULSE = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBREATHING = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODPRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcBLOODOXYGEN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCONTENT = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTCOLOR = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTXINZHUAN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcOUTVOLUME = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDPAIN = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcWOUNDDRESS = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCATHETER = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCONTINUOUSIRRIGATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcINTERMITTENTIRRIGATION = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM1 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcCUSTOM2 = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.m_dtcSPECIAL = new jalmeDor.Emr.Control.cltDataGridDSTRichTextBox();
            this.clmExecuteSign = new System.Windows.Forms.DataGridTextBoxColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUrologyNurseRecord));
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
            this.m_dtcCONSCIOUS,
            this.m_dtcPUPILDIAMETER1,
            this.m_dtcPUPILDIAMETER2,
            this.m_dtcPUPILLIGHT1,
            this.m_dtcPUPILLIGHT2,
            this.m_dtcTEMPERATURE,
            this.m_dtcPULSE,
            this.m_dtcBREATHING,
            this.m_dtcBLOODPRESS,
            this.m_dtcBLOODOXYGEN,
            this.m_dtcINCONTENT,
            this.m_dtcINVOLUME,
            this.m_dtcOUTCONTENT,
            this.m_dtcOUTCOLOR,
            this.m_dtcOUTXINZHUAN,
            this.m_dtcOUTVOLUME,
            this.m_dtcWOUNDPAIN,
            this.m_dtcWOUNDDRESS,
            this.m_dtcCATHETER,
            this.m_dtcCONTINUOUSIRRIGATION,
            this.m_dtcINTERMITTENTIRRIGATION,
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
            this.m_dtgRecordDetail.Location = new System.Drawing.Point(10, 73);
            this.m_dtgRecordDetail.Size = new System.Drawing.Size(810, 492);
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
            this.chkModifyWithoutMatk.Location = new System.Drawing.Point(232, 400);
            // 
            // m_cmdModifyPatientInfo
            // 
            this.m_cmdModifyPatientInfo.Location = new System.Drawing.Point(215, 392);
            // 
            // m_pnlNewBase
            // 
            this.m_pnlNewBase.Size = new System.Drawing.Size(811, 60);
            this.m_pnlNewBase.Visible = true;
            // 
            // m_ctlEmrPatientInfo
            // 
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientAge = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowPatientName = true;
            this.m_ctlEmrPatientInfo.m_BlnIsShowSex = true;
            this.m_ctlEmrPatientInfo.Size = new System.Drawing.Size(809, 29);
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
            // m_dtcPUPILDIAMETER1
            // 
            this.m_dtcPUPILDIAMETER1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER1.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER1.MappingName = "PUPILDIAMETER1";
            this.m_dtcPUPILDIAMETER1.Width = 50;
            // 
            // m_dtcPUPILDIAMETER2
            // 
            this.m_dtcPUPILDIAMETER2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILDIAMETER2.m_BlnGobleSet = true;
            this.m_dtcPUPILDIAMETER2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILDIAMETER2.MappingName = "PUPILDIAMETER2";
            this.m_dtcPUPILDIAMETER2.Width = 50;
            // 
            // m_dtcPUPILLIGHT1
            // 
            this.m_dtcPUPILLIGHT1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT1.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT1.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT1.MappingName = "PUPILLIGHT1";
            this.m_dtcPUPILLIGHT1.Width = 50;
            // 
            // m_dtcPUPILLIGHT2
            // 
            this.m_dtcPUPILLIGHT2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcPUPILLIGHT2.m_BlnGobleSet = true;
            this.m_dtcPUPILLIGHT2.m_BlnUnderLineDST = false;
            this.m_dtcPUPILLIGHT2.MappingName = "PUPILLIGHT2";
            this.m_dtcPUPILLIGHT2.Width = 50;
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
            // m_dtcOUTCOLOR
            // 
            this.m_dtcOUTCOLOR.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTCOLOR.m_BlnGobleSet = true;
            this.m_dtcOUTCOLOR.m_BlnUnderLineDST = false;
            this.m_dtcOUTCOLOR.MappingName = "OUTCOLOR";
            this.m_dtcOUTCOLOR.Width = 50;
            // 
            // m_dtcOUTXINZHUAN
            // 
            this.m_dtcOUTXINZHUAN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTXINZHUAN.m_BlnGobleSet = true;
            this.m_dtcOUTXINZHUAN.m_BlnUnderLineDST = false;
            this.m_dtcOUTXINZHUAN.MappingName = "OUTXINZHUAN";
            this.m_dtcOUTXINZHUAN.Width = 50;
            // 
            // m_dtcOUTVOLUME
            // 
            this.m_dtcOUTVOLUME.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcOUTVOLUME.m_BlnGobleSet = true;
            this.m_dtcOUTVOLUME.m_BlnUnderLineDST = false;
            this.m_dtcOUTVOLUME.MappingName = "OUTVOLUME";
            this.m_dtcOUTVOLUME.Width = 50;
            // 
            // m_dtcWOUNDPAIN
            // 
            this.m_dtcWOUNDPAIN.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWOUNDPAIN.m_BlnGobleSet = true;
            this.m_dtcWOUNDPAIN.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDPAIN.MappingName = "WOUNDPAIN";
            this.m_dtcWOUNDPAIN.Width = 50;
            // 
            // m_dtcWOUNDDRESS
            // 
            this.m_dtcWOUNDDRESS.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcWOUNDDRESS.m_BlnGobleSet = true;
            this.m_dtcWOUNDDRESS.m_BlnUnderLineDST = false;
            this.m_dtcWOUNDDRESS.MappingName = "WOUNDDRESS";
            this.m_dtcWOUNDDRESS.Width = 50;
            // 
            // m_dtcCATHETER
            // 
            this.m_dtcCATHETER.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCATHETER.m_BlnGobleSet = true;
            this.m_dtcCATHETER.m_BlnUnderLineDST = false;
            this.m_dtcCATHETER.MappingName = "CATHETER";
            this.m_dtcCATHETER.Width = 50;
            // 
            // m_dtcCONTINUOUSIRRIGATION
            // 
            this.m_dtcCONTINUOUSIRRIGATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcCONTINUOUSIRRIGATION.m_BlnGobleSet = true;
            this.m_dtcCONTINUOUSIRRIGATION.m_BlnUnderLineDST = false;
            this.m_dtcCONTINUOUSIRRIGATION.MappingName = "CONTINUOUSIRRIGATION";
            this.m_dtcCONTINUOUSIRRIGATION.Width = 50;
            // 
            // m_dtcINTERMITTENTIRRIGATION
            // 
            this.m_dtcINTERMITTENTIRRIGATION.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_dtcINTERMITTENTIRRIGATION.m_BlnGobleSet = true;
            this.m_dtcINTERMITTENTIRRIGATION.m_BlnUnderLineDST = false;
            this.m_dtcINTERMITTENTIRRIGATION.MappingName = "INTERMITTENTIRRIGATION";
            this.m_dtcINTERMITTENTIRRIGATION.Width = 50;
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
            // frmUrologyNurseRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 577);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUrologyNurseRecord";
            this.Text = "泌尿外科护理记录单（主窗体）";
            ((System.ComponentModel.ISupportInitialize)(this.m_dtgRecordDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbRecords)).EndInit();
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
