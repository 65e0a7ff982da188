/*
 * Drives an outpatient registration form through clsDomainControl_Register: it fills lookup and
 * doctor-schedule lists, builds the entry in clsRegister, prices it from cached fee rules,
 * validates and saves it with patient data and fee lines, then prepares receipt and slip data.
 * Set_GUI_Apperance must run first, since methods reach controls through m_objViewer, and
 * m_FillComboBox supplies the operator id that m_Clear uses. m_GetPay must fill m_clsRegisterPayVO
 * before m_GetCurPay can price anything. Picks store ids both in clsRegister and in text-box Tags,
 * and later steps read either one. m_PrintRegister reloads dtDoctPlan and ends with m_Clear.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Print.Invoice.Gui;
using Valrilor.ElectronicInvoice.ValueObject;
using Valrilor.ElectronicInvoice;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// Controller for the registration screen: it holds no controls of its own and acts only
    /// through the frmRegister_HY passed to Set_GUI_Apperance and the domain object made in the
    /// constructor.
    /// </summary>
    public class clsControlRegister_HY : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance assigns it, so every method that reads or writes controls
        /// throws a NullReferenceException if called before that.
        /// </summary>
        frmRegister_HY m_objViewer = null;
        /// <summary>
        /// Created once in the constructor and reused for the lookup, schedule, patient and save
        /// calls; m_PrintRegister makes its own separate instance for the pay-ratio lookup.
        /// </summary>
        private clsDomainControl_Register clsDomain;                //领域控制层
        /// <summary>
        /// Registration being entered. The constructor creates it bare; m_Clear replaces it with
        /// one whose department, doctor, pay type, register type, card and register-employee parts
        /// are freshly created, which the pickers, m_GetCurPay and m_bolCheckValuePass dereference
        /// without null checks. m_FillTextbox swaps in a loaded registration instead.
        /// </summary>
        public clsPatientRegister_VO clsRegister;                   //挂号
        /// <summary>
        /// Rebuilt by m_mthFillRecipe after each successful add, from clsRegister, the form and the
        /// order number returned by the save.
        /// </summary>
        public clsRegisterRecipe_VO clsRecipeVo;                    //打印单据
        /// <summary>
        /// Cache read by FillPatType: it is fetched only while null and is not reset anywhere in
        /// this class, so patient types load once per controller.
        /// </summary>
        public clsPatientType_VO[] m_clsPayTypeVO = null;           //病人类型
        /// <summary>
        /// Cache read by FillRegType; m_SelectPlan sets it to null and clears the list, so the next
        /// FillRegType call fetches again.
        /// </summary>
        public clsRegisterType_VO[] m_clsRegisterTypeVo = null;     //挂号类型
        /// <summary>
        /// Cache read by FillDept and reset by m_SelectPlan like the register-type cache; the fetch
        /// uses clsRegister.m_strRegisterDate as it stands at that moment.
        /// </summary>
        public clsDepartmentVO[] m_clsDepartmentVo = null;          //科室
        /// <summary>
        /// Overwritten on every FillDoc call through the domain query's out argument; the doctor
        /// list items hold its elements in their Tag.
        /// </summary>
        public clsEmployeeVO[] m_clsEmployeeVo = null;              //医生
        /// <summary>
        /// Filled by m_FillComboBox from the login; m_Clear copies it into each new registration's
        /// register employee, and m_lngAddRegister sets that id again from the login before saving.
        /// </summary>
        private string OperatorID;                                  //操作员ID
        /// <summary>
        /// Reset to 0 at the start of each m_FindPat lookup and set to 1 when the card box is empty
        /// or no patient is found with modify unchecked; m_lngAddRegister then builds the patient
        /// with m_lngNewPatient.
        /// </summary>
        public int isNewAdd;

        /// <summary>
        /// m_FindPat writes 1 for a new patient and 0 when a lookup fails while the modify box is
        /// checked.
        /// </summary>
        public int m_NewOrModefy = 0;                       // 1.新增 2.修改 3.查询
        string optime = "0";                                //医生的限号数
        /// <summary>
        /// Out value of the domain add; printed as the order number on the slip and handed to
        /// m_mthFillRecipe as its waiting number.
        /// </summary>
        string strOrderNo = "";                             //生成排队号
        /// <summary>
        /// Count string returned by the domain add; m_ResetRegTimes writes it into column 10 of the
        /// selected schedule row.
        /// </summary>
        string intRegCount = "0";                           //医生的加诊次数
        /// <summary>
        /// Clock time as HH:mm of the last walk-in save; m_PrintRegister appends it to the register
        /// date on the slip.
        /// </summary>
        string registerTime = "";                           //挂号时间
        /// <summary>
        /// Set from the returned register id after a successful add and from clsRegister on modify;
        /// m_lngAddRegister stamps its current value on the fee detail lines it builds before the
        /// save call.
        /// </summary>
        string m_strRegisterID = "";                        //挂号患者的挂号ID
        /// <summary>
        /// Patient from the last card lookup, or the one built for a new patient in
        /// m_lngAddRegister; m_lvwItemClick creates one when null, and m_PrintRegister reads its
        /// pay type, card fields and birth date.
        /// </summary>
        clsPatient_VO objPatientvo;
        /// <summary>
        /// Setting value read by m_mthGetAvailTimes and printed in the slip's txtAvailTimes column;
        /// empty until that method runs.
        /// </summary>
        string AvailTimes = "";                             //挂号单中取药信息
        /// <summary>
        /// Regular expression for invoice numbers, read by m_mthGetCurrentInvoiceNo while blank and
        /// applied by m_mthInvoiceExpression.
        /// </summary>
        private string strInvoiceExpression = "";           //发票规则

        /// <summary>
        /// All fee rules from m_GetPay; m_GetCurPay keeps the ones whose patient-type id and
        /// register-type id equal the Tags of the two type boxes.
        /// </summary>
        public clsRegisterPay[] m_clsRegisterPayVO;
        /// <summary>
        /// Day's schedule rows for all departments, filled by the one-argument m_mthGetDoctPlanInfo
        /// and filtered by the three-argument overload. It starts as an empty table, so filtering
        /// before the first load yields no plans rather than an error.
        /// </summary>
        System.Data.DataTable dtDoctPlan = new DataTable();

        /// <summary>
        /// Only creates the domain object and a bare registration; the form is not reachable until
        /// Set_GUI_Apperance runs.
        /// </summary>
        public clsControlRegister_HY()
            : base()
        {
            clsDomain = new clsDomainControl_Register();
            clsRegister = new clsPatientRegister_VO();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException for any child form that is not a
            // frmRegister_HY, so this controller works only with that form.
            m_objViewer = (frmRegister_HY)frmMDI_Child_Base_in;
        }

        #region 清屏
        //清屏
        public void m_Clear(object objSend)
        {
            // Returns the form and clsRegister to the state for a new patient: entry boxes, fee
            // list and schedule labels are cleared, the card-id and age widgets reset, the birth
            // picker set to today and the appointment time and period to the current clock, and
            // focus ends in the card box.
            m_objViewer.intAeg.Text = "";
            m_objViewer.m_txtCardID.Clear();
            // Card-id box goes back to the locked red bold look that matches the ordinary label
            // set just before.
            m_mthSetCarIDReadOnly();
            m_objViewer.label21.Text = "普通";
            m_objViewer.m_txtDoc.Enabled = true;
            m_objViewer.m_lblRecount.Text = "";
            m_objViewer.m_txtAge.Clear();
            m_objViewer.intAeg.Visible = false;
            m_objViewer.m_txtDiagFee.Text = "0";

            // A new registration with new sub-objects replaces the old one, so no value from the
            // previous patient carries into the next save; OperatorID stays empty until
            // m_FillComboBox has run.
            clsRegister = new clsPatientRegister_VO();
            clsRegister.m_objDiagDept = new clsDepartmentVO();
            clsRegister.m_objDiagDoctor = new clsEmployeeVO();
            clsRegister.m_strPayType = new clsPatientType_VO();
            clsRegister.m_strRegisterType = new clsRegisterType_VO();
            clsRegister.m_objPatientCard = new clsPatientCard_VO();
            clsRegister.m_objRegisterEmp = new clsEmployeeVO();
            clsRegister.m_objRegisterEmp.strEmpID = OperatorID;
            m_objViewer.m_txtChangeCharge.Text = "0";
            m_objViewer.m_txtChangeDisCount.Text = "0";
            m_objViewer.m_lsvRegDetail.Items.Clear();
            m_objViewer.m_paytypename.SelectedIndex = 0;
            m_objViewer.m_lblOptimes.Text = "";
            m_objViewer.m_txtRegFee.Text = "0";
            m_objViewer.m_txtAmount.Clear();
            m_objViewer.m_cboSex.SelectedIndex = -1;
            m_objViewer.m_cboSex.Text = "";
            // Birth picker gets today's date at midnight, which passes bnlChekcBirth; the
            // appointment picker gets the current time.
            m_objViewer.m_dtpBirth.Value = System.DateTime.Now.Date;
            m_objViewer.m_dtpPreTime.Value = m_ServDate();
            // Period combo follows the current hour, relying on m_FillComboBox having added
            // morning, afternoon and evening in that order.
            m_objViewer.m_cboSeg.SelectedIndex = m_GetSerPerio();
            m_objViewer.m_lbEnd.Text = "";
            m_objViewer.m_lbRoom.Text = "";
            m_objViewer.m_lbStart.Text = "";
            m_objViewer.m_txtAmount.Clear();
            m_objViewer.m_txtCard.Clear();
            m_objViewer.m_txtDept.Clear();
            m_objViewer.m_txtDiagFee.Text = "";
            m_objViewer.m_txtDoc.Clear();
            m_objViewer.m_txtName.Clear();
            m_objViewer.m_txtPatType.Clear();
            m_objViewer.m_txtRegFee.Text = "";
            m_objViewer.m_txtRegType.Clear();
            m_objViewer.txtExpertDept.Clear();
            m_objViewer.txtExpertDept.Visible = false;
            m_objViewer.txtYear.Clear();
            m_objViewer.txtMonth.Clear();
            m_objViewer.txtDay.Clear();
            m_objViewer.txtAddress.Clear();
            m_objViewer.txtDate.Clear();
            // Focus ends in the card box so the next patient's card can be entered at once.
            m_objViewer.m_txtCard.Focus();
            m_objViewer.m_btnSave.Text = "挂号确认 F2";
        }

        /// <summary>
        /// Locks the card-id box in red bold. Used for the ordinary pay-type flag and after a card
        /// lookup shows a stored number, except for the retiree flag, which m_FindPat leaves
        /// writable.
        /// </summary>
        private void m_mthSetCarIDReadOnly()
        {
            m_objViewer.m_txtCardID.ReadOnly = true;
            m_objViewer.m_txtCardID.BackColor = Color.FromKnownColor(KnownColor.Window);
            m_objViewer.m_txtCardID.ForeColor = Color.FromKnownColor(KnownColor.Red);
            m_objViewer.m_txtCardID.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// Unlocks the card-id box in normal black text so the number for the pay-type flag just
        /// picked can be typed.
        /// </summary>
        private void m_mthSetCardWritable()
        {
            m_objViewer.m_txtCardID.ReadOnly = false;
            m_objViewer.m_txtCardID.BackColor = Color.FromKnownColor(KnownColor.Window);
            m_objViewer.m_txtCardID.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            m_objViewer.m_txtCardID.Font = new Font("宋体", 10.5f, FontStyle.Regular , GraphicsUnit.Point, ((byte)(134)));
        }
        /// <summary>
        /// 取得当前系统时间
        /// </summary>
        /// <returns></returns>
        public DateTime m_ServDate()
        {
            // Reads the local machine clock; no server is asked.
            return System.DateTime.Now;
        }

        /// <summary>
        /// 取当前时段
        /// </summary>
        /// <returns></returns>
        public int m_GetSerPerio()
        {
            // Maps the current hour to the period combo index: before 12 gives 0, 12 to 17 gives
            // 1, 18 and later gives 2. At 17:59 the hour is 17, so the result is 1; at 18:00 it is
            // 2. m_SelectPlan and bnlCheckDate compare this with the selected index to spot a past
            // period.
            int intIndex = 0;
            int h = System.DateTime.Now.Hour;
            if (h >= 12 && h < 18)
                intIndex = 1;
            else
                if (h >= 18)
                    intIndex = 2;
                else
                    intIndex = 0;
            return intIndex;
        }

        /// <summary>
        /// 填充 comboBox
        /// </summary>
        public void m_FillComboBox()
        {
            // Stores the login employee id for m_Clear, so the operator id is empty until this has
            // run. The period items are added in the order that m_GetSerPerio's indexes assume.
            OperatorID = m_objViewer.LoginInfo.m_strEmpID;
            m_objViewer.m_cboSeg.Items.Clear();
            m_objViewer.m_cboSeg.Items.Add("上午");
            m_objViewer.m_cboSeg.Items.Add("下午");
            m_objViewer.m_cboSeg.Items.Add("晚上");

            // m_bolCheckValuePass rejects the form until one of these three sex items is selected.
            m_objViewer.m_cboSex.Items.Clear();
            m_objViewer.m_cboSex.Items.Add("男");
            m_objViewer.m_cboSex.Items.Add("女");
            m_objViewer.m_cboSex.Items.Add("不详");
        }

        /// <summary>
        /// 病人类型检索,挂号类型，科别，医生  lvw1、、、lvw4 加载,并挂号页面的病人类型、挂号类型、科室、医生通过listview检索进行选择
        /// 依次按光标第1、2、3、4位执行相关加载
        /// </summary>
        /// <param name="objlsv"></param>
        public void m_GetlvwItem(ListView objlsv)
        {
            // Shows a wait cursor while the list for the focused box is filled, records that box's
            // name in the list's Tag so m_lvwItemClick and m_txtFocus know which field a pick
            // belongs to, and preselects the first item. A focused control with any other name
            // fills nothing but still has its name stored.
            m_objViewer.Cursor = Cursors.WaitCursor;
            objlsv.Tag = m_objViewer.ActiveControl.Name;
            switch (m_objViewer.ActiveControl.Name)
            {
                case "m_txtPatType":
                    FillPatType();
                    break;
                case "m_txtRegType":
                    FillRegType();
                    break;
                case "m_txtDept":
                    FillDept();
                    break;
                case "m_txtDoc":
                    FillDoc();
                    break;
                case "txtExpertDept":
                    m_mthFillExpertDeptList();
                    break;
                default:
                    break;
            }
            // Preselecting item 0 gives m_lvwItemClick a selection even when the user does not
            // move through the list.
            if (objlsv.Items.Count > 0) objlsv.Items[0].Selected = true;
            m_objViewer.Cursor = Cursors.Default;
        }

        //加载病人类型 1
        private void FillPatType()
        {
            // Existing columns mean the list was filled before, so it returns at once; m_lsvAllpay
            // is not cleared elsewhere in this class, so patient types stay as first loaded. If
            // the first fetch fails, the headers remain and later calls do not fetch again.
            if (m_objViewer.m_lsvAllpay.Columns.Count > 0) return;
            clsPatientType_VO[] objarray = m_clsPayTypeVO;
            m_objViewer.m_lsvAllpay.Columns.Clear();
            m_objViewer.m_lsvAllpay.Columns.Add("", 40, HorizontalAlignment.Center);
            m_objViewer.m_lsvAllpay.Columns.Add("病人类型", 160, HorizontalAlignment.Left);
            m_objViewer.m_lsvAllpay.Items.Clear();

            long lngRes = 0;
            // The domain is asked only while the cache is empty, and whatever comes back is
            // cached, even after a failed call.
            if (objarray == null)
            {
                lngRes = clsDomain.m_lngGetPatType(out objarray);
                m_clsPayTypeVO = objarray;
            }
            else
            {
                // A cache hit counts as success so the fill condition below passes.
                lngRes = 1;
            }

            if (lngRes > 0 && objarray != null && objarray.Length != 0)
            {
                ListViewItem objlsvitem = null;
                for (int i = 0; i < objarray.Length; i++)
                {
                    // Column 0 shows the pay-type number and the Tag carries the whole value
                    // object, which m_lvwItemClick casts back to clsPatientType_VO.
                    objlsvitem = new ListViewItem(objarray[i].m_strPayTypeNo);
                    objlsvitem.SubItems.Add(objarray[i].m_strPayTypeName);
                    objlsvitem.Tag = objarray[i];
                    m_objViewer.m_lsvAllpay.Items.Add(objlsvitem);
                }
            }
        }

        //挂号类型 2
        private void FillRegType()
        {
            // Same fill-once guard as FillPatType, but m_SelectPlan clears this list with
            // ListView.Clear, which removes the columns too, so the next call after a schedule
            // pick rebuilds it.
            if (m_objViewer.m_lsvAllregtype.Columns.Count > 0) return;

            clsRegisterType_VO[] objarray = m_clsRegisterTypeVo;
            m_objViewer.m_lsvAllregtype.Columns.Clear();
            m_objViewer.m_lsvAllregtype.Columns.Add("", 60, HorizontalAlignment.Left);
            m_objViewer.m_lsvAllregtype.Columns.Add("挂号类型", 100, HorizontalAlignment.Left);
            m_objViewer.m_lsvAllregtype.ResumeLayout(false);

            m_objViewer.m_lsvAllregtype.Items.Clear();
            long lngRes = 0;
            if (objarray == null)
            {
                lngRes = clsDomain.m_lngGetRegType(out objarray);
                m_clsRegisterTypeVo = objarray;
            }
            else
            {
                lngRes = 1;
            }

            if (lngRes > 0 && objarray != null && objarray.Length != 0)
            {
                ListViewItem objlsvitem = null;
                for (int i = 0; i < objarray.Length; i++)
                {
                    objlsvitem = new ListViewItem(objarray[i].m_strRegisterTypeNo);
                    objlsvitem.SubItems.Add(objarray[i].m_strRegisterTypeName);
                    objlsvitem.Tag = objarray[i];
                    m_objViewer.m_lsvAllregtype.Items.Add(objlsvitem);
                }
            }
        }

        //加载科室 3
        private void FillDept()
        {
            // Fill-once guard as in FillRegType; m_SelectPlan's Clear removes the columns and so
            // lets it refill.
            if (m_objViewer.m_lsvAlldept.Columns.Count > 0)
                return;
            clsDepartmentVO[] objarray = m_clsDepartmentVo;
            m_objViewer.m_lsvAlldept.Columns.Clear();
            m_objViewer.m_lsvAlldept.Columns.Add("", 60, HorizontalAlignment.Left);
            m_objViewer.m_lsvAlldept.Columns.Add("科室名称", 150, HorizontalAlignment.Left);
            m_objViewer.m_lsvAlldept.Columns.Add("拼音码", 70, HorizontalAlignment.Left);
            m_objViewer.m_lsvAlldept.ResumeLayout(false);

            m_objViewer.m_lsvAlldept.Items.Clear();
            long lngRes = 0;
            if (objarray == null)
            {
                // Asks for planned departments using clsRegister.m_strRegisterDate as it stands
                // now and the login's Hjalriria id; the cached array keeps that answer until
                // m_SelectPlan discards it.
                lngRes = clsDomain.m_lngGetPlanDep(clsRegister.m_strRegisterDate, "", m_objViewer.LoginInfo.m_strHjalririaId, out objarray);
                m_clsDepartmentVo = objarray;
            }
            else
            {
                lngRes = 1;
            }

            if (lngRes > 0 && objarray != null && objarray.Length != 0)
            {
                ListViewItem objlsvitem = null;
                for (int i = 0; i < objarray.Length; i++)
                {
                    // Column 0 is the short number, then name and pinyin code; the address goes in
                    // as a fourth sub-item with no header, and m_lvwItemClick reads it back from
                    // the Tag as the room text.
                    objlsvitem = new ListViewItem(objarray[i].strShortNo);
                    objlsvitem.SubItems.Add(objarray[i].strDeptName);
                    objlsvitem.SubItems.Add(objarray[i].strPYCode);
                    objlsvitem.SubItems.Add(objarray[i].strAddress);
                    objlsvitem.Tag = objarray[i];
                    m_objViewer.m_lsvAlldept.Items.Add(objlsvitem);
                }
            }
        }

        //加载医生 4
        private void FillDoc()
        {
            // Unlike the other fills this has no guard, so the doctor list is rebuilt on every
            // call and follows the department and register type chosen at that moment.
            m_objViewer.m_lsvAlldoc.Columns.Clear();
            m_objViewer.m_lsvAlldoc.Columns.Add("", 42, HorizontalAlignment.Center);
            m_objViewer.m_lsvAlldoc.Columns.Add("医生姓名", 100, HorizontalAlignment.Center);
            m_objViewer.m_lsvAlldoc.Columns.Add("拼音码", 70, HorizontalAlignment.Center);
            m_objViewer.m_lsvAlldoc.ResumeLayout(false);

            m_objViewer.m_lsvAlldoc.Items.Clear();
            string strDate = clsRegister.m_strRegisterDate;
            string strDeptID = clsRegister.m_objDiagDept.strDeptID;
            string strRegisterType = clsRegister.m_strRegisterType.m_strRegisterTypeID;
            long lngRes = 0;
            // An empty department id becomes null, so both domain queries get null for no
            // department and the highlighting below is skipped.
            if (strDeptID == "") strDeptID = null;
            // With RegTypeMode 1 and both department and register type known, doctors are fetched
            // for that register type; in every other case the general outpatient doctor list is
            // fetched for the department, or with null when none is chosen.
            if ((m_objViewer.RegTypeMode == 1) && (strDeptID != null) && strRegisterType != null)
            {
                lngRes = clsDomain.m_lngGetDoctorListByRegNOType(strDeptID, strRegisterType, m_objViewer.LoginInfo.m_strHjalririaId, out m_clsEmployeeVo);
            }
            else
            {
                lngRes = clsDomain.m_lngGetOPDoctorList(strDeptID, m_objViewer.LoginInfo.m_strHjalririaId, out m_clsEmployeeVo);  
            }
            if (lngRes > 0 && m_clsEmployeeVo != null && m_clsEmployeeVo.Length != 0)
            {
                ListViewItem objlsvitem = null;
                for (int i = 0; i < m_clsEmployeeVo.Length; i++)
                {
                    objlsvitem = new ListViewItem(m_clsEmployeeVo[i].strEmpNO);
                    objlsvitem.SubItems.Add(m_clsEmployeeVo[i].strName);
                    objlsvitem.SubItems.Add(m_clsEmployeeVo[i].strPYCode);
                    objlsvitem.Tag = m_clsEmployeeVo[i];
                    m_objViewer.m_lsvAlldoc.Items.Add(objlsvitem);

                    // Doctors whose own department matches the chosen one get an orange
                    // background. Items[i] is the item just added, because the list was emptied
                    // before the loop.
                    if (strDeptID != null)
                    {
                        if (m_clsEmployeeVo[i].strDEPTID_CHR.Trim() == strDeptID.Trim())
                        {
                            m_objViewer.m_lsvAlldoc.Items[i].BackColor = Color.DarkOrange;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当前发票号码
        /// </summary>
        public void m_mthGetCurrentInvoiceNo()
        {
            //读取挂号员自己维护的发票号信息, “发票号码”为KEY
            string strInvoiceNo = clsGlobalValueTool.m_strReadXML(@"Main\register\EmpNo", "AnyOne", "value");
            // An empty stored value falls back to a fixed starting number; each successful add
            // writes the following number back under the same XML key.
            if (strInvoiceNo == string.Empty)
            {
                strInvoiceNo = "0000001";
            }
            m_objViewer.txtCheckNO.Text = strInvoiceNo;

            // The pattern is loaded only while blank, so after the first non-empty read it is not
            // read again for this controller.
            if (strInvoiceExpression.Trim() == string.Empty)
            {
                strInvoiceExpression = clsXmlReader.m_mthNodeKeyValue("Main.register", "InvoiceExpression", XmlConfig.OpdConfig, false);
            }
        }

        /// <summary>
        /// 发票验证通过检证
        /// </summary>
        /// <returns></returns>
        public bool m_mthInvoiceExpression()
        {
            // A blank invoice box fails at once. Regex.Match finds the pattern anywhere in the
            // trimmed text, so the configured expression needs its own ^ and $ anchors if the
            // whole number has to match; for example the pattern \d{7} also accepts A1234567B.
            if (m_objViewer.txtCheckNO.Text.Trim() == "") return false;
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(strInvoiceExpression);
            System.Text.RegularExpressions.Match m = r.Match(m_objViewer.txtCheckNO.Text.Trim());
            if (m.Success)   //如果匹配通过
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 医生排班 从该处搜索与选择相关的部分
        /// <summary>
        /// 医生排班  排班总查询
        /// </summary>
        public void m_FillDoctorPlan()
        {
            // ListView.Clear removes columns as well as items, so each schedule fill re-adds all
            // nineteen columns. Their order is a contract: m_SelectPlan, m_lngAddRegister,
            // m_ResetRegTimes and m_AlignlvItem read sub-items by index, with 1 department id, 2
            // doctor id, 4 register type id, 5 period, 6 department name, 7 doctor number, 8
            // doctor name, 9 register type name, 10 limit, 11 count, 13 start time and 14 end
            // time.
            m_objViewer.m_lvItem.Clear();
            clsOPDoctorPlan_VO[] objOPDoctorPlan = null;
            long lngRes = clsDomain.m_lngGetTodayPlan(m_objViewer.LoginInfo.m_strHjalririaId, out objOPDoctorPlan);
            ListViewItem objlsvitem = null;

            // Width 0 hides the five id columns from view; they are still read by index.
            m_objViewer.m_lvItem.Columns.Add("排班记录ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("科室ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("医生ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录员ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊类型ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("时间段", 60, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("科室名称", 120, HorizontalAlignment.Left);
            m_objViewer.m_lvItem.Columns.Add("医生工号", 80, HorizontalAlignment.Left);
            m_objViewer.m_lvItem.Columns.Add("医生姓名", 80, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊类型", 100, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("限诊", 50, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("号数", 50, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("排班时间", 80, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("开诊时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("离诊时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录员名称", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录时间", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊地点", 100, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("状态", 55, HorizontalAlignment.Center);

            //添加排班记录
            for (int i = 0; i < objOPDoctorPlan.Length; i++)
            {
                objlsvitem = new ListViewItem(objOPDoctorPlan[i].m_strOPDrPlanID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDept.strDeptID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strEmpID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordEmp.strEmpID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRegisterType.m_strRegisterTypeID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strPlanPeriod);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDept.strDeptName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strEmpNO);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strLastName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRegisterType.m_strRegisterTypeName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_intMaxDiagTimes.ToString());
                // A blank count is replaced by "0" in the plan object itself, so the Tag and any
                // later reader see "0" as well.
                if ((objOPDoctorPlan[i].m_strOPTIMES).ToString() == "") objOPDoctorPlan[i].m_strOPTIMES = "0";
                objlsvitem.SubItems.Add((objOPDoctorPlan[i].m_strOPTIMES).ToString());
                // The stored plan date is parsed with Convert.ToDateTime under the current culture
                // and shown as a short date.
                objlsvitem.SubItems.Add(Convert.ToDateTime(objOPDoctorPlan[i].m_strPlanDate).ToShortDateString());
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strStartTime);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strEndTime);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordEmp.strLastName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordDate);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strOPAddress);
                // Status 0 shows the closed text and, further down, a firebrick fore colour; every
                // other status shows as open.
                if (objOPDoctorPlan[i].m_intStatus == 0)
                {
                    objlsvitem.SubItems.Add("停诊");
                }
                else
                {
                    objlsvitem.SubItems.Add("开诊");
                }
                objlsvitem.Tag = objOPDoctorPlan[i];
                m_objViewer.m_lvItem.Items.Add(objlsvitem);

                // Background colour follows the trimmed period text for morning, afternoon,
                // evening and all day; any other text keeps the default colour. Items[i] is the
                // row just added since the list was emptied first.
                switch (objOPDoctorPlan[i].m_strPlanPeriod.Trim())
                {
                    case "上午":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSeaGreen;
                        break;
                    case "下午":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.Tan;
                        break;
                    case "晚上":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.Orange;
                        break;
                    case "全天":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSalmon;
                        break;
                }

                if (objOPDoctorPlan[i].m_intStatus == 0)
                {
                    m_objViewer.m_lvItem.Items[i].ForeColor = Color.Firebrick;
                }
            }
        }

        //当天的排班记录
        public void m_FillDoctorPlanByDate()
        {
            m_objViewer.m_lvItem.Clear();
            // Same layout and colouring as m_FillDoctorPlan, but the schedule is asked for the
            // appointment picker's date formatted yyyy-MM-dd instead of today.
            string StringDate = m_objViewer.m_dtpPreTime.Value.ToString("yyyy-MM-dd");
            clsOPDoctorPlan_VO[] objOPDoctorPlan = null;
            long lngRed = clsDomain.m_lngGetTodayPlanByDate(StringDate, m_objViewer.LoginInfo.m_strHjalririaId, out objOPDoctorPlan);
            ListViewItem objlsvitem = null;
            m_objViewer.m_lvItem.Columns.Add("排班记录ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("科室ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("医生ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录员ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊类型ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("时间段", 60, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("科室名称", 120, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("医生工号", 80, HorizontalAlignment.Left);
            m_objViewer.m_lvItem.Columns.Add("医生姓名", 80, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊类型", 100, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("限诊", 50, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("号数", 50, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("排班时间", 120, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("开诊时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("离诊时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录员名称", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录时间", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊地点", 100, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("状态", 55, HorizontalAlignment.Center);

            for (int i = 0; i < objOPDoctorPlan.Length; i++)
            {
                objlsvitem = new ListViewItem(objOPDoctorPlan[i].m_strOPDrPlanID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDept.strDeptID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strEmpID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordEmp.strEmpID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRegisterType.m_strRegisterTypeID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strPlanPeriod);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDept.strDeptName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strEmpNO);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strLastName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRegisterType.m_strRegisterTypeName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_intMaxDiagTimes.ToString());
                if ((objOPDoctorPlan[i].m_strOPTIMES).ToString() == "") objOPDoctorPlan[i].m_strOPTIMES = "0";
                objlsvitem.SubItems.Add((objOPDoctorPlan[i].m_strOPTIMES).ToString());
                objlsvitem.SubItems.Add(Convert.ToDateTime(objOPDoctorPlan[i].m_strPlanDate).ToShortDateString());
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strStartTime);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strEndTime);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordEmp.strLastName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordDate);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strOPAddress);
                if (objOPDoctorPlan[i].m_intStatus == 0)
                {
                    objlsvitem.SubItems.Add("停诊");
                }
                else
                {
                    objlsvitem.SubItems.Add("开诊");
                }

                objlsvitem.Tag = objOPDoctorPlan[i];
                m_objViewer.m_lvItem.Items.Add(objlsvitem);
                switch (objOPDoctorPlan[i].m_strPlanPeriod.Trim())
                {
                    case "上午":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSeaGreen;
                        break;
                    case "下午":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.Tan;
                        break;
                    case "晚上":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.Orange;
                        break;
                    case "全天":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSalmon;
                        break;
                }

                if (objOPDoctorPlan[i].m_intStatus == 0)
                {
                    m_objViewer.m_lvItem.Items[i].ForeColor = Color.Firebrick;
                }
            }
        }

        /// <summary>
        /// 医生排班  预约排班
        /// </summary>
        public void m_FillDoctorPlanDate()
        {
            // Does nothing unless the appointment box is checked. The domain gets the picker's
            // DateTime rather than a string, and all-day rows keep the default background because
            // this fill has no all-day case.
            if (!m_objViewer.m_chkPre.Checked) return;

            m_objViewer.m_lvItem.Clear();

            clsOPDoctorPlan_VO[] objOPDoctorPlan = null;
            long lngRes = clsDomain.m_lngGetSomedayPlan(m_objViewer.m_dtpPreTime.Value, m_objViewer.LoginInfo.m_strHjalririaId, out objOPDoctorPlan);
            ListViewItem objlsvitem = null;

            m_objViewer.m_lvItem.Columns.Add("排班记录ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("科室ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("医生ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录员ID", 0, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊类型ID", 0, HorizontalAlignment.Center);

            m_objViewer.m_lvItem.Columns.Add("时间段", 60, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("科室名称", 120, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("医生工号", 80, HorizontalAlignment.Left);
            m_objViewer.m_lvItem.Columns.Add("医生姓名", 80, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊类型", 100, HorizontalAlignment.Center);
            // Headers differ from the other schedule fills, but positions 10 and 11 still hold the
            // limit and the count.
            m_objViewer.m_lvItem.Columns.Add("限诊次数", 140, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("挂号次数", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("排班时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("开诊时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("离诊时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录员名称", 100, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("记录时间", 70, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("坐诊地点", 100, HorizontalAlignment.Center);
            m_objViewer.m_lvItem.Columns.Add("状态", 55, HorizontalAlignment.Center);

            for (int i = 0; i < objOPDoctorPlan.Length; i++)
            {
                objlsvitem = new ListViewItem(objOPDoctorPlan[i].m_strOPDrPlanID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDept.strDeptID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strEmpID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordEmp.strEmpID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRegisterType.m_strRegisterTypeID);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strPlanPeriod);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDept.strDeptName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strEmpNO);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objOPDoctor.strLastName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRegisterType.m_strRegisterTypeName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_intMaxDiagTimes.ToString());
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strOPTIMES.ToString());
                objlsvitem.SubItems.Add(Convert.ToDateTime(objOPDoctorPlan[i].m_strPlanDate).ToShortDateString());
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strStartTime);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strEndTime);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordEmp.strLastName);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_objRecordDate);
                objlsvitem.SubItems.Add(objOPDoctorPlan[i].m_strOPAddress);
                if (objOPDoctorPlan[i].m_intStatus == 0)
                {
                    objlsvitem.SubItems.Add("停诊");
                }
                else
                {
                    objlsvitem.SubItems.Add("开诊");
                }

                objlsvitem.Tag = objOPDoctorPlan[i];
                m_objViewer.m_lvItem.Items.Add(objlsvitem);
                switch (objOPDoctorPlan[i].m_strPlanPeriod.Trim())
                {
                    case "上午":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSeaGreen;
                        break;
                    case "下午":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.Tan;
                        break;
                    case "晚上":
                        m_objViewer.m_lvItem.Items[i].BackColor = Color.Orange;
                        break;
                }

                if (objOPDoctorPlan[i].m_intStatus == 0)
                {
                    m_objViewer.m_lvItem.Items[i].ForeColor = Color.Firebrick;
                }
            }
        }

        /// <summary>
        /// 医生，科别挂号链接方式
        /// </summary>
        public void m_SelectPlan()
        {
            // Drops the register-type and department caches and clears both lists with their
            // columns, so the next FillRegType and FillDept reload; this happens even when nothing
            // is selected and the method returns just after.
            m_objViewer.m_lsvAllregtype.Clear();
            m_objViewer.m_lsvAlldept.Clear();
            m_clsRegisterTypeVo = null;
            m_clsDepartmentVo = null;
            if (m_objViewer.m_lvItem.Items.Count == 0 || m_objViewer.m_lvItem.SelectedItems.Count == 0) return;
            // Every selected row is processed in turn; with several selected, each may prompt and
            // the last one's values remain in clsRegister and the boxes.
            for (int i = 0; i < m_objViewer.m_lvItem.Items.Count; i++)
            {
                if (m_objViewer.m_lvItem.Items[i].Selected == true)
                {
                    // A prompt appears only when sub-items 10 and 9 both parse as integers, 10 is
                    // at least 9 and 9 is not "0"; a parse failure is swallowed by the empty catch
                    // and the pick goes on without asking.
                    try
                    {
                        //SubItems = 限诊次数  SubItems=号数
                        if (int.Parse(m_objViewer.m_lvItem.Items[i].SubItems[10].Text) >= int.Parse(m_objViewer.m_lvItem.Items[i].SubItems[9].Text) && m_objViewer.m_lvItem.Items[i].SubItems[9].Text.Trim() != "0")
                        {
                            if (MessageBox.Show("该医生已达到限号，继续挂号吗?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    catch { }

                    // Setting the combo text selects the matching period item, so the form's
                    // period follows the schedule row.
                    m_objViewer.m_cboSeg.Text = m_objViewer.m_lvItem.Items[i].SubItems[5].Text;
                    int iSegCurr = m_GetSerPerio();
                    // A row whose period index is below the current one is in the past: at 14:00
                    // the current index is 1, so a morning row (0) prompts. Answering No resets
                    // the combo to the current period and returns before any field of this row is
                    // copied.
                    if (iSegCurr > m_objViewer.m_cboSeg.SelectedIndex)
                    {
                        if (MessageBox.Show("该时间段已过，是否要选择该排班！", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            m_objViewer.m_cboSeg.SelectedIndex = iSegCurr;
                            return;
                        }
                    }
                    //挂号类型
                    clsRegister.m_strRegisterType.m_strRegisterTypeID = m_objViewer.m_lvItem.Items[i].SubItems[4].Text;
                    m_objViewer.m_txtRegType.Tag = m_objViewer.m_lvItem.Items[i].SubItems[4].Text;
                    clsRegister.m_strRegisterType.m_strRegisterTypeName = m_objViewer.m_txtRegType.Text = m_objViewer.m_lvItem.Items[i].SubItems[9].Text;
                    clsRegister.m_objDiagDept.strDeptID = m_objViewer.m_lvItem.Items[i].SubItems[1].Text;//科室
                    m_objViewer.m_txtDept.Tag = m_objViewer.m_lvItem.Items[i].SubItems[1].Text;//科室ID
                    clsRegister.m_objDiagDept.strDeptName = m_objViewer.m_txtDept.Text = m_objViewer.m_lvItem.Items[i].SubItems[6].Text;//科室名称

                    // The plan's m_decRegPay comes from the isdoctor_num column in
                    // m_mthGetDoctPlanInfo; value 1 clears the doctor and disables the doctor box,
                    // any other value takes doctor id and name from columns 2 and 8.
                    if (((clsOPDoctorPlan_VO)m_objViewer.m_lvItem.Items[i].Tag).m_objRegisterType.m_decRegPay == 1)
                    {
                        m_objViewer.m_txtDoc.Enabled = false;
                        clsRegister.m_objDiagDoctor.strEmpID = null;
                        m_objViewer.m_txtDoc.Tag = null;
                        clsRegister.m_objDiagDoctor.strFirstName = null;
                        m_objViewer.m_txtDoc.Text = "";
                    }
                    else
                    {
                        m_objViewer.m_txtDoc.Enabled = true ;
                        clsRegister.m_objDiagDoctor.strEmpID = m_objViewer.m_lvItem.Items[i].SubItems[2].Text;     //医生ID
                        m_objViewer.m_txtDoc.Tag = m_objViewer.m_lvItem.Items[i].SubItems[2].Text;                  //医生ID
                        clsRegister.m_objDiagDoctor.strLastName = 
                        clsRegister.m_objDiagDoctor.strFirstName = m_objViewer.m_txtDoc.Text = m_objViewer.m_lvItem.Items[i].SubItems[8].Text;  //医生名
                    }
                    // Start and end time labels come from columns 13 and 14.
                    m_objViewer.m_lbStart.Text = m_objViewer.m_lvItem.Items[i].SubItems[13].Text;
                    m_objViewer.m_lbEnd.Text = m_objViewer.m_lvItem.Items[i].SubItems[14].Text;

                }
            }

            // Fees are recomputed once after the loop from the Tags just set, then focus moves to
            // the amount box.
            m_GetCurPay();
            m_objViewer.m_txtAmount.Focus();
        }

        /// <summary>
        /// 将选择的医生排班 赋给控件，便于挂号录入
        /// </summary>
        /// <param name="objlsv"></param>
        public void m_lvwItemClick(ListView objlsv)
        {
            // Applies the pick from a lookup list to the field named in the list's Tag, which
            // m_GetlvwItem set. No selection, or a selected item without a Tag, only sends focus
            // to the doctor box.
            if (objlsv.Items.Count == 0 || objlsv.SelectedItems.Count == 0)
            {
                m_objViewer.m_txtDoc.Focus();
                return;
            }
            if (objlsv.SelectedItems[0].Tag == null)
            {
                m_objViewer.m_txtDoc.Focus();
                return;
            }

            switch (objlsv.Tag.ToString())
            {
                case "m_txtPatType":
                    // Fees are recomputed only when a register type is already chosen; if the
                    // register type is picked first, pricing happens on this step, otherwise in
                    // the register-type case below.
                    clsRegister.m_strPayType = (clsPatientType_VO)objlsv.SelectedItems[0].Tag;
                    m_objViewer.m_txtPatType.Tag = clsRegister.m_strPayType.m_strPayTypeID;
                    m_objViewer.m_txtPatType.Text = clsRegister.m_strPayType.m_strPayTypeName;
                    if (!string.IsNullOrEmpty(clsRegister.m_strRegisterType.m_strRegisterTypeID))
                    {
                        m_GetCurPay();
                    }
                    if (objPatientvo == null) objPatientvo = new clsPatient_VO();
                    // The pay-type flag sets the card-id label, style, focus and the int stored in
                    // m_txtCardID.Tag, which m_lngNewPatient unboxes with (int), so it must stay a
                    // boxed int. Flag 0 locks the box and moves on to the age year; flags 1 to 5
                    // unlock it for typing; any other flag leaves the box as it was.
                    if (clsRegister.m_strPayType.m_strPayTypeID != null || clsRegister.m_strPayType.m_strPayTypeID != "")
                    {
                        int PatTypeFlag;
                        clsDomain.m_lngGetPatTypeFLAG(clsRegister.m_strPayType.m_strPayTypeID, out PatTypeFlag);
                        switch (PatTypeFlag)
                        {
                            case 0:
                                {
                                    m_objViewer.label21.Text = "普通";
                                    m_mthSetCarIDReadOnly();
                                    m_objViewer.m_txtCardID.Tag = 0;
                                    m_objViewer.txtYear.Focus();
                                }; break;
                            case 1:
                                {
                                    m_objViewer.label21.Text = "公费号";
                                    m_mthSetCardWritable();
                                    m_objViewer.m_txtCardID.Tag = 1;
                                    m_objViewer.m_txtCardID.Focus();
                                }; break;
                            case 2:
                                {
                                    m_objViewer.label21.Text = "医保号";
                                    m_mthSetCardWritable();
                                    m_objViewer.m_txtCardID.Tag = 2;
                                    m_objViewer.m_txtCardID.Focus();
                                }; break;
                            case 3:
                                {
                                    m_objViewer.label21.Text = "特困号";
                                    m_mthSetCardWritable();
                                    m_objViewer.m_txtCardID.Tag = 3;
                                    m_objViewer.m_txtCardID.Focus();
                                }; break;
                            case 4:
                                {
                                    m_objViewer.label21.Text = "离休号";
                                    m_mthSetCardWritable();
                                    m_objViewer.m_txtCardID.Tag = 4;
                                    m_objViewer.m_txtCardID.Focus();
                                }; break;
                            case 5:
                                {
                                    m_objViewer.label21.Text = "医疗证号";
                                    m_mthSetCardWritable();
                                    m_objViewer.m_txtCardID.Tag = 5;
                                    m_objViewer.m_txtCardID.Focus();
                                }; break;
                        }
                    }
                    break;
                case "m_txtRegType":
                    // The Tag's value object replaces clsRegister's register type, so
                    // m_intExpertDept and m_decRegPay below come from the list data.
                    clsRegister.m_strRegisterType = (clsRegisterType_VO)objlsv.SelectedItems[0].Tag;
                    m_objViewer.m_txtRegType.Tag = clsRegister.m_strRegisterType.m_strRegisterTypeID;
                    m_objViewer.m_txtRegType.Text = clsRegister.m_strRegisterType.m_strRegisterTypeName;
                    // Prices only once a patient type is known, mirroring the patient-type case.
                    if (!string.IsNullOrEmpty(clsRegister.m_strPayType.m_strPayTypeID))
                    {
                        m_GetCurPay();
                    }

                    // An expert-department type drops the doctor, disables the doctor box and
                    // opens the expert department box; otherwise the expert box is hidden and
                    // cleared, m_decRegPay 1 drops the doctor, and any other value enables the
                    // doctor box for input.
                    if (clsRegister.m_strRegisterType.m_intExpertDept == 1)
                    {
                        m_objViewer.m_txtDoc.Enabled = false;
                        clsRegister.m_objDiagDoctor = new clsEmployeeVO();
                        m_objViewer.m_txtDoc.Text = "";
                        m_objViewer.m_txtDoc.Tag = null;
                        m_objViewer.lblExpertDept.Visible = true;
                        m_objViewer.txtExpertDept.Visible = true;
                        m_objViewer.txtExpertDept.Focus();
                    }
                    else
                    {
                        m_objViewer.lblExpertDept.Visible = false;
                        m_objViewer.txtExpertDept.Visible = false;
                        m_objViewer.txtExpertDept.Clear();
                        if (clsRegister.m_strRegisterType.m_decRegPay == 1)
                        {
                            m_objViewer.m_txtDoc.Enabled = false;
                            clsRegister.m_objDiagDoctor = new clsEmployeeVO();
                            m_objViewer.m_txtDoc.Text = "";
                            m_objViewer.m_txtDoc.Tag = null;
                            m_objViewer.m_txtAmount.Focus();
                        }
                        else
                        {
                            m_objViewer.m_txtDoc.Enabled = true;
                            m_objViewer.m_txtDoc.Focus();
                        }
                    }
                    break;
                case "m_txtDept":
                    // The department object from FillDept replaces the chosen department, and its
                    // address becomes the room label printed on the slip.
                    clsRegister.m_objDiagDept = (clsDepartmentVO)objlsv.SelectedItems[0].Tag;
                    m_objViewer.m_txtDept.Tag = clsRegister.m_objDiagDept.strDeptID;
                    m_objViewer.m_txtDept.Text = clsRegister.m_objDiagDept.strDeptName;
                    m_objViewer.m_lbRoom.Text = clsRegister.m_objDiagDept.strAddress;
                    m_objViewer.m_txtRegType.Focus();

                    // A department name containing the emergency text only puts the emergency
                    // label into the register-type box; clsRegister's register type id is not
                    // changed, so the save check still needs a real register-type pick.
                    if (m_objViewer.m_txtDept.Text != string.Empty)
                    {
                        if (m_objViewer.m_txtDept.Text.Trim().Contains("急诊" as String))
                        {
                            m_objViewer.m_txtRegType.Text = "急诊号";
                        }
                    }
                    break;
                case "m_txtDoc":
                    // Focus jumps to Save only when FilltxtByDoc accepts the doctor; after a
                    // declined limit prompt focus stays where it is.
                    if (FilltxtByDoc(objlsv))
                        m_objViewer.m_btnSave.Focus();
                    break;
                case "txtExpertDept":
                    // Expert department rows carry a DataRow in their Tag; its name and id are
                    // read by column name, and m_lngAddRegister later sends that Tag as
                    // ExpertDeptID.
                    if (objlsv.SelectedItems.Count > 0)
                    {
                        m_objViewer.txtExpertDept.Text = ((System.Data.DataRow)objlsv.SelectedItems[0].Tag)["deptname_vchr"].ToString();
                        m_objViewer.txtExpertDept.Tag = ((System.Data.DataRow)objlsv.SelectedItems[0].Tag)["deptid_chr"].ToString();
                    }
                    m_objViewer.m_txtAmount.Focus();                    
                    break;
            }
        }

        private bool FilltxtByDoc(ListView objlsv)
        {
            // Stores the picked doctor in clsRegister, asks for confirmation when the doctor's
            // status is 0, and fills department data from the doctor when none is chosen yet.
            // Returns false when there is no Tag or the user declines.
            if (objlsv.SelectedItems[0].Tag == null)
                return false;
            clsOPDoctorPlan_VO objplan = new clsOPDoctorPlan_VO();

            clsRegister.m_objDiagDoctor = ((clsEmployeeVO)objlsv.SelectedItems[0].Tag);

            int q = clsRegister.m_objDiagDoctor.intStatus;
            if (q == 0)
            {
                if (MessageBox.Show("该医生已达到限号，继续挂号吗?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return false;
            }

            m_objViewer.m_txtDoc.Text = clsRegister.m_objDiagDoctor.strName;
            // With no department chosen, the department id, name and room come from the doctor
            // object's strContactZip, strContactRelation and strContactAddress fields, and the
            // period is set from the current hour in clsRegister only; the period combo is left as
            // it is.
            if (string.IsNullOrEmpty(clsRegister.m_objDiagDept.strDeptID))
            {
                clsRegister.m_objDiagDept.strDeptID = clsRegister.m_objDiagDoctor.strContactZip;
                m_objViewer.m_txtDept.Text = clsRegister.m_objDiagDoctor.strContactRelation;
                m_objViewer.m_lbRoom.Text = clsRegister.m_objDiagDoctor.strContactAddress;
                int iSegCurr = m_GetSerPerio();
                switch (iSegCurr)
                {
                    case 0:
                        clsRegister.m_strPiod = "上午";
                        break;
                    case 1:
                        clsRegister.m_strPiod = "下午";
                        break;
                    case 2:
                        clsRegister.m_strPiod = "晚上";
                        break;
                }
            }
            // Fees are priced here only while the fee list is still empty, so an existing,
            // possibly edited, fee list is kept.
            if (m_objViewer.m_lsvRegDetail.Items.Count == 0)
            {
                m_GetCurPay();
            }
            return true;
        }

        /// <summary>
        /// 变化病人类型、个体化分类料、科室、排班等录入框时,并结合挂号、加号等情况完成相关操作
        /// </summary>
        public void m_txtChange()
        {
            // With no focused control there is nothing to match against, so it returns at once.
            if (m_objViewer.ActiveControl == null) return;

            // Typing in either fee box keeps clsRegister and the amount box in step: registration
            // 5 and diagnosis 10 give an amount of 15; when both are zero the amount box is
            // cleared instead of showing 0.
            if (m_objViewer.ActiveControl.Name == "m_txtRegFee" || m_objViewer.ActiveControl.Name == "m_txtDiagFee")
            {
                decimal reg = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtRegFee.Text);
                decimal diag = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtDiagFee.Text);
                decimal total = reg + diag;
                clsRegister.m_decRegisterPay = reg;
                clsRegister.m_decDiagPay = diag;  //将得到的诊疗费用放到挂号对象中
                if (total != 0) m_objViewer.m_txtAmount.Text = total.ToString();
                else m_objViewer.m_txtAmount.Clear();
            }
            switch (m_objViewer.ActiveControl.Name)
            {
                // Typing in a lookup box moves the selection in its list through m_FindLvw; an
                // empty box leaves the list as it is.
                case "m_txtPatType":
                    if (m_objViewer.ActiveControl.Text != "")
                    {
                        m_FindLvw(m_objViewer.m_txtPatType.Text, m_objViewer.m_lsvAllpay);
                    }
                    break;
                case "m_txtRegType":
                    if (m_objViewer.ActiveControl.Text != "")
                    {
                        m_FindLvw(m_objViewer.m_txtRegType.Text, m_objViewer.m_lsvAllregtype);
                    }
                    break;
                case "m_txtDept":
                    if (m_objViewer.ActiveControl.Text != "")
                    {
                        m_FindLvw(m_objViewer.m_txtDept.Text, m_objViewer.m_lsvAlldept);
                    }
                    // The schedule reload uses the department Tag from the last pick, not the
                    // typed text. With no pick yet, Convert.ToString(null) gives an empty string
                    // and m_mthGetPlanByDepID clears the schedule rows and returns. The register
                    // type and doctor boxes are cleared afterwards in either case.
                    m_mthGetPlanByDepID(Convert.ToString(m_objViewer.m_txtDept.Tag));
                    m_objViewer.m_txtRegType.Clear();
                    m_objViewer.m_txtDoc.Clear();
                    break;
                case "txtExpertDept":
                    if (m_objViewer.ActiveControl.Text != "")
                    {
                        m_FindLvw(m_objViewer.txtExpertDept.Text, m_objViewer.m_lsvExpertDept);
                    }
                    break;
                case "m_txtDoc":
                    if (m_objViewer.ActiveControl.Text != "")
                    {
                        // Same search as m_FindLvw: text that clsOpdPublic.m_blnIsNumber accepts
                        // searches column 0, other text searches the pinyin column 2 when the list
                        // has more than two columns, else column 1. Here a hit at index 0 is
                        // selected, and a negative index leaves nothing selected.
                        string strLetter = m_objViewer.m_txtDoc.Text;
                        ListView objlsv = m_objViewer.m_lsvAlldoc;
                        if (objlsv.Items.Count == 0) return;
                        int iIndexs = 0;
                        if (clsOpdPublic.m_blnIsNumber(strLetter))
                            iIndexs = clsOpdPublic.FindItemByValues(objlsv, 0, strLetter);
                        else
                            if (objlsv.Columns.Count > 2)
                                iIndexs = clsOpdPublic.FindItemByValues(objlsv, 2, strLetter);
                            else
                                iIndexs = clsOpdPublic.FindItemByValues(objlsv, 1, strLetter);

                        for (int i = 0; i < objlsv.Items.Count; i++)
                        {
                            objlsv.Items[i].Selected = false;
                        }
                        if (iIndexs >= 0)
                        {
                            objlsv.Items[iIndexs].Selected = true;
                            objlsv.Items[iIndexs].EnsureVisible();
                        }
                    }
                    else
                    {
                        // An emptied doctor box clears the doctor id, so the save treats the
                        // registration as having no doctor.
                        clsRegister.m_objDiagDoctor.strEmpID = "";
                    }
                    break;
                case "m_lsvAlldept":
                    m_mthGetPlanByDepID(m_objViewer.m_txtDept.Tag.ToString());
                    m_objViewer.m_txtRegType.Clear();
                    m_objViewer.m_txtDoc.Clear();
                    break;
            }
        }

        /// <summary>
        /// 显示页面列表
        /// </summary>
        /// <param name="sender"></param>
        public void m_ShowDept(object sender)
        {
            // Opens the shared picker panel under the box that raised the event. The doctor id,
            // number and name in clsRegister are cleared first for every box, so a doctor has to
            // be picked again after any picker opens.
            m_objViewer.m_txtDoc.Tag = "";
            clsRegister.m_objDiagDoctor.strName = "";
            clsRegister.m_objDiagDoctor.strEmpID = "";
            clsRegister.m_objDiagDoctor.strEmpNO = "";
            // Patient type sits in groupBox1 and the other boxes in groupBox2, so the panel adds
            // that group's offset: a box at Left 100, Top 30, Height 21 inside a group at Left 10,
            // Top 20 puts the panel at Left 110, Top 71, just under the box.
            if (((TextBox)sender).Name == "m_txtPatType")
            {
                m_objViewer.m_pnlAllPlan.Left = ((TextBox)sender).Left + m_objViewer.groupBox1.Left;
                m_objViewer.m_pnlAllPlan.Top = m_objViewer.groupBox1.Top + ((TextBox)sender).Top + ((TextBox)sender).Height;
            }
            else
            {
                m_objViewer.m_pnlAllPlan.Left = ((TextBox)sender).Left + m_objViewer.groupBox2.Left;
                m_objViewer.m_pnlAllPlan.Top = m_objViewer.groupBox2.Top + ((TextBox)sender).Top + ((TextBox)sender).Height;
            }
            // The panel is moved into panel1, tagged with the box name and brought to the front so
            // it covers the neighbouring controls.
            m_objViewer.m_pnlAllPlan.Visible = true;
            m_objViewer.panel1.Controls.Add(m_objViewer.m_pnlAllPlan);
            m_objViewer.m_pnlAllPlan.Tag = ((TextBox)sender).Name;
            m_objViewer.m_pnlAllPlan.BringToFront();
        }

        //聚焦
        public void m_txtFocus(ListView objlsv)
        {
            try
            {
                // Returns focus to the box named in the list's Tag. A null Tag throws in ToString
                // and the catch sends focus to the doctor box; a name not listed here, such as the
                // expert department box, moves no focus.
                switch (objlsv.Tag.ToString())
                {
                    case "m_txtPatType":
                        m_objViewer.m_txtPatType.Focus();
                        break;
                    case "m_txtRegType":
                        m_objViewer.m_txtRegType.Focus();
                        break;
                    case "m_txtDept":
                        m_objViewer.m_txtDept.Focus();
                        break;
                    case "m_txtDoc":
                        m_objViewer.m_txtDoc.Focus();
                        break;
                }
            }
            catch
            {
                m_objViewer.m_txtDoc.Focus();
            }
        }

        //查找显示
        public void m_FindLvw(string strValues, ListView objlsv)
        {
            // Empty lists are left alone. After every selection is cleared, a found index above 0
            // is selected and scrolled into view, while a hit at index 0 and a failed search both
            // end with the first item selected.
            if (objlsv.Items.Count == 0) return;
            int iIndexs = 0;
            if (clsOpdPublic.m_blnIsNumber(strValues)) iIndexs = clsOpdPublic.FindItemByValues(objlsv, 0, strValues);
            else
                if (objlsv.Columns.Count > 2) iIndexs = clsOpdPublic.FindItemByValues(objlsv, 2, strValues);
                else iIndexs = clsOpdPublic.FindItemByValues(objlsv, 1, strValues);

            for (int i = 0; i < objlsv.Items.Count; i++)
            {
                objlsv.Items[i].Selected = false;
            }

            if (iIndexs > 0)
            {
                objlsv.Items[iIndexs].Selected = true;
                objlsv.Items[iIndexs].EnsureVisible();
            }
            else objlsv.Items[0].Selected = true;
        }
        #endregion

        #region 费用方法
        /// <summary>
        /// 计算费用情况  取挂号的费用明细
        /// </summary>
        public void m_GetCurPay()
        {
            // Rebuilds the fee list from the cached rules for the current patient-type and
            // register-type Tags and recomputes all totals. Any exception, such as a null cache
            // before m_GetPay or a null Tag, is swallowed and leaves whatever rows were added so
            // far.
            m_objViewer.m_lsvRegDetail.Items.Clear();
            decimal decRegFee; decRegFee = 0;

            try
            {
                for (int i = 0; i < m_clsRegisterPayVO.Length; i++)
                {
                    // A rule applies only when both trimmed ids match; with no match the list
                    // stays empty and m_lngAddRegister refuses to save.
                    if (m_clsRegisterPayVO[i].m_strPAYTYPEID_CHR.Trim() == m_objViewer.m_txtPatType.Tag.ToString().Trim() &&
                        m_clsRegisterPayVO[i].m_strREGISTERTYPEID_CHR.Trim() == m_objViewer.m_txtRegType.Tag.ToString().Trim())
                    {
                        ListViewItem lsv1Item = new ListViewItem();
                        // Row layout read elsewhere by index: 0 a placeholder "0", 1 charge id, 2
                        // charge name, 3 amount, 4 discount as percent text, 5 memo. A memo
                        // containing the not-editable text makes m_intModifyPrice and
                        // m_getCurPrice treat the row as fixed.
                        lsv1Item.Text = "0";
                        lsv1Item.SubItems.Add(m_clsRegisterPayVO[i].m_strCHARGEID_CHR);
                        lsv1Item.SubItems.Add(m_clsRegisterPayVO[i].m_strCHARGENAME_CHR);
                        lsv1Item.SubItems.Add(Convert.ToString(m_clsRegisterPayVO[i].m_dblPAYMENT_MNY));
                        //添加折扣系数
                        float DisCount = m_clsRegisterPayVO[i].m_fltDISCOUNT_DEC * 100;
                        string strDisCount = DisCount.ToString().Trim() + "%";
                        lsv1Item.SubItems.Add(strDisCount);
                        lsv1Item.SubItems.Add(Convert.ToString(m_clsRegisterPayVO[i].m_strMEMO_VCHR));
                        lsv1Item.Tag = m_clsRegisterPayVO[i];
                        m_objViewer.m_lsvRegDetail.Items.Add(lsv1Item);
                        // Running total of amount times fraction, e.g. 10 × 0.8 = 8; it is only a
                        // first value, since m_FigureUpPay rewrites the fee box from the rows.
                        decRegFee += decimal.Parse(m_clsRegisterPayVO[i].m_dblPAYMENT_MNY.ToString()) *
                            decimal.Parse(m_clsRegisterPayVO[i].m_fltDISCOUNT_DEC.ToString());
                    }
                }

                // When their boxes are checked, these zero the first card-cost and magnetic-card
                // fee rows before the totals are recomputed.
                m_MoveCardPay("m_chkNeedNotfalill");
                m_MoveCardPay("m_chkNeedNotCard");
            }
            catch
            {
            }

            // The register type box is reset to clsRegister's type name, replacing any text typed
            // into it.
            m_objViewer.m_txtRegType.Text = clsRegister.m_strRegisterType.m_strRegisterTypeName;

            // This value is overwritten at once by m_FigureUpPay, which sums the rows after the
            // zeroing done by m_MoveCardPay.
            m_objViewer.m_txtRegFee.Text = decRegFee.ToString();
            m_FigureUpPay();
        }

        /// <summary>
        /// 重新计算总费用
        /// </summary>
        public void m_FigureUpPay()
        {
            // Adds amount × percent / 100 over all fee rows and writes it as the registration fee:
            // rows (10, "80%") and (5, "100%") give 8 + 5 = 13. The % sign is optional, so rows
            // edited by m_intModifyPrice, which store a bare number, add the same way. Text that
            // is not a number throws out of this method.
            double dblPay = 0;
            for (int i = 0; i < m_objViewer.m_lsvRegDetail.Items.Count; i++)
            {
                double dbDissCount = Convert.ToDouble(m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text.Replace("%", "")) / 100;
                dblPay += Convert.ToDouble(m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text.Trim()) * dbDissCount;
            }
            m_objViewer.m_txtRegFee.Text = dblPay.ToString();
            m_Calculate();
        }
        /// <summary>
        /// 诊疗费的加减计算
        /// </summary>
        public void m_Calculate()
        {
            // Derives the diagnosis fee as amount minus registration fee, so amount 20 and fee 13
            // give 7, and blanks it when either box is blank.
            if (m_objViewer.m_txtAmount.Text.Trim() == "" || m_objViewer.m_txtRegFee.Text.Trim() == "")
            {
                m_objViewer.m_txtDiagFee.Text = "";
            }
            else
            {
                // An amount starting with "." becomes "0." with the caret at the end so typing
                // continues after the zero.
                if (m_objViewer.m_txtAmount.Text.IndexOf(".") == 0)
                {
                    m_objViewer.m_txtAmount.Text = "0.";
                    m_objViewer.m_txtAmount.SelectionStart = m_objViewer.m_txtAmount.Text.Length;
                }
                m_objViewer.m_txtDiagFee.Text = Convert.ToString(
                    clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtAmount.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtRegFee.Text));
            }
        }
        #endregion

        #region 填充 病人详细信息
        /// <summary>
        /// 填充病人信息
        /// </summary>
        /// <param name="clsPatientvo"></param>
        /// <returns></returns>
        public bool m_lngNewPatient(out  clsPatient_VO clsPatientvo)
        {
            // Builds a new patient from the form; the card-id box Tag must hold a boxed int or the
            // (int) cast throws. Returns false, with the object only partly filled, when no age or
            // birth date is entered.
            clsPatientvo = new clsPatient_VO();
            clsPatientvo.m_strPatientCardID = m_objViewer.m_txtCard.Text;
            clsPatientvo.m_strNAME_VCHR = m_objViewer.m_txtName.Text;
            clsPatientvo.m_strLASTNAME_VCHR = m_objViewer.m_txtName.Text;
            clsPatientvo.m_strSEX_CHR = m_objViewer.m_cboSex.Text;
            clsPatientvo.m_strHOMEADDRESS_VCHR = m_objViewer.txtAddress.Text.Trim();
            clsPatientvo.m_intERNALFLAG_INT = (int)m_objViewer.m_txtCardID.Tag;
            DateTime dtCurrentTime = clsOpdPublic.m_dtGetCurrentTime();
            clsPatientvo.m_strFIRSTDATE_DAT = clsPatientvo.m_strMODIFY_DAT = dtCurrentTime.ToShortDateString();

            // The card-id text goes to the field for the flag: 1 to the government card, 2, 4 and
            // 5 to the insurance id, 3 to the hardship field; flag 0 stores no number.
            if (clsPatientvo.m_intERNALFLAG_INT == 1)
            {
                clsPatientvo.m_strGOVCARD_CHR = m_objViewer.m_txtCardID.Text.Trim();
            }

            if (clsPatientvo.m_intERNALFLAG_INT == 2)
            {
                clsPatientvo.m_strINSURANCEID_VCHR = m_objViewer.m_txtCardID.Text.Trim();
            }
            
            if (clsPatientvo.m_intERNALFLAG_INT == 5)
            {
                clsPatientvo.m_strINSURANCEID_VCHR = m_objViewer.m_txtCardID.Text.Trim();
            }

            if (clsPatientvo.m_intERNALFLAG_INT == 3)
            {
                clsPatientvo.m_strDIFFICULTY_VCHR = m_objViewer.m_txtCardID.Text.Trim();
            }

            if (clsPatientvo.m_intERNALFLAG_INT == 4)
            {
                clsPatientvo.m_strINSURANCEID_VCHR = m_objViewer.m_txtCardID.Text.Trim();
            }
            // Pay type id comes from the box Tag as a string; a Tag of another type would make
            // this cast throw.
            clsPatientvo.m_strPAYTYPEID_CHR = (string)m_objViewer.m_txtPatType.Tag;
            #region 生日时间
            string Year = m_objViewer.txtYear.Text.Trim();
            string Month = m_objViewer.txtMonth.Text.Trim();
            string Day = m_objViewer.txtDay.Text.Trim();
            string strDate = m_objViewer.txtDate.Text.Trim();
            // The date box counts only for this emptiness check; the birth date below is computed
            // from the year, month and day boxes alone.
            if (Year == string.Empty && Month == string.Empty && Day == string.Empty && strDate == string.Empty)
            {
                MessageBox.Show("请输入年龄！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_objViewer.txtYear.Focus();
                return false;
            }
            // Counts back from today. With the current month 3 and boxes Year "30", Month "5": y
            // drops by 30, m becomes 3 − 5 = −2, which borrows a year, so y drops by 31 in all and
            // m = 10. When a year is given, the day box is ignored here.
            int y, m, d;
            y = dtCurrentTime.Year;
            m = dtCurrentTime.Month;
            d = dtCurrentTime.Day;

            if (Year != string.Empty)
            {
                y -= int.Parse(Year);
                if (Month != string.Empty)
                {
                    m -= int.Parse(Month);
                    if (m <= 0)
                    {
                        y--;
                        m += 12;
                    }
                }
            }
            else
            {
                if (Month != string.Empty)
                {
                    m -= int.Parse(Month);
                    if (m <= 0)
                    {
                        y--;
                        m += 12;
                    }
                    // Days borrow a 30-day month: on day 10 with Day "15", d = −5, so m drops by
                    // one and d becomes 25; if m reaches 0 it wraps to 12 of the previous year.
                    if (Day != string.Empty)
                    {
                        d -= int.Parse(Day);
                        if (d <= 0)
                        {
                            m--;
                            d += 30;
                            if (m == 0)
                            {
                                y--;
                                m = 12;
                            }
                        }
                    }
                }
                else
                {
                    if (Day != string.Empty)
                    {
                        d -= int.Parse(Day);
                        if (d <= 0)
                        {
                            m--;
                            d += 30;
                            if (m == 0)
                            {
                                y--;
                                m = 12;
                            }
                        }
                    }
                }
            }
            // The y-m-d text is tried as a date; a day that does not exist in that month, such as
            // 31 in a 30-day month, is retried as 30, and if that fails too, as in February, the
            // 28th is kept without another parse.
            string strDate1 = y.ToString() + "-" + m.ToString() + "-" + d.ToString();
            try
            {
                dtCurrentTime = DateTime.Parse(strDate1);
            }
            catch
            {
                strDate1 = y.ToString() + "-" + m.ToString() + "-30";
                try
                {
                    dtCurrentTime = DateTime.Parse(strDate1);
                }
                catch
                {
                    strDate1 = y.ToString() + "-" + m.ToString() + "-28";
                }
            }
            // Stored as the y-m-d text itself, not as a formatted DateTime.
            clsPatientvo.m_strBIRTH_DAT = clsPatientvo.m_strBIRTH_DAT = strDate1;
            #endregion

            return true;
        }

        /// <summary>
        /// 通过卡号查找此人
        /// </summary>
        public void m_FindPat(out string DepName, out string doctorName, out int registerTime)
        {
            // Looks up the patient for the card number and fills the form, or switches to
            // new-patient mode. The out values start as null and 0 and are set only by the card
            // lookup.
            isNewAdd = 0;
            DepName = null;
            doctorName = null;
            registerTime = 0;
            // An empty card box means a new patient without any lookup.
            if (m_objViewer.m_txtCard.Text == "")
            {
                isNewAdd = 1;
                m_NewOrModefy = 1;
            }
            else
            {
                long lngRes = 0;
                DataTable objDataTable = null;
                clsPatient_VO clsPatientVO = new clsPatient_VO();

                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == (enmHjalriria)13)
                {
                    // Under this hjalriria setting, input longer than 14 characters is treated as a
                    // bank card. It is cut to its first 19 characters, and the linked patient card
                    // id replaces the text before the normal lookup below.
                    if (m_objViewer.m_txtCard.Text.ToString().Trim().Length > 14)
                    {
                        if (m_objViewer.m_txtCard.Text.ToString().Trim().Length > 19)
                        {
                            m_objViewer.m_txtCard.Text = m_objViewer.m_txtCard.Text.ToString().Trim().Substring(0,19);
                        }

                        //读卡  读取病人信息
                        lngRes = clsDomain.m_lngGetPatientCardID(m_objViewer.m_txtCard.Text.ToString().Trim(), out objDataTable);
                        // When the bank-card lookup fails the method returns before the normal
                        // lookup, leaving the form as it was; a successful call with no rows keeps
                        // the typed text and looks it up as it stands.
                        if (lngRes > 0)
                        {
                            if (objDataTable.Rows.Count > 0)
                            {
                                m_objViewer.m_txtCard.Text = objDataTable.Rows[0][0].ToString();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("对不起,找不到病人信息!\n请检查该银行卡输入的是否正确，或该银行卡没有绑定诊疗科!", "示例门诊", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            return;
                        }
                    }
                }


                // Looks the patient up by card for today's date; the department, doctor and count
                // out values go straight back to the caller.
                lngRes = clsDomain.m_lngGetPatByCard(m_objViewer.m_txtCard.Text, out clsPatientVO, DateTime.Now.ToShortDateString(), out DepName, out doctorName, out registerTime);
                // The field takes whatever the lookup returned, found or not.
                objPatientvo = clsPatientVO;
                // A patient counts as found only with a non-empty birth date; a record without one
                // goes down the not-found path.
                if (lngRes > 0 && !string.IsNullOrEmpty(clsPatientVO.m_strBIRTH_DAT))
                {
                    m_objViewer.m_txtName.Text = clsPatientVO.m_strNAME_VCHR;
                    m_objViewer.txtAddress.Text = clsPatientVO.m_strHOMEADDRESS_VCHR;
                    if (!string.IsNullOrEmpty(clsPatientVO.m_strBIRTH_DAT))
                    {
                        // Age boxes are derived from the stored birth date, and the date box shows
                        // it as yyyy-MM-dd HH:mm.
                        m_mthGetAgeSub(clsPatientVO.m_strBIRTH_DAT);
                        m_objViewer.txtDate.Text = System.Convert.ToDateTime(clsPatientVO.m_strBIRTH_DAT).ToString("yyyy-MM-dd HH:mm"); 
                    }
                    else
                    {
                        m_objViewer.txtYear.Text = string.Empty;
                        m_objViewer.txtMonth.Text = string.Empty;
                        m_objViewer.txtDay.Text = string.Empty;
                    }
                    clsRegister.m_strPayType = clsPatientVO.objPatType;//--支路
                    m_objViewer.m_txtPatType.Text = clsPatientVO.objPatType.m_strPayTypeName; //--支路
                    // The card-id label, text and Tag follow the stored patient flag, using the
                    // same Tag numbers as m_lvwItemClick's pay-type flags; only the retiree case
                    // leaves the box writable, and an unlisted flag leaves the box as it was.
                    switch (clsPatientVO.m_intERNALFLAG_INT)
                    {
                        case (int)enumPatientType.常规:
                            {
                                m_objViewer.label21.Text = "普通";
                                m_objViewer.m_txtCardID.Text = "";
                                m_objViewer.m_txtCardID.Tag = 0;
                                m_mthSetCarIDReadOnly();
                                break;
                            }
                        case (int)enumPatientType.公费:
                            {
                                m_objViewer.label21.Text = "公费号";
                                m_objViewer.m_txtCardID.Text = clsPatientVO.m_strGOVCARD_CHR;
                                m_objViewer.m_txtCardID.Tag = 1;
                                m_mthSetCarIDReadOnly();
                                break;
                            }
                        case (int)enumPatientType.医保:
                            {
                                m_objViewer.label21.Text = "医保号";
                                m_objViewer.m_txtCardID.Text = clsPatientVO.m_strINSURANCEID_VCHR;
                                m_objViewer.m_txtCardID.Tag = 2;
                                m_mthSetCarIDReadOnly();
                                break;
                            }
                        case (int)enumPatientType.医疗证:
                            {
                                m_objViewer.label21.Text = "医疗证号";
                                m_objViewer.m_txtCardID.Text = clsPatientVO.m_strINSURANCEID_VCHR;
                                m_objViewer.m_txtCardID.Tag = 5;
                                m_mthSetCarIDReadOnly();
                                break;
                            }
                        case (int)enumPatientType.困难:
                            {
                                m_objViewer.label21.Text = "特困号";
                                m_objViewer.m_txtCardID.Text = clsPatientVO.m_strDIFFICULTY_VCHR;
                                m_objViewer.m_txtCardID.Tag = 3;
                                m_mthSetCarIDReadOnly();
                                break;
                            }
                        case (int)enumPatientType.离休:
                            {
                                m_objViewer.label21.Text = "离休号";
                                m_objViewer.m_txtCardID.Text = clsPatientVO.m_strINSURANCEID_VCHR;
                                m_objViewer.m_txtCardID.Tag = 4;
                                m_mthSetCardWritable();
                                break;
                            }
                    }
                    m_objViewer.m_txtPatType.Text = clsPatientVO.objPatType.m_strPayTypeName;
                    m_objViewer.m_txtPatType.Tag = clsPatientVO.objPatType.m_strPayTypeID;
                    m_objViewer.lblhomeaddress.Text = clsPatientVO.m_strHOMEADDRESS_VCHR;
                    // Card, patient id and visit count go into clsRegister for the save; the count
                    // also drives the visit label and the fee checkboxes below.
                    clsRegister.m_objPatientCard.m_strCardID = clsPatientVO.m_strPatientCardID;
                    clsRegister.m_strPatient = clsPatientVO.m_strPATIENTID_CHR;
                    clsRegister.strOptimes = clsPatientVO.m_strOPTIMES_INT;
                    m_objViewer.m_cboSex.Text = clsPatientVO.m_strSEX_CHR;
                    objPatientvo.m_strIDCARD_CHR = clsPatientVO.m_strIDCARD_CHR;
                    objPatientvo.m_strINSURANCEID_VCHR = clsPatientVO.m_strINSURANCEID_VCHR;                     //--支路
                    m_objViewer.m_txtDept.Focus();

                }
                else
                {
                    // Not found while the modify box is clear: new-patient mode, with the patient
                    // fields emptied and the label showing the first visit. The method returns
                    // here, so the card number is not padded.
                    if (!m_objViewer.m_cobModify.Checked)
                    {
                        System.Windows.Forms.MessageBox.Show("该卡号为新号，按确定键将自动登记病人信息。", "系统提示",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        isNewAdd = 1;
                        m_NewOrModefy = 1;
                        m_objViewer.m_txtName.Clear();
                        m_objViewer.m_txtPatType.Clear();
                        m_objViewer.m_cboSex.Text = "";
                        m_objViewer.m_dtpBirth.Value = DateTime.Now.Date;
                        m_objViewer.m_txtAge.Clear ();
                        m_objViewer.m_txtCardID.Text = "";
                        m_objViewer.m_lblOptimes.Text = "第1次挂号！";
                        m_objViewer.intAeg.Enabled = true;
                        m_objViewer.intAeg.Text = "";
                        m_objViewer.txtYear.Clear();
                        m_objViewer.txtMonth.Clear();
                        m_objViewer.txtDay.Clear();
                        m_objViewer.txtAddress.Clear();
                        return;
                    }
                    // With modify checked, a failed lookup keeps the form as it is and the padding
                    // below is skipped.
                    m_NewOrModefy = 0;

                }
                if (!m_objViewer.m_cobModify.Checked)
                {
                    try
                    {
                        // The visit label shows the stored count plus one, so "3" gives the fourth
                        // visit. A count that does not parse throws here, and the empty catch then
                        // skips the padding and checkbox steps as well.
                        m_objViewer.m_lblOptimes.Text = "第" + Convert.ToString((int.Parse(clsRegister.strOptimes) + 1)) + "次挂号！";
                        // The card number is left-padded to 10 characters and the last 10 are
                        // kept: "123" becomes "0000000123", and an 11-character number loses its
                        // first character. Under the (enmHjalriria)13 setting only numbers shorter
                        // than 11 characters are padded, so longer bank-card numbers stay whole.
                        string s2 = "0000000000" + m_objViewer.m_txtCard.Text;

                        if(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == (enmHjalriria)13)
                        {
                            if (m_objViewer.m_txtCard.Text.Length < 11)
                            {
                                m_objViewer.m_txtCard.Text = s2.Substring(s2.Length - 10);
                            }
                        }
                        else
                        {
                            m_objViewer.m_txtCard.Text = s2.Substring(s2.Length - 10);
                        }
                        
                        // Each box is first set to the opposite value, so its CheckedChanged event
                        // fires even when it already held the target value. Returning patients
                        // (count ≥ 1) end with both boxes checked, which makes the next
                        // m_GetCurPay zero the card-cost and magnetic-card fees; first visits end
                        // with both clear.
                        if (int.Parse(clsRegister.strOptimes) >= 1)
                        {
                            m_objViewer.m_chkNeedNotCard.Checked = false;
                            m_objViewer.m_chkNeedNotCard.Checked = true;
                            m_objViewer.m_chkNeedNotfalill.Checked = false;
                            m_objViewer.m_chkNeedNotfalill.Checked = true;
                        }
                        else
                        {
                            m_objViewer.m_chkNeedNotCard.Checked = true;
                            m_objViewer.m_chkNeedNotCard.Checked = false;
                            m_objViewer.m_chkNeedNotfalill.Checked = true;
                            m_objViewer.m_chkNeedNotfalill.Checked = false;
                        }
                    }
                    catch
                    { }
                }
            }
        }

        //调用病人登记子窗体
        public void m_NewCard()
        {
            // Opens the patient registration dialog with the typed card number after calling its
            // btnParticular_Click; OK reloads the patient through m_FindPat, Yes only takes the
            // new card number and tabs on, and any other result returns focus to the card box.
            frmPatient p_objPatientFrm = new frmPatient();
            p_objPatientFrm.CardNO = m_objViewer.m_txtCard.Text.Trim();//把NO号码保存到新登记窗口
            p_objPatientFrm.UserFlag = 1;
            p_objPatientFrm.btnParticular_Click(null, null); //调用窗口
            DialogResult objReturn = p_objPatientFrm.ShowDialog();//子窗口回调
            if (objReturn == DialogResult.OK)
            {
                m_objViewer.m_txtCard.Text = p_objPatientFrm.m_strCardID;
                string DepName = null;
                string doctorName = null;
                int registerTime = 0;
                m_FindPat(out DepName, out doctorName, out registerTime); //填充挂号窗体信息
            }
            else if (objReturn == DialogResult.Yes)
            {
                m_objViewer.m_txtCard.Text = p_objPatientFrm.m_strCardID;
                m_objViewer.m_txtCard.Focus();
                // A Tab is sent to the focused card box so the form moves on as if the user had
                // pressed Tab.
                SendKeys.Send("{TAB}");
            }
            else
            {
                m_objViewer.m_txtCard.Focus();//不保存退回光标
            }
        }

        /// <summary>
        /// 改变挂号时，如果修改了号别，则医生是否可以填写
        /// </summary>
        public void m_lngChengDortor()
        {
            // Looks up the doctor rule for the typed register type name: "1" also disables the
            // doctor box, while "0" and "2" only change the label and leave the box's enabled
            // state as it was. A failed lookup or empty result shows the not-found text.
            string Type;
            Type = "";
            if (m_objViewer.m_txtRegType.Text != "")
            {
                long s = clsDomain.m_lngFindType(m_objViewer.m_txtRegType.Text.Trim(), out Type);
                if (s > 0 && Type != "")
                {
                    switch (Type)
                    {
                        case "0":
                            m_objViewer.m_lblRecount.Text = "医生可填";
                            break;
                        case "1":
                            m_objViewer.m_lblRecount.Text = "不需医生";
                            m_objViewer.m_txtDoc.Enabled = false;
                            break;
                        case "2":
                            m_objViewer.m_lblRecount.Text = "医生必填";
                            break;
                        default:
                            break;
                    }
                }
                else m_objViewer.m_lblRecount.Text = "找不到此挂号类型的医生设置";
            }
        }
        #endregion

        #region 挂号录入操作
        /// <summary>
        /// 查出所有费用情况
        /// </summary>
        public void m_GetPay()
        {
            m_clsRegisterPayVO = new clsRegisterPay[0];
            // The empty array is replaced through the out argument and the result code is not
            // checked. This must run before m_GetCurPay can match any fee rule.
            long s = clsDomain.m_lngGetPay(out m_clsRegisterPayVO);
        }

        /// <summary>
        /// 获取该医生当天启用的号数
        /// </summary>
        public void m_ResetRegTimes()
        {
            // For each selected schedule row, writes the count returned by the last add into
            // column 10 and copies column 9 into optime.
            for (int i = 0; i < m_objViewer.m_lvItem.Items.Count; i++)
            {
                if (m_objViewer.m_lvItem.Items[i].Selected)
                {
                    m_objViewer.m_lvItem.Items[i].SubItems[10].Text = intRegCount;
                    optime = m_objViewer.m_lvItem.Items[i].SubItems[9].Text;
                }
            }
        }

        /// <summary>
        /// 取得挂号时间，且初使化对象，并无医生信息，需要挂号员在挂号或预约信息中完成
        /// </summary>
        private void m_mthGetdate()
        {
            // Run just before the save: the register date becomes today's short date, and the
            // appointment date and period follow the appointment box, falling back to today with
            // an empty period when it is clear.
            clsRegister.m_strRegisterDate = System.DateTime.Now.ToShortDateString();
            if (m_objViewer.m_chkPre.Checked)
            {
                clsRegister.strbespeakDate = m_objViewer.m_dtpPreTime.Value.ToShortDateString();
                clsRegister.strbespeak = m_objViewer.m_cboSeg.Text;
            }
            else
            {
                clsRegister.strbespeakDate = clsRegister.m_strRegisterDate;
                clsRegister.strbespeak = "";
            }
        }

        /// <summary>
        ///保存挂号信息
        /// </summary>
        /// <returns></returns>
        public long m_lngAddRegister()
        {
            // Saves the registration in this order: require fee rows, take the department from its
            // Tag, validate, copy form values, build the register number, prepare patient data and
            // fee lines, confirm a full doctor and a matching name, set dates, then modify or add.
            // Every refusal or failed add returns −1.
            if (m_objViewer.m_lsvRegDetail.Items.Count == 0)
            {
                clsMessageBox.Show("缺少费用明细！\r\n可能原因：该病人身份已被停用。");
                return -1;
            }
            string p_strPatientID = "";     //病人ID
            string p_strRegisterID = "";    //挂号ID，用于插入挂号费用明细用
            clsRegister.m_objDiagDept.strDeptID = (string)m_objViewer.m_txtDept.Tag;

            if (clsRegister == null) return -1;
            long s = 0;

            #region 检查数据
            // Validation stops the save before any value is copied, so a failed check leaves
            // clsRegister unchanged apart from the department id set above.
            if (!m_bolCheckValuePass()) return -1;
            #endregion

            #region 填充病人信息
            //填充病人信息
            //系统挂号时间
            if (m_objViewer.m_chkPre.Checked)
            {
                clsRegister.m_intFlag = "2";
            }
            else
            {
                registerTime = System.DateTime.Now.ToString("HH:mm");
            }
            // The period text, the invoice number as typed and the fee values are copied into
            // clsRegister; this method does not run m_mthInvoiceExpression on the invoice number.
            clsRegister.m_strPiod = m_objViewer.m_cboSeg.Text;


            //发票号码
            clsRegister.strINVNO_CHR = m_objViewer.txtCheckNO.Text.Trim();

            //挂号费
            clsRegister.m_decRegisterPay = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtRegFee.Text);
            //诊疗费
            clsRegister.m_decDiagPay = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtDiagFee.Text);

            //免挂号费
            clsRegister.m_decRegisterPay = (decimal)m_objViewer.m_paytypename.SelectedIndex;
            //专家科室
            if ((m_objViewer.txtExpertDept.Tag) == null)
            {
                // Without an expert department pick an empty ExpertDeptID is sent.
                clsRegister.ExpertDeptID = "";
            }
            else
            {
                clsRegister.ExpertDeptID = m_objViewer.txtExpertDept.Tag.ToString();
            }
            #endregion

            #region 生成排队号
            //挂号时间
            DateTime strTime;
            strTime = new DateTime();
            // When the register date is null the date box text is used instead. The number is the
            // year plus two-digit month and day, so year Y, month 3, day 7 gives Y followed by
            // 0307; a successful add later replaces it with the patient id from the domain.
            if (clsRegister.m_strRegisterDate == null)
                clsRegister.m_strRegisterDate = m_objViewer.txtDate.Text;
            strTime = Convert.ToDateTime(clsRegister.m_strRegisterDate);
            int intYear = strTime.Year;
            int intMonth = strTime.Month;
            int intDay = strTime.Day;
            clsRegister.m_strRegisterNo = intYear.ToString().Trim() + intMonth.ToString("00").Trim() + intDay.ToString("00").Trim();
            #endregion

            //病人信息
            int vintNewStatus = 0;//0--老人，1--新人
            // This local hides the objPatientvo field; only the new-patient branch copies it back
            // to the field.
            clsPatient_VO objPatientvo = new clsPatient_VO();
            string insuranceid = "";
            string m_patienttypeID = (string)m_objViewer.m_txtPatType.Tag;

            // An empty card box also counts as a new patient; vintNewStatus 1 tells the domain add
            // to create the patient.
            if (isNewAdd == 1 || m_objViewer.m_txtCard.Text == "")
            {
                vintNewStatus = 1;//新病人
                m_lngNewPatient(out objPatientvo);
                this.objPatientvo = objPatientvo;
            }
            else
            {
                // For a known patient only the card-type flag and its number are filled, as in
                // m_lngNewPatient, and the same number is passed on as insuranceid. A Tag that is
                // not an int is swallowed, leaving insuranceid empty, as flag 0 does.
                if (m_objViewer.m_txtCardID.Tag != null)
                {
                    try
                    {
                        objPatientvo.m_intERNALFLAG_INT = (int)m_objViewer.m_txtCardID.Tag;
                        if (objPatientvo.m_intERNALFLAG_INT == 1)
                        {
                            insuranceid = objPatientvo.m_strGOVCARD_CHR = m_objViewer.m_txtCardID.Text.Trim();
                        }

                        if (objPatientvo.m_intERNALFLAG_INT == 2)
                        {
                            insuranceid = objPatientvo.m_strINSURANCEID_VCHR = m_objViewer.m_txtCardID.Text.Trim();
                        }

                        if (objPatientvo.m_intERNALFLAG_INT == 5)
                        {
                            insuranceid = objPatientvo.m_strINSURANCEID_VCHR = m_objViewer.m_txtCardID.Text.Trim();
                        }

                        if (objPatientvo.m_intERNALFLAG_INT == 3)
                        {
                            insuranceid = objPatientvo.m_strDIFFICULTY_VCHR = m_objViewer.m_txtCardID.Text.Trim();
                        }

                        if (objPatientvo.m_intERNALFLAG_INT == 4)
                        {
                            insuranceid = objPatientvo.m_strINSURANCEID_VCHR = m_objViewer.m_txtCardID.Text.Trim();
                        }
                    }
                    catch { }
                }
            }
            //挂号费用明细
            clsPatientDetail_VO[] objPatientDeil = new clsPatientDetail_VO[m_objViewer.m_lsvRegDetail.Items.Count];
            // One detail line per fee row: charge id from column 1, amount from column 3, and the
            // percent text of column 4 turned back into a fraction, so "80%" becomes 0.8. Text
            // that does not parse throws out of the save.
            int icount = m_objViewer.m_lsvRegDetail.Items.Count;
            for (int i = 0; i < icount; i++)
            {
                objPatientDeil[i] = new clsPatientDetail_VO();
                objPatientDeil[i].m_strREGISTERID_CHR = m_strRegisterID;
                objPatientDeil[i].m_strCHARGEID_CHR = m_objViewer.m_lsvRegDetail.Items[i].SubItems[1].Text;
                objPatientDeil[i].m_dblPAYMENT_MNY = double.Parse(m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text);
                objPatientDeil[i].m_fltDISCOUNT_DEC = float.Parse(m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text.Replace("%", "")) / 100;
            }

            //挂号员信息
            clsRegister.m_objRegisterEmp.strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            // With a doctor chosen, each schedule row with that doctor id is checked: a positive
            // limit in column 10 that is not above the count in column 11 asks whether to go on,
            // with No as default. Limit 30 and count 30 prompt; limit 30 and count 29 do not.
            if (clsRegister.m_objDiagDoctor.strEmpID != null && clsRegister.m_objDiagDoctor.strEmpID != "")
            {
                decimal DocTimes, DocMaxTimes;
                for (int j = 0; j < m_objViewer.m_lvItem.Items.Count; j++)
                {
                    if (m_objViewer.m_lvItem.Items[j].SubItems[2].Text.Trim() == clsRegister.m_objDiagDoctor.strEmpID.Trim())
                    {
                        DocTimes = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_lvItem.Items[j].SubItems[10].Text);
                        if (DocTimes > 0)
                        {
                            DocMaxTimes = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_lvItem.Items[j].SubItems[11].Text);
                            if (DocTimes <= DocMaxTimes)
                            {
                                if (System.Windows.Forms.MessageBox.Show("所挂医生当前已经满号，是否继续挂该医生号?", "系统提示",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    m_objViewer.m_txtDoc.Focus();
                                    return -1;
                                }
                            }
                        }
                    }
                }
            }

            //增加判断身份信息
            DataTable objPatVerify = new DataTable();
            // Card and name check: when the card lookup succeeds with exactly one row whose last
            // name differs from the typed name, the save is refused and the stored name is shown.
            // No row, several rows or a failed lookup let the save go on.
            string strCardID = m_objViewer.m_txtCard.Text.Trim();
            long lsn = clsDomain.m_lngGetPatientInfoByCardID( strCardID, out objPatVerify);
            if (lsn > 0)
            {
                if (objPatVerify.Rows.Count == 1)
                {
                    if (m_objViewer.m_txtName.Text.Trim() != objPatVerify.Rows[0]["lastname_vchr"].ToString().Trim())
                    {
                        MessageBox.Show("当前挂号病人的卡号与姓名不一致，暂时不允许挂号，请检查。(数据库中姓名为：" 
                            + objPatVerify.Rows[0]["lastname_vchr"].ToString().Trim() + ")", "系统提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
            }

            //保存
            m_mthGetdate();
            // Modify path: the register date is reset to today, the registration is updated and
            // the modify box is cleared so the next save adds again; the invoice, list and receipt
            // steps of the add path are not run.
            if (m_objViewer.m_cobModify.Checked)
            {
                clsRegister.m_strRegisterDate = System.DateTime.Now.ToShortDateString();
                s = clsDomain.m_lngModifyRegister(clsRegister);
                m_strRegisterID = clsRegister.m_strRegisterID;
                s = m_lngAddRegisterDetail();
                m_objViewer.m_cobModify.Checked = false;
                return s;
            }
            else
            {
                // Besides the registration and patient, the add sends the card text, fee lines,
                // insurance id, patient type id, card-id text and the Hjalriria enum; the register
                // id, patient id, order number, count and stored card id come back through out
                // arguments.
                clsRegister.m_objPatientCard.m_strCardID = m_objViewer.m_txtCard.Text.Trim();
                clsRegister.m_strHjalririaId = m_objViewer.LoginInfo.m_strHjalririaId;
                string DatCardid;
                s = clsDomain.m_lngAddRegister(clsRegister, out p_strRegisterID, out p_strPatientID, out strOrderNo,
                   out intRegCount, objPatientvo, vintNewStatus, m_objViewer.m_txtCard.Text.Trim(), out DatCardid,
                   objPatientDeil, insuranceid, m_patienttypeID, m_objViewer.m_txtCardID.Text.Trim(), "", "", "",
                   "", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, "", 0);
                // Success needs a positive result and a register id other than "-1".
                if (s > 0 && p_strRegisterID != "-1")
                {
                    // The invoice number is stored only after a successful add: the server keeps
                    // the number used, the local XML the next one, which m_mthGetCurrentInvoiceNo
                    // gives the next registration. A failed save leaves both unchanged.
                    clsOpdInvoice objInvoice = new clsOpdInvoice();
                    objInvoice.m_blnSaveCurrInvoiceNo(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.txtCheckNO.Text.Trim(), 4);

                    LocalSetting.m_blnWriteXML(@"Main\register\EmpNo", "AnyOne", "value", objInvoice.m_strNextInvoiceNo(m_objViewer.txtCheckNO.Text.Trim()), false);//下一张发票号存到xml
                    objInvoice = null;
                    // The returned ids replace the local ones; the register number printed on the
                    // slip becomes the patient id from the domain, and the card box shows the card
                    // id the domain stored.
                    clsRegister.m_strRegisterID = m_strRegisterID = p_strRegisterID;
                    clsRegister.m_strRegisterNo = p_strPatientID;
                    m_objViewer.m_txtCard.Text = DatCardid;

                    // The follow-up steps use the values just returned: the count goes into the
                    // schedule row and the order number into the receipt.
                    m_AddListPat();
                    m_ResetRegTimes();
                    m_mthFillRecipe(objPatientDeil, strOrderNo);
                }
                else
                {
                    MessageBox.Show("挂号失败，请联系管理员！", "示例门诊", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }
                return s;
            }
        }

        //保存挂号费用明细
        public long m_lngAddRegisterDetail()
        {
            return 0;
        }

        //挂号完成，将病人加入到挂号列表
        private void m_AddListPat()
        {
            if (clsRegister.m_strRegisterID != null && clsRegister.m_strRegisterID != "")
            {
                ListViewItem LvPat = null;
                // The register number is parsed as a long, which drops leading zeros ("000123"
                // becomes "123") and throws for non-numeric text.
                LvPat = new ListViewItem(long.Parse(clsRegister.m_strRegisterNo).ToString());
                LvPat.SubItems.Add(clsRegister.m_strRegisterDate);
                LvPat.SubItems.Add(m_objViewer.m_cboSeg.Text);
                LvPat.SubItems.Add(m_objViewer.m_txtName.Text);
                LvPat.SubItems.Add(clsRegister.m_objDiagDept.strDeptName);
                LvPat.SubItems.Add(clsRegister.m_strRegisterType.m_strRegisterTypeName);
                LvPat.SubItems.Add(clsRegister.m_objDiagDoctor.strName);
                LvPat.Tag = clsRegister;
            }
        }

        //挂号成功打印单据的封装方法
        private void m_mthFillRecipe(clsPatientDetail_VO[] PatientDetail_VO, string strWaitNO)
        {
            // Builds the receipt object from clsRegister and the form. The flag string follows the
            // card label text set by the pay-type pick or the card lookup; the government card
            // field is filled for flags 1 and 5 and the insurance field for 2, while 3 and 4 carry
            // no number.
            clsRecipeVo = new clsRegisterRecipe_VO();
            clsRecipeVo.m_strPayTypeName = clsRegister.m_strPayType.m_strPayTypeName;
            switch (m_objViewer.label21.Text)
            {
                case "普通":
                    {
                        clsRecipeVo.m_intERNALFLAG_INT = "0";
                        break;
                    }
                case "公费号":
                    {
                        clsRecipeVo.m_intERNALFLAG_INT = "1";
                        clsRecipeVo.m_strGOVCARD_CHR = m_objViewer.m_txtCardID.Text;
                        break;
                    }
                case "医保号":
                    {
                        clsRecipeVo.m_intERNALFLAG_INT = "2";
                        clsRecipeVo.m_strInSurancdID = m_objViewer.m_txtCardID.Text;
                        break;
                    }
                case "特困号":
                    {
                        clsRecipeVo.m_intERNALFLAG_INT = "3";
                        break;
                    }
                case "离休号":
                    {
                        clsRecipeVo.m_intERNALFLAG_INT = "4";
                        break;
                    }
                case "医疗证号":
                    {
                        clsRecipeVo.m_intERNALFLAG_INT = "5";
                        clsRecipeVo.m_strGOVCARD_CHR = m_objViewer.m_txtCardID.Text;
                        break;
                    }
            }
            clsRecipeVo.m_strPatientName = m_objViewer.m_txtName.Text;
            clsRecipeVo.m_strSex = m_objViewer.m_cboSex.Text;
            // Age on the receipt is only the year box, "0" when blank; months and days are not
            // carried over.
            if (m_objViewer.txtYear.Text.Trim() == string.Empty)
            {
                clsRecipeVo.m_strAge = "0";
            }
            else
            {
                clsRecipeVo.m_strAge = m_objViewer.txtYear.Text.Trim();
            }
            clsRecipeVo.m_strCardid = m_objViewer.m_txtCard.Text;
            clsRecipeVo.m_strDeptName = clsRegister.m_objDiagDept.strDeptName;
            clsRecipeVo.m_strDiag = "";
            clsRecipeVo.m_strRegisterDate = clsRegister.m_strRegisterDate;
            clsRecipeVo.m_strAddress = m_objViewer.lblhomeaddress.Text;
            clsRecipeVo.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;
            clsRecipeVo.m_strEmpNO = m_objViewer.LoginInfo.m_strEmpNo;
            // Charge "001" adds into the registration fee and "002" into the diagnosis fee, each
            // at amount × discount fraction, so 10 × 0.8 adds 8; other charges are not summed.
            if (PatientDetail_VO.Length != 0)
            {
                for (int i = 0; i < PatientDetail_VO.Length; i++)
                {
                    string moneycount = Convert.ToString(PatientDetail_VO[i].m_dblPAYMENT_MNY * PatientDetail_VO[i].m_fltDISCOUNT_DEC);
                    if (PatientDetail_VO[i].m_strCHARGEID_CHR == "001")
                    {
                        clsRecipeVo.m_decRegisterPay += decimal.Parse(moneycount);
                    }
                    else
                        if (PatientDetail_VO[i].m_strCHARGEID_CHR == "002")
                        {
                            clsRecipeVo.m_decDiagPay += decimal.Parse(moneycount);
                        }
                }
            }
            clsRecipeVo.m_strWainno = strWaitNO;
        }
        #endregion

        #region 修改挂号信息
        /// <summary>
        /// 费用修改
        /// </summary>
        /// <returns></returns>
        public int m_intModifyPrice()
        {
            // Applies the change boxes to the first selected fee row and recomputes totals; a row
            // marked not editable is left unchanged. The result is that row's index, or 0 when
            // nothing is selected, the same value as for the first row.
            for (int i = 0; i < m_objViewer.m_lsvRegDetail.Items.Count; i++)
            {
                if (m_objViewer.m_lsvRegDetail.Items[i].Selected)
                {
                    if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[5].Text.IndexOf("不可修改") >= 0)
                    {
                        return i;
                    }
                    // The discount box value is stored as a bare number without %, e.g. "50",
                    // which m_FigureUpPay reads as 50%.
                    m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text = Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtChangeCharge.Text));
                    m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text = Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.m_txtChangeDisCount.Text));
                    m_FigureUpPay();
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取选择中费用的当前值
        /// </summary>
        public void m_getCurPrice()
        {
            // Loads the selected row's amount and discount into the change boxes and makes them
            // read-only for a not-editable row; with several rows selected the last one wins.
            for (int i = 0; i < m_objViewer.m_lsvRegDetail.Items.Count; i++)
            {
                if (m_objViewer.m_lsvRegDetail.Items[i].Selected)
                {
                    if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[5].Text.IndexOf("不可修改") >= 0)
                    {
                        m_objViewer.m_txtChangeCharge.ReadOnly = true;
                        m_objViewer.m_txtChangeDisCount.ReadOnly = true;
                    }
                    else
                    {
                        m_objViewer.m_txtChangeCharge.ReadOnly = false;
                        m_objViewer.m_txtChangeDisCount.ReadOnly = false;
                    }
                    m_objViewer.m_txtChangeCharge.Text = m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text;
                    m_objViewer.m_txtChangeDisCount.Text = m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text;
                }
            }
        }

        //listView上下移动
        public void m_UpDown(int index, KeyEventArgs e, object sender)
        {
            // Moves the selection with wrap-around. index is the current selected index, negative
            // for none: Down on the last item goes to the first, Up on the first goes to the last,
            // and a negative index selects the first on Down and the last on Up. With five items,
            // Down at index 4 selects 0.
            if (((ListView)sender).Items.Count > 0)
            {
                if (index == ((ListView)sender).Items.Count - 1 && e.KeyCode == Keys.Down)
                {
                    ((ListView)sender).Items[index].Selected = false;
                    ((ListView)sender).Items[0].Selected = true;
                    ((ListView)sender).Items[0].EnsureVisible();
                }
                if (index == 0 && e.KeyCode == Keys.Up)
                {
                    ((ListView)sender).Items[0].Selected = false;
                    ((ListView)sender).Items[((ListView)sender).Items.Count - 1].Selected = true;
                    ((ListView)sender).Items[((ListView)sender).Items.Count - 1].EnsureVisible();
                }
                if (index > 0 && index <= ((ListView)sender).Items.Count - 1 && e.KeyCode == Keys.Up)
                {
                    ((ListView)sender).Items[index].Selected = false;
                    ((ListView)sender).Items[index - 1].Selected = true;
                    ((ListView)sender).Items[index - 1].EnsureVisible();
                }
                if (index >= 0 && index < ((ListView)sender).Items.Count - 1 && e.KeyCode == Keys.Down)
                {
                    ((ListView)sender).Items[index].Selected = false;
                    ((ListView)sender).Items[index + 1].Selected = true;
                    ((ListView)sender).Items[index + 1].EnsureVisible();
                }
                if (index < 0 && e.KeyCode == Keys.Down)
                {
                    ((ListView)sender).Items[0].Selected = true;
                    ((ListView)sender).Items[0].EnsureVisible();
                }
                if (index < 0 && e.KeyCode == Keys.Up)
                {
                    ((ListView)sender).Items[((ListView)sender).Items.Count - 1].Selected = true;
                    ((ListView)sender).Items[((ListView)sender).Items.Count - 1].EnsureVisible();
                }
            }

        }

        /// <summary>
        /// 只工本费修改与免交修改
        /// </summary>
        /// <param name="strName"></param>
        public void m_MoveCardPay(string strName)
        {
            // A checked box selects only the rows whose charge name contains the card-cost or
            // magnetic-card text, sets both change boxes to 0 and calls m_intModifyPrice, which
            // zeroes the first selected row unless it is marked not editable. An unchecked box
            // changes nothing; the fee returns only when m_GetCurPay rebuilds the list.
            int i;
            int j;
            switch (strName)
            {
                case "m_chkNeedNotfalill":

                    if (m_objViewer.m_chkNeedNotfalill.Checked)
                    {
                        for (i = 0; i < m_objViewer.m_lsvRegDetail.Items.Count; i++)
                        {
                            if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text.IndexOf("工本费") >= 0)
                            {
                                m_objViewer.m_lsvRegDetail.Items[i].Selected = true;
                                continue;
                            }
                            m_objViewer.m_lsvRegDetail.Items[i].Selected = false;
                        }
                        m_objViewer.m_txtChangeCharge.Text = "0";
                        m_objViewer.m_txtChangeDisCount.Text = "0";
                        m_intModifyPrice();
                    }
                    break;
                case "m_chkNeedNotCard":                                //是否收取磁卡费
                    if (m_objViewer.m_chkNeedNotCard.Checked)
                    {
                        for (j = 0; j < m_objViewer.m_lsvRegDetail.Items.Count; j++)
                        {
                            if (m_objViewer.m_lsvRegDetail.Items[j].SubItems[2].Text.IndexOf("磁卡费") >= 0)
                            {
                                m_objViewer.m_lsvRegDetail.Items[j].Selected = true;
                                continue;
                            }
                            m_objViewer.m_lsvRegDetail.Items[j].Selected = false;
                        }
                        m_objViewer.m_txtChangeCharge.Text = "0";
                        m_objViewer.m_txtChangeDisCount.Text = "0";
                        m_intModifyPrice();
                    }
                    break;
            }
        }
        #endregion
        #region 打印挂号单
        /// <summary>
        /// 打印挂号单
        /// </summary>
        /// <param name="sender"></param>   委托
        public void m_PrintRegister(object sender)
        {
            // Builds a one-row table for the slip printer. Columns are addressed both by index (0
            // to 18) and by name, so the order of the Add calls must match those indexes. The
            // empty object array adds a row of default values, and the two fee decimals are then
            // preset to 0.
            DataTable p_objDatatable = new DataTable("printtemptable");//定义datatable和打印ds结构
            p_objDatatable.Columns.Add("varchar1");
            p_objDatatable.Columns.Add("patientname");
            p_objDatatable.Columns.Add("date");
            p_objDatatable.Columns.Add("orderno");
            p_objDatatable.Columns.Add("registerno");
            p_objDatatable.Columns.Add("address");
            p_objDatatable.Columns.Add("registertype");
            p_objDatatable.Columns.Add("strDiagdept");
            p_objDatatable.Columns.Add("strEmpt");
            p_objDatatable.Columns.Add("doctorName");
            p_objDatatable.Columns.Add("patienCard");
            p_objDatatable.Columns.Add("txtNO");
            p_objDatatable.Columns.Add("decimal1", typeof(decimal));
            p_objDatatable.Columns.Add("decimal2", typeof(decimal));
            p_objDatatable.Columns.Add("txtAvailTimes");
            p_objDatatable.Columns.Add("txtRepeatNo");
            p_objDatatable.Columns.Add("txtgfylzh");
            p_objDatatable.Columns.Add("txtgfgzdw");
            p_objDatatable.Columns.Add("txtHjalriria");
            p_objDatatable.Columns.Add("patsex");
            p_objDatatable.Columns.Add("location");//--支路
            p_objDatatable.Columns.Add("gfbl");//--支路
            p_objDatatable.Columns.Add("decimal3", typeof(decimal));//--支路
            p_objDatatable.Columns.Add("txtAge");
            p_objDatatable.Rows.Add(new object[] { });
            p_objDatatable.Rows[0][12] = 0;
            p_objDatatable.Rows[0][13] = 0;//初始化打印ds结构完成

            //取值插入datatable
            for (int i = 0; i < m_objViewer.m_lsvRegDetail.Items.Count; i++)
            {
                // Header fields are written only in the registration-fee branch, so a fee list
                // without such a row prints with those fields empty.
                if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text.Trim() == "挂号费")
                {
                    // Each fee amount is amount × percent / 100, so "10" with "50%" prints 5.
                    decimal reg = Convert.ToDecimal(m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text.Replace("%", "")) / 100;   //收费系数
                    p_objDatatable.Rows[0][0] = m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text;
                    p_objDatatable.Rows[0][1] = m_objViewer.m_txtName.Text;
                    // Appointments print the appointment text with date and period; walk-ins print
                    // the register date and the clock time kept in registerTime.
                    if (m_objViewer.m_chkPre.Checked)
                    {
                        p_objDatatable.Rows[0][2] = "预约" + m_objViewer.m_dtpPreTime.Value.ToShortDateString() + m_objViewer.m_cboSeg.Text;
                    }
                    else
                    {
                        p_objDatatable.Rows[0][2] = clsRegister.m_strRegisterDate + " " + registerTime;
                    }
                    p_objDatatable.Rows[0][3] = strOrderNo;
                    p_objDatatable.Rows[0][4] = clsRegister.m_strRegisterNo;
                    p_objDatatable.Rows[0][5] = m_objViewer.m_lbRoom.Text;
                    p_objDatatable.Rows[0][6] = m_objViewer.m_txtRegType.Text;
                    p_objDatatable.Rows[0][7] = m_objViewer.m_txtDept.Text;
                    p_objDatatable.Rows[0][8] = m_objViewer.LoginInfo.m_strEmpNo;
                    p_objDatatable.Rows[0][9] = m_objViewer.m_txtDoc.Text.Trim();
                    p_objDatatable.Rows[0][10] = m_objViewer.m_txtCard.Text.Trim();
                    p_objDatatable.Rows[0][11] = m_objViewer.txtCheckNO.Text.Trim();
                    p_objDatatable.Rows[0][12] = Convert.ToDecimal(m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text) * reg;
                    p_objDatatable.Rows[0][14] = AvailTimes;
                    p_objDatatable.Rows[0][15] = "";
                    p_objDatatable.Rows[0][18] = m_objViewer.HjalririaName;
                }
                else if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text.Trim() == "诊疗费")
                {
                    decimal diag = Convert.ToDecimal(m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text.Replace("%", "")) / 100;
                    p_objDatatable.Rows[0][13] = Convert.ToDecimal(m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text) * diag;
                }
                else if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text.Trim() == "工本费")         //--支路
                {
                    decimal diag = Convert.ToDecimal(m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text.Replace("%", "")) / 100;
                    p_objDatatable.Rows[0]["decimal3"] = Convert.ToDecimal(m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text) * diag;
                }
                // These steps sit inside the loop and run once per fee row with the same result
                // each time. The public-funded card number, employer and ratio are filled only
                // when the patient's pay type id is found in either of the form's pay-type id
                // lists; the ratio starts at 100 and prints as "100%" unless the domain call sets
                // another value.
                p_objDatatable.Rows[0]["txtgfylzh"] = "";
                p_objDatatable.Rows[0]["txtgfgzdw"] = "";
                p_objDatatable.Rows[0]["gfbl"] = "";
                if (objPatientvo != null && objPatientvo.objPatType != null)
                {
                    if (m_objViewer.GzGfPayTypeIDArr1.IndexOf(objPatientvo.objPatType.m_strPayTypeID) >= 0 || m_objViewer.GzGfPayTypeIDArr2.IndexOf(objPatientvo.objPatType.m_strPayTypeID) >= 0)
                    {
                        p_objDatatable.Rows[0]["txtgfylzh"] = objPatientvo.m_strGOVCARD_CHR;
                        p_objDatatable.Rows[0]["txtgfgzdw"] = objPatientvo.m_strEMPLOYER_VCHR;
                        decimal CardChargeScale = 100;
                        clsDomainControl_Register objPatient = new clsDomainControl_Register();
                        objPatient.m_lngGetPayTypeRegScale(objPatientvo.objPatType.m_strPayTypeID, ref CardChargeScale);
                        p_objDatatable.Rows[0]["gfbl"] = CardChargeScale.ToString() + "%";
                        objPatient = null;
                    }
                }
           
                p_objDatatable.Rows[0]["patsex"] = m_objViewer.m_cboSex.Text.Trim();
                p_objDatatable.Rows[0]["location"] = m_objViewer.m_lbRoom.Text.Trim();
                // Age on the slip is computed from objPatientvo's stored birth date, not from the
                // age boxes.
                p_objDatatable.Rows[0]["txtAge"] = clsCalculateAge.m_strCalAge(objPatientvo.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            //打印挂号单
            if (m_objViewer.blnIsPrintBill)
            {
                // Printing depends on the form's blnIsPrintBill; the reload and clear below run
                // either way.
                clsRegisterInvoicePrinter objRegisteInvoiceP = new clsRegisterInvoicePrinter();
                objRegisteInvoiceP.m_mthPrintOPRegBill(p_objDatatable);
                objRegisteInvoiceP = null;
            }
            // Reloads today's schedule table for all departments, shows it unfiltered, then resets
            // the form for the next patient.
            m_mthGetDoctPlanInfo(System.DateTime.Now.ToShortDateString());
            m_mthGetPlanByDepID("%");
            m_Clear(sender);
        }
        #endregion

        #region 检查数据是否合法
        /// <summary>
        /// 检查数据是否合法
        /// </summary>
        /// <returns></returns>
        public bool m_bolCheckValuePass()
        {
            // Checks in a fixed order. Name, sex, pay type, period, department, doctor and
            // register type return false at the first failure with an error mark and focus on that
            // box; birth and appointment date failures only set the result to false so later
            // checks still run. Each passed check clears its own mark.
            bool blnResult = true;
            if (m_objViewer.m_txtName.Text.Trim() == "")
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_txtName, "病人名称");
                m_objViewer.m_txtName.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_txtName, "");
            if (m_objViewer.m_cboSex.SelectedIndex < 0)
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSex, "请选择性别");
                m_objViewer.m_cboSex.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSex, "");
            if (string.IsNullOrEmpty(clsRegister.m_strPayType.m_strPayTypeID))
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_txtPatType, "病人类别");
                m_objViewer.m_txtPatType.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_txtPatType, "");
            if (m_objViewer.m_cboSeg.SelectedIndex < 0)
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSeg, "请选择时间段");
                m_objViewer.m_cboSeg.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSeg, "");
            #region 检查出生日期是否合法
            if (!bnlChekcBirth()) blnResult = false;
            #endregion
            if (string.IsNullOrEmpty(clsRegister.m_objDiagDept.strDeptID))
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_txtDept, "科室");
                m_objViewer.m_txtDept.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_txtDept, "");
            // A doctor is demanded only when the register type's m_decRegPay is 2; any other value
            // allows an empty doctor.
            if (string.IsNullOrEmpty(clsRegister.m_objDiagDoctor.strEmpID) && clsRegister.m_strRegisterType.m_decRegPay == 2)
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_txtDoc, "医生");
                m_objViewer.m_txtDoc.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_txtDoc, "");
            // Both a register type id and non-blank box text are required, so text alone, such as
            // the emergency label a department pick can set, does not satisfy it.
            if (string.IsNullOrEmpty(clsRegister.m_strRegisterType.m_strRegisterTypeID) || m_objViewer.m_txtRegType.Text.Trim() == "")
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_txtRegType, "挂号类型");
                m_objViewer.m_txtRegType.Focus();
                return false;
            }
            m_objViewer.errorProvider1.SetError(m_objViewer.m_txtRegType, "");
            #region 检查预约日期
            bool m_bln = bnlCheckDate();
            if (!m_bln) blnResult = false;
            #endregion
            // Only the date failures reach the base class's m_ephHandler; the other failures have
            // already returned.
            if (!blnResult)
            {
                m_ephHandler.m_mthShowControlsErrorProvider();
                m_ephHandler.m_mthClearControl();
            }
            return blnResult;
        }
        #endregion

        #region 处理预约日期、时间段
        /// <summary>
        /// 处理预约日期、时间段
        /// </summary>
        /// <returns></returns>
        public bool bnlCheckDate()
        {
            // Checks only when the appointment box is checked; dates are compared without time by
            // round-tripping through ToShortDateString. A past day fails, and today fails when the
            // chosen period index is below the current one: at 15:00 (index 1) morning fails and
            // evening passes. Any future day passes with any period.
            bool blnResult = true;
            if (m_objViewer.m_chkPre.Checked)
            {
                DateTime dtpPre = Convert.ToDateTime(m_objViewer.m_dtpPreTime.Value.ToShortDateString());
                DateTime date = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                if (dtpPre < date)
                {
                    m_objViewer.errorProvider1.SetError(m_objViewer.m_dtpPreTime, "不能预约当天之前的号");
                    blnResult = false;
                }
                else
                    if (date == dtpPre)
                    {
                        m_objViewer.errorProvider1.SetError(m_objViewer.m_dtpPreTime, "");
                        if (this.m_GetSerPerio() > m_objViewer.m_cboSeg.SelectedIndex)
                        {
                            m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSeg, "不能预约当前时间段之前的号");
                            blnResult = false;
                        }
                    }
                if (blnResult)
                {
                    m_objViewer.errorProvider1.SetError(m_objViewer.m_dtpPreTime, "");
                    m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSeg, "");
                }
            }
            else
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_dtpPreTime, "");
                m_objViewer.errorProvider1.SetError(m_objViewer.m_cboSeg, "");
            }
            return blnResult;
        }
        #endregion

        #region 处理出生日期和年龄的关系
        /// <summary>
        /// 处理出生日期和年龄的关系
        /// </summary>
        /// <returns></returns>
        public bool bnlChekcBirth()
        {
            // Only the birth picker is compared with the clock; m_Clear sets it to today at
            // midnight, which passes. The age boxes are not checked here.
            bool blnResult = true;
            if (m_objViewer.m_dtpBirth.Value > DateTime.Now)
            {
                m_objViewer.errorProvider1.SetError(m_objViewer.m_dtpBirth, "出生日期不能大于当前的时间");
                blnResult = false;
            }
            else
                m_objViewer.errorProvider1.SetError(m_objViewer.m_dtpBirth, "");
            return blnResult;
        }
        #endregion

        #region 对ListView中的项目进行定位
        /// <summary>
        /// 对ListView中的项目进行定位
        /// </summary>
        /// <param name="strTxtName"></param>
        /// <param name="objlsv"></param>
        public void m_AlignlvItem(string strTxtName, ListView objlsv)
        {
            // Moves the schedule-list selection to the row matching the pick in objlsv. Each case
            // first returns when the selected schedule row's compared column already equals the
            // pick; the try/catch covers an empty selection.
            switch (strTxtName)
            {
                case "m_txtDept":
                    try
                    {
                        if (m_objViewer.m_lvItem.SelectedItems[0].SubItems[1].Text == objlsv.SelectedItems[0].SubItems[0].Text)
                        { return; }
                    }
                    catch { }
                    try
                    {
                        // Department: the first row whose column 1 equals the pick's first column
                        // is selected and scrolled to, with earlier rows deselected on the way.
                        for (int i = 0; i < m_objViewer.m_lvItem.Items.Count; i++)
                        {
                            if (m_objViewer.m_lvItem.Items[i].SubItems[1].Text == objlsv.SelectedItems[0].SubItems[0].Text)
                            {
                                m_objViewer.m_lvItem.Items[i].Selected = true;
                                m_objViewer.m_lvItem.Items[i].EnsureVisible();
                                return;
                            }
                            m_objViewer.m_lvItem.Items[i].Selected = false;
                        }
                    }
                    catch { }
                    break;
                case "m_txtRegType":
                    try
                    {
                        if (m_objViewer.m_lvItem.SelectedItems[0].SubItems[2].Text == objlsv.SelectedItems[0].SubItems[0].Text)
                        { return; }
                    }
                    catch { }
                    try
                    {
                        // Register type: compares column 4, the register type id, with the pick's
                        // first column in the same way.
                        for (int i = 0; i < m_objViewer.m_lvItem.Items.Count; i++)
                        {
                            if (m_objViewer.m_lvItem.Items[i].SubItems[4].Text == objlsv.SelectedItems[0].SubItems[0].Text)
                            {
                                m_objViewer.m_lvItem.Items[i].Selected = true;
                                m_objViewer.m_lvItem.Items[i].EnsureVisible();
                                return;
                            }
                            m_objViewer.m_lvItem.Items[i].Selected = false;
                        }
                    }
                    catch { }
                    break;
                case "m_txtDoc":
                    try
                    {
                        if (m_objViewer.m_lvItem.SelectedItems[0].SubItems[4].Text == objlsv.SelectedItems[0].SubItems[0].Text)
                        { return; }
                    }
                    catch { }
                    try
                    {
                        // Doctor: a row whose column 2 equals the pick's first column is selected
                        // and ends the loop; other rows are selected when their doctor number in
                        // column 7 starts with the doctor box text, so an empty box selects every
                        // row reached. m_lngChengDortor then updates the doctor rule label.
                        for (int i = 0; i < m_objViewer.m_lvItem.Items.Count; i++)
                        {
                            if (m_objViewer.m_lvItem.Items[i].SubItems[2].Text == objlsv.SelectedItems[0].SubItems[0].Text)
                            {
                                m_objViewer.m_lvItem.Items[i].Selected = true;
                                m_objViewer.m_lvItem.Items[i].EnsureVisible();
                                break;
                            }

                            if (m_objViewer.m_lvItem.Items[i].SubItems[7].Text.Trim().IndexOf(m_objViewer.m_txtDoc.Text.Trim()) == 0)
                            {
                                m_objViewer.m_lvItem.Items[i].Selected = true;
                            }
                            else
                            {
                                m_objViewer.m_lvItem.Items[i].Selected = false;
                            }
                        }
                        m_lngChengDortor();
                    }
                    catch { }
                    break;
            }
        }
        #endregion

        #region 显示退号列表
        /// <summary>
        /// Switches between registration (false) and cancel mode (true): in cancel mode the lookups
        /// are disabled, the register number field is enabled and the card and name become
        /// read-only. In both modes the appointment box ends unchecked.
        /// </summary>
        public void m_SetReadOnly(bool bl)
        {
            m_objViewer.m_txtRegType.Enabled = !bl;
            m_objViewer.m_txtDept.Enabled = !bl;
            m_objViewer.m_txtDoc.Enabled = !bl;
            m_objViewer.m_lblRegisterNo.Enabled =bl;
            m_objViewer.m_txtRegisterNo.Enabled =bl;
            m_objViewer.m_txtCard.ReadOnly = bl;
            m_objViewer.m_txtName.ReadOnly = bl;
            m_objViewer.m_txtPatType.Enabled = !bl;
            m_objViewer.m_radAge.Enabled = !bl;
            m_objViewer.m_radbirth.Enabled = !bl;
            m_objViewer.m_dtpBirth.Enabled = !bl;
            m_objViewer.m_txtAge.ReadOnly = bl ;
            m_objViewer.m_paytypename.Enabled = !bl;
            m_objViewer.m_cboSex.Enabled = !bl;
            m_objViewer.m_chkPre.Checked = false ;
            m_objViewer.m_chkPre.Enabled = !bl;
            if(bl)//bl判断是退号还是挂号
            {
                m_objViewer.m_txtRegisterNo.Focus();
            }
            else
            {
                m_objViewer.m_txtRegisterNo.Clear();
                m_objViewer.m_txtCard.Focus();
            }
        }

        //取消挂号
        public void m_ReturnReg(object sender)
        {
            // Cancels the registration held in clsRegister, whose id the last add or
            // m_GetRegByRegNo set, once frmOPSConfirm returns OK; its Empid is sent along with the
            // login id. Any other dialog result returns without changes.
            string strRegisterDate = System.DateTime.Now.ToShortDateString();
            string strEmpID = m_objViewer.LoginInfo.m_strEmpID;
            string MsgInfo = "";
            string empid = "";
            jalmeDor.Opd.Base.Gui.frmOPSConfirm objFrmConfim = new jalmeDor.Opd.Base.Gui.frmOPSConfirm(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strEmpName, m_objViewer.LoginInfo.m_strEmpNo);
            if (objFrmConfim.ShowDialog() == DialogResult.OK)
            {
                empid = objFrmConfim.Empid;
            }
            else
            {
                return;
            }
            clsDomain.m_lngCancelReg(clsRegister.m_strRegisterID, strEmpID, strRegisterDate, empid, out MsgInfo);
            // The modify box is cleared and the form reset whatever the domain reported.
            m_objViewer.m_cobModify.Checked = false;
            m_Clear(sender);
        }
        #endregion

        #region 获取预约信息
        /// <summary>
        /// 获取预约信息
        /// </summary>
        /// <param name="sender"></param>
        public void m_GetRegByRegNo(object sender)
        {
            // Loads a registration by number for today. A result of 0 clears the form; otherwise
            // the boxes, fee list and stored fee values are filled, the patient fields are
            // unlocked for editing, and the schedule selection follows the doctor.
            clsPatientRegister_VO objReg = null;
            string strRegDate = System.DateTime.Now.ToShortDateString();
            long lngRev = clsDomain.m_lngGetRegiterByNo(m_objViewer.m_txtRegisterNo.Text, strRegDate, out objReg);
            if (lngRev == 0)
            {
                m_Clear(sender);
                m_objViewer.m_txtRegisterNo.Focus();
            }
            else
            {
                // Order matters: m_FillTextbox sets the type Tags that m_GetCurPay prices from,
                // and m_FillDetail then overwrites the computed amounts with the stored ones.
                m_FillTextbox(objReg);
                m_GetCurPay();
                m_FillDetail(objReg.m_strRegisterID);
                m_objViewer.m_txtCard.Focus();
                m_objViewer.m_txtCard.ReadOnly = false;
                m_objViewer.m_txtName.ReadOnly = false;
                m_objViewer.m_txtPatType.Enabled = true;
                m_objViewer.m_radAge.Enabled = true;
                m_objViewer.m_radbirth.Enabled = true;
                m_objViewer.m_dtpBirth.Enabled = true;
                m_objViewer.m_txtAge.ReadOnly = false;
                m_objViewer.m_paytypename.Enabled = true;
                m_objViewer.m_cboSex.Enabled = true;
                m_AlignlvItem("m_txtDoc", m_objViewer.m_lsvAlldoc);
            }
        }
        //填充页面
        public void m_FillTextbox(clsPatientRegister_VO objreg)
        {
            // The loaded registration becomes clsRegister itself, so later saves and cancels act
            // on it. The birth date goes into the age control when the age radio is checked,
            // otherwise into the birth picker.
            clsRegister = objreg;
            m_objViewer.m_txtCard.Text = objreg.m_objPatientCard.m_strCardID;
            m_objViewer.m_txtCard.Tag = objreg.m_objPatientCard.m_strCardID;
            m_objViewer.m_txtName.Text = objreg.m_clsPatientVO.m_strNAME_VCHR;
            m_objViewer.m_txtName.Tag = objreg.m_clsPatientVO.m_strPATIENTID_CHR;
            m_objViewer.m_cboSex.Text = objreg.m_clsPatientVO.m_strSEX_CHR;
            if (m_objViewer.m_radAge.Checked)
            {
                m_objViewer.m_txtAge.Value = Convert.ToDateTime(objreg.m_clsPatientVO.m_strBIRTH_DAT);
            }
            else
            {
                m_objViewer.m_dtpBirth.Value = Convert.ToDateTime(objreg.m_clsPatientVO.m_strBIRTH_DAT);
            }
            m_objViewer.m_txtPatType.Text = objreg.m_strPayType.m_strPayTypeName.Trim();
            m_objViewer.m_txtPatType.Tag = objreg.m_strPayType.m_strPayTypeID;
            m_objViewer.m_txtDept.Text = objreg.m_objDiagDept.strDeptName.Trim();
            m_objViewer.m_txtDept.Tag = objreg.m_objDiagDept.strDeptID;
            // Since clsRegister is objreg, this also writes the trimmed name back into the loaded
            // object.
            m_objViewer.m_txtRegType.Text = clsRegister.m_strRegisterType.m_strRegisterTypeName = objreg.m_strRegisterType.m_strRegisterTypeName.Trim();
            m_objViewer.m_txtRegType.Tag = objreg.m_strRegisterType.m_strRegisterTypeID;
            m_objViewer.m_txtDoc.Text = objreg.m_objDiagDoctor.strFirstName.Trim();
            m_objViewer.m_txtDoc.Tag = objreg.m_objDiagDoctor.strEmpID;
            m_objViewer.m_lbStart.Text = objreg.m_clsOPDoctorPlanVO.m_strStartTime;
            m_objViewer.m_lbEnd.Text = objreg.m_clsOPDoctorPlanVO.m_strEndTime;
            m_objViewer.m_lbRoom.Text = objreg.m_clsOPDoctorPlanVO.m_strOPAddress.Trim();

        }
        //填充详细信息
        public void m_FillDetail(string strRegister)
        {
            // Copies stored amounts and discounts onto the fee rows by charge id. A row is set to
            // "0" for each stored line before its match and the match then overwrites it, so
            // matched rows end with stored values and unmatched rows with "0". When the stored
            // table has no rows, the computed values stay.
            DataTable objData = new DataTable();
            clsDomain.m_lngQulRegDetail(strRegister, out objData);
            for (int i = 0; i < m_objViewer.m_lsvRegDetail.Items.Count; i++)
            {
                for (int j = 0; j < objData.Rows.Count; j++)
                {
                    if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[1].Text.Trim() == objData.Rows[j][1].ToString().Trim())
                    {
                        m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text = objData.Rows[j][3].ToString().Trim();
                        m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text = objData.Rows[j][4].ToString().Trim();
                        break;
                    }
                    m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text = "0";
                    m_objViewer.m_lsvRegDetail.Items[i].SubItems[4].Text = "0";
                }
                // The card-cost and magnetic-card checkboxes follow whether those amounts are
                // exactly the text "0"; "0.00" counts as charged.
                if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text.Trim() == "工本费")
                {
                    if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text == "0")
                    {
                        m_objViewer.m_chkNeedNotfalill.Checked = true;
                    }
                    else
                    {
                        m_objViewer.m_chkNeedNotfalill.Checked = false;
                    }
                }
                if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[2].Text.Trim() == "磁卡费")
                {
                    if (m_objViewer.m_lsvRegDetail.Items[i].SubItems[3].Text == "0")
                    {
                        m_objViewer.m_chkNeedNotCard.Checked = true;
                    }
                    else
                    {
                        m_objViewer.m_chkNeedNotCard.Checked = false;
                    }
                }
            }
        }
        #endregion

        #region 取药信息
        public void m_mthGetAvailTimes()
        {
            // Reads a system setting by its key for the current Hjalriria id; the slip prints the
            // value.
            AvailTimes = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("0067",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        #region 获取专家科室
        /// <summary>
        /// 获取专家科室
        /// </summary>
        public void m_mthFillExpertDeptList()
        {
            // Rebuilt on every call for the department in clsRegister, so the department needs to
            // be picked first for a filtered list. Each item's Tag keeps the DataRow that
            // m_lvwItemClick reads by column name.
            m_objViewer.m_lsvExpertDept.Columns.Clear();
            m_objViewer.m_lsvExpertDept.Columns.Add("", 60, System.Windows.Forms.HorizontalAlignment.Left);
            m_objViewer.m_lsvExpertDept.Columns.Add("科室名称", 100, System.Windows.Forms.HorizontalAlignment.Left);
            m_objViewer.m_lsvExpertDept.Columns.Add("拼音码", 70, System.Windows.Forms.HorizontalAlignment.Left);
            m_objViewer.m_lsvExpertDept.ResumeLayout(false);

            m_objViewer.m_lsvExpertDept.Items.Clear();
            DataTable objDatatable = new DataTable();
            long lngRes = clsDomain.m_lngGetExpertDepartment(clsRegister.m_objDiagDept.strDeptID, out objDatatable);
            if (lngRes > 0 && objDatatable.Rows.Count > 0)
            {
                DataRow objRow = null;
                ListViewItem objlsvitem = null;

                for (int i = 0; i < objDatatable.Rows.Count; i++)
                {
                    objRow = objDatatable.Rows[i];
                    objlsvitem = new System.Windows.Forms.ListViewItem(objRow["code_vchr"].ToString().Trim());
                    objlsvitem.SubItems.Add(objRow["deptname_vchr"].ToString().Trim());
                    objlsvitem.SubItems.Add(objRow["pycode_chr"].ToString().Trim());
                    objlsvitem.SubItems.Add("");
                    objlsvitem.Tag = objRow;
                    m_objViewer.m_lsvExpertDept.Items.Add(objlsvitem);
                }
            }
        }
        #endregion

        #region 重新查询

        /// <summary>
        /// 通过给定的科室ID查找排班信息
        /// </summary>
        /// <param name="strDepID"></param>
        public void m_mthGetPlanByDepID(string strDepID)
        {
            // Shows schedule rows for one department, or for all with "%". Only items are cleared,
            // so columns from an earlier schedule fill must already exist; a specific id also
            // needs a department Tag, otherwise the list stays empty. The date comes from the
            // appointment picker.
            clsOPDoctorPlan_VO[] objPlan = null;
            m_objViewer.m_lvItem.Items.Clear();
            if (strDepID != "%")
            {
                if (m_objViewer.m_txtDept.Tag == null)
                {
                    return;
                }
            }
            string registerdate = m_objViewer.m_dtpPreTime.Value.ToShortDateString();
            m_mthGetDoctPlanInfo(strDepID, registerdate, out objPlan);
            if (objPlan != null)
            {
                if (objPlan.Length != 0)
                {
                    ListViewItem objlsvitem = null;
                    for (int i = 0; i < objPlan.Length; i++)
                    {
                        objlsvitem = new ListViewItem(objPlan[i].m_strOPDrPlanID);
                        objlsvitem.SubItems.Add(objPlan[i].m_objOPDept.strDeptID);
                        objlsvitem.SubItems.Add(objPlan[i].m_objOPDoctor.strEmpID);
                        objlsvitem.SubItems.Add(objPlan[i].m_objRecordEmp.strEmpID);
                        objlsvitem.SubItems.Add(objPlan[i].m_objRegisterType.m_strRegisterTypeID);
                        objlsvitem.SubItems.Add(objPlan[i].m_strPlanPeriod);
                        objlsvitem.SubItems.Add(objPlan[i].m_objOPDept.strDeptName);
                        objlsvitem.SubItems.Add(objPlan[i].m_objOPDoctor.strEmpNO);
                        objlsvitem.SubItems.Add(objPlan[i].m_objOPDoctor.strLastName);
                        objlsvitem.SubItems.Add(objPlan[i].m_objRegisterType.m_strRegisterTypeName);
                        objlsvitem.SubItems.Add(objPlan[i].m_intMaxDiagTimes.ToString());
                        objlsvitem.SubItems.Add(objPlan[i].m_strOPTIMES.ToString());
                        objlsvitem.SubItems.Add(Convert.ToDateTime(objPlan[i].m_strPlanDate).ToShortDateString());
                        objlsvitem.SubItems.Add(objPlan[i].m_strStartTime);
                        objlsvitem.SubItems.Add(objPlan[i].m_strEndTime);
                        objlsvitem.SubItems.Add(objPlan[i].m_objRecordEmp.strLastName);
                        objlsvitem.SubItems.Add(objPlan[i].m_objRecordDate);
                        objlsvitem.SubItems.Add(objPlan[i].m_strOPAddress);
                        if (objPlan[i].m_intStatus == 0)
                        {
                            objlsvitem.SubItems.Add("停诊");
                        }
                        else
                        {
                            objlsvitem.SubItems.Add("开诊");
                        }

                        objlsvitem.Tag = objPlan[i];
                        m_objViewer.m_lvItem.Items.Add(objlsvitem);
                        // Colours as in m_FillDoctorPlan; Items[i] is the row just added.
                        switch (objPlan[i].m_strPlanPeriod.Trim())
                        {
                            case "上午":
                                m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSeaGreen;
                                break;
                            case "下午":
                                m_objViewer.m_lvItem.Items[i].BackColor = Color.Tan;
                                break;
                            case "晚上":
                                m_objViewer.m_lvItem.Items[i].BackColor = Color.Orange;
                                break;
                            case "全天":
                                m_objViewer.m_lvItem.Items[i].BackColor = Color.LightSalmon;
                                break;
                        }
                        if (objPlan[i].m_intStatus == 0)
                        {
                            m_objViewer.m_lvItem.Items[i].ForeColor = Color.Firebrick;
                        }
                    }
                }
            }
        }

        internal void m_mthGetDoctPlanInfo(string p_strDate)
        {
            // Loads the whole day's schedule for all departments into dtDoctPlan; the result code
            // is not checked.
            long lngRev = clsDomain.m_lngGetDayPlan(p_strDate, "%", m_objViewer.LoginInfo.m_strHjalririaId, out dtDoctPlan);
        }
        private void m_mthGetDoctPlanInfo(string p_strDeptID, string p_strDate, out clsOPDoctorPlan_VO[] objPlan)
        {
            // Returns an empty array unless rows are found. The table is reloaded only for a date
            // other than today's short date string; for today whatever dtDoctPlan already holds is
            // used, so today's rows must have been loaded earlier, as m_PrintRegister does.
            objPlan = new clsOPDoctorPlan_VO[0];
            if (p_strDate != DateTime.Now.ToShortDateString())
            {
                m_mthGetDoctPlanInfo(p_strDate);
            }
            if (dtDoctPlan.Rows.Count > 0)
            {
                DataView dvDoctplan = new DataView(dtDoctPlan);
                // "%" keeps every row; any other id filters on opdept_chr with single quotes
                // doubled, so O'B becomes 'O''B' in the filter.
                if (p_strDeptID == "%")
                {
                    dvDoctplan.RowFilter = "1 = 1";
                }
                else
                {
                    dvDoctplan.RowFilter = "opdept_chr = '" + (p_strDeptID ?? string.Empty).Replace("'", "''") + "'";
                }
                objPlan = new clsOPDoctorPlan_VO[dvDoctplan.Count];
                DataRow dr = null;
                for (int i = 0; i < dvDoctplan.Count; i++)
                {
                    dr = dvDoctplan[i].Row;
                    objPlan[i] = new clsOPDoctorPlan_VO();

                    objPlan[i].m_objOPDept = new clsDepartmentVO();

                    objPlan[i].m_objOPDept.strDeptID = dr["opdept_chr"].ToString().Trim();
                    objPlan[i].m_objOPDept.strDeptName = dr["DEPTNAME_VCHR"].ToString().Trim();

                    objPlan[i].m_objOPDoctor = new clsEmployeeVO();
                    objPlan[i].m_objOPDoctor.strEmpID = dr["OPDCOTOR_CHR"].ToString().Trim();
                    objPlan[i].m_objOPDoctor.strName = dr["lastname_vchr"].ToString().Trim();
                    objPlan[i].m_objOPDoctor.strEmpNO = dr["EMPNO_CHR"].ToString().Trim();
                    objPlan[i].m_strEndTime = dr["ENDTIME_CHR"].ToString().Trim();
                    objPlan[i].m_strOPDrPlanID = dr["OPDRPLANID_CHR"].ToString().Trim();
                    // Each plan gets the requested date string, not a date from the row.
                    objPlan[i].m_strPlanDate = p_strDate;
                    objPlan[i].m_strStartTime = dr["STARTTIME_CHR"].ToString().Trim();
                    objPlan[i].m_strPlanPeriod = dr["planperiod_chr"].ToString().Trim();
                    objPlan[i].m_objRegisterType = new clsRegisterType_VO();
                    objPlan[i].m_objRegisterType.m_strRegisterTypeID = dr["registertypeid_chr"].ToString().Trim();
                    objPlan[i].m_objRegisterType.m_strRegisterTypeName = dr["registertypename_vchr"].ToString().Trim();

                    objPlan[i].m_objRecordEmp = new clsEmployeeVO();
                    objPlan[i].m_objRecordEmp.strEmpID = dr["recordemp_chr"].ToString().Trim();
                    objPlan[i].m_objRecordDate = dr["recorddate_dat"].ToString().Trim();
                    objPlan[i].m_strOPAddress = dr["OPADDRESS_VCHR"].ToString().Trim();
                    objPlan[i].m_objOPDoctor.strLastName = dr["doctorname"].ToString().Trim();

                    // An empty limit becomes 0, which both limit checks skip.
                    if ((dr["MAXDIAGTIMES_INT"].ToString().Trim()) != "")
                    {
                        objPlan[i].m_intMaxDiagTimes = int.Parse(dr["MAXDIAGTIMES_INT"].ToString().Trim());
                    }
                    else
                    {
                        objPlan[i].m_intMaxDiagTimes = 0;
                    }

                    objPlan[i].m_strOPTIMES = dr["maxptimes"].ToString().Trim();
                    objPlan[i].m_objRecordEmp.strLastName = dr["doctorname"].ToString().Trim();
                    // A DBNull isdoctor_num leaves m_decRegPay at its default; otherwise the
                    // number decides the doctor handling in m_SelectPlan.
                    if (dr["isdoctor_num"] != System.Convert.DBNull)
                    {
                        objPlan[i].m_objRegisterType.m_decRegPay = decimal.Parse(dr["isdoctor_num"].ToString().Trim());
                    }

                    // 0 marks the plan as closed in the schedule list.
                    objPlan[i].m_intStatus = int.Parse(dr["status_int"].ToString());
                }
            }
        }
        #endregion

        #region 根据出生日期计算带出年龄月龄等
        /// <summary>
        /// 根据出生日期计算带出年龄月龄等
        /// </summary>
        /// <param name="p_strBirthday"></param>
        private void m_mthGetAgeSub(string p_strBirthday)
        {
            // Fills the year, month and day boxes from the birth date, showing a zero part as
            // blank: 2 years, 0 months and 5 days give "2", "" and "5". Any exception blanks all
            // three.
            try
            {
                int p_intYear;
                int p_intMonth;
                int p_intWeek;
                int p_intDay;
                int p_intHour;

                string strAge = clsCalculateAge.s_strCalAge(p_strBirthday, clsOpdPublic.m_dtGetCurrentTime(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria,
                    out p_intYear, out p_intMonth, out p_intWeek, out p_intDay, out p_intHour);
               
                m_objViewer.txtYear.Text = (p_intYear == 0 ? string.Empty : p_intYear.ToString());
                m_objViewer.txtMonth.Text = p_intMonth == 0 ? string.Empty : p_intMonth.ToString();
                m_objViewer.txtDay.Text = p_intDay == 0 ? string.Empty : p_intDay.ToString();
            }
            catch
            {
                m_objViewer.txtYear.Text = string.Empty ;
                m_objViewer.txtMonth.Text = string.Empty;
                m_objViewer.txtDay.Text = string.Empty;
            }
            // Separately, a date box later than now is reset to today at 00:00 with a message and
            // focus on the year box.
            if (m_objViewer.txtDate.Text != ""&&m_objViewer.txtDate.Text !=null)
            {
                if (m_objViewer.txtDate.Value > clsOpdPublic.m_dtGetCurrentTime())
                {
                    MessageBox.Show("出生年月不能大于当前时间", "提示");
                    m_objViewer.txtDate.Text = DateTime.Now.ToShortDateString() + " 00:00";
                    m_objViewer.txtYear.Focus() ;
                    return;
                }
            }
        }
        #endregion

        #region 根据年龄反算出出生年月--支路
        public void m_mthSetAge()
        {
            // A blank date box only sends focus to the year box; otherwise the age boxes are
            // recomputed from it.
            if (m_objViewer.txtDate.Text.Trim() == "")
            {
                m_objViewer.txtYear.Focus();
                return;
            }
            m_mthGetAgeSub(m_objViewer.txtDate.Text);
        }
        #endregion

        #region 根据年龄精确算出出生日期--支路
        /// <summary>
        /// 根据年龄精确算出出生日期
        /// </summary>
        public void m_mthSetBrith()
        {
            // Computes a birth date from the age boxes and writes it into the date box as y-m-d
            // 00:00. The arithmetic matches m_lngNewPatient, except that with a year and a month
            // given the day box is applied too.
            string Year = m_objViewer.txtYear.Text.Trim();
            string Month = m_objViewer.txtMonth.Text.Trim();
            string Day = m_objViewer.txtDay.Text.Trim();
            string strdate = m_objViewer.txtDate.Text.Trim();
            DateTime now = clsOpdPublic.m_dtGetCurrentTime();
            int y, m, d;
            y = now.Year;
            m = now.Month;
            d = now.Day;
            if (Year != string.Empty)
            {
                y -= int.Parse(Year);
                if (Month != string.Empty)
                {
                    m -= int.Parse(Month);
                    if (m <= 0)
                    {
                        y--;
                        m += 12;
                    }
                    if (Day != string.Empty)
                    {
                        d -= int.Parse(Day);
                        if (d <= 0)
                        {
                            m--;
                            d += 30;
                            if (m == 0)
                            {
                                y--;
                                m = 12;
                            }
                        }
                    }
                }
            }
            else
            {
                if (Month != string.Empty)
                {
                    m -= int.Parse(Month);
                    if (m <= 0)
                    {
                        y--;
                        m += 12;
                    }
                    if (Day != string.Empty)
                    {
                        d -= int.Parse(Day);
                        if (d <= 0)
                        {
                            m--;
                            d += 30;
                            if (m == 0)
                            {
                                y--;
                                m = 12;
                            }
                        }
                    }
                }
                else
                {
                    // Only days given: on day 5 with Day "10", d = −5 borrows a month, and in
                    // month 1 that wraps to month 12 of the previous year with d = 25.
                    if (Day != string.Empty)
                    {
                        d -= int.Parse(Day);
                        if (d <= 0)
                        {
                            m--;
                            d += 30;
                            if (m == 0)
                            {
                                y--;
                                m = 12;
                            }
                        }
                    }
                }
            }
            // Invalid days fall back to 30 and then to 28, as in m_lngNewPatient.
            string strDate1 = y.ToString() + "-" + m.ToString() + "-" + d.ToString();
            try
            {
                now = DateTime.Parse(strDate1);
            }
            catch
            {
                strDate1 = y.ToString() + "-" + m.ToString() + "-30";
                try
                {
                    now = DateTime.Parse(strDate1);
                }
                catch
                {
                    strDate1 = y.ToString() + "-" + m.ToString() + "-28";
                }
            }
            m_objViewer.txtDate.Text = strDate1 + " 00:00";

        }
        #endregion

        private enum enumlvwSel : byte
        {
            PatType = 1,
            Dept = 2,
            RegType = 3,
            Doc = 4,
        }
    }
}
