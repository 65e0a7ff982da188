/*
 * Connects the inhabitant health record screen (ctlInhabitantHealthRecords) to the domain layer
 * (clsDcl_InhabitantHealthRecord). It loads community, dictionary, unit and employee tables into
 * fields and tracks the selected inhabitant and family. It also keeps in-memory lists of allergy,
 * disease, operation, wound, blood, family and habit history that mirror list views on the screen:
 * each edit or delete calls the domain, patches the matching list and redraws its list view.
 * Saving an inhabitant branches on the screen's m_intAddFamilyORMember mode, and several paths
 * also adjust community statistics counters. Other modules are opened by reflection through the
 * main form, and an external health record is browsed through two native libraries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.CommunitySystem;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The controller derives from clsController_Base. The objPrincipal passed to the role check in
    /// m_mthSave is declared nowhere in this class, so it must come from that base. Throughout the
    /// class, a domain call whose long result is greater than zero is treated as success and
    /// anything else as failure.
    /// </summary>
    public class clsCtl_InhabitantHealthRecord : jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// Set only by the constructor that takes a view. Almost every instance method reaches into
        /// it, so an object built with the parameterless constructor, as the static
        /// m_mthUpdateCommunityRecord does, may use only the domain-backed members.
        /// </summary>
        private ctlInhabitantHealthRecords m_objView;//界面
        /// <summary>
        /// Created once per controller in the parameterless constructor and shared by every method.
        /// Each database read and write in this class goes through it.
        /// </summary>
        private clsDcl_InhabitantHealthRecord m_objDomain;//领域层
        /// <summary>
        /// Filled by m_lngGetCurrentCS. Its rows carry communitycode_chr, communityname_vchr and
        /// parentcommunity_chr. m_mthGetAndSetCS walks these rows to build the community chain, and
        /// m_mthStartAddMember filters them to find the postcode and address row of the chosen
        /// community.
        /// </summary>
        internal DataTable m_dtCurrentCS;//当前建档单位可操作的社区信息
        /// <summary>
        /// Root of the community chain for the current creating unit. m_mthGetAndSetCS stops
        /// climbing parents once it reaches this code, and m_lngGetCurrentCS reports failure when
        /// it is empty.
        /// </summary>
        internal string m_strCurrentCSCode;//当前建档单位社区编号
        internal int m_intCurrentCSLevel;//当前建档单位社区操作级别,这是为树型控件预留的,目前未做的
        /// <summary>
        /// Set by m_mthGetAndSetCS and cleared by m_mthStartAddFamily. The family and inhabitant
        /// lookups, the add-member postcode filter and the instance community statistics update all
        /// read it, so it must be set before any of them run.
        /// </summary>
        internal string m_strChooseCS;//在建档页面中选择的社区编号
        internal DataTable m_dtMinFamilyInfo;//[家庭信息]住宅类型、供暖方式、供水类型、家庭收入
        internal DataTable m_dtMinInhabitantInfo;//[居民信息]常住类型、与户主关系、血型、 信仰
        /// <summary>
        /// Filled by m_mthGetCSDictSet. m_blnModifyHouseHolder sets a row filter on its
        /// DefaultView, and that filter stays in place for any later reader of the default view.
        /// </summary>
        internal DataTable m_dtDictSet;//存放字典表
        internal DataTable m_dtCreateUnit;//建档单位
        internal DataTable m_dtEmployee;//员工信息
        /// <summary>
        /// The inhabitant the controller works on. Save, load and the ID card reader also copy it
        /// to the view's own m_objCurrentInhabitant. Every history edit, save and validation method
        /// checks it first or dereferences it.
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitant;//选中的居民信息
        /// <summary>
        /// Replaced by m_mthSave after a new family is created, and reloaded by
        /// m_mthGetMemberBseInfo when its family code no longer matches the current inhabitant's
        /// family code.
        /// </summary>
        internal clsFamilyRecord_VO m_objCurrentFamily;//选中居民的家庭信息
        /// <summary>
        /// The history lists start as null. They are created on first load or first edit, cleared
        /// in place rather than replaced, and passed by ref into the edit dialogs, which may add to
        /// or change them before the list view is redrawn.
        /// </summary>
        internal List<clsHabitRecord_VO> m_ListHabitRecord = null;
        internal List<clsAllergicRecord_VO> m_ListAllergicRecird = null;
        internal List<clsMemberMedical_VO> m_ListDiseaseHistory = null;
        internal List<clsOperationHistory_VO> m_ListOperationHistory = null;
        internal List<clsWoundHistory_VO> m_ListWoundHistory = null;
        internal List<clsBloodHistory_VO> m_ListBloodHistory = null;
        internal List<clsFamilyMedical_VO> m_ListFamilyHistory = null;
        internal List<clsCheckInhabitant_VO> m_ListCheckResult = null;
        internal List<clsInMainHealthRecord_VO> m_ListMainHealthRecord = null;
        /// <summary>
        /// Receives the check result table produced by either member-info query in
        /// m_mthGetMemberBseInfo. It is overwritten on each load.
        /// </summary>
        internal DataTable dtCheckResult = null;
        /// <summary>
        /// Reset to empty by m_mthClerarReSource and at the start of m_mthGetMemberBseInfo.
        /// </summary>
        internal string m_strFamilyHistory = string.Empty;



        /// <summary>
        /// Starts with every selection and lookup field empty. The domain object is created here,
        /// so both constructors leave the controller able to reach the database.
        /// </summary>
        public clsCtl_InhabitantHealthRecord()
        {
            m_dtMinFamilyInfo = null;
            m_dtEmployee = null;
            m_strChooseCS = null;
            m_dtCurrentCS = null;
            m_objCurrentInhabitant = null;
            m_objCurrentFamily = null;
            m_objDomain = new clsDcl_InhabitantHealthRecord();
        }

     

        /// <summary>
        /// Chains to the parameterless constructor so the domain exists before the view is stored.
        /// </summary>
        public clsCtl_InhabitantHealthRecord(ctlInhabitantHealthRecords p_objView)
            : this()
        {
            m_objView = p_objView;
        }

        /// <summary>
        /// Returns 1 only when three things hold: the domain call succeeds, the root community code
        /// is non-empty, and the community table has at least one row. Any other outcome returns
        /// -1, while the out fields still keep whatever the domain wrote into them.
        /// </summary>
        internal long m_lngGetCurrentCS()
        {
            if (m_objDomain.m_lngGetCurrentCummunity(out m_intCurrentCSLevel, out m_strCurrentCSCode, out m_dtCurrentCS) > 0)
            {
                if (!string.IsNullOrEmpty(m_strCurrentCSCode) && m_dtCurrentCS != null && m_dtCurrentCS.Rows.Count >= 1)
                    return 1;
            }
            return -1;
        }

        internal void m_mthGetCSDictSet()
        {
            // Asks for dictionary kinds 3 and 29 in one call. On failure only a message is shown
            // and m_dtDictSet keeps whatever the domain returned.
            if (m_objDomain.m_lngGetCSDictSet(new int[] { 3, 29 }, out m_dtDictSet) <= 0)
                MessageBox.Show("获取字典设置失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal void m_mthGetCreateUnitList()
        {
            // Loads the creating-unit list into m_dtCreateUnit. A non-positive result only shows
            // an error message and does not stop the caller.
            if (m_objDomain.m_lngGetCreateUnitList(out m_dtCreateUnit) <= 0)
                MessageBox.Show("建档单位失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal void m_lngGetEmployee()
        {
            // Loads employees into m_dtEmployee, which m_mthSave later passes to the new-family
            // dialog. Failure is reported by a message box only.
            if (m_objDomain.m_lngGetEmployee(out m_dtEmployee) <= 0)
                MessageBox.Show("获取员工信息失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        internal long m_lngGetMinFamilyInfo()
        {
            // Filters by m_strChooseCS, so a community must be chosen first; an empty chosen code
            // is passed as it is. The domain result is returned unchanged.
            return m_objDomain.m_lngGetMinFamilyInfo(m_strChooseCS, out m_dtMinFamilyInfo);
        }

        internal long m_lngGetMinInhabitantInfo()
        {
            // Same contract as the family lookup: m_strChooseCS must already be set, and the
            // domain's result code goes straight back to the caller.
            return m_objDomain.m_lngGetMinInhabitantInfo(m_strChooseCS, out m_dtMinInhabitantInfo);
        }

        internal void m_lngGetRecordCnt(DateTime dtStartDate, DateTime dtEndDate, ref int m_intRecordTotal, ref int m_intYJZKRecord, ref int m_intEJZKRecord, ref decimal m_decimalLYL, ref int m_intGXYRecord,
            ref int m_intGXYVisitCnt, ref int m_intGXYTJCnt, ref int m_intTNBRecord, ref int m_intTNBVisitCnt, ref int m_intTNBTJCnt, ref int m_intLRRecord, ref int m_intLRTJCnt)
        {
            // The counters are filled through the ref parameters and the domain's return value is
            // dropped. A caller can only judge the outcome from the counter values, which keep
            // their incoming values if nothing is written.
            m_objDomain.m_lngGetRecodeCntInfo(dtStartDate, dtEndDate, ref m_intRecordTotal, ref m_intYJZKRecord, ref m_intEJZKRecord, ref m_decimalLYL, ref m_intGXYRecord,
            ref m_intGXYVisitCnt, ref m_intGXYTJCnt, ref m_intTNBRecord, ref m_intTNBVisitCnt, ref m_intTNBTJCnt, ref m_intLRRecord, ref m_intLRTJCnt);
        }

        internal void m_mthGetDialyHabit(out clsDialyHabit p_objVO)
        {
            // The out value is null first, so a missing inhabitant or an empty inhabitant code
            // returns null without asking the domain.
            p_objVO = null;
            if (m_objCurrentInhabitant == null || string.IsNullOrEmpty(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR))
            {
                return;
            }
            m_objDomain.m_lngGetDialyHabit(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, out p_objVO);
        }
        internal void m_mthGetZKHistory(out DataTable dtZK1, out DataTable dtZK2)
        {
            // Both tables start as null and stay null when no inhabitant with a code is selected.
            // Otherwise the domain fills them for that inhabitant code.
            dtZK1 = dtZK2 = null;
            if (m_objCurrentInhabitant == null || string.IsNullOrEmpty(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR))
            {
                return;
            }
            m_objDomain.m_lngGetZKHistory(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, out dtZK1, out dtZK2);
        }

        /// <summary>
        /// 将居民数据转换为listview数据
        /// </summary>
        /// <param name="p_objList"> 预转换的数据</param>
        /// <param name="p_ListView">要放在的listview</param>
        internal void m_mthShowToListView(List<clsInhabitantRecord_VO> p_objList, ListView p_ListView)
        {
            // Every list-filling method in this class follows the same pattern. It calls
            // BeginUpdate, clears the items and builds one item per record into an array. It adds
            // the whole array with a single AddRange and calls EndUpdate in finally. Any exception
            // is shown as a message, and because AddRange comes last, a failure in the loop leaves
            // the view empty. A null or empty list also leaves the view cleared.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsInhabitantRecord_VO l_objRecord;
                // Each item's Name is set from the record's sequence id, so callers can find an
                // item by key through the Items collection. Tag keeps the record itself for edit
                // handlers.
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];
                ListViewItem.ListViewSubItem[] l_lvi;

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    // The inhabitant code is the first column. The eight sub-items added below
                    // become columns two to nine.
                    l_SubItemArr[i] = new ListViewItem(l_objRecord.m_strINHABITANTCODE_CHR);

                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_intSEQID_INT.ToString();

                    // Sub-item order: name, sex, birth date, two columns that are left blank
                    // (indices 3 and 4), education, occupation and creation date.
                    l_lvi = new ListViewItem.ListViewSubItem[8];

                    l_lvi[0] = new ListViewItem.ListViewSubItem();
                    l_lvi[0].Text = l_objRecord.m_strINHABITANTNAME_VCHR;

                    l_lvi[1] = new ListViewItem.ListViewSubItem();
                    l_lvi[1].Text = l_objRecord.m_strSEX_VCHR;

                    l_lvi[2] = new ListViewItem.ListViewSubItem();
                    // DateTime.MinValue is how an unset date arrives in the record, so it is shown
                    // as an empty cell rather than as year one.
                    l_lvi[2].Text = l_objRecord.m_dtmBIRTHDATE_DAT != DateTime.MinValue ? l_objRecord.m_dtmBIRTHDATE_DAT.ToShortDateString() : "";

                    l_lvi[3] = new ListViewItem.ListViewSubItem();

                    l_lvi[4] = new ListViewItem.ListViewSubItem();

                    l_lvi[5] = new ListViewItem.ListViewSubItem();
                    l_lvi[5].Text = l_objRecord.m_strCULTURE_VCHR;

                    l_lvi[6] = new ListViewItem.ListViewSubItem();
                    l_lvi[6].Text = l_objRecord.m_strCAREER_VCHR;

                    l_lvi[7] = new ListViewItem.ListViewSubItem();
                    l_lvi[7].Text = l_objRecord.m_dtmCREATEDATE_DAT != DateTime.MinValue ? l_objRecord.m_dtmCREATEDATE_DAT.ToShortDateString() : "";

                    l_SubItemArr[i].SubItems.AddRange(l_lvi);
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }

        /// <summary>
        ///方法重载
        /// </summary>
        /// <param name="p_objList"></param>
        /// <param name="p_ListView"></param>
        internal void m_mthShowToListView(List<clsMemberMedical_VO> p_objList, ListView p_ListView)
        {
            // This overload shows disease history in six columns with the stored date strings
            // unformatted. m_mthShowDiseaseHistoryToList formats the dates as year and month and
            // adds a diagnosing hjalriria column.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsMemberMedical_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                       l_objRecord.m_strDiseaseName_vchr,
                       l_objRecord.m_strDiseaseICD_vchr,
                       l_objRecord.m_strHappenDate_dat,
                       l_objRecord.m_strHealDate_dat,
                       l_objRecord.m_strHealEffect_vchr,
                       l_objRecord.m_strRemark_vchr
                    }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民病史", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }

        /// <summary>
        /// 进入增加新家庭的流程
        /// </summary>
        internal void m_mthStartAddFamily()
        {
            // Mode 1 tells m_mthSave to go through the create-family dialog. Mode 2 adds a member,
            // mode 3 adds by patient id, and 0 means update. Only the view's references are
            // cleared here; the controller's own current inhabitant is left as it was.
            m_objView.m_intAddFamilyORMember = 1;
            m_objView.m_objCurrentFamily = null;
            m_objView.m_objCurrentInhabitant = null;
            // The history lists and their list views are emptied before the screen is reset, so
            // records of the previous inhabitant cannot show under the new family.
            m_mthClerarReSource();
            m_objView.m_txtBelongToCS.Text = "";
            m_objView.m_txtBelongToCS.Value = "";
            // Each extra address-level box is blanked and hidden, because the new family has no
            // address hierarchy until a community is chosen.
            if (m_objView.m_txtListAdd != null && m_objView.m_txtListAdd.Length != 0)
            {
                for (int i = 0; i < m_objView.m_txtListAdd.Length; i++)
                {
                    m_objView.m_txtListAdd[i].Text = "";//户籍地址--增加一级地址
                    m_objView.m_txtListAdd[i].Value = "";
                    m_objView.m_txtListAdd[i].Visible = false;
                }
            }
            m_objView.m_txtListFamilyCode.Text = "";
            m_objView.m_txtListFamilyCode.Value = "";
            // The family code box stays disabled until m_mthSave creates the family and enables it
            // again with the new code.
            m_objView.m_txtListFamilyCode.Enabled = false;
            // The chosen community is cleared so the family and inhabitant lookups do not run
            // against the previous family's community until m_mthGetAndSetCS sets it again.
            m_strChooseCS = "";
            m_objView.m_txtListFamilyCode.Text = "";
            m_objView.m_txtListFamilyCode.Value = "";
            m_objView.m_txtHousehold.Text = "";
            // Order matters here: the view is cleared first, then the householder relation is
            // reset on the clean screen, and finally focus moves to the community box, which is
            // the first field the user must fill.
            m_objView.m_mthClear();
            m_objView.m_mthSetReHouseholder();
            m_objView.m_txtBelongToCS.Focus();
        }

        /// <summary>
        /// 清空可能遗留数据
        /// </summary>
        internal void m_mthClerarReSource()
        {
            // Each history list is cleared in place rather than replaced. Dialogs and fields that
            // hold the same reference therefore see it empty. The matching list view is emptied
            // even when its list is still null. The habit list is not touched here.
            if (m_ListAllergicRecird != null)
                m_ListAllergicRecird.Clear();
            m_objView.m_listAllergic.Items.Clear();
            if (m_ListDiseaseHistory != null)
                m_ListDiseaseHistory.Clear();
            m_objView.m_lvMemberMR.Items.Clear();
            if (m_ListOperationHistory != null)
                m_ListOperationHistory.Clear();
            m_objView.m_lsvOperationHistory.Items.Clear();
            if (m_ListWoundHistory != null)
                m_ListWoundHistory.Clear();
            m_objView.m_lsvWoundHistory.Items.Clear();
            if (m_ListBloodHistory != null)
                m_ListBloodHistory.Clear();
            m_objView.m_lsvBloodHistory.Items.Clear();
            if (m_ListFamilyHistory != null)
                m_ListFamilyHistory.Clear();
            m_objView.m_lsvFamilyHistory.Items.Clear();
            m_strFamilyHistory = string.Empty;
        }

        /// <summary>
        ///  增加居民到当前家庭
        /// </summary>
        internal void m_mthStartAddMember()
        {
            // Mode 2 keeps the current family, so the new member is saved into it. Only the
            // inhabitant is dropped and the histories are cleared.
            m_objView.m_intAddFamilyORMember = 2;//添加家庭成员
            m_objView.m_objCurrentInhabitant = null;
            m_mthClerarReSource();//清空病史等集合里的引用。
            m_objView.m_mthClear();

            //插入获取邮编地址
            m_dtCurrentCS.DefaultView.RowFilter = "communitycode_chr = '" + m_strChooseCS + "'";
            // The row filter on m_dtCurrentCS's default view selects the chosen community, and
            // ToTable copies the matching rows. The postcode and address are filled only when
            // exactly one row matches. The filter stays on the default view after this method
            // returns.
            DataTable l_dt = m_dtCurrentCS.DefaultView.ToTable();
            if (l_dt != null && l_dt.Rows.Count == 1)
            {
                m_objView.m_mthSetPostCodeAddress(l_dt.Rows[0]);
            }
            // When the family has a home address, it becomes the default residence and detail
            // address of the new member.
            if (m_objCurrentFamily != null && !string.IsNullOrEmpty(m_objCurrentFamily.m_strHomeAddress_vchr))
            {
                //居住地址和详细地址
                m_objView.m_mthSetAddressWhenAddMember(m_objCurrentFamily.m_strHomeAddress_vchr);
            }

        }

        /// <summary>
        /// 使用居民对象设置家庭对象
        /// </summary>
        /// <param name="p_objInhabitantRecord"> 居民对象</param>
        /// <param name="p_objFamilyRecord">家庭对象 引用传递不返回对象</param>
        internal void m_mthSetFamilyByMember(clsInhabitantRecord_VO p_objInhabitantRecord, ref clsFamilyRecord_VO p_objFamilyRecord)
        {
            // Copies nine fields from the inhabitant into the family: community, family code,
            // householder code and name, postal code, phone, creating doctor id and name, and
            // creation date. The family object must be non-null, and every other field keeps its
            // constructed value.
            p_objFamilyRecord.m_strcommunityCode_chr = p_objInhabitantRecord.m_strCOMMUNITYCODE_CHR;
            p_objFamilyRecord.m_strFamilyCord_chr = p_objInhabitantRecord.m_strFAMILYCODE_CHR;//当多选或者独立成户时，这个字段不被使用
            p_objFamilyRecord.m_strInhabitantCode_chr = p_objInhabitantRecord.m_strINHABITANTCODE_CHR;
            p_objFamilyRecord.m_strInhabitantName = p_objInhabitantRecord.m_strINHABITANTNAME_VCHR;
            p_objFamilyRecord.m_strPostalCode_chr = p_objInhabitantRecord.m_strPOSTALCODE_VCHR;
            p_objFamilyRecord.m_strFixPhone_vchr = p_objInhabitantRecord.m_strPHONENUMBER_VCHR;
            p_objFamilyRecord.m_strCreateDoctorId_chr = p_objInhabitantRecord.m_strCREATEDOCTORID_CHR;
            p_objFamilyRecord.m_strCreateDoctorName = p_objInhabitantRecord.m_strCREATEDOCTORNAME_VCHR;//居民建档医生
            p_objFamilyRecord.m_datCreateDate_dat = p_objInhabitantRecord.m_dtmCREATEDATE_DAT; //添加单位和时间时需要使用
        }

        /// <summary>
        /// 通过CS CODE获取到CScode list 和CSname list并且通过代理让界面控件更新UI
        /// </summary>
        /// <param name="p_strCSCode">cscode</param>
        internal void m_mthGetAndSetCS(string p_strCSCode)
        {
            // An empty code clears the view's community display and leaves m_strChooseCS
            // unchanged.
            if (string.IsNullOrEmpty(p_strCSCode))
            {
                m_objView.m_mthSetCS(null, null);
                return;
            }
            // The community table is loaded on demand the first time a chain is needed.
            if (m_dtCurrentCS == null) m_lngGetCurrentCS();
            m_strChooseCS = p_strCSCode;
            List<string> l_lstCode = new List<string>();
            List<string> l_lstName = new List<string>();
            // Climbs from the given code through parentcommunity_chr, collecting code and name at
            // each step. It stops when the next parent equals m_strCurrentCSCode or when a lookup
            // does not return exactly one row. Example: C has parent B, and B has parent A, the
            // root. The lists get C then B, and the loop ends when the code becomes A, so A itself
            // is not added. If the given code is the root, the body runs at least once and the
            // root is included.
            if (m_dtCurrentCS != null)
                do
                {
                    DataRow[] drs = m_dtCurrentCS.Select("communitycode_chr = '" + p_strCSCode + "'");
                    if (drs != null && drs.Length == 1)
                    {
                        l_lstCode.Add(drs[0]["communitycode_chr"].ToString());
                        l_lstName.Add(drs[0]["communityname_vchr"].ToString());
                        p_strCSCode = drs[0]["parentcommunity_chr"].ToString();//继续
                    }
                    else
                    {
                        break;
                    }
                } while (p_strCSCode != m_strCurrentCSCode);
            // Arrays are passed with the chosen community first and each parent after it. Empty
            // arrays result when the first lookup finds no single matching row.
            m_objView.m_mthSetCS(l_lstCode.ToArray(), l_lstName.ToArray());

        }


        /// <summary>
        /// 更新居民号
        /// </summary>
        internal void m_mthUpdateInHatant()
        {
            // The view's values go into a fresh record, and the domain returns the new inhabitant
            // code through UpdateInhabitantCode. On success that code is written to the current
            // inhabitant and the code box, so a current inhabitant must exist. On failure the
            // returned text is appended to the failure message.
            long l_lngRes = 0;
            clsInhabitantRecord_VO l_objInhatant = new clsInhabitantRecord_VO();
            m_objView.m_mthGetInfoFromView(ref l_objInhatant);
            string UpdateInhabitantCode = "";
            l_lngRes = m_objDomain.m_lngUpdateInhabtantCode(l_objInhatant, out UpdateInhabitantCode);
            if (l_lngRes > 0)
            {
                MessageBox.Show("修改成功", "居民编号", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objCurrentInhabitant.m_strINHABITANTCODE_CHR = m_objView.m_txtInhabitantCode.Text = UpdateInhabitantCode;
            }
            else
            {
                MessageBox.Show("修改失败" + UpdateInhabitantCode, "居民编号", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Save has four paths chosen by the view's m_intAddFamilyORMember. Mode 1 creates a family
        /// through a dialog and then inserts the inhabitant. Mode 2 inserts a member after checks
        /// for duplicate names and ID numbers. Mode 3 adds a record using the patient id kept in
        /// the name box's Tag. Any other value updates the current inhabitant after a permission
        /// check. Paths that do not return early end by relabelling the family button.
        /// </summary>
        internal void m_mthSave()
        {
            long l_lngRes = 0;
            clsInhabitantRecord_VO l_objInhatant = new clsInhabitantRecord_VO();
            m_objView.m_mthGetInfoFromView(ref l_objInhatant);
            if (m_objView.m_intAddFamilyORMember == 1)
            { //新增家庭                 
                // The family is seeded from the entered inhabitant, so the dialog opens with the
                // householder's community, codes, contact and creator already set.
                clsFamilyRecord_VO l_objFamily = new clsFamilyRecord_VO();
                m_mthSetFamilyByMember(l_objInhatant, ref l_objFamily);//设置新的家庭信息
                frmCreateFamily l_frm = new frmCreateFamily(m_dtCurrentCS, null, m_dtEmployee, ref l_objFamily, null);
                // The dialog fills the family VO through its ref parameter. Only a Yes result
                // counts as success, and the new family code and householder code are read back
                // from that object.
                if (l_frm.ShowDialog() == DialogResult.Yes)
                {      //说明新家庭信息及第一个家庭成员保存成功                     
                    // The codes the dialog assigned go onto the inhabitant before the insert. The
                    // insert then overwrites the inhabitant code, sequence id and patient id
                    // through its out parameters.
                    l_objInhatant.m_strFAMILYCODE_CHR = l_objFamily.m_strFamilyCord_chr;
                    l_objInhatant.m_strINHABITANTCODE_CHR = l_objFamily.m_strInhabitantCode_chr;
                    l_lngRes = m_objDomain.m_lngInsertInhabitantRecord(l_objInhatant, out l_objInhatant.m_strINHABITANTCODE_CHR, out l_objInhatant.m_intSEQID_INT, out l_objInhatant.m_strPATIENTID_CHR);
                    if (l_lngRes > 0)
                    {
                        MessageBox.Show("保存成功", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objView.m_objCurrentInhabitant = l_objInhatant;
                        m_objCurrentInhabitant = l_objInhatant;
                        m_objCurrentFamily = l_objFamily;
                        m_objView.m_txtListFamilyCode.Enabled = true;//当有数据 时 才允许编辑
                        m_objView.m_txtListFamilyCode.Text = m_objCurrentFamily.m_strFamilyCord_chr;
                        m_objView.m_txtListFamilyCode.Value = m_objCurrentFamily.m_strFamilyCord_chr;
                        m_objView.m_txtHousehold.Text = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                    }
                }
                else
                {
                    // Any dialog result other than Yes counts as a failed save, and the inhabitant
                    // is not inserted.
                    MessageBox.Show("保存失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                l_frm.Dispose();
                // The mode returns to update whether or not the family was created, so a second
                // save goes through the update path.
                m_objView.m_intAddFamilyORMember = 0;
            }
            else if (m_objView.m_intAddFamilyORMember == 2)
            {
                // The community box's Tag must carry the community's administrative division code.
                // An empty Tag stops the save and tells the user to maintain that code in the
                // community archive module.
                if ((m_objView.m_txtBelongToCS).Tag == null || (m_objView.m_txtBelongToCS).Tag.ToString() == "")
                {
                    MessageBox.Show("社区行政区划代码不能为空，请在社区档案管理模块维护社区行政区划代码。", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // m_mthSerachByName returns true when the save must stop, either because the user
                // cancelled or because the user chose to look at an existing inhabitant with the
                // same name.
                if (m_mthSerachByName(l_objInhatant.m_strINHABITANTNAME_VCHR, l_objInhatant.m_strSEX_VCHR))
                {
                    return;
                }
                //加入判断身份证重复提示
                if (l_objInhatant.m_strIDCARD_VCHR != null && !"".Equals(l_objInhatant.m_strIDCARD_VCHR))
                {   //判断身份证号重复
                    DataTable l_dtbIsExist = new DataTable();
                    if (!m_blnGetGetIdCard(l_objInhatant.m_strIDCARD_VCHR, ref l_dtbIsExist))
                    {
                        MessageBox.Show("该身份证号码已存在,请重新输入!", "身份证号码重复提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objView.m_txtIDCard.Focus();
                        return;
                    }
                }

                // A community text that differs from the hamlet part of the address only warns.
                // The default button is No, so pressing Enter cancels the save.
                if (!(m_objView.m_txtBelongToCS.Text).Trim().Equals(m_objView.m_txtAddressHamlet.Text.Trim()))
                {
                    if (MessageBox.Show("家庭地址中的居委和所属社区不一样，是否继续？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;
                }
                // The out parameters write the generated inhabitant code, sequence id and patient
                // id back into the record that becomes the current inhabitant.
                l_lngRes = m_objDomain.m_lngInsertInhabitantRecord(l_objInhatant, out l_objInhatant.m_strINHABITANTCODE_CHR, out l_objInhatant.m_intSEQID_INT, out l_objInhatant.m_strPATIENTID_CHR);
                if (l_lngRes > 0)
                {
                    if (l_lngRes > 0)
                    {
                        MessageBox.Show("保存成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_objView.m_objCurrentInhabitant = l_objInhatant;
                        m_objCurrentInhabitant = l_objInhatant;
                        m_objView.m_txtInhabitantCode.Text = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                        m_objView.m_txtInhabitantCode.Text = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;

                        m_objView.m_txtBelongToCS.Text = m_objView.m_txtBelongToCS.Text.Trim();

                        string l_strEmpNo = "0000001";
                        l_strEmpNo = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();

                        // Records a use of the archive by the inhabitant code and the trimmed
                        // employee number of the logged-in employee.
                        m_objDomain.m_lngInsertArchivesUtilizationRatio(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, l_strEmpNo);
                        DataTable dtbSame = new DataTable();
                        // The full address is the seven trimmed parts joined with no separators:
                        // province, city, county, village, hamlet, doorplate and door number. The
                        // same string is used for the family lookup and passed to the fast-join
                        // form.
                        System.Text.StringBuilder sbAddress = new System.Text.StringBuilder();
                        sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR.Trim());
                        sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSCITY_VCHR.Trim());
                        sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR.Trim());
                        sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR.Trim());
                        sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSHAMLET_VCHR.Trim());
                        sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR.Trim());
                        sbAddress.Append(m_objCurrentInhabitant.m_strDoorPlateNum_vchr.Trim());
                        // A null result table ends the method here. Any matching family in the
                        // same community at that address opens the fast-join window.
                        m_objDomain.m_lngGetSameHomeAddressFamilyRecord(m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR, sbAddress.ToString(), out dtbSame);
                        if (dtbSame == null)
                            return;
                        if (dtbSame.Rows.Count > 0)  //调出快速加入家庭的窗口
                        {
                            frmFastJoinFamily frmFJF = new frmFastJoinFamily(m_objCurrentInhabitant, sbAddress.ToString());
                            frmFJF.ShowDialog();
                        }
                    }

                }
                // The mode goes back to update after an insert attempt, whether it succeeded or
                // not. The early returns above leave the mode at 2, so the user can correct the
                // entry and save again as a new member.
                m_objView.m_intAddFamilyORMember = 0;
            }
            else if (m_objView.m_intAddFamilyORMember == 3)
            {

                // Mode 3 applies the same community code and address checks but no duplicate name
                // or ID number check.
                if ((m_objView.m_txtBelongToCS).Tag == null || (m_objView.m_txtBelongToCS).Tag.ToString() == "")
                {
                    MessageBox.Show("社区行政区划代码不能为空，请在社区档案管理模块维护社区行政区划代码。", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!(m_objView.m_txtBelongToCS.Text).Trim().Equals(m_objView.m_txtAddressHamlet.Text.Trim()))
                {
                    if (MessageBox.Show("家庭地址中的居委和所属社区不一样，是否继续？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;
                }

                // The patient id comes from the name box's Tag as a string. It is assigned before
                // the add call and is not returned by it.
                l_objInhatant.m_strPATIENTID_CHR = (string)m_objView.m_txtName.Tag;

                // The add call returns only the inhabitant code and sequence id. The patient id
                // set above stays as it was.
                l_lngRes = m_objDomain.m_lngAddInhabitantRecord(l_objInhatant, out l_objInhatant.m_strINHABITANTCODE_CHR, out l_objInhatant.m_intSEQID_INT);

                if (l_lngRes > 0)
                {
                    MessageBox.Show("保存成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objView.m_objCurrentInhabitant = l_objInhatant;
                    m_objCurrentInhabitant = l_objInhatant;
                    m_objView.m_txtInhabitantCode.Text = l_objInhatant.m_strINHABITANTCODE_CHR;
                }
                m_objView.m_intAddFamilyORMember = 0;
            }
            else
            {
                // The update path needs a current inhabitant, because its sequence id, codes and
                // old state are compared and copied below.
                if (m_objCurrentInhabitant == null) return;

                bool blnRoles;
                // Moving the inhabitant to another community must be confirmed in
                // frmChangeCommunity. Any result other than Yes abandons the whole save.
                if (m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR != l_objInhatant.m_strCOMMUNITYCODE_CHR)
                {
                    frmChangeCommunity frmCC = new frmChangeCommunity(m_objCurrentInhabitant, l_objInhatant.m_strCOMMUNITYCODE_CHR);
                    if (frmCC.ShowDialog() != DialogResult.Yes)
                    {
                        frmCC.Dispose();
                        frmCC = null;
                        return;
                    }
                    frmCC.Dispose();
                    frmCC = null;
                }
                // A sequence id of 0 means the current inhabitant has no saved row, so there is
                // nothing to update.
                if (m_objCurrentInhabitant.m_intSEQID_INT == 0) return;
                // Permission to change basic resident data is checked for the logged-in employee
                // and the current hjalriria before anything is written.
                blnRoles = m_objDomain.m_blnGetEmploeeRoles(this.objPrincipal, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, "修改居民基本资料", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Without the role for changing resident basic data, nothing is written, and
                // control falls through to the relabelling of the family button.
                if (blnRoles)
                {
                    // The key fields come from the current inhabitant, so the update targets the
                    // same row whatever the view holds.
                    l_objInhatant.m_intSEQID_INT = m_objCurrentInhabitant.m_intSEQID_INT;
                    l_objInhatant.m_strINHABITANTCODE_CHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                    l_objInhatant.m_strPATIENTID_CHR = m_objCurrentInhabitant.m_strPATIENTID_CHR;

                    // Only a change from living to dead asks for a death certificate. Cancelling
                    // it reports failure, resets the view's m_blnIsRemoveFamily flag and stops the
                    // save.
                    if (l_objInhatant.m_intDEATH_INT == 1 && m_objCurrentInhabitant.m_intDEATH_INT != 1)
                    {
                        frmInhabitantdieProve frmInDP = new frmInhabitantdieProve(l_objInhatant);
                        if (frmInDP.ShowDialog() != DialogResult.OK)
                        {
                            MessageBox.Show("更新失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_objView.m_blnIsRemoveFamily = false;
                            return;
                        }
                        // The death date is taken from the dialog only when it returned a real
                        // date. The date picker is then refreshed in year-month-day format.
                        if (frmInDP.m_datDieDate != DateTime.MinValue)
                        {
                            l_objInhatant.m_dtmDEATHDATE_DAT = frmInDP.m_datDieDate;
                            m_objView.m_dtpDeathDate.Text = l_objInhatant.m_dtmDEATHDATE_DAT.ToString("yyyy年MM月dd日");
                        }
                    }

                    if (!(m_objView.m_txtBelongToCS.Text).Trim().Equals(m_objView.m_txtAddressHamlet.Text.Trim()))
                    {
                        if (MessageBox.Show("家庭地址中的居委和所属社区不一样，是否继续？", "保存提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            return;
                    }

                    // The update call's result decides the message, and both outcomes return from
                    // the method.
                    l_lngRes = m_objDomain.m_lngUpdateInhatitantCode(l_objInhatant);
                    if (l_lngRes > 0)
                    {
                        MessageBox.Show("更新成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The family code is carried over when the old record had one, because the
                        // new record object replaces the current inhabitant below.
                        if (!string.IsNullOrEmpty(m_objCurrentInhabitant.m_strFAMILYCODE_CHR))
                        {
                            l_objInhatant.m_strFAMILYCODE_CHR = m_objCurrentInhabitant.m_strFAMILYCODE_CHR;
                        }

                        m_objView.m_objCurrentInhabitant = l_objInhatant;//把修改的数据赋值给原实体
                        m_objCurrentInhabitant = l_objInhatant;
                        // The name is shown in red for a deceased inhabitant and in black
                        // otherwise.
                        if (l_objInhatant.m_intDEATH_INT == 1)
                            m_objView.m_txtName.ForeColor = Color.Red;
                        else
                            m_objView.m_txtName.ForeColor = Color.Black;

                        m_objView.m_txtInhabitantCode.Text = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                        m_objView.m_txtBelongToCS.Text = m_objView.m_txtBelongToCS.Text.Trim();

                        string l_strEmpNo = "0000001";
                        l_strEmpNo = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR.Trim();

                        m_objDomain.m_lngInsertArchivesUtilizationRatio(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, l_strEmpNo);

                        // The fast-join offer after an update appears only for an inhabitant who
                        // still has no family.
                        if (string.IsNullOrEmpty(m_objCurrentInhabitant.m_strFAMILYCODE_CHR))
                        {
                            DataTable dtbSame = new DataTable();
                            System.Text.StringBuilder sbAddress = new System.Text.StringBuilder();
                            sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSPROVINCE_VCHR.Trim());
                            sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSCITY_VCHR.Trim());
                            sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSCOUNTY_VCHR.Trim());
                            sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSVILLAGE_VCHR.Trim());
                            sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSHAMLET_VCHR.Trim());
                            sbAddress.Append(m_objCurrentInhabitant.m_strADDRESSDOORPLATE_VCHR.Trim());
                            sbAddress.Append(m_objCurrentInhabitant.m_strDoorPlateNum_vchr.Trim());
                            m_objDomain.m_lngGetSameHomeAddressFamilyRecord(m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR, sbAddress.ToString(), out dtbSame);
                            if (dtbSame == null)
                                return;
                            if (dtbSame.Rows.Count > 0)  //调出快速加入家庭的窗口
                            {
                                frmFastJoinFamily frmFJF = new frmFastJoinFamily(m_objCurrentInhabitant, sbAddress.ToString());
                                frmFJF.ShowDialog();
                            }
                        }
                        // The success path returns before the final button relabelling.
                        return;
                    }

                    else
                    {
                        MessageBox.Show("更新失败", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // This message is shown when the role check fails. Execution then continues to
                    // the family button relabelling.
                    MessageBox.Show("您没有权限修改居民的基本资料，请与管理员联系！");
                }
            }
            // The button reads "加入家庭(F11)" (join family) when the saved record has no family code,
            // and "家庭信息(F11)" (family info) otherwise.
            if (string.IsNullOrEmpty(l_objInhatant.m_strFAMILYCODE_CHR))
                m_objView.m_cmdFInfo.Text = "加入家庭(F11)";
            else
                m_objView.m_cmdFInfo.Text = "家庭信息(F11)";
        }

        internal bool m_mthSerachByName(string p_strName, string p_strSex)
        {
            // True means the caller must stop saving. An empty name returns true, and so does a
            // failed domain query, because the flag is set to true before the query.
            bool l_blnHasSerach = true;
            if (string.IsNullOrEmpty(p_strName)) return l_blnHasSerach;
            clsInhabitantRecord_VO[] l_objInhatant = null;
            if (m_objDomain.m_lngGetInhabitantByNameExpectDeath(p_strName, p_strSex, out l_objInhatant) > 0)
            {
                // No living inhabitant with the same name and sex means the save may go on.
                if (l_objInhatant == null || l_objInhatant.Length == 0)
                {
                    l_blnHasSerach = false;
                }
                else
                {
                    // Yes continues the save. No lists the existing inhabitants and stops the
                    // save. Cancel stops the save without showing anything. No and Cancel both
                    // keep the initial true.
                    DialogResult dr = MessageBox.Show("系统存在与该居民同名同姓的居民，是否继续建档？    \n 【是】忽略已经存在的居民重新建档。   \n 【否】取消建档，并查阅已经建档居民信息。   \n 【取消】取消建档，不查阅已经建档信息。"
                        , "健康档案", MessageBoxButtons.YesNoCancel);
                    if (dr == DialogResult.Yes)
                    {
                        l_blnHasSerach = false;
                    }
                    else if (dr == DialogResult.No)
                    {
                        // The dialog receives this controller. After a Yes result, whatever
                        // m_objCurrentInhabitant then holds is loaded onto the screen with its
                        // full record.
                        frmSelectInhabitantByName frmSIBN = new frmSelectInhabitantByName(this, l_objInhatant);
                        if (frmSIBN.ShowDialog() == DialogResult.Yes)
                        {
                            if (m_objCurrentInhabitant != null)
                            {
                                m_mthGetMemberBseInfo(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, true);//把选中的居民基本信息 放到界面上
                            }
                        }
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        l_blnHasSerach = true;
                    }
                }
            }
            return l_blnHasSerach;
        }

        /// <summary>
        ///  选择父母名称
        /// </summary>
        internal void m_mthSelectParentByNameAndSex(string p_strName, TextBoxBase[] p_txtBoxArr, string p_strSex, out bool p_blnSelected)
        {
            p_blnSelected = false;
            // Nothing is looked up unless the name and sex are non-empty and exactly two target
            // text boxes are supplied, which the select-parent dialog fills.
            if (string.IsNullOrEmpty(p_strName) || string.IsNullOrEmpty(p_strSex) || p_txtBoxArr == null || p_txtBoxArr.Length != 2)
            {
                return;
            }
            DataTable l_dataSet = null;
            // The selection dialog opens only when the query succeeds and returns at least one
            // row. Its m_blnIsSelected flag becomes the out value.
            if (m_objDomain.m_lngGetInhabitantByNameAndSex(p_strName, p_strSex, out l_dataSet) > 0)
            {
                if (l_dataSet == null)
                {
                    return;
                }
                if (l_dataSet.Rows.Count > 0)
                {
                    frmSelectParent frmSP = new frmSelectParent(p_txtBoxArr, l_dataSet);
                    frmSP.ShowDialog();
                    p_blnSelected = frmSP.m_blnIsSelected;
                    frmSP.Dispose();
                }
            }
        }
        //身份证判重
        internal bool m_blnGetGetIdCard(string p_strIDCARD_VCHR, ref DataTable p_dtbIsExist)
        {
            // The result is reversed: false means the ID number already exists. A failed query or
            // an empty result returns true. For example, one matching row gives false, and the
            // caller shows the duplicate warning.
            long l_lngRes = m_objDomain.m_lngGetIdCard(p_strIDCARD_VCHR, ref p_dtbIsExist);
            if (l_lngRes > 0)
            {
                int m_intCount = p_dtbIsExist.Rows.Count;
                if (m_intCount > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取居民所有信息并且且将结果放在VIEW上
        /// </summary>
        /// <param name="p_strInhabitantId"> 居民编号</param>
        /// <param name="p_blnNeedInhabitantRecord"> 查询结果中放需要返回基础信息</param>
        internal void m_mthGetMemberBseInfo(string p_strInhabitantId, bool p_blnNeedInhabitantRecord)
        {
            // The loader clears the screen and every history list, then fills them for one
            // inhabitant. When asked, it also replaces the current inhabitant with the stored
            // record. It reloads the family, walks the community chain and resets the save mode to
            // update.
            clsInhabitantRecord_VO l_objBSRecord = null;
            clsHabitRecord_VO[] l_objHTRecord = null;
            clsAllergicRecord_VO[] l_objAGRecord = null;
            clsMemberMedical_VO[] l_objMMRecord = null;
            clsOperationHistory_VO[] l_objOHRecord = null;
            clsWoundHistory_VO[] l_objWHRecord = null;
            clsBloodHistory_VO[] l_objBHRecord = null;
            clsFamilyMedical_VO[] l_objFMRecord = null;
            clsHealthEducation_VO[] l_objHERecord = null;
            m_strFamilyHistory = string.Empty;
            DataTable l_dataTable;

            long l_lng = 0;
            // When the view's m_intReadFromHIS is 1 the first query variant is used, and otherwise
            // the second. Both fill the same out values.
            if (m_objView.m_intReadFromHIS == 1)
            {
                l_lng = m_objDomain.m_lngGetMemberBseInfo(p_strInhabitantId, p_blnNeedInhabitantRecord, out l_objBSRecord,
                 out l_objHTRecord, out l_objAGRecord, out l_objMMRecord,
                 out l_objOHRecord, out l_objWHRecord, out l_objBHRecord, out l_objFMRecord, out l_objHERecord, out l_dataTable, out dtCheckResult);
            }
            else
            {
                l_lng = m_objDomain.m_lngGetMemberBseInfo2(p_strInhabitantId, p_blnNeedInhabitantRecord, out l_objBSRecord,
                 out l_objHTRecord, out l_objAGRecord, out l_objMMRecord,
                 out l_objOHRecord, out l_objWHRecord, out l_objBHRecord, out l_objFMRecord, out l_objHERecord, out l_dataTable, out dtCheckResult);
            }
            // With p_blnNeedInhabitantRecord false, the current inhabitant is kept and only its
            // histories are reloaded. With it true, a failed or empty result shows "no record" and
            // returns before anything is cleared.
            if (p_blnNeedInhabitantRecord)
            {
                if (l_lng > 0 && l_objBSRecord != null)
                {
                    m_objView.m_objCurrentInhabitant = l_objBSRecord;
                    m_objCurrentInhabitant = l_objBSRecord;
                }
                else
                {
                    MessageBox.Show("没有找到相关记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            #region 加载过敏史 疾病史 手术史  个人行为史
            // Each list view is emptied and its list cleared, or created if it was still null, so
            // the AddRange calls below always have a list to fill.
            m_objView.m_mthClear();
            m_objView.m_listAllergic.Items.Clear();
            if (m_ListAllergicRecird != null) m_ListAllergicRecird.Clear(); else m_ListAllergicRecird = new List<clsAllergicRecord_VO>();
            m_objView.m_lvMemberMR.Items.Clear();
            if (m_ListDiseaseHistory != null) m_ListDiseaseHistory.Clear(); else m_ListDiseaseHistory = new List<clsMemberMedical_VO>();
            m_objView.m_lsvOperationHistory.Items.Clear();
            if (m_ListOperationHistory != null) m_ListOperationHistory.Clear(); else m_ListOperationHistory = new List<clsOperationHistory_VO>();
            m_objView.m_lsvWoundHistory.Items.Clear();
            if (m_ListWoundHistory != null) m_ListWoundHistory.Clear(); else m_ListWoundHistory = new List<clsWoundHistory_VO>();
            m_objView.m_lsvBloodHistory.Items.Clear();
            if (m_ListBloodHistory != null) m_ListBloodHistory.Clear(); else m_ListBloodHistory = new List<clsBloodHistory_VO>();
            m_objView.m_lsvFamilyHistory.Items.Clear();
            if (m_ListFamilyHistory != null) m_ListFamilyHistory.Clear(); else m_ListFamilyHistory = new List<clsFamilyMedical_VO>();
            m_objView.m_lsvHabit.Items.Clear();
            if (m_ListHabitRecord != null) m_ListHabitRecord.Clear(); else m_ListHabitRecord = new List<clsHabitRecord_VO>();

            // With no current inhabitant, the screen stays cleared and nothing else loads.
            if (m_objCurrentInhabitant == null) return;

            //需要加载家庭所属信息,
            //原因在与可以输入家庭编码建档，这个信息部会存在列表记录中需要加载

            if (m_objCurrentFamily == null || m_objCurrentFamily != null && m_objCurrentInhabitant.m_strFAMILYCODE_CHR != m_objCurrentFamily.m_strFamilyCord_chr)
            {
                m_objDomain.m_lngGetFamily(m_objCurrentInhabitant.m_strFAMILYCODE_CHR, out m_objCurrentFamily);
            }

            // The base info is shown before the community chain is resolved. m_mthGetAndSetCS also
            // sets m_strChooseCS to the inhabitant's community.
            m_objView.m_mthSetBseInfoToView(m_objCurrentInhabitant, false);//居民基本信息
            m_mthGetAndSetCS(m_objCurrentInhabitant.m_strCOMMUNITYCODE_CHR);//管辖社区
            m_objView.m_intAddFamilyORMember = 0;

            #endregion
            // Histories are displayed only when the query succeeded. On failure a message appears
            // after the base info has already been shown.
            if (l_lng > 0)//如果查询数据展示数据
            {

                #region 设置控件

                if (l_objAGRecord != null && l_objAGRecord.Length != 0)
                {
                    //初始化
                    m_ListAllergicRecird.AddRange(l_objAGRecord);
                    // Each non-empty result array is appended to its cleared list and drawn into
                    // its list view. Empty arrays leave that list and view empty.
                    m_mthShowAllergicToList(m_ListAllergicRecird, m_objView.m_listAllergic, m_objView.tabControl2.TabPages["tabPage6"]);
                }
                if (l_objMMRecord != null && l_objMMRecord.Length != 0)
                {
                    m_ListDiseaseHistory.AddRange(l_objMMRecord);
                    m_mthShowDiseaseHistoryToList(m_ListDiseaseHistory, m_objView.m_lvMemberMR, m_objView.tabControl2.TabPages["tabPage6"]);
                }
                if (l_objOHRecord != null && l_objOHRecord.Length != 0)
                {
                    m_ListOperationHistory.AddRange(l_objOHRecord);
                    m_mthShowOperationHistoryToList(m_ListOperationHistory, m_objView.m_lsvOperationHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                }
                if (l_objWHRecord != null && l_objWHRecord.Length != 0)
                {
                    m_ListWoundHistory.AddRange(l_objWHRecord);
                    m_mthShowWoundHistoryToList(m_ListWoundHistory, m_objView.m_lsvWoundHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                }
                if (l_objBHRecord != null && l_objBHRecord.Length != 0)
                {
                    m_ListBloodHistory.AddRange(l_objBHRecord);
                    m_mthShowBloodHistoryToList(m_ListBloodHistory, m_objView.m_lsvBloodHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                }
                //家族史
                if (l_objFMRecord != null && l_objFMRecord.Length != 0)
                {
                    if (m_ListFamilyHistory == null) m_ListFamilyHistory = new List<clsFamilyMedical_VO>(); else m_ListFamilyHistory.Clear();
                    m_ListFamilyHistory.AddRange(l_objFMRecord);
                    m_mthShowFamilydHistoryToList(m_ListFamilyHistory, m_objView.m_lsvFamilyHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                }

            }
            else
            {
                MessageBox.Show("获取记录失败记录", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion
        }

        /// <summary>
        /// 检施删除权限
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strEmpID"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        internal bool CheckDelRole(IPrincipal p_objPrincipal, string strEmpID, string file,string p_strrHjalririaId)
        {
            // An empty employee id or an empty function name is refused without asking the domain.
            // Otherwise the role is checked against the global hjalriria id.
            if (strEmpID == "" || file == "") return false;
            return m_objDomain.m_blnGetEmploeeRoles(p_objPrincipal, strEmpID, file, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
       
        internal void m_mthDelInhabitant()
        {
            // Deleting needs a current inhabitant, and a householder is refused: the householder
            // role must first be moved to another member in the family module.
            if (m_objCurrentInhabitant == null) return;
            if (m_objCurrentInhabitant.m_strREHOUSEHOLDER_VCHR == "户主")
            {
                MessageBox.Show("该居民是户主，请在家庭健康档案模块另立户主，然后再做删除操作。", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确实要删除该居民么？", "居民健康档案", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }
            // The role check uses the login employee id and a null principal, and asks for the
            // role named "删除居民基本资料" (delete resident basic data).
            string l_strEmpId = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            IPrincipal principal = null;
            bool blnRoles = CheckDelRole(principal, l_strEmpId, "删除居民基本资料", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (blnRoles)
            {
                // The domain receives the whole inhabitant record and the employee id. After a
                // successful delete, the controller's current inhabitant is cleared and the screen
                // reset.
                if (m_objDomain.m_lngDelInhabitantRecord(m_objCurrentInhabitant, l_strEmpId) <= 0)
                {
                    MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    m_objCurrentInhabitant = null;
                    m_objView.m_mthClear();
                    MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("您没有权限删除居民的基本资料，请与管理员联系！");
            }


        }
        #region 过敏史

        /// <summary>
        /// 弹出增加过敏史弹出框
        /// </summary>
        internal void m_mthEditAllergic()
        {
            // The dialog gets the allergy list by ref and may change it. The list view is redrawn
            // from the list after the dialog closes, whatever its result.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListAllergicRecird == null) m_ListAllergicRecird = new List<clsAllergicRecord_VO>();
            frmAddAllergic l_frm = new frmAddAllergic(m_objCurrentInhabitant, ref m_ListAllergicRecird);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowAllergicToList(m_ListAllergicRecird, m_objView.m_listAllergic, m_objView.tabControl2.TabPages[1]);


        }


        /// <summary>
        /// 显示过敏史记录
        /// </summary>
        /// <param name="p_objList"> 数据</param>
        /// <param name="p_ListView"> 显示至view</param>
        internal void m_mthShowAllergicToList(List<clsAllergicRecord_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // Four columns: a row number counted from one (the third record shows "3"), the
            // allergic drug, the date and the remark.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsAllergicRecord_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                        Convert.ToString(i+1),
                        l_objRecord.m_strALLERGICREMEDY_VCHR,
                        l_objRecord.m_strALLERGICDATE_DAT,
                        l_objRecord.m_strREMARK_VCHR,
                       
                     }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }


        /// <summary>
        /// 删除过敏史记录
        /// </summary>
        internal void m_mthDelAllergic(long m_lngSeqId)
        {
            // The database row is deleted first. Only after that succeeds is the record removed
            // from the list and the view redrawn, so a failed delete leaves both unchanged.
            if (m_objDomain.m_lngDelAllergic(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindAllergicListIndex(m_ListAllergicRecird, m_lngSeqId);
                if (l_intIndex >= 0) m_ListAllergicRecird.RemoveAt(l_intIndex);
                m_mthShowAllergicToList(m_ListAllergicRecird, m_objView.m_listAllergic, m_objView.tabControl2.TabPages[1]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //加入启用标准后文本框清空，再选择是可以录入
                if (m_objView.m_intIsCityStandard == 3)
                {
                    m_mthClearAllergic();
                }
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId"> 标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindAllergicListIndex(List<clsAllergicRecord_VO> p_objList, long p_lngSeqId)
        {
            // A linear search by sequence id that returns the first match. A null list, an empty
            // list or no match all give -1, and every caller checks for that before using the
            // index.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region 疾病史
        /// <summary>
        /// 弹出疾病史弹出框 p_intPara:弹出框查询方式（传值给frmMedicalRecord——frmDiseaseQuery）
        /// </summary>
        internal void m_mthEditDiseaseHistory(int p_intPara)
        {
            // p_intPara is passed straight to frmMedicalRecord, which uses it to choose how its
            // disease query works.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListDiseaseHistory == null) m_ListDiseaseHistory = new List<clsMemberMedical_VO>();
            frmMedicalRecord l_frm = new frmMedicalRecord(m_objCurrentInhabitant, ref m_ListDiseaseHistory, p_intPara);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowDiseaseHistoryToList(m_ListDiseaseHistory, m_objView.m_lvMemberMR, m_objView.tabControl2.TabPages[2]);

        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowDiseaseHistoryToList(List<clsMemberMedical_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // The happen and heal dates are parsed and shown as year and month, for example
            // "2010-03-15" becomes "2010年03月". An empty date stays empty. A string that cannot be
            // parsed throws into the catch, and the view is left empty.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsMemberMedical_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                       l_objRecord.m_strDiseaseName_vchr,
                       l_objRecord.m_strDiseaseICD_vchr,
                       string.IsNullOrEmpty(l_objRecord.m_strHappenDate_dat) ? "" : Convert.ToDateTime(l_objRecord.m_strHappenDate_dat).ToString("yyyy年MM月"),
                       string.IsNullOrEmpty(l_objRecord.m_strHealDate_dat)?"":Convert.ToDateTime(l_objRecord.m_strHealDate_dat).ToString("yyyy年MM月"),
                       l_objRecord.m_strHealEffect_vchr,
                       l_objRecord.m_strDIAGNOSEHJALRIRIA_VCHR,
                       l_objRecord.m_strRemark_vchr,
                    }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }
        /// <summary>
        /// 删除疾病史 疾病史中需要记录 status = 7
        /// </summary>
        /// <param name="m_lngSeqId"> 病史的主键</param>
        internal void m_mthDelDiseaseHistory(long m_lngSeqId)
        {
            // The domain delete must succeed before the record leaves the local list. With
            // m_intIsCityStandard equal to 3, the disease inputs are then reset for a fresh entry.
            if (m_objDomain.m_lngDelDiseaseHistory(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindDiseaseHistoryIndex(m_ListDiseaseHistory, m_lngSeqId);
                if (l_intIndex >= 0) m_ListDiseaseHistory.RemoveAt(l_intIndex);
                m_mthShowDiseaseHistoryToList(m_ListDiseaseHistory, m_objView.m_lvMemberMR, m_objView.tabControl2.TabPages[2]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                //加入启用标准后文本框清空，再选择是可以录入
                if (m_objView.m_intIsCityStandard == 3)
                {
                    m_mthClearDisease();
                }
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId"> 标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindDiseaseHistoryIndex(List<clsMemberMedical_VO> p_objList, long p_lngSeqId)
        {
            // The search matches m_lngSeqId_int, the id field of the disease record. It returns -1
            // for a null list, an empty list or a missing id.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;

            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region 手术史

        /// <summary>
        /// 弹出手术史弹出框
        /// </summary>
        /// <param name="p_intPara">p_intPara:弹出框查询方式（传值给 frmOperationHistoryRecord--->frmDiseaseQuery）</param>
        internal void m_mthEditOperationHistory(int p_intPara)
        {
            // Works like the disease editor: p_intPara goes to frmOperationHistoryRecord, and the
            // operation list is redrawn after the dialog closes.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListOperationHistory == null) m_ListOperationHistory = new List<clsOperationHistory_VO>();
            frmOperationHistoryRecord l_frm = new frmOperationHistoryRecord(m_objCurrentInhabitant, ref m_ListOperationHistory, p_intPara);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowOperationHistoryToList(m_ListOperationHistory, m_objView.m_lsvOperationHistory, m_objView.tabControl2.TabPages["tabPage6"]);

        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowOperationHistoryToList(List<clsOperationHistory_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // The third column depends on the view's m_intIsCityStandard: 1 shows the operation
            // place and any other value shows the remark. Items get a Tag but no Name, so they
            // cannot be found by key.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsOperationHistory_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    if (m_objView.m_intIsCityStandard == 1)
                    {
                        l_SubItemArr[i] = new ListViewItem(
                       new string[]{
                       l_objRecord.m_strOPERATIONNAME_VCHR,
                       l_objRecord.m_strOPERATIONDATE_DAT,
                       l_objRecord.m_strOPERATIONADDRESS_VCHR,                      
                     }
                       );
                    }
                    else
                    {
                        l_SubItemArr[i] = new ListViewItem(
                    new string[]{
                       l_objRecord.m_strOPERATIONNAME_VCHR,
                       l_objRecord.m_strOPERATIONDATE_DAT,
                       l_objRecord.m_strREMARK_VCHR,                      
                     }
                    );
                    }
                    l_SubItemArr[i].Tag = l_objRecord;
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }

        /// <summary>
        /// 删除手术史
        /// </summary>
        /// <param name="m_lngSeqId"> 主键</param>
        internal void m_mthDelOperationHistory(long m_lngSeqId)
        {
            // Unlike the allergy, disease and family-history deletes, this one does not clear the
            // input boxes under standard 3.
            if (m_objDomain.m_lngDelOperationHistory(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindOperationHistoryIndex(m_ListOperationHistory, m_lngSeqId);
                if (l_intIndex >= 0) m_ListOperationHistory.RemoveAt(l_intIndex);
                m_mthShowOperationHistoryToList(m_ListOperationHistory, m_objView.m_lsvOperationHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId"> 标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindOperationHistoryIndex(List<clsOperationHistory_VO> p_objList, long p_lngSeqId)
        {
            // Operation, wound, blood and family records keep their key in m_lngSEQID_INT, not
            // m_lngSeqId_int, so this search compares that field.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region 外伤史

        /// <summary>
        /// 弹出外伤史弹出框
        /// </summary>
        internal void m_mthEditWoundHistory()
        {
            // The wound dialog takes no query mode. Like the other editors, it edits the shared
            // list by ref and the view is redrawn afterwards.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListWoundHistory == null) m_ListWoundHistory = new List<clsWoundHistory_VO>();
            frmWoundHistoryRecord l_frm = new frmWoundHistoryRecord(m_objCurrentInhabitant, ref m_ListWoundHistory);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowWoundHistoryToList(m_ListWoundHistory, m_objView.m_lsvWoundHistory, m_objView.tabControl2.TabPages["tabPage6"]);

        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowWoundHistoryToList(List<clsWoundHistory_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // Three columns: wound name, date and remark. Name holds the sequence id for lookup by
            // key.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsWoundHistory_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                       l_objRecord.m_strWOUNDNAME_VCHR,
                       l_objRecord.m_strWOUNDDATE_DAT,
                       l_objRecord.m_strREMARK_VCHR,                       
                     }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }
        /// <summary>
        /// 删除外伤史 外伤史中需要记录 status = 7
        /// </summary>
        /// <param name="m_lngSeqId"> 病史的主键</param>
        internal void m_mthDelWoundHistory(long m_lngSeqId)
        {
            // Follows the common delete order: database first, then the local list, then a redraw.
            // The input boxes are not cleared.
            if (m_objDomain.m_lngDelWoundHistory(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindWoundHistoryIndex(m_ListWoundHistory, m_lngSeqId);
                if (l_intIndex >= 0) m_ListWoundHistory.RemoveAt(l_intIndex);
                m_mthShowWoundHistoryToList(m_ListWoundHistory, m_objView.m_lsvWoundHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId"> 标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindWoundHistoryIndex(List<clsWoundHistory_VO> p_objList, long p_lngSeqId)
        {
            // Returns the index of the first wound record whose m_lngSEQID_INT equals the id, or
            // -1.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion


        #region 输血史

        /// <summary>
        /// 弹出输血史弹出框
        /// </summary>
        internal void m_mthEditBloodHistory(int p_intPara)
        {
            // p_intPara goes to frmBloodHistoryRecord in the same way as the operation and disease
            // editors.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListBloodHistory == null) m_ListBloodHistory = new List<clsBloodHistory_VO>();
            frmBloodHistoryRecord l_frm = new frmBloodHistoryRecord(m_objCurrentInhabitant, ref m_ListBloodHistory, p_intPara);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowBloodHistoryToList(m_ListBloodHistory, m_objView.m_lsvBloodHistory, m_objView.tabControl2.TabPages["tabPage6"]);

        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowBloodHistoryToList(List<clsBloodHistory_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // As with operations, standard 1 shows the transfusion place in the third column and
            // other values show the remark. No Name key is set.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }
                clsBloodHistory_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    if (m_objView.m_intIsCityStandard == 1)
                    {
                        l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                       l_objRecord.m_strBLOODREASON_VCHR,
                       l_objRecord.m_strBLOODDATE_DAT,
                       l_objRecord.m_strBLOODADDRESS_VCHR,                       
                     }
                        );
                    }
                    else
                    {
                        l_SubItemArr[i] = new ListViewItem(
                    new string[]{
                       l_objRecord.m_strBLOODREASON_VCHR,
                       l_objRecord.m_strBLOODDATE_DAT,
                       l_objRecord.m_strREMARK_VCHR,                       
                     }
                    );
                    }
                    l_SubItemArr[i].Tag = l_objRecord;
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }
        /// <summary>
        /// 删除输血史 输血史中需要记录 status = 7
        /// </summary>
        /// <param name="m_lngSeqId"> 病史的主键</param>
        internal void m_mthDelBloodHistory(long m_lngSeqId)
        {
            // Removes the blood record from the database, then from the list, then redraws the
            // view. The input boxes are not cleared afterwards.
            if (m_objDomain.m_lngDelBloodHistory(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindBloodHistoryIndex(m_ListBloodHistory, m_lngSeqId);
                if (l_intIndex >= 0) m_ListBloodHistory.RemoveAt(l_intIndex);
                m_mthShowBloodHistoryToList(m_ListBloodHistory, m_objView.m_lsvBloodHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId">  标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindBloodHistoryIndex(List<clsBloodHistory_VO> p_objList, long p_lngSeqId)
        {
            // Searches blood records by m_lngSEQID_INT and returns -1 for a null list, an empty
            // list or no match.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region"家族史"

        /// <summary>
        /// Needs a current inhabitant, creates the list if needed, and redraws the family history
        /// view after the dialog closes.
        /// </summary>
        internal void m_mthEditFamilyHistory()
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListFamilyHistory == null) m_ListFamilyHistory = new List<clsFamilyMedical_VO>();

            frmFamilyMedicalRecord l_frm = new frmFamilyMedicalRecord(m_objCurrentInhabitant, ref m_ListFamilyHistory);
            l_frm.ShowDialog();
            l_frm.Dispose();
            m_mthShowFamilydHistoryToList(m_ListFamilyHistory, m_objView.m_lsvFamilyHistory, m_objView.tabControl2.TabPages["tabPage6"]);


        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowFamilydHistoryToList(List<clsFamilyMedical_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // Two columns: the relative's relation to the inhabitant and the disease name, with
            // Name set to the sequence id.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsFamilyMedical_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                       l_objRecord.m_strRELATION_VCHR,
                       l_objRecord.m_strDISEASENAME_VCHR,                        
                     }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_lngSEQID_INT.ToString();
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }
        /// <summary>
        /// 删除家族史 家族史中需要记录 status = 7
        /// </summary>
        /// <param name="m_lngSeqId"> 病史的主键</param>
        internal void m_mthDelFamilyHistory(long m_lngSeqId)
        {
            // Under standard 3 a successful delete also clears the family-history inputs and their
            // Tag.
            if (m_objDomain.m_lngDelFamilyHistory(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindFamilyHistoryIndex(m_ListFamilyHistory, m_lngSeqId);
                if (l_intIndex >= 0) m_ListFamilyHistory.RemoveAt(l_intIndex);
                m_mthShowFamilydHistoryToList(m_ListFamilyHistory, m_objView.m_lsvFamilyHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (m_objView.m_intIsCityStandard == 3)
                {
                    m_mthClearFamilyHistory();
                }
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId">  标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindFamilyHistoryIndex(List<clsFamilyMedical_VO> p_objList, long p_lngSeqId)
        {
            // Searches family-history records by m_lngSEQID_INT and returns -1 when absent.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSEQID_INT == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }


        // 查找疾病史集合中是否有目标对象
        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId">  标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindListIndex(List<clsMemberMedical_VO> p_objList, long p_lngSeqId)
        {
            // Does the same search on the disease list as m_intFindDiseaseHistoryIndex.
            // m_blnSaveDisease uses this one to replace an updated record in place.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region 个人行为史

        /// <summary>
        /// 弹出个人行为史弹出框
        /// </summary>
        internal void m_mthEditHabit()
        {
            // The habit view sits on tab index 8. The dialog edits the shared habit list by ref
            // before the redraw.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListHabitRecord == null) m_ListHabitRecord = new List<clsHabitRecord_VO>();
            frmAddHabit l_frm = new frmAddHabit(m_objCurrentInhabitant, ref m_ListHabitRecord);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowHabitToList(m_ListHabitRecord, m_objView.m_lsvHabit, m_objView.tabControl2.TabPages[8]);
        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowHabitToList(List<clsHabitRecord_VO> p_objList, ListView p_ListView, TabPage p_objTabPage)
        {
            // Five columns: habit type, habit name, start date, end date and remark.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_objList == null || p_objList.Count <= 0)
                {
                    return;
                }

                clsHabitRecord_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_objList.Count];

                for (int i = 0; i < p_objList.Count; i++)
                {
                    l_objRecord = p_objList[i];
                    // The exact string "0001-01-01" marks a missing date and is shown blank. Any
                    // other value is parsed and reformatted, so "2015/6/1" is shown as
                    // "2015-06-01".
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                       l_objRecord.m_strHabitTpye,
                       l_objRecord.m_strHabitName,
                       l_objRecord.m_strStartdate_dat == "0001-01-01"?"":Convert.ToDateTime( l_objRecord.m_strStartdate_dat).ToString("yyyy-MM-dd"),
                       l_objRecord.m_strEnddate_dat == "0001-01-01"?"" : Convert.ToDateTime( l_objRecord.m_strEnddate_dat).ToString("yyyy-MM-dd"),
                     
                       l_objRecord.m_strRemark_vchr                     
                     }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                    l_SubItemArr[i].Name = l_objRecord.m_lngSeqId_int.ToString();
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }

        /// <summary>
        /// 删除个人史 个人史中需要记录 status = 7
        /// </summary>
        /// <param name="m_lngSeqId"> 病史的主键</param>
        internal void m_mthDelHabit(long m_lngSeqId)
        {
            // The habit delete follows the same order: database, then list, then a redraw of tab
            // 8.
            if (m_objDomain.m_lngDelHabit(m_lngSeqId) > 0)
            {
                int l_intIndex = m_intFindHabitListIndex(m_ListHabitRecord, m_lngSeqId);
                if (l_intIndex >= 0) m_ListHabitRecord.RemoveAt(l_intIndex);
                m_mthShowHabitToList(m_ListHabitRecord, m_objView.m_lsvHabit, m_objView.tabControl2.TabPages[8]);
                MessageBox.Show("删除成功！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("删除失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 找出目标对象的在集合中索引
        /// </summary>
        /// <param name="p_objList"> 集合</param>
        /// <param name="p_lngSeqId">  标识</param>
        /// <returns> 目标对象在集合中循环 -1 未找到</returns>
        internal int m_intFindHabitListIndex(List<clsHabitRecord_VO> p_objList, long p_lngSeqId)
        {
            // Searches habit records by m_lngSeqId_int and returns -1 when there is no match.
            if (p_objList == null || p_objList.Count <= 0)
                return -1;
            for (int i = 0; i < p_objList.Count; i++)
            {
                if (p_objList[i].m_lngSeqId_int == p_lngSeqId)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        /// <summary>
        /// 弹出个人行为史快速输入弹出框（责任医生和责任护士）
        /// </summary>
        internal void m_mthAddHabitQuick()
        {
            // The quick-entry form edits the same habit list as m_mthEditHabit, so both feed one
            // list view.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_ListHabitRecord == null) m_ListHabitRecord = new List<clsHabitRecord_VO>();
            frmAddHabitQuick l_frm = new frmAddHabitQuick(m_objCurrentInhabitant, ref m_ListHabitRecord);
            l_frm.ShowDialog();
            l_frm.Dispose();

            m_mthShowHabitToList(m_ListHabitRecord, m_objView.m_lsvHabit, m_objView.tabControl2.TabPages[8]);
        }

        /// <summary>
        /// 获取居民体检记录
        /// </summary>
        internal void m_mthGetMemberCheckResult()
        {
            // Needs a selected inhabitant with a code. Nothing is drawn here;
            // m_mthShowMemberCheckResult displays the list.
            if (m_objCurrentInhabitant == null || string.IsNullOrEmpty(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR)) return;

            clsCheckInhabitant_VO[] l_objHTRecord = null;
            if (m_objDomain.m_lngGetMemberCheckResult(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, out l_objHTRecord) > 0)
            {
                // The list is replaced only on success. A failed query shows a message and leaves
                // the previous inhabitant's results in the list.
                if (m_ListCheckResult == null) m_ListCheckResult = new List<clsCheckInhabitant_VO>();
                m_ListCheckResult.Clear();
                if (l_objHTRecord != null && l_objHTRecord.Length != 0)
                {
                    m_ListCheckResult.AddRange(l_objHTRecord);
                }
            }
            else
            {
                MessageBox.Show("获取居民体检记录失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowMemberCheckResult(List<clsCheckInhabitant_VO> p_ListCheckResult, ListView p_ListView)
        {
            // Eight columns: check type, scheme id, disease, check date, result, tracking flag,
            // opinion and checking doctor.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_ListCheckResult == null || p_ListCheckResult.Count <= 0)
                {
                    return;
                }

                clsCheckInhabitant_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_ListCheckResult.Count];

                for (int i = 0; i < p_ListCheckResult.Count; i++)
                {
                    l_objRecord = p_ListCheckResult[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                      l_objRecord.m_strCheckType_chr,//类型
                      l_objRecord.m_strCheckSchemeId_chr,
                      l_objRecord.m_strDiseaseName_vchr,                      
                      l_objRecord.m_strCheckDat_dat,
                      l_objRecord.m_strCheckResult_vchr,
                      l_objRecord.m_strIstrack_chr,
                      l_objRecord.m_strOpinion_vchr,
                      l_objRecord.m_strCheckDocName
                     }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }

        /// <summary>
        /// 获取居民主要健康问题
        /// </summary>
        internal void m_mthGetMainHealthquestion()
        {
            // On failure the method returns early, so m_ListMainHealthRecord keeps its previous
            // contents.
            if (m_objCurrentInhabitant == null || string.IsNullOrEmpty(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR)) return;
            clsInMainHealthRecord_VO[] l_objHTRecord = null;
            if (m_objDomain.m_lngGetInMainHealthRecord(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, out l_objHTRecord) <= 0)
            {
                MessageBox.Show("获取居民主要健康问题失败！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (m_ListMainHealthRecord == null) m_ListMainHealthRecord = new List<clsInMainHealthRecord_VO>();
            m_ListMainHealthRecord.Clear();
            if (l_objHTRecord != null && l_objHTRecord.Length != 0)
            {
                m_ListMainHealthRecord.AddRange(l_objHTRecord);
            }
        }
        /// <summary>
        /// 将数据集合显示到list上
        /// </summary>
        /// <param name="p_objList"> 数据集合</param>
        /// <param name="p_ListView"> 显示层</param>
        internal void m_mthShowMainHealthQuestion(List<clsInMainHealthRecord_VO> p_ListCheckResult, ListView p_ListView)
        {
            // Nine columns, starting with the check date. The assessment columns follow the
            // question, scheme and tracking flag.
            try
            {
                if (p_ListView == null) return;
                p_ListView.BeginUpdate();
                p_ListView.Items.Clear();
                if (p_ListCheckResult == null || p_ListCheckResult.Count <= 0)
                {
                    return;
                }

                clsInMainHealthRecord_VO l_objRecord;
                ListViewItem[] l_SubItemArr = new ListViewItem[p_ListCheckResult.Count];

                for (int i = 0; i < p_ListCheckResult.Count; i++)
                {
                    l_objRecord = p_ListCheckResult[i];
                    l_SubItemArr[i] = new ListViewItem(
                        new string[]{
                      l_objRecord.m_strCHECKDATE_DAT,//类型
                      l_objRecord.m_strMAINQUESTION_VCHR,
                      l_objRecord.m_strCHECKSCHEMEID,
                      l_objRecord.m_strISTRACK_CHR,
                      l_objRecord.m_strSUBJECTIVE_VCHR,
                      l_objRecord.m_strOBJECTIVITY_VCHR,
                      l_objRecord.m_strASSESS_VCHR,
                      l_objRecord.m_strPROPOSE_VCHR,
                      l_objRecord.m_strDIAGNOSES_VCHR
                     }
                    );
                    l_SubItemArr[i].Tag = l_objRecord;
                }
                p_ListView.Items.AddRange(l_SubItemArr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally { p_ListView.EndUpdate(); }
        }

        /// <summary>
        /// 主要健康问题添加获取修改
        /// </summary>
        internal void m_mthMainHealthQuestion()
        {
            // The current inhabitant is dereferenced without a check, so one must be selected. The
            // list is not redrawn here; callers refresh it with m_mthShowMainHealthQuestion.
            if (m_ListMainHealthRecord == null) m_ListMainHealthRecord = new List<clsInMainHealthRecord_VO>();
            frmInMainHealthQuestion l_frm = new frmInMainHealthQuestion(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, false, ref m_ListMainHealthRecord);
            l_frm.ShowDialog();
            l_frm.Dispose();
        }
        /// <summary>
        /// 关联HIS病人数据
        /// </summary>
        internal void m_mthReWithHIS()
        {
            // The dialog gets the current inhabitant by ref, so after it closes the controller may
            // hold a different object.
            if (m_objCurrentInhabitant == null) return;
            frmRelaWithHIS l_frm = new frmRelaWithHIS(ref m_objCurrentInhabitant);
            l_frm.ShowDialog();
            l_frm.Dispose();
        }

        /// <summary>
        /// 浏览家庭健康档案
        /// </summary>
        internal void m_mthShowFamilyRecord()
        {
            //如果不是由主frmCommunitySystem_Main打开，而是作为Dll嵌入其他系统，那么动态反射任然可以解决
            clsCtl_Public l_objLib = new clsCtl_Public();
            // By reflection, asks the main form's m_iwiReturnOpenModule for an already open
            // ctlFamilyHealthRecords. If none comes back, a new one is created. It receives the
            // current family and is then shown through m_mthShowIWorkItem.
            ctlFamilyHealthRecords l_ctlFamilyRecord = (ctlFamilyHealthRecords)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlFamilyHealthRecords",
                m_objView.FindForm());
            if (l_ctlFamilyRecord == null)  l_ctlFamilyRecord = new ctlFamilyHealthRecords();

            l_ctlFamilyRecord.m_objCurrentFamily = m_objCurrentFamily;

            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlFamilyRecord,
                m_objView.FindForm());
        }

        /// <summary>
        /// 综合查询当前社区下的所有人的信息
        /// </summary>
        internal void m_mthShowIntegrateQuery()
        {
            // Opens the integrated query module in the same reflective way. It receives no state
            // from this controller.
            clsCtl_Public l_objLib = new clsCtl_Public();
            ctlInhabitantIntegrateSelect l_ctlIntitantSelect = (ctlInhabitantIntegrateSelect)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlInhabitantIntegrateSelect",
                m_objView.FindForm());
            if (l_ctlIntitantSelect == null) l_ctlIntitantSelect = new ctlInhabitantIntegrateSelect();

            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlIntitantSelect,
                m_objView.FindForm());
        }
        /// <summary>
        /// 弹出体检登记管理
        /// </summary>
        internal void m_mthShowCheckUpRecord(clsInhabitantRecord_VO p_objVO, DataTable p_dtDictSet)
        {
            // A check-up module returned from the main form is reused, unless its intViewTpye is
            // 1. In that case, or when none is open, a new instance built with "0" is used. It
            // then receives the inhabitant and the dictionary table before it is shown.
            clsCtl_Public l_objLib = new clsCtl_Public();
            ctlCheckUpRecords l_ctlCheckUpRecords = (ctlCheckUpRecords)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlCheckUpRecords",
                m_objView.FindForm());
            if (l_ctlCheckUpRecords == null)
            {
                l_ctlCheckUpRecords = new ctlCheckUpRecords("0");
            }
            if (l_ctlCheckUpRecords.intViewTpye == 1) //居民详细信息界面的 可以查看
                l_ctlCheckUpRecords = new ctlCheckUpRecords("0");
            l_ctlCheckUpRecords.ObjCurrentInhabitant = p_objVO;
            l_ctlCheckUpRecords.m_dtDictSet = p_dtDictSet;
            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlCheckUpRecords,
                m_objView.FindForm());
        }
        /// <summary>
        /// 弹出接诊登记列表
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthShowReceiveExamineRecord(clsInhabitantRecord_VO p_objVO)
        {
            // The receive-examine, consultation and two transfer modules below all follow the same
            // pattern. Each reuses or creates its control, sets ObjCurrentInhabitant and asks the
            // main form to show it.
            clsCtl_Public l_objLib = new clsCtl_Public();
            ctlReceiveExamineRecord l_ctlReceiveExamineRecord = (ctlReceiveExamineRecord)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlReceiveExamineRecord",
                m_objView.FindForm());
            if (l_ctlReceiveExamineRecord == null)
            {
                l_ctlReceiveExamineRecord = new ctlReceiveExamineRecord();
            }
            l_ctlReceiveExamineRecord.ObjCurrentInhabitant = p_objVO;
            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlReceiveExamineRecord,
                m_objView.FindForm());
        }

        /// <summary>
        /// 弹出会诊记录列表
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthShowConsultationRecord(clsInhabitantRecord_VO p_objVO)
        {
            clsCtl_Public l_objLib = new clsCtl_Public();
            ctlConsultationRecord l_ctlConsultationRecord = (ctlConsultationRecord)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlConsultationRecord",
                m_objView.FindForm());
            if (l_ctlConsultationRecord == null)
            {
                l_ctlConsultationRecord = new ctlConsultationRecord();
            }
            l_ctlConsultationRecord.ObjCurrentInhabitant = p_objVO;
            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlConsultationRecord,
                m_objView.FindForm());
        }

        /// <summary>
        /// 转诊出院登记列表
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthShowTransferDiagnosisOutRecord(clsInhabitantRecord_VO p_objVO)
        {
            clsCtl_Public l_objLib = new clsCtl_Public();
            ctlTransferDiagnosisOut l_ctlTransferDiagnosisOut = (ctlTransferDiagnosisOut)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlTransferDiagnosisOut",
                m_objView.FindForm());
            if (l_ctlTransferDiagnosisOut == null)
            {
                l_ctlTransferDiagnosisOut = new ctlTransferDiagnosisOut();
            }
            l_ctlTransferDiagnosisOut.ObjCurrentInhabitant = p_objVO;
            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlTransferDiagnosisOut,
                m_objView.FindForm());
        }

        /// <summary>
        /// 转诊入院登记列表
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthShowTransferDiagnosisInRecord(clsInhabitantRecord_VO p_objVO)
        {
            clsCtl_Public l_objLib = new clsCtl_Public();
            ctlTransferDiagnosisIn l_ctlTransferDiagnosisIn = (ctlTransferDiagnosisIn)
                l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_iwiReturnOpenModule",
                "ctlTransferDiagnosisIn",
                m_objView.FindForm());
            if (l_ctlTransferDiagnosisIn == null)
            {
                l_ctlTransferDiagnosisIn = new ctlTransferDiagnosisIn();
            }
            l_ctlTransferDiagnosisIn.ObjCurrentInhabitant = p_objVO;
            l_objLib.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll",
                "jalmeDor.CommunitySystem.frmCommunitySystem_Main",
                "m_mthShowIWorkItem",
                l_ctlTransferDiagnosisIn,
                m_objView.FindForm());
        }

        /// <summary>
        /// 健康教育记录浏览
        /// </summary>
        /// <param name="p_strInhabitantCode">居民编码</param>
        internal void m_mthShowHealthEducationRecord(String p_strInhabitantCode)
        {
            // Shows a modal health education record dialog for the given inhabitant code.
            frmHealthEducationRecord l_frmHealthEducationRecord = new frmHealthEducationRecord(p_strInhabitantCode);

            l_frmHealthEducationRecord.ShowDialog();
        }

        #region 家庭成员数少于2时的删除判断

        internal bool m_blnIsOneMemberOnlyInFamily(string p_strFamilyCode)
        {
            Int32 l_intResult;
            // The domain's result code is not checked. Only the count it writes decides the
            // answer.
            long l_lngRes = m_objDomain.m_lngCalculateMemberCount(p_strFamilyCode, out l_intResult);
            // True for one member or none, false for two or more. For example, a count of 2 means
            // the family still has other members.
            if (l_intResult > 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion


        #region 有关删除家庭的内容

        /// <summary>
        /// Deletes the family's related rows in a fixed order: outing type, outing reason,
        /// living-with and visit records, then the family row itself. The first failure returns
        /// false, and the deletions already made stay in place.
        /// </summary>
        internal bool m_blnDeleteFamily(string p_strFamilyCode)
        {
            //删除家庭录入信息

            //外出类型
            if (!m_blnDeleteFamilyRelation(p_strFamilyCode, "type"))
            {
                return false;
            }
            //外出原因
            if (!m_blnDeleteFamilyRelation(p_strFamilyCode, "function"))
            {
                return false;
            }
            //与谁同住 
            if (!m_blnDeleteFamilyRelation(p_strFamilyCode, "living"))
            {
                return false;
            }
            //离开人的去向
            if (!m_blnDeleteFamilyRelation(p_strFamilyCode, "visit"))
            {
                return false;
            }

            if (m_objDomain.m_lngDeleteFamily(p_strFamilyCode) <= 0)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// 删除所有家庭信息录入
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        internal bool m_blnDeleteFamilyRelation(string p_strFamilyCode, string p_strType)
        {
            // Each type reads that family's rows, collects their seqid_int values (DBNull becomes
            // 0) and passes the array to the matching delete. An unknown type or a null table
            // leaves the result at 0, which returns false.
            DataTable l_dtbFamilyRelation = null;
            Int64[] l_intArray;
            long l_lngRes = 0;
            switch (p_strType)
            {
                case "type":
                    m_objDomain.m_lngGetFamilyType(p_strFamilyCode, out l_dtbFamilyRelation);
                    if (l_dtbFamilyRelation != null)
                    {
                        l_intArray = new long[l_dtbFamilyRelation.Rows.Count];

                        for (int i = 0; i < l_intArray.Length; i++)
                        {
                            DataRow dr = l_dtbFamilyRelation.Rows[i];
                            l_intArray[i] = dr["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]);
                        }

                        l_lngRes = m_objDomain.m_lngDelFamilyType(l_intArray);
                    }
                    break;
                case "function":
                    m_objDomain.m_lngGetFamilyFunction(p_strFamilyCode, out l_dtbFamilyRelation);
                    if (l_dtbFamilyRelation != null)
                    {
                        l_intArray = new long[l_dtbFamilyRelation.Rows.Count];

                        for (int i = 0; i < l_intArray.Length; i++)
                        {
                            DataRow dr = l_dtbFamilyRelation.Rows[i];
                            l_intArray[i] = dr["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]);
                        }

                        l_lngRes = m_objDomain.m_lngDelFamilyFunction(l_intArray);
                    }
                    break;
                case "living":
                    m_objDomain.m_lngGetFamilyLiving(p_strFamilyCode, out l_dtbFamilyRelation);
                    if (l_dtbFamilyRelation != null)
                    {
                        l_intArray = new long[l_dtbFamilyRelation.Rows.Count];

                        for (int i = 0; i < l_intArray.Length; i++)
                        {
                            DataRow dr = l_dtbFamilyRelation.Rows[i];
                            l_intArray[i] = dr["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]);
                        }

                        l_lngRes = m_objDomain.m_lngDelFamilyLiving(l_intArray);
                    }
                    break;
                case "visit":
                    m_objDomain.m_lngGetFamilyVisitRecord(p_strFamilyCode, out l_dtbFamilyRelation);
                    if (l_dtbFamilyRelation != null)
                    {
                        l_intArray = new long[l_dtbFamilyRelation.Rows.Count];

                        for (int i = 0; i < l_intArray.Length; i++)
                        {
                            DataRow dr = l_dtbFamilyRelation.Rows[i];
                            l_intArray[i] = dr["seqid_int"] == System.DBNull.Value ? 0 : Convert.ToInt64(dr["seqid_int"]);
                        }

                        l_lngRes = m_objDomain.m_lngDelFamilyVisit(l_intArray);
                    }
                    break;
            }


            if (l_lngRes <= 0)
            {
                return false;
            }

            return true;
        }

        #endregion


        #region 修改户主

        /// <summary>
        /// 修改家庭户主
        /// </summary>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_strHouseHolderCode"></param>
        /// <returns></returns>
        internal bool m_blnModifyHouseHolder(string p_strFamilyCode, string p_strHouseHolderCode)
        {
            // A family with fewer than two members returns false without opening the dialog,
            // because the householder cannot be handed to another member.
            clsInhabitantRecord_VO[] l_objInhatantRecordArr;
            long l_lngRes = m_objDomain.m_lngGetFamilyMember(p_strFamilyCode, out l_objInhatantRecordArr);

            if (l_objInhatantRecordArr == null || l_objInhatantRecordArr.Length <= 1)
            {
                return false;
            }
            else
            {
                //转换为表格，为了方便处理
                DataTable l_dtbInFamily = new DataTable();
                // The member table has six columns. rehouseholder_int is created but left empty on
                // every row.
                DataColumn[] l_dataColumn = new DataColumn[]
                {
                 new DataColumn("seqid_int",typeof(int)),
                 new DataColumn("inhabitantcode_chr",typeof(string)),
                 new DataColumn("inhabitantname_vchr",typeof(string)),
                 new DataColumn("birthdate_dat",typeof(DateTime)),
                 new DataColumn("sex",typeof(string)),
                 new DataColumn("rehouseholder_int",typeof(Int64))
                };
                l_dtbInFamily.Columns.AddRange(l_dataColumn);
                int l_intLength = l_objInhatantRecordArr.Length;
                DataRow l_drNew = null;
                for (int i = 0; i < l_intLength; i++)
                {
                    l_drNew = l_dtbInFamily.NewRow();
                    l_drNew["seqid_int"] = l_objInhatantRecordArr[i].m_intSEQID_INT;
                    l_drNew["inhabitantcode_chr"] = l_objInhatantRecordArr[i].m_strINHABITANTCODE_CHR;
                    l_drNew["inhabitantname_vchr"] = l_objInhatantRecordArr[i].m_strINHABITANTNAME_VCHR;
                    l_drNew["birthdate_dat"] = l_objInhatantRecordArr[i].m_dtmBIRTHDATE_DAT;
                    l_drNew["sex"] = l_objInhatantRecordArr[i].m_strSEX_VCHR;
                    l_dtbInFamily.Rows.Add(l_drNew);
                }
                // AcceptChanges marks the built rows as unchanged before the table is handed to
                // frmModifyRelation.
                l_dtbInFamily.AcceptChanges();
                //对字典进行处理
                m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 13";
                // Dictionary kind 13 is given to the dialog. The row filter stays on m_dtDictSet's
                // default view after this method.
                DataTable l_dbtDictInhatant = m_dtDictSet.DefaultView.ToTable();

                frmModifyRelation frmMR = new frmModifyRelation(p_strFamilyCode, l_dtbInFamily, l_dbtDictInhatant);
                //将户主编码传过去
                frmMR._m_strHouseHolderCodeOrigin = p_strHouseHolderCode;
                // Only a Yes result from the relation dialog counts as a changed householder.
                if (frmMR.ShowDialog() == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        #endregion

        #region 更新社区统计信息

        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="p_strOpType">联动操作类型  addfamily：增加家庭   deletefamily：删除家庭  addmember：增加家庭成员  deletemember：删除家庭成员  updatemember：修改家庭成员</param>
        /// <param name="p_objInhNewVO">操作记录VO（当删除家庭时传null）</param>
        /// <param name="p_objInhOldVO">删除家庭成员原记录VO（比如：增加家庭时为空，修改时包含改前记录，删除时包含该记录）</param>
        internal void m_mthUpdateCommunityRecord(string p_strOpType, clsInhabitantRecord_VO p_objInhNewVO, clsInhabitantRecord_VO p_objInhOldVO)
        {

            // A null new record makes no change and writes nothing. Otherwise the chosen
            // community's statistics record is read, adjusted for the operation and written back.
            if (p_objInhNewVO == null)
                return;
            clsInhabitantRecord_VO[] l_objInhAddArr = new clsInhabitantRecord_VO[] { p_objInhNewVO };

            //获取当前记录
            clsCommunityBaseInfo_VO l_objBaseRecUpd;
            // The statistics record is read for m_strChooseCS, so the community must already be
            // chosen.
            m_objDomain.m_lngGetCommunityRecordByCode(m_strChooseCS, out l_objBaseRecUpd);

            //农业人口类型ID
            long l_lngRuralDictID;
            // Looks up the id of "农业户口" (agricultural household) in dictionary kind 15. An id of 0
            // disables the rural family counting below.
            m_objDomain.m_lngGetDictIDByKindAndName(15, "农业户口", out l_lngRuralDictID);
            long l_lngFamilyTypeID;
            // The family's census type id is compared with the agricultural id to decide whether
            // the family counts as a rural family.
            m_objDomain.m_lngGetCensusTypeByFamilyCode(p_objInhNewVO.m_strFAMILYCODE_CHR, out l_lngFamilyTypeID);

            // The switch sets up the counters for the write that follows it. An unknown operation
            // string still writes the record back unchanged.
            switch (p_strOpType)
            {
                case "addfamily":
                    {
                        // addfamily adds one family, adds one rural family when the ids match, and
                        // then adds the person counts of the given member.
                        l_objBaseRecUpd.m_lngFAMILYCOUNT_INT++;
                        if (l_lngRuralDictID != 0)
                        {
                            if (l_lngRuralDictID == l_lngFamilyTypeID)
                            {
                                l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT++;
                            }
                        }
                        m_mthIncrease(l_objInhAddArr, ref l_objBaseRecUpd, 1);
                        //产妇数 无 。
                    }
                    break;
                case "deletefamily":
                    {
                        // deletefamily takes one from the family count, and from the rural family
                        // count when the ids match, clamping both at zero. It then subtracts the
                        // member's person counts.
                        l_objBaseRecUpd.m_lngFAMILYCOUNT_INT--;
                        m_mthCovertZeroMin(ref l_objBaseRecUpd.m_lngFAMILYCOUNT_INT);
                        if (l_lngRuralDictID != 0)
                        {
                            if (l_lngRuralDictID == l_lngFamilyTypeID)
                            {
                                l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT--;
                                m_mthCovertZeroMin(ref l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT);
                            }
                        }
                        m_mthIncrease(l_objInhAddArr, ref l_objBaseRecUpd, -1);
                        //产妇数 无 。
                    }
                    break;
                case "addmember":
                    {
                        m_mthIncrease(l_objInhAddArr, ref l_objBaseRecUpd, 1);
                    }
                    break;
                case "deletemember":
                    {
                        m_mthIncrease(l_objInhAddArr, ref l_objBaseRecUpd, -1);
                    }
                    break;
                // updatemember needs the old record. A householder whose census type changed moves
                // the rural family count: up when the new type is agricultural, down otherwise.
                // Then the old record's counts are subtracted and the new ones added. Example: the
                // total is 0 and the person is re-saved. Subtracting clamps the total to 0, adding
                // makes it 1.
                case "updatemember":
                    {
                        if (p_objInhOldVO != null)
                        {
                            if (p_objInhNewVO.m_strREHOUSEHOLDER_VCHR == "户主")
                            {
                                if (p_objInhOldVO.m_strCENSUSTYPE_VCHR != p_objInhNewVO.m_strCENSUSTYPE_VCHR)
                                {
                                    if (p_objInhNewVO.m_strCENSUSTYPE_VCHR == "农业户口")
                                    {
                                        l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT++;
                                    }
                                    else
                                    {
                                        l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT--;
                                        m_mthCovertZeroMin(ref l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT);
                                    }
                                }
                            }
                            // Subtracting the old record before adding the new one means a change
                            // such as male to female resident moves one count between the two sex
                            // counters and leaves the total unchanged, unless a counter was
                            // already clamped at zero.
                            m_mthIncrease(new clsInhabitantRecord_VO[] { p_objInhOldVO }, ref l_objBaseRecUpd, -1);
                            m_mthIncrease(l_objInhAddArr, ref l_objBaseRecUpd, 1);
                        }
                    }

                    break;
            }
            //最后更新数据
            m_objDomain.m_lngUpdateCommunityRecord(l_objBaseRecUpd);
        }

        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="p_strOpType">联动操作类型  addfamily：增加家庭   deletefamily：删除家庭  addmember：增加家庭成员  deletemember：删除家庭成员  updatemember：修改家庭成员</param>
        /// <param name="p_objInhVOArr">操作记录VO（当删除家庭时传null，当操作为修改时无效）</param>
        /// <param name="p_strCSCode">当前选择社区编号</param>
        internal static void m_mthUpdateCommunityRecord(string p_strOpType, clsInhabitantRecord_VO[] p_objInhVOArr, string p_strCSCode)
        {
            // The static form takes an array and the community code explicitly. It builds a
            // view-less controller only to reach the domain. The family census type is read from
            // the first record's family code. There is no updatemember case.
            if (p_objInhVOArr == null || p_objInhVOArr.Length == 0)
                return;

            //获取当前记录
            clsCommunityBaseInfo_VO l_objBaseRecUpd;
            clsCtl_InhabitantHealthRecord l_objCtl = new clsCtl_InhabitantHealthRecord();
            l_objCtl.m_objDomain.m_lngGetCommunityRecordByCode(p_strCSCode, out l_objBaseRecUpd);

            //农业人口类型ID
            long l_lngRuralDictID;
            l_objCtl.m_objDomain.m_lngGetDictIDByKindAndName(15, "农业户口", out l_lngRuralDictID);
            long l_lngFamilyTypeID;
            l_objCtl.m_objDomain.m_lngGetCensusTypeByFamilyCode(p_objInhVOArr[0].m_strFAMILYCODE_CHR, out l_lngFamilyTypeID);

            switch (p_strOpType)
            {
                case "addfamily":
                    {
                        l_objBaseRecUpd.m_lngFAMILYCOUNT_INT++;
                        if (l_lngRuralDictID != 0)
                        {
                            if (l_lngRuralDictID == l_lngFamilyTypeID)
                            {
                                l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT++;
                            }
                        }
                        l_objCtl.m_mthIncrease(p_objInhVOArr, ref l_objBaseRecUpd, 1);
                        //产妇数 无 。
                    }
                    break;
                case "deletefamily":
                    {
                        l_objBaseRecUpd.m_lngFAMILYCOUNT_INT--;
                        l_objCtl.m_mthCovertZeroMin(ref l_objBaseRecUpd.m_lngFAMILYCOUNT_INT);
                        if (l_lngRuralDictID != 0)
                        {
                            if (l_lngRuralDictID == l_lngFamilyTypeID)
                            {
                                l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT--;
                                l_objCtl.m_mthCovertZeroMin(ref l_objBaseRecUpd.m_lngCOUNTRYFAMILYCOUNT_INT);
                            }
                        }
                        l_objCtl.m_mthIncrease(p_objInhVOArr, ref l_objBaseRecUpd, -1);
                        //产妇数 无 。
                    }
                    break;
                case "addmember":
                    {
                        l_objCtl.m_mthIncrease(p_objInhVOArr, ref l_objBaseRecUpd, 1);
                    }
                    break;
                case "deletemember":
                    {
                        l_objCtl.m_mthIncrease(p_objInhVOArr, ref l_objBaseRecUpd, -1);
                    }
                    break;
            }
            //最后更新数据
            l_objCtl.m_objDomain.m_lngUpdateCommunityRecord(l_objBaseRecUpd);
        }

        /// <summary>
        /// 更新统计数据
        /// </summary>
        /// <param name="p_objInhVOArr">新操作记录VO</param>
        /// <param name="p_objVO">需要被更新的数据</param>
        /// <param name="p_intStep">步长，也就是当加的时候加1，减的时候减1</param>

        private void m_mthIncrease(clsInhabitantRecord_VO[] p_objInhVOArr, ref clsCommunityBaseInfo_VO p_objVO, int p_intStep)
        {
            // For each record, the same counters move by p_intStep (+1 or -1), and every counter
            // is clamped at zero after each change.
            if (p_objInhVOArr == null || p_objInhVOArr.Length == 0)
                return;

            // Age brackets are measured against DateTime.Now at the moment of the call, so the
            // same record can fall into different brackets when it is added and when it is later
            // removed.
            foreach (clsInhabitantRecord_VO l_objInhVO in p_objInhVOArr)
            {
                //总人数
                p_objVO.m_lngTOTALPEOPLE_INT += p_intStep;
                // The total population changes for every record, whatever its residence type, sex
                // or age.
                m_mthCovertZeroMin(ref p_objVO.m_lngTOTALPEOPLE_INT);

                // Only records whose member type is "常住" (permanent resident) change the resident,
                // resident male and resident female counts. A sex other than "女" or "男" changes
                // only the resident total.
                if (l_objInhVO.m_strMEMBERTYPE_VCHR == "常住")
                {
                    //常住女性
                    if (l_objInhVO.m_strSEX_VCHR == "女")
                    {
                        p_objVO.m_lngCONSTANTWOMAN_INT += p_intStep;
                        m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTWOMAN_INT);
                    }
                    else if (l_objInhVO.m_strSEX_VCHR == "男")
                    {
                        //常住男性
                        p_objVO.m_lngCONSTANTMAN_INT += p_intStep;
                        m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTMAN_INT);
                    }
                    //常住人口
                    p_objVO.m_lngCONSTANTPEOPLE_INT += p_intStep;
                    m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTPEOPLE_INT);
                }
                //农业人口
                if (l_objInhVO.m_strCENSUSTYPE_VCHR == "农业户口")
                {
                    p_objVO.m_lngCOUNTRYPEOPLE_INT += p_intStep;
                    // The rural population counts any record with census type "农业户口", whether
                    // resident or not.
                    m_mthCovertZeroMin(ref p_objVO.m_lngCOUNTRYPEOPLE_INT);
                }
                //常住1岁以下儿童
                if (l_objInhVO.m_dtmBIRTHDATE_DAT >= DateTime.Now.AddYears(-1))
                {
                    // Anyone born on or after the date one year before now is counted as an
                    // infant. The separate check below also counts them in the young child
                    // bracket.
                    p_objVO.m_lngCONSTANTENFANTYEAR_INT += p_intStep;
                    m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTENFANTYEAR_INT);
                }

                //常住7岁以下儿童
                if (l_objInhVO.m_dtmBIRTHDATE_DAT >= DateTime.Now.AddYears(-6))
                {
                    // The chain is exclusive. Born within the last 6 years counts as a young
                    // child. Otherwise, born 60 or more years ago counts as elderly. Otherwise, a
                    // woman born between 15 and 45 years ago counts as of childbearing age. A
                    // 30-year-old woman is counted in the last bracket; a 50-year-old in none of
                    // them.
                    p_objVO.m_lngCONSTANTENFANT_INT += p_intStep;
                    m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTENFANT_INT);
                }
                else if (l_objInhVO.m_dtmBIRTHDATE_DAT <= DateTime.Now.AddYears(-60))
                {
                    //常住60岁以上老人
                    p_objVO.m_lngCONSTANTSIXTYPEOPLE_INT += p_intStep;
                    m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTSIXTYPEOPLE_INT);
                }
                else if (l_objInhVO.m_dtmBIRTHDATE_DAT <= DateTime.Now.AddYears(-15) && l_objInhVO.m_dtmBIRTHDATE_DAT >= DateTime.Now.AddYears(-45))
                {//常住年龄在15岁到44岁之间的育龄妇女数
                    if (l_objInhVO.m_strSEX_VCHR == "女")
                    {
                        p_objVO.m_lngCONSTANTREARWOMAN_INT += p_intStep;
                        m_mthCovertZeroMin(ref p_objVO.m_lngCONSTANTREARWOMAN_INT);
                    }
                }
            }
        }

        /// <summary>
        /// 确保不会为负数
        /// </summary>
        /// <param name="p_intCount">任何</param>
        private void m_mthCovertZeroMin(ref long p_intCount)
        {
            // Keeps every counter at zero or above, so extra deletes cannot drive a statistic
            // negative.
            if (p_intCount < 0)
            {
                p_intCount = 0;
            }

        }
        #endregion

        /// <summary>
        /// 获取字典树的TREEVIEW数据,为跨层公开
        /// </summary>
        /// <param name="p_intDictKind"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public void m_lngGetDictSubNode(int p_intDictKind, out DataTable p_dtbResult)
        {
            // The result code from the domain is dropped. Callers only see the table the domain
            // writes.
            m_objDomain.m_lngGetDictSubNode(p_intDictKind, out p_dtbResult);
        }
        /// <summary>
        /// 当TREE VIEW行政区划类型需要根据字典代码变化时初始该控件
        /// </summary>
        /// <param name="p_intDictKind"> 字典代码</param>
        internal void m_mthInitComBoxTreeView(ctlComboBoxWithTreeView p_treeView, int p_intDictKind)
        {
            DataTable l_dtbArea = null;
            long l_lngRes = m_objDomain.m_lngGetDictSubNode(p_intDictKind, out l_dtbArea);
            // A failed query or an empty result leaves the tree control unchanged.
            if (l_lngRes <= 0 || l_dtbArea == null || l_dtbArea.Rows.Count == 0)
            {
                return;
            }
            int l_intRecord = l_dtbArea.Rows.Count;
            clsCommunityDict_VO[] l_TreeViewNodes = new clsCommunityDict_VO[l_intRecord];
            DataRow l_drArea = null;
            for (int i = 0; i < l_intRecord; i++)
            {
                clsCommunityDict_VO l_objVO = new clsCommunityDict_VO();
                l_drArea = l_dtbArea.Rows[i];
                // A DBNull sequence or kind becomes 0. The kind is also used as the parent key, so
                // the control groups nodes under their dictionary kind.
                l_objVO.m_intCommunityDictSeq = l_drArea["dictseqid_chr"] == System.DBNull.Value ? 0 : Convert.ToInt32(l_drArea["dictseqid_chr"]);
                l_objVO.m_intCommunityDictKind = l_drArea["dictkind_chr"] == System.DBNull.Value ? 0 : Convert.ToInt32(l_drArea["dictkind_chr"]);
                l_objVO.m_strCommunityDictName = l_drArea["dictname_vchr"].ToString();
                l_TreeViewNodes[i] = l_objVO;
            }
            // The control reads the VO properties by the member names given here, so those strings
            // must match the property names of clsCommunityDict_VO.
            p_treeView.m_objTreeNodeArr = l_TreeViewNodes;
            p_treeView.m_strTextMemberName = "m_strCommunityDictName";
            p_treeView.m_strNameMemberName = "m_intCommunityDictSeq";
            p_treeView.m_strParentMemberName = "m_intCommunityDictKind";

            p_treeView.m_mthRepaint();
        }
        #region【当系统设置无效且为此项设置时，判断显示】


        /// <summary>
        /// 获取系统输出项设置状态,当非当前社区数据为不可修改状态
        /// </summary>
        /// <param name="p_strID1">id1</param>
        /// <param name="p_strID2">id2</param>
        /// <param name="p_lngValue">返回值</param>
        /// <returns></returns>
        internal long m_lngGetSystemFunctionSettingOutStatus(string p_strID1, string p_strID2, out long p_lngValue)
        {
            // Returns the domain's result and value for the two setting ids without changing them.
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strID1, p_strID2, out p_lngValue);
        }
        internal long m_lngGetSystemFunctionSettingOutStatus(string[] p_strSetIDArr, out DataTable p_dtResult)
        {
            // Batch form: returns the settings for all given ids in one table.
            return m_objDomain.m_lngGetSystemFunctionSettingOutStatus(p_strSetIDArr, out p_dtResult);
        }
        #endregion
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="p_strSyscode_chr">模块编号</param>
        /// <param name="p_strParmcode_chr">标识</param>
        /// <param name="p_strParmvalue_vchr">返回值</param>
        /// <returns></returns>
        internal long m_lngGetSysparmValue(string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr)
        {
            // Returns the parameter value for a module code and parameter code, with the domain's
            // result code.
            return m_objDomain.m_lngGetSysparmValue(p_strSyscode_chr, p_strParmcode_chr, out p_strParmvalue_vchr);
        }

        /// <summary>
        /// 获取体检项目和异常指标符号
        /// </summary>
        /// <param name="p_strCheckSchemeId">方案细表</param>
        /// <returns></returns>
        internal long m_lngGetCheckSchemeItem(string p_strCheckSchemeId, out clsCheckDetialResult_VO[] p_objRecordArr)
        {
            // Returns the items and abnormal-value markers of a check scheme as VO records.
            return m_objDomain.m_lngGetCheckSchemeItem(p_strCheckSchemeId, out p_objRecordArr);
        }


        /// <summary>
        /// 初始化疾病史里面输入框
        /// </summary>
        internal void m_mthClearDisease()
        {
            // Clearing the Tag marks the next disease save as an insert rather than an update.
            m_objView.m_txtDiseaseName.Tag = null;
            m_objView.m_txtDiseaseName.Text = "";
            m_objView.m_txtDiseaseCode.Text = "";
            m_objView.m_dtpHappenDate.Text = "";
            m_objView.m_dtpHealDat.Text = "";
            m_objView.m_txtHeelEffect.Text = "";
            m_objView.m_txtRemark.Text = "";
            m_objView.m_txtDiseaseName.Focus();

        }
        /// <summary>
        /// 保存疾病史记录
        /// </summary>
        internal bool m_blnSaveDisease()
        {
            // A null Tag on the disease name box means insert and a record in the Tag means
            // update. After either succeeds, the Tag holds the saved record, so the next save
            // becomes an update. An update whose values equal the old record returns true without
            // writing. Failures show a message and return false.
            bool l_blnRe = true;

            clsMemberMedical_VO l_objMemberMedicalVo = new clsMemberMedical_VO();
            m_mthGetDiseaseFromView(ref l_objMemberMedicalVo);
            if (m_objView.m_txtDiseaseName.Tag == null)
            {
                // The insert writes the new sequence id straight into the record, which is then
                // appended to the list and redrawn.
                if (m_objDomain.m_lngSaveMemberDisease(l_objMemberMedicalVo, out l_objMemberMedicalVo.m_lngSeqId_int) > 0)
                {
                    if (m_ListDiseaseHistory == null) m_ListDiseaseHistory = new List<clsMemberMedical_VO>();
                    m_ListDiseaseHistory.Add(l_objMemberMedicalVo);
                    m_mthShowDiseaseHistoryToList(m_ListDiseaseHistory, m_objView.m_lvMemberMR, m_objView.tabControl2.TabPages["tabPage6"]);
                    m_objView.m_txtDiseaseName.Tag = l_objMemberMedicalVo;
                    MessageBox.Show("保存成功！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return l_blnRe;
                }
                else
                {
                    MessageBox.Show("保存失败！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {//更新

                clsMemberMedical_VO l_objOLDRecord = m_objView.m_txtDiseaseName.Tag as clsMemberMedical_VO;
                // The old key is copied before the compare, so m_mthEquals judges only the edited
                // fields.
                l_objMemberMedicalVo.m_lngSeqId_int = l_objOLDRecord.m_lngSeqId_int;
                if (l_objOLDRecord.m_mthEquals(l_objMemberMedicalVo)) return l_blnRe;

                if (m_objDomain.m_lngUpdateMemberDisease(l_objMemberMedicalVo) > 0)
                {
                    int l_intIndex = m_intFindListIndex(m_ListDiseaseHistory, l_objMemberMedicalVo.m_lngSeqId_int);
                    // The updated record replaces the old one in the list at the same index. If
                    // the old record is not in the list, the list is left as it was.
                    if (l_intIndex >= 0) m_ListDiseaseHistory[l_intIndex] = l_objMemberMedicalVo;

                    m_objView.m_txtDiseaseName.Tag = l_objMemberMedicalVo;

                    m_mthShowDiseaseHistoryToList(m_ListDiseaseHistory, m_objView.m_lvMemberMR, m_objView.tabControl2.TabPages["tabPage6"]);
                    MessageBox.Show("更新成功！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return l_blnRe;
                }
                else
                {
                    MessageBox.Show("更新失败！", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            l_blnRe = false;
            return l_blnRe;
        }
        /// <summary>
        /// 得到界面疾病信息
        /// </summary>
        /// <param name="p_objMemberMedicalVo">疾病对象</param>
        internal void m_mthGetDiseaseFromView(ref clsMemberMedical_VO p_objMemberMedicalVo)
        {
            // Needs a current inhabitant. New disease records always start with status 1.
            p_objMemberMedicalVo.m_strInhabitantCode_chr = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            p_objMemberMedicalVo.m_strInhabitantName = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            p_objMemberMedicalVo.m_intStatus_int = 1;
            p_objMemberMedicalVo.m_strDiseaseName_vchr = m_objView.m_txtDiseaseName.Text.Trim();
            p_objMemberMedicalVo.m_strDiseaseICD_vchr = m_objView.m_txtDiseaseCode.Text.Trim();
            // "    年  月" is the empty mask text of the date boxes and is stored as an empty
            // string.
            p_objMemberMedicalVo.m_strHappenDate_dat = m_objView.m_dtpHappenDate.Text == "    年  月" ? "" : m_objView.m_dtpHappenDate.Text;
            p_objMemberMedicalVo.m_strHealDate_dat = m_objView.m_dtpHealDat.Text == "    年  月" ? "" : m_objView.m_dtpHealDat.Text;
            p_objMemberMedicalVo.m_strHealEffect_vchr = m_objView.m_txtHeelEffect.Text.Trim();
            p_objMemberMedicalVo.m_strRemark_vchr = m_objView.m_txtRemark.Text.Trim();
            p_objMemberMedicalVo.m_strDIAGNOSEHJALRIRIA_VCHR = m_objView.m_cboHjalriria.Text.Trim();
        }

        /// <summary>
        /// 当疾病史保存是进行数据效验
        /// 
        /// </summary>
        /// <returns>验证出错则返回FALSE</returns>
        internal bool m_blnCheckedNull()
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The disease name is required. It must be entered before the date checks are reached.
            if (string.IsNullOrEmpty(m_objView.m_txtDiseaseName.Text))
            {
                MessageBox.Show("请输入疾病名称", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objView.m_txtDiseaseName.Focus();
                return false;
            }
            // A disease name of "无" (none) needs no onset date. Any other name rejects the empty
            // mask and "0001年01月".
            if (!m_objView.m_txtDiseaseName.Text.Trim().Equals("无"))
            {
                if (m_objView.m_dtpHappenDate.Text == "0001年01月" || m_objView.m_dtpHappenDate.Text == "    年  月")
                {
                    MessageBox.Show("请选择正确的患病日期", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_objView.m_dtpHappenDate.Focus();
                    return false;
                }
            }
            // A healing effect of "治愈" (cured) requires a real healing date.
            if (m_objView.m_txtHeelEffect.Text == "治愈" && (m_objView.m_dtpHealDat.Text == "0001年01月" || m_objView.m_dtpHealDat.Text == "    年  月"))
            {
                MessageBox.Show("请选择正确的治愈日期", "疾病史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_objView.m_dtpHealDat.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 从list里直接选择疾病，把数据放在界面中
        /// </summary>
        /// <param name="p_objRecord">数据</param>
        internal void m_mthSetDieases(clsMemberMedical_VO p_objRecord)
        {
            // Putting the record in the Tag first makes the next m_blnSaveDisease an update of
            // this record.
            m_objView.m_txtDiseaseName.Tag = p_objRecord;
            //相邻的 控件  赋值
            m_objView.m_txtDiseaseName.Text = p_objRecord.m_strDiseaseName_vchr;
            m_objView.m_txtDiseaseCode.Text = p_objRecord.m_strDiseaseICD_vchr;
            m_objView.m_dtpHappenDate.Text = p_objRecord.m_strHappenDate_dat;
            m_objView.m_dtpHealDat.Text = p_objRecord.m_strHealDate_dat;
            m_objView.m_txtHeelEffect.Text = p_objRecord.m_strHealEffect_vchr;
            m_objView.m_cboHjalriria.Text = p_objRecord.m_strDIAGNOSEHJALRIRIA_VCHR;
            m_objView.m_txtRemark.Text = p_objRecord.m_strRemark_vchr;
        }

        #region 过敏史保存相关处理

        /// <summary>
        /// 过敏史界面文本框清空
        /// </summary>
        internal void m_mthClearAllergic()
        {
            // Clearing the Tag makes the next allergy save an insert.
            m_objView.m_txtAllergicName.Tag = null;
            m_objView.m_txtAllergicName.Text = "";
            m_objView.m_dtpAllergicTime.Text = "";
            m_objView.m_txtRemarkAllergic.Text = "";
            m_objView.m_txtAllergicName.Focus();
        }

        /// <summary>
        /// 保存录入的过敏史
        /// </summary>
        internal bool m_blnSaveAllergic()
        {
            // A record in the allergy name box's Tag means update. Its key, status and inhabitant
            // code are copied over so the comparison and the update target the same row, and an
            // unchanged record returns true without writing. Without a record, a new one with
            // status 1 is inserted for the current inhabitant and appended to the list.
            clsAllergicRecord_VO l_objRecord = new clsAllergicRecord_VO();

            m_mthGetVoFromAllergicView(ref l_objRecord);

            clsAllergicRecord_VO l_objOldRecord = m_objView.m_txtAllergicName.Tag as clsAllergicRecord_VO;

            if (l_objOldRecord != null)
            {
                l_objRecord.m_lngSeqId_int = l_objOldRecord.m_lngSeqId_int;
                l_objRecord.m_intSTATUS_INT = l_objOldRecord.m_intSTATUS_INT;
                l_objRecord.m_strINHABITANTCODE_CHR = l_objOldRecord.m_strINHABITANTCODE_CHR;

                if (l_objOldRecord.m_mthEquals(l_objRecord))
                {
                    return true;
                }
                else if (m_objDomain.m_lngModifyAllergic(l_objRecord) > 0)
                {
                    //用新的记录 覆盖 老记录
                    int l_intIndex = m_intFindAllergicListIndex(m_ListAllergicRecird, l_objRecord.m_lngSeqId_int);
                    if (l_intIndex >= 0) m_ListAllergicRecird[l_intIndex] = l_objRecord;
                    m_mthShowAllergicToList(m_ListAllergicRecird, m_objView.m_listAllergic, m_objView.tabControl2.TabPages["tabPage6"]);
                    MessageBox.Show("更新成功！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("更新失败！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                l_objRecord.m_intSTATUS_INT = 1;

                l_objRecord.m_strINHABITANTCODE_CHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                int l_intSeqId;
                // The domain returns the new key as an int. It is stored on the record so later
                // finds and deletes can match by sequence id.
                if (m_objDomain.m_lngAddAllergic(l_objRecord, out l_intSeqId) > 0)
                {
                    l_objRecord.m_lngSeqId_int = l_intSeqId; //通过主键ID，比较效率

                    if (m_ListAllergicRecird == null) m_ListAllergicRecird = new List<clsAllergicRecord_VO>();
                    m_ListAllergicRecird.Add(l_objRecord);
                    m_mthShowAllergicToList(m_ListAllergicRecird, m_objView.m_listAllergic, m_objView.tabControl2.TabPages["tabPage6"]);

                    MessageBox.Show("保存成功！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return true;
                }
                else
                {
                    MessageBox.Show("保存失败！", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
        }

        /// <summary>
        /// 从界面过敏药物构建构建出VO
        /// </summary>
        /// <param name="p_objRecord">构建过后用这个参考保存</param>
        internal void m_mthGetVoFromAllergicView(ref clsAllergicRecord_VO p_objRecord)
        {
            p_objRecord.m_strALLERGICREMEDY_VCHR = m_objView.m_txtAllergicName.Text.Trim();
            // The empty mask text "    年  月  日" leaves the allergy date as the VO constructed it.
            if (m_objView.m_dtpAllergicTime.Text != "    年  月  日")
            {
                p_objRecord.m_strALLERGICDATE_DAT = m_objView.m_dtpAllergicTime.Text.Trim();
            }
            p_objRecord.m_strREMARK_VCHR = m_objView.m_txtRemarkAllergic.Text.Trim();
        }
        /// <summary>
        /// 设置过敏VIEW的值
        /// </summary>
        /// <param name="p_objRecord">需要设置的过敏VO对象</param>
        internal void m_mthSetAllergicView(clsAllergicRecord_VO p_objRecord)
        {
            // The Tag keeps the chosen record, which m_blnSaveAllergic reads to turn the next save
            // into an update.
            m_objView.m_txtAllergicName.Tag = p_objRecord;
            //相邻的 控件  赋值
            m_objView.m_txtAllergicName.Text = p_objRecord.m_strALLERGICREMEDY_VCHR;
            m_objView.m_dtpAllergicTime.Text = p_objRecord.m_strALLERGICDATE_DAT;
            m_objView.m_txtRemarkAllergic.Text = p_objRecord.m_strREMARK_VCHR;
        }


        /// <summary>
        /// 当年记录过敏史进行效验为不为null
        /// </summary>
        /// <returns> truenull falseok</returns>
        internal bool m_blnCheckedAllergicNotNull()
        {
            // The result is reversed: true means a required item is missing and the save must
            // stop.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (string.IsNullOrEmpty(m_objView.m_txtAllergicName.Text))
            {
                MessageBox.Show("请输入过敏药物", "过敏史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_objView.m_txtAllergicName.Focus();
                return true;
            }
            return false;
        }

        #endregion




        #region "家族史"

        internal void m_mthClearFamilyHistory()
        {
            // Clearing the Tag together with the text makes the next family-history save an
            // insert.
            m_objView.m_txtListReHouse.Text = "";
            m_objView.m_txtListDiseaseName.Text = "";
            m_objView.m_txtListDiseaseName.Tag = null;
            m_objView.m_txtListDiseaseName.Focus();
        }

        internal void m_mthSaveFamilyHistory()
        {
            // True from the check means data is missing, so nothing is saved.
            if (m_blnCheckedFamilyHistoryNull())
            { return; }


            clsFamilyMedical_VO l_objRecord = new clsFamilyMedical_VO();
            m_mthGetFamilyFromView(ref l_objRecord);

            string l_Relation = l_objRecord.m_strRELATION_VCHR;
            string l_DisaseName = l_objRecord.m_strDISEASENAME_VCHR;
            // Before any write, the database is asked whether this inhabitant already has the same
            // relation and disease pair. This applies to inserts and to edits of an existing
            // record.
            if (m_blnFamilyMedicalIsExisted(l_objRecord))
            {
                MessageBox.Show("与居民关系为[" + l_Relation + "]的疾病[" + l_DisaseName + "]已存在！", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            clsFamilyMedical_VO l_objOldRecord = m_objView.m_txtListDiseaseName.Tag as clsFamilyMedical_VO;

            // An existing Tag turns the save into an update keyed by the old sequence id. A record
            // that equals the old one returns quietly.
            if (l_objOldRecord != null)
            {
                l_objRecord.m_lngSEQID_INT = l_objOldRecord.m_lngSEQID_INT;

                if (l_objOldRecord.m_mthEquals(l_objRecord))
                { return; }


                if (m_objDomain.m_lngUpdateFamilyDisease(l_objRecord) > 0)
                {
                    //用新的记录 覆盖 老记录
                    int l_intIndex = m_intFindFamilyHistoryIndex(m_ListFamilyHistory, l_objRecord.m_lngSEQID_INT);
                    if (l_intIndex >= 0) m_ListFamilyHistory[l_intIndex] = l_objRecord;

                    m_objView.m_txtListDiseaseName.Tag = l_objRecord;

                    m_mthShowFamilydHistoryToList(m_ListFamilyHistory, m_objView.m_lsvFamilyHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                    MessageBox.Show("更新成功！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_mthClearFamilyHistory();
                    return;
                }
                else
                {
                    MessageBox.Show("更新失败！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                // After a successful insert the Tag is set to the new record, but
                // m_mthClearFamilyHistory then clears it, so the next save starts a new record.
                if (m_objDomain.m_lngSaveFamilyDisease(l_objRecord, out l_objRecord.m_lngSEQID_INT) > 0)
                {
                    if (m_ListFamilyHistory == null) m_ListFamilyHistory = new List<clsFamilyMedical_VO>();
                    m_ListFamilyHistory.Add(l_objRecord);
                    m_mthShowFamilydHistoryToList(m_ListFamilyHistory, m_objView.m_lsvFamilyHistory, m_objView.tabControl2.TabPages["tabPage6"]);
                    m_objView.m_txtListDiseaseName.Tag = l_objRecord;
                    MessageBox.Show("保存成功！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_mthClearFamilyHistory();
                    return;
                }
                else
                {
                    MessageBox.Show("保存失败！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Needs a current inhabitant, a disease name and a relation, each checked in that order.
        /// True means something is missing.
        /// </summary>
        internal bool m_blnCheckedFamilyHistoryNull()
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            if (string.IsNullOrEmpty(m_objView.m_txtListDiseaseName.Text))
            {
                MessageBox.Show("请选择疾病名称！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            if (string.IsNullOrEmpty(m_objView.m_txtListReHouse.Text))
            {
                MessageBox.Show("请选择居民关系！", "家族史", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }


        internal void m_mthGetFamilyFromView(ref clsFamilyMedical_VO p_objRecord)
        {
            // New family-history records always get status 1 and belong to the current inhabitant.
            p_objRecord.m_strINHABITANTCODE_CHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            p_objRecord.m_intSTATUS_INT = 1;

            p_objRecord.m_strRELATION_VCHR = m_objView.m_txtListReHouse.Text.Trim();
            p_objRecord.m_strDISEASENAME_VCHR = m_objView.m_txtListDiseaseName.Text.Trim();
        }


        internal void m_mthFamilyHistorySetView(clsFamilyMedical_VO p_objRecord)
        {
            // Loads the record into the inputs and keeps it in the Tag, so the next save updates
            // it.
            m_objView.m_txtListReHouse.Text = p_objRecord.m_strRELATION_VCHR;
            m_objView.m_txtListDiseaseName.Text = p_objRecord.m_strDISEASENAME_VCHR;
            m_objView.m_txtListDiseaseName.Tag = p_objRecord;
        }

        internal bool m_blnFamilyMedicalIsExisted(clsFamilyMedical_VO p_objVO)
        {
            bool l_blnIsExisted = false;
            if (p_objVO == null) return l_blnIsExisted;
            clsFamilyMedical_VO[] p_objList = null;
            // The lookup uses a separate clsDcl_MedicalRecord and the code typed in the view's
            // inhabitant code box, not the controller's current inhabitant.
            int l_intRecord = 0; clsDcl_MedicalRecord p_objRecord = new clsDcl_MedicalRecord();
            p_objRecord.m_lngGetAllFamilyDisease(m_objView.m_txtInhabitantCode.Text.ToString().Trim(), out p_objList);
            if (p_objList != null) l_intRecord = p_objList.Length;
            if (l_intRecord > 0)
            {
                for (int i = 0; i < l_intRecord; i++)
                {
                    // A match needs both relation and disease name to be exactly equal as strings.
                    if (p_objList[i].m_strRELATION_VCHR == p_objVO.m_strRELATION_VCHR && p_objList[i].m_strDISEASENAME_VCHR == p_objVO.m_strDISEASENAME_VCHR)
                    {
                        l_blnIsExisted = true;
                    }
                }
            }

            return l_blnIsExisted;
        }

        #endregion

        #region 读身份证

        internal void m_GetIDInfo()
        {
            // The reader returns the card as a list of strings. Only a list of exactly nine
            // entries is handled; any other count does nothing.
            infIDCardReader l_IDCardReader = clsIDCardReaderFactory.CreateReader();

            List<string> l_lstResult = l_IDCardReader.ReadIDCard();

            if (l_lstResult.Count == 9)
            {
                // Entry 4 is the ID number. It is passed as a query parameter for the idcard_chr
                // condition.
                string l_strIDCard = l_lstResult[4];
                string l_strWhr = " p.idcard_chr = ?";

                clsInhabitantRecord_VO[] l_objInhData;


                // A failed query shows an error. A null result offers to start a new record.
                // Otherwise the first matching inhabitant is loaded.
                if (m_objDomain.m_lngGetInhabitantRecordArr(l_strWhr, l_strIDCard, out l_objInhData) <= 0)
                {
                    MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (l_objInhData == null)
                {
                    if (MessageBox.Show("无此身份证号码档案记录，是否需要新建档案?", "居民健康档案", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //新建档案
                        m_objView.m_intAddFamilyORMember = 2;
                        // Starting a new record from the card sets member mode 2, as
                        // m_mthStartAddMember does, but keeps the current family and community as
                        // they are.
                        m_objView.m_objCurrentInhabitant = null;
                        m_mthClerarReSource();//清空病史等集合里的引用。
                        m_objView.m_mthClear();


                        // The card entries fill the form in order: 0 name, 1 sex, 2 nation, 3
                        // birth date, 4 ID number, 5 native address, 6 issuing organ, 7 valid-from
                        // date and 8 valid-to date.
                        m_objView.m_txtName.Text = l_lstResult[0];//姓名

                        m_objView.m_txtListSex.Text = l_lstResult[1];//性别
                        m_objView.m_txtListNation.Text = l_lstResult[2];//民族

                        string l_strBirthday = l_lstResult[3];//出生日期
                        // Card dates arrive as eight digits. For example, "19800102" is split into
                        // "1980-01-02", parsed and shown as "1980年01月02日". The same conversion is
                        // used for both validity dates.
                        string l_datBirthday = string.Format("{0}-{1}-{2}", l_strBirthday.Substring(0, 4), l_strBirthday.Substring(4, 2), l_strBirthday.Substring(6, 2));
                        m_objView.m_dtpBirthDat.Text = Convert.ToDateTime(l_datBirthday).ToString("yyyy年MM月dd日");//出生日期

                        m_objView.m_txtIDCard.Text = l_lstResult[4];//身份证号

                        m_objView.m_txtNativateAdd.Text = l_lstResult[5];//籍贯地址

                        m_objView.m_txtIssueOrgan.Text = l_lstResult[6];//签发机关

                        //证件有效起始日期
                        string l_strActiveDate = string.Format("{0}-{1}-{2}", l_lstResult[7].Substring(0, 4), l_lstResult[7].Substring(4, 2), l_lstResult[7].Substring(6, 2));
                        m_objView.m_dtpActiveDate.Text = Convert.ToDateTime(l_strActiveDate).ToString("yyyy年MM月dd日");

                        //证件有效截止日期
                        string l_strLostDate = string.Format("{0}-{1}-{2}", l_lstResult[8].Substring(0, 4), l_lstResult[8].Substring(4, 2), l_lstResult[8].Substring(6, 2));
                        m_objView.m_dtpLostDate.Text = Convert.ToDateTime(l_strLostDate).ToString("yyyy年MM月dd日");


                        //填表人
                        m_objView.m_txtListCreateDoc.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        // Creator, entry person and unit default to the logged-in employee and
                        // hjalriria.
                        m_objView.m_txtListCreateDoc.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;

                        //填表日期
                        m_objView.m_dtpCreateDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");//readonly 只可见

                        //填表单位
                        m_objView.m_txtCreateUnit.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

                        //自动录入人
                        m_objView.m_txtEntryPerson.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                        // The creation date field is set to today, and the creating unit is the
                        // global hjalriria name.
                        m_objView.m_txtEntryPerson.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    }
                }
                else
                {
                    // For an existing card holder the screen is cleared, and the full record with
                    // its histories is loaded.
                    m_objView.m_mthClear();

                    //打开人员详细信息
                    m_mthGetMemberBseInfo(l_objInhData[0].m_strINHABITANTCODE_CHR, true);
                }
            }

        }
        #endregion

        #region 浏览病人信息

        public void m_mthGetPatientInfo()
        {
            // Collects the login employee's id, name and department, then calls patientexist with
            // the hjalriria, department and doctor codes and the inhabitant's card. Depending on
            // its result, it either shows a message or opens the external browser with the same
            // values. The current inhabitant must be set.
            long p_intRes = 0;
            string p_intcardtype = string.Empty;
            string p_hjalririacode = string.Empty;
            string p_departmentcode = string.Empty;
            string doctorcode = string.Empty;
            string rolecode = string.Empty;
            string rolepassword = string.Empty;
            string doctorname = string.Empty;

            doctorcode = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            doctorname = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            p_departmentcode = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID;
            // The standard hjalriria code comes from the standardcode key of the hjalririainfo
            // section in Hjalririainfo.ini next to the executable. A missing key gives an empty
            // code.
            jalmeDor.Pub.Utility.clsIniFile l_iniFile = new Pub.Utility.clsIniFile(Application.StartupPath + "\\" + "Hjalririainfo.ini");
            p_hjalririacode = l_iniFile.ReadString("hjalririainfo", "standardcode", "");
            // The card type is looked up from the patient card id. A successful lookup that finds
            // no type falls back to "7".
            p_intRes = m_objDomain.m_lngGetCardTypeByID(m_objCurrentInhabitant.m_strPATIENTCARDID_CHR, out p_intcardtype);
            if (p_intRes > 0 && string.IsNullOrEmpty(p_intcardtype))
            {
                p_intcardtype = "7";
            }
            // Only for these three hjalriria codes is the department code looked up by employee id
            // and the employee number used as the user part of doctorcode. For every other code
            // that part stays empty.
            if (p_hjalririacode == "455369082" || p_hjalririacode == "G34094304" || p_hjalririacode == "455364169")
            {
                // In that branch, the department code from the domain replaces the login
                // department before the prefix is added.
                p_intRes = m_objDomain.m_lngGetDeptCodeByID(clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID.Trim(), out p_departmentcode);
                rolepassword = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            }
            // Both codes are prefixed with the hjalriria code and a dot. With hjalriria code H,
            // employee number 12 and department D, doctorcode is "H.12" and the department code is
            // "H.D". Without the branch above, doctorcode is "H.".
            doctorcode = p_hjalririacode + "." + rolepassword;
            p_departmentcode = p_hjalririacode + "." + p_departmentcode;
            // The role code is the hjalriria code plus "_001", for example "H_001".
            rolecode = p_hjalririacode + "_001";
            // rolepassword has already been used as the user part of doctorcode. It is now set to
            // the fixed value passed to both native calls.
            rolepassword = "ROLE_PASSWORD_PLACEHOLDER";
            
            // The work type "01" and sequence "1" are fixed. The return code selects the message
            // below.
            p_intRes = patientexist(p_hjalririacode, p_departmentcode, doctorcode, doctorname, rolecode, rolepassword, p_intcardtype, m_objCurrentInhabitant.m_strPATIENTCARDID_CHR, "01", "1");

            clsLogText l_clsLog = new clsLogText();
            // The request parameters are written to the log before the result is known, and the
            // result message is logged after the switch.
            l_clsLog.LogError("机构编码:" + p_hjalririacode + " 科室编码:" + p_departmentcode + "用户名:" + doctorname + "卡类型:" + p_intcardtype + "卡号:" + m_objCurrentInhabitant.m_strPATIENTCARDID_CHR);
            string l_strMessage = string.Empty;
            switch (p_intRes)
            {
                // Codes 1 to 9 map to texts: 1 unknown login or wrong password, 2 no access
                // rights, 3 no patient, 4 no data, 5 only this hospital's data, 6 only outside
                // data, 7 both, 8 wrong check code, 9 network failure or timeout.
                case 1:
                    l_strMessage = "健康档案调阅提示操作结果:无此登录名或密码错误!";
                    break;
                case 2:
                    l_strMessage = "健康档案调阅提示操作结果:没有调阅权限!";
                    break;
                case 3:
                    l_strMessage = "健康档案调阅提示操作结果:没有患者信息!";
                    break;
                case 4:
                    l_strMessage = "健康档案调阅提示操作结果:没有数据!";
                    break;
                case 5:
                    l_strMessage = "健康档案调阅提示操作结果:只有本院数据!";
                    break;
                case 6:
                    l_strMessage = "健康档案调阅提示操作结果:只有外院数据!";
                    break;
                case 7:
                    l_strMessage = "健康档案调阅提示操作结果:都有数据!";
                    break;
                case 8:
                    l_strMessage = "健康档案调阅提示操作结果:验证码错误!";
                    break;
                case 9:
                    l_strMessage = "健康档案调阅提示操作结果:网络连接失败或超时!";
                    break;
                default:
                    break;
            }

            Boolean b = l_clsLog.LogError(l_strMessage);
            // Codes 1, 2, 8 and 9 are shown to the user and stop here. Codes 3 to 7 open the
            // browser. Any other code only logs an empty message.
            if (p_intRes == 1 || p_intRes == 2 || p_intRes == 8 || p_intRes == 9)
            {
                MessageBox.Show(l_strMessage);
                return;
            }
            if (p_intRes == 3 || p_intRes == 4 || p_intRes == 5 || p_intRes == 6 || p_intRes == 7)
            {
                rhin_ehr_browser(p_hjalririacode, p_departmentcode, doctorcode, doctorname, rolecode, rolepassword, p_intcardtype, m_objCurrentInhabitant.m_strPATIENTCARDID_CHR, "01", "1");

            }
        }
        /// <summary>
        /// Native call that returns the result code, imported with the stdcall convention and ANSI
        /// string marshalling. Both native functions take the same ten arguments in the same order.
        /// </summary>
        [DllImport("GetPrivateInfo.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int patientexist(string hjalririacode,
	                        string	departmentcode ,
	                        string	doctorcode,
	                        string doctorname ,
	                        string rolecode,
	                        string rolepassword,
	                        string cardtype ,
	                        string cardnumber,
	                        string	worktype ,
	                        string	seqid );

        /// <summary>
        /// Opens the external health record browser. It returns nothing, so this code cannot tell
        /// whether it succeeded.
        /// </summary>
        [DllImport("rhin_ehr_browser.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void rhin_ehr_browser(string hjalririacode,
	                        string	departmentcode ,
	                        string	doctorcode,
	                        string doctorname ,
	                        string rolecode,
	                        string rolepassword,
	                        string cardtype ,
	                        string cardnumber,
	                        string	worktype ,
	                        string	seqid );
        #endregion

        #region 更新城镇小区

        /// <summary>
        /// 根据居民编号更新城镇小区
        /// </summary>
        /// <returns></returns>
        internal long m_lngUpdateCommunitycodeByInhabitantcode()
        {
            long p_lngResult = -1;
            string p_strInhabitantcode = m_objView.m_txtInhabitantCode.Text.ToString().Trim();
            if (p_strInhabitantcode == null || p_strInhabitantcode == "")
                return -1;
            return p_lngResult;
        }

        #endregion

        internal void UpdateInhabitantCode()
        {

        }
    }
}
