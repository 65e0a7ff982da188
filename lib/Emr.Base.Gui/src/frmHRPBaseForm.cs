using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 电子病历窗体基类: 当前病人及其住院会话、病人信息栏、病历富文本框的修改人设置、签名栏与打印.
    /// frmDiseaseTrackBase(单份记录)与 frmRecordsBase(多行记录)由它派生.
    /// </summary>
    public partial class frmHRPBaseForm : Form
    {
        /// <summary>
        /// 审核类型
        /// </summary>
        public enum enmApproveType
        {
            eApproveNone = 0,
            Nurse = 1,
            InhjalririaMainRecord = 2,
            归档 = 3
        }

        protected Panel m_pnlNewBase;
        protected jalmeDor.Emr.Control.ctlEmrPatientInfo m_ctlEmrPatientInfo;
        protected Button m_cmdModifyPatientInfo;
        protected CheckBox chkModifyWithoutMatk;
        /// <summary>
        /// 打印文档(打印工具 infPrintRecord 的各步挂在它的事件上)
        /// </summary>
        protected PrintDocument m_pdcPrintDocument;
        /// <summary>
        /// 直接打印(不预览)
        /// </summary>
        protected bool m_blnDirectPrint = false;

        private clsEmrPatient_VO m_objCurrentEmrPatient;
        private clsEmrPatientSessionInfo_VO m_objCurrentEmrPatientSession;
        private infPrintRecord m_objPrintTool;

        public frmHRPBaseForm()
        {
            this.m_pnlNewBase = new Panel();
            this.m_ctlEmrPatientInfo = new jalmeDor.Emr.Control.ctlEmrPatientInfo();
            this.m_cmdModifyPatientInfo = new Button();
            this.chkModifyWithoutMatk = new CheckBox();
            this.m_pdcPrintDocument = new PrintDocument();
            this.m_pnlNewBase.SuspendLayout();
            this.SuspendLayout();
            this.m_pnlNewBase.Location = new Point(8, 4);
            this.m_pnlNewBase.Size = new Size(800, 30);
            this.m_pnlNewBase.Controls.Add(this.m_ctlEmrPatientInfo);
            this.m_ctlEmrPatientInfo.Location = new Point(0, 0);
            this.m_ctlEmrPatientInfo.Size = new Size(800, 29);
            this.m_cmdModifyPatientInfo.Text = "病人信息";
            this.m_cmdModifyPatientInfo.Size = new Size(80, 25);
            this.m_cmdModifyPatientInfo.Visible = false;
            this.chkModifyWithoutMatk.Text = "修改不留痕迹";
            this.chkModifyWithoutMatk.Visible = false;
            this.Controls.Add(this.m_pnlNewBase);
            this.Controls.Add(this.m_cmdModifyPatientInfo);
            this.Controls.Add(this.chkModifyWithoutMatk);
            this.m_pdcPrintDocument.BeginPrint += new PrintEventHandler(m_pdcPrintDocument_BeginPrint);
            this.m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
            this.m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
            this.m_pnlNewBase.ResumeLayout(false);
            this.ResumeLayout(false);
            this.Load += new EventHandler(frmHRPBaseForm_Load);
        }

        /// <summary>
        /// 窗体打开时还没有病人(从菜单打开): 取程序的当前病人(病人一览等选中的 clsGlobalValueTool.s_objGlobalPatient),
        /// 病人信息栏显示之, 本次住院为其登记号的住院; 派生窗体的 Load 随后按它载入记录
        /// </summary>
        private void frmHRPBaseForm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode || m_objCurrentEmrPatient != null || clsGlobalValueTool.s_objGlobalPatient == null)
            {
                return;
            }
            m_mthShowPatient(clsGlobalValueTool.s_objGlobalPatient.m_strRegisterID);
        }

        /// <summary>
        /// 病人信息栏显示登记号为 strRegisterID 的病人, 以之为当前病人, 本次住院为该登记号的住院
        /// </summary>
        protected void m_mthShowPatient(string strRegisterID)
        {
            clsEmrInBedPatient_VO objInBedPatient = null;
            jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>();
            if (objSvc.m_lngGetPatinetByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, strRegisterID, out objInBedPatient) <= 0 || objInBedPatient == null)
            {
                return;
            }
            clsEmrBed_VO objBed = new clsEmrBed_VO();
            objBed.m_objInbedPatient = objInBedPatient;
            m_ctlEmrPatientInfo.m_mthSetPatientBaseInfo(objBed);
            if (m_ctlEmrPatientInfo.CurrentEmrPatient == null)
            {
                return;
            }
            m_objCurrentEmrPatient = m_ctlEmrPatientInfo.CurrentEmrPatient;
            m_objCurrentEmrPatientSession = objInBedPatient.m_arlSessionInfo.Find(objSession => objSession.m_strRegisterId == strRegisterID);
            if (m_objCurrentEmrPatient != null && m_objCurrentEmrPatientSession == null)
            {
                m_mthSetPatient(m_objCurrentEmrPatient, null);
            }
        }

        #region 当前病人
        /// <summary>
        /// 当前病人
        /// </summary>
        public clsEmrPatient_VO m_ObjCurrentEmrPatient
        {
            get { return m_objCurrentEmrPatient; }
            set
            {
                m_objCurrentEmrPatient = value;
            }
        }

        /// <summary>
        /// 当前病人的本次住院
        /// </summary>
        public clsEmrPatientSessionInfo_VO m_ObjCurrentEmrPatientSession
        {
            get { return m_objCurrentEmrPatientSession; }
            set { m_objCurrentEmrPatientSession = value; }
        }

        /// <summary>
        /// 设置当前病人与本次住院(会话为空时由病人的入院信息组成)
        /// </summary>
        public virtual void m_mthSetPatient(clsEmrPatient_VO p_objPatient, clsEmrPatientSessionInfo_VO p_objSession)
        {
            m_ObjCurrentEmrPatient = p_objPatient;
            if (p_objSession == null && p_objPatient != null)
            {
                p_objSession = new clsEmrPatientSessionInfo_VO();
                p_objSession.m_strRegisterId = p_objPatient.m_strREGISTERID_CHR;
                p_objSession.m_strHISInpatientId = p_objPatient.m_strHISInPatientID;
                p_objSession.m_dtmHISInpatientDate = p_objPatient.m_dtmHISInDate;
                p_objSession.m_dtmEMRInpatientDate = p_objPatient.m_dtmHISInDate;
            }
            m_ObjCurrentEmrPatientSession = p_objSession;
        }
        #endregion

        #region 子类重写的属性
        /// <summary>
        /// 审核类型
        /// </summary>
        protected virtual enmApproveType m_EnmAppType
        {
            get { return enmApproveType.eApproveNone; }
        }

        /// <summary>
        /// 记录者ID
        /// </summary>
        protected virtual string m_StrRecorder_ID
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 当前打开记录的时间(空表示没有打开记录)
        /// </summary>
        protected virtual string m_StrCurrentOpenDate
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 保存(工具栏"保存"; 默认无操作, 记录窗体重写)
        /// </summary>
        protected virtual void m_mthSave()
        {
        }
        #endregion

        #region 富文本框与签名
        /// <summary>
        /// 把登录者设为控件(及其子控件)中各病历富文本框的修改人: 新痕迹记在登录者名下
        /// </summary>
        protected void m_mthSetRichTextBoxAttribInControl(System.Windows.Forms.Control p_ctlControl)
        {
            if (p_ctlControl == null)
            {
                return;
            }
            jalmeDor.Base.Control.ctlRichTextBox box = p_ctlControl as jalmeDor.Base.Control.ctlRichTextBox;
            if (box != null && clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                box.m_StrUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                box.m_StrUserName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                box.m_ClrOldPartInsertText = Color.Black;
                box.m_ClrDST = Color.Red;
            }
            if (p_ctlControl.HasChildren && !(p_ctlControl is DataGrid))
            {
                foreach (System.Windows.Forms.Control ctl in p_ctlControl.Controls)
                {
                    m_mthSetRichTextBoxAttribInControl(ctl);
                }
            }
        }

        /// <summary>
        /// 按员工号把签名人填进文本框(文本为职称+姓名, Tag 为员工); p_blnEnableArr 为文本框此后是否可用
        /// </summary>
        protected void m_mthAddSignToTextBoxByEmpNo(TextBoxBase[] p_txtArr, string[] p_strEmpNoArr, bool[] p_blnEnableArr)
        {
            if (p_txtArr == null || p_strEmpNoArr == null)
            {
                return;
            }
            for (int i = 0; i < p_txtArr.Length && i < p_strEmpNoArr.Length; i++)
            {
                if (p_txtArr[i] == null || string.IsNullOrEmpty(p_strEmpNoArr[i]))
                {
                    continue;
                }
                clsEmrEmployeeBase_VO objEmp = clsEmrPublicMethod.s_objGetEmrEmployee(p_strEmpNoArr[i]);
                if (objEmp == null)
                {
                    continue;
                }
                p_txtArr[i].Text = objEmp.m_strGetTechnicalRankAndName.Trim();
                p_txtArr[i].Tag = objEmp;
                if (p_blnEnableArr != null && i < p_blnEnableArr.Length)
                {
                    p_txtArr[i].Enabled = p_blnEnableArr[i];
                }
            }
        }

        /// <summary>
        /// 签名人ID列表(逗号分隔), 由 m_mthGetSignArr 填写
        /// </summary>
        protected string strUserIDList = string.Empty;
        /// <summary>
        /// 签名人姓名列表(逗号分隔), 由 m_mthGetSignArr 填写
        /// </summary>
        protected string strUserNameList = string.Empty;

        /// <summary>
        /// 取控件中的签名人(文本框 Tag 或列表项 Tag 中的员工), 组成签名数组与ID/姓名列表
        /// </summary>
        protected void m_mthGetSignArr(System.Windows.Forms.Control[] p_ctlArr, ref clsEmrSigns_VO[] p_objSignerArr, ref string p_strUserIDList, ref string p_strUserNameList)
        {
            System.Collections.Generic.List<clsEmrSigns_VO> lstSign = new System.Collections.Generic.List<clsEmrSigns_VO>();
            if (p_ctlArr != null)
            {
                foreach (System.Windows.Forms.Control ctl in p_ctlArr)
                {
                    if (ctl == null)
                    {
                        continue;
                    }
                    System.Collections.Generic.List<clsEmrEmployeeBase_VO> lstEmp = new System.Collections.Generic.List<clsEmrEmployeeBase_VO>();
                    ListView lsv = ctl as ListView;
                    if (lsv != null)
                    {
                        foreach (ListViewItem item in lsv.Items)
                        {
                            if (item.Tag is clsEmrEmployeeBase_VO)
                            {
                                lstEmp.Add((clsEmrEmployeeBase_VO)item.Tag);
                            }
                        }
                    }
                    else if (ctl.Tag is clsEmrEmployeeBase_VO)
                    {
                        lstEmp.Add((clsEmrEmployeeBase_VO)ctl.Tag);
                    }
                    foreach (clsEmrEmployeeBase_VO objEmp in lstEmp)
                    {
                        clsEmrSigns_VO objSign = new clsEmrSigns_VO();
                        objSign.objEmployee = objEmp;
                        objSign.controlName = ctl.Name;
                        objSign.m_strFORMID_VCHR = this.Name;
                        objSign.m_strREGISTERID_CHR = (m_objCurrentEmrPatientSession != null) ? m_objCurrentEmrPatientSession.m_strRegisterId : null;
                        objSign.m_dtmModiftDate = DateTime.Now;
                        lstSign.Add(objSign);
                        p_strUserIDList += objEmp.m_strEMPID_CHR + ",";
                        p_strUserNameList += objEmp.m_strLASTNAME_VCHR + ",";
                    }
                }
            }
            p_objSignerArr = lstSign.ToArray();
        }
        #endregion

        #region 打印
        /// <summary>
        /// 取本窗体的打印工具(没有则不打印)
        /// </summary>
        protected virtual infPrintRecord m_objGetPrintTool()
        {
            return null;
        }

        /// <summary>
        /// 打印前设置打印工具的内容(子类可重写)
        /// </summary>
        protected virtual void m_mthSetPrintContent(infPrintRecord p_objPrintTool)
        {
            // 各打印工具从数据库取内容的入口 m_mthSetPrintInfo(病人, 记录时间) 不在接口中, 按名调用
            System.Reflection.MethodInfo mthSetPrintInfo = p_objPrintTool.GetType().GetMethod("m_mthSetPrintInfo", new Type[] { typeof(clsEmrPatient_VO), typeof(DateTime) });
            if (mthSetPrintInfo != null)
            {
                DateTime dtmOpenDate;
                if (!DateTime.TryParse(m_StrCurrentOpenDateForPrint, out dtmOpenDate))
                {
                    dtmOpenDate = DateTime.MinValue;
                }
                mthSetPrintInfo.Invoke(p_objPrintTool, new object[] { m_objCurrentEmrPatient, dtmOpenDate });
            }
        }

        /// <summary>
        /// 打印的记录时间(默认无)
        /// </summary>
        protected virtual string m_StrCurrentOpenDateForPrint
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 打印: 取打印工具后预览
        /// </summary>
        public void m_mthPrint()
        {
            m_lngSubPrint();
        }

        /// <summary>
        /// 打印: 默认取打印工具(m_objGetPrintTool)设置内容后开始打印; 以报表打印的窗体重写
        /// </summary>
        protected virtual long m_lngSubPrint()
        {
            m_objPrintTool = m_objGetPrintTool();
            if (m_objPrintTool == null)
            {
                return 0;
            }
            m_mthSetPrintContent(m_objPrintTool);
            m_mthStartPrint();
            return 1;
        }

        /// <summary>
        /// 开始打印: 预览打印文档
        /// </summary>
        protected virtual void m_mthStartPrint()
        {
            using (PrintPreviewDialog dlgPreview = new PrintPreviewDialog())
            {
                dlgPreview.Document = m_pdcPrintDocument;
                dlgPreview.ShowDialog(this);
            }
        }

        private void m_pdcPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            if (m_objPrintTool == null)
            {
                m_objPrintTool = m_objGetPrintTool();
                if (m_objPrintTool == null)
                {
                    e.Cancel = true;
                    return;
                }
                m_mthSetPrintContent(m_objPrintTool);
            }
            m_objPrintTool.m_mthInitPrintTool(null);
            m_objPrintTool.m_mthInitPrintContent();
            m_objPrintTool.m_mthBeginPrint(e);
        }

        private void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintPage(e);
            }
        }

        private void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(e);
                m_objPrintTool.m_mthDisposePrintTools(null);
            }
        }
        #endregion
    }
}
