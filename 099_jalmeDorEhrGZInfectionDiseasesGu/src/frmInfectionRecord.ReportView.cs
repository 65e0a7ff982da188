/*
 * Fills the report form from one stored report row, opens a print view of the report, and keeps a
 * testing-unit box in step with a lab-result choice. m_mthInitReportView reads only the first row
 * of the given table. It copies the row's columns into the form's controls and into
 * _m_objPatientInfo, and asks m_objController for the tables behind the cascading lists: province,
 * city, county and town for the address, and disease type, disease and a third level for the
 * illness. Each child list is loaded from its parent's stored code before its own stored value is
 * selected, so these steps must keep their order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;
using jalmeDor.Ehr.GZInfectionDiseases.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using System.Data.SqlTypes;


namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /// <summary>
    /// 疾病报告卡
    /// </summary>
    public partial class frmInfectionRecord : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Reads every value from dtreport.Rows[0], so the table must hold at least one row or the
        /// first lookup throws. Columns holding DBNull turn into empty strings through ToString,
        /// which is why the date fields below test with IsNullOrEmpty before converting.
        /// </summary>
        public void m_mthInitReportView(string reportId, DataTable dtreport)
        {
            // Report type "1" marks a first report; any other value, empty included, marks a
            // revised report.
            if (dtreport.Rows[0]["reporttype_int"].ToString() == "1")
            {
                m_rdbFirstReport.Checked = true;
                m_rdbRevisalReport.Checked = false;
            }
            else
            {
                m_rdbFirstReport.Checked = false;
                m_rdbRevisalReport.Checked = true;
            }

            _m_objPatientInfo.m_str_RegisterID = dtreport.Rows[0]["registerid_chr"].ToString();
            _m_objPatientInfo.m_strDeptID = dtreport.Rows[0]["deptid"].ToString();
            _m_objPatientInfo.m_strDeptName = dtreport.Rows[0]["deptname"].ToString();
            p_typeCode = dtreport.Rows[0]["ACTIVITY_TYPE_CODE_CHR"].ToString();
            m_txtCardNo.Text = dtreport.Rows[0]["INFECTIONREPORTCODE_CHR"].ToString();
            List<InfectionDictInfo> listICD10 = new List<InfectionDictInfo>();
            InfectionDictInfo picd = new InfectionDictInfo();
            picd.Code = dtreport.Rows[0]["deseaseicd_vchr"].ToString();
            picd.Name = dtreport.Rows[0]["infectionname_vchr"].ToString();
            listICD10.Add(picd);
            m_ListICD10.DisplayMember = "name";
            m_ListICD10.ValueMember = "code";
            m_ListICD10.DataSource = listICD10.ToDataTable<InfectionDictInfo>();
            _m_objPatientInfo.m_strPatientId = dtreport.Rows[0]["PATIENTID_CHR"].ToString();
            m_txtPatientName.Text = dtreport.Rows[0]["PATIENTNAME_VCHR"].ToString();
            m_txtParentName.Text = dtreport.Rows[0]["PATIENTPARENTNAME_VCHR"].ToString();
            m_txtIDCardNo.Text = dtreport.Rows[0]["IDCARD_VCHR"].ToString();
            // Code "1" selects "男" and "2" selects "女"; any other value leaves the sex list as it
            // was.
            switch (dtreport.Rows[0]["PATIENTSEX_INT"].ToString())
            {
                case "1":
                    m_txtListSex.SelectedItem = "男";
                    break;
                case "2":
                    m_txtListSex.SelectedItem = "女";
                    break;
            }
            // A missing education code sets SelectedValue to an empty string instead of leaving
            // the earlier selection.
            cboEducation.SelectedValue = !string.IsNullOrEmpty(dtreport.Rows[0]["education_vchr"].ToString()) ? dtreport.Rows[0]["education_vchr"].ToString() : "";
            // An empty birth date shows today's date rather than a blank picker, so an unfilled
            // value can't be told apart from a real one by looking at the form.
            m_dtpBirthDat.Value = !string.IsNullOrEmpty(dtreport.Rows[0]["BIRTHDATE_DAT"].ToString()) ? Convert.ToDateTime(dtreport.Rows[0]["BIRTHDATE_DAT"].ToString()) : System.DateTime.Now;
            m_txtRealAge.Text = dtreport.Rows[0]["realage_chr"].ToString();
            //年龄分类
            switch (dtreport.Rows[0]["realageunit_chr"].ToString())
            {
                // Unit codes are 1 year, 2 month and 3 day; an empty or unknown unit falls back to
                // years, so an age of "5" with no unit reads as five years.
                case "1":
                    m_rdbAgeYear.Checked = true;
                    break;
                case "2":
                    m_rdbAgeMonth.Checked = true;
                    break;
                case "3":
                    m_rdbAgeDay.Checked = true;
                    break;
                default:
                    m_rdbAgeYear.Checked = true;
                    break;
            }
            m_txtPhoneNumber.Text = dtreport.Rows[0]["PATIENTLINKPHONE_VCHR"].ToString();
            m_txtWorkPlace.Text = dtreport.Rows[0]["WORKPLACE_VCHR"].ToString();
            //病人所在地
            switch (dtreport.Rows[0]["patientbeyond_int"].ToString())
            {
                // Only codes 1 to 6 check a location button; other values leave every location
                // button unchanged.
                case "1":
                    m_rdbNative.Checked = true;
                    break;
                case "2":
                    m_rdbOtherTowm.Checked = true;
                    break;
                case "3":
                    m_txtOtherCity.Checked = true;
                    break;
                case "4":
                    m_rdbOtherProvince.Checked = true;
                    break;
                case "5":
                    m_rdbGAT.Checked = true;
                    break;
                case "6":
                    m_rdbForeign.Checked = true;
                    break;
            }
            // Cities are fetched with the stored province code, not with the list's current
            // selection, so the city list matches the stored province even if that province is
            // missing from txtProvince.
            txtProvince.SelectedValue = dtreport.Rows[0]["PATIENTADDRESSPROVICE_VCHR"].ToString();
            DataTable dt = null;
            m_objController.m_GetCity(dtreport.Rows[0]["PATIENTADDRESSPROVICE_VCHR"].ToString(), out dt);
            txtCity.DataSource = dt;
            txtCity.Focus();
            txtCity.SelectedValue = dtreport.Rows[0]["PATIENTADDRESSCITY_VCHR"].ToString();
            DataTable dtarea = null;
            // Counties are fetched with the stored city code, so this must run after the city list
            // has been bound.
            m_objController.m_GetArea(dtreport.Rows[0]["PATIENTADDRESSCITY_VCHR"].ToString(), out dtarea);
            txtArea.DataSource = dtarea;
            txtArea.Focus();
            txtArea.SelectedValue = dtreport.Rows[0]["PATIENTADDRESSCOUNTY_VCHR"].ToString();
            txtTown.Text = "";
            DataTable dttown = null;
            // The town query key is built from the first column of each selected item, each padded
            // to two digits. For example, items whose first columns are "4", "1" and "3" become
            // "04", "01" and "03", giving "040103000". If a list has no selection, its part is
            // null and simply drops out of the key.
            string code1 = txtProvince.SelectedItem?[0].ToString().PadLeft(2, '0');
            string code2 = txtCity.SelectedItem?[0].ToString()?.PadLeft(2, '0');
            string code3 = txtArea.SelectedItem?[0].ToString()?.PadLeft(2, '0');
            string code = code1 + code2 + code3 + "000";
            m_objController.m_GetTown(code, out dttown);
            txtTown.DataSource = dttown;
            txtTown.Focus();
            txtTown.SelectedValue = dtreport.Rows[0]["PATIENTADDRESSTOWN_VCHR"].ToString();
            m_txtListVillage.Text = dtreport.Rows[0]["PATIENTADDRESSVILLAGE_VCHR"].ToString();
            m_txtListDoorplate.Text = dtreport.Rows[0]["PATIENTADDRESSROAD_VCHR"].ToString();
            //职业
            m_txtListCareer.SelectedValue = dtreport.Rows[0]["patientcareer_int"].ToString();
            //疾病种类
            switch (dtreport.Rows[0]["ILLTYPE1_INT"].ToString())
            {
                case "1":
                    m_chkDoubt.Checked = true;
                    break;
                case "2":
                    m_chkClinic.Checked = true;
                    break;
                case "3":
                    m_chkLab.Checked = true;
                    break;
                case "4":
                    m_chkSchlep.Checked = true;
                    break;
            }
            cboIllType2.SelectedValue = dtreport.Rows[0]["ILLTYPE2_INT"].ToString();
            m_dtpTakenbadDat.Value = !string.IsNullOrEmpty(dtreport.Rows[0]["ILLDATE_DAT"].ToString()) ? Convert.ToDateTime(dtreport.Rows[0]["ILLDATE_DAT"].ToString()) : System.DateTime.Now;
            m_dtpDiagnoseDat.Value = !string.IsNullOrEmpty(dtreport.Rows[0]["EXAMINEDATE_DAT"].ToString()) ? Convert.ToDateTime(dtreport.Rows[0]["EXAMINEDATE_DAT"].ToString()) : System.DateTime.Now;

            // A death is shown only when the stored date parses and falls after a fixed cutoff
            // date. Otherwise the box is cleared and the date picker is disabled, so very old
            // placeholder dates count as no death.
            if (!string.IsNullOrEmpty(dtreport.Rows[0]["DIEDATE_DAT"].ToString()) && Convert.ToDateTime(dtreport.Rows[0]["DIEDATE_DAT"].ToString()) > Convert.ToDateTime("2001-01-01"))
            {
                chkDeath.Checked = true;
                m_dtpDeathDat.Value = Convert.ToDateTime(dtreport.Rows[0]["DIEDATE_DAT"].ToString());
            }
            else
            {
                m_dtpDeathDat.Enabled = false;
                chkDeath.Checked = false;
            }

            //第一项,病种
            DataTable dt1 = null;
            // The first level lists every disease type. Its SelectedValue is set only after
            // DataSource, since a value set before binding would have nothing to match.
            m_objController.m_GetInfectDictType(out dt1);
            m_txtListInfectionType.DisplayMember = "infectdictname_vchr";
            m_txtListInfectionType.ValueMember = "infrcttypedict_chr";
            m_txtListInfectionType.DataSource = dt1;
            m_txtListInfectionType.SelectedValue = dtreport.Rows[0]["infectiontype_int"].ToString();

            //第二项,疾病
            DataTable dt2 = null;
            // The second level is filtered by the stored disease type code, not by the first
            // list's selection.
            m_objController.m_GetInfectDictTpe_1(dtreport.Rows[0]["infectiontype_int"].ToString(), out dt2);
            m_txtListInfection.DisplayMember = "infectdictname_vchr";
            m_txtListInfection.ValueMember = "infrcttypedict_chr";
            m_txtListInfection.DataSource = dt2;
            m_txtListInfection.SelectedValue = dtreport.Rows[0]["infectioncontent_int"].ToString();


            //第三项
            DataTable dt3 = null;
            // The same lookup method builds the third level, this time keyed on the stored disease
            // code, one level down from the type.
            m_objController.m_GetInfectDictTpe_1(dtreport.Rows[0]["infectioncontent_int"].ToString(), out dt3);
            m_txtListInfect.DisplayMember = "infectdictname_vchr";
            m_txtListInfect.ValueMember = "infrcttypedict_chr";
            m_txtListInfect.DataSource = dt3;
            m_txtListInfect.Focus();
            m_txtListInfect.SelectedValue = dtreport.Rows[0]["infectionnode_int"].ToString();
            m_txtRevisal.Text = dtreport.Rows[0]["illname_vchr"].ToString();
            m_txtUntread.Text = dtreport.Rows[0]["backcard_vchr"].ToString();
            m_txtReporder.Text = dtreport.Rows[0]["REPORDORGANIZE_VCHR"].ToString();
            m_txtDocPhoneNo.Text = dtreport.Rows[0]["hosptiallinkphone_vchar"].ToString();
            m_txtListDocSign.Text = dtreport.Rows[0]["lastname_vchr"].ToString();
            // The diagnosing doctor is set from the current login's employee ID rather than from
            // the row. The signature box shows the stored name but is disabled so it can't be
            // edited.
            _m_objPatientInfo.m_strdiagdr = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListDocSign.Enabled = false;
            m_dtpPaddedDat.Value = !string.IsNullOrEmpty(dtreport.Rows[0]["reportdate_dat"].ToString()) ? Convert.ToDateTime(dtreport.Rows[0]["reportdate_dat"].ToString()) : System.DateTime.Now;
            m_txtRemark.Text = dtreport.Rows[0]["remark_vchr"].ToString();

            cboGranRanTuJin.SelectedValue = dtreport.Rows[0]["ganrantujing_vchr"].ToString();
            txtGranRanTuJinQT.Text = dtreport.Rows[0]["ganrantujingqt_vchr"].ToString();
            cboJieChuFangShi.SelectedValue = dtreport.Rows[0]["jiechufangshi_vchr"].ToString();
            txtJieChuFangShiQT.Text = dtreport.Rows[0]["jiechufangshiqt_vchr"].ToString();
            cboJCYBLY.SelectedValue = !string.IsNullOrEmpty(dtreport.Rows[0]["jcybly_vchr"].ToString()) ? dtreport.Rows[0]["jcybly_vchr"].ToString() : "";
            txtJCYBLYQT.Text = dtreport.Rows[0]["jcyblyQT_vchr"].ToString();
            txtGongYongZhuSheQiRS.Text = dtreport.Rows[0]["zss_zhushqirs_vchr"].ToString();
            txtFeiHunXXWRS.Text = dtreport.Rows[0]["fhyx_feihunxxw_vchr"].ToString();
            txtTongXingXXWRS.Text = dtreport.Rows[0]["nn_tongxingxxw_vchr"].ToString();
            cboShengFenvelioDaoShaYan.SelectedValue = dtreport.Rows[0]["shengzhidaoyyt_vchr"].ToString();
            cboShiYanShiJieGuo.SelectedValue = dtreport.Rows[0]["xb_shiyanshijg_vchr"].ToString();
            cboHBsAgYangXingShiJian.SelectedValue = dtreport.Rows[0]["hbsag_dat"].ToString();
            // The no-symptom box is checked only when the stored value is exactly "1".
            chkYGZhengZhuangWu.Checked = dtreport.Rows[0]["ygzhengzhuang_wu_vchr"].ToString().Equals("1") ? true : false;
            // As with the other dates, an empty symptom date displays today.
            dgvYiGanTZSJ.Value = !string.IsNullOrEmpty(dtreport.Rows[0]["ygzhengzhuang_dat"].ToString()) ? Convert.ToDateTime(dtreport.Rows[0]["ygzhengzhuang_dat"].ToString()) : System.DateTime.Now;
            txtALT.Text = dtreport.Rows[0]["ygalt_vchr"].ToString();
            cboHBcIgM1JieGuo.SelectedValue = dtreport.Rows[0]["hgcigm1jg_vchr"].ToString();
            cboGanChuanJieGuo.SelectedValue = dtreport.Rows[0]["ganchuanjg_vchr"].ToString();
            cboHBsAgYinZhuan.SelectedValue = dtreport.Rows[0]["hbs_vchr"].ToString();
            cboQinMiJieChuZheYouWu.SelectedValue = dtreport.Rows[0]["qinmijiechuzz_vchr"].ToString();
            cboShouFenvelioZhuangTai.SelectedValue = dtreport.Rows[0]["shouzhizhuangtai_vchr"].ToString();

            cboShouFenvelioJiGou.DisplayMember = "name";
            cboShouFenvelioJiGou.ValueMember = "code";
            // The treating-organisation list is rebuilt here from the shared dictionary entry and
            // then disabled, so the stored choice is shown read-only.
            cboShouFenvelioJiGou.DataSource = InfectionDictCollection.Instance["收治机构"].ToDataTable<InfectionDictInfo>();
            cboShouFenvelioJiGou.Enabled = false;
            cboShouFenvelioJiGou.SelectedValue = dtreport.Rows[0]["shouzhijigou_vchr"].ToString();

            txtXinGuanBeiZhu.Text = dtreport.Rows[0]["xinguanbeizhu_vchr"].ToString();
            cboShuRuBingLiLeiXing.SelectedValue = dtreport.Rows[0]["shurubinglilx_vchr"].ToString();
            txtORFlabCt.Text = dtreport.Rows[0]["orflabct_vchr"].ToString();
            txtNCt.Text = dtreport.Rows[0]["nct_vchr"].ToString();
            cboGuoJi.SelectedValue = dtreport.Rows[0]["shurulaiyuandi_vchr"].ToString();
            txtShuRuDiQT.Text = dtreport.Rows[0]["shurulaiyuandiqt_vchr"].ToString();
            cboLinChuangYanZhongChengDu.SelectedValue = dtreport.Rows[0]["linchuangyanzhongcd_vchr"].ToString();

            cboxingbingshi.SelectedValue = dtreport.Rows[0]["xingbingshi_vchr"].ToString();
            cboMaritalStatus.SelectedValue = dtreport.Rows[0]["maritalstatus_vchr"].ToString();
            // Value "1" checks chkEthnicity and "2" checks chkEthnicityQT. Any other value leaves
            // both boxes as they were, while the free-text box is always overwritten.
            if (dtreport.Rows[0]["ethnicity_vchr"].ToString() == "1")
            {
                chkEthnicity.Checked = true;
            }
            else if (dtreport.Rows[0]["ethnicity_vchr"].ToString() == "2")
            {
                chkEthnicityQT.Checked = true;
            }
            txtEthnicityQT.Text = dtreport.Rows[0]["ethnicityQT_vchr"].ToString();

            dgvJCYXRQ.Value = !string.IsNullOrEmpty(dtreport.Rows[0]["JCYXRQ_vchr"].ToString()) ? Convert.ToDateTime(dtreport.Rows[0]["JCYXRQ_vchr"].ToString()) : System.DateTime.Now;
            // The unit text is read from the row after cboShiYanShiJieGuo has been set above, so
            // any text that box's change handler wrote is replaced by the stored value.
            txtQRYXDW.Text = dtreport.Rows[0]["JCYXRQDW_vchr"].ToString();
            cboSZKBSYSJG.SelectedValue = dtreport.Rows[0]["SZKBSHIYANSHIJG_vchr"].ToString();
            txtQTCDBD.Text = dtreport.Rows[0]["QTCHANGDAOBD_vchr"].ToString();


            // "1" checks chkZZY and "2" checks chkZZN; other values check neither.
            if (dtreport.Rows[0]["SZKBZHONGZHENG_vchr"].ToString() == "1")
            {
                chkZZY.Checked = true;
            }
            else if (dtreport.Rows[0]["SZKBZHONGZHENG_vchr"].ToString() == "2")
            {
                chkZZN.Checked = true;
            }
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The print view is built from the form's dtInfReport table, not from the controls, so
            // edits made on screen appear in it only if that table reflects them. ShowDialog
            // blocks until the view is closed.
            frmShowInfectionReport pfrmshowrp = new frmShowInfectionReport(dtInfReport);
            pfrmshowrp.ShowDialog();
        }

        /// <summary>
        /// Frees the designer's component container before the base form's own cleanup; only
        /// managed disposal releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cboShiYanShiJieGuo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any non-empty selected value fills the testing-unit box with a fixed text, and
            // clearing the selection clears the box. Convert.ToString turns a null SelectedValue
            // into an empty string, so no selection counts as empty.
            if (!string.IsNullOrEmpty(Convert.ToString(cboShiYanShiJieGuo.SelectedValue)))
            {
                txtQRYXDW.Text = "示例检测单位";
            }
            else
            {
                txtQRYXDW.Text = "";
            }
        }
    }
}
