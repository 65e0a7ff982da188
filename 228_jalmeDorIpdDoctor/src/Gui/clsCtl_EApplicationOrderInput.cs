/*
 * Drives the exam-request order form. It fills patient details and a tree of earlier exam orders,
 * loads the diagnosis and physical-exam text, and lets the doctor pick an order group. It then
 * submits the group as new orders together with one request record. Set_GUI_Apperance must run
 * first, because every other method reads the form through m_objVeiwer. m_mthInt loads arrGroup,
 * which m_mthOpenGroupInput passes to the group dialog. The dialog's result, m_arrGroupOrder, is
 * later used by m_mthFillInputOrderDic and m_mthSendEApplicationAndInputOrder. The symptom,
 * diagnosis and body-trait strings are kept in fields, so each one is fetched from the record
 * service only while it is still empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Emr.AssistantTool.Gui.Interface;

using jalmeDor.Emr.Control.Share;


namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// Holds per-form state between calls: the cached patient texts, the groups found for the order
    /// category, and the group orders the doctor last chose.
    /// </summary>
    internal class clsCtl_EApplicationOrderInput : clsController_Base
    {
        /// <summary>
        /// 组套医嘱返回对象
        /// </summary>
        public ArrayList m_arrGroupOrder = null;
        /// <summary>
        /// 医嘱类别ID
        /// </summary>
        internal ArrayList m_arrOrderCate = new ArrayList(1);
        /// <summary>
        /// 医嘱细项数据
        /// </summary>
        internal clsBIHOrderGroup[] arrGroup = null;
        /// <summary>
        /// 查体数据
        /// </summary>
        private string strBodyTrait = "";
        /// <summary>
        /// 验证员工密码
        /// </summary>
        private frmVerifyEmpByPwd login = new frmVerifyEmpByPwd();
        /// <summary>
        /// 主诉
        /// </summary>
        private string strSymptom = "";
        /// <summary>
        /// 诊断
        /// </summary>
        private string strDiagnose = "";

        private Dictionary<string, clsBIHOrder> m_dtnBihorderVO = null;
        /// <summary>
        /// The form this controller serves; it stays null until Set_GUI_Apperance runs.
        /// </summary>
        private frmEApplicationOrderInput_Toem m_objVeiwer = null;
        #region clsController_Base 成员
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast assumes the base form passed in is always a frmEApplicationOrderInput_Toem;
            // any other form type throws InvalidCastException here.
            m_objVeiwer = (frmEApplicationOrderInput_Toem)frmMDI_Child_Base_in;
        }
        #endregion

        /// <summary>
        /// A fresh order-input form used only to construct the clsBIHOrderInputDomain in
        /// DataGridView_Add.
        /// </summary>
        frmBIHOrderInput m_objCurrentOrder = new frmBIHOrderInput();
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="arrOrder"></param>
        internal void m_mthInt(List<clsBIHOrder> arrOrder)
        {
            // The wait cursor and progress window cover the several service calls below; both are
            // reset at the end of the method.
            this.m_objVeiwer.Cursor = Cursors.WaitCursor;
            jalmeDor.Ipd.Base.Gui.frmSearchProgressBar pb = new jalmeDor.Ipd.Base.Gui.frmSearchProgressBar();
            pb.lblTile.Text = "初始化病人信息";
            pb.m_mthShowWindow("检索内容:", "检索病人基本信息");
            // DoEvents lets the progress window paint before the blocking queries start.
            Application.DoEvents();

            //病人合基本信息
            m_objVeiwer.m_txtBed.Text = m_objVeiwer.m_objPatientInfoVO.m_strBedName;
            // These boxes are read-only copies of the patient value object held by the form;
            // nothing here writes them back.
            m_objVeiwer.m_txtPatientName.Text = m_objVeiwer.m_objPatientInfoVO.m_strPatientName;
            m_objVeiwer.m_txtSex.Text = m_objVeiwer.m_objPatientInfoVO.m_strSex;
            m_objVeiwer.m_txtAge.Text = m_objVeiwer.m_objPatientInfoVO.m_strAge;
            m_objVeiwer.m_txtInPatientId.Text = m_objVeiwer.m_objPatientInfoVO.m_strInHjalririaNo;
            m_objVeiwer.m_txtPatientId.Text = m_objVeiwer.m_objPatientInfoVO.m_strPatientID;


            //时间选项树
            TreeNode pNode = this.m_objVeiwer.m_Time.Nodes[0];
            // A null order list leaves the time tree with only its root, so no earlier order can
            // be selected.
            if (arrOrder != null)
            {
                int m = 0;

                // Walks the list from last to first, so the order at the end of arrOrder becomes
                // the root's first child. Only orders whose category name is exactly "检查" (exam)
                // get a node.
                for (int i = arrOrder.Count - 1; i >= 0; i--)
                {
                    if (arrOrder[i].m_strOrderDicCateName.Equals("检查"))
                    {
                        // Each node's text is the order's creation time, converted with the
                        // current culture's default DateTime format.
                        pNode.Nodes.Add(new
                        TreeNode(arrOrder[i].m_dtCreatedate.ToString()));
                        // m counts only the nodes added, so Nodes[m] is the child just added even
                        // when non-exam orders are skipped. Delete later reads the order back from
                        // Tag.
                        this.m_objVeiwer.m_Time.Nodes[0].Nodes[m].Tag = arrOrder[i];

                        m++;
                    }
                }
            }
            // Expanding happens even when no child was added, which leaves an empty root open.
            pNode.Expand();

            // 默认选择最新的医嘱

            if (pNode.Nodes != null && pNode.Nodes.Count > 0)
            {
                // Checks the first child, which is the last matching entry of arrOrder, because of
                // the reverse loop above.
                pNode.Nodes[0].Checked = true;
            }


            pb.lblContent.Text = "检索病人申请信息";
            pb.Refresh();

            // Fills the diagnosis and body-trait boxes before the order groups are loaded.
            this.m_mthGetPatientEapplyInfo();

            pb.lblContent.Text = "检索医嘱类别";
            pb.Refresh();
            clsDcl_InputOrder m_objInputOrder = new clsDcl_InputOrder();
            // Searches with an empty first argument, the form's order category and the login's
            // ward, and puts the result in arrGroup. The returned status code is not checked, so a
            // failed search can leave arrGroup null.
            long m_lngRes = m_objInputOrder.m_lngFindGroup_apply("",
                m_objVeiwer.m_strOrderCateId,
                m_objVeiwer.LoginInfo.m_strInpatientAreaID, 0, out arrGroup);

            m_objInputOrder = null;

            pb.Visible = false;
            // Hides and closes the progress window only when no exception occurs earlier in the
            // method.
            pb.Close();

            this.m_objVeiwer.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 当选择诊断或查体点击时，加载诊断或查体（数据库数据），如果点击了加载选择数据，则从界面上获取数据
        /// </summary>
        /// <param name="p_strContorlName"></param>
        internal void m_mthGetPatientEapplyInfo(string p_strContorlName)
        {
            // Only the two label names below do anything; any other control name leaves both boxes
            // unchanged.
            switch (p_strContorlName)
            {
                case "m_lblDiagnose":
                    // The diagnosis is fetched only while strDiagnose is empty. The call fills
                    // strSymptom and strDiagnose together through ref.
                    if (string.IsNullOrEmpty(this.strDiagnose))
                    {
                        clsEMRPublicInfo m_emrPublic = new clsEMRPublicInfo();
                        m_emrPublic.m_mthGetPresentIllnessAndInDiagnosis(m_objVeiwer.m_objPatientInfoVO.m_strRegisterID,
                        ref strSymptom, ref strDiagnose);

                        m_emrPublic = null;
                    }
                    // The cached value is written even when the fetch returns nothing, which
                    // clears the box.
                    m_objVeiwer.m_txtDiagnose.Text = strDiagnose;
                    break;
                // The body trait is built once and then reused; clicking again only rewrites the
                // box.
                case "m_lblBodyTrait":
                    //查体
                    if (string.IsNullOrEmpty(this.strBodyTrait))
                    {
                        clsEMRPublicInfo m_emrPublic = new clsEMRPublicInfo();
                        // Symptom and diagnosis are fetched again here, so the symptom appended
                        // below is current when the body trait is first built.
                        m_emrPublic.m_mthGetPresentIllnessAndInDiagnosis(
                        m_objVeiwer.m_objPatientInfoVO.m_strRegisterID,
                        ref strSymptom, ref strDiagnose);

                        m_emrPublic = null;

                        // A temporary vital-signs control loads the patient's readings by
                        // registration ID. It is disposed once its four values have been read.
                        ctlPatientVitalSigns m_ctlVitalSigns = new ctlPatientVitalSigns();
                        m_ctlVitalSigns.m_mthShowData(
                        m_objVeiwer.m_objPatientInfoVO.m_strRegisterID);

                        //体温、脉搏、呼吸、血压
                        this.strBodyTrait += "体温" + m_ctlVitalSigns.m_strGetTemperature + ";";
                        this.strBodyTrait += "脉搏" + m_ctlVitalSigns.m_strGetPulse + ";";
                        this.strBodyTrait += "呼吸" + m_ctlVitalSigns.m_strGetRespiration + ";";
                        this.strBodyTrait += "血压" + m_ctlVitalSigns.m_strGetBP + ";";

                        m_ctlVitalSigns.Dispose();
                        m_ctlVitalSigns = null;
                    }

                    // The box shows the vital-signs text followed directly by the symptom, with no
                    // separator between them.
                    m_objVeiwer.m_txtBodyTrait.Text = strBodyTrait + strSymptom;
                    break;
            }
        }
        /// <summary>
        /// 从数据库中获取诊断及查体数据
        /// </summary>
        internal void m_mthGetPatientEapplyInfo()
        {
            //诊断
            if (string.IsNullOrEmpty(this.strSymptom) || string.IsNullOrEmpty(this.strDiagnose))
            {
                // Runs when either cached text is empty. The single call refreshes symptom and
                // diagnosis together.
                clsEMRPublicInfo m_emrPublic = new clsEMRPublicInfo();
                m_emrPublic.m_mthGetPresentIllnessAndInDiagnosis(m_objVeiwer.m_objPatientInfoVO.m_strRegisterID,
                ref strSymptom, ref strDiagnose);

                m_emrPublic = null;
            }

            m_objVeiwer.m_txtDiagnose.Text = strDiagnose;

            //查体
            if (string.IsNullOrEmpty(this.strBodyTrait))
            {
                // When the body trait is still empty, symptom and diagnosis are fetched a second
                // time before the vital signs are read.
                clsEMRPublicInfo m_emrPublic = new clsEMRPublicInfo();
                m_emrPublic.m_mthGetPresentIllnessAndInDiagnosis(
                m_objVeiwer.m_objPatientInfoVO.m_strRegisterID,
                ref strSymptom, ref strDiagnose);


                ctlPatientVitalSigns m_ctlVitalSigns = new ctlPatientVitalSigns();
                m_ctlVitalSigns.m_mthShowData(
                m_objVeiwer.m_objPatientInfoVO.m_strRegisterID);

                //体温、脉搏、呼吸、血压
                this.strBodyTrait += "体温" + m_ctlVitalSigns.m_strGetTemperature + ";";
                this.strBodyTrait += "脉搏" + m_ctlVitalSigns.m_strGetPulse + ";";
                this.strBodyTrait += "呼吸" + m_ctlVitalSigns.m_strGetRespiration + ";";
                this.strBodyTrait += "血压" + m_ctlVitalSigns.m_strGetBP + ";";

                // The vital-signs control is disposed right after its readings are copied into
                // strBodyTrait.
                m_ctlVitalSigns.Dispose();
                m_ctlVitalSigns = null;
            }

            // Same layout as the label-click path: vital-signs text, then the symptom.
            m_objVeiwer.m_txtBodyTrait.Text = strBodyTrait + strSymptom;
        }
        /// <summary>
        /// 打开医嘱组套录入界面
        /// </summary>
        internal void m_mthOpenGroupInput()
        {
            clsBIHOrder m_objOrder = null;
            // The detail control supplies a base order through out. It is used as the template
            // passed to the group dialog.
            m_objVeiwer.m_objOrderDetail.SetTheBaseOrder(out m_objOrder);

            // The group dialog gets arrGroup from m_mthInt, the login's employee and ward IDs, and
            // the same detail control.
            frmBIHOrderGroupInput m_form = new frmBIHOrderGroupInput(arrGroup, "", m_objOrder,
            m_objVeiwer.LoginInfo.m_strEmpID, m_objVeiwer.LoginInfo.m_strInpatientAreaID, 0, 0,
            m_objVeiwer.m_objOrderDetail);
            m_form.m_objOrderDetail = m_objVeiwer.m_objOrderDetail;
            if (m_form.ShowDialog() == DialogResult.OK)
            {

                // A cancelled dialog keeps the previous m_arrGroupOrder and the previous type
                // name.
                m_arrGroupOrder = m_form.m_arrGroupOrder;

                //选择的医嘱组套名字 
                m_objVeiwer.m_txtOrderDicType.Text = m_form.m_strOrderDicTypeName;

                // An empty selection leaves the grid showing whatever it held before.
                if (m_arrGroupOrder.Count > 0)
                {
                    this.m_mthFillInputOrderDic();
                }
            }
        }
        /// <summary>
        /// 申请单信息加载
        /// </summary>
        internal void m_mthFillInputOrderDic()
        {
            // Clearing first means the grid shows only the current group selection and never adds
            // to an earlier one.
            m_objVeiwer.m_dgvOrderDic.Rows.Clear();
            clsBIHOrder m_objOrder = null;
            string[] strRow = new string[13];
            int m_intRow = 0;
            // Numbering starts from the row count left after clearing. With a count of 0, three
            // orders are numbered "1", "2" and "3".
            int m_intXh = m_objVeiwer.m_dgvOrderDic.Rows.Count;//序号
            for (int i = 0; i < m_arrGroupOrder.Count; i++)
            {
                m_objOrder = (clsBIHOrder)m_arrGroupOrder[i];
                // The compound expression increments m_intXh and stores the new value as the row's
                // number in one step.
                strRow[0] = System.Convert.ToString(m_intXh = m_intXh + 1);
                strRow[1] = m_objOrder.m_strExecuteTypeName;//医嘱类型
                strRow[2] = m_objOrder.m_strName;//医嘱项目名称

                // The specimen takes priority over the body part. If both IDs are blank after
                // trimming, the column is empty.
                if (!m_objOrder.m_strSAMPLEID_VCHR.Trim().Equals(""))
                {
                    strRow[3] = m_objOrder.m_strSAMPLEName_VCHR;//标本
                }
                else if (!m_objOrder.m_strPARTID_VCHR.Trim().Equals(""))
                {
                    strRow[3] = m_objOrder.m_strPARTNAME_VCHR;//部位
                }
                else
                {
                    strRow[3] = "";
                }
                // Dosage and its unit are joined with no space, e.g. 2 and "g" give "2g".
                strRow[4] = m_objOrder.m_dmlDosage.ToString() + m_objOrder.m_strDosageUnit;//剂量
                strRow[5] = m_objOrder.m_strDosetypeName;//剂量单位
                strRow[6] = m_objOrder.m_strExecFreqName;//医嘱执行频率
                strRow[7] = m_objOrder.m_dmlGet.ToString();//数量
                strRow[8] = m_objOrder.m_dmlPrice.ToString();//单价
                strRow[9] = EqualsStatus(m_objOrder.m_intStatus);//执行状态
                strRow[10] = m_objOrder.m_strExeTime;//执行时间
                strRow[11] = m_objOrder.m_strREMARK_VCHR;//备注
                strRow[12] = m_objOrder.m_strEntrust;//记账单号
                // Rows.Add returns the new row's index, which is used to attach the order object
                // to that row.
                m_intRow = m_objVeiwer.m_dgvOrderDic.Rows.Add(strRow);
                m_objVeiwer.m_dgvOrderDic.Rows[m_intRow].Tag = m_objOrder;

            }
        }
        /// <summary>
        /// 医嘱状态状态
        /// </summary>
        /// <param name="intStatus"></param>
        /// <returns></returns>
        private string EqualsStatus(int intStatus)
        {
            // Status codes 0 to 7 have their own labels. Any other value, negative ones included,
            // maps to the deleted/void label.
            switch (intStatus)
            {
                case 0: return "创建";
                case 1: return "提交";
                case 2: return "执行";
                case 3: return "停止";
                case 4: return "重整";
                case 5: return "已审核提交";
                case 6: return "审核停止";
                case 7: return "退回";
                default: return "已删除或作废";
            }
        }
        /// <summary>
        /// 发送申请单并进行医嘱提交
        /// </summary>
        internal void m_mthSendEApplicationAndInputOrder()
        {
            // Nothing is sent until a group dialog has returned OK at least once.
            if (m_arrGroupOrder == null)
            {
                return;
            }
            // With an empty group there is no progress window, no service call, and the form stays
            // open.
            if (m_arrGroupOrder.Count > 0)
            {
                jalmeDor.Ipd.Base.Gui.frmSearchProgressBar pb = new jalmeDor.Ipd.Base.Gui.frmSearchProgressBar();
                pb.lblTile.Text = "发送申请单和提交医嘱";
                pb.m_mthShowWindow("处理内容:", "保存医嘱。。。");
                Application.DoEvents();
                try
                {
                    // The order service is obtained afresh for every send.
                    jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderService svOrder = new clsDcl_GetSvcObject().m_GetOrderSvcObject();
                    string[] m_arrOrderID = null;
                    clsBIHOrder m_objOrder = null;
                    // One request record is shared by every order in the group.
                    clsBIHCheckRequisitionVO m_objCheckVO = new clsBIHCheckRequisitionVO();//申请单记录

                    // Each pass overwrites the same record. After the loop it carries the
                    // diagnosis, exam and remark texts from the form and the order ID of the last
                    // group order.
                    for (int i = 0; i < m_arrGroupOrder.Count; i++)
                    {
                        m_objOrder = (clsBIHOrder)m_arrGroupOrder[i];
                        m_objCheckVO.m_strREGISTERID_CHR = m_objVeiwer.m_objPatientInfoVO.m_strRegisterID;//住院登记号
                        m_objCheckVO.m_strORDERID_CHR = m_objOrder.m_strOrderID;//医嘱ID
                        m_objCheckVO.m_strADMISSIONDIAGNOSIS_VCHR = m_objVeiwer.m_txtDiagnose.Text;//初步诊断
                        m_objCheckVO.m_strPHYSEXAM_VCHR = m_objVeiwer.m_txtBodyTrait.Text;//查体
                        m_objCheckVO.m_strOldCheckResult_vchr = m_objVeiwer.m_txtOldCheckResult.Text;//以往同部位检查结果
                        // A new order-input form is created only to read the login ID of the
                        // operator.
                        m_objCheckVO.m_strCREATEUSERID = new frmBIHOrderInput().GetLoninfoID();//操作员
                        m_objCheckVO.m_dtmRECORDDATE_DAT = DateTime.Now;//录入时间
                        m_objCheckVO.m_strCheckRemark_vchr = m_objVeiwer.m_txtCheckRemark.Text;//检查备注
                        m_objCheckVO.m_dtmCREATEDATE_DAT = DateTime.Now;//创建时间
                    }
                    // Submits all group orders plus the request record in one call. New order IDs
                    // come back through m_arrOrderID. The status code is not checked; only
                    // exceptions reach the catch block.
                    svOrder.m_lngAddNewOrderByGroup(objPrincipal, out m_arrOrderID, m_arrGroupOrder, m_objCheckVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // The dictionary's capacity comes from the number of returned IDs, but it
                    // holds only one entry, keyed by the request record's order ID.
                    Dictionary<string, clsBIHCheckRequisitionVO> m_dtnCheckVO = new Dictionary<string, clsBIHCheckRequisitionVO>(m_arrOrderID.Length);

                    // Progress text updates have no work between them; they only show which stage
                    // is running.
                    m_dtnCheckVO.Add(m_objCheckVO.m_strORDERID_CHR, m_objCheckVO);
                    pb.lblContent.Text = "处理医嘱数据。。。";
                    pb.Refresh();

                    pb.lblContent.Text = "刷新医嘱数据。。。";
                    pb.Refresh();
                    ((frmBIHOrderInput)m_objVeiwer.m_objOrderDetail.ParentForm).cmdRefurbish_Click(null, null);

                    pb.lblContent.Text = "发送申请单记录与提交医嘱数据。。。";
                    pb.Refresh();

                    ((frmBIHOrderInput)m_objVeiwer.m_objOrderDetail.ParentForm).m_objDomain.m_mthShowCommitForm(m_dtnCheckVO);

                    MessageBox.Show("操作成功！");

                }
                catch (Exception objEx)
                {
                    // Any failure in saving, refreshing or committing is reported in a message box
                    // and not rethrown.
                    MessageBox.Show(objEx.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    pb.Visible = false;
                    // The progress window closes on both success and error.
                    pb.Close();
                }
                // The form closes after an error as well, so the doctor's current selection is not
                // kept.
                m_objVeiwer.Close();
            }

        }
        //删除数据
        internal void Delete()
        {
            // With no node selected, nothing is deleted and no message is shown.
            if (this.m_objVeiwer.m_Time.SelectedNode != null)
            {
                // The root node carries no order in its Tag, so selecting it gives null here.
                clsBIHOrder m_Order = m_objVeiwer.m_Time.SelectedNode.Tag as clsBIHOrder;
                // The remark comes from the Tag set by DataGridView_Add. It is empty when that
                // method found no detail rows, and null Tag throws if the method never ran.
                m_Order.m_strCheckRemark_vchr = m_objVeiwer.m_txtCheckRemark.Tag.ToString();
                // The parent order form performs the deletion; only a return of 1 counts as
                // success.
                if (((frmBIHOrderInput)m_objVeiwer.m_objOrderDetail.ParentForm).Delete(m_Order) == 1)
                {
                    MessageBox.Show("删除成功!", "消息", MessageBoxButtons.OK);
                    // Deletion is not offered again until another node is shown through
                    // DataGridView_Add.
                    this.m_objVeiwer.m_delete.Enabled = false;
                    if (this.m_objVeiwer.m_Time.SelectedNode != null)
                    {
                        this.m_objVeiwer.m_Time.Nodes.Remove(this.m_objVeiwer.m_Time.SelectedNode);//删除后清除选中的节点
                    }
                }
            }
        }
        /// <summary>
        /// 传入结点数据，在表中放入添加的数据
        /// </summary>
        /// <param name="order"></param>
        internal void DataGridView_Add(clsBIHOrder order)
        {
            // The grid is cleared even when the lookups below find nothing, which leaves it empty.
            m_objVeiwer.m_dgvOrderDic.Rows.Clear();
            List<clsChargeForDisplay> m_lstReturn = null;
            clsBIHOrderInputDomain m_dblMain = new clsBIHOrderInputDomain(m_objCurrentOrder);
            jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderService m_objOrderSvc = new clsDcl_GetSvcObject().m_GetOrderSvcObject();
            System.Data.DataTable _dtDetailData = new System.Data.DataTable();
            System.Data.DataTable dtHis_Emr_data = new System.Data.DataTable();
            //表存在数据并且查询数据也存在
            m_dblMain.FillToolTipHashtable(order, out m_lstReturn);
            // The block runs only when a charge list exists and the study lookup returns a
            // positive status. That lookup also fills _dtDetailData.
            if (m_lstReturn != null && m_objOrderSvc.Selectt_patientandstudyinfo(objPrincipal, order.m_strOrderID, out _dtDetailData, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
            {
                // Loads the saved request texts (exam, diagnosis, earlier result, remark) for the
                // same order ID.
                m_objOrderSvc.Select_EMR_HIS(objPrincipal, order.m_strOrderID, out dtHis_Emr_data, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // Charges are summed so an item with several unit prices shows one total, e.g.
                // 12.5 plus 7.5 shows "20.00".
                double m_dblMoney = 0;
                //同一个项目，如果对应多个单价则显示费用合计数

                for (int i = 0; i < m_lstReturn.Count; i++)
                {

                    clsChargeForDisplay m_objUIData = m_lstReturn[i];
                    m_dblMoney = m_dblMoney + m_objUIData.m_dblMoney;


                }

                string[] strRow = new string[13];
                // A single order is shown, so its number is always "0".
                strRow[0] = "0";//序号
                strRow[1] = order.m_strExecuteTypeName;//医嘱类型
                strRow[2] = order.m_strName;//医嘱项目名称

                strRow[3] = order.m_strPARTNAME_VCHR;//部位

                strRow[4] = order.m_dmlDosage.ToString();//剂量
                strRow[5] = order.m_strDosetypeName;//剂量单位
                strRow[6] = order.m_strExecFreqName;//医嘱执行频率
                strRow[7] = order.m_dmlGet.ToString();//数量
                strRow[8] = m_dblMoney.ToString("0.00");//单价
                // With no study detail, the status stays empty and deletion is disabled.
                if (_dtDetailData.Rows.Count == 0)
                {
                    m_objVeiwer.m_delete.Enabled = false;
                    strRow[9] = "";

                }
                else
                {
                    // Column 2 of the first detail row is the status code. GetState also sets
                    // whether the delete button is enabled.
                    strRow[9] = GetState(_dtDetailData.Rows[0][2].ToString());
                }

                // Column 3 of the same first row supplies the execution time.
                strRow[10] = _dtDetailData.Rows.Count == 0 ? "" : _dtDetailData.Rows[0][3].ToString();//执行时间
                strRow[11] = order.m_strREMARK_VCHR;//备注
                strRow[12] = order.m_strEntrust;//记账单号

                m_objVeiwer.m_dgvOrderDic.Rows.Add(strRow);
                // Each request text falls back to empty when no record row was found.
                this.m_objVeiwer.m_txtBodyTrait.Text = dtHis_Emr_data.Rows.Count > 0 ? dtHis_Emr_data.Rows[0]["physexam_vchr"].ToString() : "";
                this.m_objVeiwer.m_txtDiagnose.Text = dtHis_Emr_data.Rows.Count > 0 ? dtHis_Emr_data.Rows[0]["admissiondiagnosis_vchr"].ToString() : "";
                this.m_objVeiwer.m_txtOldCheckResult.Text = dtHis_Emr_data.Rows.Count > 0 ? dtHis_Emr_data.Rows[0]["historyresult_vchr"].ToString() : "";
                this.m_objVeiwer.m_txtCheckRemark.Text = dtHis_Emr_data.Rows.Count > 0 ? dtHis_Emr_data.Rows[0]["studyrequestmemo_vchr"].ToString() : "";
                // The apply value stored in this Tag is what Delete later copies into the order's
                // check remark.
                this.m_objVeiwer.m_txtCheckRemark.Tag = _dtDetailData.Rows.Count > 0 ? _dtDetailData.Rows[0]["checkapply_vchr"].ToString() : "";
            }
            if (m_lstReturn != null)
            {
                // The list is emptied after use; its totals have already been copied into the grid
                // row.
                m_lstReturn.Clear();
            }

        }
        /// <summary>
        /// 检查状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetState(string id)
        {
            // Delete is disabled by default and enabled only for code "0", so only an unregistered
            // study can be removed.
            m_objVeiwer.m_delete.Enabled = false;
            switch (id)
            {
                case ("0"):
                    m_objVeiwer.m_delete.Enabled = true;
                    return "未登记";

                case ("1"):
                    return "预约";

                case ("2"):
                    return "已登记";

                case ("3"):
                    return "已检查";

                case ("4"):
                    return "完成";
                // Unrecognized codes give an empty label and leave delete disabled.
                default:
                    return "";
            }
        }
    }
}
