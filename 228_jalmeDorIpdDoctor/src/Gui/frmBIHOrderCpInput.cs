/*
 * Lets a doctor pick items from a clinical pathway order template and return them to the calling
 * order-entry form, with the result reported through DialogResult and public fields. On load the
 * form reads hospital settings, has its clsCtl_OrderCpInput controller fill the pathway tree, and
 * then selects the tree node for the patient's current pathway step. Selecting a node makes the
 * controller fill the detail grid. Check clicks act on every row that shares a recipe number, and
 * the checked-cost total is recomputed after them. OK branches on m_intSourceType: in mode 0 the
 * saved orders are completed from their recipe's parent order and from unit and charge rules held
 * by the parent form; in mode 1 the selected dictionary items and a quantity are returned.
 */
namespace jalmeDor.Ipd.Doctor.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Cp.ValueObject;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Base.Global.Info;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using jalmeDor.Base.ValueObject;

    /// <summary>
    /// Dialog form whose grid, tree and public fields are shared with its controller, which every
    /// handler reaches by casting objController to clsCtl_OrderCpInput.
    /// </summary>
    public class frmBIHOrderCpInput : frmMDI_Child_Base
    {
        public clsSPECORDERCATE m_objSpecateVo;
        public Hashtable m_htBIHOrder = new Hashtable();
        public ArrayList m_arrBIHOrderKey = new ArrayList();
        public Hashtable m_htBIHOrderGroup = new Hashtable();
        public ArrayList m_arrBIHOrderGroupKey = new ArrayList();
        /// <summary>
        /// True only while a tree selection is rebinding the detail grid; it is set false again
        /// once the rebind is done.
        /// </summary>
        public bool m_blGpChange = false;
        /// <summary>
        /// Sum of price times quantity over the checked detail rows, rebuilt by theCheckItemCout
        /// and reset to 0 when a new tree node is selected.
        /// </summary>
        public decimal m_dlCheckItem = 0;
        public ArrayList m_arrSameNo = new ArrayList();
        /// <summary>
        /// Patient's current pathway step, filled in Load; it is used as a 1-based index into the
        /// children of the first root node.
        /// </summary>
        public int m_intCpNowNode = 0;
        public string m_strCpNowNodeDec = String.Empty;
        /// <summary>
        /// Pathway id and registration id used for the current-node lookup in Load; neither
        /// constructor sets them, so the caller assigns them before showing the form.
        /// </summary>
        public string m_strCpId = String.Empty;
        public string m_strRegisterId = String.Empty;
        /// <summary>
        /// Installs the controller and hands it this form; the casts of objController to
        /// clsCtl_OrderCpInput throughout the class depend on this exact type.
        /// </summary>
        public override void CreateController()
        {
            base.objController = new clsCtl_OrderCpInput();
            base.objController.Set_GUI_Apperance(this);
        }
        private DataColumn dataColumn50;
        public DataGridView m_dtvGroupDetail;
        private DataGridViewCheckBoxColumn dtv_Check;
        private DataGridViewTextBoxColumn dtv_DetalNo;
        private DataGridViewTextBoxColumn dtv_ExecuteType;
        private DataGridViewTextBoxColumn dtv_RecipeNo;
        private DataGridViewTextBoxColumn dtv_Name;
        private DataGridViewTextBoxColumn dtv_method;
        private DataGridViewTextBoxColumn dtv_Dosage;
        private DataGridViewTextBoxColumn dtv_UseType;
        private DataGridViewTextBoxColumn dtv_Freq;
        private DataGridViewTextBoxColumn dtv_Get;
        private DataGridViewTextBoxColumn dtv_Sum;
        private DataGridViewTextBoxColumn ATTACHTIMES_INT;
        private DataGridViewTextBoxColumn m_dgrExecTime;
        private DataGridViewTextBoxColumn m_dgrRemark;
        private DataGridViewTextBoxColumn dtv_ENTRUST;
        private DataGridViewTextBoxColumn RATETYPE_INT;
        private DataGridViewTextBoxColumn ZalranexTypeName;
        private DataColumn dataColumn49;
        private DataColumn dataColumn51;
        private DataColumn dataColumn48;
        internal DataTable dataTable6;
        private DataColumn dataColumn46;
        private DataColumn dataColumn47;
        private DataColumn dataColumn52;
        private DataColumn dataColumn71;
        private DataColumn dataColumn81;
        private DataColumn dataColumn87;
        private DataColumn dataColumn97;
        public DataGridView m_dtvChangeList;
        private DataGridViewTextBoxColumn dtv_NO;
        private DataGridViewTextBoxColumn dtv_ItemName;
        private DataGridViewTextBoxColumn dtv_ChargeClass;
        private DataGridViewTextBoxColumn dtv_ITEMSPEC_VCHR;
        private DataGridViewTextBoxColumn dtv_MinPrice;
        private DataGridViewTextBoxColumn dtv_QTY_INT;
        private DataGridViewTextBoxColumn dtv_priceAdd;
        private Panel panel3;
        private Panel panel1;
        internal TreeView treeView1;
        internal ImageList m_imgIcons;
        private DataColumn dataColumn86;
        private DataColumn dataColumn80;
        private DataColumn dataColumn85;
        private DataColumn dataColumn70;
        private DataColumn dataColumn79;
        private DataColumn dataColumn92;
        private DataColumn dataColumn69;
        private DataColumn dataColumn34;
        private DataColumn dataColumn36;
        private DataColumn dataColumn93;
        private DataColumn dataColumn35;
        private DataColumn dataColumn43;
        internal DataTable dataTable5;
        private DataColumn dataColumn38;
        private DataColumn dataColumn39;
        private DataColumn dataColumn40;
        private DataColumn dataColumn41;
        private DataColumn dataColumn42;
        private DataColumn dataColumn44;
        public clsBIHOrder baseBIHOrder = new clsBIHOrder();
        public DataGridView m_dgvOrder = null;
        public Dictionary<string, clsT_aid_bih_ordercate_VO> m_htOrderCate = new Dictionary<string, clsT_aid_bih_ordercate_VO>();
        /// <summary>
        /// Mode switch: 0 saves template orders on OK and hides the quantity box, 1 returns the
        /// selected dictionary items with a quantity.
        /// </summary>
        public int m_intSourceType = 0;
        /// <summary>
        /// Mode-1 results: the chosen dictionary items and the quantity typed in m_txtMount, filled
        /// when OK succeeds.
        /// </summary>
        public ArrayList m_arrOrderDic = new ArrayList();
        public decimal m_decMount = 0;
        /// <summary>
        /// Both flags start from the constructor arguments and may be overwritten by GetTheControl
        /// in mode 1.
        /// </summary>
        public bool m_blStopControl = true;
        public bool m_blDeableMedControl = false;
        public List<clsCpBihOrder> lstCpGroup;
        public DataTable m_dtOrderDic = new DataTable();
        public ArrayList m_strOrderCateList = new ArrayList();
        internal System.Windows.Forms.Label m_lblMount;
        internal System.Windows.Forms.TextBox m_txtMount;
        private GroupBox groupBox2;
        /// <summary>
        /// Orders read by OK in mode 0 after SaveTheGroup succeeds; it starts null and is not
        /// assigned in this class, so it must be set before OK runs.
        /// </summary>
        public ArrayList m_arrGroupOrder = null;
        internal Label m_lblChargeSum;
        internal jalmeDor.Ipd.Doctor.Gui.Control.ctlBIHOrderDetail m_objOrderDetail = null;
        internal int m_intAttachType = 0;
        internal string m_strEmpID = String.Empty;
        internal string m_strEmpName = String.Empty;
        public CheckBox m_chkRECIPENO_SAME;
        private IContainer components = null;
        public int m_intEapplyViwer = 0;
        /// <summary>
        /// Order id to unit and charge-flag data, and order id to frequency reference; both start
        /// null and are read with ContainsKey during mode-0 OK, so they must be assigned first.
        /// </summary>
        internal Dictionary<string, clsBIHOrderGroupOPUnit_VO> m_gDicOPUnit = null;
        internal Dictionary<string, string> m_gDicIDRefFreq = null;
        internal RadioButton ra_selectBack;
        internal RadioButton ra_selectAll;
        private DataColumn dataColumn33;
        private DataColumn dataColumn32;
        private DataColumn dataColumn53;
        private DataColumn dataColumn31;
        private DataColumn dataColumn45;
        private DataColumn dataColumn54;
        private DataColumn dataColumn37;
        private DataColumn dataColumn13;
        private DataColumn dataColumn29;
        private DataColumn dataColumn55;
        private DataColumn dataColumn21;
        private DataColumn dataColumn76;
        private DataColumn dataColumn60;
        private DataColumn dataColumn75;
        private DataColumn dataColumn82;
        private DataColumn dataColumn74;
        private DataColumn dataColumn61;
        private DataColumn dataColumn66;
        private DataColumn dataColumn12;
        private DataColumn dataColumn64;
        private DataColumn dataColumn11;
        private DataColumn dataColumn3;
        private DataColumn dataColumn10;
        private DataColumn dataColumn2;
        private DataColumn dataColumn4;
        private DataColumn dataColumn1;
        internal DataTable m_dtMain;
        private DataColumn dataColumn5;
        private DataColumn dataColumn62;
        private DataColumn dataColumn63;
        private DataColumn dataColumn89;
        internal DataSet dataSet1;
        internal DataTable dataTable1;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn88;
        private DataColumn dataColumn94;
        private DataColumn dataColumn95;
        internal DataTable dataTable2;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn56;
        private DataColumn dataColumn57;
        private DataColumn dataColumn58;
        private DataColumn dataColumn59;
        private DataColumn dataColumn65;
        private DataColumn dataColumn67;
        private DataColumn dataColumn72;
        private DataColumn dataColumn73;
        private DataColumn dataColumn77;
        private DataColumn dataColumn83;
        private DataColumn dataColumn96;
        internal DataTable dataTable3;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private DataColumn dataColumn68;
        private DataColumn dataColumn78;
        private DataColumn dataColumn84;
        private DataColumn dataColumn90;
        private DataColumn dataColumn91;
        internal DataTable dataTable4;
        private DataColumn dataColumn30;
        private Button btExit;
        private Button btnOK;

        /// <summary>
        /// Order-detail control of the caller; its ParentForm is cast to frmBIHOrderInput in OK,
        /// and it applies the per-order quantity rules there.
        /// </summary>
        jalmeDor.Ipd.Doctor.Gui.Control.ctlBIHOrderDetail m_ctlOrder = null;

        /// <summary>
        /// Leaves lstCpGroup and m_ctlOrder null, so mode-0 OK cannot run on a form built this way.
        /// </summary>
        public frmBIHOrderCpInput()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's template groups, order, category map, grid, special-category object,
        /// mode and control flags for later use by the controller and OK.
        /// </summary>
        public frmBIHOrderCpInput(List<clsCpBihOrder> p_lstCpGroup, clsBIHOrder m_BIHOrder, Dictionary<string, jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO> m_OrderCate, DataGridView m_dgOrder, clsSPECORDERCATE m_SpecateVo, int m_intClass, int m_intType, bool StopControl, bool DeableMedControl, jalmeDor.Ipd.Doctor.Gui.Control.ctlBIHOrderDetail ctlOrder)
        {
            this.InitializeComponent();
            this.lstCpGroup = p_lstCpGroup;
            this.baseBIHOrder = m_BIHOrder;
            this.m_htOrderCate = m_OrderCate;
            this.m_dgvOrder = m_dgOrder;
            this.m_objSpecateVo = m_SpecateVo;
            this.m_intSourceType = m_intType;
            this.m_blStopControl = StopControl;
            this.m_blDeableMedControl = DeableMedControl;
            this.TopMost = false;
            this.m_ctlOrder = ctlOrder;
        }

        /// <summary>
        /// The steps run in order: view setup and settings, tree fill by the controller, the
        /// select-all default, then selection of the patient's current node.
        /// </summary>
        private void frmBIHOrderGroupInput_Load(object sender, EventArgs e)
        {
            this.iniTheView();
            ((clsCtl_OrderCpInput)this.objController).bindGroupTree();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.EAST_SUPERIOR)
            {
                //该医院默认不选中
                this.ra_selectAll.Checked = false;
            }
            else
            {
                // Setting an unchecked radio button to true raises CheckedChanged, so
                // selectAll_CheckedChanged runs over whatever rows the grid holds at this point;
                // setting it to false on an unchecked button raises nothing.
                this.ra_selectAll.Checked = true;
            }
            // The data-access object is created only for the current-node lookup and disposed
            // right after it; the out parameters are written straight into the node fields.
            clsDcl_InputOrder dcl = new clsDcl_InputOrder();
            long m = dcl.m_lngDclGetCpNowNodePatient(m_strRegisterId, this.m_strCpId, out this.m_intCpNowNode, out this.m_strCpNowNodeDec);
            dcl.Dispose();
            dcl = null;
            // A positive return means the lookup succeeded; otherwise the title stays plain and no
            // node is selected.
            if (m > 0)
            {
                this.Text = "临床路径医嘱模板  病人当前所在节点【" + this.m_strCpNowNodeDec + "】";
                // The node number is 1-based, e.g. step 3 picks child index 2 of the first root; a
                // number of 0 or one past the child count throws. Setting SelectedNode raises
                // AfterSelect, which fills the grid for that step.
                TreeNode cpNode = this.treeView1.Nodes[0].Nodes[this.m_intCpNowNode - 1];
                this.treeView1.SelectedNode = cpNode;
            }
        }

        /// <summary>
        /// Both modes start the quantity at "1", so an untouched box yields 1 in mode 1. Only mode
        /// 1 shows the box and reads the hospital settings.
        /// </summary>
        private void iniTheView()
        {
            if (this.m_intSourceType == 0)
            {
                this.m_txtMount.Text = "1";
                this.m_txtMount.Visible = false;
                this.m_lblMount.Visible = false;
            }
            else
            {
                this.m_txtMount.Text = "1";
                this.m_txtMount.Visible = true;
                this.m_lblMount.Visible = true;
                this.GetTheControl();
            }
            if (this.m_intEapplyViwer == 1)
            {
            }
        }

        /// <summary>
        /// Reads settings 1036 and 1037 in one query. A status of "0" clears the mapped flag, and
        /// any other value, including empty, sets it. If the query fails or returns no rows, the
        /// constructor values stay. Setting 1036 drives m_blDeableMedControl and 1037 drives
        /// m_blStopControl.
        /// </summary>
        internal void GetTheControl()
        {
            jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput objTemp = (jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput)this.objController;
            List<string> setIDList = new List<string>();
            setIDList.Add("1036");//医生站停嘱是否全院控制
            setIDList.Add("1037");//是否启用药品权限控制
            DataTable rtnTable = null;
            long lngRes = objTemp.GetTheHisControl(setIDList, out rtnTable);
            if (lngRes > 0 && rtnTable != null && rtnTable.Rows.Count > 0)
            {
                for (int i = 0; i < rtnTable.Rows.Count; i++)
                {
                    // TrimEnd lets ids with trailing padding still match their case labels; rows
                    // with other ids are ignored.
                    switch (rtnTable.Rows[i]["setid_chr"].ToString().TrimEnd())
                    {
                        case "1036":
                            if (rtnTable.Rows[i]["setstatus_int"].ToString().Equals("0"))
                            {
                                this.m_blDeableMedControl = false;
                            }
                            else
                            {
                                this.m_blDeableMedControl = true;
                            }
                            break;

                        case "1037":
                            if (rtnTable.Rows[i]["setstatus_int"].ToString().Equals("0"))
                            {
                                this.m_blStopControl = false;
                            }
                            else
                            {
                                this.m_blStopControl = true;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only nodes tagged with a clsCpBihOrder rebind the grid; any other node, such as the
        /// root, clears both the detail grid and the charge list.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is clsCpBihOrder)
            {
                clsCpBihOrder gInfo = (clsCpBihOrder)e.Node.Tag;
                this.m_blGpChange = true;

                this.m_dlCheckItem = 0;
                jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput objTemp = (jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput)this.objController;
                // The controller fills the detail grid for the node's trimmed pathway id and step
                // number.
                objTemp.bindGroupListView(((clsCpBihOrder)e.Node.Tag).m_strCpId.Trim(), ((clsCpBihOrder)e.Node.Tag).intCpNodeNo);
                // The hidden same-recipe box mirrors the template flag: any value above 0 checks
                // it.
                if (((clsCpBihOrder)e.Node.Tag).m_intISSAMERECIPENO_INT > 0)
                {
                    this.m_chkRECIPENO_SAME.Checked = true;
                }
                else
                {
                    this.m_chkRECIPENO_SAME.Checked = false;
                }

                objTemp = null;
                this.m_blGpChange = false;
            }
            else
            {
                this.m_dtvGroupDetail.Rows.Clear();
                this.m_dtvChangeList.Rows.Clear();
            }
        }

        /// <summary>
        /// Runs only when the button becomes checked. Each row's whole recipe group is checked, and
        /// the group falls back to unchecked if any member is not selectable. For example, recipe 5
        /// with rows A (cell Tag "1") and B (cell Tag "0") ends with both unchecked. A group is
        /// handled again for each of its rows, with the same outcome.
        /// </summary>
        private void selectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ra_selectAll.Checked == true)
            {
                bool m_blCan = true;//保证原来选 则不改变，原来不选则保持不选
                string m_strCheck = "1";
                for (int i = 0; i < this.m_dtvGroupDetail.RowCount; i++)
                {
                    m_strCheck = "1";
                    m_blCan = true;
                    clsBIHOrder order = (clsBIHOrder)this.m_dtvGroupDetail.Rows[i].Tag;
                    selectRowWithSon(order.m_intRecipenNo, m_strCheck, out m_blCan);
                    if (!m_blCan)//子项有不能选择的
                    {
                        m_strCheck = "0";
                        selectRowWithSon(order.m_intRecipenNo, m_strCheck, out m_blCan);
                    }
                }
            }
            // The total is recomputed even when the button was unchecked.
            this.theCheckItemCout();
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Mode 0 completes and validates each saved order and aborts on the first failing order,
        /// leaving the dialog open, with earlier orders already changed. Mode 1 only validates the
        /// selection and the quantity.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            if (this.m_intSourceType == 0)
            {
                this.Cursor = Cursors.WaitCursor;
                jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput objTemp = (jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput)this.objController;
                // When SaveTheGroup returns false nothing else happens, apart from restoring the
                // cursor.
                if (objTemp.SaveTheGroup())
                {
                    if (this.m_arrGroupOrder.Count > 0)
                    {
                        // The caller's order-entry form supplies the source type, the
                        // nurse-station flag, store checks, store type rules and the quota check.
                        frmBIHOrderInput frmParent = (frmBIHOrderInput)m_ctlOrder.ParentForm;

                        //处方号服务端 生成处方号 一个处方号只有一个父记录
                        Dictionary<string, clsBIHOrder> dicFatherOrder = new Dictionary<string, clsBIHOrder>(this.lstCpGroup.Count);
                        //判断是否在护士站
                        int intNursesView = frmParent.m_intNursesView;
                        // First pass: stamps source and ward on every order, and marks the first
                        // order seen for each recipe number as that recipe's parent. For example,
                        // orders X then Y on recipe 7 make X the parent.
                        for (int i = 0; i < this.m_arrGroupOrder.Count; i++)
                        {
                            clsBIHOrder order = (clsBIHOrder)this.m_arrGroupOrder[i];
                            #region 赋值医嘱来源  护士站临嘱时
                            order.m_intSOURCETYPE_INT = frmParent.m_intSOURCETYPE_INT;
                            order.m_strCURNURSEUNIT_VCHR = frmParent.m_ctlPatient.m_objPatient.m_strAreaID;
                            if (intNursesView == 1)
                            {
                                order.m_intOrderType = 2;//护士站添加医嘱
                            }
                            #endregion
                            // Dictionary keys are recipe numbers as strings; later orders with the
                            // same number keep their parent flag unchanged.
                            if (!dicFatherOrder.ContainsKey(order.m_intRecipenNo.ToString()))
                            {
                                order.m_intIFPARENTID_INT = 1;
                                dicFatherOrder.Add(order.m_intRecipenNo.ToString(), order);
                            }
                        }
                        clsBIHOrderGroupOPUnit_VO objOpUnit = null;
                        string[] strErrorArr = null;
                        string strErrorMsg = "";
                        DataTable gDtOrderDic = objTemp.m_GetListDataSource();
                        int intRowCount = gDtOrderDic.Rows.Count;
                        // Second pass: each order copies type, dose type, frequency,
                        // out-medication days and extra times from its recipe's parent, so in the
                        // example Y takes X's frequency. A parent copies from itself.
                        for (int i = 0; i < this.m_arrGroupOrder.Count; i++)
                        {
                            clsBIHOrder objOrder = (clsBIHOrder)this.m_arrGroupOrder[i];
                            if (dicFatherOrder.ContainsKey(objOrder.m_intRecipenNo.ToString()))
                            {
                                clsBIHOrder objTopFatherOrder = dicFatherOrder[objOrder.m_intRecipenNo.ToString()];
                                objOrder.m_intExecuteType = objTopFatherOrder.m_intExecuteType;//父医嘱的医嘱类型  长期 临时....
                                objOrder.m_strDosetypeID = objTopFatherOrder.m_strDosetypeID;
                                objOrder.m_strDosetypeName = objTopFatherOrder.m_strDosetypeName;
                                objOrder.m_strExecFreqID = objTopFatherOrder.m_strExecFreqID;
                                objOrder.m_strExecFreqName = objTopFatherOrder.m_strExecFreqName;
                                objOrder.m_intOUTGETMEDDAYS_INT = objTopFatherOrder.m_intOUTGETMEDDAYS_INT;
                                objOrder.m_intATTACHTIMES_INT = objTopFatherOrder.m_intATTACHTIMES_INT;
                                // The spec is copied only when row i of the controller's list has
                                // the same dictionary id, so this relies on both lists being in
                                // the same order.
                                if (gDtOrderDic != null && i < intRowCount)
                                {
                                    if (objOrder.m_strOrderDicID == gDtOrderDic.Rows[i]["ORDERDICID_CHR"].ToString())
                                    {
                                        objOrder.m_strSpec = gDtOrderDic.Rows[i]["ITEMSPEC_VCHR"].ToString();
                                    }
                                }
                            }

                            //定义字典库从材料 新增时默认显示静脉通道选择
                            string strStoreID = frmParent.m_strVerifyMedStore(objOrder.m_strOrderDicCateID, objOrder.m_intExecuteType, objOrder.m_strDosetypeID, out strErrorMsg);
                            // Any store-check message is shown and ends the whole OK, leaving
                            // DialogResult unset.
                            if (strErrorMsg != "")
                            {
                                MessageBox.Show(this, strErrorMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            //医嘱对应药材有门诊住院单位、计费等处理
                            if (frmParent.m_dtnStorageDefTypes.ContainsKey(strStoreID))
                            {
                                // Store type 1 takes the outpatient charge flag; the units switch
                                // to the outpatient unit only when that flag is 0, and the
                                // outpatient-unit flag is set to 1 only for orders found in the
                                // dictionary.
                                if (frmParent.m_dtnStorageDefTypes[strStoreID] == 1)//从材料取门诊信息
                                {
                                    if (this.m_gDicOPUnit.ContainsKey(objOrder.m_strOrderID))
                                    {
                                        objOpUnit = this.m_gDicOPUnit[objOrder.m_strOrderID];
                                        objOrder.m_intIPCHARGEFLG_INT = objOpUnit.m_intOPChargeFlag;
                                        if (objOrder.m_intIPCHARGEFLG_INT == 0)
                                        {
                                            objOrder.m_strGetunit = objOpUnit.m_strOPUnit;
                                            objOrder.m_strUseunit = objOpUnit.m_strOPUnit;
                                        }
                                        objOrder.m_intOPUnitFlag = 1;
                                    }
                                }
                                else if (frmParent.m_dtnStorageDefTypes[strStoreID] == 2)//从材料取住院信息
                                {
                                    if (this.m_gDicOPUnit.ContainsKey(objOrder.m_strOrderID))
                                    {
                                        objOpUnit = this.m_gDicOPUnit[objOrder.m_strOrderID];
                                        objOrder.m_intIPCHARGEFLG_INT = objOpUnit.m_intIPChargeFlag;
                                        if (objOrder.m_intIPCHARGEFLG_INT == 1)
                                        {
                                            objOrder.m_strGetunit = objOpUnit.m_strIPUnit;
                                            objOrder.m_strUseunit = objOpUnit.m_strIPUnit;
                                        }
                                        else
                                        {
                                            objOrder.m_strGetunit = objOpUnit.m_strOPUnit;
                                            objOrder.m_strUseunit = objOpUnit.m_strOPUnit;
                                        }
                                    }
                                    else
                                    {
                                        objOrder.m_strGetunit = objOpUnit.m_strItemUnit;
                                        objOrder.m_strUseunit = objOpUnit.m_strItemUnit;
                                    }
                                    objOrder.m_intOPUnitFlag = 0;
                                }
                            }
                            #region 医嘱计费规则处理
                            //门诊住院单位处理 新增时按对应药材类别取医嘱计费规则
                            string strIDRefFreq = "";
                            // Missing ids give an empty frequency reference; found ones are
                            // trimmed before the control derives the per-use and total amounts.
                            if (m_gDicIDRefFreq.ContainsKey(objOrder.m_strOrderID))
                            {
                                strIDRefFreq = m_gDicIDRefFreq[objOrder.m_strOrderID].Trim();
                            }
                            m_ctlOrder.SetTheOrderGetOneUseMoust(ref objOrder, strIDRefFreq);
                            // A failed quota check ends OK with no message from this form.
                            if (!frmParent.m_objDomain.m_blChcekOpcurrentgross(ref objOrder))
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            #endregion
                        }
                    }
                    this.Cursor = Cursors.Default;
                    // For a form shown with ShowDialog, assigning DialogResult closes it. This
                    // also happens when m_arrGroupOrder is empty.
                    this.DialogResult = DialogResult.OK;
                }
                this.Cursor = Cursors.Default;
            }
            else if (this.m_intSourceType == 1)
            {
                jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput objTemp = (jalmeDor.Ipd.Doctor.Gui.clsCtl_OrderCpInput)this.objController;
                objTemp.GetTheSelectOrderDic(ref this.m_arrOrderDic, ref this.m_dtOrderDic);
                // The typed quantity is converted to a decimal, and a result of 0 is refused.
                this.m_decMount = clsConverter.ToDecimal(this.m_txtMount.Text.Trim());
                if (this.m_arrOrderDic.Count == 0)
                {
                    MessageBox.Show("请选择项目!", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (this.m_decMount == 0)
                {
                    MessageBox.Show("请输入数量且不能为0 ", "警告！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.m_txtMount.Focus();
                    this.m_txtMount.SelectAll();
                }
                else
                    this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Clears the tree, the detail grid and m_htBIHOrder; the charge list is left as it is.
        /// </summary>
        public void iniControl()
        {
            this.treeView1.Nodes.Clear();
            this.m_dtvGroupDetail.Rows.Clear();
            this.m_htBIHOrder.Clear();
        }

        /// <summary>
        /// Esc acts like Exit and F3 like OK, by calling their handlers with null arguments.
        /// </summary>
        private void frmBIHOrderGroupInput_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.btExit_Click(null, null);
                    break;

                case Keys.F3:
                    this.btOK_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Only clicks on real rows in column 0 count. The check column is read-only, so this
        /// handler does the toggling itself, using the string values "0" and "1". The new state
        /// then spreads to the whole recipe group, and a group with any unselectable member returns
        /// to unchecked, so such a group can never be checked.
        /// </summary>
        private void m_dtvGroupDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                int m_intRedipenNO = -1;
                String m_strCheck = "0";
                bool m_blCan = true;
                if (this.m_dtvGroupDetail.Rows.Count > 0)
                {
                    clsBIHOrder order = (clsBIHOrder)m_dtvGroupDetail.Rows[e.RowIndex].Tag;
                    m_intRedipenNO = order.m_intRecipenNo;
                    if (!this.m_dtvGroupDetail.Rows[e.RowIndex].Cells["dtv_Check"].Value.Equals("1"))
                    {
                        this.m_dtvGroupDetail.Rows[e.RowIndex].Cells["dtv_Check"].Value = "1";
                        m_strCheck = "1";
                    }
                    else
                    {
                        this.m_dtvGroupDetail.Rows[e.RowIndex].Cells["dtv_Check"].Value = "0";
                        m_strCheck = "0";
                    }
                    selectRowWithSon(m_intRedipenNO, m_strCheck, out m_blCan);
                    if (!m_blCan)//子项有不能选择的
                    {
                        m_strCheck = "0";
                        selectRowWithSon(m_intRedipenNO, m_strCheck, out m_blCan);
                    }
                    this.theCheckItemCout();
                }
            }
        }

        /// <summary>
        /// Writes the value into every row with the given recipe number before testing, and sets
        /// m_blCan false if any of those rows has a check-cell Tag of "0". Callers must then
        /// reapply "0" themselves. Every matching row needs a non-null Tag on its check cell.
        /// </summary>
        private void selectRowWithSon(int m_intRecipenNo, String m_strCheck, out bool m_blCan)
        {
            m_blCan = true;
            for (int i = 0; i < m_dtvGroupDetail.RowCount; i++)
            {
                clsBIHOrder order = (clsBIHOrder)m_dtvGroupDetail.Rows[i].Tag;
                if (order.m_intRecipenNo == m_intRecipenNo)//同处方号
                {
                    m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value = m_strCheck;
                    if (m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Tag.ToString().Equals("0"))
                    {
                        m_blCan = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds price times quantity for each row whose check value is not "0". For example, rows
        /// checked at 2.5 x 4 and 10 x 1 give 20. Every row needs a non-null check value. The
        /// charge-total label is not updated here.
        /// </summary>
        private void theCheckItemCout()
        {
            this.m_dlCheckItem = 0;
            for (int i = 0; i < this.m_dtvGroupDetail.RowCount; i++)
            {
                if (this.m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value.ToString().Equals("0"))
                {
                    continue;
                }
                clsBIHOrder order = (clsBIHOrder)this.m_dtvGroupDetail.Rows[i].Tag;
                this.m_dlCheckItem += order.m_dmlPrice * order.m_dmlGet;
                continue;
            }
        }

        /// <summary>
        /// Enter in the tree acts like OK.
        /// </summary>
        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btOK_Click(null, null);
            }
        }

        /// <summary>
        /// True only when the order's m_intTYPE_INT is 0.
        /// </summary>
        public bool CanCopyToGroup(clsBIHOrder order)
        {
            bool can = true;
            if (order.m_intTYPE_INT != 0)
            {
                can = false;
            }
            return can;
        }

        /// <summary>
        /// Inverts the selection one recipe group at a time. The first row met for each recipe
        /// number decides: a checked group is unchecked, and an unchecked group is checked unless
        /// one of its members is unselectable. Recipe numbers already handled are kept in
        /// m_arrRedipenNo, so a group is processed only once.
        /// </summary>
        private void ra_selectBack_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ra_selectBack.Checked == true)
            {
                ArrayList m_arrRedipenNo = new ArrayList();

                for (int i = 0; i < this.m_dtvGroupDetail.RowCount; i++)
                {
                    string m_strCheck = "0";
                    bool m_blCan = true;
                    if (this.m_dtvGroupDetail.Rows[i].Cells["dtv_Check"].Value.ToString().Trim().Equals("1"))
                    {
                        clsBIHOrder order = (clsBIHOrder)this.m_dtvGroupDetail.Rows[i].Tag;
                        if (m_arrRedipenNo.Contains(order.m_intRecipenNo))
                        {
                            continue;
                        }
                        else
                        {
                            m_arrRedipenNo.Add(order.m_intRecipenNo);
                        }
                        m_strCheck = "0";
                        selectRowWithSon(order.m_intRecipenNo, m_strCheck, out m_blCan);
                        if (!m_blCan)//子项有不能选择的
                        {
                            m_strCheck = "0";
                            selectRowWithSon(order.m_intRecipenNo, m_strCheck, out m_blCan);
                        }
                    }
                    else
                    {
                        clsBIHOrder order = (clsBIHOrder)this.m_dtvGroupDetail.Rows[i].Tag;
                        if (m_arrRedipenNo.Contains(order.m_intRecipenNo))
                        {
                            continue;
                        }
                        else
                        {
                            m_arrRedipenNo.Add(order.m_intRecipenNo);
                        }
                        m_strCheck = "1";
                        selectRowWithSon(order.m_intRecipenNo, m_strCheck, out m_blCan);
                        if (!m_blCan)//子项有不能选择的
                        {
                            m_strCheck = "0";
                            selectRowWithSon(order.m_intRecipenNo, m_strCheck, out m_blCan);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each change of current cell makes the controller refill the charge list for the detail
        /// row now current.
        /// </summary>
        private void m_dtvGroupDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            clsCtl_OrderCpInput objTemp = (clsCtl_OrderCpInput)this.objController;
            objTemp.m_lngBindChargeListByGroupDetail();

        }

        /// <summary>
        /// Allows only the digits 0-9, backspace (8), Enter (13) and '.'. Any other key is marked
        /// handled, so it is not typed into the box.
        /// </summary>
        private void m_mthOnlyNumber(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
            if (Convert.ToInt32(e.KeyChar) >= 48 && Convert.ToInt32(e.KeyChar) <= 57)//数字键
            {
                return;
            }
            if (e.KeyChar == 8 || e.KeyChar == 13)//删除键 回车
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Disposes the designer component container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the pathway tree is docked left, the detail grid at the top right,
        /// the charge list fills the space below, and a bottom bar holds the selection radio
        /// buttons, the total label, the quantity box and the buttons. The check column stores the
        /// strings "0" and "1", which the handlers compare against. The same-recipe box is created
        /// hidden and disabled. The events for the tree, the grid, the buttons, form load and key
        /// handling are all connected here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmBIHOrderCpInput));
            this.dataColumn50 = new DataColumn();
            this.m_dtvGroupDetail = new DataGridView();
            this.dtv_Check = new DataGridViewCheckBoxColumn();
            this.dtv_DetalNo = new DataGridViewTextBoxColumn();
            this.dtv_ExecuteType = new DataGridViewTextBoxColumn();
            this.dtv_RecipeNo = new DataGridViewTextBoxColumn();
            this.dtv_Name = new DataGridViewTextBoxColumn();
            this.dtv_method = new DataGridViewTextBoxColumn();
            this.dtv_Dosage = new DataGridViewTextBoxColumn();
            this.dtv_UseType = new DataGridViewTextBoxColumn();
            this.dtv_Freq = new DataGridViewTextBoxColumn();
            this.dtv_Get = new DataGridViewTextBoxColumn();
            this.dtv_Sum = new DataGridViewTextBoxColumn();
            this.ATTACHTIMES_INT = new DataGridViewTextBoxColumn();
            this.m_dgrExecTime = new DataGridViewTextBoxColumn();
            this.m_dgrRemark = new DataGridViewTextBoxColumn();
            this.dtv_ENTRUST = new DataGridViewTextBoxColumn();
            this.RATETYPE_INT = new DataGridViewTextBoxColumn();
            this.ZalranexTypeName = new DataGridViewTextBoxColumn();
            this.dataColumn49 = new DataColumn();
            this.dataColumn51 = new DataColumn();
            this.dataColumn48 = new DataColumn();
            this.dataTable6 = new DataTable();
            this.dataColumn46 = new DataColumn();
            this.dataColumn47 = new DataColumn();
            this.dataColumn52 = new DataColumn();
            this.dataColumn71 = new DataColumn();
            this.dataColumn81 = new DataColumn();
            this.dataColumn87 = new DataColumn();
            this.dataColumn97 = new DataColumn();
            this.m_dtvChangeList = new DataGridView();
            this.dtv_NO = new DataGridViewTextBoxColumn();
            this.dtv_ItemName = new DataGridViewTextBoxColumn();
            this.dtv_ChargeClass = new DataGridViewTextBoxColumn();
            this.dtv_ITEMSPEC_VCHR = new DataGridViewTextBoxColumn();
            this.dtv_MinPrice = new DataGridViewTextBoxColumn();
            this.dtv_QTY_INT = new DataGridViewTextBoxColumn();
            this.dtv_priceAdd = new DataGridViewTextBoxColumn();
            this.panel3 = new Panel();
            this.panel1 = new Panel();
            this.treeView1 = new TreeView();
            this.m_imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.dataColumn86 = new DataColumn();
            this.dataColumn80 = new DataColumn();
            this.dataColumn85 = new DataColumn();
            this.dataColumn70 = new DataColumn();
            this.dataColumn79 = new DataColumn();
            this.dataColumn92 = new DataColumn();
            this.dataColumn69 = new DataColumn();
            this.dataColumn34 = new DataColumn();
            this.dataColumn36 = new DataColumn();
            this.dataColumn93 = new DataColumn();
            this.dataColumn35 = new DataColumn();
            this.dataColumn43 = new DataColumn();
            this.dataTable5 = new DataTable();
            this.dataColumn38 = new DataColumn();
            this.dataColumn39 = new DataColumn();
            this.dataColumn40 = new DataColumn();
            this.dataColumn41 = new DataColumn();
            this.dataColumn42 = new DataColumn();
            this.dataColumn44 = new DataColumn();
            this.m_lblMount = new System.Windows.Forms.Label();
            this.m_txtMount = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_lblChargeSum = new System.Windows.Forms.Label();
            this.m_chkRECIPENO_SAME = new System.Windows.Forms.CheckBox();
            this.ra_selectBack = new System.Windows.Forms.RadioButton();
            this.ra_selectAll = new System.Windows.Forms.RadioButton();
            this.dataColumn33 = new DataColumn();
            this.dataColumn32 = new DataColumn();
            this.dataColumn53 = new DataColumn();
            this.dataColumn31 = new DataColumn();
            this.dataColumn45 = new DataColumn();
            this.dataColumn54 = new DataColumn();
            this.dataColumn37 = new DataColumn();
            this.dataColumn13 = new DataColumn();
            this.dataColumn29 = new DataColumn();
            this.dataColumn55 = new DataColumn();
            this.dataColumn21 = new DataColumn();
            this.dataColumn76 = new DataColumn();
            this.dataColumn60 = new DataColumn();
            this.dataColumn75 = new DataColumn();
            this.dataColumn82 = new DataColumn();
            this.dataColumn74 = new DataColumn();
            this.dataColumn61 = new DataColumn();
            this.dataColumn66 = new DataColumn();
            this.dataColumn12 = new DataColumn();
            this.dataColumn64 = new DataColumn();
            this.dataColumn11 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn10 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn1 = new DataColumn();
            this.m_dtMain = new DataTable();
            this.dataColumn5 = new DataColumn();
            this.dataColumn62 = new DataColumn();
            this.dataColumn63 = new DataColumn();
            this.dataColumn89 = new DataColumn();
            this.dataSet1 = new DataSet();
            this.dataTable1 = new DataTable();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.dataColumn8 = new DataColumn();
            this.dataColumn9 = new DataColumn();
            this.dataColumn88 = new DataColumn();
            this.dataColumn94 = new DataColumn();
            this.dataColumn95 = new DataColumn();
            this.dataTable2 = new DataTable();
            this.dataColumn14 = new DataColumn();
            this.dataColumn15 = new DataColumn();
            this.dataColumn16 = new DataColumn();
            this.dataColumn17 = new DataColumn();
            this.dataColumn18 = new DataColumn();
            this.dataColumn19 = new DataColumn();
            this.dataColumn20 = new DataColumn();
            this.dataColumn56 = new DataColumn();
            this.dataColumn57 = new DataColumn();
            this.dataColumn58 = new DataColumn();
            this.dataColumn59 = new DataColumn();
            this.dataColumn65 = new DataColumn();
            this.dataColumn67 = new DataColumn();
            this.dataColumn72 = new DataColumn();
            this.dataColumn73 = new DataColumn();
            this.dataColumn77 = new DataColumn();
            this.dataColumn83 = new DataColumn();
            this.dataColumn96 = new DataColumn();
            this.dataTable3 = new DataTable();
            this.dataColumn22 = new DataColumn();
            this.dataColumn23 = new DataColumn();
            this.dataColumn24 = new DataColumn();
            this.dataColumn25 = new DataColumn();
            this.dataColumn26 = new DataColumn();
            this.dataColumn27 = new DataColumn();
            this.dataColumn28 = new DataColumn();
            this.dataColumn68 = new DataColumn();
            this.dataColumn78 = new DataColumn();
            this.dataColumn84 = new DataColumn();
            this.dataColumn90 = new DataColumn();
            this.dataColumn91 = new DataColumn();
            this.dataTable4 = new DataTable();
            this.dataColumn30 = new DataColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            ((ISupportInitialize)this.m_dtvGroupDetail).BeginInit();
            ((ISupportInitialize)this.dataTable6).BeginInit();
            ((ISupportInitialize)this.m_dtvChangeList).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dataTable5).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.m_dtMain).BeginInit();
            ((ISupportInitialize)this.dataSet1).BeginInit();
            ((ISupportInitialize)this.dataTable1).BeginInit();
            ((ISupportInitialize)this.dataTable2).BeginInit();
            ((ISupportInitialize)this.dataTable3).BeginInit();
            ((ISupportInitialize)this.dataTable4).BeginInit();
            base.SuspendLayout();
            this.dataColumn50.ColumnName = "Column5";
            this.m_dtvGroupDetail.AllowUserToAddRows = false;
            this.m_dtvGroupDetail.BackgroundColor = Color.White;
            this.m_dtvGroupDetail.BorderStyle = BorderStyle.None;
            this.m_dtvGroupDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtvGroupDetail.Columns.AddRange(new DataGridViewColumn[] { this.dtv_Check, this.dtv_DetalNo, this.dtv_ExecuteType, this.dtv_RecipeNo, this.dtv_Name, this.dtv_method, this.dtv_Dosage, this.dtv_UseType, this.dtv_Freq, this.dtv_Get, this.dtv_Sum, this.ATTACHTIMES_INT, this.m_dgrExecTime, this.m_dgrRemark, this.dtv_ENTRUST, this.RATETYPE_INT, this.ZalranexTypeName });
            this.m_dtvGroupDetail.Dock = DockStyle.Top;
            this.m_dtvGroupDetail.Location = new Point(0, 0);
            this.m_dtvGroupDetail.MultiSelect = false;
            this.m_dtvGroupDetail.Name = "m_dtvGroupDetail";
            this.m_dtvGroupDetail.RowHeadersVisible = false;
            this.m_dtvGroupDetail.RowTemplate.Height = 0x1c;
            this.m_dtvGroupDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dtvGroupDetail.Size = new Size(0x2e0, 0x179);
            this.m_dtvGroupDetail.TabIndex = 0x2e;
            this.m_dtvGroupDetail.CellClick += new DataGridViewCellEventHandler(this.m_dtvGroupDetail_CellClick);
            this.m_dtvGroupDetail.CurrentCellChanged += new EventHandler(this.m_dtvGroupDetail_CurrentCellChanged);
            this.dtv_Check.FalseValue = "0";
            this.dtv_Check.HeaderText = "";
            this.dtv_Check.Name = "dtv_Check";
            this.dtv_Check.ReadOnly = true;
            this.dtv_Check.TrueValue = "1";
            this.dtv_Check.Width = 30;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dtv_DetalNo.DefaultCellStyle = style;
            this.dtv_DetalNo.HeaderText = "序";
            this.dtv_DetalNo.Name = "dtv_DetalNo";
            this.dtv_DetalNo.ReadOnly = true;
            this.dtv_DetalNo.Visible = false;
            this.dtv_DetalNo.Width = 0x23;
            this.dtv_ExecuteType.HeaderText = "类型";
            this.dtv_ExecuteType.Name = "dtv_ExecuteType";
            this.dtv_ExecuteType.ReadOnly = true;
            this.dtv_ExecuteType.Width = 0x46;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dtv_RecipeNo.DefaultCellStyle = style2;
            this.dtv_RecipeNo.HeaderText = "方";
            this.dtv_RecipeNo.Name = "dtv_RecipeNo";
            this.dtv_RecipeNo.ReadOnly = true;
            this.dtv_RecipeNo.Width = 0x23;
            this.dtv_Name.HeaderText = "项目名称";
            this.dtv_Name.Name = "dtv_Name";
            this.dtv_Name.ReadOnly = true;
            this.dtv_Name.Width = 180;
            this.dtv_method.HeaderText = "方法";
            this.dtv_method.Name = "dtv_method";
            this.dtv_method.ReadOnly = true;
            this.dtv_method.Width = 60;
            this.dtv_Dosage.HeaderText = "用量";
            this.dtv_Dosage.Name = "dtv_Dosage";
            this.dtv_Dosage.ReadOnly = true;
            this.dtv_Dosage.Width = 60;
            this.dtv_UseType.HeaderText = "用法";
            this.dtv_UseType.Name = "dtv_UseType";
            this.dtv_UseType.ReadOnly = true;
            this.dtv_UseType.Width = 60;
            this.dtv_Freq.HeaderText = "频率";
            this.dtv_Freq.Name = "dtv_Freq";
            this.dtv_Freq.ReadOnly = true;
            this.dtv_Freq.Width = 60;
            this.dtv_Get.HeaderText = "数量";
            this.dtv_Get.Name = "dtv_Get";
            this.dtv_Get.ReadOnly = true;
            this.dtv_Get.Width = 60;
            this.dtv_Sum.HeaderText = "总量";
            this.dtv_Sum.Name = "dtv_Sum";
            this.dtv_Sum.ReadOnly = true;
            this.dtv_Sum.Visible = false;
            this.dtv_Sum.Width = 80;
            this.ATTACHTIMES_INT.HeaderText = "补次";
            this.ATTACHTIMES_INT.Name = "ATTACHTIMES_INT";
            this.ATTACHTIMES_INT.ReadOnly = true;
            this.ATTACHTIMES_INT.Width = 60;
            this.m_dgrExecTime.HeaderText = "执行时间";
            this.m_dgrExecTime.Name = "m_dgrExecTime";
            this.m_dgrExecTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_dgrRemark.HeaderText = "说明";
            this.m_dgrRemark.Name = "m_dgrRemark";
            this.m_dgrRemark.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.dtv_ENTRUST.HeaderText = "嘱托";
            this.dtv_ENTRUST.Name = "dtv_ENTRUST";
            this.dtv_ENTRUST.ReadOnly = true;
            this.RATETYPE_INT.HeaderText = "计费";
            this.RATETYPE_INT.Name = "RATETYPE_INT";
            this.RATETYPE_INT.ReadOnly = true;
            this.RATETYPE_INT.Width = 60;
            this.ZalranexTypeName.HeaderText = "医保";
            this.ZalranexTypeName.Name = "ZalranexTypeName";
            this.ZalranexTypeName.ReadOnly = true;
            this.ZalranexTypeName.Visible = false;
            this.ZalranexTypeName.Width = 60;
            this.dataColumn49.ColumnName = "Column4";
            this.dataColumn51.ColumnName = "Column6";
            this.dataColumn48.ColumnName = "Column3";
            this.dataTable6.Columns.AddRange(new DataColumn[] { this.dataColumn46, this.dataColumn47, this.dataColumn48, this.dataColumn49, this.dataColumn50, this.dataColumn51, this.dataColumn52, this.dataColumn71, this.dataColumn81, this.dataColumn87, this.dataColumn97 });
            this.dataTable6.TableName = "Table6";
            this.dataColumn46.ColumnName = "Column1";
            this.dataColumn47.ColumnName = "Column2";
            this.dataColumn52.ColumnName = "Column7";
            this.dataColumn71.ColumnName = "Column8";
            this.dataColumn81.ColumnName = "Column9";
            this.dataColumn87.ColumnName = "Column10";
            this.dataColumn97.ColumnName = "Column11";
            this.m_dtvChangeList.AllowUserToAddRows = false;
            this.m_dtvChangeList.AllowUserToDeleteRows = false;
            this.m_dtvChangeList.BackgroundColor = Color.White;
            this.m_dtvChangeList.BorderStyle = BorderStyle.None;
            this.m_dtvChangeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dtvChangeList.Columns.AddRange(new DataGridViewColumn[] { this.dtv_NO, this.dtv_ItemName, this.dtv_ChargeClass, this.dtv_ITEMSPEC_VCHR, this.dtv_MinPrice, this.dtv_QTY_INT, this.dtv_priceAdd });
            this.m_dtvChangeList.Dock = DockStyle.Fill;
            this.m_dtvChangeList.Location = new Point(0, 0x179);
            this.m_dtvChangeList.Name = "m_dtvChangeList";
            this.m_dtvChangeList.ReadOnly = true;
            this.m_dtvChangeList.RowHeadersVisible = false;
            this.m_dtvChangeList.RowTemplate.Height = 0x17;
            this.m_dtvChangeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dtvChangeList.Size = new Size(0x2e0, 190);
            this.m_dtvChangeList.TabIndex = 0x2f;
            this.dtv_NO.HeaderText = "序";
            this.dtv_NO.Name = "dtv_NO";
            this.dtv_NO.ReadOnly = true;
            this.dtv_NO.Width = 30;
            this.dtv_ItemName.HeaderText = "收费项目";
            this.dtv_ItemName.Name = "dtv_ItemName";
            this.dtv_ItemName.ReadOnly = true;
            this.dtv_ItemName.Width = 0xe6;
            this.dtv_ChargeClass.HeaderText = "费用类型";
            this.dtv_ChargeClass.Name = "dtv_ChargeClass";
            this.dtv_ChargeClass.ReadOnly = true;
            this.dtv_ITEMSPEC_VCHR.HeaderText = "规格";
            this.dtv_ITEMSPEC_VCHR.Name = "dtv_ITEMSPEC_VCHR";
            this.dtv_ITEMSPEC_VCHR.ReadOnly = true;
            this.dtv_ITEMSPEC_VCHR.Width = 130;
            this.dtv_MinPrice.HeaderText = "单价";
            this.dtv_MinPrice.Name = "dtv_MinPrice";
            this.dtv_MinPrice.ReadOnly = true;
            this.dtv_MinPrice.Width = 80;
            this.dtv_QTY_INT.HeaderText = "数量";
            this.dtv_QTY_INT.Name = "dtv_QTY_INT";
            this.dtv_QTY_INT.ReadOnly = true;
            this.dtv_QTY_INT.Width = 60;
            this.dtv_priceAdd.HeaderText = "合计";
            this.dtv_priceAdd.Name = "dtv_priceAdd";
            this.dtv_priceAdd.ReadOnly = true;
            this.dtv_priceAdd.Width = 80;
            this.panel3.BorderStyle = BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.m_dtvChangeList);
            this.panel3.Controls.Add(this.m_dtvGroupDetail);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(230, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(740, 0x23b);
            this.panel3.TabIndex = 0x2f;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(970, 0x23b);
            this.panel1.TabIndex = 14;
            this.treeView1.Dock = DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.m_imgIcons;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(230, 0x23b);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.KeyDown += new KeyEventHandler(this.treeView1_KeyDown);
            this.m_imgIcons.ImageStream = ((ImageListStreamer)manager.GetObject("m_imgIcons.ImageStream"));
            this.m_imgIcons.TransparentColor = Color.Transparent;
            this.m_imgIcons.Images.SetKeyName(0, "0.png");
            this.m_imgIcons.Images.SetKeyName(1, "2.png");
            this.m_imgIcons.Images.SetKeyName(2, "1.png");
            this.dataColumn86.ColumnName = "Column10";
            this.dataColumn80.ColumnName = "Column9";
            this.dataColumn85.ColumnName = "Column10";
            this.dataColumn70.ColumnName = "Column8";
            this.dataColumn79.ColumnName = "Column9";
            this.dataColumn92.ColumnName = "Column11";
            this.dataColumn69.ColumnName = "Column8";
            this.dataColumn34.ColumnName = "Column5";
            this.dataColumn36.ColumnName = "Column7";
            this.dataColumn93.ColumnName = "Column12";
            this.dataColumn35.ColumnName = "Column6";
            this.dataColumn43.ColumnName = "Column6";
            this.dataTable5.Columns.AddRange(new DataColumn[] { this.dataColumn38, this.dataColumn39, this.dataColumn40, this.dataColumn41, this.dataColumn42, this.dataColumn43, this.dataColumn44, this.dataColumn70, this.dataColumn80, this.dataColumn86 });
            this.dataTable5.TableName = "Table5";
            this.dataColumn38.ColumnName = "Column1";
            this.dataColumn39.ColumnName = "Column2";
            this.dataColumn40.ColumnName = "Column3";
            this.dataColumn41.ColumnName = "Column4";
            this.dataColumn42.ColumnName = "Column5";
            this.dataColumn44.ColumnName = "Column7";
            this.m_lblMount.AutoSize = true;
            this.m_lblMount.Location = new Point(0x274, 0x19);
            this.m_lblMount.Name = "m_lblMount";
            this.m_lblMount.Size = new Size(0x2a, 14);
            this.m_lblMount.TabIndex = 0x13;
            this.m_lblMount.Text = "数量:";
            this.m_txtMount.Location = new Point(0x2a4, 20);
            this.m_txtMount.Name = "m_txtMount";
            this.m_txtMount.Size = new Size(0x3b, 0x17);
            this.m_txtMount.TabIndex = 0x12;
            this.groupBox2.Controls.Add(this.btExit);
            this.groupBox2.Controls.Add(this.btnOK);
            this.groupBox2.Controls.Add(this.m_lblChargeSum);
            this.groupBox2.Controls.Add(this.m_chkRECIPENO_SAME);
            this.groupBox2.Controls.Add(this.ra_selectBack);
            this.groupBox2.Controls.Add(this.ra_selectAll);
            this.groupBox2.Controls.Add(this.m_txtMount);
            this.groupBox2.Controls.Add(this.m_lblMount);
            this.groupBox2.Dock = DockStyle.Bottom;
            this.groupBox2.Location = new Point(0, 0x23b);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(970, 0x38);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.m_lblChargeSum.AutoSize = true;
            this.m_lblChargeSum.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.m_lblChargeSum.ForeColor = Color.Red;
            this.m_lblChargeSum.Location = new Point(0x1cf, 0x18);
            this.m_lblChargeSum.Name = "m_lblChargeSum";
            this.m_lblChargeSum.Size = new Size(0x4b, 14);
            this.m_lblChargeSum.TabIndex = 0x10;
            this.m_lblChargeSum.Text = "费用合计:";
            this.m_chkRECIPENO_SAME.AutoSize = true;
            this.m_chkRECIPENO_SAME.Enabled = false;
            this.m_chkRECIPENO_SAME.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.m_chkRECIPENO_SAME.ForeColor = Color.Red;
            this.m_chkRECIPENO_SAME.Location = new Point(0x1fd, 0x30);
            this.m_chkRECIPENO_SAME.Name = "m_chkRECIPENO_SAME";
            this.m_chkRECIPENO_SAME.Size = new Size(0x3d, 20);
            this.m_chkRECIPENO_SAME.TabIndex = 0;
            this.m_chkRECIPENO_SAME.Text = "同方";
            this.m_chkRECIPENO_SAME.UseVisualStyleBackColor = false;
            this.m_chkRECIPENO_SAME.Visible = false;
            this.ra_selectBack.Font = new Font("宋体", 12f);
            this.ra_selectBack.Location = new Point(0x188, 0x13);
            this.ra_selectBack.Name = "ra_selectBack";
            this.ra_selectBack.Size = new Size(0x41, 0x1c);
            this.ra_selectBack.TabIndex = 11;
            this.ra_selectBack.Text = "反选";
            this.ra_selectBack.CheckedChanged += new EventHandler(this.ra_selectBack_CheckedChanged);
            this.ra_selectAll.Font = new Font("宋体", 12f);
            this.ra_selectAll.Location = new Point(0x145, 0x13);
            this.ra_selectAll.Name = "ra_selectAll";
            this.ra_selectAll.Size = new Size(70, 0x1c);
            this.ra_selectAll.TabIndex = 10;
            this.ra_selectAll.Text = "全选";
            this.ra_selectAll.CheckedChanged += new EventHandler(this.selectAll_CheckedChanged);
            this.dataColumn33.ColumnName = "Column4";
            this.dataColumn32.ColumnName = "Column3";
            this.dataColumn53.ColumnName = "Column13";
            this.dataColumn31.ColumnName = "Column2";
            this.dataColumn45.ColumnName = "Column12";
            this.dataColumn54.ColumnName = "Column14";
            this.dataColumn37.ColumnName = "Column11";
            this.dataColumn13.ColumnName = "Column8";
            this.dataColumn29.ColumnName = "Column10";
            this.dataColumn55.ColumnName = "Column15";
            this.dataColumn21.ColumnName = "Column9";
            this.dataColumn76.ColumnName = "Column22";
            this.dataColumn60.ColumnName = "Column16";
            this.dataColumn75.ColumnName = "Column21";
            this.dataColumn82.ColumnName = "Column23";
            this.dataColumn74.ColumnName = "Column20";
            this.dataColumn61.ColumnName = "Column17";
            this.dataColumn66.ColumnName = "Column19";
            this.dataColumn12.ColumnName = "Column7";
            this.dataColumn64.ColumnName = "Column18";
            this.dataColumn11.ColumnName = "Column6";
            this.dataColumn3.ColumnName = "Column3";
            this.dataColumn10.ColumnName = "Column5";
            this.dataColumn2.ColumnName = "Column2";
            this.dataColumn4.ColumnName = "Column4";
            this.dataColumn4.DataType = typeof(decimal);
            this.dataColumn1.ColumnName = "Column1";
            this.m_dtMain.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5, this.dataColumn62, this.dataColumn63, this.dataColumn89 });
            this.m_dtMain.TableName = "dtMain";
            this.dataColumn5.ColumnName = "Column5";
            this.dataColumn62.ColumnName = "Column6";
            this.dataColumn63.ColumnName = "Column7";
            this.dataColumn89.ColumnName = "Column8";
            this.dataColumn89.DataType = typeof(bool);
            this.dataColumn89.DefaultValue = true;
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new DataTable[] { this.m_dtMain, this.dataTable1, this.dataTable2, this.dataTable3, this.dataTable4, this.dataTable5, this.dataTable6 });
            this.dataTable1.Columns.AddRange(new DataColumn[] { 
                this.dataColumn6, this.dataColumn7, this.dataColumn8, this.dataColumn9, this.dataColumn10, this.dataColumn11, this.dataColumn12, this.dataColumn13, this.dataColumn21, this.dataColumn29, 
                this.dataColumn37, this.dataColumn45, this.dataColumn53, this.dataColumn54, this.dataColumn55, this.dataColumn60, this.dataColumn61, this.dataColumn64, this.dataColumn66, this.dataColumn74, 
                this.dataColumn75, this.dataColumn76, this.dataColumn82, this.dataColumn88, this.dataColumn94, this.dataColumn95
             });
            this.dataTable1.TableName = "Table1";
            this.dataColumn6.ColumnName = "Column1";
            this.dataColumn7.ColumnName = "Column2";
            this.dataColumn8.ColumnName = "Column3";
            this.dataColumn9.ColumnName = "Column4";
            this.dataColumn88.ColumnName = "Column24";
            this.dataColumn94.ColumnName = "Column25";
            this.dataColumn95.ColumnName = "Column26";
            this.dataTable2.Columns.AddRange(new DataColumn[] { 
                this.dataColumn14, this.dataColumn15, this.dataColumn16, this.dataColumn17, this.dataColumn18, this.dataColumn19, this.dataColumn20, this.dataColumn56, this.dataColumn57, this.dataColumn58, 
                this.dataColumn59, this.dataColumn65, this.dataColumn67, this.dataColumn72, this.dataColumn73, this.dataColumn77, this.dataColumn83, this.dataColumn96
             });
            this.dataTable2.TableName = "Table2";
            this.dataColumn14.ColumnName = "Column1";
            this.dataColumn15.ColumnName = "Column2";
            this.dataColumn16.ColumnName = "Column3";
            this.dataColumn17.ColumnName = "Column4";
            this.dataColumn18.ColumnName = "Column5";
            this.dataColumn19.ColumnName = "Column6";
            this.dataColumn20.ColumnName = "Column7";
            this.dataColumn56.ColumnName = "Column8";
            this.dataColumn57.ColumnName = "Column9";
            this.dataColumn58.ColumnName = "Column10";
            this.dataColumn59.ColumnName = "Column11";
            this.dataColumn65.ColumnName = "Column12";
            this.dataColumn67.ColumnName = "Column13";
            this.dataColumn72.ColumnName = "Column14";
            this.dataColumn73.ColumnName = "Column15";
            this.dataColumn77.ColumnName = "Column16";
            this.dataColumn83.ColumnName = "Column17";
            this.dataColumn96.ColumnName = "Column18";
            this.dataTable3.Columns.AddRange(new DataColumn[] { 
                this.dataColumn22, this.dataColumn23, this.dataColumn24, this.dataColumn25, this.dataColumn26, this.dataColumn27, this.dataColumn28, this.dataColumn68, this.dataColumn78, this.dataColumn84, 
                this.dataColumn90, this.dataColumn91
             });
            this.dataTable3.TableName = "Table3";
            this.dataColumn22.ColumnName = "Column1";
            this.dataColumn23.ColumnName = "Column2";
            this.dataColumn24.ColumnName = "Column3";
            this.dataColumn25.ColumnName = "Column4";
            this.dataColumn26.ColumnName = "Column5";
            this.dataColumn27.ColumnName = "Column6";
            this.dataColumn28.ColumnName = "Column7";
            this.dataColumn68.ColumnName = "Column8";
            this.dataColumn78.ColumnName = "Column9";
            this.dataColumn84.ColumnName = "Column10";
            this.dataColumn90.ColumnName = "Column11";
            this.dataColumn91.ColumnName = "Column12";
            this.dataTable4.Columns.AddRange(new DataColumn[] { 
                this.dataColumn30, this.dataColumn31, this.dataColumn32, this.dataColumn33, this.dataColumn34, this.dataColumn35, this.dataColumn36, this.dataColumn69, this.dataColumn79, this.dataColumn85, 
                this.dataColumn92, this.dataColumn93
             });
            this.dataTable4.TableName = "Table4";
            this.dataColumn30.ColumnName = "Column1";
            btnOK.Location = new Point(729, 17);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(91, 30);
            btnOK.TabIndex = 20;
            btnOK.Text = "确定(F3)";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(this.btOK_Click);
            btExit.Location = new Point(837, 17);
            btExit.Name = "btExit";
            btExit.Size = new Size(91, 30);
            btExit.TabIndex = 21;
            btExit.Text = "退出(ESC)";
            btExit.UseVisualStyleBackColor = true;
            btExit.Click += new EventHandler(this.btExit_Click);
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(970, 0x273);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.groupBox2);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frmBIHOrderCpInput";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "临床路径医嘱模板";
            base.Load += new EventHandler(this.frmBIHOrderGroupInput_Load);
            base.KeyDown += new KeyEventHandler(this.frmBIHOrderGroupInput_KeyDown);
            ((ISupportInitialize)this.m_dtvGroupDetail).EndInit();
            ((ISupportInitialize)this.dataTable6).EndInit();
            ((ISupportInitialize)this.m_dtvChangeList).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.dataTable5).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.m_dtMain).EndInit();
            ((ISupportInitialize)this.dataSet1).EndInit();
            ((ISupportInitialize)this.dataTable1).EndInit();
            ((ISupportInitialize)this.dataTable2).EndInit();
            ((ISupportInitialize)this.dataTable3).EndInit();
            ((ISupportInitialize)this.dataTable4).EndInit();
            base.ResumeLayout(false);
        }
    }
}
