/*
 * Wraps a native rational-drug-use library, loaded from DLLs under .\3rd\pass_share, behind static
 * helpers that a host form calls. m_blnPassInit has to succeed first. After that, callers push
 * patient, condition and order data through the Pass* setters, send numeric commands with
 * PassDoCommand, and read back per-order warning levels. Almost every helper first calls
 * PassGetState("0") and goes ahead only when the result is nonzero. The menu builder turns a fixed
 * tree of clsPASSModuleMemu entries into ToolStripMenuItems, and each click sends that entry's
 * command number. The only state shared between calls is held inside the native library, not in
 * this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
namespace jalmeDor.Ums.Interface
{
    /// <summary>
    /// Holds no fields of its own. Every member is static, so all callers in the process share one
    /// native session.
    /// </summary>
    public class clsDifPass_SCMK
    {
        /// <summary>
        /// These constants are used only by the File.Exists checks. The DllImport attributes below
        /// repeat the same paths as literals, so a path change must be made in both places.
        /// Relative paths like these resolve against the process's current directory, not the
        /// executable's folder.
        /// </summary>
        private const string DllPath = ".\\3rd\\pass_share\\DifPassDll.dll";
        private const string DllPath2 = ".\\3rd\\pass_share\\ShellRunAs.dll";

        /// <summary>
        /// m_blnPassInit calls this before PassInit whenever ShellRunAs.dll is present, and ignores
        /// its return value.
        /// </summary>
        [DllImport(".\\3rd\\pass_share\\ShellRunAs.dll", EntryPoint = "RegisterServer")]
        public static extern int RegisterServer();
        /// <summary>
        /// No CharSet is given, so the string arguments here and in the other imports are
        /// marshalled with the platform default, which is ANSI.
        /// </summary>
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassInit")]
        public static extern int PassInit(String UserName, String DepartMentName, int WorkstationType);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetControlParam")]
        public static extern int PassSetControlParam(int SaveCheckResult, int AllowAllegen, int CheckMode, int DisqMode, int UseDisposeIdea);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetPatientInfo")]
        public static extern int PassSetPatientInfo(String PatientId, String VisitID, String Name, String Sex, String Birthday, String Weight, String Height, String DepartMentName, String Doctor, String LeaveHjalririaDate);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetRecipeInfo")]
        public static extern int PassSetRecipeInfo(String OrderUniqueCode, String DrugCode, String DrugName, String SingleDose, String DoseUnit, String Frequency, String StartOrderDate, String StopOrderDate, String RouteName, String GroupTag, String OrderType, String OrderDoctor);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetAllergenInfo")]
        public static extern int PassSetAllergenInfo(String AllergenIndex, String AllergenCode, String AllergenDesc, String AllergenType, String Reaction);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetMedCond")]
        public static extern int PassSetMedCond(String MedCondIndex, String MedCondCode, String MedCondDesc, String MedCondType, String StartDate, String EndDate);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetQueryDrug")]
        public static extern int PassSetQueryDrug(String DrugCode, String DrugName, String DoseUnit, String RouteName);
        /// <summary>
        /// Every helper that gates on this passes "0" and treats any nonzero result as "usable".
        /// m_blnEnable also passes a menu command number as text to ask whether that command is
        /// available.
        /// </summary>
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassGetState")]
        public static extern int PassGetState(String QueryItemNo);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassDoCommand")]
        public static extern int PassDoCommand(int CommandNo);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassGetWarn")]
        public static extern int PassGetWarn(String DrugUniqueCode);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetFloatWinPos")]
        public static extern int PassSetFloatWinPos(int left, int top, int right, int bottom);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassSetWarnDrug")]
        public static extern int PassSetWarnDrug(String DrugUniqueCode);
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "PassQuit")]
        public static extern int PassQuit();
        [DllImport(".\\3rd\\pass_share\\DifPassDll.dll", EntryPoint = "GetWindowRect")]
        public static extern bool GetWindowRect();


        /// <summary>
        /// Returns true only when DifPassDll.dll exists and PassInit returns exactly 1. Every
        /// failure path shows a message box and returns false, so callers only need to check the
        /// bool.
        /// </summary>
        public static bool m_blnPassInit(int his_WorkStation, string lcLoginUserIDandName, string lcDeptCodeAndName)
        {
            bool lb_Result = false;
            //註冊 DLL 环境
            if (File.Exists(DllPath2))
            {
                // Called only when ShellRunAs.dll exists on disk. Its return code is not checked,
                // so a failed registration does not stop initialisation.
                RegisterServer();
            }
            if (File.Exists(DllPath))
            {
                // The managed parameters come in a different order from the native call:
                // his_WorkStation is passed last, as WorkstationType.
                if (PassInit(lcLoginUserIDandName, lcDeptCodeAndName, his_WorkStation) == 1)
                {
                    // Control parameters are set only after a successful PassInit and are never
                    // set on the failure path.
                    PassSetControlParam(1, 1, 0, 2, 1);
                    lb_Result = true;
                }
                else
                {
                    MessageBox.Show("对不起,初始化失败,合理用药监测系统无法正常使用!\n请与系统管理员联系,谢谢!");
                    lb_Result = false;
                }
            }
            else
            {
                MessageBox.Show("对不起,.\\3rd\\pass_share\\DifPassDll.dll文件不存在,合理用药监测系统无法正常使用!\n请与系统管理员联系,谢谢!");
                lb_Result = false;
            }
            return lb_Result;
        }
        #region 入口逻辑

        /// <summary>
        /// PASS设置病人情况
        /// </summary>
        /// <param name="MedCondIndex"></param>
        /// <param name="MedCondCode"></param>
        /// <param name="MedCondDesc"></param>
        /// <param name="MedCondType"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        public static void m_mthPassSetMedCond(string MedCondIndex, string MedCondCode, string MedCondDesc, string MedCondType, string StartDate, string EndDate)
        {
            // Conditions are forwarded only when the library reports a nonzero state. Otherwise
            // the user sees a message box and nothing is sent.
            if (PassGetState("0") != 0)
            {
                PassSetMedCond(MedCondIndex, MedCondCode, MedCondDesc, MedCondType, StartDate, EndDate);
            }
            else
            {
                MessageBox.Show("对不起,合理用药加载 过敏史/病生状态管理 失败!\n请与系统管理员联系,谢谢!");
            }
        }

        /// <summary>
        /// 设置要处理的病人的病人信息
        /// </summary>
        /// <param name="PatientInfo">病人信息VO</param>
        public static void m_mthPassSetPatientInfo(clsPASSPatientInfo PatientInfo)
        {
            // One guard covers both the session state and a null PatientInfo, so either failure
            // shows the same message box.
            if (PassGetState("0") != 0 && PatientInfo != null)
            {
                // Command 402 always goes out immediately before the patient fields, so keep these
                // two calls together and in this order.
                PassDoCommand(402);
                // The VO fields map by position onto the native parameters. ls_deptcodeandname
                // goes to DepartMentName and ls_leavedate goes to LeaveHjalririaDate.
                PassSetPatientInfo(PatientInfo.ls_pat_id, PatientInfo.ls_visit_id, PatientInfo.ls_pat_name,
                    PatientInfo.ls_sex, PatientInfo.ls_birthday, PatientInfo.ls_weight, PatientInfo.ls_height, PatientInfo.ls_deptcodeandname, PatientInfo.ls_doctorcodeandname, PatientInfo.ls_leavedate);
            }
            else
            {
                MessageBox.Show("对不起,合理用药传入病人基本情况信息失败!\n请与系统管理员联系,谢谢!");
            }
        }
        #endregion

        #region 出口逻辑
        /// <summary>
        /// 过敏史/病生状态管理出口逻辑
        /// </summary>
        public static void m_mthAllergyOrDisease()
        {
            // Sends the same command number (22) as the "过敏史/病生状态管理" menu entry built below.
            if (PassGetState("0") != 0)
            {
                PassDoCommand(22);
            }
            else
            {
                MessageBox.Show("对不起,合理用药加载 过敏史/病生状态管理 失败!\n请与系统管理员联系,谢谢!");
            }
        }
        /// <summary>
        /// 获取合理用药模块菜单列表
        /// </summary>
        /// <param name="p_cmsParent"></param>
        /// <param name="ls_DrugCode"></param>
        /// <param name="ls_DrugName"></param>
        /// <param name="ls_Unit"></param>
        /// <param name="ls_RouteName"></param>
        /// <returns></returns>
        public static void m_mthGetPASSModuleMemu_All(ContextMenuStrip p_cmsParent, string ls_DrugCode, string ls_DrugName, string ls_Unit, string ls_RouteName)
        {
            // A null menu is ignored. Any existing items are removed so that repeated right-clicks
            // rebuild the menu instead of appending duplicates.
            if (p_cmsParent == null) return;
            if (p_cmsParent.Items.Count > 0)
            {
                p_cmsParent.Items.Clear();
            }
            // The tree is built fresh on each call and turned into menu items at the end. Each
            // entry's intMemuCommand is the number sent to PassDoCommand when that item is
            // clicked.
            List<clsPASSModuleMemu> list = new List<clsPASSModuleMemu>();
            #region 一、药品信息
            clsPASSModuleMemu vo = new clsPASSModuleMemu();
            vo.strMemuName = "临床药物信息参考";
            vo.strMemuCode = "m_pass101";
            vo.intMemuCommand = 101;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "药品说明书";
            vo.strMemuCode = "m_pass102";
            vo.intMemuCommand = 102;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "病人用药教育";
            vo.strMemuCode = "m_pass103";
            vo.intMemuCommand = 103;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "中国药典";
            vo.strMemuCode = "m_pass107";
            vo.intMemuCommand = 107;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "检验值";
            vo.strMemuCode = "m_pass104";
            vo.intMemuCommand = 104;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "临床检验信息参考";
            vo.strMemuCode = "m_pass220";
            vo.intMemuCommand = 220;
            list.Add(vo);
            // This entry gets children and keeps the default intMemuCommand of -1. The menu
            // builder therefore gives it no Click handler, and it only opens the submenu.
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "专项信息";
            vo.strMemuCode = "m_pass30";
            vo.intType = 1;
            List<clsPASSModuleMemu> listChilds = new List<clsPASSModuleMemu>();
            clsPASSModuleMemu volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "药物-药物相互作用";
            volsit_i.strMemuCode = "m_pass201";
            volsit_i.intMemuCommand = 201;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "药物-食物相互作用";
            volsit_i.strMemuCode = "m_pass202";
            volsit_i.intMemuCommand = 202;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "国内注射剂体外配伍";
            volsit_i.strMemuCode = "m_pass203";
            volsit_i.intMemuCommand = 203;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "国外注射剂体外配伍";
            volsit_i.strMemuCode = "m_pass204";
            volsit_i.intMemuCommand = 204;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "禁忌症";
            volsit_i.strMemuCode = "m_pass205";
            volsit_i.intMemuCommand = 205;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "副作用";
            volsit_i.strMemuCode = "m_pass206";
            volsit_i.intMemuCommand = 206;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "老年人用药";
            volsit_i.strMemuCode = "m_pass207";
            volsit_i.intMemuCommand = 207;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "国外注射剂体外配伍";
            volsit_i.strMemuCode = "m_pass208";
            volsit_i.intMemuCommand = 208;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "妊娠期用药";
            volsit_i.strMemuCode = "m_pass209";
            volsit_i.intMemuCommand = 209;
            listChilds.Add(volsit_i);
            volsit_i = new clsPASSModuleMemu();
            volsit_i.strMemuName = "国外注射剂体外配伍";
            volsit_i.strMemuCode = "m_pass210";
            volsit_i.intMemuCommand = 210;
            listChilds.Add(volsit_i);
            // The child list replaces the empty list that the clsPASSModuleMemu constructor
            // creates, so Count checks on it never see null.
            vo.m_ArlChilds = listChilds;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "药物信息中心";
            vo.strMemuCode = "m_pass106";
            vo.intMemuCommand = 106;
            list.Add(vo);
            #endregion
            #region 二、药品配对信息
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "药品配对信息";
            vo.strMemuCode = "m_pass13";
            vo.intMemuCommand = 13;
            list.Add(vo);
            // This new instance is filled in under the next region's heading. The same pattern
            // repeats at the end of that region.
            vo = new clsPASSModuleMemu();
            #endregion
            #region 三、给药途径配对信息
            vo.strMemuName = "给药途径配对信息";
            vo.strMemuCode = "m_pass14";
            vo.intMemuCommand = 14;
            list.Add(vo);
            vo = new clsPASSModuleMemu();
            #endregion
            #region 四、医院药品信息
            vo.strMemuName = "医院药品信息";
            vo.strMemuCode = "m_pass105";
            vo.intMemuCommand = 105;
            list.Add(vo);
            #endregion
            #region 合理用药--->系统设置
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "系统设置";
            vo.strMemuCode = "m_pass11";
            vo.intMemuCommand = 11;
            list.Add(vo);
            #endregion
            #region 过敏史/病生状态管理
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "过敏史/病生状态管理";
            vo.strMemuCode = "m_pass22";
            vo.intMemuCommand = 22;
            list.Add(vo);
            #endregion
            #region 合理用药--->用药研究
            // Enabling and clicks use intMemuCommand (12 here), not the numeric suffix of
            // strMemuCode.
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "用药研究";
            vo.strMemuCode = "m_pass50";
            vo.intMemuCommand = 12;
            list.Add(vo);
            #endregion
            #region 合理用药--->药物信息中心
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "药物信息中心";
            vo.strMemuCode = "m_pass60";
            vo.intMemuCommand = 6;
            list.Add(vo);
            #endregion
            #region 合理用药--->审查
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "审查";
            vo.strMemuCode = "m_pass70";
            vo.intMemuCommand = 3;
            list.Add(vo);
            #endregion
            #region 合理用药 -->常用功能模块菜单
            vo = new clsPASSModuleMemu();
            vo.strMemuName = "帮助";
            vo.strMemuCode = "m_pass301";
            vo.intMemuCommand = 301;
            list.Add(vo);
            #endregion
            bool blnEnable = false;
            // Requires the state to be exactly 1, which is stricter than the nonzero checks
            // elsewhere. Any other value disables every item.
            blnEnable = PassGetState("0") == 1 ? true : false;
            /************************************************************************/
            /* 需要先设置药物信息和给药信息然后界面的按钮才有效了                   */
            /************************************************************************/
            PassSetQueryDrug(ls_DrugCode, ls_DrugName, ls_Unit, ls_RouteName);
            // The per-item PassGetState queries in m_blnEnable run inside this call, so they see
            // the query drug that was just set.
            m_mthInitModuleNodes(list, blnEnable, ref p_cmsParent);
        }

        /// <summary>
        /// Adds top-level items to the ContextMenuStrip. The overload below does the same for
        /// submenu DropDownItems, and the two recurse into each other through the child lists.
        /// </summary>
        private static void m_mthInitModuleNodes(List<clsPASSModuleMemu> p_arlModule, bool blnEnable, ref ContextMenuStrip p_cmsParent)
        {
            if (p_arlModule.Count > 0)
            {
                for (int i = 0; i < p_arlModule.Count; i++)
                {
                    clsPASSModuleMemu vo = p_arlModule[i];
                    ToolStripMenuItem tsi = new ToolStripMenuItem(vo.strMemuName);


                    // Children are built before the parent's own properties are set. A node with
                    // children becomes a submenu holder with no Tag or Click handler.
                    if (vo.m_ArlChilds.Count > 0) m_mthInitModuleNodes(vo.m_ArlChilds, blnEnable, ref tsi);

                    // Only leaf items that are not "-" separators get a Tag, an enabled state and
                    // the shared click handler.
                    if (tsi.Text.Trim() != "-" && vo.m_ArlChilds.Count == 0)
                    {
                        tsi.Tag = vo;
                        tsi.Enabled = m_blnEnable(blnEnable, vo.intMemuCommand);
                        tsi.Click += new EventHandler(item_Click);
                    }
                    // Items are appended in list order, so the order of list.Add calls above is
                    // the order shown on screen.
                    p_cmsParent.Items.Add(tsi);
                    vo = null;
                }
            }
        }
        /// <summary>
        /// Same logic as the ContextMenuStrip overload, except that items are added to the parent's
        /// DropDownItems.
        /// </summary>
        private static void m_mthInitModuleNodes(List<clsPASSModuleMemu> p_arlModule, bool blnEnable, ref ToolStripMenuItem p_tsmiParent)
        {
            if (p_arlModule.Count > 0)
            {
                for (int i = 0; i < p_arlModule.Count; i++)
                {
                    clsPASSModuleMemu vo = p_arlModule[i];
                    ToolStripMenuItem tsi = new ToolStripMenuItem(vo.strMemuName);


                    if (vo.m_ArlChilds.Count > 0) m_mthInitModuleNodes(vo.m_ArlChilds, blnEnable, ref tsi);

                    if (tsi.Text.Trim() != "-" && vo.m_ArlChilds.Count == 0)
                    {
                        tsi.Tag = vo;
                        tsi.Enabled = m_blnEnable(blnEnable, vo.intMemuCommand);
                        tsi.Click += new EventHandler(item_Click);
                    }
                    p_tsmiParent.DropDownItems.Add(tsi);
                    vo = null;
                }
            }
        }
        /// <summary>
        /// Every leaf item shares this handler and finds its command through the clsPASSModuleMemu
        /// stored in Tag.
        /// </summary>
        private static void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsi = sender as ToolStripMenuItem;
            clsPASSModuleMemu vo = tsi.Tag as clsPASSModuleMemu;
            if (vo == null) return;
            // The default command of -1, and any other value of zero or below, sends nothing.
            if (vo.intMemuCommand <= 0) return;
            try
            {
                // An exception from the native call is caught, and nothing else is done with it,
                // so a click never raises an error to the user.
                PassDoCommand(vo.intMemuCommand);
            }
            catch (Exception ex)
            {
                string sMsg = ex.Message;
            }
        }
        /// <summary>
        /// 设置菜单各作用项的使能状态
        /// </summary>
        /// <param name="blnEnable"></param>
        /// <param name="intMemuCommand"></param>
        /// <returns></returns>
        private static bool m_blnEnable(bool blnEnable, int intMemuCommand)
        {
            // When blnEnable is false every item is disabled. When it is true, the listed command
            // numbers are enabled without a query. For example, 22 is enabled directly, while 101
            // falls to the default case and calls PassGetState("101").
            bool blnResult = false;
            if (blnEnable)
            {
                switch (intMemuCommand)
                {
                    case 11:
                        blnResult = blnEnable;
                        break;
                    case 22:
                        blnResult = blnEnable;
                        break;
                    case 30:
                        blnResult = blnEnable;
                        break;
                    case 50:
                        blnResult = blnEnable;
                        break;
                    case 70:
                        blnResult = blnEnable;
                        break;
                    case 106:
                        blnResult = blnEnable;
                        break;
                    case 301:
                        blnResult = blnEnable;
                        break;
                    default:
                        // The command number is converted to its decimal text, so command 201 is
                        // queried as "201". The item is enabled only when the result is 1.
                        blnResult = PassGetState(intMemuCommand.ToString().Trim()) == 1 ? true : false;
                        break;
                }
            }
            return blnResult;
        }
        /// <summary>
        /// 合理用药入口逻辑
        /// </summary>
        /// <param name="aitem"></param>
        /// <param name="listMedInfo"></param>
        /// <returns></returns>
        public static int m_mthPASSCheck(int aitem, ref List<clsPASSCheckMedInfo> listMedInfo)
        {
            // Passes straight through to wf_recipe_check with the same arguments.
            return wf_recipe_check(aitem, ref listMedInfo);
        }

        /// <summary>
        /// 审查方法
        /// </summary>
        /// <param name="aitem"></param>
        /// <param name="listMedInfo"></param>
        public static int wf_recipe_check(int aitem, ref List<clsPASSCheckMedInfo> listMedInfo)
        {
            // Returns 0 when there is nothing to check or the session state is 0. Otherwise it
            // returns 3 if any checked order reported warning level 3, and 0 in every other case.
            // listMedInfo must not be null, because Count is read first.
            int iret = 0;
            int rcd = -1;
            if (listMedInfo.Count <= 0) { return 0; }
            if (PassGetState("0") == 0)
            {
                return 0;
            }
            // Every order is registered with the library before the command runs, so the check
            // sees the whole list.
            foreach (clsPASSCheckMedInfo clsMedInfo in listMedInfo)
            {
                PassSetRecipeInfo(clsMedInfo.sOrderUniqueCode, clsMedInfo.sDrugCode, clsMedInfo.sDrugName, clsMedInfo.sSingleDose, clsMedInfo.sDoseUnit, clsMedInfo.sFrequency, clsMedInfo.sStartDate, clsMedInfo.sStopDate, clsMedInfo.sRouteName, clsMedInfo.sGroupTag, clsMedInfo.sOrderType, clsMedInfo.sDoctorCodeAndName);
            }
            // For command 6, only the first order in the list is marked as the warning drug before
            // the command is sent.
            if (aitem == 6)
            {
                clsPASSCheckMedInfo clsMedInfo = listMedInfo[0];
                PassSetWarnDrug(clsMedInfo.sOrderUniqueCode);
            }
            PassDoCommand(aitem);
            rcd = 0;
            // Only these five command numbers read warnings back. For any other command, iWarn on
            // each order keeps its earlier value.
            if (aitem == 1 || aitem == 2 || aitem == 3 || aitem == 33 || aitem == 34)
            {
                foreach (clsPASSCheckMedInfo clsMedInfo in listMedInfo)
                {
                    iret = PassGetWarn(clsMedInfo.sOrderUniqueCode);
                    // Example: orders that return 0, 3 and 1 get those iWarn values, and the
                    // method returns 3. If no order returns 3, the method returns 0, even when
                    // other levels such as 4 occur.
                    if (iret == 3)
                    {
                        rcd = 3;
                    }
                    clsMedInfo.iWarn = iret;
                }
            }


            return rcd;
        }
        #region 悬浮窗逻辑
        public static void m_mthPASSMedFloatingWindow(clsPASSMedBasicInfo medBasicVO)
        {
            // Does nothing when the session state is 0 or the VO is null. Only the drug code and
            // name are passed, with empty unit and route.
            if (PassGetState("0") == 0 || medBasicVO == null) { return; }

            PassSetQueryDrug(medBasicVO.ls_DrugCode, medBasicVO.ls_DrugName, "", "");
            //重新设置悬浮窗位置
            int xl = medBasicVO.rc.Left;
            // The position comes from rc. Example: Left 100, Top 50, Width 200, Height 20 gives
            // xr=300, yt1=40 and yt2=75, so the window is set to (200, 90, 400, 125).
            int iw = medBasicVO.rc.Width;
            int xr = xl + iw;
            int yt1 = (medBasicVO.rc.Height * 2);
            int yt2 = yt1 + medBasicVO.rc.Height + 15;
            int yl1 = xl + (medBasicVO.rc.Left);
            int yb1 = yt1 + (medBasicVO.rc.Top);
            int yl2 = xr + (medBasicVO.rc.Left);
            int yb2 = yt2 + medBasicVO.rc.Top;
            // The position must be set before command 401 shows the window, so keep these two
            // calls in this order.
            PassSetFloatWinPos(yl1, yb1, yl2, yb2);
            PassDoCommand(401);//设置悬浮窗显示　
        }
        /// <summary>
        /// 合理用药movin事件调用pass悬浮窗
        /// </summary>
        /// <param name="checkMedVO"></param>
        public static void m_mthPASSMedWarningInfo(clsPASSCheckMedInfo checkMedVO)
        {
            // Unlike the other helpers, a null checkMedVO is not checked first. The resulting
            // exception is caught below and shown in a message box.
            if (PassGetState("0") == 0) { return; }
            try
            {
                // Only warning levels 1 to 4 open the warning display. The default of -1 set in
                // clsPASSCheckMedInfo, and 0, do nothing.
                switch (checkMedVO.iWarn)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        PassSetWarnDrug(checkMedVO.sOrderUniqueCode);
                        PassDoCommand(403);
                    break;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 关闭（断开）合理用药
        /// </summary>
        public static void m_mthPassColse()
        {
            // PassQuit is sent only while the library reports a nonzero state, so calling this
            // when not initialised does nothing.
            if (PassGetState("0") != 0)
            {
                PassQuit();
            }
        }
        #endregion
    }

    #region VO
    /// <summary>
    /// 合理用药菜单实体类
    /// </summary>
    [Serializable]
    public class clsPASSModuleMemu
    {
        /// <summary>
        /// 菜单名称
        /// </summary>
        public string strMemuName = string.Empty;
        /// <summary>
        /// 父结点编码
        /// </summary>
        public string strMemuParentCode = string.Empty;
        /// <summary>
        /// 本菜单编码
        /// </summary>     
        public string strMemuCode = string.Empty;
        /// <summary>
        /// 合理用药动作指令
        /// </summary>
        public int intMemuCommand = -1;
        /// <summary>
        /// 儿子结点
        /// </summary>
        public List<clsPASSModuleMemu> m_ArlChilds = new List<clsPASSModuleMemu>();
        /// <summary>
        /// 菜单层次（作程序用途）
        /// </summary>
        public int intType = 0;
        /// <summary>
        /// 菜单权限
        /// </summary>
        public bool blnEnable = false;
    }

    /// <summary>
    /// Carries patient data to m_mthPassSetPatientInfo. Every field is a string passed through
    /// unchanged, so the caller is responsible for date, weight and height formatting.
    /// </summary>
    [Serializable]
    public class clsPASSPatientInfo
    {
        public string ls_pat_id;
        public string ls_visit_id;
        public string ls_pat_name;
        public string ls_sex;
        public string ls_birthday;
        public string ls_weight;
        public string ls_height;
        public string ls_deptcodeandname;
        public string ls_doctorcodeandname;
        public string ls_leavedate;
    }

    /// <summary>
    /// One order line for wf_recipe_check. The s* fields are sent through PassSetRecipeInfo, and
    /// sOrderUniqueCode is the key used to read back warnings and to pick the warning drug.
    /// </summary>
    [Serializable]
    public class clsPASSCheckMedInfo
    {
        public string ls_isdrug;
        public string ls_iscancel;
        public string ls_isstop;
        public string sStartDate;
        public string sStopDate;
        public string sOrderUniqueCode;
        public string sDrugCode;
        public string sDrugName;
        public string sSingleDose;
        public string sDoseUnit;
        public string sFrequency;
        public string sRouteName;
        public string sGroupTag;
        public string sOrderType;
        public string sDoctorCodeAndName;
        /// <summary>
        /// A value of -1 means no warning has been read yet. wf_recipe_check overwrites it only for
        /// the check commands it lists, and m_mthPASSMedWarningInfo reacts only to 1 to 4.
        /// </summary>
        public int iWarn = -1;
        public int rowNum = 0;
    }
    /// <summary>
    /// 合理用药基本药物信息
    /// </summary>
    [Serializable]
    public class clsPASSMedBasicInfo
    {
        /// <summary>
        /// 药品编码
        /// </summary>
        public string ls_DrugCode;
        /// <summary>
        /// 药品名称
        /// </summary>
        public string ls_DrugName;
        /// <summary>
        /// 药品剂量
        /// </summary>
        public string ls_Unit;
        /// <summary>
        /// 给药途径
        /// </summary>
        public string ls_RouteName;
        /// <summary>
        /// 窗体位置大小
        /// </summary>
        public Rectangle rc;
    }
    /// <summary>
    /// 审查结果
    /// </summary>
    [Serializable]
    public class clsPASSCheckResult
    {
        /// <summary>
        /// Pairs each colour name with a relative bitmap path, which resolves against the current
        /// directory. White holds an empty string instead of a file.
        /// </summary>
        public string White = "";
        public string Blue = @".\3rd\bmp\0.bmp";

        public string Yellow = @".\3rd\bmp\1.bmp";
        public string Red = @".\3rd\bmp\3.bmp";
        public string Black = @".\3rd\bmp\4.bmp";
        public string Orange = @".\3rd\bmp\2.bmp";
    }
    #endregion

}
