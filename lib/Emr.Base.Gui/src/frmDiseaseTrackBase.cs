using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病程/护理记录窗体基类: 一份记录(clsTrackRecordContent)的新建、读出、修改与保存.
    /// 子类重写: 取/填界面内容、记录的 Domain(记录类型)、清空、签名数据、跳转次序等.
    /// 记录以 本次住院流水号 + 记录时间(OpenDate, 即新建时的创建时间) 为键, 经 clsDiseaseTrackDomain 存取.
    /// </summary>
    public partial class frmDiseaseTrackBase : frmHRPBaseForm
    {
        protected TreeView m_trvCreateDate;
        protected Label lblCreateDateTitle;
        protected DateTimePicker m_dtpCreateDate;

        /// <summary>
        /// 数字签名: 记录内容的XML
        /// </summary>
        protected string m_strDigitalSignDataXML = string.Empty;
        /// <summary>
        /// 数字签名: 空记录的XML(内容结构)
        /// </summary>
        protected string m_strDigitalSignDataXML_Struct = string.Empty;

        /// <summary>
        /// 当前打开的记录(新建记录时为 null)
        /// </summary>
        protected clsTrackRecordContent m_objCurrentContent = null;
        /// <summary>
        /// 跳转控制(由 m_mthInitJump 建立)
        /// </summary>
        protected clsJumpControl m_objJump = null;

        private bool m_blnCanSelectPatient = true;

        public frmDiseaseTrackBase()
        {
            this.m_trvCreateDate = new TreeView();
            this.lblCreateDateTitle = new Label();
            this.m_dtpCreateDate = new DateTimePicker();
            this.SuspendLayout();
            this.lblCreateDateTitle.AutoSize = true;
            this.lblCreateDateTitle.Text = "记录时间:";
            this.lblCreateDateTitle.Location = new Point(12, 40);
            this.m_dtpCreateDate.Format = DateTimePickerFormat.Custom;
            this.m_dtpCreateDate.CustomFormat = "yyyy年MM月dd日 HH:mm:ss";
            this.m_dtpCreateDate.Location = new Point(86, 36);
            this.m_dtpCreateDate.Size = new Size(200, 23);
            this.m_trvCreateDate.Visible = false;
            this.Controls.Add(this.m_trvCreateDate);
            this.Controls.Add(this.lblCreateDateTitle);
            this.Controls.Add(this.m_dtpCreateDate);
            this.ResumeLayout(false);
            this.Load += new EventHandler(frmDiseaseTrackBase_Load);
        }

        private void frmDiseaseTrackBase_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            m_mthInitJump(m_objJump);
            if (m_blnCanSelectPatient && m_ObjCurrentEmrPatient != null)
            {
                // 从菜单打开并取了程序的当前病人: 同新增记录, 清空界面(签名人为登录者)
                m_mthClearRecordInfo();
            }
            m_mthEnablePatientSelectSub(m_blnCanSelectPatient);
            string strTitle = m_strReloadFormTitle();
            if (!string.IsNullOrEmpty(strTitle))
            {
                this.Text = strTitle;
            }
        }

        #region 子类重写
        /// <summary>
        /// 清空界面上的记录内容
        /// </summary>
        protected virtual void m_mthClearRecordInfo()
        {
        }

        /// <summary>
        /// 是否允许选择病人(不允许时窗体作为对话框使用)
        /// </summary>
        protected virtual void m_mthEnablePatientSelectSub(bool p_blnEnable)
        {
        }

        /// <summary>
        /// 是否允许修改
        /// </summary>
        protected virtual void m_mthEnableModifySub(bool p_blnEnable)
        {
        }

        /// <summary>
        /// 按记录设置可修改的控件
        /// </summary>
        protected virtual void m_mthSetModifyControlSub(clsTrackRecordContent p_objRecordContent, bool p_blnReset)
        {
        }

        /// <summary>
        /// 把记录内容填到界面
        /// </summary>
        protected virtual void m_mthSetGUIFromContent(clsTrackRecordContent p_objContent)
        {
        }

        /// <summary>
        /// 把已删除的记录内容填到界面
        /// </summary>
        protected virtual void m_mthSetDeletedGUIFromContent(clsTrackRecordContent p_objContent)
        {
            m_mthSetGUIFromContent(p_objContent);
        }

        /// <summary>
        /// 从界面取记录内容(null 表示不保存)
        /// </summary>
        protected virtual clsTrackRecordContent m_objGetContentFromGUI()
        {
            return null;
        }

        /// <summary>
        /// 本窗体记录类型的 Domain
        /// </summary>
        protected virtual clsDiseaseTrackDomain m_objGetDiseaseTrackDomain()
        {
            return null;
        }

        /// <summary>
        /// 保存后以新记录继续
        /// </summary>
        protected virtual void m_mthReAddNewRecord(clsTrackRecordContent p_objRecordContent)
        {
        }

        /// <summary>
        /// 窗体标题
        /// </summary>
        public virtual string m_strReloadFormTitle()
        {
            return this.Text;
        }

        /// <summary>
        /// 建立回车跳转次序
        /// </summary>
        protected virtual void m_mthInitJump(clsJumpControl p_objJump)
        {
        }

        /// <summary>
        /// 初始化数字签名数据(m_strDigitalSignDataXML / m_strDigitalSignDataXML_Struct)
        /// </summary>
        protected virtual void m_mthInitSignDataXML(clsTrackRecordContent p_objContent)
        {
        }

        /// <summary>
        /// 取病人某记录时间的记录内容(默认经本窗体的 Domain 取)
        /// </summary>
        public virtual clsTrackRecordContent m_objGetRecordContent(clsEmrPatientSessionInfo_VO p_objSelectedPatient, string p_strOpenDate)
        {
            clsDiseaseTrackDomain objDomain = m_objGetDiseaseTrackDomain();
            if (objDomain == null || p_objSelectedPatient == null)
            {
                return null;
            }
            clsTrackRecordContent objContent = null;
            objDomain.m_lngGetRecordContent(p_objSelectedPatient.m_strRegisterId, p_strOpenDate, ref objContent);
            return objContent;
        }

        /// <summary>
        /// 当前记录(内容与记录时间)
        /// </summary>
        public virtual clsDiseaseTrackInfo m_objGetDiseaseTrackInfo()
        {
            clsDiseaseTrackInfo objInfo = new clsDiseaseTrackInfo();
            objInfo.m_ObjRecordContent = m_objCurrentContent;
            objInfo.m_DtmRecordTime = m_dtpCreateDate.Value;
            return objInfo;
        }
        #endregion

        /// <summary>
        /// 打印的记录时间: 当前打开记录的记录时间
        /// </summary>
        protected override string m_StrCurrentOpenDateForPrint
        {
            get { return m_objCurrentContent == null ? string.Empty : m_objCurrentContent.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        #region 病人与记录
        /// <summary>
        /// 允许/禁止选择病人(禁止时由调用者设定病人, 窗体作为对话框)
        /// </summary>
        public void m_mthEnablePatientSelect(bool p_blnEnable)
        {
            m_blnCanSelectPatient = p_blnEnable;
            if (this.IsHandleCreated)
            {
                m_mthEnablePatientSelectSub(p_blnEnable);
            }
        }

        /// <summary>
        /// 设定病人, 并打开该病人在 p_dtmOpenDate 的记录(MinValue 或没有该记录时为新建)
        /// </summary>
        public void m_mthSetDiseaseTrackInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            m_blnCanSelectPatient = false;
            m_mthSetPatient(p_objPatient, null);
            if (p_objPatient != null)
            {
                // 病人信息栏显示调用者交来的病人
                m_mthShowPatient(p_objPatient.m_strREGISTERID_CHR);
            }
            m_objCurrentContent = null;
            m_mthClearRecordInfo();
            m_dtpCreateDate.Value = DateTime.Now;
            if (p_objPatient == null || p_dtmOpenDate == DateTime.MinValue)
            {
                m_mthEnableModifySub(true);
                return;
            }
            clsDiseaseTrackDomain objDomain = m_objGetDiseaseTrackDomain();
            if (objDomain == null)
            {
                return;
            }
            clsTrackRecordContent objContent = null;
            long lngRes = objDomain.m_lngGetRecordContent(p_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref objContent);
            if (lngRes > 0 && objContent != null)
            {
                m_objCurrentContent = objContent;
                if (objContent.m_dtmRecordDate != DateTime.MinValue)
                {
                    m_dtpCreateDate.Value = objContent.m_dtmRecordDate;
                }
                if (objContent.m_dtmDeActivedDate != DateTime.MinValue)
                {
                    m_mthSetDeletedGUIFromContent(objContent);
                }
                else
                {
                    m_mthSetGUIFromContent(objContent);
                }
                m_mthSetModifyControlSub(objContent, true);
            }
        }

        /// <summary>
        /// 保存: 取界面内容, 补上病人与记录时间, 新建或修改记录. 返回值 &gt; 0 为成功
        /// </summary>
        /// <summary>
        /// 以新增方式打开
        /// </summary>
        public bool m_blnIsAddNew = false;

        /// <summary>
        /// 新增记录: 设定病人, 清空界面
        /// </summary>
        public void m_mthSetDiseaseTrackInfoForAddNew(clsEmrPatient_VO p_objPatient)
        {
            m_mthSetDiseaseTrackInfo(p_objPatient, DateTime.MinValue);
        }

        public long m_lngSave()
        {
            if (m_ObjCurrentEmrPatient == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请先选择病人");
                return 0;
            }
            clsTrackRecordContent objContent = m_objGetContentFromGUI();
            if (objContent == null)
            {
                return 0;
            }
            clsDiseaseTrackDomain objDomain = m_objGetDiseaseTrackDomain();
            if (objDomain == null)
            {
                return 0;
            }
            objContent.m_strRegisterID = m_ObjCurrentEmrPatient.m_strREGISTERID_CHR;
            objContent.m_strInPatientID = m_ObjCurrentEmrPatient.m_strHISInPatientID;
            objContent.m_dtmInPatientDate = m_ObjCurrentEmrPatient.m_dtmHISInDate;
            if (string.IsNullOrEmpty(objContent.m_strModifyUserID) && clsGlobalValueTool.m_ObjGlobalEmployee != null)
            {
                objContent.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
            }
            if (objContent.m_dtmModifyDate == DateTime.MinValue)
            {
                objContent.m_dtmModifyDate = DateTime.Now;
            }
            m_mthInitSignDataXML(objContent);
            long lngRes;
            if (m_objCurrentContent == null)
            {
                // 新记录: 记录时间(OpenDate)取创建时间
                if (objContent.m_dtmCreateDate == DateTime.MinValue)
                {
                    objContent.m_dtmCreateDate = DateTime.Now;
                }
                objContent.m_dtmOpenDate = objContent.m_dtmCreateDate;
                lngRes = objDomain.m_lngAddNewRecord(objContent);
            }
            else
            {
                // 修改: 保持原记录的记录时间与创建人
                objContent.m_dtmOpenDate = m_objCurrentContent.m_dtmOpenDate;
                objContent.m_dtmCreateDate = m_objCurrentContent.m_dtmCreateDate;
                objContent.m_dtmFirstPrintDate = m_objCurrentContent.m_dtmFirstPrintDate;
                lngRes = objDomain.m_lngModifyRecord(objContent);
            }
            if (lngRes > 0)
            {
                m_objCurrentContent = objContent;
                m_mthSetModifyControlSub(objContent, false);
            }
            else
            {
                clsEmrPublicMethod.ShowInformationMessageBox("保存失败");
            }
            return lngRes;
        }
        #endregion
    }
}
