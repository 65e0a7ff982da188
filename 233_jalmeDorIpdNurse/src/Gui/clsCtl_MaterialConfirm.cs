/*
 * Drives the material confirmation side of the order-execution form. The constructor creates the
 * data-access object, and Set_GUI_Apperance binds the frmOrderExecute viewer. The Load methods
 * then fill lookup tables and settings from system parameters, storing some of them directly on
 * the viewer. Order categories go into a hashtable keyed by category ID, and parameter strings are
 * split into lists that stay on the controller for later checks. m_mthFillLisApplyInfo turns one
 * committed order, plus the patient record held in m_gDicPatient, into a laboratory request
 * object. Dispose releases the progress form and drops the references to the cached collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Login;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// clsCtl_MaterialConfirm  
    /// </summary>
    public partial class clsCtl_MaterialConfirm : jalmeDor.Base.Gui.clsController_Base, IDisposable
    {

        #region 字段

        /// <summary>
        /// Form bound in Set_GUI_Apperance. LoadThePARMVALUE writes several settings onto it, so it
        /// must be set before that method runs.
        /// </summary>
        private frmOrderExecute m_objViewer;
        /// <summary>
        /// 记录是否用虚拟预收款
        /// </summary>
        private bool m_blnIsUseVirtualPrepay = false;

        /// <summary>
        /// The only member that Dispose actually disposes rather than just setting to null.
        /// </summary>
        internal frmExecuteOrdersProgress objFrmExecuteOrdersProgress = null;
        private frmSearchOrderProgress m_frmSearchOrder = null;
        /// <summary>
        /// Created in the constructor and used for every data read here. Dispose sets it to null,
        /// so the loading methods cannot work after disposal.
        /// </summary>
        private clsDcl_MaterialConfirm m_objManage = null;
        private List<clsBIHCanExecOrder> m_glsOrder = null;
        /// <summary>
        /// Patient records keyed by registration ID. m_mthFillLisApplyInfo looks orders up by
        /// m_strRegisterID, so this must be non-null before that call, because ContainsKey on a
        /// null reference throws. A missing key only leaves the patient fields of the request
        /// unset.
        /// </summary>
        private Dictionary<string, clsBIHPatientInfo> m_gDicPatient = null;
        private Dictionary<string, int> m_gDicReExecute = null;
        private Dictionary<string, List<clsChargeForDisplay>> m_gDicChargeList = null;
        private int m_intState = -1;
        /// <summary>
        /// 医嘱查询执行状态
        /// </summary>
        public bool EOstate = false;
        /// <summary>
        /// 医嘱查询配液状态
        /// </summary>
        public bool EPstate = false;
        /// <summary>
        /// 医嘱查询收费状态
        /// </summary>
        public bool ECstate = false;
        /// <summary>
        /// 药品用法对照
        /// </summary>
        public Hashtable m_htOrderCate = new Hashtable();
        /// <summary>
        /// 特殊医嘱类别VO
        /// </summary>
        public clsSPECORDERCATE m_objSpecateVo = null;
        /// <summary>
        /// 执行标志，执行所开医嘱时，是否要求执行者确认的标志。
        /// </summary>
        private bool m_blExeConfirm = false;
        /// <summary>
        /// 记录执行那个医嘱挂号ID，从而判断是否需要预收费
        /// </summary>
        public ArrayList m_arrRegisterID = new ArrayList();
        /// <summary>
        /// 急的医嘱
        /// </summary>
        public ArrayList m_arrUrgent = new ArrayList();
        /// <summary>
        /// 检验急的医嘱（门诊使用此字段，因检验系统没有打HIS的急，所以在日志中判断，不安规定也不判断患者）
        /// </summary>
        public ArrayList m_arrUrgent_jy = new ArrayList();
        /// <summary>
        /// 是否补领医嘱的标志变量
        /// </summary>
        public int m_intRepairEveVo = 0;
        /// <summary>
        /// 补发药的医嘱记录统计数
        /// </summary>
        public int m_intRepairEveVoCount = 0;
        /// <summary>
        /// 医嘱是否补领查询结果
        /// </summary>
        public Hashtable m_htReExecute = new Hashtable();
        /// <summary>
        /// PACS启用参数
        /// </summary>
        public string m_strPARMVALUE_VCHR = "";
        /// <summary>
        /// LIS启用参数
        /// </summary>
        public string m_strLisPARMVALUE_VCHR = "";
        /// <summary>
        /// 判断是否第一次加载
        /// </summary>
        public bool m_blFirstLoad = false;
        /// <summary>
        /// 回馈字体的颜色
        /// </summary>
        private Color FeedColor = Color.Green;

        /// <summary>
        /// 保存病人床号列表
        /// </summary>
        private ArrayList m_arrBedIdList = null;
        /// <summary>
        /// 床号下标
        /// </summary>
        public int m_intBedIndex = -1;
        public bool m_blBedIdKey = false;

        /// <summary>
        /// 保存第一次查询的医嘱列表
        /// </summary>
        public List<clsBIHCanExecOrder> m_glstExecOrderList = null;

        /// <summary>
        /// 转药，卡库存不做判断用。
        /// </summary>
        private bool m_blnCheckMedicineKC = true;

        /// <summary>
        /// 仓库基本数据
        /// </summary>
        private clsDsStorageVO[] m_objDsStorageVOArr = null;
        /// <summary>
        /// 转药是否可以不预交款标志（0：不可以，1：可以）
        /// </summary>
        private string m_strValue3011 = string.Empty;
        /// <summary>
        /// 转药是否变动参考价标志
        /// </summary>
        private string m_strValue3012 = string.Empty;
        /// <summary>
        /// 是否只统计药品
        /// </summary>
        private int m_intMedicineOnly = 0;
        //料单临时医嘱授权修改时间
        internal int m_intTempPOTimeLimit = 0;
        //料单退药清零限制参数
        private bool m_blnRecruit2Zero = false;

        /// <summary>
        /// 启用PACS系统执行科室
        /// </summary>
        private List<string> m_glsPacsExecDeptID = null;

        /// <summary>
        /// Each of these five lists is filled by LoadThePARMVALUE from one parameter (3027 to 3031)
        /// split on '*'.
        /// </summary>
        private List<string> m_lstLevelNormal = new List<string>();
        private List<string> m_lstLevelSpecial = new List<string>();
        private List<string> m_lstLevelOne = new List<string>();
        private List<string> m_lstLevelTwo = new List<string>();
        private List<string> m_lstLevelThree = new List<string>();

        //料单临时医嘱合理用药授权修改时间
        internal List<string> m_lstTempPOPutMedTime = new List<string>();

        /// <summary>
        /// 临时执行时间
        /// </summary>
        internal string m_strTempPOExecTime = string.Empty;
        /// <summary>
        /// 临时药执行时间备注
        /// </summary>
        internal string m_strTempPOExecTimeNote = string.Empty;

        /// <summary>
        /// RIS医嘱项目类型
        /// </summary>
        public string[] m_strItemCatID = null;

        //是否进行病区调拨
        internal bool m_blnShare = false;

        //透支模式
        internal int m_intOverDraftMode = 1;

        //普通手术启用设置医嘱类别
        internal List<string> m_lstOrderCateIDFor3035 = new List<string>();
        //手术麻醉启用设置医嘱类别
        internal List<string> m_lstOrderCateIDFor3036 = new List<string>();

        /// <summary>
        /// 不做收费的执行科室ID
        /// </summary>
        internal List<string> m_glsNoChargeDeptID = null;
        /// <summary>
        /// 不对收费对象检查的证件类型（0身份证、2回乡证、3台胞证、4军官证、5其它、6港澳通行证、8军人证）
        /// </summary>
        internal List<string> m_lstNoCheckCharge = null;
        /// <summary>
        /// 间隔固定分钟数为全天时存放临时医嘱的正则表达式（3048（16））
        /// </summary>
        internal List<string> m_lstIntravenousIinfusion = new List<string>() { };
        /// <summary>
        /// 系统时间
        /// </summary>
        internal DateTime m_dtmSysDate = DateTime.Now;
        /// <summary>
        /// 科室医嘱生效时间
        /// </summary>
        internal Dictionary<string, TimeSpan> m_gDicDeptDefTS = null;
        //药品类型(处理全院不摆药标记)
        internal Dictionary<string, clsMEDICINEPREPTYPE_VO> m_dtnMedType = new Dictionary<string, clsMEDICINEPREPTYPE_VO>();
        //医嘱类型
        internal List<string> m_glstOrderCateID = null;

        /// <summary>
        /// 保存、收费的姓名列表
        /// </summary>
        internal List<clsBIHPatientInfo> m_lstNameForCharge = new List<clsBIHPatientInfo>();
        /// <summary>
        /// 执行的姓名列表
        /// </summary>
        internal List<clsBIHPatientInfo> m_lstNameForMed = new List<clsBIHPatientInfo>();

        //非执行 强制执行 的医嘱列表
        internal List<clsExecOrderVO> m_lstNonExcutablePhysicianOrder = null;

        //启用医嘱审核药品
        internal List<string> m_lstOrderDicIDFor3053 = new List<string>();


        /// <summary>
        /// 计算折扣率时剔除收费名单项目
        /// </summary>
        internal Dictionary<string, decimal> m_dtnDiscount = null;

        //体检病人按照医嘱顺序收退费标志
        internal bool m_blnTMAff = false;

        /// <summary>
        /// 累加模式： 1不累加 0累加
        /// </summary>
        internal int m_intParam1131 = 1;

        //医嘱行颜色
        internal Dictionary<int, Dictionary<int, Color>> m_dtnColorConfig = null;

        //没有医嘱时新待办转新医嘱
        internal int m_intNewOrderOlnyRep1132 = 0;

        /// <summary>
        /// 病区摆药信息表格
        /// </summary>
        internal DataTable m_dtbAreaNoPutMedInfo = new DataTable();

        //自动检查病区摆药的间隔时间
        internal int m_intTimerCheakUnPutmed = 100;

        //限制用量系统控制参数
        //（0 不进行限制用量判断
        //1作为提示用量警告（用户可讲该警告去掉）使用
        //2作为强制控制用量使用（可以手工增加用量，但必须作为一条新的医嘱录入）
        internal int m_intLimitrateControl = 0;
        //补药系统控制参数
        //（0 不进行补药判断
        //1表示医生开具长嘱执行，如果有停止医嘱后才能开具，且补药数量不能大于停止医嘱
        //2表示医生开具长嘱执行，如果有退药医嘱后才能开具，且补药数量不能大于退药医嘱
        //3表示医生开具科室草药长嘱执行，如果有停止医嘱后才能开具
        //4表示医生开具科室西药长嘱执行，如果有停止医嘱后才能开具
        internal int m_intRepairControl = 0;
        /// <summary>
        /// 是否操作补药医嘱标志(用于保存确认靠AddMedicine(无法知道是否补药)函数来确定是否是补药操作)
        /// </summary>
        internal bool m_blnRepairControl = false;

        /// <summary>
        /// TheOpenRepeatDrugCheck = 0，不会进入else if，不执行检查操作
        /// ITHMedicine = 0,未取药品类型，不执行检查操作
        /// </summary>
        internal bool m_blnRepairInvalid1498 = false;

        /// <summary>
        /// 使用相同中途的药品类型
        /// </summary>
        public string m_strDiffMedicineType = string.Empty;
        /// <summary>
        /// 规格化
        /// </summary>
        public bool m_blnDiffCostOn = false;

        #endregion
      
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_MaterialConfirm()
        {
            // Every data call in this class goes through this object, so it is created before any
            // other method can use it.
            this.m_objManage = new clsDcl_MaterialConfirm();
        }

        /// <summary>
        /// Set at the end of Dispose(bool) whether or not the managed fields were cleared, so a
        /// second Dispose call skips all the work.
        /// </summary>
        private bool IsDisposed = false; //To detect redundant calls

        private int _intOrderListSelectUseTime = 0;

        private DataTable m_dtMedCodeInfo = null;

        #region IDisposable Members

        /// <summary>
        /// Runs the managed cleanup, then suppresses the finalizer, since after this call the
        /// finalizer would only set the flag again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With Disposing true, it disposes the progress form and sets the cached collections and
        /// parameter strings to null. With false, which comes from the finalizer, only the flag is
        /// set, so no managed member is touched on that path.
        /// </summary>
        protected void Dispose(bool Disposing)
        {
            if (!this.IsDisposed)
            {
                if (Disposing)
                {
                    // The progress form is disposed before its reference is cleared. The remaining
                    // fields are only set to null, so the controller stops holding those
                    // collections.
                    if (null != this.objFrmExecuteOrdersProgress)
                    {
                        this.objFrmExecuteOrdersProgress.Dispose();
                        this.objFrmExecuteOrdersProgress = null;
                    }
                    if (null != this.m_objManage)
                    {
                        this.m_objManage = null;
                    }
                    if (this.m_gDicPatient != null)
                    {
                        this.m_gDicPatient = null;
                    }
                    if (this.m_gDicChargeList != null)
                    {
                        this.m_gDicChargeList = null;
                    }
                    if (this.m_glsOrder != null)
                    {
                        this.m_glsOrder = null;
                    }
                    if (this.m_htOrderCate != null)
                    {
                        this.m_htOrderCate = null;
                    }
                    if (this.m_objSpecateVo != null)
                    {
                        this.m_objSpecateVo = null;
                    }
                    if (this.m_arrRegisterID != null)
                    {
                        this.m_arrRegisterID = null;
                    }
                    if (this.m_htReExecute != null)
                    {
                        this.m_htReExecute = null;
                    }
                    if (this.m_strPARMVALUE_VCHR != null)
                    {
                    	this.m_strPARMVALUE_VCHR = null;
                    }
                    if (this.m_strLisPARMVALUE_VCHR != null)
                    {
                    	this.m_strLisPARMVALUE_VCHR = null;
                    }
                    if (this.m_arrBedIdList != null)
                    {
                        this.m_arrBedIdList = null;
                    }
                    if (this.m_glstExecOrderList != null)
                    {
                        this.m_glstExecOrderList = null;
                    }
                }
            }
            this.IsDisposed = true;

        }
        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~clsCtl_MaterialConfirm()
        {
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Set_GUI_Apperance方法
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">frmMDI_Child_Base_in</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class does its own appearance setup first, before the viewer reference is
            // stored here.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form is not a frmOrderExecute. Every
            // later use of m_objViewer depends on this assignment.
            this.m_objViewer = (frmOrderExecute)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 查询特殊医嘱类别的(执行科室会发生改变)
        /// </summary>
        internal void SetSPECORDERCATE()
        {
            // The category VO is written directly into the public m_objSpecateVo through the out
            // parameter, replacing any earlier value on each call.
            long lngRes = 0;
            lngRes = this.m_objManage.m_lngAddGetSPECORDERCATE(
                out this.m_objSpecateVo);
        }



        /// <summary>
        /// 组成检验申请
        /// </summary>
        /// <param name="p_objCommitOrder"></param>
        /// <param name="p_objLis"></param>
        private void m_mthFillLisApplyInfo(clsCommitOrder p_objCommitOrder,
                                            out clsLisInpatientInterface_VO p_objLis)
        {

            // Builds a new request on every call, so the out parameter is always assigned. Values
            // come from the committed order, from fixed constants (item count 1, print flag 0,
            // sample count 1, charge flag 0, empty receipt and sample text), and, when the
            // registration ID is known, from the cached patient record. The execution time is the
            // clock at the moment of filling.
            p_objLis = new clsLisInpatientInterface_VO();
            //费用
            p_objLis.m_dclPat_ItemPrice = p_objCommitOrder.m_decTotalPrice;
            //执行日期
            p_objLis.m_dtmPat_Exec_DateTime = System.DateTime.Now;
            //本次药品执行医嘱位置
            p_objLis.m_intIndex = p_objCommitOrder.intIndex;
            //检验医嘱急过检
            p_objLis.m_intPat_FC_Flag = 0;
            // The remark must not be null, since ToString is called on it. The match trims and
            // ignores case, so " ST " also counts, but only at the one hjalriria checked here.
            if (p_objCommitOrder.m_strREMARK_VCHR.ToString().Trim().ToLower() == "st"
                && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SUS_GALVARIO)
            {
                p_objLis.m_intPat_FC_Flag = 1;
            }
            // The urgent flag is also raised when the order ID is in m_arrUrgent_jy, for any
            // hjalriria. Either rule alone sets it to 1, and nothing later resets it to 0.
            if (this.m_arrUrgent_jy.Contains(p_objCommitOrder.m_strOrderID))
            {
                p_objLis.m_intPat_FC_Flag = 1;
            }         
            //医嘱数量 
            p_objLis.m_intPat_ItemNum = 1;  //以下左边为启用的字段
                                            //0 - 表示未打印 1 - 表示已打印
            p_objLis.m_intPat_Print_Flag = 0;
            // Stay count and diagnosis are filled only for a known registration; otherwise they
            // keep the VO's defaults. Example: an order whose m_strRegisterID is absent from
            // m_gDicPatient gets no stay count, diagnosis, age, phone or patient ID.
            if (this.m_gDicPatient.ContainsKey(p_objCommitOrder.m_strRegisterID))
            {
                //住院次数
                p_objLis.m_intPat_Times = this.m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_intInTimes;
                //病人的临床诊断
                p_objLis.m_strPat_Diag = this.m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strMzdiagnose_vchr;
            }
            //床位Code
            p_objLis.m_strPat_BedCode = p_objCommitOrder.m_strBedName;
            //卡片号
            p_objLis.m_strPat_CardNo = p_objCommitOrder.m_strPATIENTCARDID_CHR;
            //科室Code
            p_objLis.m_strPat_DeptCode = p_objCommitOrder.m_strDEPTID_CHR;
            //科室
            p_objLis.m_strPat_DeptName = p_objCommitOrder.m_strDEPTNAME_VCHR;
            //开单医生
            p_objLis.m_strPat_Doctor = p_objCommitOrder.m_strCreator;
            //开单医生Code
            p_objLis.m_strPat_Doctor_Code = p_objCommitOrder.m_strCreatorID;            
            //药品ID
            p_objLis.m_strPat_ItemCode = p_objCommitOrder.m_strOrderDicUserCode;
            //药品名称
            p_objLis.m_strPat_ItemName = p_objCommitOrder.m_strName;
            //病人姓名
            p_objLis.m_strPat_Name = p_objCommitOrder.m_strPatientName;
            //发票编号
            p_objLis.m_strPat_RCPT_NO = "";
            //挂号编号
            p_objLis.m_strPat_RegisterID_Chr = p_objCommitOrder.m_strRegisterID;
            //样本信息
            p_objLis.m_strPat_Sample = "";
            //样本数量
            p_objLis.m_strPat_Sample_Num = 1;
            //性别
            p_objLis.m_strPat_Sex = p_objCommitOrder.m_strsex_chr;
            //是否收费 0 - 未收费 1 - 已收费
            p_objLis.m_strPat_SF_Flag = 0;
            //申请类型
            p_objLis.m_strPat_Type = "HIS-ZY";
            //病人/类型
            p_objLis.m_strPat_YZH = "";
            //住院编号
            p_objLis.m_strPat_ZYH = p_objCommitOrder.m_strINPATIENTID_CHR;
            //病人生日
            p_objLis.m_dtmPat_Birthday = p_objCommitOrder.m_dtmBirthDay;
            //病区Code
            p_objLis.m_strPat_NurseUint_vchr = p_objCommitOrder.m_strAreaID;

            //医嘱ID
            p_objLis.m_strOrderID = p_objCommitOrder.m_strOrderID;
            //医嘱名称
            p_objLis.m_strOrderName = p_objCommitOrder.m_strName;
            // Second lookup on the same key. If it is found, m_strPat_RegisterID_Chr, which was
            // first taken from the order, is overwritten with the patient record's own
            // registration ID.
            if (this.m_gDicPatient.ContainsKey(p_objCommitOrder.m_strRegisterID))
            {
                //年龄
                p_objLis.m_strPatAge = this.m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strAge;
                //联系电话
                p_objLis.m_strPat_Phone = this.m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strHOMEPHONE_VCHR;
                //挂号ID
                p_objLis.m_strPat_RegisterID_Chr = this.m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strRegisterID;
                //病人ID
                p_objLis.m_strPat_PatientID = this.m_gDicPatient[p_objCommitOrder.m_strRegisterID].m_strPatientID;
            }

            //注释[计划医嘱]
            p_objLis.m_strPAT_Explanation = p_objCommitOrder.m_strREMARK_VCHR;
        }

        /// <summary>
        /// 加载执型中本次要执行的用法;
        /// </summary>
        internal void LoadTheOrderCate()
        {
            clsT_aid_bih_ordercate_VO[] objT_ordercate_VO_Res;
            long lngRes = this.m_objManage.m_lngGetAidOrderCate(out objT_ordercate_VO_Res);
            // Cleared first, so each call replaces the previous contents rather than merging with
            // them.
            this.m_htOrderCate.Clear();
            for (int i = 0, j = objT_ordercate_VO_Res.Length; i < j; i++)
            {
                // Keyed by m_strORDERCATEID_CHR, and when two VOs share an ID only the first is
                // kept. Example: IDs A, B, A give two entries, with the first A stored.
                if (!this.m_htOrderCate.Contains(objT_ordercate_VO_Res[i].m_strORDERCATEID_CHR))
                {
                    this.m_htOrderCate.Add(objT_ordercate_VO_Res[i].m_strORDERCATEID_CHR, objT_ordercate_VO_Res[i]);
                }
            }
        }

        /// <summary>
        /// 加载启用PACS系统中执行的某些检查项目。
        /// </summary>
        internal void LoadThePARMVALUE()
        {
            // 是否做病区摆药打印报表特殊处理
            int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue(
                "1126", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR),
                out this.m_objViewer.m_int1126);
            // The 1126 value above is read with s_strGetSysSettingValue, not
            // s_strGetSysParameterValue, and a value that does not parse leaves m_int1126 at 0.
            // Every parameter here is read for the current hjalriria. PACS setting 1008 is kept as
            // the raw string.
            this.m_strPARMVALUE_VCHR =
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("1008",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Parameter 0110 becomes the PACS execution department list, passed through
            // m_glsGettoken with ';' as the separator.
            this.m_glsPacsExecDeptID = clsBIHPublic.m_glsGettoken(
            clsGlobalParameterSettingTool.s_strGetSysParameterValue("0110",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");

            //启用LIS系统的标识(0不启用，1启用)
            this.m_strLisPARMVALUE_VCHR =
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("0013",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            //料单临时医嘱授权修改时间
            int.TryParse(
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("3025",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out this.m_intTempPOTimeLimit);

            // String.Split on an empty value returns one empty string, so an empty parameter still
            // adds a single "" entry. Example: "a*b" adds "a" and "b". AddRange appends to lists
            // created with the object, so calling this method again adds the same entries a second
            // time.
            this.m_lstLevelNormal.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3027",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            this.m_lstLevelSpecial.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3028",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            this.m_lstLevelOne.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3029",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            this.m_lstLevelTwo.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3030",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            this.m_lstLevelThree.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3031",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            //料单临时医嘱合理用药授权修改时间
            this.m_lstTempPOPutMedTime.AddRange(
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("3032",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';'));
            //RIS药嘱项目类型
            this.m_strItemCatID =
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("3003",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');

            // Unlike the level lists, 3033 and 9007 go through m_glsGettokenNoBlank, with ';' and
            // '*' as separators, and their results replace the list instead of being appended.
            this.m_glsNoChargeDeptID = clsBIHPublic.m_glsGettokenNoBlank(
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("3033",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            //不对收费对象检查的证件类型（0身份证、2回乡证、3台胞证、4军官证、5其它、6港澳通行证、8军人证）
            this.m_lstNoCheckCharge = clsBIHPublic.m_glsGettokenNoBlank(
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("9007",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), '*');

            // 3035 is appended unconditionally. 3036 and 3057 below are added only when their
            // value is not exactly "?".
            this.m_lstOrderCateIDFor3035.AddRange(
                clsGlobalParameterSettingTool.s_strGetSysParameterValue("3035",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));

            // The parameter is read twice: once for the "?" test and once for the split.
            if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue("3036",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("?"))
            {
                this.m_lstOrderCateIDFor3036.AddRange(
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("3036",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            }

            // 3042 holds temporary-order times separated by '*'.
            string strParam = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3042",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // A null or empty value leaves the viewer's tsTmpOrderTime unchanged.
            if (!string.IsNullOrEmpty(strParam))
            {
                string[] arrParam = strParam.Split('*');
                // The array is sized and assigned to the viewer before any part is parsed, so it
                // has one slot per part. Example: "08:00*16:30" gives two entries, 8 h and 16 h 30
                // min.
                this.m_objViewer.tsTmpOrderTime = new TimeSpan[arrParam.Length];
                for (int i = 0; i < arrParam.Length; i++)
                {
                    // TimeSpan.Parse throws FormatException on a part it cannot read, such as the
                    // empty part after a trailing '*'. The already assigned array then keeps zero
                    // in that slot and every later slot.
                    this.m_objViewer.tsTmpOrderTime[i] = TimeSpan.Parse(arrParam[i]);
                }
            }
            // Parameter 3057 feeds m_lstOrderDicIDFor3053; a value of "?" again means nothing is
            // added.
            if (!clsGlobalParameterSettingTool.s_strGetSysParameterValue("3057",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Equals("?"))
            {
                this.m_lstOrderDicIDFor3053.AddRange(
                    clsGlobalParameterSettingTool.s_strGetSysParameterValue("3057",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split('*'));
            }

            // 3062 is split on ';' and appended to m_lstIntravenousIinfusion, which starts as an
            // empty list. An empty parameter adds one "" entry here as well.
            this.m_lstIntravenousIinfusion.AddRange(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3062",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';'));

            //手术科室ID，关心科室
            this.m_objViewer.m_strOperationDeptID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
