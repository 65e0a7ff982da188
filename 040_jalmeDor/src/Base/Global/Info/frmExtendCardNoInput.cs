/*
 * Provides a modal WinForms dialog that turns a typed or scanned card number into a patient card
 * number and returns it through ExtendCardInfo and DialogResult. The caller passes a card-type
 * code and a description. The code reads -1 as outpatient card, -2 as ID card, -3 as electronic
 * health code, -4 as the medical insurance e-voucher, and any other value as a generic extended
 * card. On Shown the dialog sets its texts, arranges its buttons and, for the e-voucher, may scan
 * through an external assembly and submit at once. OK, Enter and F1 run btnOK_Click, which
 * normalizes the input, resolves it through m_blnGetPatientCardByExtendCard and sets DialogResult
 * to OK only when a patient card is found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using static jalmeDor.Base.Global.Info.ExtendCardSupporter;
using System.Reflection;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Base.Global.Info
{
    internal class frmExtendCardNoInput : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read only in the Shown handler, so a caller must set it before showing the form; it
        /// decides whether the read-card button appears for types other than -1 and -2.
        /// </summary>
        public bool IsSupportReadCardModel = false;

        private ExtendCardInfo _objExtendCardInfo = null;
        /// <summary>
        /// Null until an OK or read-card run stores a result; Cancel sets it back to null, so
        /// callers should check DialogResult before using it.
        /// </summary>
        public ExtendCardInfo ExtendCardInfo
        {
            get { return _objExtendCardInfo; }
        }

        /// <summary>
        /// Holds the card-type code from the constructor; the Is* properties below compare it with
        /// -1 to -4. It can change while the form is open, because an e-voucher (-4) becomes -2 in
        /// btnOK_Click and after a successful scan.
        /// </summary>
        private int _intExtendCardType = -1;
        public bool IsOutPatientCard
        {
            get { return _intExtendCardType == -1; }
        }
        public bool IsIdCard
        {
            get
            {
                return _intExtendCardType == -2;
            }
        }
        public bool IsElecHealthCode
        {
            get
            {
                return _intExtendCardType == -3;
            }
        }
        public bool IsElecQrCode
        {
            get
            {
                return _intExtendCardType == -4;
            }
        }
        /// <summary>
        /// Used in the title, the label and the not-found message; for a generic type with
        /// description X the title becomes X followed by 号录入窗体.
        /// </summary>
        private string _strExtendCardTypeDesc = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtExtendCardNo;
        private System.Windows.Forms.Label lblExtendCardNo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnReadCard;

        /// <summary>
        /// Only stores the type and description; the texts that depend on them are applied later in
        /// the Shown handler, after the designer defaults are set.
        /// </summary>
        public frmExtendCardNoInput(int p_intExtendCardType, string p_strExtendCardTypeDesc)
        {
            InitializeComponent();

            _intExtendCardType = p_intExtendCardType;
            _strExtendCardTypeDesc = p_strExtendCardTypeDesc;
        }

        /// <summary>
        /// Selecting all the text lets the next scan or keystroke replace a rejected number instead
        /// of appending to it.
        /// </summary>
        private void m_mthSetFocus()
        {
            this.txtExtendCardNo.Focus();
            this.txtExtendCardNo.SelectAll();
        }
        /// <summary>
        /// Runs when the form is first displayed, so it sees whatever Owner and
        /// IsSupportReadCardModel the caller set beforehand.
        /// </summary>
        private void frmExtendCardNoInput_Shown(object sender, EventArgs e)
        {
            if (IsElecHealthCode)
            {
                this.Text = this._strExtendCardTypeDesc + "录入窗体";
                this.lblExtendCardNo.Text = "请扫描健康码：";
                // The health-code assembly is loaded by path from the startup folder and called
                // through dynamic, so a missing file or member fails here at runtime rather than
                // at compile time.
                var extendDll = Assembly.LoadFrom(Application.StartupPath + "\\Valrilor.ElecHealthCode.Gui.dll");
                dynamic obj = extendDll.CreateInstance("jalmeDor.Valrilor.ElecHealthCode.Gui.ElecHealthCodeController");
                obj.CheckTerminalRegister();
            }
            else if (IsElecQrCode)
            {
                this.Text = this._strExtendCardTypeDesc + "录入窗体";
                this.lblExtendCardNo.Text = "医保电子凭证：";
            }
            else
            {
                this.Text = this._strExtendCardTypeDesc + "号录入窗体";
                this.lblExtendCardNo.Text = this._strExtendCardTypeDesc + "号:";
            }
            // Outpatient and ID cards never offer the read-card button, whatever
            // IsSupportReadCardModel says.
            if (this.IsOutPatientCard || this.IsIdCard)
            {
                this.btnReadCard.Visible = false;
            }
            else
            {
                this.btnReadCard.Visible = IsSupportReadCardModel;
            }
            // When the read-card button is hidden, OK and Cancel move left to fill the gap; when
            // it is visible, the positions match those set in InitializeComponent.
            if (!this.btnReadCard.Visible)
            {
                this.btnReadCard.Left = 0;
                this.btnOK.Left = 64;
                this.btnCancel.Left = 241;
            }
            else
            {
                this.btnReadCard.Left = 37;
                this.btnOK.Left = 147;
                this.btnCancel.Left = 257;
            }

            this.m_mthSetFocus();

            // For the e-voucher, system parameter "1000" of the current hjalriria chooses the scan
            // setup; for any value not listed, eleHosinfo stays empty and the dialog simply waits
            // for manual input.
            if (IsElecQrCode)
            {
                var where = clsGlobalParameterSettingTool.s_strGetSysParameter("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string eleHosinfo = "";
                string p_strInterType = "01201";
                // For 005, 007 and 027 eleHosinfo is a configured ELEQRCODEURL value, so an empty
                // config value also falls back to manual entry; 020 needs no config and sets a
                // literal that forces the scan path, with interface type 201.
                switch (where)
                {
                    case "005":
                        eleHosinfo = clsGlobalParameterSettingTool.s_strGetSysConfigValue("GZYBAPI", "ELEQRCODEURL", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        break;
                    case "007":
                        eleHosinfo = clsGlobalParameterSettingTool.s_strGetSysConfigValue("GDSYBAPI", "ELEQRCODEURL", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        break;
                    case "027":
                        eleHosinfo = clsGlobalParameterSettingTool.s_strGetSysConfigValue("GDSYBAPI", "ELEQRCODEURL", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        break;
                    case "020":
                        eleHosinfo = "020";
                        p_strInterType = "201";
                        break;
                }
                // Only for 007 does the interface type depend on the owner form's Name; an owner
                // not listed here keeps the default 01201.
                if (where == "007")
                {
                    switch (((System.Windows.Forms.Form)sender).Owner.Name)
                    {   
                        case "frmDoctorWorkstation":
                            p_strInterType = "01201";
                            break;
                        case "frmPatient":
                            p_strInterType = "01103";
                            break;
                        case "frmRegister":
                            // The registration form is split by its title: exactly 门诊挂号 gives
                            // 01101, and any other title gives 01102.
                            p_strInterType = (((System.Windows.Forms.Form)sender).Owner.Text == "门诊挂号" ? "01101":"01102");
                            break;
                        case "frmOPCharge":
                            p_strInterType = "01301";
                            break;
                        case "frmShowReports":
                            p_strInterType = "01305";
                            break;
                        case "frmSampleCollection":
                            p_strInterType = "01304";
                            break;
                        case "frmSampleReceive":
                            p_strInterType = "01304";
                            break;
                        case "frmPacsBookingManage":
                            p_strInterType = "01202";
                            break;
                        case "frmOPMedStoreWin":
                            p_strInterType = "01302";
                            break;
                        case "frmCommonFind":
                            p_strInterType = "01102";
                            break;
                        case "frminjectInfo":
                            p_strInterType = "01204";
                            break;
                    }
                }
                // The owner is also read for the log below, so this branch needs an Owner for
                // every matching hjalriria.
                if (!string.IsNullOrEmpty(eleHosinfo))
                {
                    // The dialog hides during the external scan, which receives parameter "1000",
                    // an empty string and the chosen interface type.
                    this.Hide();
                    var extendDll = Assembly.LoadFrom(Application.StartupPath + "\\Ins.Interface.dll");
                    dynamic obj = extendDll.CreateInstance("jalmeDor.Ins.Interface.clsInsInterface");
                    clsGlobalPatientBaseInfo_VO b = obj.SacnElecQrCode(clsGlobalParameterSettingTool.s_strGetSysParameter("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), "", p_strInterType);
                    clsLogText log = new clsLogText();
                    log.LogError("扫码窗体:" + ((Form)sender).Owner.Name);
                    log.LogError("返回的扫码信息:" + ((b != null)? b.m_strPatientCardNO:null));
                    // A scan result is sent through the normal OK path as an ID card (-2), so the
                    // same conversion, lookup and DialogResult rules apply to it.
                    if (b != null)
                    {
                        this.txtExtendCardNo.Text = b.m_strPatientCardNO;
                        this._intExtendCardType = -2;
                        this.btnOK_Click(this.btnOK, EventArgs.Empty);
                    }
                    else
                    {
                        // No scan result closes the dialog without storing any ExtendCardInfo.
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns "" for null or blank input. For generic and health-code types it cuts at the
        /// first ASCII '=' or, failing that, the first full-width '＝', but only when that sign is
        /// not the first character: "12345=678" gives "12345", while "=678" stays whole.
        /// Outpatient, ID and e-voucher numbers pass through unchanged.
        /// </summary>
        private string m_strExtendCardConvert(string p_strSource)
        {
            if (p_strSource == null || p_strSource.Trim() == "")
            {
                return "";
            }
            string strResult = p_strSource;
            if (!this.IsOutPatientCard && !this.IsIdCard && !this.IsElecQrCode)
            {
                if (strResult.IndexOf("=") > 0)
                {
                    strResult = strResult.Substring(0, strResult.IndexOf("="));
                }
                else if (strResult.IndexOf("＝") > 0)
                {
                    strResult = strResult.Substring(0, strResult.IndexOf("＝"));
                }
            }
            return strResult;
        }

        /// <summary>
        /// Also called directly by the key handlers and by the Shown scan path, with null or the
        /// button as sender; sender and e are not used.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Conversion runs before the type switch below, so a typed e-voucher number is still
            // treated as -4 and is never cut at '='.
            string strExtendCardNo = m_strExtendCardConvert(this.txtExtendCardNo.Text.Trim());
            if (strExtendCardNo == "")
            {
                clsMessageBox.Show("卡号不能为空。");
                m_mthSetFocus();
                return;
            }

            clsLogText log = new clsLogText();
            // Logs the trimmed input before any '=' cutting, together with whether the type is
            // currently -2.
            log.LogError("查找患者信息:" + txtExtendCardNo.Text.Trim());
            log.LogError("是否身份证:" + IsIdCard);

            // An e-voucher lookup from here on uses type -2, so IsIdCard reads true afterwards and
            // the stored CardType is -2.
            if (this.IsElecQrCode)
            {
                this._intExtendCardType = -2;
            }

            string strPatientCard = "";
            // A false return covers a service exception, a record count of zero and an empty
            // health-code result; all of them show the same conversion-failure message.
            if (!m_blnGetPatientCardByExtendCard(this._intExtendCardType, strExtendCardNo, out strPatientCard))
            {
                clsMessageBox.Show("扩展卡转换为诊疗卡失败，请重试。");
                m_mthSetFocus();
                return;
            }
            ExtendCardInfo objExtendCardInfo = null;
            // An empty card after a true return is treated as not found, and the message names the
            // description and the converted number.
            if (strPatientCard == "")
            {
                clsMessageBox.Show("找不到对应的诊疗卡。\r\n\r\n可能原因：该" + this._strExtendCardTypeDesc + "号(" + strExtendCardNo + ")没有维护或未绑定诊疗卡。");
                m_mthSetFocus();
                return;
            }
            else
            {
                objExtendCardInfo = new ExtendCardInfo();
                objExtendCardInfo.IsFromReadCard = false;
                objExtendCardInfo.CardType = this._intExtendCardType;
                objExtendCardInfo.CardNo = strExtendCardNo;
                objExtendCardInfo.PatientCard = strPatientCard;
            }
            // Every failure path above returns first, so ExtendCardInfo is only set together with
            // DialogResult.OK, which closes a modal dialog.
            this._objExtendCardInfo = objExtendCardInfo;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Reads a physical card through m_blnReadCard, which shows its own failure message, then
        /// treats the PatientCard it returned as an extended number and looks it up again.
        /// </summary>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            string strExtendCardNo = m_strExtendCardConvert(this.txtExtendCardNo.Text.Trim());

            string strPatientCard = "";
            ExtendCardInfo objExtendCardInfo = null;

            if (strPatientCard == "")
            {
                if (!m_blnReadCard(this._intExtendCardType, strExtendCardNo, out objExtendCardInfo))
                {
                    m_mthSetFocus();
                    return;
                }
                // If the second lookup fails, the PatientCard from the card read is kept and the
                // dialog still closes with OK.
                strExtendCardNo = objExtendCardInfo.PatientCard;
                if (m_blnGetPatientCardByExtendCard(this._intExtendCardType, strExtendCardNo, out strPatientCard))
                {
                    objExtendCardInfo.PatientCard = strPatientCard;
                }
            }
            else
            {
                if (!m_blnGetPatientCardByExtendCard(this._intExtendCardType, strExtendCardNo, out strPatientCard))
                {
                    clsMessageBox.Show("扩展卡转换为诊疗卡失败，请重试。");
                    m_mthSetFocus();
                    return;
                }
                else
                {
                    objExtendCardInfo = new ExtendCardInfo();
                    objExtendCardInfo.IsFromReadCard = false;
                    objExtendCardInfo.CardType = this._intExtendCardType;
                    objExtendCardInfo.CardNo = strExtendCardNo;
                    objExtendCardInfo.PatientCard = strPatientCard;
                }
            }
            this._objExtendCardInfo = objExtendCardInfo;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Clears any result so that a cancelled dialog never exposes an earlier lookup.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this._objExtendCardInfo = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Enter and F1 both submit. Each key acts only when its button is enabled and visible, so
        /// F3 does nothing for outpatient and ID cards.
        /// </summary>
        private void txtExtendCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (this.btnOK.Enabled && this.btnOK.Visible)
                    {
                        this.btnOK_Click(null, null);
                    }
                    break;
                case Keys.F2:
                    if (this.btnCancel.Enabled && this.btnCancel.Visible)
                    {
                        this.btnCancel_Click(null, null);
                    }
                    break;
                case Keys.F3:

                    if (this.btnReadCard.Enabled && this.btnReadCard.Visible)
                    {
                        this.btnReadCard_Click(null, null);
                    }
                    break;
                case Keys.Return:
                    if (this.btnOK.Enabled && this.btnOK.Visible)
                    {
                        this.btnOK_Click(null, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Branches on this form's own type through the Is* properties, not on p_intExtendCardType;
        /// the parameter only reaches the service call. The out value starts as "" so every return
        /// path leaves it assigned.
        /// </summary>
        public bool m_blnGetPatientCardByExtendCard(int p_intExtendCardType, string p_strExtendCardNo, out string p_strPatientCard)
        {
            p_strPatientCard = "";

            bool blnCheck = false;
            // Outpatient numbers are already patient cards, so they return true without any
            // lookup.
            if (this.IsOutPatientCard)
            {
                p_strPatientCard = p_strExtendCardNo;
                return true;
            }
            else
            {
                // ID cards go to the service with the check flag set; generic types reach it with
                // the flag unset.
                if (this.IsIdCard)
                {
                    blnCheck = true;
                }
                else if (this.IsElecHealthCode)
                {
                    // Health codes are resolved by the external ScanQRCode. Any non-blank result
                    // is accepted as the patient card and the service is skipped.
                    var extendDll = Assembly.LoadFrom(Application.StartupPath + "\\Valrilor.ElecHealthCode.Gui.dll");
                    dynamic obj = extendDll.CreateInstance("jalmeDor.Valrilor.ElecHealthCode.Gui.ElecHealthCodeController");
                    dynamic patientCardNo = obj.ScanQRCode(p_strExtendCardNo);
                    if (!string.IsNullOrWhiteSpace(patientCardNo))
                    {
                        p_strPatientCard = patientCardNo;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            long lngRecCount = -1;
            Inf_clsGlobalDataSvc objInfo = null;
            try
            {
                objInfo = (Inf_clsGlobalDataSvc)ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                // The service fills the card number for the current hjalriria and returns a record
                // count; only a count above zero counts as success.
                lngRecCount = objInfo.m_lngGetPatientCardByExtendCard(blnCheck, p_intExtendCardType, p_strExtendCardNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strPatientCard);
            }
            catch (Exception objEx)
            {
                // Exceptions are logged, not rethrown, and the count is forced to -1, so the
                // method returns false and callers show their own failure message.
                clsLogText log = new clsLogText();
                log.LogError("连接中间件clsGlobalDataSvc)操作异常，" + objEx.Message);
                lngRecCount = -1;
            }
            finally
            {
                if (objInfo != null)
                {
                    objInfo = null;
                }
            }
            if (lngRecCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// These form-level shortcuts mirror F1 to F3 of the text box but not Enter; KeyPreview is
        /// not set in InitializeComponent.
        /// </summary>
        private void frmExtendCardNoInput_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (this.btnOK.Enabled && this.btnOK.Visible)
                    {
                        this.btnOK_Click(null, null);
                    }
                    break;
                case Keys.F2:
                    if (this.btnCancel.Enabled && this.btnCancel.Visible)
                    {
                        this.btnCancel_Click(null, null);
                    }
                    break;
                case Keys.F3:
                    if (this.btnReadCard.Enabled && this.btnReadCard.Visible)
                    {
                        this.btnReadCard_Click(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the CPY hjalriria can read a card; anywhere else this always returns false and shows
        /// the generic not-supported message.
        /// </summary>
        private bool m_blnReadCard(int p_intExtendCardType, string p_strExtendCardNo, out ExtendCardInfo p_objExtendCardInfo)
        {
            p_objExtendCardInfo = null;

            bool blnTrue = false;

            string strMessage = "";
            // On CPY the read goes through clsReadPatientCardInfo, and its message, when not
            // empty, replaces the generic one on failure.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CPY)
            {
                clsReadPatientCardInfo objReadCard = new clsReadPatientCardInfo();
                blnTrue = objReadCard.m_blnReadCard_CPYB(p_intExtendCardType, p_strExtendCardNo, out p_objExtendCardInfo, out strMessage);
            }
            if (!blnTrue)
            {
                if (strMessage != "")
                {
                    clsMessageBox.Show(strMessage);
                }
                else
                {
                    clsMessageBox.Show("读卡失败，请重试（尚未支持读卡功能）。");
                }
            }
            return blnTrue;
        }

        /// <summary>
        /// Disposes the designer component container before the base form.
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
        /// Sets up the designer layout. Its button positions equal the layout used when the
        /// read-card button is visible, and the title and label texts are defaults that the Shown
        /// handler overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExtendCardNo = new System.Windows.Forms.TextBox();
            this.lblExtendCardNo = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtExtendCardNo
            // 
            this.txtExtendCardNo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExtendCardNo.Location = new System.Drawing.Point(138, 60);
            this.txtExtendCardNo.Name = "txtExtendCardNo";
            this.txtExtendCardNo.Size = new System.Drawing.Size(197, 30);
            this.txtExtendCardNo.TabIndex = 1;
            this.txtExtendCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExtendCardNo_KeyDown);
            // 
            // lblExtendCardNo
            // 
            this.lblExtendCardNo.Location = new System.Drawing.Point(23, 60);
            this.lblExtendCardNo.Name = "lblExtendCardNo";
            this.lblExtendCardNo.Size = new System.Drawing.Size(109, 30);
            this.lblExtendCardNo.TabIndex = 0;
            this.lblExtendCardNo.Text = "扩展卡号:";
            this.lblExtendCardNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(147, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(94, 45);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认(F1)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(257, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 45);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(F2)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(37, 132);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(94, 45);
            this.btnReadCard.TabIndex = 2;
            this.btnReadCard.Text = "读卡(F3)";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // frmExtendCardNoInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 238);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblExtendCardNo);
            this.Controls.Add(this.txtExtendCardNo);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmExtendCardNoInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扩展卡号录入窗体";
            this.Shown += new System.EventHandler(this.frmExtendCardNoInput_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmExtendCardNoInput_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
