using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 重性精神疾病患者管理控制器: 状态、加载居民及其各表记录、清空
    /// </summary>
    public partial class clsCtl_MentalIllnessInfoComplement_lj : clsController_Base
    {
        internal clsDcl_MentalIllnessInfoComplement_lj m_objDomain;
        /// <summary>
        /// 当前居民
        /// </summary>
        internal clsInhabitantBaseInfo_VO m_objInhabitantBase;
        /// <summary>
        /// 病情随访和治疗资料记录(新记录在前)
        /// </summary>
        internal List<clsMentalIllVisitRecordLJ_VO> m_listVisitRecordVO;
        internal clsMentalIllVisitRecordLJ_VO[] m_objVisitRecordArr;
        /// <summary>
        /// 特别情况和应急处置记录
        /// </summary>
        internal List<clsMentalIllEmergencyTreatmentRecordLJ_VO> m_listEmergencyTreatmentRecordVO;
        internal clsMentalIllEmergencyTreatmentRecordLJ_VO[] m_objEmergencyTreatmentRecordArr;
        /// <summary>
        /// 随访社会功能状况记录
        /// </summary>
        internal List<clsMentalIllVisSocFunLJ_VO> m_listVisSocFunVO;
        internal clsMentalIllVisSocFunLJ_VO[] m_objVisSocFunArr;
        /// <summary>
        /// 所选应急处置记录的用药
        /// </summary>
        internal List<clsMentalIllEmeTreRecordLJ_Drug_VO> m_listEmeTreRecordDrug;
        /// <summary>
        /// 当前居民是否已有记录
        /// </summary>
        internal bool m_blnIsExist = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_MentalIllnessInfoComplement_lj(ctlMentalIllnessInfoComplement_lj p_objView)
        {
            m_objView = p_objView;
            m_objDomain = new clsDcl_MentalIllnessInfoComplement_lj();
        }

        #region 加载
        /// <summary>
        /// 机构医生列表
        /// </summary>
        internal void m_mthGetEmployee()
        {
            DataTable dtbEmployee;
            if (m_objDomain.m_lngGetEmployee(out dtbEmployee) > 0)
            {
                m_objView.m_dtbEmployee = dtbEmployee;
            }
        }

        /// <summary>
        /// 按居民编号取居民并显示其记录
        /// </summary>
        internal void m_mthGetInhabitantInfo(string p_strInhabitantID)
        {
            clsInhabitantRecord_VO objRecord;
            if (m_objDomain.m_lngGetInhabitantInfo(p_strInhabitantID, out objRecord) <= 0 || objRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "重性精神疾病患者管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            clsInhabitantBaseInfo_VO objBase = new clsInhabitantBaseInfo_VO();
            objBase.m_strInhabitantID = objRecord.m_strINHABITANTCODE_CHR;
            objBase.m_strInhabitantName = objRecord.m_strINHABITANTNAME_VCHR;
            objBase.m_strFamilyCode = objRecord.m_strFAMILYCODE_CHR;
            objBase.m_strSex = objRecord.m_strSEX_VCHR;
            objBase.m_strBirthday = objRecord.m_dtmBIRTHDATE_DAT != DateTime.MinValue ? objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日") : "";
            objBase.m_strWorkPlace = objRecord.m_strWORKPLACE_VCHR;
            objBase.m_strCareer = objRecord.m_strCAREER_VCHR;
            objBase.m_strCulture = objRecord.m_strCULTURE_VCHR;
            objBase.m_strMarriage = objRecord.m_strMARRIAGE_VCHR;
            objBase.m_strPhoneNum = objRecord.m_strPHONENUMBER_VCHR;
            objBase.m_strFamilyAddress = objRecord.m_strREGIONALISM_VCHR;
            objBase.m_strIDcard_vchr = objRecord.m_strIDCARD_VCHR;
            objBase.m_strNation = objRecord.m_strNATION_VCHR;
            objBase.m_strPatientCardID = objRecord.m_strPATIENTCARDID_CHR;
            m_objView.M_objInhabitantBase = objBase;
        }

        /// <summary>
        /// 显示当前居民的基本信息, 并加载其四张表的记录
        /// </summary>
        internal void m_mthShowInhabitant()
        {
            m_mthClearAddInfo();
            m_mthClearVisitRecord(1);
            m_mthClearEmergencyTreatmentRecord(1);
            m_mthClearVisSocFun(1);
            m_listVisitRecordVO = null;
            m_objVisitRecordArr = null;
            m_listEmergencyTreatmentRecordVO = null;
            m_objEmergencyTreatmentRecordArr = null;
            m_listVisSocFunVO = null;
            m_objVisSocFunArr = null;
            m_listEmeTreRecordDrug = null;
            m_blnIsExist = false;

            clsInhabitantBaseInfo_VO objBase = m_objInhabitantBase;
            if (objBase == null)
            {
                m_objView.txtNumber.Text = "";
                m_objView.txtName.Text = "";
                m_objView.txtCardId.Text = "";
                m_objView.txtIdCard.Text = "";
                m_objView.txtSex.Text = "";
                m_objView.txtProfession.Text = "";
                m_objView.txtCulture.Text = "";
                m_objView.txtPhone.Text = "";
                m_objView.txtWorkUnit.Text = "";
                m_objView.txtHA.Text = "";
                m_mthBindingSource(new List<clsMentalIllVisitRecordLJ_VO>(), m_objView.cboVisitRecordHistory);
                m_mthBindingSource(new List<clsMentalIllEmergencyTreatmentRecordLJ_VO>(), m_objView.cboHisEmeTreRecord);
                m_mthBindingSource(new List<clsMentalIllVisSocFunLJ_VO>(), m_objView.cboVisSocFunHis);
                return;
            }
            m_objView.txtNumber.Text = objBase.m_strInhabitantID;
            m_objView.txtName.Text = objBase.m_strInhabitantName;
            m_objView.txtCardId.Text = objBase.m_strPatientCardID;
            m_objView.txtIdCard.Text = objBase.m_strIDcard_vchr;
            m_objView.txtSex.Text = objBase.m_strSex;
            m_objView.txtProfession.Text = objBase.m_strCareer;
            m_objView.txtCulture.Text = objBase.m_strCulture;
            m_objView.txtPhone.Text = string.IsNullOrEmpty(objBase.m_strPhoneNum) ? objBase.m_strMobilePhone : objBase.m_strPhoneNum;
            m_objView.txtWorkUnit.Text = objBase.m_strWorkPlace;
            m_objView.txtHA.Text = objBase.m_strFamilyAddress;

            //个人信息补充表
            DataTable dtbInfo = new DataTable();
            if (m_objDomain.m_lngGetMentalIllnessInfoComplement_lj(objBase.m_strInhabitantID, ref dtbInfo) > 0
                && dtbInfo != null && dtbInfo.Rows.Count > 0)
            {
                m_blnIsExist = true;
                m_objMentalIllnessInfoLJ_VO = m_objGetInfoVO(dtbInfo.Rows[0]);
                m_mthDisplayPerAddInfo(m_objMentalIllnessInfoLJ_VO);
                if (dtbInfo.Columns.Contains("lastname_vchr") && dtbInfo.Rows[0]["lastname_vchr"] != DBNull.Value)
                {
                    m_objView.txtList_Creator.Value = m_objMentalIllnessInfoLJ_VO.m_strcreater_vchr;
                    m_objView.txtList_Creator.Text = dtbInfo.Rows[0]["lastname_vchr"].ToString();
                }
            }
            else
            {
                m_objMentalIllnessInfoLJ_VO = null;
            }

            //病情随访和治疗资料
            if (m_objDomain.m_lngGetMentalIllnessVisitRecord_lj(objBase.m_strInhabitantID, ref m_objVisitRecordArr) > 0 && m_objVisitRecordArr != null && m_objVisitRecordArr.Length > 0)
            {
                m_listVisitRecordVO = new List<clsMentalIllVisitRecordLJ_VO>(m_objVisitRecordArr);
            }
            else
            {
                m_objVisitRecordArr = null;
                m_listVisitRecordVO = new List<clsMentalIllVisitRecordLJ_VO>();
            }
            m_mthBindingSource(m_listVisitRecordVO, m_objView.cboVisitRecordHistory);

            //特别情况和应急处置
            if (m_objDomain.m_lngGetMentalIllnessEmergencyTreatmentRecord(objBase.m_strInhabitantID, ref m_objEmergencyTreatmentRecordArr) > 0 && m_objEmergencyTreatmentRecordArr != null && m_objEmergencyTreatmentRecordArr.Length > 0)
            {
                m_listEmergencyTreatmentRecordVO = new List<clsMentalIllEmergencyTreatmentRecordLJ_VO>(m_objEmergencyTreatmentRecordArr);
            }
            else
            {
                m_objEmergencyTreatmentRecordArr = null;
                m_listEmergencyTreatmentRecordVO = new List<clsMentalIllEmergencyTreatmentRecordLJ_VO>();
            }
            m_mthBindingSource(m_listEmergencyTreatmentRecordVO, m_objView.cboHisEmeTreRecord);

            //随访社会功能状况
            if (m_objDomain.m_lngGetMentalIllnessVisSocFunRecord(objBase.m_strInhabitantID, ref m_objVisSocFunArr) > 0 && m_objVisSocFunArr != null && m_objVisSocFunArr.Length > 0)
            {
                m_listVisSocFunVO = new List<clsMentalIllVisSocFunLJ_VO>(m_objVisSocFunArr);
            }
            else
            {
                m_objVisSocFunArr = null;
                m_listVisSocFunVO = new List<clsMentalIllVisSocFunLJ_VO>();
            }
            m_mthBindingSource(m_listVisSocFunVO, m_objView.cboVisSocFunHis);
        }

        /// <summary>
        /// 个人信息补充表的一行 -> 值对象(列名即 t_cs_mentalillnessinfo_lj 的列名)
        /// </summary>
        private clsMentalIllnessInfoLJ_VO m_objGetInfoVO(DataRow p_dtbRow)
        {
            clsMentalIllnessInfoLJ_VO objVO = new clsMentalIllnessInfoLJ_VO();
            if (p_dtbRow.Table.Columns.Contains("inhabitantcode_chr") && p_dtbRow["inhabitantcode_chr"] != DBNull.Value) objVO.m_strInhabitantCode_chr = Convert.ToString(p_dtbRow["inhabitantcode_chr"]);
            if (p_dtbRow.Table.Columns.Contains("economicposition_int") && p_dtbRow["economicposition_int"] != DBNull.Value) objVO.m_intEconomicPosition_int = Convert.ToInt32(p_dtbRow["economicposition_int"]);
            if (p_dtbRow.Table.Columns.Contains("orderliesname_vchr") && p_dtbRow["orderliesname_vchr"] != DBNull.Value) objVO.m_strOrderliesName_vchr = Convert.ToString(p_dtbRow["orderliesname_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("relation_vchr") && p_dtbRow["relation_vchr"] != DBNull.Value) objVO.m_strRelation_vchr = Convert.ToString(p_dtbRow["relation_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("orderliesphone_vchr") && p_dtbRow["orderliesphone_vchr"] != DBNull.Value) objVO.m_strOrderliesPhone_vchr = Convert.ToString(p_dtbRow["orderliesphone_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("orderliesaddr_vchr") && p_dtbRow["orderliesaddr_vchr"] != DBNull.Value) objVO.m_strOrderliesAddr_vchr = Convert.ToString(p_dtbRow["orderliesaddr_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("orderliespc_vchr") && p_dtbRow["orderliespc_vchr"] != DBNull.Value) objVO.m_strOrderliesPC_vchr = Convert.ToString(p_dtbRow["orderliespc_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("fristdate_dat") && p_dtbRow["fristdate_dat"] != DBNull.Value) objVO.m_dtmFristFBdate_dat = Convert.ToDateTime(p_dtbRow["fristdate_dat"]);
            if (p_dtbRow.Table.Columns.Contains("jwqbxs_int") && p_dtbRow["jwqbxs_int"] != DBNull.Value) objVO.m_intjwqbxs_int = Convert.ToInt32(p_dtbRow["jwqbxs_int"]);
            if (p_dtbRow.Table.Columns.Contains("jwzyzz_vchr") && p_dtbRow["jwzyzz_vchr"] != DBNull.Value) objVO.m_strjwzyzz_vchr = Convert.ToString(p_dtbRow["jwzyzz_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwzyzzcc_vchr") && p_dtbRow["jwzyzzcc_vchr"] != DBNull.Value) objVO.m_strjwzyzzcc_vchr = Convert.ToString(p_dtbRow["jwzyzzcc_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwzyjszzqt_vchr") && p_dtbRow["jwzyjszzqt_vchr"] != DBNull.Value) objVO.m_strjwzyjszzqt_vchr = Convert.ToString(p_dtbRow["jwzyjszzqt_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("lxbc_int") && p_dtbRow["lxbc_int"] != DBNull.Value) objVO.m_intlxbc_int = Convert.ToInt32(p_dtbRow["lxbc_int"]);
            if (p_dtbRow.Table.Columns.Contains("fbdshjtyx_int") && p_dtbRow["fbdshjtyx_int"] != DBNull.Value) objVO.m_intfbdshjtyx_int = Convert.ToInt32(p_dtbRow["fbdshjtyx_int"]);
            if (p_dtbRow.Table.Columns.Contains("qtyx_vchr") && p_dtbRow["qtyx_vchr"] != DBNull.Value) objVO.m_strqtyx_vchr = Convert.ToString(p_dtbRow["qtyx_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("blcs_vchr") && p_dtbRow["blcs_vchr"] != DBNull.Value) objVO.m_strblcs_vchr = Convert.ToString(p_dtbRow["blcs_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("zscs_vchr") && p_dtbRow["zscs_vchr"] != DBNull.Value) objVO.m_strzscs_vchr = Convert.ToString(p_dtbRow["zscs_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("zhcs_vchr") && p_dtbRow["zhcs_vchr"] != DBNull.Value) objVO.m_strzhcs_vchr = Convert.ToString(p_dtbRow["zhcs_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("zshacs_vchr") && p_dtbRow["zshacs_vchr"] != DBNull.Value) objVO.m_strzshacs_vchr = Convert.ToString(p_dtbRow["zshacs_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("zshangcs_vchr") && p_dtbRow["zshangcs_vchr"] != DBNull.Value) objVO.m_strzshangcs_vchr = Convert.ToString(p_dtbRow["zshangcs_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("gjcdxws_int") && p_dtbRow["gjcdxws_int"] != DBNull.Value) objVO.m_intgjcdxws_int = Convert.ToInt32(p_dtbRow["gjcdxws_int"]);
            if (p_dtbRow.Table.Columns.Contains("yfzs_int") && p_dtbRow["yfzs_int"] != DBNull.Value) objVO.m_intyfzs_int = Convert.ToInt32(p_dtbRow["yfzs_int"]);
            if (p_dtbRow.Table.Columns.Contains("yzzszsxws_int") && p_dtbRow["yzzszsxws_int"] != DBNull.Value) objVO.m_intyzzszsxws_int = Convert.ToInt32(p_dtbRow["yzzszsxws_int"]);
            if (p_dtbRow.Table.Columns.Contains("ywjjlys_int") && p_dtbRow["ywjjlys_int"] != DBNull.Value) objVO.m_intywjjlys_int = Convert.ToInt32(p_dtbRow["ywjjlys_int"]);
            if (p_dtbRow.Table.Columns.Contains("cddxgtz_int") && p_dtbRow["cddxgtz_int"] != DBNull.Value) objVO.m_intcddxgtz_int = Convert.ToInt32(p_dtbRow["cddxgtz_int"]);
            if (p_dtbRow.Table.Columns.Contains("fshxcdxrgtz_int") && p_dtbRow["fshxcdxrgtz_int"] != DBNull.Value) objVO.m_intfshxcdxrgtz_int = Convert.ToInt32(p_dtbRow["fshxcdxrgtz_int"]);
            if (p_dtbRow.Table.Columns.Contains("znbljthj_int") && p_dtbRow["znbljthj_int"] != DBNull.Value) objVO.m_intznbljthj_int = Convert.ToInt32(p_dtbRow["znbljthj_int"]);
            if (p_dtbRow.Table.Columns.Contains("jzs_int") && p_dtbRow["jzs_int"] != DBNull.Value) objVO.m_intjzs_int = Convert.ToInt32(p_dtbRow["jzs_int"]);
            if (p_dtbRow.Table.Columns.Contains("jbmc_vchr") && p_dtbRow["jbmc_vchr"] != DBNull.Value) objVO.m_strjbmc_vchr = Convert.ToString(p_dtbRow["jbmc_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("yhzgx_vchr") && p_dtbRow["yhzgx_vchr"] != DBNull.Value) objVO.m_stryhzgx_vchr = Convert.ToString(p_dtbRow["yhzgx_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("ywzlqk_int") && p_dtbRow["ywzlqk_int"] != DBNull.Value) objVO.m_intywzlqk_int = Convert.ToInt32(p_dtbRow["ywzlqk_int"]);
            if (p_dtbRow.Table.Columns.Contains("ygywmc_vchr") && p_dtbRow["ygywmc_vchr"] != DBNull.Value) objVO.m_strygywmc_vchr = Convert.ToString(p_dtbRow["ygywmc_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwzlxg_vchr") && p_dtbRow["jwzlxg_vchr"] != DBNull.Value) objVO.m_strjwzlxg_vchr = Convert.ToString(p_dtbRow["jwzlxg_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("qtjb_int") && p_dtbRow["qtjb_int"] != DBNull.Value) objVO.m_intqtjb_int = Convert.ToInt32(p_dtbRow["qtjb_int"]);
            if (p_dtbRow.Table.Columns.Contains("ch_vchr") && p_dtbRow["ch_vchr"] != DBNull.Value) objVO.m_strch_vchr = Convert.ToString(p_dtbRow["ch_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("xh_vchr") && p_dtbRow["xh_vchr"] != DBNull.Value) objVO.m_strxh_vchr = Convert.ToString(p_dtbRow["xh_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("fdiagnosedate_dat") && p_dtbRow["fdiagnosedate_dat"] != DBNull.Value) objVO.m_dtmfdiagnosedate_dat = Convert.ToDateTime(p_dtbRow["fdiagnosedate_dat"]);
            if (p_dtbRow.Table.Columns.Contains("diagnosedate_dat") && p_dtbRow["diagnosedate_dat"] != DBNull.Value) objVO.m_dtmdiagnosedate_dat = Convert.ToDateTime(p_dtbRow["diagnosedate_dat"]);
            if (p_dtbRow.Table.Columns.Contains("jwdiagnosehjalriria_vchr") && p_dtbRow["jwdiagnosehjalriria_vchr"] != DBNull.Value) objVO.m_strjwdiagnosehjalriria_vchr = Convert.ToString(p_dtbRow["jwdiagnosehjalriria_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwqzyyblh_vchr") && p_dtbRow["jwqzyyblh_vchr"] != DBNull.Value) objVO.m_strjwqzyyblh_vchr = Convert.ToString(p_dtbRow["jwqzyyblh_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwzycs_vchr") && p_dtbRow["jwzycs_vchr"] != DBNull.Value) objVO.m_strjwzycs_vchr = Convert.ToString(p_dtbRow["jwzycs_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("mccyrq_dat") && p_dtbRow["mccyrq_dat"] != DBNull.Value) objVO.m_dtmmccyrq_dat = Convert.ToDateTime(p_dtbRow["mccyrq_dat"]);
            if (p_dtbRow.Table.Columns.Contains("zdfl_vchr") && p_dtbRow["zdfl_vchr"] != DBNull.Value) objVO.m_strzdfl_vchr = Convert.ToString(p_dtbRow["zdfl_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("zdflqt_vchr") && p_dtbRow["zdflqt_vchr"] != DBNull.Value) objVO.m_strzdflqt_vchr = Convert.ToString(p_dtbRow["zdflqt_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwqdzd_vchr") && p_dtbRow["jwqdzd_vchr"] != DBNull.Value) objVO.m_strjwqdzd_vchr = Convert.ToString(p_dtbRow["jwqdzd_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwdiagnosecode_vchr") && p_dtbRow["jwdiagnosecode_vchr"] != DBNull.Value) objVO.m_strjwdiagnosecode_vchr = Convert.ToString(p_dtbRow["jwdiagnosecode_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("syzdbz_int") && p_dtbRow["syzdbz_int"] != DBNull.Value) objVO.m_intsyzdbz_int = Convert.ToInt32(p_dtbRow["syzdbz_int"]);
            if (p_dtbRow.Table.Columns.Contains("jwsfjd_int") && p_dtbRow["jwsfjd_int"] != DBNull.Value) objVO.m_intjwsfjd_int = Convert.ToInt32(p_dtbRow["jwsfjd_int"]);
            if (p_dtbRow.Table.Columns.Contains("jwsfjdjl_vchr") && p_dtbRow["jwsfjdjl_vchr"] != DBNull.Value) objVO.m_strjwsfjdjl_vchr = Convert.ToString(p_dtbRow["jwsfjdjl_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwldnl_int") && p_dtbRow["jwldnl_int"] != DBNull.Value) objVO.m_intjwldnl_int = Convert.ToInt32(p_dtbRow["jwldnl_int"]);
            if (p_dtbRow.Table.Columns.Contains("jwldnljl_vchr") && p_dtbRow["jwldnljl_vchr"] != DBNull.Value) objVO.m_strjwldnljl_vchr = Convert.ToString(p_dtbRow["jwldnljl_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("jwscjd_int") && p_dtbRow["jwscjd_int"] != DBNull.Value) objVO.m_intjwscjd_int = Convert.ToInt32(p_dtbRow["jwscjd_int"]);
            if (p_dtbRow.Table.Columns.Contains("jwscjdjl_vchr") && p_dtbRow["jwscjdjl_vchr"] != DBNull.Value) objVO.m_strjwscjdjl_vchr = Convert.ToString(p_dtbRow["jwscjdjl_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("gsqk_int") && p_dtbRow["gsqk_int"] != DBNull.Value) objVO.m_intgsqk_int = Convert.ToInt32(p_dtbRow["gsqk_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcregisterdate_dat") && p_dtbRow["bcregisterdate_dat"] != DBNull.Value) objVO.m_dtmbcregisterdate_dat = Convert.ToDateTime(p_dtbRow["bcregisterdate_dat"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjbq_int") && p_dtbRow["bcdjbq_int"] != DBNull.Value) objVO.m_intbcdjbq_int = Convert.ToInt32(p_dtbRow["bcdjbq_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjblxw_int") && p_dtbRow["bcdjblxw_int"] != DBNull.Value) objVO.m_intbcdjblxw_int = Convert.ToInt32(p_dtbRow["bcdjblxw_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjdiagnosehjalriria_vchr") && p_dtbRow["bcdjdiagnosehjalriria_vchr"] != DBNull.Value) objVO.m_strbcdjdiagnosehjalriria_vchr = Convert.ToString(p_dtbRow["bcdjdiagnosehjalriria_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjjzyyblh_vchr") && p_dtbRow["bcdjjzyyblh_vchr"] != DBNull.Value) objVO.m_strbcdjjzyyblh_vchr = Convert.ToString(p_dtbRow["bcdjjzyyblh_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjjzdd_int") && p_dtbRow["bcdjjzdd_int"] != DBNull.Value) objVO.m_intbcdjjzdd_int = Convert.ToInt32(p_dtbRow["bcdjjzdd_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjfyqk_int") && p_dtbRow["bcdjfyqk_int"] != DBNull.Value) objVO.m_intbcdjfyqk_int = Convert.ToInt32(p_dtbRow["bcdjfyqk_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjfyfs_int") && p_dtbRow["bcdjfyfs_int"] != DBNull.Value) objVO.m_intbcdjfyfs_int = Convert.ToInt32(p_dtbRow["bcdjfyfs_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjycx_int") && p_dtbRow["bcdjycx_int"] != DBNull.Value) objVO.m_intbcdjycx_int = Convert.ToInt32(p_dtbRow["bcdjycx_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjblfy_int") && p_dtbRow["bcdjblfy_int"] != DBNull.Value) objVO.m_intbcdjblfy_int = Convert.ToInt32(p_dtbRow["bcdjblfy_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjblfyy_vchr") && p_dtbRow["bcdjblfyy_vchr"] != DBNull.Value) objVO.m_strbcdjblfyy_vchr = Convert.ToString(p_dtbRow["bcdjblfyy_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjwzyy_int") && p_dtbRow["bcdjwzyy_int"] != DBNull.Value) objVO.m_intbcdjwzyy_int = Convert.ToInt32(p_dtbRow["bcdjwzyy_int"]);
            if (p_dtbRow.Table.Columns.Contains("bcdjzlxg_int") && p_dtbRow["bcdjzlxg_int"] != DBNull.Value) objVO.m_intbcdjzlxg_int = Convert.ToInt32(p_dtbRow["bcdjzlxg_int"]);
            if (p_dtbRow.Table.Columns.Contains("ybhyghjd_int") && p_dtbRow["ybhyghjd_int"] != DBNull.Value) objVO.m_intybhyghjd_int = Convert.ToInt32(p_dtbRow["ybhyghjd_int"]);
            if (p_dtbRow.Table.Columns.Contains("ygjwxyyxw_int") && p_dtbRow["ygjwxyyxw_int"] != DBNull.Value) objVO.m_intygjwxyyxw_int = Convert.ToInt32(p_dtbRow["ygjwxyyxw_int"]);
            if (p_dtbRow.Table.Columns.Contains("ymxshxlcj_int") && p_dtbRow["ymxshxlcj_int"] != DBNull.Value) objVO.m_intymxshxlcj_int = Convert.ToInt32(p_dtbRow["ymxshxlcj_int"]);
            if (p_dtbRow.Table.Columns.Contains("ywjjly_int") && p_dtbRow["ywjjly_int"] != DBNull.Value) objVO.m_intywjjly_int = Convert.ToInt32(p_dtbRow["ywjjly_int"]);
            if (p_dtbRow.Table.Columns.Contains("qfshzcxt_int") && p_dtbRow["qfshzcxt_int"] != DBNull.Value) objVO.m_intqfshzcxt_int = Convert.ToInt32(p_dtbRow["qfshzcxt_int"]);
            if (p_dtbRow.Table.Columns.Contains("mqgjxwxgqt_int") && p_dtbRow["mqgjxwxgqt_int"] != DBNull.Value) objVO.m_intmqgjxwxgqt_int = Convert.ToInt32(p_dtbRow["mqgjxwxgqt_int"]);
            if (p_dtbRow.Table.Columns.Contains("mqgjxwxgqt_vchr") && p_dtbRow["mqgjxwxgqt_vchr"] != DBNull.Value) objVO.m_strmqgjxwxgqt_vchr = Convert.ToString(p_dtbRow["mqgjxwxgqt_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("mqbqbhzlqk_vchr") && p_dtbRow["mqbqbhzlqk_vchr"] != DBNull.Value) objVO.m_strmqbqbhzlqk_vchr = Convert.ToString(p_dtbRow["mqbqbhzlqk_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("createdate_dat") && p_dtbRow["createdate_dat"] != DBNull.Value) objVO.m_dtmcreatedate_dat = Convert.ToDateTime(p_dtbRow["createdate_dat"]);
            if (p_dtbRow.Table.Columns.Contains("creater_vchr") && p_dtbRow["creater_vchr"] != DBNull.Value) objVO.m_strcreater_vchr = Convert.ToString(p_dtbRow["creater_vchr"]);
            if (p_dtbRow.Table.Columns.Contains("ywzlqkbz_int") && p_dtbRow["ywzlqkbz_int"] != DBNull.Value) objVO.m_intywzlqkbz_int = Convert.ToInt32(p_dtbRow["ywzlqkbz_int"]);
            return objVO;
        }

        /// <summary>
        /// 把个人信息补充表显示到界面(与 m_mthGetPerAddInfo 的取值一一对应)
        /// </summary>
        private void m_mthDisplayPerAddInfo(clsMentalIllnessInfoLJ_VO p_objVO)
        {
            m_objView.txtNumber.Text = p_objVO.m_strInhabitantCode_chr;
            m_objView.txtOrderliesName.Text = p_objVO.m_strOrderliesName_vchr;
            m_objView.txtOrderliesPhone.Text = p_objVO.m_strOrderliesPhone_vchr;
            m_objView.txtOrderliesPC.Text = p_objVO.m_strOrderliesPC_vchr;
            m_objView.cboOrderliesAddr.Text = p_objVO.m_strOrderliesAddr_vchr;
            m_objView.cboRelation.Text = p_objVO.m_strRelation_vchr;
            m_objView.dtpFristDate.Text = p_objVO.m_dtmFristFBdate_dat.ToString("yyyy年MM月dd日");
            m_objView.rdbJi.Checked = (p_objVO.m_intjwqbxs_int == 1);
            m_objView.rdbYJ.Checked = (p_objVO.m_intjwqbxs_int == 2);
            m_objView.rdbMX.Checked = (p_objVO.m_intjwqbxs_int == 3);
            m_objView.rdbXYYN.Checked = (p_objVO.m_intlxbc_int == 1);
            m_objView.rdbDYYN.Checked = (p_objVO.m_intlxbc_int == 2);
            m_objView.rdbJJ_H.Checked = (p_objVO.m_intEconomicPosition_int == 1);
            m_objView.rdbJJ_YB.Checked = (p_objVO.m_intEconomicPosition_int == 2);
            m_objView.rdbJJ_JC.Checked = (p_objVO.m_intEconomicPosition_int == 3);
            m_objView.rdbJJ_PK.Checked = (p_objVO.m_intEconomicPosition_int == 4);
            m_objView.cboYWZZ_CC.Text = p_objVO.m_strjwzyzzcc_vchr;
            m_objView.cbo_YWZZ_QT.Text = p_objVO.m_strjwzyjszzqt_vchr;
            m_objView.chkYWZZ_SZBQ.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 0);
            m_objView.chkYWZZ_CC.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 1);
            m_objView.chkYWZZ_SYSF.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 2);
            m_objView.chkYWZZ_KTBM.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 3);
            m_objView.chkYWZZ_FYCD.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 4);
            m_objView.chkYWZZ_ZLDX.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 5);
            m_objView.chkYWZZ_DZ.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 6);
            m_objView.chkYWZZ_JW.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 7);
            m_objView.chkYWZZ_XK.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 8);
            m_objView.chkYWZZ_CD.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 9);
            m_objView.chkYWZZ_ZYZY.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 10);
            m_objView.chkYWZZ_WGZX.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 11);
            m_objView.chkYWZZ_YWLC.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 12);
            m_objView.chkYWZZ_HLCY.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 13);
            m_objView.chkYWZZ_QXBWD.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 14);
            m_objView.chkYWZZ_BMBC.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 15);
            m_objView.chkYWZZ_GDBQ.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 16);
            m_objView.chkYWZZ_XWTS.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 17);
            m_objView.chkYWZZ_SHLS.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 18);
            m_objView.chkYWZZ_YC.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 19);
            m_objView.chkYWZZ_SY.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 20);
            m_objView.chkYWZZ_XFHD.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 21);
            m_objView.chkYWZZ_SCYY.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 22);
            m_objView.chkYWZZ_JZ.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 23);
            m_objView.chkYWZZ_KB.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 24);
            m_objView.chkYWZZ_XYYC.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 25);
            m_objView.chkYWZZ_SMZA.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 26);
            m_objView.chkYWZZ_YSWL.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 27);
            m_objView.chkYWZZ_BNYXGZXX.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 28);
            m_objView.chkYWZZ_SHBNZL.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 29);
            m_objView.chk_YWZZ_RJGXJZ.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 30);
            m_objView.chk_YWZZ_BCRZJYB.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 31);
            m_objView.chk_YWZZ_JJKB.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 32);
            m_objView.chk_YWZZ_QT.Checked = m_blnIsFlagSet(p_objVO.m_strjwzyzz_vchr, 33);
            m_objView.rdb_FBYX_NO.Checked = (p_objVO.m_intfbdshjtyx_int == 1);
            m_objView.rdb_FBYX_YES.Checked = (p_objVO.m_intfbdshjtyx_int == 2);
            m_objView.cbo_FBYX_BL.Text = p_objVO.m_strblcs_vchr;
            m_objView.cbo_FBYX_ZShi.Text = p_objVO.m_strzscs_vchr;
            m_objView.cbo_FBYX_ZHuo.Text = p_objVO.m_strzhcs_vchr;
            m_objView.cbo_FBYX_ZSha.Text = p_objVO.m_strzshacs_vchr;
            m_objView.cbo_FBYX_ZShang.Text = p_objVO.m_strzshangcs_vchr;
            m_objView.cbo_FBYX_QT.Text = p_objVO.m_strqtyx_vchr;
            m_objView.rdb_GJCDS_N.Checked = (p_objVO.m_intgjcdxws_int == 1);
            m_objView.rdb_GJCDS_Y.Checked = (p_objVO.m_intgjcdxws_int == 2);
            m_objView.rdb_FZS_N.Checked = (p_objVO.m_intyfzs_int == 1);
            m_objView.rdb_FZS_Y.Checked = (p_objVO.m_intyfzs_int == 2);
            m_objView.rdb_YZZSZSS_N.Checked = (p_objVO.m_intyzzszsxws_int == 1);
            m_objView.rdb_YZZSZSS_Y.Checked = (p_objVO.m_intyzzszsxws_int == 2);
            m_objView.rdb_YWJJS_N.Checked = (p_objVO.m_intywjjlys_int == 1);
            m_objView.rdb_YWJJS_Y.Checked = (p_objVO.m_intywjjlys_int == 2);
            m_objView.rdb_CDDXG_N.Checked = (p_objVO.m_intcddxgtz_int == 1);
            m_objView.rdb_CDDXG_Y.Checked = (p_objVO.m_intcddxgtz_int == 2);
            m_objView.rdb_FSHCDXRG_N.Checked = (p_objVO.m_intfshxcdxrgtz_int == 1);
            m_objView.rdb_FSHCDXRG_Y.Checked = (p_objVO.m_intfshxcdxrgtz_int == 2);
            m_objView.rdb_BLJTHJ_N.Checked = (p_objVO.m_intznbljthj_int == 1);
            m_objView.rdb_BLJTHJ_Y.Checked = (p_objVO.m_intznbljthj_int == 2);
            m_objView.rdb_JZS_Negative.Checked = (p_objVO.m_intjzs_int == 1);
            m_objView.rdb_JZS_Positive.Checked = (p_objVO.m_intjzs_int == 2);
            m_objView.cbo_JZS_JBMC.Text = p_objVO.m_strjbmc_vchr;
            m_objView.cbo_JZS_YHZGX.Text = p_objVO.m_stryhzgx_vchr;
            m_objView.rdb_YWZL_N.Checked = (p_objVO.m_intywzlqkbz_int == 1);
            m_objView.rdb_YWZL_Y.Checked = (p_objVO.m_intywzlqkbz_int == 2);
            m_objView.rdb_YWZL_ZY.Checked = (p_objVO.m_intywzlqk_int == 1);
            m_objView.rdb_YWZL_JTBC.Checked = (p_objVO.m_intywzlqk_int == 2);
            m_objView.rdb_YWZL_MZ.Checked = (p_objVO.m_intywzlqk_int == 3);
            m_objView.rdb_YWZL_SQ.Checked = (p_objVO.m_intywzlqk_int == 4);
            m_objView.cbo_YWZL_YWMC.Text = p_objVO.m_strygywmc_vchr;
            m_objView.cbo_YWZL_ZLXG.Text = p_objVO.m_strjwzlxg_vchr;
            m_objView.rdb_QTJB_N.Checked = (p_objVO.m_intqtjb_int == 1);
            m_objView.rdb_QTJB_Y.Checked = (p_objVO.m_intqtjb_int == 2);
            m_objView.cbo_QTJB_CH.Text = p_objVO.m_strch_vchr;
            m_objView.cbo_QTJB_XH.Text = p_objVO.m_strxh_vchr;
            m_objView.timCZDate.Text = p_objVO.m_dtmfdiagnosedate_dat.ToString("yyyy年MM月dd日");
            m_objView.timQZDate.Text = p_objVO.m_dtmdiagnosedate_dat.ToString("yyyy年MM月dd日");
            m_objView.cboCZHjalriria.Text = p_objVO.m_strjwdiagnosehjalriria_vchr;
            m_objView.cboCZHjalririaBLH.Text = p_objVO.m_strjwqzyyblh_vchr;
            m_objView.cboZYCS.Text = p_objVO.m_strjwzycs_vchr;
            m_objView.timMCCYDate.Text = p_objVO.m_dtmmccyrq_dat.ToString("yyyy年MM月dd日");
            m_objView.cbo_ZDFL_QT.Text = p_objVO.m_strzdflqt_vchr;
            m_objView.chk_ZDFL_JSFLZ.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 0);
            m_objView.chk_ZDFL_PZXJSB.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 1);
            m_objView.chk_ZDFL_QGXJSZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 2);
            m_objView.chk_ZDFL_NQZXJSZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 3);
            m_objView.chk_ZDFL_JSHXWZSZJSZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 4);
            m_objView.chk_ZDFL_QTJBSZJSZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 5);
            m_objView.chk_ZDFL_SJZ.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 6);
            m_objView.chk_ZDFL_YXLYSXGDJSZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 7);
            m_objView.chk_ZDFL_RGZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 8);
            m_objView.chk_ZDFL_JSFYCZ.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 9);
            m_objView.chk_ZDFL_ChildrenJSZA.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 10);
            m_objView.chk_ZDFL_QT.Checked = m_blnIsFlagSet(p_objVO.m_strzdfl_vchr, 11);
            m_objView.cbo_QDZD.Text = p_objVO.m_strjwqdzd_vchr;
            m_objView.cbo_ZDBM.Text = p_objVO.m_strjwdiagnosecode_vchr;
            m_objView.rdb_ZDBZ_ICD.Checked = (p_objVO.m_intsyzdbz_int == 1);
            m_objView.rdb_ZDBZ_CCMD.Checked = (p_objVO.m_intsyzdbz_int == 2);
            m_objView.rdb_SFJD_N.Checked = (p_objVO.m_intjwsfjd_int == 1);
            m_objView.rdb_SFJD_Y.Checked = (p_objVO.m_intjwsfjd_int == 2);
            m_objView.cbo_SFJD_JL.Text = p_objVO.m_strjwsfjdjl_vchr;
            m_objView.rdb_LDNL_N.Checked = (p_objVO.m_intjwldnl_int == 1);
            m_objView.rdb_LDNL_Y.Checked = (p_objVO.m_intjwldnl_int == 2);
            m_objView.cbo_LDNL_JL.Text = p_objVO.m_strjwldnljl_vchr;
            m_objView.rdb_SCJD_N.Checked = (p_objVO.m_intjwscjd_int == 1);
            m_objView.rdb_SCJD_Y.Checked = (p_objVO.m_intjwscjd_int == 2);
            m_objView.cbo_SCJD_JL.Text = p_objVO.m_strjwscjdjl_vchr;
            m_objView.rdb_GSQK_WGS.Checked = (p_objVO.m_intgsqk_int == 1);
            m_objView.rdb_GSQK_GS.Checked = (p_objVO.m_intgsqk_int == 2);
            m_objView.rdb_GSQK_GSYJC.Checked = (p_objVO.m_intgsqk_int == 3);
            m_objView.tim_DJDate.Text = p_objVO.m_dtmbcregisterdate_dat.ToString("yyyy年MM月dd日");
            m_objView.rdb_BQ_JXFZQ.Checked = (p_objVO.m_intbcdjbq_int == 1);
            m_objView.rdb_BQ_WDQ.Checked = (p_objVO.m_intbcdjbq_int == 2);
            m_objView.rdb_BQ_BDQ.Checked = (p_objVO.m_intbcdjbq_int == 3);
            m_objView.rdb_BQ_MXCLQ.Checked = (p_objVO.m_intbcdjbq_int == 4);
            m_objView.rdb_ViolenceZero.Checked = (p_objVO.m_intbcdjblxw_int == 1);
            m_objView.rdb_ViolenceOne.Checked = (p_objVO.m_intbcdjblxw_int == 2);
            m_objView.rdb_ViolenceTwo.Checked = (p_objVO.m_intbcdjblxw_int == 3);
            m_objView.rdb_ViolenceThree.Checked = (p_objVO.m_intbcdjblxw_int == 4);
            m_objView.rdb_ViolenceFour.Checked = (p_objVO.m_intbcdjblxw_int == 5);
            m_objView.rdb_ViolenceFive.Checked = (p_objVO.m_intbcdjblxw_int == 6);
            m_objView.cbo_JZHjalriria.Text = p_objVO.m_strbcdjdiagnosehjalriria_vchr;
            m_objView.cbo_JZYYBLH.Text = p_objVO.m_strbcdjjzyyblh_vchr;
            m_objView.rdb_JZDD_MZ.Checked = (p_objVO.m_intbcdjjzdd_int == 1);
            m_objView.rdb_JZDD_ZY.Checked = (p_objVO.m_intbcdjjzdd_int == 2);
            m_objView.rdb_JZDD_SQ.Checked = (p_objVO.m_intbcdjjzdd_int == 3);
            m_objView.rdb_FYQK_LX.Checked = (p_objVO.m_intbcdjfyqk_int == 1);
            m_objView.rdb_FYQK_JD.Checked = (p_objVO.m_intbcdjfyqk_int == 2);
            m_objView.rdb_FYQK_WF.Checked = (p_objVO.m_intbcdjfyqk_int == 3);
            m_objView.rdb_FYFS_ZXFY.Checked = (p_objVO.m_intbcdjfyfs_int == 1);
            m_objView.rdb_FYFS_TRGY.Checked = (p_objVO.m_intbcdjfyfs_int == 2);
            m_objView.rdb_FYFS_QZGY.Checked = (p_objVO.m_intbcdjfyfs_int == 3);
            m_objView.rdb_FYFS_AZTF.Checked = (p_objVO.m_intbcdjfyfs_int == 4);
            m_objView.rdb_FYFS_ZSGY.Checked = (p_objVO.m_intbcdjfyfs_int == 5);
            m_objView.rdb_FYFS_DTJ.Checked = (p_objVO.m_intbcdjfyfs_int == 6);
            m_objView.rdb_YCX_H.Checked = (p_objVO.m_intbcdjycx_int == 1);
            m_objView.rdb_YCX_Z.Checked = (p_objVO.m_intbcdjycx_int == 2);
            m_objView.rdb_YCX_C.Checked = (p_objVO.m_intbcdjycx_int == 3);
            m_objView.rdb_BLFY_N.Checked = (p_objVO.m_intbcdjblfy_int == 1);
            m_objView.rdb_BLFY_Y.Checked = (p_objVO.m_intbcdjblfy_int == 2);
            m_objView.cbo_BLFY.Text = p_objVO.m_strbcdjblfyy_vchr;
            m_objView.rdb_WZYY_JJBYX.Checked = (p_objVO.m_intbcdjwzyy_int == 1);
            m_objView.rdb_WZYY_JDBYH.Checked = (p_objVO.m_intbcdjwzyy_int == 2);
            m_objView.rdb_WZYY_DZLWXX.Checked = (p_objVO.m_intbcdjwzyy_int == 3);
            m_objView.rdb_WZYY_YWBLFY.Checked = (p_objVO.m_intbcdjwzyy_int == 4);
            m_objView.rdb_WZYY_QT.Checked = (p_objVO.m_intbcdjwzyy_int == 5);
            m_objView.rdb_BCZLXG_QY.Checked = (p_objVO.m_intbcdjzlxg_int == 1);
            m_objView.rdb_BCZLXG_HZ.Checked = (p_objVO.m_intbcdjzlxg_int == 2);
            m_objView.rdb_BCZLXG_WBH.Checked = (p_objVO.m_intbcdjzlxg_int == 3);
            m_objView.rdb_BCZLXG_JZ.Checked = (p_objVO.m_intbcdjzlxg_int == 4);
            m_objView.rdb_BCZLXG_SW.Checked = (p_objVO.m_intbcdjzlxg_int == 5);
            m_objView.rdb_BCZLXG_QT.Checked = (p_objVO.m_intbcdjzlxg_int == 6);
            m_objView.rdb_YBHHJD_N.Checked = (p_objVO.m_intybhyghjd_int == 1);
            m_objView.rdb_YBHHJD_Y.Checked = (p_objVO.m_intybhyghjd_int == 2);
            m_objView.rdb_YGJWXYYXW_N.Checked = (p_objVO.m_intygjwxyyxw_int == 1);
            m_objView.rdb_YGJWXYYXW_Y.Checked = (p_objVO.m_intygjwxyyxw_int == 2);
            m_objView.rdb_SHXLCJ_N.Checked = (p_objVO.m_intymxshxlcj_int == 1);
            m_objView.rdb_SHXLCJ_Y.Checked = (p_objVO.m_intymxshxlcj_int == 2);
            m_objView.rdb_YWJJLY_N.Checked = (p_objVO.m_intywjjly_int == 1);
            m_objView.rdb_YWJJLY_Y.Checked = (p_objVO.m_intywjjly_int == 2);
            m_objView.rdb_QFSHZCXT_N.Checked = (p_objVO.m_intqfshzcxt_int == 1);
            m_objView.rdb_QFSHZCXT_Y.Checked = (p_objVO.m_intqfshzcxt_int == 2);
            m_objView.rdb_MQGJXW_QTN.Checked = (p_objVO.m_intmqgjxwxgqt_int == 1);
            m_objView.rdb_MQGJXW_QTY.Checked = (p_objVO.m_intmqgjxwxgqt_int == 2);
            m_objView.cbo_MQGJXW.Text = p_objVO.m_strmqgjxwxgqt_vchr;
            m_objView.txt_MQBQBH.Text = p_objVO.m_strmqbqbhzlqk_vchr;
            m_objView.tim_CreatDate.Text = p_objVO.m_dtmcreatedate_dat.ToString("yyyy年MM月dd日");
            m_objView.txtList_Creator.Text = p_objVO.m_strcreater_vchr;
        }

        /// <summary>
        /// 按位标志串(每位 '1' 为选中)取第 p_intIndex 位
        /// </summary>
        private static bool m_blnIsFlagSet(string p_strFlags, int p_intIndex)
        {
            return p_strFlags != null && p_strFlags.Length > p_intIndex && p_strFlags[p_intIndex] == '1';
        }
        #endregion

        #region 清空
        /// <summary>
        /// 清空容器内的输入控件
        /// </summary>
        private void m_mthClearControls(System.Windows.Forms.Control p_ctlParent, params System.Windows.Forms.Control[] p_ctlExceptArr)
        {
            foreach (System.Windows.Forms.Control ctl in p_ctlParent.Controls)
            {
                if (Array.IndexOf(p_ctlExceptArr, ctl) >= 0)
                    continue;
                if (ctl is RadioButton)
                    ((RadioButton)ctl).Checked = false;
                else if (ctl is CheckBox)
                    ((CheckBox)ctl).Checked = false;
                else if (ctl is jalmeDor.Ehr.Control.txtListView)
                {
                    ((jalmeDor.Ehr.Control.txtListView)ctl).Value = null;
                    ctl.Text = "";
                }
                else if (ctl is TextBoxBase || ctl is ComboBox || ctl is jalmeDor.Base.Control.ctlComboBox)
                    ctl.Text = "";
                else if (ctl is ListView)
                    ((ListView)ctl).Items.Clear();
                else if (ctl.HasChildren)
                    m_mthClearControls(ctl, p_ctlExceptArr);
            }
        }

        /// <summary>
        /// 清空个人信息补充表
        /// </summary>
        internal void m_mthClearAddInfo()
        {
            m_mthClearControls(m_objView.tabAddInfo);
        }

        /// <summary>
        /// 清空病情随访和治疗资料; p_intFlag 非0时同时放弃所选的历史记录(下次保存为新增)
        /// </summary>
        internal void m_mthClearVisitRecord(int p_intFlag)
        {
            m_mthClearControls(m_objView.illnessVisit, m_objView.cboVisitRecordHistory);
            if (p_intFlag != 0)
            {
                m_objView.cboVisitRecordHistory.Tag = null;
            }
        }

        /// <summary>
        /// 清空特别情况和应急处置记录; p_intFlag 非0时同时放弃所选的历史记录
        /// </summary>
        internal void m_mthClearEmergencyTreatmentRecord(int p_intFlag)
        {
            m_mthClearControls(m_objView.emetrerecord, m_objView.cboHisEmeTreRecord);
            if (p_intFlag != 0)
            {
                m_objView.cboHisEmeTreRecord.Tag = null;
            }
        }

        /// <summary>
        /// 清空随访社会功能状况记录; p_intFlag 非0时同时放弃所选的历史记录
        /// </summary>
        internal void m_mthClearVisSocFun(int p_intFlag)
        {
            m_mthClearControls(m_objView.tabVisSocFun, m_objView.cboVisSocFunHis);
            if (p_intFlag != 0)
            {
                m_objView.cboVisSocFunHis.Tag = null;
            }
        }
        #endregion

        #region 档案
        /// <summary>
        /// 新建档案: 打开居民健康档案(新居民)
        /// </summary>
        internal void m_mthAddMeMber()
        {
            clsCtl_SameFuctionInModules.m_mthViewInhabitant(new clsInhabitantRecord_VO(), 0, m_objView.FindForm());
        }

        /// <summary>
        /// 修改档案: 打开当前居民的健康档案
        /// </summary>
        internal void m_mthModifyRecord()
        {
            clsInhabitantRecord_VO objRecord;
            if (m_objDomain.m_lngGetInhabitantInfo(m_objInhabitantBase.m_strInhabitantID, out objRecord) <= 0 || objRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "重性精神疾病患者管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            clsCtl_SameFuctionInModules.m_mthViewInhabitant(objRecord, 1, m_objView.FindForm());
        }
        #endregion
    }
}
