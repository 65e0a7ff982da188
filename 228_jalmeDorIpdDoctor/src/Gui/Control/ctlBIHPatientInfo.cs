using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入界面上方的病人信息栏: 病区、床号、住院号输入后取病人, 显示姓名、性别、年龄、住院天数、费用、诊断.
    /// 取到病人后先发 m_evtPatientFromBedAdmin(把病区床位带到医嘱明细), 再发 m_evtPatientChanged(界面重读医嘱).
    /// </summary>
    public class ctlBIHPatientInfo : UserControl
    {
        #region 控件
        internal Label m_lblArea;
        public TextBox m_txtArea;
        internal Label m_lblBedNo;
        public TextBox m_txtBedNo;
        internal Label m_lblInHjalririaNo;
        public TextBox m_txtInHjalririaNo;
        internal Label m_lblName;
        public TextBox m_txtName;
        public TextBox m_txtSex;
        public TextBox m_txtAge;
        internal Label m_lblInDays;
        public TextBox m_txtInDays;
        internal Label m_lblPayType;
        public TextBox m_txtPayType;
        internal Label m_lblDiagnose;
        public TextBox m_txtDiagnose;
        /// <summary>诊断ICD选择窗口的目标面板</summary>
        public Panel m_palIcdCode;
        public CheckBox m_chkIsZalranexMan;
        internal Label m_lblPreMoney;
        public TextBox m_txtPreMoney;
        internal Label m_lblUseMoney;
        public TextBox m_txtUseMoney;
        public TextBox m_txtClearMoney;
        public TextBox m_txtPrePayMoney;
        public TextBox m_txtLIMITRATE_MNY;
        public TextBox m_txtInHjalririaDate;
        public TextBox m_txtREMARKNAME;
        public TextBox m_txtRegisterid;
        public TextBox m_txtState;
        /// <summary>费用超限提示</summary>
        public Label lblUpLimit;
        public PictureBox picUplimit;
        #endregion

        private clsBIHPatientInfo m_objPatientValue = null;

        /// <summary>
        /// 诊断的ICD编码(多个以;分隔)
        /// </summary>
        public string strIcdCode = "";

        /// <summary>
        /// 当前人员类别: 1 医生, 2 护士
        /// </summary>
        public int m_intOnDutyFlags = 1;

        /// <summary>病人改变(界面重读医嘱)</summary>
        public event EventHandler m_evtPatientChanged;
        /// <summary>按床位取到病人后, 把病区床位带到医嘱明细</summary>
        public event EventHandler m_evtPatientFromBedAdmin;
        /// <summary>通过输入选中了一个病人</summary>
        public event EventHandler ItemClick;

        public ctlBIHPatientInfo()
        {
            m_mthInitComponent();
        }

        /// <summary>
        /// 当前病人
        /// </summary>
        public clsBIHPatientInfo m_objPatient
        {
            get { return m_objPatientValue; }
            set { m_objPatientValue = value; }
        }

        private TextBox m_txtNew(string p_strName, int p_intX, int p_intY, int p_intWidth, bool p_blnReadOnly)
        {
            TextBox txt = new TextBox();
            txt.Name = p_strName;
            txt.Location = new Point(p_intX, p_intY);
            txt.Size = new Size(p_intWidth, 21);
            txt.ReadOnly = p_blnReadOnly;
            this.Controls.Add(txt);
            return txt;
        }

        private Label m_lblNew(string p_strText, int p_intX, int p_intY)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.AutoSize = true;
            lbl.Location = new Point(p_intX, p_intY + 3);
            this.Controls.Add(lbl);
            return lbl;
        }

        private void m_mthInitComponent()
        {
            this.SuspendLayout();
            this.Name = "ctlBIHPatientInfo";
            this.Size = new Size(900, 64);

            m_lblArea = m_lblNew("病区", 4, 6);
            m_txtArea = m_txtNew("m_txtArea", 40, 6, 110, false);
            m_lblBedNo = m_lblNew("床号", 156, 6);
            m_txtBedNo = m_txtNew("m_txtBedNo", 190, 6, 50, false);
            m_lblInHjalririaNo = m_lblNew("住院号", 246, 6);
            m_txtInHjalririaNo = m_txtNew("m_txtInHjalririaNo", 292, 6, 90, false);
            m_lblName = m_lblNew("姓名", 388, 6);
            m_txtName = m_txtNew("m_txtName", 422, 6, 70, true);
            m_txtSex = m_txtNew("m_txtSex", 496, 6, 30, true);
            m_txtAge = m_txtNew("m_txtAge", 530, 6, 50, true);
            m_lblInDays = m_lblNew("住院天数", 586, 6);
            m_txtInDays = m_txtNew("m_txtInDays", 644, 6, 36, true);
            m_lblPayType = m_lblNew("费别", 686, 6);
            m_txtPayType = m_txtNew("m_txtPayType", 720, 6, 80, true);

            m_lblDiagnose = m_lblNew("诊断", 4, 34);
            m_txtDiagnose = m_txtNew("m_txtDiagnose", 40, 34, 342, false);
            m_chkIsZalranexMan = new CheckBox();
            m_chkIsZalranexMan.Name = "m_chkIsZalranexMan";
            m_chkIsZalranexMan.Text = "医保";
            m_chkIsZalranexMan.Enabled = false;
            m_chkIsZalranexMan.Location = new Point(388, 34);
            m_chkIsZalranexMan.Size = new Size(50, 21);
            this.Controls.Add(m_chkIsZalranexMan);
            m_lblPreMoney = m_lblNew("预交金", 440, 34);
            m_txtPreMoney = m_txtNew("m_txtPreMoney", 486, 34, 70, true);
            m_lblUseMoney = m_lblNew("已用", 560, 34);
            m_txtUseMoney = m_txtNew("m_txtUseMoney", 594, 34, 70, true);

            // 以下只保存值, 不显示
            m_txtClearMoney = new TextBox();
            m_txtPrePayMoney = new TextBox();
            m_txtLIMITRATE_MNY = new TextBox();
            m_txtInHjalririaDate = new TextBox();
            m_txtREMARKNAME = new TextBox();
            m_txtRegisterid = new TextBox();
            m_txtState = new TextBox();

            m_palIcdCode = new Panel();
            m_palIcdCode.Name = "m_palIcdCode";
            m_palIcdCode.Visible = false;
            m_palIcdCode.Location = new Point(40, 56);
            m_palIcdCode.Size = new Size(342, 4);
            this.Controls.Add(m_palIcdCode);

            picUplimit = new PictureBox();
            picUplimit.Name = "picUplimit";
            picUplimit.Location = new Point(870, 34);
            picUplimit.Size = new Size(20, 20);
            picUplimit.Visible = false;
            this.Controls.Add(picUplimit);
            lblUpLimit = new Label();
            lblUpLimit.Name = "lblUpLimit";
            lblUpLimit.AutoSize = true;
            lblUpLimit.ForeColor = Color.Red;
            lblUpLimit.Location = new Point(680, 37);
            lblUpLimit.Visible = false;
            this.Controls.Add(lblUpLimit);

            m_txtBedNo.KeyDown += new KeyEventHandler(m_txtBedNo_KeyDown);
            m_txtInHjalririaNo.KeyDown += new KeyEventHandler(m_txtInHjalririaNo_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_txtBedNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_txtBedNo.Text.Trim() != "")
            {
                m_mthGetPatientByAreaBed();
                if (m_objPatient != null && ItemClick != null) ItemClick(this, EventArgs.Empty);
            }
        }

        private void m_txtInHjalririaNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_txtInHjalririaNo.Text.Trim() != "")
            {
                m_mthGetPatientByInHjalririaNo();
                if (m_objPatient != null && ItemClick != null) ItemClick(this, EventArgs.Empty);
            }
        }

        private string m_strAreaID
        {
            get
            {
                clsBIHArea objArea = m_txtArea.Tag as clsBIHArea;
                return objArea == null ? "" : objArea.m_strAreaID;
            }
        }

        /// <summary>
        /// 按病区和床号(重新)取病人; 已有病人时按其床位刷新
        /// </summary>
        public void m_mthGetPatientByAreaBed()
        {
            string strAreaID = m_strAreaID;
            string strBedID = "";
            if (m_objPatient != null && m_txtBedNo.Text.Trim() == m_objPatient.m_strBedName)
            {
                strAreaID = m_objPatient.m_strAreaID;
                strBedID = m_objPatient.m_strBedID;
            }
            else
            {
                strBedID = m_txtBedNo.Text.Trim();
            }
            if (strBedID == "")
            {
                return;
            }
            clsBIHPatientInfo objPatient = null;
            clsDcl_PatientInfo objDcl = new clsDcl_PatientInfo();
            long lngRes = objDcl.m_lngGetPatientByAreaBed(strAreaID, strBedID, out objPatient);
            m_mthSetNewPatient(lngRes, objPatient, "该床位没有病人!");
        }

        /// <summary>
        /// 按住院号输入框取病人
        /// </summary>
        public void m_mthGetPatientByInHjalririaNo()
        {
            m_mthGetPatientByInHjalririaNo(m_txtInHjalririaNo.Text.Trim());
        }

        /// <summary>
        /// 按住院号取病人
        /// </summary>
        public void m_mthGetPatientByInHjalririaNo(string p_strInHjalririaNo)
        {
            if (string.IsNullOrEmpty(p_strInHjalririaNo)) return;
            m_txtInHjalririaNo.Text = p_strInHjalririaNo;
            clsBIHPatientInfo objPatient = null;
            clsDcl_PatientInfo objDcl = new clsDcl_PatientInfo();
            long lngRes = objDcl.m_lngGetPatientByInHjalririaNo(p_strInHjalririaNo, out objPatient);
            m_mthSetNewPatient(lngRes, objPatient, "没有该住院号的在院病人!");
        }

        /// <summary>
        /// 按入院登记号取病人(其它界面按名称反射调用)
        /// </summary>
        public void m_mthGetPatientByRegisterID(string p_strRegisterID)
        {
            if (string.IsNullOrEmpty(p_strRegisterID)) return;
            clsBIHPatientInfo objPatient = null;
            clsDcl_PatientInfo objDcl = new clsDcl_PatientInfo();
            long lngRes = objDcl.m_lngGetPatientByRegisterID(p_strRegisterID, out objPatient);
            m_mthSetNewPatient(lngRes, objPatient, "没有该病人!");
        }

        /// <summary>
        /// 从病人列表选中病人(住院号)
        /// </summary>
        public void m_mthSetPatient(string p_strInHjalririaNo)
        {
            if (m_objPatient != null && m_objPatient.m_strInHjalririaNo == p_strInHjalririaNo) return;
            m_mthGetPatientByInHjalririaNo(p_strInHjalririaNo);
        }

        /// <summary>
        /// 设置当前病区
        /// </summary>
        public void m_mthSetArea(string p_strAreaID)
        {
            clsBIHArea objArea = m_txtArea.Tag as clsBIHArea;
            if (objArea != null && objArea.m_strAreaID == p_strAreaID) return;
            objArea = new clsBIHArea();
            objArea.m_strAreaID = p_strAreaID;
            objArea.m_strAreaName = p_strAreaID == clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID ? clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaName : p_strAreaID;
            m_txtArea.Tag = objArea;
            m_txtArea.Text = objArea.m_strAreaName;
        }

        /// <summary>
        /// 护士: 病区取登录人的默认病区
        /// </summary>
        public void m_mthSetDefaultNurseUnit()
        {
            if (string.IsNullOrEmpty(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID)) return;
            clsBIHArea objArea = new clsBIHArea();
            objArea.m_strAreaID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaID;
            objArea.m_strAreaName = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strInpatientAreaName;
            m_txtArea.Tag = objArea;
            m_txtArea.Text = objArea.m_strAreaName;
        }

        /// <summary>
        /// 批量下达医嘱时只按住院号取病人: 病区、床号不可输入
        /// </summary>
        public void m_mthSetHjalririaNoEnable()
        {
            m_txtArea.Enabled = false;
            m_txtBedNo.Enabled = false;
            m_txtInHjalririaNo.Enabled = true;
            m_txtInHjalririaNo.ReadOnly = false;
        }

        /// <summary>
        /// 保存诊断(文本和ICD编码)到当前病人的入院登记
        /// </summary>
        public long m_lngSaveDiagnose()
        {
            if (m_objPatient == null || string.IsNullOrEmpty(m_objPatient.m_strRegisterID)) return 0;
            clsDcl_PatientInfo objDcl = new clsDcl_PatientInfo();
            long lngRes = objDcl.m_lngChangePatientDiagnose(m_objPatient.m_strRegisterID, strIcdCode, m_txtDiagnose.Text.Trim());
            if (lngRes > 0)
            {
                m_objPatient.m_strDiagnose = m_txtDiagnose.Text.Trim();
                m_objPatient.m_strDiagnoseId = strIcdCode;
            }
            return lngRes;
        }

        private void m_mthSetNewPatient(long p_lngRes, clsBIHPatientInfo p_objPatient, string p_strNotFound)
        {
            if (p_lngRes <= 0 || p_objPatient == null)
            {
                MessageBox.Show(p_strNotFound, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objPatient = p_objPatient;
            m_mthShowPatient(false);
            if (m_evtPatientFromBedAdmin != null) m_evtPatientFromBedAdmin(this, EventArgs.Empty);
            if (m_evtPatientChanged != null) m_evtPatientChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 显示当前病人; p_blnShowMessage 时欠费给出提示
        /// </summary>
        public void m_mthShowPatient(bool p_blnShowMessage)
        {
            clsBIHPatientInfo objPatient = m_objPatient;
            if (objPatient == null) return;
            clsBIHArea objArea = new clsBIHArea();
            objArea.m_strAreaID = objPatient.m_strAreaID;
            objArea.m_strAreaName = objPatient.m_strAreaName;
            m_txtArea.Tag = objArea;
            m_txtArea.Text = objPatient.m_strAreaName;
            m_txtBedNo.Text = objPatient.m_strBedName;
            m_txtInHjalririaNo.Text = objPatient.m_strInHjalririaNo;
            m_txtName.Text = objPatient.m_strPatientName;
            m_txtSex.Text = objPatient.m_strSex;
            m_txtAge.Text = objPatient.m_strAge;
            m_txtPayType.Text = objPatient.m_strPayTypeName;
            m_txtDiagnose.Text = objPatient.m_strDiagnose;
            strIcdCode = objPatient.m_strDiagnoseId;
            m_txtRegisterid.Text = objPatient.m_strRegisterID;
            m_txtState.Text = objPatient.m_strInpatientState;
            m_txtREMARKNAME.Text = objPatient.m_strREMARKNAME_VCHR;
            m_txtLIMITRATE_MNY.Text = objPatient.m_dblLIMITRATE_MNY.ToString("0.00");
            m_txtPreMoney.Text = objPatient.m_decPreMoney.ToString("0.00");
            m_txtUseMoney.Text = objPatient.m_decPreUseMoney.ToString("0.00");
            m_txtPrePayMoney.Text = objPatient.m_decPrePayMoney.ToString("0.00");
            m_txtClearMoney.Text = objPatient.m_decClearMoney.ToString("0.00");
            if (objPatient.m_dtInHjalriria > DateTime.MinValue)
            {
                m_txtInHjalririaDate.Text = objPatient.m_dtInHjalriria.ToString("yyyy-MM-dd HH:mm");
                int intDays = (DateTime.Today - objPatient.m_dtInHjalriria.Date).Days;
                m_txtInDays.Text = (intDays < 1 ? 1 : intDays).ToString();
            }
            else
            {
                m_txtInHjalririaDate.Text = "";
                m_txtInDays.Text = "0";
            }
            // 医保病人: 费别在参数 0008 (医保病人付费类型代码, 多个以;分隔) 中
            string strYBPayType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_chkIsZalranexMan.Checked = !string.IsNullOrEmpty(objPatient.m_strPayTypeID) && Array.IndexOf(strYBPayType.Split(';'), objPatient.m_strPayTypeID) >= 0;
            if (p_blnShowMessage && objPatient.m_decClearMoney < 0)
            {
                MessageBox.Show("病人已欠费: " + objPatient.m_decClearMoney.ToString("0.00"), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }

    /// <summary>
    /// 病人信息栏的服务调用
    /// </summary>
    internal class clsDcl_PatientInfo : clsDcl_GetSvcObject
    {
        public long m_lngGetPatientByAreaBed(string p_strAreaID, string p_strBedID, out clsBIHPatientInfo p_objPatient)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetPatientByAreaBed(objPrincipal, p_strAreaID, p_strBedID, out p_objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetPatientByInHjalririaNo(string p_strInHjalririaNo, out clsBIHPatientInfo p_objPatient)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetPatientByInHjalririaNo(objPrincipal, p_strInHjalririaNo, out p_objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetPatientByRegisterID(string p_strRegisterID, out clsBIHPatientInfo p_objPatient)
        {
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
            return objSvc.m_lngGetPatientByInRegisterID(objPrincipal, p_strRegisterID, out p_objPatient, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngChangePatientDiagnose(string p_strRegisterID, string p_strIcdCode, string p_strDiagnose)
        {
            Inf_clsBIHOrderService objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
            return objSvc.m_lngChangePatientDiagnoseByRegisterID(objPrincipal, p_strRegisterID, p_strIcdCode, p_strDiagnose, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
