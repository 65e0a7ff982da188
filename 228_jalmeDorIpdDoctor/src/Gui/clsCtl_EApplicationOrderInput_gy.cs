/*
 * Drives a form for raising check requisitions as inpatient orders and for viewing earlier ones.
 * Set_GUI_Apperance must run first, because every other method reads and writes the form through
 * m_objVeiwer. m_mthInt fills the patient header, lists past check orders in a tree, caches
 * symptom, diagnosis and vital-sign text, and loads the order groups into arrGroup.
 * m_mthOpenGroupInput hands arrGroup to a group-picking dialog, puts the result in m_arrGroupOrder
 * and shows it in the grid. m_mthSendEApplicationAndInputOrder turns the form fields into a
 * requisition and submits it with those orders. DataGridView_Add, GetState and Delete work on a
 * stored order picked from the tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Emr.AssistantTool.Gui.Interface;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Ipd.Doctor.Gui
{
    #region 医嘱处理 clsCtl_EApplicationOrderInput_gy
    /// <summary>
    /// The cached texts strSymptom, strDiagnose and strBodyTrait are kept for the controller's
    /// lifetime. They are reused across calls and fetched only while empty.
    /// </summary>
    internal class clsCtl_EApplicationOrderInput_gy : clsController_Base
    {
        /// <summary>
        /// Holds the orders chosen in the group dialog. It stays null until m_mthOpenGroupInput
        /// gets an OK result, and m_mthSendEApplicationAndInputOrder returns at once while it is
        /// null.
        /// </summary>
        public ArrayList m_arrGroupOrder = null;
        /// <summary>
        /// 医嘱大类
        /// </summary>
        internal ArrayList m_arrOrderCate = new ArrayList(1);
        /// <summary>
        /// Filled by m_mthInt and passed to the group dialog, so m_mthInt has to run before
        /// m_mthOpenGroupInput.
        /// </summary>
        internal clsBIHOrderGroup[] arrGroup = null;

        /// <summary>
        /// 体征
        /// </summary>
        private string strBodyTrait = "";

        private frmVerifyEmpByPwd login = new frmVerifyEmpByPwd();


        /// <summary>
        /// Present-illness text, filled by reference through m_mthGetPresentIllnessAndInDiagnosis.
        /// It is appended after the vital signs in the body-trait box.
        /// </summary>
        private string strSymptom = "";

        /// <summary>
        /// Diagnosis text, filled in the same call as strSymptom and shown in m_txtDiagnose.
        /// </summary>
        private string strDiagnose = "";






        private Dictionary<string, clsBIHOrder> m_dtnBihorderVO = null;

        private frmEApplicationOrderInput_gy m_objVeiwer = null;
        /// <summary>
        /// Only used as the argument given to clsBIHOrderInputDomain in DataGridView_Add.
        /// </summary>
        private frmBIHOrderInput m_objCurrentOrder = new frmBIHOrderInput();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_EApplicationOrderInput_gy()
        {


        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 窗体初始化

        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmEApplicationOrderInput_gy, and every
            // later method depends on this field being set.
            this.m_objVeiwer = (frmEApplicationOrderInput_gy)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="arrOrder"></param>
        internal void m_mthInt(List<clsBIHOrder> arrOrder)
        {
            this.m_objVeiwer.Cursor = Cursors.WaitCursor;
            frmSearchProgressBar objSPB = new frmSearchProgressBar();
            objSPB.lblTile.Text = "初始化病人信息";
            objSPB.m_mthShowWindow("检索内容:", "检索病人基本信息");
            // Lets the progress window paint before the blocking lookups that follow.
            Application.DoEvents();

            this.m_objVeiwer.m_txtTell.Text = m_objVeiwer.m_objPatientInfoVO.m_strHOMEPHONE_VCHR;
            this.m_objVeiwer.m_txtAddress.Text = m_objVeiwer.m_objPatientInfoVO.m_strAddress;
            this.m_objVeiwer.m_dateBirth.Value = m_objVeiwer.m_objPatientInfoVO.m_dtBorn;
            this.m_objVeiwer.m_txtAppDocName.Text = m_objVeiwer.m_appDocName;
            this.m_objVeiwer.m_txtAppDocName.Tag = m_objVeiwer.m_appDocID;
            this.m_objVeiwer.m_dateAppTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_objVeiwer.m_dateAppTime.Format = DateTimePickerFormat.Custom;
            this.m_objVeiwer.m_dateAppTime.ShowUpDown = true;


            #region 头信息
            this.m_objVeiwer.m_txtBed.Text = m_objVeiwer.m_objPatientInfoVO.m_strBedName;
            this.m_objVeiwer.m_txtPatientName.Text = m_objVeiwer.m_objPatientInfoVO.m_strPatientName;
            this.m_objVeiwer.m_txtSex.Text = m_objVeiwer.m_objPatientInfoVO.m_strSex;
            this.m_objVeiwer.m_txtAge.Text = m_objVeiwer.m_objPatientInfoVO.m_strAge;
            this.m_objVeiwer.m_txtInPatientId.Text = m_objVeiwer.m_objPatientInfoVO.m_strInHjalririaNo;
            this.m_objVeiwer.m_txtPatientId.Text = m_objVeiwer.m_objPatientInfoVO.m_strPatientID;
            #endregion

            //加载病人的历史检查
            TreeNode node = this.m_objVeiwer.m_Time.Nodes[0];
            if (arrOrder != null)
            {
                int i = 0;
                // Walks the list from the end, so the last check order in arrOrder becomes the
                // first child node. i counts only the nodes added, which keeps Nodes[i] pointing
                // at the node just added. For example, with check orders at positions 0 and 2,
                // position 2 becomes node 0 and position 0 becomes node 1.
                for (int j = arrOrder.Count - 1; j >= 0; j--)
                {
                    // Only orders whose dictionary category name matches the check category are
                    // listed. Each node's Tag keeps the order for Delete and DataGridView_Add.
                    if (arrOrder[j].m_strOrderDicCateName.Equals("检查"))
                    {
                        node.Nodes.Add(new TreeNode(arrOrder[j].m_dtCreatedate.ToString()));
                        node.Nodes[i].Tag = arrOrder[j];
                        i++;
                    }
                }
            }
            node.Expand();
            // Pre-checks the first child, which is the last check order in arrOrder. Nothing is
            // checked when there are no check orders.
            if (node.Nodes != null && node.Nodes.Count > 0)
            {
                node.Nodes[0].Checked = true;
            }

            objSPB.lblContent.Text = "检索病人申请信息";
            objSPB.Refresh();

            #region 获取病人申请内容
            // Fills the symptom, diagnosis and vital-sign caches. The text boxes are filled later
            // by the overload that takes a control name.
            m_mthGetPatientEapplyInfo();
            #endregion

            #region 设置医嘱大类

            objSPB.lblContent.Text = "检索医嘱类别";
            objSPB.Refresh();

            clsDcl_InputOrder objDcl = new clsDcl_InputOrder();
            // Loads the order groups for the form's order category and the login's inpatient area
            // into arrGroup.
            long lngRes = objDcl.m_lngFindGroup_apply("", m_objVeiwer.m_strOrderCateId, m_objVeiwer.LoginInfo.m_strInpatientAreaID, 0, out arrGroup);
            objDcl = null;

            #endregion

            objSPB.Visible = false;
            objSPB.Close();

            this.m_objVeiwer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 获取病人申请单的内容
        /// </summary>
        /// <param name="p_strContorlName"></param>
        internal void m_mthGetPatientEapplyInfo(string p_strContorlName)
        {
            // Chooses which cached text to show from the control name passed in. Any other name
            // does nothing.
            switch (p_strContorlName)
            {
                case "m_lblDiagnose"://诊断
                    // The diagnosis is fetched only while its cache is empty, and the same call
                    // refreshes strSymptom too.
                    if (string.IsNullOrEmpty(strDiagnose))
                    {
                        clsEMRPublicInfo objeMR_Dal = new clsEMRPublicInfo();
                        objeMR_Dal.m_mthGetPresentIllnessAndInDiagnosis(this.m_objVeiwer.m_objPatientInfoVO.m_strRegisterID, ref strSymptom, ref strDiagnose);
                        objeMR_Dal = null;
                    }
                    this.m_objVeiwer.m_txtDiagnose.Text = strDiagnose;
                    break;
                case "m_lblBodyTrait":
                    // When the body-trait cache is empty, symptom and diagnosis are fetched again
                    // and the four vital signs are appended as label-value pairs, each ending in a
                    // semicolon. For example, temperature 36.5 and pulse 80 give 体温36.5;脉搏80;
                    // followed by respiration and blood pressure.
                    if (string.IsNullOrEmpty(strBodyTrait))
                    {
                        clsEMRPublicInfo objeMR_Dal = new clsEMRPublicInfo();
                        objeMR_Dal.m_mthGetPresentIllnessAndInDiagnosis(this.m_objVeiwer.m_objPatientInfoVO.m_strRegisterID, ref strSymptom, ref strDiagnose);
                        objeMR_Dal = null;

                        #region 病人体征内容的获取
                        Emr.Control.Share.ctlPatientVitalSigns ctlVitalSigns = new Emr.Control.Share.ctlPatientVitalSigns();
                        ctlVitalSigns.m_mthShowData(this.m_objVeiwer.m_objPatientInfoVO.m_strRegisterID);
                        this.strBodyTrait += "体温" + ctlVitalSigns.m_strGetTemperature + ";";
                        this.strBodyTrait += "脉搏" + ctlVitalSigns.m_strGetPulse + ";";
                        this.strBodyTrait += "呼吸" + ctlVitalSigns.m_strGetRespiration + ";";
                        this.strBodyTrait += "血压" + ctlVitalSigns.m_strGetBP + ";";
                        // The vital-signs control is created only to read values, and it is
                        // disposed right away.
                        ctlVitalSigns.Dispose();
                        ctlVitalSigns = null;

                        #endregion
                    }
                    // The box shows the vital signs followed directly by the present-illness text,
                    // with no separator.
                    this.m_objVeiwer.m_txtBodyTrait.Text = strBodyTrait + strSymptom;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取病人的现病史、诊断与体征
        /// </summary>
        internal void m_mthGetPatientEapplyInfo()
        {
            // Refetches both values if either one is empty, since a single call returns both.
            if (string.IsNullOrEmpty(strSymptom) || string.IsNullOrEmpty(strDiagnose))
            {
                clsEMRPublicInfo objeMR_Dal = new clsEMRPublicInfo();
                objeMR_Dal.m_mthGetPresentIllnessAndInDiagnosis(this.m_objVeiwer.m_objPatientInfoVO.m_strRegisterID, ref strSymptom, ref strDiagnose);
                objeMR_Dal = null;
            }
            // The vital signs are appended only once. After that strBodyTrait stays non-empty, so
            // later calls reuse it.
            if (string.IsNullOrEmpty(strBodyTrait))
            {
                clsEMRPublicInfo objeMR_Dal = new clsEMRPublicInfo();
                // Runs the symptom and diagnosis lookup once more before reading the vital signs.
                objeMR_Dal.m_mthGetPresentIllnessAndInDiagnosis(this.m_objVeiwer.m_objPatientInfoVO.m_strRegisterID, ref strSymptom, ref strDiagnose);
                #region 病人体征内容的获取
                Emr.Control.Share.ctlPatientVitalSigns ctlVitalSigns = new Emr.Control.Share.ctlPatientVitalSigns();
                ctlVitalSigns.m_mthShowData(this.m_objVeiwer.m_objPatientInfoVO.m_strRegisterID);
                this.strBodyTrait += "体温" + ctlVitalSigns.m_strGetTemperature + ";";
                this.strBodyTrait += "脉搏" + ctlVitalSigns.m_strGetPulse + ";";
                this.strBodyTrait += "呼吸" + ctlVitalSigns.m_strGetRespiration + ";";
                this.strBodyTrait += "血压" + ctlVitalSigns.m_strGetBP + ";";
                ctlVitalSigns.Dispose();
                ctlVitalSigns = null;

                #endregion
            }
        }

        /// <summary>
        /// 打开医嘱组合内容界面
        /// </summary>
        internal void m_mthOpenGroupInput()
        {
            clsBIHOrder thebaseOrder = null;

            // Takes the order currently entered in the order detail control as the base order for
            // the group dialog.
            this.m_objVeiwer.m_objOrderDetail.SetTheBaseOrder(out thebaseOrder);

            frmBIHOrderGroupInput frm = new frmBIHOrderGroupInput(arrGroup, "", thebaseOrder, this.m_objVeiwer.LoginInfo.m_strEmpID,
                this.m_objVeiwer.LoginInfo.m_strInpatientAreaID, 0, 0, this.m_objVeiwer.m_objOrderDetail);
            frm.m_objOrderDetail = this.m_objVeiwer.m_objOrderDetail;
            // Only an OK result replaces m_arrGroupOrder and the type text. Cancelling keeps the
            // previous selection and grid.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                m_arrGroupOrder = frm.m_arrGroupOrder;
                this.m_objVeiwer.m_txtOrderDicType.Text = frm.m_strOrderDicTypeName;
                // An empty selection leaves the grid as it was.
                if (m_arrGroupOrder.Count > 0)
                {
                    m_mthFillInputOrderDic();
                }
            }
        }

        /// <summary>
        /// 填充录入的医嘱内容
        /// </summary>
        internal void m_mthFillInputOrderDic()
        {
            // Rebuilds the grid from m_arrGroupOrder. Each row's Tag keeps its clsBIHOrder so
            // later code can read the order behind a row.
            this.m_objVeiwer.m_dgvOrderDic.Rows.Clear();
            clsBIHOrder objvo = null;
            // One array is reused for every row, and Rows.Add copies its values into the new row's
            // cells.
            string[] dm = new string[13];
            int num = 0;
            // Row numbers in cell 0 start at the row count taken right after Clear, plus one. For
            // example, three orders on an empty grid are numbered 1, 2, 3.
            int count = this.m_objVeiwer.m_dgvOrderDic.Rows.Count;
            for (int i = 0; i < m_arrGroupOrder.Count; i++)
            {
                objvo = (clsBIHOrder)m_arrGroupOrder[i];

                dm[0] = System.Convert.ToString(count += 1);
                dm[1] = objvo.m_strExecuteTypeName;
                dm[2] = objvo.m_strName;
                // The sample name takes priority over the part name. If neither ID is set, cell 3
                // is left empty for that row.
                if (!objvo.m_strSAMPLEID_VCHR.Trim().Equals(""))//申请类型
                {
                    dm[3] = objvo.m_strSAMPLEName_VCHR;
                }
                else if (!objvo.m_strPARTID_VCHR.Trim().Equals(""))
                {
                    dm[3] = objvo.m_strPARTNAME_VCHR;
                }
                else
                {
                    dm[3] = "";
                }

                // Dosage and unit are joined without a space, so 2 and ml give 2ml.
                dm[4] = objvo.m_dmlDosage.ToString() + objvo.m_strDosageUnit;
                dm[5] = objvo.m_strDosetypeName;
                dm[6] = objvo.m_strExecFreqName;
                dm[7] = objvo.m_dmlGet.ToString();
                dm[8] = objvo.m_dmlPrice.ToString();
                dm[9] = EqualsStatus(objvo.m_intStatus);
                dm[10] = objvo.m_strExeTime;
                dm[11] = objvo.m_strREMARK_VCHR;
                dm[12] = objvo.m_strEntrust;

                num = this.m_objVeiwer.m_dgvOrderDic.Rows.Add(dm);
                this.m_objVeiwer.m_dgvOrderDic.Rows[num].Tag = objvo;
            }
        }

        /// <summary>
        /// Maps order status codes 0 to 7 to display labels. Any other value gets the
        /// deleted-or-voided label.
        /// </summary>
        private string EqualsStatus(int intStatus)
        {
            switch (intStatus)
            {
                case 0:
                    return "创建";
                case 1:
                    return "提交";
                case 2:
                    return "执行";
                case 3:
                    return "停止";
                case 4:
                    return "重整";
                case 5:
                    return "已审核提交";
                case 6:
                    return "审核停止";
                case 7:
                    return "退回";
                default:
                    return "已删除或作废";
            }
        }


        /// <summary>
        /// Does nothing when no group has been chosen or the selection is empty. Otherwise it
        /// submits and then closes the form whether the submit succeeded or failed, because the
        /// Close call comes after the try block.
        /// </summary>
        internal void m_mthSendEApplicationAndInputOrder()
        {
            if (m_arrGroupOrder == null)
            {
                return;
            }
            if (m_arrGroupOrder.Count > 0)
            {
                frmSearchProgressBar objSPB = new frmSearchProgressBar();
                objSPB.lblTile.Text = "发送申请单和提交医嘱";
                objSPB.m_mthShowWindow("处理内容:", "保存医嘱。。。");
                Application.DoEvents();
                try
                {

                    Inf_clsBIHOrderService newOrdService = new clsDcl_GetSvcObject().m_GetOrderSvcObject();
                    string[] aryNewOrdID = null;
                    clsBIHOrder objv = null;
                    // A single requisition object is built. Each pass of the loop overwrites it,
                    // so afterwards it carries the last order's ID plus the form values, which are
                    // the same on every pass.
                    clsBIHCheckRequisitionVO requisitionVO = new clsBIHCheckRequisitionVO();
                    for (int i = 0; i < m_arrGroupOrder.Count; i++)
                    {
                        objv = (clsBIHOrder)m_arrGroupOrder[i];
                        requisitionVO.m_strREGISTERID_CHR = m_objVeiwer.m_objPatientInfoVO.m_strRegisterID;
                        requisitionVO.m_strORDERID_CHR = objv.m_strOrderID;
                        requisitionVO.m_strADMISSIONDIAGNOSIS_VCHR = this.m_objVeiwer.m_txtDiagnose.Text;
                        requisitionVO.m_strPHYSEXAM_VCHR = this.m_objVeiwer.m_txtBodyTrait.Text;
                        requisitionVO.m_strOldCheckResult_vchr = this.m_objVeiwer.m_txtOldCheckResult.Text;
                        // The creating user ID is read from a new frmBIHOrderInput instance made
                        // on each pass.
                        requisitionVO.m_strCREATEUSERID = new frmBIHOrderInput().GetLoninfoID();
                        requisitionVO.m_dtmRECORDDATE_DAT = System.DateTime.Now;
                        requisitionVO.m_strCheckRemark_vchr = this.m_objVeiwer.m_txtCheckRemark.Text;
                        requisitionVO.m_dtmCREATEDATE_DAT = System.DateTime.Now;
                        requisitionVO.m_txtTell = this.m_objVeiwer.m_txtTell.Text;
                        requisitionVO.m_txtAddress = this.m_objVeiwer.m_txtAddress.Text;
                        requisitionVO.m_dateBirth = this.m_objVeiwer.m_dateBirth.Value;
                        requisitionVO.m_txtResultCT = this.m_objVeiwer.m_txtResultCT.Text;
                        // Each test flag is only ever set to true here. An unchecked box leaves
                        // the value the new object started with.
                        if (m_objVeiwer.m_cheCT_Y.Checked)
                        {
                            requisitionVO.m_boolCT = true;
                        }
                        requisitionVO.m_txtResultX = this.m_objVeiwer.m_txtResultX.Text;
                        if (m_objVeiwer.m_cheX_Y.Checked)
                        {
                            requisitionVO.m_boolX = true;
                        }
                        requisitionVO.m_txtResultHS = this.m_objVeiwer.m_txtResultHS.Text;
                        if (m_objVeiwer.m_cheHS_Y.Checked)
                        {
                            requisitionVO.m_boolHS = true;
                        }
                        requisitionVO.m_txtResultECG = this.m_objVeiwer.m_txtResultECG.Text;
                        if (m_objVeiwer.m_cheECG_Y.Checked)
                        {
                            requisitionVO.m_boolECG = true;
                        }
                        requisitionVO.m_txtResultCSB = this.m_objVeiwer.m_txtResultCSB.Text;
                        if (m_objVeiwer.m_cheCSB_Y.Checked)
                        {
                            requisitionVO.m_boolCSB = true;
                        }
                        requisitionVO.m_txtResultSSS = this.m_objVeiwer.m_txtResultSSS.Text;
                        if (m_objVeiwer.m_cheSSS_Y.Checked)
                        {
                            requisitionVO.m_boolSSS = true;
                        }
                        requisitionVO.m_txtResultBL = this.m_objVeiwer.m_txtResultBL.Text;
                        if (m_objVeiwer.m_cheBL_Y.Checked)
                        {
                            requisitionVO.m_boolBL = true;
                        }
                        requisitionVO.m_txtResultOther = this.m_objVeiwer.m_txtResultOther.Text;
                        requisitionVO.m_txtCode = this.m_objVeiwer.m_txtCode.Text;
                        requisitionVO.m_dateAppTime = this.m_objVeiwer.m_dateAppTime.Value;
                        requisitionVO.m_txtAppDocName = this.m_objVeiwer.m_txtAppDocName.Text;
                    }
                    // Submits every selected order together with the one requisition. aryNewOrdID
                    // receives the returned IDs, and its length sizes the dictionary below.
                    newOrdService.m_lngAddNewOrderByGroup(objPrincipal, out aryNewOrdID, m_arrGroupOrder, requisitionVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    Dictionary<string, clsBIHCheckRequisitionVO> dtheckRequisit = new Dictionary<string, clsBIHCheckRequisitionVO>(aryNewOrdID.Length);
                    // The dictionary holds a single entry, keyed by the order ID taken from the
                    // last order in the loop.
                    dtheckRequisit.Add(requisitionVO.m_strORDERID_CHR, requisitionVO);

                    objSPB.lblContent.Text = "处理医嘱数据。。。";
                    objSPB.Refresh();

                    objSPB.lblContent.Text = "刷新医嘱数据。。。";
                    objSPB.Refresh();

                    // Casts the order detail control's parent to frmBIHOrderInput. That form is
                    // refreshed first, and then its commit form is shown with the requisition.
                    frmBIHOrderInput frm = (frmBIHOrderInput)this.m_objVeiwer.m_objOrderDetail.ParentForm;
                    frm.cmdRefurbish_Click(null, null);

                    objSPB.lblContent.Text = "发送申请单记录与提交医嘱数据。。。";
                    objSPB.Refresh();

                    frm.m_objDomain.m_mthShowCommitForm(dtheckRequisit);
                    MessageBox.Show("操作成功！");

                }
                catch (Exception Error)
                {
                    // Errors are shown in a message box and not rethrown. The finally block still
                    // closes the progress window.
                    MessageBox.Show(Error.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    objSPB.Visible = false;
                    objSPB.Close();
                }
                this.m_objVeiwer.Close();
            }
        }

        /// <summary>
        /// 删除医嘱
        /// </summary>
        internal void Delete()
        {
            // Deletes the check order behind the selected tree node through the parent order form.
            // Nothing happens when no node is selected.
            if (this.m_objVeiwer.m_Time.SelectedNode != null)
            {
                clsBIHOrder vo = this.m_objVeiwer.m_Time.SelectedNode.Tag as clsBIHOrder;
                // The value comes from m_txtCheckRemark.Tag, which DataGridView_Add sets from the
                // study row's checkapply_vchr column.
                vo.m_strCheckRemark_vchr = this.m_objVeiwer.m_txtCheckRemark.Tag.ToString();

                // A return of 1 from the parent's Delete counts as success. Any other value leaves
                // the tree and the button unchanged.
                if (((frmBIHOrderInput)this.m_objVeiwer.m_objOrderDetail.ParentForm).Delete(vo) == 1)
                {
                    MessageBox.Show("删除成功!", "消息", MessageBoxButtons.OK);
                    this.m_objVeiwer.m_delete.Enabled = false;
                    if (this.m_objVeiwer.m_Time.SelectedNode != null)
                    {
                        this.m_objVeiwer.m_Time.Nodes.Remove(this.m_objVeiwer.m_Time.SelectedNode);
                    }
                }
            }


        }

        /// <summary>
        /// Shows one stored order as a single grid row with its summed charges and study status,
        /// and reloads the requisition fields saved for it. The row is filled only when the charge
        /// list is not null and the study lookup returns a positive code.
        /// </summary>
        internal void DataGridView_Add(clsBIHOrder order)
        {
            #region 添加明细表
            this.m_objVeiwer.m_dgvOrderDic.Rows.Clear();
            List<clsChargeForDisplay> aryDisplay = null;

            clsBIHOrderInputDomain objdm = new clsBIHOrderInputDomain(m_objCurrentOrder);
            Inf_clsBIHOrderService objsvc = new clsDcl_GetSvcObject().m_GetOrderSvcObject();

            DataTable dtba = new DataTable();
            DataTable dt_RegulationMaster = new DataTable();

            objdm.FillToolTipHashtable(order, out aryDisplay);

            if (aryDisplay != null)
            {
                if (objsvc.Selectt_patientandstudyinfo(objPrincipal, order.m_strOrderID, out dtba, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
                {
                    objsvc.Select_EMR_HIS(objPrincipal, order.m_strOrderID, out dt_RegulationMaster, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // Charges are totalled over every display line. For example, 12.5 and 30 give
                    // 42.50 after formatting to two decimals.
                    Double sum = 0d;
                    for (int i = 0; i < aryDisplay.Count; i++)
                    {
                        clsChargeForDisplay sss = aryDisplay[i];
                        sum = sum + sss.m_dblMoney;
                    }
                    // With no study row, the delete button is disabled and the status and time
                    // cells stay blank.
                    if (dtba.Rows.Count == 0)
                    {
                        this.m_objVeiwer.m_delete.Enabled = false;
                    }
                    // The row number cell is fixed at 0. Status comes from column 2 of the first
                    // study row via GetState, which also sets the delete button. Column 3 fills
                    // the execution-time cell.
                    string[] dm1 = { "0", order.m_strExecuteTypeName, order.m_strName, order.m_strPARTNAME_VCHR,
                                       order.m_dmlDosage.ToString(), order.m_strDosetypeName, order.m_strExecFreqName,
                                         order.m_dmlGet.ToString(), sum.ToString("0.00"), dtba.Rows.Count == 0 ? "" : GetState(dtba.Rows[0][2].ToString()), dtba.Rows.Count == 0 ? "" : dtba.Rows[0][3].ToString(),
                                         order.m_strREMARK_VCHR, order.m_strEntrust};
                    this.m_objVeiwer.m_dgvOrderDic.Rows.Add(dm1);
                    // The requisition fields are restored only when a saved record exists, and
                    // only its first row is used.
                    if (dt_RegulationMaster.Rows.Count > 0)
                    {
                        this.m_objVeiwer.m_txtBodyTrait.Text = dt_RegulationMaster.Rows[0]["physexam_vchr"].ToString();
                        this.m_objVeiwer.m_txtDiagnose.Text = dt_RegulationMaster.Rows[0]["admissiondiagnosis_vchr"].ToString();
                        this.m_objVeiwer.m_txtOldCheckResult.Text = dt_RegulationMaster.Rows[0]["historyresult_vchr"].ToString();
                        this.m_objVeiwer.m_txtCheckRemark.Text = dt_RegulationMaster.Rows[0]["studyrequestmemo_vchr"].ToString();
                        if (dtba.Rows.Count > 0)
                        {
                            this.m_objVeiwer.m_txtCheckRemark.Tag = dtba.Rows[0]["checkapply_vchr"].ToString();
                        }
                        this.m_objVeiwer.m_txtResultCT.Text = dt_RegulationMaster.Rows[0]["RESULTCT_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultX.Text = dt_RegulationMaster.Rows[0]["RESULTX_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultHS.Text = dt_RegulationMaster.Rows[0]["RESULTHS_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultECG.Text = dt_RegulationMaster.Rows[0]["RESULTECG_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultCSB.Text = dt_RegulationMaster.Rows[0]["RESULTCSB_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultSSS.Text = dt_RegulationMaster.Rows[0]["RESULTSSS_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultBL.Text = dt_RegulationMaster.Rows[0]["RESULTBL_VCHR"].ToString();
                        this.m_objVeiwer.m_txtResultOther.Text = dt_RegulationMaster.Rows[0]["RESULTOTHER_VCHR"].ToString();

                        #region 各种检查的选择是放射  超声  核磁
                        // Each Y/N pair is set from its flag column: 1 checks Y and clears N, and
                        // any other value checks N and clears Y.
                        if (dt_RegulationMaster.Rows[0]["CHECT_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheCT_Y.Checked = true;
                            this.m_objVeiwer.m_cheCT_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheCT_Y.Checked = false;
                            this.m_objVeiwer.m_cheCT_N.Checked = true;
                        }
                        if (dt_RegulationMaster.Rows[0]["CHEX_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheX_Y.Checked = true;
                            this.m_objVeiwer.m_cheX_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheX_Y.Checked = false;
                            this.m_objVeiwer.m_cheX_N.Checked = true;
                        }
                        if (dt_RegulationMaster.Rows[0]["CHEHS_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheHS_Y.Checked = true;
                            this.m_objVeiwer.m_cheHS_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheHS_Y.Checked = false;
                            this.m_objVeiwer.m_cheHS_N.Checked = true;
                        }
                        if (dt_RegulationMaster.Rows[0]["CHEECG_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheECG_Y.Checked = true;
                            this.m_objVeiwer.m_cheECG_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheECG_Y.Checked = false;
                            this.m_objVeiwer.m_cheECG_N.Checked = true;
                        }
                        if (dt_RegulationMaster.Rows[0]["CHECSB_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheCSB_Y.Checked = true;
                            this.m_objVeiwer.m_cheCSB_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheCSB_Y.Checked = false;
                            this.m_objVeiwer.m_cheCSB_N.Checked = true;
                        }
                        if (dt_RegulationMaster.Rows[0]["CHESSS_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheSSS_Y.Checked = true;
                            this.m_objVeiwer.m_cheSSS_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheSSS_Y.Checked = false;
                            this.m_objVeiwer.m_cheSSS_N.Checked = true;
                        }
                        if (dt_RegulationMaster.Rows[0]["CHEBL_INT"].ToString() == "1")
                        {
                            this.m_objVeiwer.m_cheBL_Y.Checked = true;
                            this.m_objVeiwer.m_cheBL_N.Checked = false;
                        }
                        else
                        {
                            this.m_objVeiwer.m_cheBL_Y.Checked = false;
                            this.m_objVeiwer.m_cheBL_N.Checked = true;
                        }
                        #endregion
                        this.m_objVeiwer.m_txtCode.Text = dt_RegulationMaster.Rows[0]["APPCODE_VCHR"].ToString();
                        // The stored date text is parsed with DateTime.Parse under the current
                        // culture.
                        this.m_objVeiwer.m_dateAppTime.Value = DateTime.Parse(dt_RegulationMaster.Rows[0]["APPDATE_DAT"].ToString());
                    }
                }
            }
            aryDisplay.Clear();
            #endregion
        }

        /// <summary>
        /// Turns a study status code into a label. As a side effect it enables the delete button
        /// only for code 0, the unregistered state. Codes outside 0 to 4 give an empty label and
        /// leave delete disabled.
        /// </summary>
        public string GetState(string id)
        {
            this.m_objVeiwer.m_delete.Enabled = false;
            switch (id)
            {
                case "0":
                    this.m_objVeiwer.m_delete.Enabled = true;
                    return "未登记";
                case "1":
                    return "预约";
                case "2":
                    return "已登记";
                case "3":
                    return "已检查";
                case "4":
                    return "完成";
            }
            return "";

        }

    }
    #endregion
}
