/*
 * Holds the state and part of the behaviour of a window for entering and managing a patient's
 * orders, including the column layout of the order grid. Both constructors call m_mthConstruction
 * first. The default constructor then takes the patient and inpatient number from global patient
 * objects. m_mthLoadListName sets the grid's column order from a saved layout, or falls back to
 * m_mthOriginalOrderList, and both place columns through m_mthPutOrderList. The charge-item list
 * m_lsvToolTip and the order grid's current row work together. A double-click opens the
 * m_gpbExeDept panel to change an item's executing department, which m_cmdOK_Click saves. A
 * right-click records whether the patient meets an insurance-limited item's condition. Deletes and
 * requisition adds both go through clsDcl_InputOrder.m_lngDclAddorDelete, signed with the
 * logged-in employee ID.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Data;
using System.Windows.Forms;

using jalmeDor;


using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
 

using jalmeDor.Base.Login;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Pub.Utility;
 
using jalmeDor.Ums.Interface;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {

        /// <summary>
        /// Field initializers run before either constructor body, so both of these forms are built
        /// whenever this window is created, whether or not they are ever shown.
        /// </summary>
        frmListDoctor fl = new frmListDoctor();
        frmOrderTemplate fo = new frmOrderTemplate();
        public int m_intCpNowNode = 0;//标准版标识判断
        public string m_strCpNowNodeDec = string.Empty;//标准版标识判断
        public string m_strCpId = string.Empty;//标准版标识判断
        /// <summary>
        /// Declared dynamic, so member calls on it are bound at run time and are not checked by the
        /// compiler.
        /// </summary>
        private dynamic f2 = null;
        private frmStorageSetting m_frmStorageSetting = null;

        //存放医生组ID
        public string m_strDOCTORGROUPID_CHR = "";
        //存放是否医保病人,医保为True
        public bool m_blnISZalranexMan = false;

        /// <summary>
        /// Only the constructor that takes an int sets this; the default constructor leaves it at
        /// 0.
        /// </summary>
        public int m_intInvoSrc = 0;
        public string m_strView = "0";//"2011-04-21  医嘱状态 类型  0为管理员 1为医生"
        public int m_intSOURCETYPE_INT = 0;
        public int m_intTypePControl = 0;
        public bool m_blTypeP = false;
        public bool m_blBlankOutControl = false;
        public bool m_blLessMedControl = false;
        public bool m_blDoctorSign = false;
        public int m_intDoctorAutoSign = 0;
        public bool m_blZCaoControl = false;

        public bool m_blCommitControl = false; //提交的调整 按钮 控制

        /// <summary>
        /// Starts at -1 rather than 0, unlike the other commit and control flags around it.
        /// </summary>
        public int m_intCommitControl2 = -1; //提交的调整 按钮 控制

        public bool m_blUpControl = false; //提交的作废 按钮 控制

        public bool m_blStopControl = false;//读取出院病人停嘱时停BC\SC\PO的医嘱
        public bool m_blDeableMedControl = false;//2012-04-23 快速版无换药权限禁用换药按钮
        public bool IsShowCodexRemarkFrm = false;//是否在录入医嘱时，弹出框提示医嘱相关选项
        public bool m_blCanChangeOrder = false;
        bool m_blAccess = false;//是否可以修改
        /// <summary>
        /// 出院，转科，转院提示停嘱
        /// </summary>
        public bool m_blStopTipControl = false;
        /// <summary>
        /// 弹出框停留时间
        /// </summary>
        public int ShowCodexRemarkFrmTimerinterval = 1;
        public bool m_blSendLisBill = false; //lis收费安排

        //闪烁起始时间
        public int m_intStartTimeSwitth = 0;
        //闪烁结束时间
        public int m_intStopTimeSwitth = 0;
        //正常费用打折
        /// <summary>
        /// 正常费用打折数量号数
        /// </summary>
        public int m_intLisDiscountNum = 0;
        /// <summary>
        /// 正常费用打折百分比
        /// </summary>
        public decimal m_decLisDiscountMount = 0.0M;
        //正常费用是否启用打折
        public bool m_blLisDiscount = false;
        #region 感染相关
        public bool m_blAutoStopAlert = false;

        public int m_intFeelCharge = 0;
        #endregion

        /// <summary>
        /// 判断同时开临停医嘱的模式
        /// </summary>
        internal int m_intAttachType = 0;
        public string m_strLisPARMVALUE_VCHR = "";

        public bool m_blnTranfusionFlag = false;

        /// <summary>
        /// 监护仪页面增加输液面板模块，
        /// 此场景返回到执行医嘱页面，
        /// 无法调用闪烁线程方法问题
        /// </summary>
        public int m_intNursesView = 0;

        /// <summary>
        /// 仅护士医嘱
        /// </summary>
        public int m_intNewOrderOnlyRep1132 = 0;

        public bool m_blnCurrentCellChanged = false;
        //暂存医嘱是否设置自动摆药
        public bool m_blnTmpOrderShowFreq = false;
        //医保医院操作状态
        public int m_intOperateStatus = 0;



        /// <summary>
        /// 医嘱分类
        /// </summary>
        public System.Collections.Generic.Dictionary<string, jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO> m_htOrderCate = new Dictionary<string, jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO>();//医嘱分类
        /// <summary>
        /// These three lookups stay null until something assigns them, so readers must check for
        /// null before indexing.
        /// </summary>
        internal Dictionary<string, int> m_dtnStorageDefTypes = null;
        internal Dictionary<string, string> m_dtnStorageDefDept = null;
        internal List<string> m_glstPacsDept = null;

        /// <summary>
        /// Holds 18 hours (18:00:00), the same value as ts_PutIDVTime below, while ts_PutWMTime
        /// holds 15 hours.
        /// </summary>
        internal TimeSpan ts_PutTime = new TimeSpan(18, 0, 0);
        public float m_fotOpcurrentgross_num = 0.0f;
        #region variable
        public int m_intITEMSRCTYPE_INT = 0;
        public bool m_blIsChange = false;//是否最近的项目
        public int m_intStarClickCout = 1;//用于开嘱，过嘱点击次数过多而造成多条相同医嘱的bug。
        /// <summary>
        /// Starts at 1, like m_intStarClickCout, so both click counters begin from the same
        /// baseline.
        /// </summary>
        public int m_intFinishClickCout = 1;
        internal dynamic frmAllergich;
        internal dynamic frmAllergich2;
        #endregion
        internal string m_strWMStorageID = string.Empty;
        internal string m_strCMStorageID = string.Empty;
        internal string m_strIvdStorageID = string.Empty;
        internal string m_strCLStorageID = string.Empty;
        //主页面长期参数
        internal List<string> m_glsLongUsage = null;
        /// <summary>
        /// Defaults to Green until configuration replaces it.
        /// </summary>
        internal Color objLongOrderColor = Color.Green;
        //主页面临时参数
        internal List<string> m_glsTempUsage = null;
        private bool m_blnRefrush = false;    //匹配情况下,刷新颜色,添加等待提示
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, and it stays disabled after
        /// construction until it is started or Enabled is set.
        /// </summary>
        internal System.Windows.Forms.Timer m_tmrTimer = new System.Windows.Forms.Timer();
        private ToolTip m_ttpStorageSetting = new ToolTip();

        private string m_strToolTipText = string.Empty;
        private string m_strCreateDeptID = string.Empty;
        private string m_strCreateDeptName = string.Empty;


        /// <summary>
        /// Unlike the null lists nearby, these three start as empty lists, so code can call Add or
        /// Contains on them without a null check.
        /// </summary>
        internal List<string> m_lstDeptID = new List<string>();
        internal List<string> m_lstUseageID = new List<string>();
        internal List<string> m_lstTempOnly = new List<string>();
        //
        internal TimeSpan ts_PutIDVTime = new TimeSpan(18, 0, 0);
        internal List<string> m_glsIDVDeptID = null;
        internal TimeSpan ts_PutWMTime = new TimeSpan(15, 0, 0);
        internal List<string> m_glsWMDeptID = null;

        private string m_strInpatientNo = string.Empty;


        internal Dictionary<string, TimeSpan> m_gdicDtpyTS = null;
        /// <summary>
        /// 取得按医生设置的自动停嘱长期医嘱设置信息
        /// </summary>
        internal int m_intAutoStopOrder = 0;
        /// <summary>
        /// 出院当天后两天
        /// </summary>
        internal int m_intOutHjalririaTimeLimit = 0;
        internal bool m_blnCreateDept = false;//自动在子医调创建科室
        internal string m_strPreOrderID = string.Empty;

        internal string m_strUseageID = string.Empty;
        /// <summary>
        /// 配药单参数 2011.03.18 休息日安排没输入，错误
        /// </summary>
        internal int m_intMulitProductionFlag = 0;


        internal Dictionary<string, int> m_dtnCellIndex = null;


        internal bool m_blnTMAff = false;/*输液感染标识*/

        internal int m_intOutPOTimeLimit = 0; //出PO开始时间

        //过滤医嘱类型 2012.4.18
        public List<string> m_lstNursesOrderType = null;
        //医嘱类型过滤字符串 2012.4.18
        public string m_strNursesOrderType = "";

        //下嘱，过嘱颜色配色方案
        internal System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, Color>> m_dtnColorConfig = null;

        public List<string> m_lstDecimalOrderInput = new List<string>();

        public int m_intDigitalSign = 0;

        public int m_intLimitrateControl = 0;

        /// <summary>
        /// Defaults to true, while most of the other feature flags in this class default to false.
        /// </summary>
        internal bool m_blnLisInterFace1147 = true;

        /// <summary>
        /// 不需要把药品信息发送到药房（不包括使用εXX§格式的药品，如麻绳）
        /// </summary>
        public string[] m_strNoDrug = null;
        /// <summary>
        /// 是否新增一个保存医嘱的入口
        /// </summary>
        public bool m_blnSaveZeroLeechdom1149 = false;
        internal bool m_blnUseDTHLYY = false;
        internal bool m_blnUseZHYBZNSH = false;
        internal bool m_blnUseHJYHLYY = false;
        /// <summary>
        /// 是否启用"临床路径"医嘱录入规则
        /// </summary>
        internal bool m_blnUseLCLJ = false;
        /// <summary>
        /// 是否在临床路径中标识
        /// </summary>
        internal bool m_blnInLCLJ = false;
        /// <summary>
        /// 控制是否显示开嘱滚动条标记
        /// </summary>
        internal bool m_bln1502 = false;
        /// <summary>
        /// 医保限制项目可选中
        /// </summary>
        internal int m_state = -1;
        /// <summary>
        /// 限制项目限量 用于判断限量用量 科室ID 限量次数
        /// </summary>
        internal Dictionary<string, int> m_dicYBLimitResult = new Dictionary<string, int>();
        /// <summary>
        /// Running count used together with m_dicYBLimitResult, which maps a department ID to a
        /// limit count.
        /// </summary>
        internal int sum = 0;//限量计数用 


        /// <summary>
        /// 控制是否在医嘱输入界面区分品名药品检查条目
        /// </summary>
        public bool m_blnCheckMed1503 = false;

        #region 相关系统参数配置
        /// <summary>
        /// 是否在医嘱下达时回传医嘱信息给HIS
        /// </summary>
        internal bool m_blnHisInfoPost = false;
        #endregion
        #region mouseover提示
        //医生对象
        internal clsBIHDoctor m_objCurrentDoctor = null;
        private Point m_poToolTip = new Point(0, 0);
        #endregion
        internal bool blnFillApplyBill = false;//相关标识--(Judge)lis接口开启或则关闭
        internal bool blnLisInterFace = false;


        internal bool blnPacsInterFace = false;//相关标识--(Judge)pacs接口开启或则关闭



        /// <summary>
        /// 产品化医疗机构停嘱能审核的类型信息
        /// </summary>
        internal List<string> m_arrCatID = null;

        /// <summary>
        /// 医嘱录入默认的一级分类
        /// </summary>
        internal string m_strDefaultType = string.Empty;
        /// <summary>
        /// 原开嘱医师工号
        /// </summary>
        internal string m_strEmpID = string.Empty;
        /// <summary>
        /// 原开嘱医师姓名
        /// </summary>
        internal string m_strEmpName = string.Empty;
        /// <summary>
        /// 是否已改过医嘱开嘱医师
        /// </summary>
        internal bool m_blnChangeCreator = false;
        /// <summary>
        /// 是否已改过医嘱开送份数
        /// </summary>
        internal bool m_blnChangeAmount = false;
        /// <summary>
        /// 设置操作医嘱的病人对象
        /// </summary>
        internal clsPatientBaseInfo_VO objPatient = null;

        public int m_intPatientNotype = 0;

        #region 全局参数
        /// <summary>
        /// 用于判断执行权限状态
        /// </summary>
        public string strGradeNurse = string.Empty;
        /// <summary>
        /// 是否将目标时间存入医加数据库，1.是为护士设置医嘱执行时间
        /// </summary>
        public bool m_blnSaveExeTime1151=false;
        #endregion
        /// <summary>
        /// 毒麻精神三唑仑药品入库，该变量为true为毒麻
        /// </summary>
        public bool m_blnSpecialMedRegister = false;
        /// <summary>
        /// A long rather than an int, and 0 until a record is assigned.
        /// </summary>
        public long m_lngSpecialRecord = 0;

        public string m_strUsePutMachine1500 = string.Empty;//智能药柜配置

        public string m_strUsePutMachine1501 = string.Empty;//智能分包装机

        /// <summary>
        /// -1 lies outside the listed codes 1 to 5, so it stands for no period mode chosen yet.
        /// </summary>
        private int type_mode = -1;//1年2.月3.季度4.周5.日

        #region 农村合作医疗状态

        internal bool m_blnUsePASS_SCMK = false;

        #endregion
        #region  终端安装,禁用CMR条码阅读器功能
        /// <summary>
        /// 终端安装,禁用CMR条码阅读器功能
        /// </summary>
        public bool m_blnCmrFlag = false;
        #endregion

        /// <summary>
        /// 允许从外院HIS恢复医嘱1504
        /// </summary>
        public bool m_blnIsAllowRecoverOutHisOrder = false;

        /// <summary>
        /// A C# event field stays null until a handler is attached, so any code that raises it has
        /// to check for null first.
        /// </summary>
        public event EventHandler IcdCode_Selected;

        /// <summary>
        /// m_objCurrentOrderValue is the backing store of the public m_objCurrentOrder property
        /// below; writing either one changes what the other returns.
        /// </summary>
        internal clsBIHOrder[] m_objOutOrder = null;
        internal System.Collections.ArrayList m_strOutOrderDic = null;
        internal int m_intMedFlag = -1;
        internal clsBIHOrder m_objCurrentOrderValue = null;

        //Begin 显示感染值
        private Label m_labSGFTitle = null;
        private Label m_labSGFLimit = null;
        ToolTip m_toolTipSGF = null;
        private bool blnGfPatflag = false;
        private decimal decQuota = 0, decAveFee_Drug = 0;//药品额度,平均药费
        private decimal decQuota_JC = 0, decAveFee_JC = 0;//检查平均药费.额度
        private decimal decQuota_ZL = 0, decAveFee_ZL = 0;//治疗
        private decimal decQuota_JCZL = 0, decAveFee_JCZL = 0;//检查治疗
        /// <summary>
        /// Starts at 100, while the quota and average-fee figures above all start at 0.
        /// </summary>
        private decimal decGFScale = 100;
        //En 显示感染值

        internal int m_intCurrentRow = -1; // 现在行光标
        internal bool m_blnShowOnlyToday = false; //处理医嘱单打印 当天执行医嘱
        internal int m_intShowOrderExecuteType = 0;//是否显示医嘱做配置


        //医保病人是否需要Feel用药记录
        internal bool m_blnNeedFeel = false;

        /// <summary>
        /// Four order status codes, 0 to 3. The charge-item handlers below act only when the
        /// current order's status is 0 or 1.
        /// </summary>
        internal int[] m_arrStatus = new int[] { 0, 1, 2, 3 };

        #region 遗传药品
        private clsCustom_SubmitValue[] objCSVOArr = null;
        #endregion

        private string m_strPatientCardID = "";

        private string m_strUCRegisterID = "";

        /// <summary>
        /// Created empty with the form. As an ArrayList it holds untyped objects, so readers must
        /// cast what they take out.
        /// </summary>
        private ArrayList InfectAliasArr = new ArrayList();


        #region 分级护理跳转

        //获取新界面的相关URL 是否需要短密码
        private string m_str4YSXZZURL = String.Empty;

        #endregion

        /// <summary>
        /// Left null here. Whatever creates the designer components is expected to replace it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private clsTextFocusHighlight m_objHighlight = null;

        /// <summary>
        /// After the shared construction step, the patient object always comes from
        /// clsPatientBaseInfo. The inpatient number comes from it only when clsGlobalValueTool has
        /// no global patient.
        /// </summary>
        public frmBIHOrderInput()
        {          
            this.m_mthConstruction();
            objPatient = clsPatientBaseInfo.m_ObjGlobalPatient;
            if (clsGlobalValueTool.s_objGlobalPatient != null)
            {
                // An exception while reading the inpatient ID is logged, not rethrown.
                // m_strInpatientNo then keeps its empty-string default and construction still
                // succeeds.
                try
                {
                    m_strInpatientNo = clsGlobalValueTool.s_objGlobalPatient.m_strInPatientID;
                }
                catch (Exception errMsg)
                {
                    //错误信息写入日志文件                    
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(errMsg);
                }

            }
            else if (objPatient != null)
            {
                // Reached only when clsGlobalValueTool has no patient but clsPatientBaseInfo does.
                // When neither has one, m_strInpatientNo stays empty.
                m_strInpatientNo = objPatient.m_strInPatientID;

            }

        }




        /// <summary>
        /// Does not touch objPatient or m_strInpatientNo, so after this constructor they keep their
        /// defaults of null and empty string.
        /// </summary>
        public frmBIHOrderInput(int m_intSrc)
        {
            m_mthConstruction();
            m_intInvoSrc = m_intSrc;

        }

        private void m_mthLoadListName()
        {
            #region 读取保存的 列名
            System.Data.DataTable _ObjTable = null;
            clsDcl_ListSetting _ObjTemp = new clsDcl_ListSetting();
            // The return code in _lngRes is not checked. Only the table it fills decides which
            // branch below runs.
            long _lngRes = _ObjTemp.m_lngGetOrderListTable(out _ObjTable);
            _ObjTemp.Dispose();
            _ObjTemp = null;
            // A saved layout is applied only when it has exactly 31 rows. A table with 30 or 32
            // rows, or none at all, falls back to the built-in order.
            if (_ObjTable != null && _ObjTable.Rows.Count == 31)//31:初始医嘱单的列数
            {
                int _Int_Len = _ObjTable.Rows.Count;
                for (int i = 0; i < _Int_Len; i++)
                {
                    DataRow _ObjRow = _ObjTable.Rows[i];
                    // The row's position i becomes the DisplayIndex of the column whose saved name
                    // matches. If the saved name is "用法" in row 7, dtv_UseType moves to display
                    // position 7. A name with no matching case leaves that position unassigned,
                    // and its column keeps its old place. Trim lets names padded with spaces in
                    // the table still match.
                    switch (_ObjRow["orderlistname_vchr"].ToString().Trim())//根据列名 初始显示次序
                    {
                        case "类型":
                            m_mthPutOrderList(m_dtvOrder, dtv_ExecuteType, i);
                            break;
                        case "下嘱时间":
                            m_mthPutOrderList(m_dtvOrder, m_dtPOSTDATE_DAT, i);
                            break;
                        case "开嘱者":
                            m_mthPutOrderList(m_dtvOrder, CREATOR_CHR, i);
                            break;
                        case "过嘱者":
                            m_mthPutOrderList(m_dtvOrder, ASSESSORFOREXEC_CHR, i);
                            break;
                        case "方":
                            m_mthPutOrderList(m_dtvOrder, dtv_RecipeNo, i);
                            break;
                        case "医嘱内容":
                            m_mthPutOrderList(m_dtvOrder, dtv_Name, i);
                            break;
                        case "用法":
                            m_mthPutOrderList(m_dtvOrder, dtv_UseType, i);
                            break;
                        case "频率":
                            m_mthPutOrderList(m_dtvOrder, dtv_Freq, i);
                            break;
                        case "说明":
                            m_mthPutOrderList(m_dtvOrder, dtv_REMARK, i);
                            break;
                        case "临床路径":
                            m_mthPutOrderList(m_dtvOrder, dtv_isclinical, i);
                            break;
                        case "停嘱时间":
                            m_mthPutOrderList(m_dtvOrder, dtv_FinishDate, i);
                            break;
                        case "停嘱者":
                            m_mthPutOrderList(m_dtvOrder, dtv_Stoper, i);
                            break;
                        case "过嘱者2":
                            m_mthPutOrderList(m_dtvOrder, ASSESSORFORSTOP_CHR, i);
                            break;
                        case "补次":
                            m_mthPutOrderList(m_dtvOrder, ATTACHTIMES_INT, i);
                            break;
                        case "医嘱状态":
                            m_mthPutOrderList(m_dtvOrder, STATUS_INT, i);
                            break;
                        case "自备药":
                            m_mthPutOrderList(m_dtvOrder, RATETYPE_INT, i);
                            break;
                        case "医保分类":
                            m_mthPutOrderList(m_dtvOrder, ZalranexTypeName, i);
                            break;
                        case "数量":
                            m_mthPutOrderList(m_dtvOrder, dtv_Get, i);
                            break;
                        case "总量":
                            m_mthPutOrderList(m_dtvOrder, dtv_Sum, i);
                            break;
                        case "执行时间":
                            m_mthPutOrderList(m_dtvOrder, dtv_ExecDate, i);
                            break;
                        case "执行发送时间":
                            m_mthPutOrderList(m_dtvOrder, dtv_StartDate, i);
                            break;
                        case "执行人":
                            m_mthPutOrderList(m_dtvOrder, dtv_Executor, i);
                            break;
                        case "作废时间":
                            m_mthPutOrderList(m_dtvOrder, dtv_DELETE_DAT, i);
                            break;
                        case "作废人":
                            m_mthPutOrderList(m_dtvOrder, dtv_DELETERNAME_VCHR, i);
                            break;
                        case "类别":
                            m_mthPutOrderList(m_dtvOrder, viewname_vchr, i);
                            break;
                        case "方法":
                            m_mthPutOrderList(m_dtvOrder, dtv_method, i);
                            break;
                        case "序号":
                            m_mthPutOrderList(m_dtvOrder, dtv_NO, i);
                            break;
                        case "医生名称":
                            m_mthPutOrderList(m_dtvOrder, dtv_DOCTOR_VCHR, i);
                            break;
                        case "录入时间":
                            m_mthPutOrderList(m_dtvOrder, CREATEDATE_DAT, i);
                            break;
                        case "修改人":
                            m_mthPutOrderList(m_dtvOrder, dtv_ChangedID, i);
                            break;
                        case "修改时间":
                            m_mthPutOrderList(m_dtvOrder, dtv_ChangedDate, i);
                            break;
                        case "退回人":
                            m_mthPutOrderList(m_dtvOrder, m_dtvSENDBACKER_CHR, i);
                            break;
                        case "临床路径分类":
                            m_mthPutOrderList(m_dtvOrder, d_dtvCPclassname, i);
                            break;
                    }
                }
                // The table is disposed only after all rows have been read, because the switch
                // reads each row directly from it.
                _ObjTable.Dispose();
            }
            else //加载初始的医嘱单
            {
                // With no valid saved layout, the grid falls back to the fixed order listed in
                // m_mthOriginalOrderList.
                m_mthOriginalOrderList();
            }
            #endregion
        }

        private void m_mthOriginalOrderList()//初始医嘱单
        {
            // The array lists 34 columns, including dtv_ybcode. The saved-layout switch above has
            // no case for dtv_ybcode, so it gets a position only through this fallback.
            DataGridViewColumn[] _ObjArr = new DataGridViewColumn[]{
                    dtv_ExecuteType,
                    m_dtPOSTDATE_DAT ,
                    CREATOR_CHR ,
                    ASSESSORFOREXEC_CHR ,
                    dtv_RecipeNo ,
                    dtv_ybcode,
                    dtv_Name ,
                    dtv_UseType ,
                    dtv_Freq ,
                    dtv_REMARK ,
                    dtv_isclinical,
                    dtv_FinishDate ,
                    dtv_Stoper ,
                    ASSESSORFORSTOP_CHR ,
                    ATTACHTIMES_INT ,
                    STATUS_INT ,
                    RATETYPE_INT ,
                    ZalranexTypeName ,
                    dtv_Get ,
                    dtv_Sum ,
                    dtv_ExecDate ,
                    dtv_StartDate ,
                    dtv_Executor ,
                    dtv_DELETE_DAT ,
                    dtv_DELETERNAME_VCHR ,
                    viewname_vchr ,
                    dtv_method ,
                    dtv_NO ,
                    dtv_DOCTOR_VCHR ,
                    CREATEDATE_DAT ,
                    dtv_ChangedID ,
                    dtv_ChangedDate ,
                    m_dtvSENDBACKER_CHR,
                    d_dtvCPclassname
            };
            // A column's index in the array is its display position. dtv_ExecuteType goes to 0,
            // m_dtPOSTDATE_DAT to 1, and so on up to d_dtvCPclassname at 33.
            for (int i = 0, _Len = _ObjArr.Length; i < _Len; i++)
            {
                m_mthPutOrderList(m_dtvOrder, _ObjArr[i], i);
            }
        }

        /// <summary>
        /// Places one column at a display position. Both callers assign positions in ascending
        /// order, one column at a time.
        /// </summary>
        private void m_mthPutOrderList(DataGridView p_objView, DataGridViewColumn p_objColumn, int p_intIndex)
        {
            // A column that is not in the given grid is skipped silently, and the call does
            // nothing.
            if (p_objView.Columns.Contains(p_objColumn))
            {
                p_objColumn.DisplayIndex = p_intIndex;
            }
        }
        private void m_txtExeDept_Enter(object sender, EventArgs e)
        {
            // Selecting all the text on entry means the first key typed replaces the previous
            // department text instead of adding to it.
            m_txtExeDept.SelectAll();
        }

        /// <summary>
        /// Opens the executing-department panel for the charge item selected in the list. The item
        /// is stored in m_gpbExeDept.Tag, where m_cmdOK_Click reads it back.
        /// </summary>
        private void m_lsvToolTip_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_lsvToolTip.Items.Count > 0)
            {
                if (this.m_lsvToolTip.SelectedItems != null && this.m_lsvToolTip.SelectedItems.Count > 0)
                {
                    // If the current grid row has no order attached, there is nothing to change,
                    // so the handler leaves at once.
                    if (this.m_dtvOrder.CurrentRow.Tag == null) return;
                    clsBIHOrder CurrentOrder = this.m_dtvOrder.CurrentRow.Tag as clsBIHOrder;
                    // Only orders with status 0 or 1 may have an item's executing department
                    // changed. For any other status the double-click does nothing.
                    if (CurrentOrder != null && (CurrentOrder.m_intStatus == 0 || CurrentOrder.m_intStatus == 1))
                    {
                        clsChargeForDisplay forDislpay = this.m_lsvToolTip.SelectedItems[0].Tag as clsChargeForDisplay;
                        // Items whose Tag is not a clsChargeForDisplay are ignored, and the panel
                        // stays hidden.
                        if (forDislpay != null)
                        {
                            m_gpbExeDept.Tag = forDislpay;
                            m_gpbExeDept.Visible = true;
                            m_gpbExeDept.BringToFront();
                            // Focus goes to the department box, which selects its text on entry
                            // through m_txtExeDept_Enter.
                            m_txtExeDept.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 添加医保限制项目限量单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_lsvToolTip_MouseClick(object sender, MouseEventArgs e)
        {
            //右键单击
            if (e.Button == MouseButtons.Right)
            {
                //医保医院编码
                string strHjalririaCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The handler compares this value with "1" further down. With "1" the user types
                // the limit quantity in a dialog. With any other value the item's draw amount is
                // used instead.
                string strYBParam = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                ArrayList _ArrCode = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                ArrayList _ArrCode2 = clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
                // The insurance-limit prompt is offered in two cases. One is a hjalriria code
                // (parameter 1000) of 007, 005, 027 or 022 together with a pay type listed in
                // parameter 0008. The other is a pay type listed in parameter 3079. Both lists are
                // split on ";".
                if (((strHjalririaCode == "007" || strHjalririaCode == "005"
                    || strHjalririaCode == "027" || strHjalririaCode == "022")
                    && _ArrCode.Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
                    || _ArrCode2.Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
                {
                    // The remaining checks repeat those of the double-click handler: the selected
                    // item, an order on the current row, and a status of 0 or 1.
                    if (this.m_lsvToolTip.Items.Count > 0)
                    {
                        if (this.m_lsvToolTip.SelectedItems != null && this.m_lsvToolTip.SelectedItems.Count > 0)
                        {
                            if (this.m_dtvOrder.CurrentRow.Tag == null) return;
                            clsBIHOrder CurrentOrder = this.m_dtvOrder.CurrentRow.Tag as clsBIHOrder;
                            if (CurrentOrder != null && (CurrentOrder.m_intStatus == 0 || CurrentOrder.m_intStatus == 1))
                            {
                                clsChargeForDisplay forDislpay = this.m_lsvToolTip.SelectedItems[0].Tag as clsChargeForDisplay;
                                // Only items flagged with intYBLimit equal to 1 get the prompt.
                                // Right-clicking any other item does nothing.
                                if (forDislpay.intYBLimit == 1)
                                {
                                    // Yes stores "1" and No stores "0". Cancel leaves
                                    // strYBLimitResult as it was, yet the cell update and the save
                                    // below still run with that old value.
                                    DialogResult rstYBLimit = MessageBox.Show("【" + forDislpay.m_strName + "】为医保限制项目,限【" + forDislpay.strYBLimitDesc + "】使用,该患者是否符合标准?", "医保限制项目提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                    if (rstYBLimit == DialogResult.Yes)
                                    {
                                        forDislpay.strYBLimitResult = "1";
                                        if (strYBParam == "1")//需要填写限量数量 
                                        {
                                            // The dialog starts from the rounded-up draw amount,
                                            // the item's unit and its name. Only an OK result
                                            // copies frm.sum into strYBLimitNum, so closing the
                                            // dialog any other way keeps the previous quantity.
                                            frmLimitnumber frm = new frmLimitnumber();
                                            // The draw amount is rounded up to a whole number for
                                            // the dialog, so 3.0 gives 3 and 2.5 gives 3.
                                            frm.num = Convert.ToInt32(Math.Ceiling(forDislpay.m_dblDrawAmount));
                                            frm.danwei = forDislpay.m_strUNIT_VCHR;
                                            frm.mingcheng = forDislpay.m_strName;
                                            frm.ShowDialog();
                                            if (frm.DialogResult == DialogResult.OK)
                                            {
                                                forDislpay.strYBLimitNum = frm.sum;
                                            }
                                        }
                                        else//不需要填写限量数量 限量数量默认为费用数量
                                        {
                                            // The quantity is the draw amount's plain text form,
                                            // so 2.5 is stored as "2.5".
                                            forDislpay.strYBLimitNum = forDislpay.m_dblDrawAmount.ToString();
                                        }
                                    }
                                    else if (rstYBLimit == DialogResult.No)
                                    {
                                        forDislpay.strYBLimitResult = "0";
                                    }
                                    // Sub-item 9 shows "符合" only for "1". Any other value,
                                    // including a result never set because the first answer was
                                    // Cancel, shows "不符合".
                                    this.m_lsvToolTip.SelectedItems[0].SubItems[9].Text = forDislpay.strYBLimitResult == "1" ? "符合" : "不符合";
                                    clsDcl_InputOrder objService = new clsDcl_InputOrder();
                                    // The answer is saved for every choice made in the prompt,
                                    // keyed by order ID, order dictionary ID and charge ID,
                                    // together with the limit quantity.
                                    objService.m_lngSaveYBLimitResult(CurrentOrder.m_strOrderID, CurrentOrder.m_strOrderDicID, forDislpay.m_strChargeID, forDislpay.strYBLimitResult, forDislpay.strYBLimitNum);
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 查询科室或护理单元
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lviSelected"></param>
        private void m_txtExeDept_m_evtSelectItem(object sender, ListViewItem lviSelected)
        {
            // List rows without a Tag, or with a Tag that is not a clsBIHArea, leave the
            // department box unchanged.
            if (lviSelected.Tag == null) return;
            clsBIHArea objArea = lviSelected.Tag as clsBIHArea;
            if (objArea != null)
            {
                m_txtExeDept.Text = objArea.m_strAreaName;
                // The box keeps the department name as its Text and the department ID as its Tag.
                // m_cmdOK_Click checks and saves the Tag.
                m_txtExeDept.Tag = objArea.m_strAreaID;
                // Sending Tab moves focus to the next control once a department is picked, as if
                // the user had pressed Tab.
                System.Windows.Forms.SendKeys.Send(@"{Tab}");
            }
        }

        private void m_txtExeDept_m_evtInitListView(ListView lvwList)
        {
            // Fixes the columns of the drop-down to ID then name, in the same order
            // m_txtExeDept_m_evtFindItem fills each row.
            lvwList.Columns.Clear();
            lvwList.Columns.Add( "科室ID", 60, HorizontalAlignment.Left);
            lvwList.Columns.Add("科室", 100, HorizontalAlignment.Left);            
            lvwList.Width = 180;
        }

        private void m_txtExeDept_m_evtFindItem(object sender, string strFindCode, ListView lvwList)
        {
            // With no patient loaded the search returns at once and adds no rows.
            if (m_ctlPatient.m_objPatient == null) return;
            clsBIHArea[] objArea = null;
            //可执行科室
            clsDcl_InputOrder objComeAddDocAdvice = new clsDcl_InputOrder();
            // Looks up departments or nursing units that match the typed code for the logged-in
            // employee.
            long lngRes = objComeAddDocAdvice.m_lngGetDeptOrNurseUnit(strFindCode, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, out objArea,1);
            objComeAddDocAdvice.Dispose();
            objComeAddDocAdvice = null;
            List<string> lstDept = new List<string>();
            // Rows are added only for a positive result with a non-null array. Every department ID
            // added is also recorded in lstDept for the check below.
            if (lngRes > 0 && objArea != null)
            {
                for (int i = 0, _Len = objArea.Length; i < _Len; i++)
                {
                    ListViewItem lvi = lvwList.Items.Add(objArea[i].m_strAreaID);
                    lvi.SubItems.Add(objArea[i].m_strAreaName);
                    lvi.Tag = objArea[i];
                    lstDept.Add(objArea[i].m_strAreaID);
                }
            }
            // The patient's own department is added when the lookup did not return it, so it is
            // offered even when the query finds nothing or fails.
            if (!lstDept.Contains(m_ctlPatient.m_objPatient.m_strDeptID))
            {
                clsBIHArea objArea2 = new clsBIHArea();
                objArea2.m_strAreaID = m_ctlPatient.m_objPatient.m_strDeptID;
                objArea2.m_strAreaName = m_ctlPatient.m_objPatient.m_strDeptName;
                ListViewItem lvi = lvwList.Items.Add(objArea2.m_strAreaID);
                lvi.SubItems.Add(objArea2.m_strAreaName);
                lvi.Tag = objArea2;
            }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // A panel opened without a charge item, or with a Tag of another type, reports failure
            // and closes, because there is no item to update.
            if (this.m_gpbExeDept.Tag == null)
            {
                MessageBox.Show(@"修改失败！", @"iCare系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_gpbExeDept.Visible = false;
                return;
            }
            clsChargeForDisplay forDispaly = m_gpbExeDept.Tag as clsChargeForDisplay;
            if (forDispaly == null)
            {
                MessageBox.Show(@"修改失败！", "iCare系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_gpbExeDept.Visible = false;
                return;
            }
            // A missing department ID only warns and leaves the panel open, so the user can still
            // pick a department.
            if (m_txtExeDept.Tag == null || string.IsNullOrEmpty(m_txtExeDept.Tag.ToString()))
            {
                MessageBox.Show("请指定科室！", "iCare系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ///长期医嘱修改医嘱明细表，临时医嘱修改执行表
            clsDcl_InputOrder objServ = new clsDcl_InputOrder();
            // The update is keyed by the charge item's m_strSeq_int and sends the department ID
            // from the box's Tag, not its displayed name.
            long lngRes = objServ.m_lngDclUpdateExeDeptID(forDispaly.m_strSeq_int, m_txtExeDept.Tag.ToString());
            objServ.Dispose();
            objServ = null;
            // -1000 must be tested before the general negative case, because it is negative too
            // and would otherwise show only the plain failure message.
            if (lngRes == -1000)
            {
                MessageBox.Show(@"对不起！当前项目的执行科室不允许修改！", "iCare系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_gpbExeDept.Visible = false;
            }
            else if (lngRes < 0)
            {
                MessageBox.Show(@"修改失败！", "iCare系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_gpbExeDept.Visible = false;
            }
            else
            {
                MessageBox.Show(@"修改成功！", "iCare系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // On success the in-memory item is updated as well as the database, so a later
                // double-click or right-click sees the new department.
                forDispaly.m_strClacarea_chr = m_txtExeDept.Tag.ToString();
                forDispaly.m_strClacareaName_chr = m_txtExeDept.Text;
                ///修改表中的记录
                m_lsvToolTip.SelectedItems[0].SubItems[7].Text = m_txtExeDept.Text;
                m_gpbExeDept.Visible = false;
            }
        }

        /// <summary>
        /// Hides the panel without saving. m_gpbExeDept.Tag keeps the last item until the next
        /// double-click replaces it.
        /// </summary>
        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            m_gpbExeDept.Visible = false;
        }
        /// <summary>
        /// 过敏源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuAllergic_Click(object sender, EventArgs e)
        {
            // The allergy window needs the patient's ID, registration ID, name, sex and age, so it
            // cannot open without a loaded patient.
            if (m_ctlPatient.m_objPatient == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择病人", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            jalmeDor.Ipd.Doctor.Gui.frmAllergic m_frmallergic = new frmAllergic(m_ctlPatient.m_objPatient.m_strPatientID, m_ctlPatient.m_objPatient.m_strRegisterID, m_ctlPatient.m_objPatient.m_strPatientName, m_ctlPatient.m_objPatient.m_strSex, m_ctlPatient.m_objPatient.m_strAge);
            // Shown modally with this form as owner, so input returns here only after it closes.
            m_frmallergic.ShowDialog(this);
        }
        /// <summary>
        /// 显示窗口
        /// </summary>
        public void m_mthShow1()
        {
            // The patient is read again from the global object at the time of the call, replacing
            // whatever the constructor stored.
            objPatient = clsPatientBaseInfo.m_ObjGlobalPatient;
            if (objPatient != null)
            {
                // A patient whose leave date is later than the admission date cannot have orders
                // entered, and the form closes. A leave date equal to or earlier than admission
                // lets the form show. With no global patient, the form is neither shown nor
                // closed.
                if (objPatient.m_datLeaveHjalririaDate > objPatient.m_datInPatientDate)
                {
                    MessageBox.Show("病人已出院（或预出院）,不能录入医嘱。", "ICARE系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
                else
                {
                    this.Show();
                }
            }           
        }
        /// <summary>
        /// 设置开嘱医生
        /// </summary>
        /// <param name="strDoctorID"></param>
        /// <param name="strDoctorName"></param>
        public void m_mthSetCurrentDoctor(string strDoctorID, string strDoctorName)
        {
            // A new doctor object replaces the previous one on each call, and the same ID and name
            // are passed on to the order detail control.
            m_objCurrentDoctor = new clsBIHDoctor();
            m_objCurrentDoctor.m_strDoctorID = strDoctorID;
            m_objCurrentDoctor.m_strDoctorName = strDoctorName;
            m_ctlOrderDetail.m_mthSetDoctor(m_objCurrentDoctor.m_strDoctorID, m_objCurrentDoctor.m_strDoctorName);
        }
        /// <summary>
        /// 设置区域
        /// </summary>
        /// <param name="strAreaID"></param>
        public void m_mthSetCurrentArea(string strAreaID)
        {
            // Forwards the area ID to the patient control without keeping a copy on this form.
            m_ctlPatient.m_mthSetArea(strAreaID);
        }
        /// <summary>
        /// 设置病人
        /// </summary>
        /// <param name="strInHjalririaNo"></param>
        public void m_mthSetCurrentPatient(string strInHjalririaNo)
        {
            // The patient control is set first, and only then is the inpatient number stored on
            // the form.
            m_ctlPatient.m_mthSetPatient(strInHjalririaNo);
            CurrentPatientInhjalririaNo = strInHjalririaNo;
        }

        public clsBIHOrder m_objCurrentOrder
        {
            set
            {
                m_objCurrentOrderValue = value;
            }
            get
            {
                return m_objCurrentOrderValue;
            }

        }

        /// <summary>
        /// 显示不同状态的提示信息
        /// </summary>
        /// <param name="intStatus"></param>
        /// <returns></returns>
        private string m_strGetStatusMessage(int intStatus)
        {
            // Delegates to m_objDomain, so the message text for each status code is defined there.
            return m_objDomain.m_strGetStatusMessage(intStatus);
        }

        /// <summary>
        /// 删除医嘱
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public long Delete(clsBIHOrder order)
        {
            // A null order returns -1 without calling the service. Otherwise the service's own
            // result is returned. The service is called with false here, while objReqVo_Add passes
            // true.
            long lngRes = -1;
            if (order != null)
            {
                clsDcl_InputOrder objService = new clsDcl_InputOrder();
                // The delete is signed with the logged-in employee's ID from LoginInfo.
                lngRes = objService.m_lngDclAddorDelete(order, false, this.LoginInfo.m_strEmpID);
                objService.Dispose();
                objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 返回登录用户工号
        /// </summary>
        /// <returns></returns>
        public string GetLoninfoID()
        {
            // Same value that Delete and objReqVo_Add pass to the service.
            return base.LoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 添加申请单记录
        /// </summary>
        /// <param name="objReqVo"></param>
        /// <returns></returns>
        public long objReqVo_Add(clsBIHCheckRequisitionVO objReqVo)
        {
            // A null requisition returns -1 without contacting the service. Otherwise the result
            // of the shared add-or-delete call is returned.
            long lngRes = -1;
            if (objReqVo != null)
            {
                clsDcl_InputOrder objService = new clsDcl_InputOrder();
                lngRes = objService.m_lngDclAddorDelete(objReqVo, true, this.LoginInfo.m_strEmpID);
                objService.Dispose();
                objService = null;
            }
            return lngRes;

        }

        /// <summary>
        /// 限定只能输入数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthOnlyNumber(object sender, KeyPressEventArgs e)
        {
            // Filters key presses for numeric text boxes by letting a character through unless it
            // is rejected at the end. '5' (code 53) passes, and so do backspace (8), Enter (13)
            // and '.'. 'a' (97) reaches the end, gets Handled set to true and is dropped.
            e.Handled = false;
            if ((e.KeyChar >= 48) && (e.KeyChar <= 57))//数字键
            {
                return;
            }
            if ((e.KeyChar == (char)8) || (e.KeyChar == (char)13))//backspace和回车键
            {
                return;
            }
            if (e.KeyChar == '.')
            {
                return;
            }
            // Marking the event handled stops the text box from inserting any character not
            // accepted above.
            e.Handled = true;
            return;
        }
    }
}
