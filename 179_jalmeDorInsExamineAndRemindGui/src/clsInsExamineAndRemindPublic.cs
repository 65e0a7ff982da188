/*
 * Builds medical-insurance audit requests from local patient, diagnosis and order data, sends them
 * through YBProjectApiProvider, and turns each reply into a bool that tells the calling screen
 * whether to go on. Every table comes from the shared clsDcl_Common instance. Detail rows become
 * order entries once rows without hilist_code or amt are dropped. A system setting, read on each
 * call, chooses between the non-GB requests (RequestApi3164, 3166 and 3169) and the GB
 * RequestApi3101 request. The 3101 request's trigScen value differs for the outpatient save,
 * outpatient pre-charge, inpatient audit and inpatient pre-charge entry points. The GB methods
 * first show frmInputSomeParam so the user picks the medical type and insurance type, and any
 * findings are shown in a modal result form before the return value is decided. The Turn helpers
 * map local text such as dosage forms, frequencies and administration routes to the codes placed
 * in the requests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// Instances hold no fields of their own. The only state is the static objCom, and the settings
    /// are looked up again on every property access. Each public audit method returns true when the
    /// caller may proceed and false when it should stop. False comes from missing data, a cancelled
    /// dialog, a failed call, an output error or the user's choice in a result form.
    /// </summary>
    public class clsInsExamineAndRemindPublic
    {

        /// <summary>
        /// Static, so one clsDcl_Common serves every instance of this class. Each query method used
        /// here fills an out DataTable, and the patient or recipe tables are checked for rows
        /// before row 0 is read.
        /// </summary>
        private static clsDcl_Common objCom = new clsDcl_Common();

        #region 门诊

        private String YBCity
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }

        /// <summary>
        /// 是否使用智能审核系统的门诊提醒 -- 湖南
        /// </summary>
        private Boolean m_blnUseZHYBZNSH
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("0082", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }

        /// <summary>
        /// 是否使用智能审核系统的门诊提醒 -- 国标
        /// </summary>
        private Boolean m_blnUseZHYBZNSH_GB
        {
            get
            {
                // Read through the settings tool on every access, keyed by the current hjalriria
                // ID from clsGlobalValueTool. Only the exact string "1" selects the GB path. Any
                // other value, including an empty one, leaves the non-GB path in force. Every
                // dispatching method in this class consults it on each call.
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("0083", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }

        /// <summary>
        /// 医保智能审核系统 --门诊病历树菜单单击 -- 湖南
        /// </summary>
        /// <param name="m_PatInfo">病人信息</param>
        public void m_mthRemindOpdPatientInfo_MZ(ctlPatientBasicInfo m_PatInfo)
        {
            // With the GB switch on, the call is handed to m_mthRemindOpdPatientInfo_MZ_GB and no
            // dialog is opened here, so the null check below applies only to the non-GB branch.
            if (m_blnUseZHYBZNSH_GB)
            {
                m_mthRemindOpdPatientInfo_MZ_GB(m_PatInfo);
            }
            else
            {
                if (m_PatInfo == null)
                {
                    MessageBox.Show("未找到该病人的信息！", "提示");
                    return;
                }
                // The patient control is assigned before ShowDialog, so it is already set when the
                // modal form opens. The form's dialog result is not read, and the method simply
                // returns once the form closes.
                frmExamineAndRemind_MZ frm = new frmExamineAndRemind_MZ();
                frm.m_PatInfo = m_PatInfo;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 医保智能审核系统 --门诊病历树菜单单击 -- 国标
        /// </summary>
        /// <param name="m_PatInfo">病人信息</param>
        public void m_mthRemindOpdPatientInfo_MZ_GB(ctlPatientBasicInfo m_PatInfo)
        {
        }

        /// <summary>
        /// 保存处方时调用医保审核接口
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="m_strOutpatRecipeID">处方id，SaveRecipe时传null，可以根据clsGlobalValueTool.m_DtbRecipe的当前行进行赋值</param>
        /// <returns></returns>
        public bool m_blnAuditOrder_MZ(ctlPatientBasicInfo p_objPatient, string m_strOutpatRecipeID)
        {
            // With the switch on, only the recipe ID is used and p_objPatient is not touched. On
            // the non-GB branch p_objPatient is dereferenced at once for PatientID and PayTypeID,
            // so it must not be null there. The recipe ID goes unchanged to the detail and
            // diagnosis queries on both branches.
            if (m_blnUseZHYBZNSH_GB)
            {
                return m_blnAuditOrder_MZ_GB(m_strOutpatRecipeID);
            }
            else
            {
                DataTable dtbJzInfo = new DataTable();
                DataTable dtbYpMx = new DataTable();
                // Registration rows are looked up by patient ID, and only row 0 is read
                // afterwards, so further rows are ignored. That row feeds every field of the 3164
                // content object, from certificate data to doctor and department codes.
                objCom.m_lngGetRegisterInfo(p_objPatient.PatientID, out dtbJzInfo);
                // With no registration row the method stops before reading diagnoses or details.
                // No request is sent and the caller gets false.
                if (!(dtbJzInfo.Rows.Count > 0))
                {
                    MessageBox.Show("未查到该病人门诊提醒记录");
                    return false;
                }

                //诊断信息
                DataTable dtbZd = m_dtbGetDiagnoses_AuditMZ(m_strOutpatRecipeID);

                // Details are read before the diagnosis check below, so this query runs even when
                // the audit is about to stop because no diagnosis exists.
                objCom.m_lngGetInsOutpatrecipedeInfo(m_strOutpatRecipeID, out dtbYpMx);

                // A recipe with no diagnosis row is refused with a prompt to fill in the
                // outpatient record's diagnosis. An empty detail table is not refused, and it
                // yields a request with an empty order_detl list.
                if (dtbZd.Rows.Count == 0)
                {
                    MessageBox.Show("请先填写门诊病历的诊断");
                    return false;
                }

                // All content fields are the ToString of row 0 cells, so a DBNull cell is sent as
                // an empty string. mdtrt_date comes from operatime_dat; if that column holds a
                // DateTime, its text follows the current culture's format rather than a fixed
                // pattern.
                RequestApi3164_Vo input = new RequestApi3164_Vo();
                input.content = new RequestApi3164_Data_Vo()
                {
                    mdtrt_cert_type = dtbJzInfo.Rows[0]["mdtrt_cert_type"].ToString(),
                    mdtrt_cert_no = dtbJzInfo.Rows[0]["mdtrt_cert_no"].ToString(),
                    mdtrt_code = dtbJzInfo.Rows[0]["mdtrt_code"].ToString(),
                    mdtrt_sn = dtbJzInfo.Rows[0]["mdtrt_sn"].ToString(),

                    med_type = dtbJzInfo.Rows[0]["med_type"].ToString(),
                    psn_no = dtbJzInfo.Rows[0]["psn_no"].ToString(),
                    patn_name = dtbJzInfo.Rows[0]["patn_name"].ToString(),
                    gend = dtbJzInfo.Rows[0]["gend"].ToString(),
                    brdy = dtbJzInfo.Rows[0]["brdy"].ToString(),
                    insutype = dtbJzInfo.Rows[0]["insutype"].ToString(),

                    dr_codg = dtbJzInfo.Rows[0]["dr_codg"].ToString(),
                    dr_certno = dtbJzInfo.Rows[0]["dr_certno"].ToString(),
                    dr_name = dtbJzInfo.Rows[0]["dr_name"].ToString(),
                    hi_dept_codg = dtbJzInfo.Rows[0]["hi_dept_codg"].ToString(),
                    hi_dept_name = dtbJzInfo.Rows[0]["hi_dept_name"].ToString(),
                    hosp_dept_codg = dtbJzInfo.Rows[0]["hosp_dept_codg"].ToString(),
                    hosp_dept_name = dtbJzInfo.Rows[0]["hosp_dept_name"].ToString(),

                    mdtrt_date = dtbJzInfo.Rows[0]["operatime_dat"].ToString(),
                };

                //药品信息
                input.content.order_detl = new List<RequestApi3164_order_detl>();
                // Index i walks every detail row, but dropped rows add nothing, so order_detl can
                // end up shorter than the table, or empty.
                for (int i = 0; i < dtbYpMx.Rows.Count; i++)
                {
                    RequestApi3164_order_detl item = new RequestApi3164_order_detl();
                    // A row lacking either the insurance list code or the amount is dropped. For
                    // example, a row with hilist_code filled but amt empty is skipped, while a row
                    // with both filled is kept even if other columns are blank. The item created
                    // just above is simply discarded in that case.
                    if (String.IsNullOrEmpty(dtbYpMx.Rows[i]["hilist_code"].ToString())
                        || String.IsNullOrEmpty(dtbYpMx.Rows[i]["amt"].ToString()))
                        continue;

                    item.rx_drord_no = dtbYpMx.Rows[i]["rx_drord_no"].ToString();
                    item.drug_type = dtbYpMx.Rows[i]["drug_type"].ToString();
                    item.hilist_code = dtbYpMx.Rows[i]["hilist_code"].ToString();
                    item.hilist_name = dtbYpMx.Rows[i]["hilist_name"].ToString();
                    item.fixmedins_hilist_id = dtbYpMx.Rows[i]["fixmedins_hilist_id"].ToString();
                    item.fixmedins_hilist_name = dtbYpMx.Rows[i]["fixmedins_hilist_name"].ToString();

                    // An empty drug standard code is replaced by "-" so the field is never sent
                    // blank; a filled code is copied as it is.
                    if (!String.IsNullOrEmpty(dtbYpMx.Rows[i]["drugstdcode"].ToString()))
                        item.drugstdcode = dtbYpMx.Rows[i]["drugstdcode"].ToString();
                    else
                        item.drugstdcode = "-";


                    item.prcunt = dtbYpMx.Rows[i]["prcunt"].ToString();
                    item.pric = dtbYpMx.Rows[i]["pric"].ToString();
                    // Outpatient items always carry out_recipe "0" and an empty invo_item, whereas
                    // the inpatient non-GB builder copies both from the detail row.
                    item.out_recipe = "0";
                    item.spec = dtbYpMx.Rows[i]["spec"].ToString();
                    item.invo_item = "";


                    // Dosage form and frequency go through the mapping helpers. An unmatched
                    // dosage name becomes "290000" and an unmatched frequency "62", so neither
                    // field is sent empty.
                    item.dosform = m_mthTurndrug_dosform(dtbYpMx.Rows[i]["dosform"].ToString());
                    item.use_frqu = m_mthTurnused_frqu(dtbYpMx.Rows[i]["use_frqu"].ToString());
                    item.sin_dos = dtbYpMx.Rows[i]["sin_dos"].ToString();
                    item.sin_dos_unt = dtbYpMx.Rows[i]["sin_dos_unt"].ToString();
                    item.cnt = dtbYpMx.Rows[i]["cnt"].ToString();
                    // The quantity unit reuses the price unit column, and "次" is sent when that
                    // column is empty. The inpatient builder reads a separate cnt_prcunt column
                    // for this.
                    if (!String.IsNullOrEmpty(dtbYpMx.Rows[i]["prcunt"].ToString()))
                        item.cnt_prcunt = dtbYpMx.Rows[i]["prcunt"].ToString();
                    else
                        item.cnt_prcunt = "次";

                    // The route code is derived from the route name by substring rules, and the
                    // name itself is also sent unchanged. An empty route name gives code "9".
                    item.medc_way_codg = m_mthTurnMedc_way_code(dtbYpMx.Rows[i]["medc_way_name"].ToString());
                    item.medc_way_name = dtbYpMx.Rows[i]["medc_way_name"].ToString();

                    item.medc_days = dtbYpMx.Rows[i]["medc_days"].ToString();
                    item.amt = dtbYpMx.Rows[i]["amt"].ToString();
                    item.selfpay_prop = "";
                    // The charge item type is copied raw here, while the inpatient non-GB builder
                    // passes the same column through m_mthTurnName first.
                    item.med_chrgitm_type = dtbYpMx.Rows[i]["med_chrgitm_type"].ToString();
                    // Level text is tested by substring. Text containing "甲类" becomes "1";
                    // otherwise text containing "乙类" becomes "2"; all other text, empty included,
                    // becomes "3". Text holding both words yields "1" because the first test wins.
                    if (dtbYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("甲类"))
                        item.chrgitm_lv = "1";
                    else if (dtbYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("乙类"))
                        item.chrgitm_lv = "2";
                    else
                        item.chrgitm_lv = "3";

                    // "副主任" must be tested before "主任", since any title containing the first also
                    // contains the second. So "副主任医师" gives "232" and "主任医师" gives "231". A title
                    // matching none of the four words, including an empty title, falls to "234".
                    if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("副主任"))
                        item.drord_dr_profttl = "232";
                    else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主任"))
                        item.drord_dr_profttl = "231";
                    else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主诊"))
                        item.drord_dr_profttl = "233";
                    else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("医士"))
                        item.drord_dr_profttl = "235";
                    else
                        item.drord_dr_profttl = "234";

                    // The medication days column fills both medc_days above and dsae_days here.
                    item.dsae_days = dtbYpMx.Rows[i]["medc_days"].ToString();
                    item.part_codg = dtbYpMx.Rows[i]["part_codg"].ToString();
                    item.part_name = dtbYpMx.Rows[i]["part_name"].ToString();

                    input.content.order_detl.Add(item);
                }

                //诊断信息
                input.content.diag_info = new List<RequestApi3164_diag_info>();
                // Diagnoses keep the row order returned by m_dtbGetDiagnoses_AuditMZ. The first
                // row is flagged main ("1") and every later row "0"; dtbZd has at least one row
                // here because of the earlier check.
                for (int i = 0; i < dtbZd.Rows.Count; i++)
                {
                    RequestApi3164_diag_info item = new RequestApi3164_diag_info();
                    if (i == 0)
                        item.maindiag_flag = "1";
                    else
                        item.maindiag_flag = "0";
                    // This is the "2" that m_dtbGetDiagnoses_AuditMZ writes into every row, so
                    // every outpatient diagnosis carries the same type code.
                    item.ipt_dise_type_code = dtbZd.Rows[i]["ipt_dise_type_code"].ToString();
                    item.diag_code = dtbZd.Rows[i]["diagnose_code"].ToString();
                    item.diag_name = dtbZd.Rows[i]["diagnose_desc"].ToString();

                    input.content.diag_info.Add(item);
                }

                // The insurance class is chosen from the patient's pay type, and the provider is
                // built for that class with the request's info value. Excute sends the request and
                // returns the wrapper whose infcode, err_msg and output are checked below.
                YBClassEnum ybClassEnum = App.BuildYBClassEnum(p_objPatient.PayTypeID);
                YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, input.info);
                ResponseYBApiData<ResponseApi_Vo> output = provider.Excute<RequestApi3164_Vo, ResponseApi_Vo>(input);

                // A nonzero infcode is treated as a failed call. The request's info value and the
                // error message are shown, false is returned, and the result form is not opened.
                if (output.infcode != 0)
                {
                    UtilHelper.ShowWarn(input.info + "门诊提醒接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                    return false;
                }
                else if (output.output.result == null || output.output.result.Count == 0)
                {
                    // An output whose result list is null or empty counts as a clean audit, so an
                    // OK box is shown and true returned.
                    UtilHelper.ShowOk("门诊审核无违规信息", "医保智能监管系统提示");
                    return true;
                }
                else
                {
                    // With findings, ResultShow is opened modally on the whole output. The return
                    // value is its IsSuccess flag as read after the dialog closes; the dialog
                    // result itself is not consulted.
                    ResultShow form = new ResultShow(ybClassEnum);
                    form.mReturnData = output.output;
                    form.ShowDialog();

                    if (form.IsSuccess)
                        return true;
                    else
                        return false;
                }
            }

        }

        /// <summary>
        /// 医保门诊审核接口取诊断信息
        /// </summary>
        /// <param name="m_strOutpatRecipeID">处方ID</param>
        /// <returns></returns>
        DataTable m_dtbGetDiagnoses_AuditMZ(string m_strOutpatRecipeID)
        {
            // The table gets fixed column names so both outpatient builders can read
            // diagnose_code, diagnose_desc and ipt_dise_type_code whatever columns the diagnosis
            // query returns. Columns added by name only are string columns.
            DataTable dtbReturn = new DataTable();
            dtbReturn.TableName = "diagnoses";
            dtbReturn.Columns.Add("ipt_dise_type_code");
            dtbReturn.Columns.Add("diagnose_code");
            dtbReturn.Columns.Add("diagnose_desc");
            DataTable dtbZd = new DataTable();

            // Diagnoses are fetched by recipe ID and copied row for row in query order.
            // icdcode_vchr becomes the code and icdname_vchr the description, each through
            // ToString, so DBNull cells become empty strings.
            objCom.m_lngGetDiagnose(m_strOutpatRecipeID, out dtbZd);
            for (int i = 0; i < dtbZd.Rows.Count; i++)
            {
                DataRow item = dtbReturn.NewRow();
                item["diagnose_code"] = dtbZd.Rows[i]["icdcode_vchr"].ToString();
                item["diagnose_desc"] = dtbZd.Rows[i]["icdname_vchr"].ToString();
                // Every outpatient diagnosis gets type code "2". Only the non-GB 3164 builder
                // reads this column; the GB builders ignore it.
                item["ipt_dise_type_code"] = "2";
                dtbReturn.Rows.Add(item);
            }

            // With no diagnoses, the returned table still has its three columns and zero rows, so
            // callers test Rows.Count without a null check.
            return dtbReturn;
        }

        /// <summary>
        /// GB outpatient audit at recipe save. It reads the recipe's own row for patient, pay type
        /// and doctor data, requires at least one diagnosis, and lets the user confirm the medical
        /// and insurance types. It then sends one patient with one encounter that holds every
        /// diagnosis and every usable detail row. Encounter amounts are fixed at zero here, while
        /// m_blnPreCharge_MZ_GB takes them from the charge JSON.
        /// </summary>
        public bool m_blnAuditOrder_MZ_GB(string p_strOutpatRecipeID)
        {
            DataTable dt = new DataTable();
            // The recipe query fills dt through its out parameter. A null table and an empty one
            // both end the audit with a warning and false.
            objCom.m_lngGetRecipeInfo(p_strOutpatRecipeID, out dt);

            if (dt == null || !(dt.Rows.Count > 0))
            {
                UtilHelper.ShowWarn("未查到该患者的信息。", "医保智能监管系统提示");
                return false;
            }
            // Only the first recipe row is used. Patient identity, birth date, pay type, doctor
            // and department all come from it.
            DataRow p_objInfo = dt.Rows[0];
            // The insurance class follows the pay type stored on the recipe row; no
            // caller-supplied patient object is involved.
            YBClassEnum ybClassEnum = App.BuildYBClassEnum(p_objInfo["PAYTYPEID_CHR"].ToString());

            // The provider is built with the literal "3101" instead of a request's info value. Its
            // IsYD flag comes from the same App.IsYiDi test on the same pay type that later sets
            // outSetlFlag, so the two agree for a given recipe.
            YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, "3101");
            provider.IsYD = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString());


            //诊断信息
            DataTable dtbZd = m_dtbGetDiagnoses_AuditMZ(p_strOutpatRecipeID);
            // The diagnosis check runs before the parameter dialog, so the user is not asked for
            // types when the audit would stop anyway. Row 0 of dtbZd later supplies the
            // encounter's main disease, which relies on this check.
            if (dtbZd.Rows.Count == 0)
            {
                UtilHelper.ShowWarn("请先填写门诊病历的诊断", "医保智能监管系统提示");
                return false;
            }

            //处方明细
            DataTable dtbYpMx = new DataTable();
            // The detail table is not checked for rows. With no usable details, the encounter is
            // still sent with an empty order list.
            objCom.m_lngGetInsOutpatrecipedeInfo(p_strOutpatRecipeID, out dtbYpMx);

            // trigScen is "7" for this save-time audit. The outpatient pre-charge builds the same
            // request with "2", and the inpatient methods use "4" and "9".
            RequestApi3101_Vo input = new RequestApi3101_Vo();
            input.data = new RequestApi3101_Data_Vo()
            {
                patientDtos = new List<PatientDto>(),
                trigScen = "7"
            };

            //患者基本信息区域
            string v_gender = "0";
            // Gender maps by exact match: "男" gives "1" and "女" gives "2". Anything else,
            // including empty or padded text, stays "0".
            if (p_objInfo["sex_chr"].ToString() == "男") v_gender = "1";
            else if (p_objInfo["sex_chr"].ToString() == "女") v_gender = "2";
            // poolarea takes the insured-place value when that cell is neither DBNull nor empty,
            // and otherwise stays "1".
            string poolarea = "1";
            if (p_objInfo["insuplc_admdvs_vchr"] != DBNull.Value && !String.IsNullOrEmpty(p_objInfo["insuplc_admdvs_vchr"].ToString()))
                poolarea = p_objInfo["insuplc_admdvs_vchr"].ToString();
            // patnId is the ID card number and currMdtrtId the recipe ID. birth_dat must convert
            // to a date, otherwise Convert.ToDateTime throws before any request is sent.
            PatientDto pItem = new PatientDto()
            {
                patnId = p_objInfo["idcard_chr"].ToString(),
                patnName = p_objInfo["lastname_vchr"].ToString(),
                gend = v_gender,
                brdy = Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"),
                poolarea = poolarea,
                currMdtrtId = p_strOutpatRecipeID,
                encounterDtos = new List<EncounterDto>()
            };

            //就诊信息
            frmInputSomeParam vfrmInputSomeParam = new frmInputSomeParam();
            // The dialog is prefilled from the recipe row. The age text is computed by
            // UtilHelper.m_strCalAge from the birth date up to the recipe date, so
            // RECIPEORGDATE_DAT must also convert to a date.
            vfrmInputSomeParam.txtXM.Text = p_objInfo["lastname_vchr"].ToString();
            vfrmInputSomeParam.txtXB.Text = p_objInfo["sex_chr"].ToString();
            vfrmInputSomeParam.txtSFZ.Text = p_objInfo["idcard_chr"].ToString();
            vfrmInputSomeParam.txtNL.Text = UtilHelper.m_strCalAge(Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"), Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]));
            vfrmInputSomeParam.txtPaytype.Text = p_objInfo["paytypename_vchr"].ToString();
            // "11" is passed as the default medical type code for outpatients; both inpatient GB
            // methods pass "21".
            vfrmInputSomeParam.strDefalutMedTypeCode = "11";

            // Any dialog result other than OK ends the audit with a warning and false before
            // anything is sent.
            if (vfrmInputSomeParam.ShowDialog() != DialogResult.OK)
            {
                UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                return false;
            }

            // Only the two selected item codes are taken from the dialog; the prefilled text boxes
            // are not read back.
            String medType = vfrmInputSomeParam.medType.SelectItemCode;
            // The encounter built next uses the recipe ID as mdtrtId and organisation fields from
            // the provider. The recipe date becomes the admission date and the first diagnosis the
            // main discharge disease. DIAGDEPT_CHR fills both the admission and discharge
            // departments, and the fee amounts are fixed zeros with a settlement count of "1".
            String insutype = vfrmInputSomeParam.insutype.SelectItemCode;

            //医疗情况
            EncounterDto encoun = new EncounterDto()
            {
                mdtrtId = p_strOutpatRecipeID,
                medinsId = provider.OrganCode,
                medinsName = provider.OrganName,
                medinsAdmdvs = provider.OrganXZQHCode,
                medinsType = provider.OrganType,
                medinsLv = provider.OrganLv,
                wardareaCodg = "",
                wardno = "",
                bedno = "",
                admDate = Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                dscgDate = "",
                dscgMainDiseCodg = dtbZd.Rows[0]["diagnose_code"].ToString(),
                dscgMainDiseName = dtbZd.Rows[0]["diagnose_desc"].ToString(),
                diagnoseDtos = new List<DiagnoseDto>(),
                drCodg = p_objInfo["doccode"].ToString(),
                admDeptCodg = p_objInfo["DIAGDEPT_CHR"].ToString(),
                admDeptName = p_objInfo["deptname_vchr"].ToString(),
                dscgDeptCodg = p_objInfo["DIAGDEPT_CHR"].ToString(),
                dscgDeptName = p_objInfo["deptname_vchr"].ToString(),
                medMdtrtType = "1",
                medType = medType,
                orderDtos = new List<OrderDto>(),
                matnStas = p_objInfo["matnstas_int"].ToString(),
                medfeeSumamt = "0.00",
                ownpayAmt = "0",
                selfpayAmt = "0",
                acctPayamt = "0",
                maAmt = "0",
                hifpPayamt = "0",
                setlTotlnum = "1",
                insutype = insutype,
                reimFlag = "1",
                outSetlFlag = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString()) ? "1" : "0",
                operationDtos = new List<OperationDto>(),
                diseNo = "",
                diseName = "",
                sincHealLv = "",
                hisMdCnt = ""
            };

            //诊断信息
            for (int i = 0; i < dtbZd.Rows.Count; i++)
            {
                // Each diagnosis id is CASEHISID_CHR with its 1-based position appended, and
                // diasSrtNo carries the same number. With CASEHISID_CHR "H9" and two diagnoses,
                // the ids are "H91" and "H92", and only the first gets maindiseFlag "1".
                DiagnoseDto zitem = new DiagnoseDto()
                {
                    diseId = p_objInfo["CASEHISID_CHR"].ToString() + (i + 1).ToString(),
                    inoutDiseType = "1",
                    maindiseFlag = i == 0 ? "1" : "0",
                    diasSrtNo = (i + 1).ToString(),
                    diseCodg = dtbZd.Rows[i]["diagnose_code"].ToString(),
                    diseName = dtbZd.Rows[i]["diagnose_desc"].ToString(),
                    diseDate = ""
                };

                encoun.diagnoseDtos.Add(zitem);
            }


            // Details use the same drop rule as the non-GB builder, so a row missing hilist_code
            // or amt adds no OrderDto.
            for (int i = 0; i < dtbYpMx.Rows.Count; i++)
            {
                if (String.IsNullOrEmpty(dtbYpMx.Rows[i]["hilist_code"].ToString())
                    || String.IsNullOrEmpty(dtbYpMx.Rows[i]["amt"].ToString()))
                    continue;

                String chrgitm_lv = "3";//3自费 1甲类	2：乙类
                // The first matching word wins, so level text containing both "甲类" and "乙类" is
                // sent as "1".
                if (dtbYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("甲类"))
                    chrgitm_lv = "1";
                else if (dtbYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("乙类"))
                    chrgitm_lv = "2";

                String drortProfttl = "234";//234其他 232西医副主任医师	231西医主任医师	233西医主治医师	235西医医师
                // As in the non-GB builder, the deputy title is tested first because it also
                // contains "主任". A title with none of the words keeps the default set just above.
                if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("副主任"))
                    drortProfttl = "232";
                else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主任"))
                    drortProfttl = "231";
                else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主诊"))
                    drortProfttl = "233";
                else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("医士"))
                    drortProfttl = "235";

                // hilistType and chrgType are empty strings at every hjalriria except 0000990.
                // Level prices, own-pay and self-pay are fixed at zero, and only cnt, pric and
                // sumamt carry the row's real values. hosplistDosform keeps the local dosage-form
                // name, while hilistDosform carries the mapped code. Both order dates are the
                // recipe date.
                OrderDto ritem = new OrderDto()
                {
                    rxId = dtbYpMx.Rows[i]["rx_drord_no"].ToString(),
                    rxno = p_strOutpatRecipeID,
                    grpno = "",
                    longDrordFlag = "0",

                    hilistType = m_strGetOPHilistType(dtbYpMx.Rows[i]["ITEMOPCALCTYPE_CHR"].ToString()),
                    chrgType = m_strGetOPChrgType(dtbYpMx.Rows[i]["ITEMOPCALCTYPE_CHR"].ToString()),
                    drordBhvr = "1",

                    hilistCode = dtbYpMx.Rows[i]["hilist_code"].ToString(),
                    hilistName = dtbYpMx.Rows[i]["hilist_name"].ToString(),
                    hilistDosform = m_mthTurndrug_dosform(dtbYpMx.Rows[i]["dosform"].ToString()),
                    hilistLv = chrgitm_lv,//3自费 1甲类	2：乙类//（限价）收费标准
                    hilistPric = "0.00",
                    lv1HospItemPric = "0",
                    lv2HospItemPric = "0",
                    lv3HospItemPric = "0",
                    hilistMemo = "",
                    hosplistCode = dtbYpMx.Rows[i]["fixmedins_hilist_id"].ToString(),
                    hosplistName = dtbYpMx.Rows[i]["fixmedins_hilist_name"].ToString(),
                    hosplistDosform = dtbYpMx.Rows[i]["dosform"].ToString(),
                    cnt = dtbYpMx.Rows[i]["cnt"].ToString(),
                    pric = dtbYpMx.Rows[i]["pric"].ToString(),
                    sumamt = dtbYpMx.Rows[i]["amt"].ToString(),
                    ownpayAmt = "0.00",
                    selfpayAmt = "0.00", //可设为空
                    spec = dtbYpMx.Rows[i]["spec"].ToString(),
                    specUnt = dtbYpMx.Rows[i]["prcunt"].ToString(),
                    drordBegnDate = Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordStopDate = Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),//门诊
                    drordDeptCodg = dtbYpMx.Rows[i]["EXECDEPTID_CHR"].ToString(),
                    drordDeptName = dtbYpMx.Rows[i]["EXECDEPTNAME_VCHR"].ToString(),
                    drordDrCodg = p_objInfo["doccode"].ToString(),
                    drordDrName = p_objInfo["docname"].ToString(),
                    drordDrProfttl = drortProfttl,
                    currDrordFlag = "1",//非必填
                    extendOrderMap = new List<ExtendOrderMap>(),//非转接模式组织数据为空
                };

                // Orders are attached to the single encounter in detail-table order.
                encoun.orderDtos.Add(ritem);
            }

            // The request holds exactly one patient with one encounter, and the encounter is added
            // only after its diagnoses and orders are complete.
            pItem.encounterDtos.Add(encoun);
            input.data.patientDtos.Add(pItem);

            // The typed Excute returns a wrapper whose output is a ResponseApi3101_Vo, carrying
            // the code, message and result list read below.
            ResponseYBApiData<ResponseApi3101_Vo> output = provider.Excute<RequestApi3101_Vo, ResponseApi3101_Vo>(input);
            // A nonzero infcode stops the audit. The message puts the request's info value before
            // the error text, which starts on a new line.
            if (output.infcode != 0)
            {
                UtilHelper.ShowWarn(input.info + "门诊提醒接口调用出错：\r\n" + output.err_msg, "医保智能监管系统提示");
                return false;
            }
            else if (output.output.result == null || output.output.result.Count == 0)
            {
                // An empty result list alone does not pass. A nonzero output code is shown as an
                // output error and gives false, while code 0 returns true silently, with no OK box
                // like the non-GB path shows.
                if (output.output.code != 0)
                {
                    UtilHelper.ShowWarn(input.info + "门诊提醒接口输出错误：\r\n" + output.output.message, "医保智能监管系统提示");
                    return false;
                }
                else
                    return true;
            }
            else
            {
                // With findings, ResultShowGB is shown modally. Closing it without OK ends the
                // audit with a warning and false. OK with dspoWay "2" returns false without a
                // further message, and OK with any other dspoWay, for example "1", returns true.
                ResultShowGB form = new ResultShowGB(ybClassEnum);
                form.mReturnData = output.output;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                    return false;
                }
                else if (form.dspoWay == "2")
                {
                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Maps the outpatient calc type to hilistType. Only hjalriria 0000990 has a mapping, and
        /// there any unlisted code gives "201". Every other hjalriria gets an empty string. This
        /// method must stay in step with m_strGetOPChrgType, where 1014, 1032 and 1033 are the
        /// group that gives "08".
        /// </summary>
        private string m_strGetOPHilistType(string ITEMOPCALCTYPE)
        {
            // The hjalriria ID is read from the global value tool on every call, so the mapping
            // follows whichever hjalriria is current when the request is built.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000990")
            {
                // The switch compares whole strings exactly. "1003" gives "102" and "1032" gives
                // "301", while a padded or empty code falls to the default "201".
                switch (ITEMOPCALCTYPE)
                {
                    case "1001":
                    case "1002":
                    case "1049":
                        return "101";//药品增加hilistType字段
                    case "1003":
                        return "102";
                    case "1014":
                    case "1032":
                    case "1033":
                        return "301";//器材
                    default:
                        return "201"; //诊疗
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Maps the outpatient calc type to chrgType for hjalriria 0000990 only. Other hjalririas get
        /// an empty string. Unlisted codes give "14", the same as the listed 1012, 1019, 1022, 1024
        /// and 1029. 1001 and 1049 share "09", while 1002 and 1003 each get their own code,
        /// although all four fall in the drug groups of m_strGetOPHilistType.
        /// </summary>
        private string m_strGetOPChrgType(string ITEMOPCALCTYPE)
        {
            // Same hjalriria gate as m_strGetOPHilistType, so for a given row the two fields are
            // either both filled or both empty.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000990")
            {
                switch (ITEMOPCALCTYPE)
                {
                    // 1011 returns the one-character "1", while every other branch returns a
                    // two-character code.
                    case "1011":
                        return "1";
                    case "1030":
                        return "02";
                    case "1005":
                    case "1006":
                    case "1007":
                    case "1008":
                    case "1009":
                    case "1015":
                    case "1031":
                        return "03";
                    case "1004":
                        return "04";
                    case "1010":
                    case "1016":
                    case "1034":
                    case "1035":
                    case "1036":
                    case "1037":
                    case "1038":
                    case "1039":
                    case "1040":
                    case "1041":
                    case "1042":
                    case "1043":
                    case "1044":
                    case "1045":
                    case "1046":
                    case "1047":
                    case "1048":
                        return "05";
                    case "1017":
                        return "06";
                    case "1021":
                        return "07";
                    case "1014":
                    case "1032":
                    case "1033":
                        return "08";
                    case "1001":
                    case "1049":
                        return "09";
                    case "1003":
                        return "10";
                    case "1002":
                        return "11";
                    case "1050":
                        return "13";
                    // 1012 and the group below both return "14", the same value as the default
                    // branch.
                    case "1012":
                        return "14";
                    case "1019":
                    case "1022":
                    case "1024":
                    case "1029":
                        return "14";
                    case "1013":
                        return "15";
                    // Any code not listed, including an empty one, yields "14".
                    default:
                        return "14";
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Inpatient counterpart of m_strGetOPHilistType, keyed by the ITEMIPCALCTYPE_CHR values of
        /// order details. For hjalriria 0000990 it returns "101" for 3001, 3002 and 3049, "102" for
        /// 3003, "301" for 3013, 3032 and 3033, and "201" for anything else. Every other hjalriria
        /// gets an empty string. Its "301" group holds the same three codes as the "08" group of
        /// m_strGetIPChrgType.
        /// </summary>
        private string m_strGetIPHilistType(string ITEMOPCALCTYPE)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000990")
            {
                switch (ITEMOPCALCTYPE)
                {
                    case "3001":
                    case "3002":
                    case "3049":
                        return "101";
                    case "3003":
                        return "102";
                    case "3013":
                    case "3032":
                    case "3033":
                        return "301";//器材
                    default:
                        return "201";
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Inpatient chrgType, for hjalriria 0000990 only. 3049 sits in the "101" drug group of
        /// m_strGetIPHilistType but gives "14" here, the same as the default. Of the three drug
        /// calc types, only 3001 gives "09".
        /// </summary>
        private string m_strGetIPChrgType(string ITEMOPCALCTYPE)
        {
            // Same gate on the current hjalriria ID as the other three mappers, so both inpatient
            // fields are empty elsewhere.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000990")
            {
                switch (ITEMOPCALCTYPE)
                {
                    case "3031":
                        return "02";
                    case "3005":
                    case "3006":
                    case "3007":
                    case "3008":
                    case "3009":
                    case "3014":
                        return "03";
                    case "3004":
                        return "04";
                    case "3010":
                    case "3015":
                    case "3017":
                    case "3034":
                    case "3035":
                    case "3036":
                    case "3037":
                    case "3038":
                    case "3039":
                    case "3040":
                    case "3041":
                    case "3042":
                    case "3043":
                    case "3044":
                    case "3045":
                    case "3046":
                    case "3047":
                    case "3048":
                        return "05";
                    case "3016":
                        return "06";
                    case "3021":
                        return "07";
                    case "3013":
                    case "3032":
                    case "3033":
                        return "08";
                    case "3001":
                        return "09";
                    // 3020 gives the one-character "1", matching what 1011 gives in the outpatient
                    // table.
                    case "3020":
                        return "1";
                    case "3003":
                        return "10";
                    case "3002":
                        return "11";
                    case "3024":
                        return "13";
                    case "3011":
                    case "3018":
                    case "3019":
                    case "3022":
                    case "3023":
                    case "3025":
                    case "3026":
                    case "3027":
                    case "3028":
                    case "3029":
                    case "3030":
                        return "14";
                    // 3012 is the only code that gives "15".
                    case "3012":
                        return "15";
                    case "3049":
                        return "14";
                    // Any code not listed, including an empty one, yields "14".
                    default:
                        return "14";
                }
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// 处方保存前，收费前
        /// </summary>
        /// <param name="p_strOutpatRecipeID"></param>
        /// <param name="jsonCharge"></param>
        /// <returns></returns>
        public bool m_blnPreCharge_MZ(string p_strOutpatRecipeID, string jsonCharge)
        {
            // With the switch off this returns true at once. jsonCharge is not parsed and no
            // recipe data is read, so the non-GB path has no pre-charge check.
            if (m_blnUseZHYBZNSH_GB)
            {
                return m_blnPreCharge_MZ_GB(p_strOutpatRecipeID, jsonCharge);
            }
            else
                return true;
        }
        /// <summary>
        /// 处方保存前，收费前 --国标
        /// </summary>
        /// <param name="p_strOutpatRecipeID"></param>
        /// <param name="jsonCharge"></param>
        /// <returns></returns>
        public bool m_blnPreCharge_MZ_GB(string p_strOutpatRecipeID, string jsonCharge)
        {
            // The charge JSON is parsed before any query, so malformed text makes JObject.Parse
            // throw before any dialog appears. The text must be a JSON object, because
            // JObject.Parse rejects arrays.
            var o = Newtonsoft.Json.Linq.JObject.Parse(jsonCharge);

            DataTable dt = new DataTable();
            // Same recipe lookup as the save-time audit, but a missing recipe is reported with a
            // plain MessageBox instead of UtilHelper.ShowWarn.
            objCom.m_lngGetRecipeInfo(p_strOutpatRecipeID, out dt);
            if (dt == null || !(dt.Rows.Count > 0))
            {
                MessageBox.Show("未查到该患者的信息。");
                return false;
            }
            DataRow p_objInfo = dt.Rows[0];
            YBClassEnum ybClassEnum = App.BuildYBClassEnum(p_objInfo["PAYTYPEID_CHR"].ToString());

            YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, "3101");
            provider.IsYD = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString());


            //诊断信息
            DataTable dtbZd = m_dtbGetDiagnoses_AuditMZ(p_strOutpatRecipeID);
            if (dtbZd.Rows.Count == 0)
            {
                UtilHelper.ShowWarn("请先填写门诊病历的诊断", "医保智能监管系统提示");
                return false;
            }

            //处方明细
            DataTable dtbYpMx = new DataTable();
            objCom.m_lngGetInsOutpatrecipedeInfo(p_strOutpatRecipeID, out dtbYpMx);

            RequestApi3101_Vo input = new RequestApi3101_Vo();
            // trigScen "2" marks this pre-charge build. Apart from that value and the six amounts,
            // the request matches the one built by m_blnAuditOrder_MZ_GB.
            input.data = new RequestApi3101_Data_Vo()
            {
                patientDtos = new List<PatientDto>(),
                trigScen = "2"
            };

            //患者基本信息区域
            string v_gender = "0";
            if (p_objInfo["sex_chr"].ToString() == "男") v_gender = "1";
            else if (p_objInfo["sex_chr"].ToString() == "女") v_gender = "2";
            string poolarea = "1";
            if (p_objInfo["insuplc_admdvs_vchr"] != DBNull.Value && !String.IsNullOrEmpty(p_objInfo["insuplc_admdvs_vchr"].ToString()))
                poolarea = p_objInfo["insuplc_admdvs_vchr"].ToString();
            PatientDto pItem = new PatientDto()
            {
                patnId = p_objInfo["idcard_chr"].ToString(),
                patnName = p_objInfo["lastname_vchr"].ToString(),
                gend = v_gender,
                brdy = Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"),
                poolarea = poolarea,
                currMdtrtId = p_strOutpatRecipeID,
                encounterDtos = new List<EncounterDto>()
            };

            //就诊信息
            frmInputSomeParam vfrmInputSomeParam = new frmInputSomeParam();
            vfrmInputSomeParam.txtXM.Text = p_objInfo["lastname_vchr"].ToString();
            vfrmInputSomeParam.txtXB.Text = p_objInfo["sex_chr"].ToString();
            vfrmInputSomeParam.txtSFZ.Text = p_objInfo["idcard_chr"].ToString();
            vfrmInputSomeParam.txtNL.Text = UtilHelper.m_strCalAge(Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"), Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]));
            vfrmInputSomeParam.txtPaytype.Text = p_objInfo["paytypename_vchr"].ToString();
            vfrmInputSomeParam.strDefalutMedTypeCode = "11";

            if (vfrmInputSomeParam.ShowDialog() != DialogResult.OK)
            {
                UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                return false;
            }

            String medType = vfrmInputSomeParam.medType.SelectItemCode;
            // The encounter below takes its six amounts from jsonCharge by key: medfeeSumamt,
            // ownpayAmt, selfpayAmt, acctPayamt, maAmt and hifpPayamt. Each key must be present,
            // because the JObject indexer returns null for a missing key and ToString then throws.
            // A string value such as "120.50" is sent as written, without quotes.
            String insutype = vfrmInputSomeParam.insutype.SelectItemCode;

            //医疗情况
            EncounterDto encoun = new EncounterDto()
            {
                mdtrtId = p_strOutpatRecipeID,
                medinsId = provider.OrganCode,
                medinsName = provider.OrganName,
                medinsAdmdvs = provider.OrganXZQHCode,
                medinsType = provider.OrganType,
                medinsLv = provider.OrganLv,
                wardareaCodg = "",
                wardno = "",
                bedno = "",
                admDate = Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                dscgDate = "",
                dscgMainDiseCodg = dtbZd.Rows[0]["diagnose_code"].ToString(),
                dscgMainDiseName = dtbZd.Rows[0]["diagnose_desc"].ToString(),
                diagnoseDtos = new List<DiagnoseDto>(),
                drCodg = p_objInfo["doccode"].ToString(),
                admDeptCodg = p_objInfo["DIAGDEPT_CHR"].ToString(),
                admDeptName = p_objInfo["deptname_vchr"].ToString(),
                dscgDeptCodg = p_objInfo["DIAGDEPT_CHR"].ToString(),
                dscgDeptName = p_objInfo["deptname_vchr"].ToString(),
                medMdtrtType = "1",
                medType = medType,
                orderDtos = new List<OrderDto>(),
                matnStas = p_objInfo["matnstas_int"].ToString(),
                medfeeSumamt = ((o)["medfeeSumamt"]).ToString(),
                ownpayAmt = ((o)["ownpayAmt"]).ToString(),
                selfpayAmt = ((o)["selfpayAmt"]).ToString(),
                acctPayamt = ((o)["acctPayamt"]).ToString(),
                maAmt = ((o)["maAmt"]).ToString(),
                hifpPayamt = ((o)["hifpPayamt"]).ToString(),
                setlTotlnum = "1",
                insutype = insutype,
                reimFlag = "1",
                outSetlFlag = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString()) ? "1" : "0",
                operationDtos = new List<OperationDto>(),
                diseNo = "",
                diseName = "",
                sincHealLv = "",
                hisMdCnt = ""
            };

            //诊断信息
            for (int i = 0; i < dtbZd.Rows.Count; i++)
            {
                DiagnoseDto zitem = new DiagnoseDto()
                {
                    diseId = p_objInfo["CASEHISID_CHR"].ToString() + (i + 1).ToString(),
                    inoutDiseType = "1",
                    maindiseFlag = i == 0 ? "1" : "0",
                    diasSrtNo = (i + 1).ToString(),
                    diseCodg = dtbZd.Rows[i]["diagnose_code"].ToString(),
                    diseName = dtbZd.Rows[i]["diagnose_desc"].ToString(),
                    diseDate = ""
                };

                encoun.diagnoseDtos.Add(zitem);
            }


            // From here the diagnoses and orders are built exactly as in m_blnAuditOrder_MZ_GB, so
            // both builders produce identical lists for the same recipe.
            for (int i = 0; i < dtbYpMx.Rows.Count; i++)
            {
                if (String.IsNullOrEmpty(dtbYpMx.Rows[i]["hilist_code"].ToString())
                    || String.IsNullOrEmpty(dtbYpMx.Rows[i]["amt"].ToString()))
                    continue;

                String chrgitm_lv = "3";//3自费 1甲类	2：乙类
                if (dtbYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("甲类"))
                    chrgitm_lv = "1";
                else if (dtbYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("乙类"))
                    chrgitm_lv = "2";

                String drortProfttl = "234";//234其他 232西医副主任医师	231西医主任医师	233西医主治医师	235西医医师
                if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("副主任"))
                    drortProfttl = "232";
                else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主任"))
                    drortProfttl = "231";
                else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主诊"))
                    drortProfttl = "233";
                else if (dtbYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("医士"))
                    drortProfttl = "235";

                // This order mapping is identical to the save-time audit, including the hilistType
                // and chrgType that apply only to hjalriria 0000990.
                OrderDto ritem = new OrderDto()
                {
                    rxId = dtbYpMx.Rows[i]["rx_drord_no"].ToString(),
                    rxno = p_strOutpatRecipeID,
                    grpno = "",
                    longDrordFlag = "0",

                    hilistType = m_strGetOPHilistType(dtbYpMx.Rows[i]["ITEMOPCALCTYPE_CHR"].ToString()),
                    chrgType = m_strGetOPChrgType(dtbYpMx.Rows[i]["ITEMOPCALCTYPE_CHR"].ToString()),
                    drordBhvr = "1",

                    hilistCode = dtbYpMx.Rows[i]["hilist_code"].ToString(),
                    hilistName = dtbYpMx.Rows[i]["hilist_name"].ToString(),
                    hilistDosform = m_mthTurndrug_dosform(dtbYpMx.Rows[i]["dosform"].ToString()),
                    hilistLv = chrgitm_lv,//3自费 1甲类	2：乙类//（限价）收费标准
                    hilistPric = "0.00",
                    lv1HospItemPric = "0",
                    lv2HospItemPric = "0",
                    lv3HospItemPric = "0",
                    hilistMemo = "",
                    hosplistCode = dtbYpMx.Rows[i]["fixmedins_hilist_id"].ToString(),
                    hosplistName = dtbYpMx.Rows[i]["fixmedins_hilist_name"].ToString(),
                    hosplistDosform = dtbYpMx.Rows[i]["dosform"].ToString(),
                    cnt = dtbYpMx.Rows[i]["cnt"].ToString(),
                    pric = dtbYpMx.Rows[i]["pric"].ToString(),
                    sumamt = dtbYpMx.Rows[i]["amt"].ToString(),
                    ownpayAmt = "0.00",
                    selfpayAmt = "0.00", //可设为空
                    spec = dtbYpMx.Rows[i]["spec"].ToString(),
                    specUnt = dtbYpMx.Rows[i]["prcunt"].ToString(),
                    drordBegnDate = Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordStopDate = Convert.ToDateTime(p_objInfo["RECIPEORGDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordDeptCodg = dtbYpMx.Rows[i]["EXECDEPTID_CHR"].ToString(),
                    drordDeptName = dtbYpMx.Rows[i]["EXECDEPTNAME_VCHR"].ToString(),
                    drordDrCodg = p_objInfo["doccode"].ToString(),
                    drordDrName = p_objInfo["docname"].ToString(),
                    drordDrProfttl = drortProfttl,
                    currDrordFlag = "1",//非必填
                    extendOrderMap = new List<ExtendOrderMap>(),//非转接模式组织数据为空
                };

                encoun.orderDtos.Add(ritem);
            }

            pItem.encounterDtos.Add(encoun);
            input.data.patientDtos.Add(pItem);

            ResponseYBApiData<ResponseApi3101_Vo> output = provider.Excute<RequestApi3101_Vo, ResponseApi3101_Vo>(input);
            if (output.infcode != 0)
            {
                UtilHelper.ShowWarn(input.info + "门诊提醒接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                return false;
            }
            else if (output.output.result == null || output.output.result.Count == 0)
            {
                // Same result rules as the save-time audit: a nonzero output code fails, and code
                // 0 with no findings passes silently.
                if (output.output.code != 0)
                {
                    UtilHelper.ShowWarn(input.info + "门诊提醒接口输出错误：\r\n" + output.output.message, "医保智能监管系统提示");
                    return false;
                }
                else
                    return true;
            }
            else
            {
                // The result form decides as in m_blnAuditOrder_MZ_GB: no OK means abort, dspoWay
                // "2" means false, anything else true.
                ResultShowGB form = new ResultShowGB(ybClassEnum);
                form.mReturnData = output.output;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                    return false;
                }
                else if (form.dspoWay == "2")
                {
                    return false;
                }
                else
                    return true;
            }
        }


        #endregion

        #region 住院

        /// <summary>
        /// 医保智能审核系统 --住院模块
        /// </summary>
        /// <param name="m_objPatient">病人信息</param>
        public void m_mthRemindOpdPatientInfo_ZY(clsBIHPatientInfo m_objPatient)
        {
            // With the switch on, the call goes to m_mthRemindOpdPatientInfo_ZY_GB and nothing
            // else happens here.
            if (m_blnUseZHYBZNSH_GB)
            {
                m_mthRemindOpdPatientInfo_ZY_GB(m_objPatient);
            }
            else
            {
                // The null check guards only the non-GB form; the GB branch passes the object on
                // as given.
                if (m_objPatient == null)
                {
                    MessageBox.Show("未找到该病人的信息！", "提示");
                    return;
                }
                // The inpatient reminder form is shown modally with the patient set beforehand,
                // and its dialog result is not read.
                frmExamineAndRemind_ZY frm = new frmExamineAndRemind_ZY();
                frm.m_PatInfo = m_objPatient;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 医保智能审核系统 --住院模块 -- 国标
        /// </summary>
        /// <param name="m_objPatient">病人信息</param>
        public void m_mthRemindOpdPatientInfo_ZY_GB(clsBIHPatientInfo m_objPatient)
        {
        }

        /// <summary>
        /// Inpatient order audit. m_objPatient is dereferenced on both branches, so it must not be
        /// null. The GB branch passes only its registration ID, while the non-GB branch also reads
        /// its in-hjalriria number, department and pay type.
        /// </summary>
        public bool m_blnAudit_ZY(clsBIHPatientInfo m_objPatient)
        {
            if (m_blnUseZHYBZNSH_GB)
            {
                return m_blnAudit_ZY_GB(m_objPatient.m_strRegisterID);
            }
            else
            {
                DataTable dtjz = new DataTable();
                DataTable dtYpMx = new DataTable();
                // Registration and order details are both loaded before the row check, so the
                // order query runs even when the registration is not found.
                objCom.m_lngGetRegisterInfo_zy(m_objPatient.m_strRegisterID, out dtjz);
                objCom.m_lngGetOrderDetail(m_objPatient.m_strRegisterID, out dtYpMx);
                // Without a registration row nothing is sent, and false is returned after a
                // message.
                if (!(dtjz.Rows.Count > 0))
                {
                    MessageBox.Show("未查到该病人住院提醒记录");
                    return false;
                }

                RequestApi3166_Vo input = new RequestApi3166_Vo();

                string doctorCertno = string.Empty;
                // The doctor's ID card number is looked up from doctorid_chr. When the lookup
                // leaves it empty, the doctor ID itself is used, so isu_dr_codg and isu_dr_certno
                // are blank only when that ID is blank too.
                objCom.m_lngGetDoctorIDCard(dtjz.Rows[0]["doctorid_chr"].ToString(), out doctorCertno);
                if (string.IsNullOrEmpty(doctorCertno))
                    doctorCertno = dtjz.Rows[0]["doctorid_chr"].ToString();

                // createdate_dat is turned into text and parsed back with Convert.ToDateTime, so
                // an empty cell throws here. The value is sent in "yyyy-MM-dd HH:mm:ss" form.
                DateTime creatDate = Convert.ToDateTime(dtjz.Rows[0]["createdate_dat"].ToString());

                String btime = string.Empty;
                // Start and finish dates are optional. An empty cell leaves the field as an empty
                // string, and a filled one is reformatted to "yyyy-MM-dd HH:mm:ss".
                if (!string.IsNullOrEmpty(dtjz.Rows[0]["startdate_dat"].ToString()))
                    btime = Convert.ToDateTime(dtjz.Rows[0]["startdate_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                String etime = string.Empty;
                if (!string.IsNullOrEmpty(dtjz.Rows[0]["finishdate_dat"].ToString()))
                    etime = Convert.ToDateTime(dtjz.Rows[0]["finishdate_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                // Department fields come from the patient object, not the registration row. The
                // same local department ID and name fill both the insurance and the hjalriria
                // department fields.
                input.content = new RequestApi3166_Data_Vo()
                {
                    //患者基础信息
                    mdtrt_cert_type = dtjz.Rows[0]["mdtrt_cert_type"].ToString(),
                    mdtrt_cert_no = dtjz.Rows[0]["mdtrt_cert_no"].ToString(),
                    mdtrt_code = dtjz.Rows[0]["mdtrt_code"].ToString(),
                    mdtrt_sn = dtjz.Rows[0]["mdtrt_sn"].ToString(),
                    med_type = dtjz.Rows[0]["med_type"].ToString(),
                    psn_no = dtjz.Rows[0]["psn_no"].ToString(),
                    patn_name = dtjz.Rows[0]["patn_name"].ToString(),
                    gend = dtjz.Rows[0]["gend"].ToString(),
                    brdy = dtjz.Rows[0]["brdy"].ToString(),
                    insutype = dtjz.Rows[0]["insutype"].ToString(),
                    //住院开医嘱的科室信息
                    mdtrtsn = m_objPatient.m_strInHjalririaNo,
                    isu_dept_codg = m_objPatient.m_strDeptID,
                    isu_dept_name = m_objPatient.m_strDeptName,
                    isu_hosp_dept_codg = m_objPatient.m_strDeptID,
                    isu_hosp_dept_name = m_objPatient.m_strDeptName,
                    //开医嘱的医师信息
                    isu_dr_codg = doctorCertno,
                    isu_dr_certno = doctorCertno,
                    isu_cert_no = dtjz.Rows[0]["doctorid_chr"].ToString(),
                    isu_dr_name = dtjz.Rows[0]["doctor_vchr"].ToString(),
                    isu_time = creatDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    //医嘱信息
                    drord_begntime = btime,
                    drord_endtime = etime,
                    drord_dscr = "",
                    drord_type = "",
                    drord_item_type = "",
                    drord_mel_codg = "",
                    drord_mel_name = "",
                };

                //药品信息
                input.content.order_detl = new List<RequestApi3166_order_detl>();
                for (int i = 0; i < dtYpMx.Rows.Count; i++)
                {
                    // Same drop rule as the outpatient builder, but here the item is created only
                    // after the check.
                    if (String.IsNullOrEmpty(dtYpMx.Rows[i]["hilist_code"].ToString())
                        || String.IsNullOrEmpty(dtYpMx.Rows[i]["amt"].ToString()))
                        continue;

                    RequestApi3166_order_detl item = new RequestApi3166_order_detl();

                    item.drord_no = dtYpMx.Rows[i]["drord_no"].ToString();
                    // Any drug_type other than "0", including an empty cell, is sent as "1". For
                    // "0", a charge type containing "材" gives "3" and any other gives "2". For
                    // example, "0" with "卫生材料费" gives "3".
                    if (dtYpMx.Rows[i]["drug_type"].ToString() != "0")
                        item.drug_type = "1";
                    else
                    {
                        if (dtYpMx.Rows[i]["med_chrgitm_type"].ToString().Contains("材"))
                            item.drug_type = "3";
                        else
                            item.drug_type = "2";
                    }
                    item.hilist_code = dtYpMx.Rows[i]["hilist_code"].ToString();
                    item.hilist_name = dtYpMx.Rows[i]["hilist_name"].ToString();
                    item.fixmedins_hilist_id = dtYpMx.Rows[i]["fixmedins_hilist_id"].ToString();
                    item.fixmedins_hilist_name = dtYpMx.Rows[i]["fixmedins_hilist_name"].ToString();

                    if (!String.IsNullOrEmpty(dtYpMx.Rows[i]["drugstdcode"].ToString()))
                        item.drugstdcode = dtYpMx.Rows[i]["drugstdcode"].ToString();
                    else
                        item.drugstdcode = "-";


                    item.prcunt = dtYpMx.Rows[i]["prcunt"].ToString();
                    item.pric = dtYpMx.Rows[i]["pric"].ToString();
                    // out_recipe and invo_item come from the detail row, unlike the fixed "0" and
                    // empty values of the outpatient builder.
                    item.out_recipe = dtYpMx.Rows[i]["out_recipe"].ToString();
                    item.spec = dtYpMx.Rows[i]["spec"].ToString();
                    item.invo_item = dtYpMx.Rows[i]["invo_item"].ToString();

                    item.dosform = m_mthTurndrug_dosform(dtYpMx.Rows[i]["dosform"].ToString());
                    item.use_frqu = m_mthTurnused_frqu(dtYpMx.Rows[i]["use_frqu"].ToString());
                    item.sin_dos = dtYpMx.Rows[i]["sin_dos"].ToString();
                    item.sin_dos_unt = dtYpMx.Rows[i]["sin_dos_unt"].ToString();
                    item.cnt = dtYpMx.Rows[i]["cnt"].ToString();
                    // The quantity unit comes from its own cnt_prcunt column and falls back to "次"
                    // when that is empty.
                    if (!String.IsNullOrEmpty(dtYpMx.Rows[i]["cnt_prcunt"].ToString()))
                        item.cnt_prcunt = dtYpMx.Rows[i]["cnt_prcunt"].ToString();
                    else
                        item.cnt_prcunt = "次";

                    item.medc_way_codg = m_mthTurnMedc_way_code(dtYpMx.Rows[i]["medc_way_name"].ToString());
                    item.medc_way_name = dtYpMx.Rows[i]["medc_way_name"].ToString();

                    item.medc_days = dtYpMx.Rows[i]["medc_days"].ToString();
                    item.amt = dtYpMx.Rows[i]["amt"].ToString();
                    item.selfpay_prop = "";
                    // The charge type is converted by m_mthTurnName, so "西药费" is sent as "09" and
                    // unrecognised text as "14".
                    item.med_chrgitm_type = m_mthTurnName(dtYpMx.Rows[i]["med_chrgitm_type"].ToString());
                    if (dtYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("甲类"))
                        item.chrgitm_lv = "1";
                    else if (dtYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("乙类"))
                        item.chrgitm_lv = "2";
                    else
                        item.chrgitm_lv = "3";

                    // Same title order as the outpatient builder: the deputy title is checked
                    // before "主任", and "234" covers everything else.
                    if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("副主任"))
                        item.drord_dr_profttl = "232";
                    else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主任"))
                        item.drord_dr_profttl = "231";
                    else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主诊"))
                        item.drord_dr_profttl = "233";
                    else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("医士"))
                        item.drord_dr_profttl = "235";
                    else
                        item.drord_dr_profttl = "234";

                    // The medication days column also serves as dsae_days.
                    item.dsae_days = dtYpMx.Rows[i]["medc_days"].ToString();
                    item.part_codg = dtYpMx.Rows[i]["part_codg"].ToString();
                    item.part_name = dtYpMx.Rows[i]["part_name"].ToString();
                    item.rx_drord_txt = "";

                    input.content.order_detl.Add(item);
                }
                //如果没有药品信息，就不用提交审核了
                if (!(input.content.order_detl.Count > 0))
                {
                    // If every detail row was dropped, true is returned with no call and no
                    // message, so the caller proceeds as if the audit passed. The diagnosis
                    // strings are not even parsed in that case.
                    return true;
                }

                // Diagnosis names and codes arrive as two comma-separated strings, split with
                // empty entries removed and then paired by position. "A,B" with "C1,C2" gives C1/A
                // as main and C2/B. An empty name string gives no diagnoses, and if the names
                // outnumber the codes, indexing v_DiagnosesID throws.
                String[] v_Diagnoses = dtjz.Rows[0]["Diagnoses"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                String[] v_DiagnosesID = dtjz.Rows[0]["DiagnosesID"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                //诊断信息
                input.content.diag_info = new List<RequestApi3166_diag_info>();
                for (int i = 0; i < v_Diagnoses.Length; i++)
                {
                    RequestApi3166_diag_info item = new RequestApi3166_diag_info();
                    if (i == 0)
                        item.maindiag_flag = "1";
                    else
                        item.maindiag_flag = "0";
                    // Every inpatient diagnosis here carries type code "31", against "2" in the
                    // outpatient table.
                    item.ipt_dise_type_code = "31";
                    item.diag_code = v_DiagnosesID[i];
                    item.diag_name = v_Diagnoses[i];

                    input.content.diag_info.Add(item);
                }

                //手术信息
                input.content.oprn_info = new List<RequestApi3166_oprn_info>();

                // The insurance class comes from the patient object's pay type rather than from
                // the registration row.
                YBClassEnum ybClassEnum = App.BuildYBClassEnum(m_objPatient.m_strPayTypeID);
                YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, input.info);
                ResponseYBApiData<ResponseApi_Vo> output = provider.Excute<RequestApi3166_Vo, ResponseApi_Vo>(input);
                // Reply handling matches the non-GB outpatient audit, with inpatient wording in
                // the messages.
                if (output.infcode != 0)
                {
                    UtilHelper.ShowWarn(input.info + "住院审核接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                    return false;
                }
                else if (output.output.result == null || output.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("住院审核无违规信息", "医保智能监管系统提示");
                    return true;
                }
                else
                {
                    ResultShow form = new ResultShow(ybClassEnum);
                    form.mReturnData = output.output;
                    form.ShowDialog();

                    if (form.IsSuccess)
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// GB inpatient audit for a registration ID. It reads the registration row, loads order
        /// details, asks for medical and insurance types, and sends one encounter with one
        /// diagnosis taken from the registration's main diagnosis, every usable order and every
        /// surgical record found. trigScen is "4", and neither diagnoses nor orders are required to
        /// be present.
        /// </summary>
        public bool m_blnAudit_ZY_GB(string p_strRegisterID)
        {
            DataTable dt = new DataTable();

            // Registration data for the given ID fills dt; a null or empty result stops the audit
            // with a plain MessageBox.
            objCom.m_lngGetPatRegisterInfo(p_strRegisterID, out dt);

            if (dt == null || !(dt.Rows.Count > 0))
            {
                MessageBox.Show("未查到该患者的住院登记信息。");
                return false;
            }
            DataRow p_objInfo = dt.Rows[0];
            YBClassEnum ybClassEnum = App.BuildYBClassEnum(p_objInfo["PAYTYPEID_CHR"].ToString());

            YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, "3101");
            provider.IsYD = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString());


            DataTable dtYpMx = new DataTable();

            // The order table is not checked for rows, so an encounter with no orders is still
            // sent.
            objCom.m_lngGetOrderDetail(p_strRegisterID, out dtYpMx);

            RequestApi3101_Vo input = new RequestApi3101_Vo();
            // trigScen "4" marks this inpatient audit; the inpatient pre-charge uses "9".
            input.data = new RequestApi3101_Data_Vo()
            {
                patientDtos = new List<PatientDto>(),
                trigScen = "4"
            };

            //患者基本信息区域
            string v_gender = "0";
            if (p_objInfo["sex_chr"].ToString() == "男") v_gender = "1";
            else if (p_objInfo["sex_chr"].ToString() == "女") v_gender = "2";
            string poolarea = "1";
            if (p_objInfo["insuplc_admdvs_vchr"] != DBNull.Value && !String.IsNullOrEmpty(p_objInfo["insuplc_admdvs_vchr"].ToString()))
                poolarea = p_objInfo["insuplc_admdvs_vchr"].ToString();
            PatientDto pItem = new PatientDto()
            {
                patnId = p_objInfo["idcard_chr"].ToString(),
                patnName = p_objInfo["lastname_vchr"].ToString(),
                gend = v_gender,
                brdy = Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"),
                poolarea = poolarea,
                currMdtrtId = p_strRegisterID,
                encounterDtos = new List<EncounterDto>()
            };

            //就诊信息
            frmInputSomeParam vfrmInputSomeParam = new frmInputSomeParam();
            vfrmInputSomeParam.txtXM.Text = p_objInfo["lastname_vchr"].ToString();
            vfrmInputSomeParam.txtXB.Text = p_objInfo["sex_chr"].ToString();
            vfrmInputSomeParam.txtSFZ.Text = p_objInfo["idcard_chr"].ToString();
            // Age is computed up to INPATIENT_DAT, which, like birth_dat, must convert to a date.
            vfrmInputSomeParam.txtNL.Text = UtilHelper.m_strCalAge(Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"), Convert.ToDateTime(p_objInfo["INPATIENT_DAT"]));
            vfrmInputSomeParam.txtPaytype.Text = p_objInfo["paytypename_vchr"].ToString();
            // "21" is passed as the default medical type code, instead of the outpatient "11".
            vfrmInputSomeParam.strDefalutMedTypeCode = "21";

            if (vfrmInputSomeParam.ShowDialog() != DialogResult.OK)
            {
                UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                return false;
            }

            String medType = vfrmInputSomeParam.medType.SelectItemCode;
            // The encounter uses the registration ID as mdtrtId, the bed code, INPATIENT_DAT as
            // admission date, and DIAGNOSEID_CHR and DIAGNOSE_VCHR as main disease. DEPTID_CHR
            // fills both admission and discharge departments, medMdtrtType is "2" and the amounts
            // are zeros.
            String insutype = vfrmInputSomeParam.insutype.SelectItemCode;

            //医疗情况
            EncounterDto encoun = new EncounterDto()
            {
                mdtrtId = p_strRegisterID,
                medinsId = provider.OrganCode,
                medinsName = provider.OrganName,
                medinsAdmdvs = provider.OrganXZQHCode,
                medinsType = provider.OrganType,
                medinsLv = provider.OrganLv,
                wardareaCodg = "",
                wardno = "",
                bedno = p_objInfo["bedcode"].ToString(),
                admDate = Convert.ToDateTime(p_objInfo["INPATIENT_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                dscgDate = "",
                dscgMainDiseCodg = p_objInfo["DIAGNOSEID_CHR"].ToString(),
                dscgMainDiseName = p_objInfo["DIAGNOSE_VCHR"].ToString(),
                diagnoseDtos = new List<DiagnoseDto>(),
                drCodg = p_objInfo["doccode"].ToString(),
                admDeptCodg = p_objInfo["DEPTID_CHR"].ToString(),
                admDeptName = p_objInfo["deptname_vchr"].ToString(),
                dscgDeptCodg = p_objInfo["DEPTID_CHR"].ToString(),
                dscgDeptName = p_objInfo["deptname_vchr"].ToString(),
                medMdtrtType = "2",
                medType = medType,
                orderDtos = new List<OrderDto>(),
                matnStas = p_objInfo["matnstas_int"].ToString(),
                medfeeSumamt = "0.00",
                ownpayAmt = "0",
                selfpayAmt = "0",
                acctPayamt = "0",
                maAmt = "0",
                hifpPayamt = "0",
                setlTotlnum = "1",
                insutype = insutype,
                reimFlag = "1",
                outSetlFlag = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString()) ? "1" : "0",
                operationDtos = new List<OperationDto>(),
                diseNo = "",
                diseName = "",
                sincHealLv = "",
                hisMdCnt = ""
            };

            //诊断信息
            {

                // Exactly one diagnosis is sent, built from the registration row. Its id is the
                // registration ID with "1" appended, for example "R5" gives "R51". It is sent even
                // when the code and name cells are empty.
                DiagnoseDto zitem = new DiagnoseDto()
                {
                    diseId = p_strRegisterID + "1",
                    inoutDiseType = "1",
                    maindiseFlag = "1",
                    diasSrtNo = "1",
                    diseCodg = p_objInfo["DIAGNOSEID_CHR"].ToString(),
                    diseName = p_objInfo["DIAGNOSE_VCHR"].ToString(),
                    diseDate = ""
                };

                encoun.diagnoseDtos.Add(zitem);
            }

            // Orders are built from every usable detail row with the outpatient drop rule.
            for (int i = 0; i < dtYpMx.Rows.Count; i++)
            {
                if (String.IsNullOrEmpty(dtYpMx.Rows[i]["hilist_code"].ToString())
                    || String.IsNullOrEmpty(dtYpMx.Rows[i]["amt"].ToString()))
                    continue;

                String chrgitm_lv = "3";//3自费 1甲类	2：乙类
                if (dtYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("甲类"))
                    chrgitm_lv = "1";
                else if (dtYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("乙类"))
                    chrgitm_lv = "2";

                String drortProfttl = "234";//234其他 232西医副主任医师	231西医主任医师	233西医主治医师	235西医医师
                if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("副主任"))
                    drortProfttl = "232";
                else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主任"))
                    drortProfttl = "231";
                else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主诊"))
                    drortProfttl = "233";
                else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("医士"))
                    drortProfttl = "235";

                // rxId and rxno both carry drord_no, and longDrordFlag is "1" only when
                // EXECUTETYPE_INT reads exactly "1". STARTDATE_DAT must convert to a date, while a
                // DBNull FINISHDATE_DAT gives an empty stop date. The ordering doctor comes from
                // the order row's doccode and CREATOR_CHR rather than from the registration.
                OrderDto ritem = new OrderDto()
                {
                    rxId = dtYpMx.Rows[i]["drord_no"].ToString(),
                    rxno = dtYpMx.Rows[i]["drord_no"].ToString(),
                    grpno = "",
                    longDrordFlag = dtYpMx.Rows[i]["EXECUTETYPE_INT"].ToString() == "1" ? "1" : "0",

                    hilistType = m_strGetIPHilistType(dtYpMx.Rows[i]["ITEMIPCALCTYPE_CHR"].ToString()),
                    chrgType = m_strGetIPChrgType(dtYpMx.Rows[i]["ITEMIPCALCTYPE_CHR"].ToString()),
                    drordBhvr = "1",

                    hilistCode = dtYpMx.Rows[i]["hilist_code"].ToString(),
                    hilistName = dtYpMx.Rows[i]["hilist_name"].ToString(),
                    hilistDosform = m_mthTurndrug_dosform(dtYpMx.Rows[i]["dosform"].ToString()),
                    hilistLv = chrgitm_lv,//3自费 1甲类	2：乙类//（限价）收费标准
                    hilistPric = "0.00",
                    lv1HospItemPric = "0",
                    lv2HospItemPric = "0",
                    lv3HospItemPric = "0",
                    hilistMemo = "",
                    hosplistCode = dtYpMx.Rows[i]["fixmedins_hilist_id"].ToString(),
                    hosplistName = dtYpMx.Rows[i]["fixmedins_hilist_name"].ToString(),
                    hosplistDosform = dtYpMx.Rows[i]["dosform"].ToString(),
                    cnt = dtYpMx.Rows[i]["cnt"].ToString(),
                    pric = dtYpMx.Rows[i]["pric"].ToString(),
                    sumamt = dtYpMx.Rows[i]["amt"].ToString(),
                    ownpayAmt = "0.00",
                    selfpayAmt = "0.00", //可设为空
                    spec = dtYpMx.Rows[i]["spec"].ToString(),
                    specUnt = dtYpMx.Rows[i]["prcunt"].ToString(),
                    drordBegnDate = Convert.ToDateTime(dtYpMx.Rows[i]["STARTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordStopDate = dtYpMx.Rows[i]["FINISHDATE_DAT"] == DBNull.Value ? "" : Convert.ToDateTime(dtYpMx.Rows[i]["FINISHDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordDeptCodg = dtYpMx.Rows[i]["EXECDEPTID_CHR"].ToString(),
                    drordDeptName = dtYpMx.Rows[i]["execdeptname"].ToString(),
                    drordDrCodg = dtYpMx.Rows[i]["doccode"].ToString(),
                    drordDrName = dtYpMx.Rows[i]["CREATOR_CHR"].ToString(),
                    drordDrProfttl = drortProfttl,
                    currDrordFlag = "1",//非必填
                    extendOrderMap = new List<ExtendOrderMap>(),//非转接模式组织数据为空
                };

                encoun.orderDtos.Add(ritem);
            }

            // The out parameter assigns dtYh, so it needs no initial value.
            DataTable dtYh;//手术记录
            objCom.m_lngGetPatOprInfo(p_strRegisterID, out dtYh);
            // A null or empty surgical table leaves operationDtos as the empty list created with
            // the encounter.
            if (dtYh != null && dtYh.Rows.Count > 0)
            {
                for (int f = 0; f < dtYh.Rows.Count; f++)
                {
                    DataRow drYh = dtYh.Rows[f];
                    // The first surgical record is the main operation. ANAID_INT serves as the
                    // record id, and OPERATIONDATE_DAT must convert to a date. The operation code,
                    // operator code and both anaesthetist fields are sent empty.
                    OperationDto oitem = new OperationDto()
                    {
                        setlListOprnId = drYh["ANAID_INT"].ToString(),
                        oprnCode = "",
                        oprnName = drYh["OPERATIONNAME_CHR"].ToString(),
                        mainOprnFlag = f == 0 ? "1" : "0",
                        oprnDate = Convert.ToDateTime(drYh["OPERATIONDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                        anstWay = drYh["anamode_chr"].ToString(),//麻醉方式代码
                        operDrName = drYh["EMPLOYEENAME_CHR"].ToString(),
                        operDrCode = "",
                        anstDrName = "",
                        anstDrCode = ""
                    };

                    encoun.operationDtos.Add(oitem);
                }
            }

            // The encounter is added after its diagnosis, orders and operations are complete,
            // giving one patient with one encounter.
            pItem.encounterDtos.Add(encoun);
            input.data.patientDtos.Add(pItem);

            // The request is sent with the provider built for the registration's pay type and the
            // "3101" code.
            ResponseYBApiData<ResponseApi3101_Vo> output = provider.Excute<RequestApi3101_Vo, ResponseApi3101_Vo>(input);
            if (output.infcode != 0)
            {
                UtilHelper.ShowWarn(input.info + "住院提醒接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                return false;
            }
            else if (output.output.result == null || output.output.result.Count == 0)
            {
                // An empty result list with a nonzero output code fails with the output message;
                // code 0 passes without a message.
                if (output.output.code != 0)
                {
                    UtilHelper.ShowWarn(input.info + "住院提醒接口输出错误：\r\n" + output.output.message, "医保智能监管系统提示");
                    return false;
                }
                else
                    return true;
            }
            else
            {
                // The result form decides as in the outpatient GB audits: no OK aborts, dspoWay
                // "2" gives false, and any other value gives true.
                ResultShowGB form = new ResultShowGB(ybClassEnum);
                form.mReturnData = output.output;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                    return false;
                }
                else if (form.dspoWay == "2")
                {
                    return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// 保存医嘱前，收费前
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="jsonCharge"></param>
        /// <returns></returns>
        public bool m_blnPreCharge_ZY(string p_strRegisterID, string jsonCharge)
        {
            // With the switch off this returns true at once, without parsing jsonCharge or reading
            // any data.
            if (m_blnUseZHYBZNSH_GB)
            {
                return m_blnPreCharge_ZY_GB(p_strRegisterID, jsonCharge);
            }
            else
                return true;
        }
        /// <summary>
        /// 保存医嘱前，收费前 -- 国标
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="jsonCharge"></param>
        /// <returns></returns>
        public bool m_blnPreCharge_ZY_GB(string p_strRegisterID, string jsonCharge)
        {
            // Parsed before any query, so malformed or non-object JSON throws before a dialog is
            // shown.
            var o = Newtonsoft.Json.Linq.JObject.Parse(jsonCharge);

            DataTable dt = new DataTable();

            objCom.m_lngGetPatRegisterInfo(p_strRegisterID, out dt);

            if (dt == null || !(dt.Rows.Count > 0))
            {
                MessageBox.Show("未查到该患者的住院登记信息。");
                return false;
            }
            DataRow p_objInfo = dt.Rows[0];
            YBClassEnum ybClassEnum = App.BuildYBClassEnum(p_objInfo["PAYTYPEID_CHR"].ToString());

            YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, "3101");
            provider.IsYD = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString());

            //医嘱明细
            DataTable dtYpMx = new DataTable();

            objCom.m_lngGetOrderDetail(p_strRegisterID, out dtYpMx);

            RequestApi3101_Vo input = new RequestApi3101_Vo();
            // trigScen "9" marks the inpatient pre-charge build.
            input.data = new RequestApi3101_Data_Vo()
            {
                patientDtos = new List<PatientDto>(),
                trigScen = "9"
            };

            //患者基本信息区域
            string v_gender = "0";
            if (p_objInfo["sex_chr"].ToString() == "男") v_gender = "1";
            else if (p_objInfo["sex_chr"].ToString() == "女") v_gender = "2";
            string poolarea = "1";
            if (p_objInfo["insuplc_admdvs_vchr"] != DBNull.Value && !String.IsNullOrEmpty(p_objInfo["insuplc_admdvs_vchr"].ToString()))
                poolarea = p_objInfo["insuplc_admdvs_vchr"].ToString();
            PatientDto pItem = new PatientDto()
            {
                patnId = p_objInfo["idcard_chr"].ToString(),
                patnName = p_objInfo["lastname_vchr"].ToString(),
                gend = v_gender,
                brdy = Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"),
                poolarea = poolarea,
                currMdtrtId = p_strRegisterID,
                encounterDtos = new List<EncounterDto>()
            };

            //就诊信息
            frmInputSomeParam vfrmInputSomeParam = new frmInputSomeParam();
            vfrmInputSomeParam.txtXM.Text = p_objInfo["lastname_vchr"].ToString();
            vfrmInputSomeParam.txtXB.Text = p_objInfo["sex_chr"].ToString();
            vfrmInputSomeParam.txtSFZ.Text = p_objInfo["idcard_chr"].ToString();
            vfrmInputSomeParam.txtNL.Text = UtilHelper.m_strCalAge(Convert.ToDateTime(p_objInfo["birth_dat"]).ToString("yyyy-MM-dd"), Convert.ToDateTime(p_objInfo["INPATIENT_DAT"]));
            vfrmInputSomeParam.txtPaytype.Text = p_objInfo["paytypename_vchr"].ToString();
            vfrmInputSomeParam.strDefalutMedTypeCode = "21";

            if (vfrmInputSomeParam.ShowDialog() != DialogResult.OK)
            {
                UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                return false;
            }

            // Apart from trigScen, this request differs from m_blnAudit_ZY_GB only in three ways.
            // The discharge department comes from the lookup below, the six amounts are read from
            // jsonCharge by key (each key must exist, or ToString throws on the null the indexer
            // returns), and no surgical records are attached.
            String medType = vfrmInputSomeParam.medType.SelectItemCode;
            String insutype = vfrmInputSomeParam.insutype.SelectItemCode;

            string v_OutDeptCodg;
            string v_OutDeptName;
            // The discharge department is looked up by registration ID and returned through two
            // out strings.
            objCom.m_lngGetOutDeptInfo(p_strRegisterID, out v_OutDeptCodg, out v_OutDeptName);
            // When the looked-up code is empty, both code and name are replaced by the admission
            // department, so any name the lookup returned alongside an empty code is discarded.
            if (String.IsNullOrEmpty(v_OutDeptCodg))
            {
                v_OutDeptCodg = p_objInfo["DEPTID_CHR"].ToString();
                v_OutDeptName = p_objInfo["deptname_vchr"].ToString();
            }

            //医疗情况
            EncounterDto encoun = new EncounterDto()
            {
                mdtrtId = p_strRegisterID,
                medinsId = provider.OrganCode,
                medinsName = provider.OrganName,
                medinsAdmdvs = provider.OrganXZQHCode,
                medinsType = provider.OrganType,
                medinsLv = provider.OrganLv,
                wardareaCodg = "",
                wardno = "",
                bedno = p_objInfo["bedcode"].ToString(),
                admDate = Convert.ToDateTime(p_objInfo["INPATIENT_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                dscgDate = "",
                dscgMainDiseCodg = p_objInfo["DIAGNOSEID_CHR"].ToString(),
                dscgMainDiseName = p_objInfo["DIAGNOSE_VCHR"].ToString(),
                diagnoseDtos = new List<DiagnoseDto>(),
                drCodg = p_objInfo["doccode"].ToString(),
                admDeptCodg = p_objInfo["DEPTID_CHR"].ToString(),
                admDeptName = p_objInfo["deptname_vchr"].ToString(),
                dscgDeptCodg = v_OutDeptCodg,
                dscgDeptName = v_OutDeptName,
                medMdtrtType = "2",
                medType = medType,
                orderDtos = new List<OrderDto>(),
                matnStas = p_objInfo["matnstas_int"].ToString(),
                medfeeSumamt = ((o)["medfeeSumamt"]).ToString(),
                ownpayAmt = ((o)["ownpayAmt"]).ToString(),
                selfpayAmt = ((o)["selfpayAmt"]).ToString(),
                acctPayamt = ((o)["acctPayamt"]).ToString(),
                maAmt = ((o)["maAmt"]).ToString(),
                hifpPayamt = ((o)["hifpPayamt"]).ToString(),
                setlTotlnum = "1",
                insutype = insutype,
                reimFlag = "1",
                outSetlFlag = App.IsYiDi(p_objInfo["PAYTYPEID_CHR"].ToString()) ? "1" : "0",
                operationDtos = new List<OperationDto>(),
                diseNo = "",
                diseName = "",
                sincHealLv = "",
                hisMdCnt = ""
            };

            //诊断信息
            {

                // Same single diagnosis as the inpatient audit: registration ID with "1" appended,
                // flagged main.
                DiagnoseDto zitem = new DiagnoseDto()
                {
                    diseId = p_strRegisterID + "1",
                    inoutDiseType = "1",
                    maindiseFlag = "1",
                    diasSrtNo = "1",
                    diseCodg = p_objInfo["DIAGNOSEID_CHR"].ToString(),
                    diseName = p_objInfo["DIAGNOSE_VCHR"].ToString(),
                    diseDate = ""
                };

                encoun.diagnoseDtos.Add(zitem);
            }

            // Orders follow the same drop rule and field mapping as m_blnAudit_ZY_GB.
            for (int i = 0; i < dtYpMx.Rows.Count; i++)
            {
                if (String.IsNullOrEmpty(dtYpMx.Rows[i]["hilist_code"].ToString())
                    || String.IsNullOrEmpty(dtYpMx.Rows[i]["amt"].ToString()))
                    continue;

                String chrgitm_lv = "3";//3自费 1甲类	2：乙类
                if (dtYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("甲类"))
                    chrgitm_lv = "1";
                else if (dtYpMx.Rows[i]["chrgitm_lv"].ToString().Contains("乙类"))
                    chrgitm_lv = "2";

                String drortProfttl = "234";//234其他 232西医副主任医师	231西医主任医师	233西医主治医师	235西医医师
                if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("副主任"))
                    drortProfttl = "232";
                else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主任"))
                    drortProfttl = "231";
                else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("主诊"))
                    drortProfttl = "233";
                else if (dtYpMx.Rows[i]["drord_dr_profttl"].ToString().Contains("医士"))
                    drortProfttl = "235";

                // rxId and rxno both use drord_no, and the stop date stays empty for a DBNull
                // FINISHDATE_DAT, as in the inpatient audit.
                OrderDto ritem = new OrderDto()
                {
                    rxId = dtYpMx.Rows[i]["drord_no"].ToString(),
                    rxno = dtYpMx.Rows[i]["drord_no"].ToString(),
                    grpno = "",
                    longDrordFlag = dtYpMx.Rows[i]["EXECUTETYPE_INT"].ToString() == "1" ? "1" : "0",

                    hilistType = m_strGetIPHilistType(dtYpMx.Rows[i]["ITEMIPCALCTYPE_CHR"].ToString()),
                    chrgType = m_strGetIPChrgType(dtYpMx.Rows[i]["ITEMIPCALCTYPE_CHR"].ToString()),
                    drordBhvr = "1",

                    hilistCode = dtYpMx.Rows[i]["hilist_code"].ToString(),
                    hilistName = dtYpMx.Rows[i]["hilist_name"].ToString(),
                    hilistDosform = m_mthTurndrug_dosform(dtYpMx.Rows[i]["dosform"].ToString()),
                    hilistLv = chrgitm_lv,//3自费 1甲类	2：乙类//（限价）收费标准
                    hilistPric = "0.00",
                    lv1HospItemPric = "0",
                    lv2HospItemPric = "0",
                    lv3HospItemPric = "0",
                    hilistMemo = "",
                    hosplistCode = dtYpMx.Rows[i]["fixmedins_hilist_id"].ToString(),
                    hosplistName = dtYpMx.Rows[i]["fixmedins_hilist_name"].ToString(),
                    hosplistDosform = dtYpMx.Rows[i]["dosform"].ToString(),
                    cnt = dtYpMx.Rows[i]["cnt"].ToString(),
                    pric = dtYpMx.Rows[i]["pric"].ToString(),
                    sumamt = dtYpMx.Rows[i]["amt"].ToString(),
                    ownpayAmt = "0.00",
                    selfpayAmt = "0.00", //可设为空
                    spec = dtYpMx.Rows[i]["spec"].ToString(),
                    specUnt = dtYpMx.Rows[i]["prcunt"].ToString(),
                    drordBegnDate = Convert.ToDateTime(dtYpMx.Rows[i]["STARTDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordStopDate = dtYpMx.Rows[i]["FINISHDATE_DAT"] == DBNull.Value ? "" : Convert.ToDateTime(dtYpMx.Rows[i]["FINISHDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss"),
                    drordDeptCodg = dtYpMx.Rows[i]["EXECDEPTID_CHR"].ToString(),
                    drordDeptName = dtYpMx.Rows[i]["execdeptname"].ToString(),
                    drordDrCodg = dtYpMx.Rows[i]["doccode"].ToString(),
                    drordDrName = dtYpMx.Rows[i]["CREATOR_CHR"].ToString(),
                    drordDrProfttl = drortProfttl,
                    currDrordFlag = "1",//非必填
                    extendOrderMap = new List<ExtendOrderMap>(),//非转接模式组织数据为空
                };

                encoun.orderDtos.Add(ritem);
            }

            // operationDtos stays the empty list created with the encounter, because this method
            // reads no surgical records.
            pItem.encounterDtos.Add(encoun);
            input.data.patientDtos.Add(pItem);

            ResponseYBApiData<ResponseApi3101_Vo> output = provider.Excute<RequestApi3101_Vo, ResponseApi3101_Vo>(input);
            if (output.infcode != 0)
            {
                UtilHelper.ShowWarn(input.info + "住院提醒接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                return false;
            }
            else if (output.output.result == null || output.output.result.Count == 0)
            {
                // An empty result list passes only when the output code is 0.
                if (output.output.code != 0)
                {
                    UtilHelper.ShowWarn(input.info + "住院提醒接口输出错误：\r\n" + output.output.message, "医保智能监管系统提示");
                    return false;
                }
                else
                    return true;
            }
            else
            {
                // A cancelled result form aborts, dspoWay "2" returns false, and any other choice
                // returns true.
                ResultShowGB form = new ResultShowGB(ybClassEnum);
                form.mReturnData = output.output;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    UtilHelper.ShowWarn("操作被中止。", "医保智能监管系统提示");
                    return false;
                }
                else if (form.dspoWay == "2")
                {
                    return false;
                }
                else
                    return true;
            }
        }

        #endregion

        #region 特殊
        /// <summary>
        /// 名称转化
        /// </summary>
        /// <param name="strHisName">his的名称</param>
        /// <returns></returns>
        public string m_mthTurnName(string strHisName)
        {
            // Tests the trimmed text for each word in a fixed order, and the first match wins.
            // "卫生材料费" gives "08", "中药饮片费" gives "10", and "检查治疗费" gives "03" because "检查" is
            // tested before "治疗". Trim throws on null, so callers pass cell text from ToString.
            string strName = string.Empty;

            if (strHisName.Trim().Contains("床位"))
                strName = "01";
            else if (strHisName.Trim().Contains("诊察"))
                strName = "02";
            else if (strHisName.Trim().Contains("检查"))
                strName = "03";
            else if (strHisName.Trim().Contains("化验"))
                strName = "04";
            else if (strHisName.Trim().Contains("治疗"))
                strName = "05";
            else if (strHisName.Trim().Contains("手术"))
                strName = "06";
            else if (strHisName.Trim().Contains("护理"))
                strName = "07";
            else if (strHisName.Trim().Contains("卫生材料"))
                strName = "08";
            else if (strHisName.Trim().Contains("西药"))
                strName = "09";
            else if (strHisName.Trim().Contains("中药饮片"))
                strName = "10";
            else if (strHisName.Trim().Contains("中成药"))
                strName = "11";
            else if (strHisName.Trim().Contains("诊疗"))
                strName = "12";
            else if (strHisName.Trim().Contains("挂号"))
                strName = "13";
            else
                strName = "14";

            // Text with none of the listed words, empty text included, returns "14".
            return strName;

        }

        /// <summary>
        /// 用药频次转化
        /// </summary>
        /// <param name="strHisName">his的名称</param>
        /// <returns></returns>
        public string m_mthTurnused_frqu(string strHisName)
        {
            // Frequencies are matched as whole, case-sensitive strings with no trimming. "qd" and
            // "1次" both give "11", "q8h" gives "36", and "QD", " qd" or an empty string fall to
            // "62".
            string strName = string.Empty;

            if (strHisName == "qd" || strHisName == "1次")
                strName = "11";//1次/日
            else if (strHisName == "qd")
                strName = "11";
            else if (strHisName == "bid")
                strName = "12";
            else if (strHisName == "tid")
                strName = "13";
            else if (strHisName == "qid")
                strName = "14";
            else if (strHisName == "qw")
                strName = "21";
            else if (strHisName == "biw")
                strName = "22";
            else if (strHisName == "tiw")
                strName = "23";
            else if (strHisName == "qh")
                strName = "31";
            else if (strHisName == "q2h")
                strName = "32";
            else if (strHisName == "q4h")
                strName = "33";
            else if (strHisName == "q5h")
                strName = "34";
            else if (strHisName == "q6h")
                strName = "35";
            else if (strHisName == "q8h")
                strName = "36";
            else if (strHisName == "q12h")
                strName = "37";
            else if (strHisName == "qn")
                strName = "41";
            else if (strHisName == "qod")
                strName = "42";
            else if (strHisName == "q5d")
                strName = "43";
            else if (strHisName == "q10d")
                strName = "44";
            else if (strHisName == "12 小时维持")
                strName = "51";
            else if (strHisName == "24 小时维持")
                strName = "52";
            else if (strHisName == "st")
                strName = "61";
            else
                strName = "62";

            // Null input compares unequal to every literal, so it also returns "62".
            return strName;
        }

        /// <summary>
        /// 药品剂型转化
        /// </summary>
        /// <param name="strHisName">his的名称</param>
        /// <returns></returns>
        public string m_mthTurndrug_dosform(string strHisName)
        {
            // Every test below is a separate if with no else, so all of them run. A name listed
            // more than once ends with the value of its last matching line, and a name never
            // listed keeps "290000". Null input matches nothing and also returns "290000".
            string drugType = "290000";

            // "片剂" appears only here, so it returns "100000".
            if (strHisName == "片剂")
                drugType = "100000";
            if (strHisName == "胶囊剂") drugType = "110000";
            if (strHisName == "口服液体剂") drugType = "120000";
            if (strHisName == "颗粒与溶液") drugType = "300000";//海南        
            if (strHisName == "丸剂") drugType = "130000";
            if (strHisName == "颗粒剂") drugType = "140000";
            if (strHisName == "散剂") drugType = "150000";
            if (strHisName == "外用液体剂") drugType = "160000";
            if (strHisName == "注射剂") drugType = "170000";//湖南   
            if (strHisName == "软膏剂") drugType = "180000";
            if (strHisName == "凝胶剂") drugType = "190000";
            if (strHisName == "硬膏剂") drugType = "200000";
            if (strHisName == "贴剂") drugType = "210000";
            if (strHisName == "涂剂") drugType = "220000";
            if (strHisName == "栓剂") drugType = "230000";
            if (strHisName == "眼用制剂") drugType = "240000";
            if (strHisName == "鼻用制剂") drugType = "250000";//湖南        
            if (strHisName == "耳用制剂") drugType = "260000";//海南        
            if (strHisName == "吸入剂") drugType = "270000";
            if (strHisName == "植入剂") drugType = "280000";
            if (strHisName == "其他剂型") drugType = "290000";
            if (strHisName == "口服常释片剂") drugType = "100100";
            if (strHisName == "缓释控释片剂") drugType = "100200";
            if (strHisName == "其他片剂") drugType = "100300";

            if (strHisName == "口服常释胶囊剂") drugType = "110100";
            if (strHisName == "缓释控释胶囊剂") drugType = "110200";
            if (strHisName == "其他胶囊剂") drugType = "110300";
            if (strHisName == "医保口服液体剂") drugType = "120100";//海南        
            if (strHisName == "其他口服液体剂") drugType = "120200";//海南        
            if (strHisName == "颗粒剂") drugType = "120300";//海南     

            if (strHisName == "浓缩丸") drugType = "130100";
            if (strHisName == "蜜丸") drugType = "130200";
            if (strHisName == "水蜜丸") drugType = "130300";
            if (strHisName == "水丸") drugType = "130400";
            if (strHisName == "糊丸") drugType = "130500";
            if (strHisName == "微丸") drugType = "130600";
            if (strHisName == "滴丸") drugType = "130700";
            if (strHisName == "蜡丸") drugType = "130800";
            if (strHisName == "其他丸剂") drugType = "130900";

            if (strHisName == "颗粒剂") drugType = "140100";
            if (strHisName == "散剂") drugType = "150100";
            if (strHisName == "粉剂") drugType = "150200";
            if (strHisName == "外用液体剂") drugType = "160100";
            if (strHisName == "注射用无菌粉末") drugType = "170100";//湖南    
            if (strHisName == "注射液") drugType = "170200";//湖南        
            if (strHisName == "软膏剂") drugType = "180100";
            if (strHisName == "乳膏剂") drugType = "180200";
            if (strHisName == "霜剂") drugType = "180300";
            if (strHisName == "糊剂") drugType = "180400";
            if (strHisName == "油膏剂") drugType = "180500";

            if (strHisName == "凝胶剂") drugType = "190100";
            if (strHisName == "乳胶剂") drugType = "190200";
            if (strHisName == "膏药剂") drugType = "200100";
            if (strHisName == "医保贴剂") drugType = "210100";//海南    
            if (strHisName == "其他贴剂") drugType = "210200";//海南      

            if (strHisName == "涂剂") drugType = "220100";
            if (strHisName == "栓剂") drugType = "230100";
            if (strHisName == "眼用制剂") drugType = "240100";
            if (strHisName == "鼻用制剂") drugType = "250100";
            if (strHisName == "耳用制剂") drugType = "260100";//海南  
            if (strHisName == "吸入剂") drugType = "270100";
            if (strHisName == "植入剂") drugType = "280100";
            if (strHisName == "其他剂型") drugType = "290100";

            //*************************下级别
            if (strHisName == "素片") drugType = "100101";
            if (strHisName == "糖衣片") drugType = "100102";
            if (strHisName == "薄膜衣片") drugType = "100103";
            if (strHisName == "肠溶片") drugType = "100104";
            if (strHisName == "分散片") drugType = "100105";
            if (strHisName == "普通片") drugType = "100199";
            if (strHisName == "缓释片") drugType = "100201";
            if (strHisName == "控释片") drugType = "100202";
            if (strHisName == "肠溶缓释片") drugType = "100203";
            if (strHisName == "口崩缓释片") drugType = "100204";
            if (strHisName == "咀嚼片") drugType = "100301";
            if (strHisName == "泡腾片") drugType = "100302";
            if (strHisName == "速释片") drugType = "100303";
            if (strHisName == "多层片") drugType = "100304";
            if (strHisName == "舌下片") drugType = "100305";
            if (strHisName == "含片") drugType = "100306";
            if (strHisName == "口腔崩解片") drugType = "100307";
            if (strHisName == "口腔贴片") drugType = "100308";
            if (strHisName == "口颊片") drugType = "100309";
            if (strHisName == "控释口颊片") drugType = "100310";
            if (strHisName == "纸片") drugType = "100311";
            if (strHisName == "阴道片") drugType = "100312";
            if (strHisName == "阴道泡腾片") drugType = "100313";
            if (strHisName == "外用片") drugType = "100314";

            // "胶囊剂" was also set to "110000" above; this later line wins, so it returns "110101".
            if (strHisName == "胶囊剂") drugType = "110101";
            if (strHisName == "肠溶胶囊") drugType = "110102";
            if (strHisName == "软胶囊(胶丸) ") drugType = "110103";
            if (strHisName == "肠溶软胶囊(肠溶胶丸) ") drugType = "110104";
            if (strHisName == "肠溶微丸胶囊") drugType = "110105";
            if (strHisName == "缓释胶囊") drugType = "110201";
            if (strHisName == "肠溶缓释胶囊") drugType = "110202";
            if (strHisName == "控释胶囊") drugType = "110203";
            if (strHisName == "双释放肠溶胶囊") drugType = "110204";
            if (strHisName == "微囊(微丸)胶囊") drugType = "110301";
            if (strHisName == "阴道胶囊剂") drugType = "110302";
            if (strHisName == "阴道用软胶囊") drugType = "110303";

            if (strHisName == "合剂（含口服液）") drugType = "120101";//海南
            if (strHisName == "口服混悬剂") drugType = "120102";//海南
            if (strHisName == "干混悬剂") drugType = "120103";//海南
            if (strHisName == "口服乳液") drugType = "120104";
            if (strHisName == "口服溶液剂") drugType = "120105";
            if (strHisName == "口服酊剂") drugType = "120106";
            if (strHisName == "糖浆剂") drugType = "120107";
            if (strHisName == "滴剂") drugType = "120108";
            if (strHisName == "胶剂") drugType = "120109";
            if (strHisName == "胶浆剂") drugType = "120110";
            if (strHisName == "混悬滴剂") drugType = "120111";
            if (strHisName == "缓释混悬剂") drugType = "120201";
            if (strHisName == "露剂") drugType = "120202";
            if (strHisName == "酏剂") drugType = "120203";
            if (strHisName == "浸膏剂") drugType = "120204";
            if (strHisName == "流浸膏剂") drugType = "120205";
            if (strHisName == "煎膏剂") drugType = "120206";
            if (strHisName == "滴剂（胶囊型）") drugType = "120207";
            if (strHisName == "细粒剂") drugType = "120308";//海南 drugType=，颗粒剂	P0101	细粒剂
            if (strHisName == "茶剂") drugType = "120309";//海南 drugType=，颗粒剂	P0101	茶剂=
            if (strHisName == "泡腾颗粒剂") drugType = "120310";//海南 drugType=，颗粒剂	P0101	泡腾型颗粒剂
            if (strHisName == "混悬颗粒剂") drugType = "120311";//海南 drugType=，颗粒剂	P0101	混悬型颗粒剂
            if (strHisName == "控释颗粒剂") drugType = "120312";//海南 drugType=，颗粒剂	P0101	控释型颗粒剂
            if (strHisName == "颗粒剂") drugType = "120313";//海南 drugType=，颗粒剂	P0101	普通颗粒剂
            if (strHisName == "缓释颗粒剂") drugType = "120314";//海南 drugType=，颗粒剂	P0101	缓释型颗粒剂

            if (strHisName == "浓缩水丸") drugType = "130101";
            if (strHisName == "浓缩水蜜丸") drugType = "130102";
            if (strHisName == "浓缩蜜丸") drugType = "130103";
            if (strHisName == "大蜜丸") drugType = "130201";//海南 drugType=，丸剂	T0202	大蜜丸
            if (strHisName == "小蜜丸") drugType = "130202";//海南 drugType=，丸剂	T0202	小蜜丸
            if (strHisName == "水蜜丸") drugType = "130301";//海南 drugType=，丸剂	T0203	水蜜丸
            if (strHisName == "水丸") drugType = "130401";//海南 drugType=，丸剂	T0204	水丸
            if (strHisName == "糊丸") drugType = "130501";
            if (strHisName == "微丸") drugType = "130601";//海南 drugType=，丸剂	T0206	微丸
            if (strHisName == "滴丸") drugType = "130701";//海南 drugType=，丸剂	T0207	滴丸
            if (strHisName == "蜡丸") drugType = "130801";//海南 drugType=，丸剂	T0208	蜡丸
            if (strHisName == "丸剂") drugType = "130901";//海南 drugType=，丸剂	T0209	丸剂
            if (strHisName == "糖丸") drugType = "130902";//海南
            if (strHisName == "缓释丸") drugType = "130903";//海南 drugType=，丸剂	T0209	缓释丸

            // The last test for "颗粒剂", so its result is "140101" and its earlier assignments
            // further up have no effect on the output.
            if (strHisName == "颗粒剂") drugType = "140101";//海南 drugType=，颗粒剂	P0101	颗粒剂
            if (strHisName == "细粒剂") drugType = "140102";//海南 drugType=，颗粒剂	P0101	细粒剂
            if (strHisName == "茶剂") drugType = "140103";//海南 drugType=，颗粒剂	P0101	茶剂=
            if (strHisName == "泡腾颗粒剂") drugType = "140104";//海南 drugType=，颗粒剂	P0101	泡腾型颗粒剂
            if (strHisName == "混悬颗粒剂") drugType = "140105";//海南 drugType=，颗粒剂	P0101	混悬型颗粒剂
            if (strHisName == "缓释颗粒剂") drugType = "140106";//海南 drugType=，颗粒剂	P0101	缓释型颗粒剂
            if (strHisName == "控释颗粒剂") drugType = "140107";//海南 drugType=，颗粒剂	P0101	控释型颗粒剂

            if (strHisName == "口服散剂") drugType = "150101";
            if (strHisName == "外用散剂") drugType = "150102";
            if (strHisName == "口服粉剂") drugType = "150201";
            if (strHisName == "外用粉剂") drugType = "150202";
            if (strHisName == "溶液剂") drugType = "160101";
            if (strHisName == "洗剂") drugType = "160102";
            if (strHisName == "冲洗剂") drugType = "160103";
            if (strHisName == "搽剂") drugType = "160104";
            if (strHisName == "油剂") drugType = "160105";
            if (strHisName == "含漱液") drugType = "160106";
            if (strHisName == "外用酊剂") drugType = "160107";
            if (strHisName == "醑剂") drugType = "160108";
            if (strHisName == "灌肠剂") drugType = "160109";
            if (strHisName == "外用混悬剂") drugType = "160110";
            if (strHisName == "泡沫剂") drugType = "160111";
            if (strHisName == "粉针剂") drugType = "170101";
            if (strHisName == "冻干粉针剂") drugType = "170102";
            if (strHisName == "溶媒结晶粉针剂") drugType = "170103";
            if (strHisName == "注射用无菌粉针") drugType = "170199";
            if (strHisName == "大容量注射液") drugType = "170201";
            if (strHisName == "小容量注射液") drugType = "170202";
            if (strHisName == "靶向制剂") drugType = "170203";
            if (strHisName == "软膏剂") drugType = "180101";
            if (strHisName == "阴道软膏剂") drugType = "180102";
            if (strHisName == "口腔软膏剂") drugType = "180103";
            if (strHisName == "乳膏剂") drugType = "180201";
            if (strHisName == "霜剂") drugType = "180301";
            if (strHisName == "糊剂") drugType = "180401";
            if (strHisName == "油膏剂") drugType = "180501";
            if (strHisName == "凝胶剂") drugType = "190101";
            if (strHisName == "混悬型凝胶剂") drugType = "190102";
            if (strHisName == "阴道凝胶剂") drugType = "190103";
            if (strHisName == "眼用凝胶剂") drugType = "190104";
            if (strHisName == "乳胶剂") drugType = "190201";
            if (strHisName == "膏药剂") drugType = "200101";
            if (strHisName == "贴剂") drugType = "210101";
            if (strHisName == "贴膏剂") drugType = "210102";
            if (strHisName == "透皮贴剂") drugType = "210103";
            if (strHisName == "膜剂") drugType = "210104";//海南
            if (strHisName == "凝胶贴膏") drugType = "210105";
            if (strHisName == "橡胶膏剂") drugType = "210201";//海南
            if (strHisName == "巴布膏剂") drugType = "210202";//海南
            if (strHisName == "控释贴剂") drugType = "210203";//海南
            if (strHisName == "贴脐片剂") drugType = "210204";//海南
            if (strHisName == "缓释透皮贴剂") drugType = "210205";//海南
            if (strHisName == "牙用缓释膜") drugType = "210206";//海南
            if (strHisName == "敷剂") drugType = "210207";//海南
            if (strHisName == "涂剂") drugType = "220101";
            if (strHisName == "涂膜剂") drugType = "220102";
            if (strHisName == "阴道栓") drugType = "230101";
            if (strHisName == "直肠栓") drugType = "230102";
            if (strHisName == "尿道栓") drugType = "230103";
            if (strHisName == "滴眼剂") drugType = "240101";
            if (strHisName == "眼膏剂") drugType = "240102";
            if (strHisName == "洗眼剂") drugType = "240103";
            if (strHisName == "眼膜剂") drugType = "240104";
            if (strHisName == "眼丸剂") drugType = "240105";
            if (strHisName == "滴鼻剂") drugType = "250101";
            if (strHisName == "洗鼻剂") drugType = "250102";
            if (strHisName == "滴耳剂") drugType = "260101";//海南 drugType=，耳用制剂	T0601	滴耳剂
            if (strHisName == "洗耳剂") drugType = "260102";//海南 drugType=，耳用制剂	T0601	洗耳剂
            if (strHisName == "耳丸剂") drugType = "260103";
            if (strHisName == "鼻用喷雾剂") drugType = "270101";
            if (strHisName == "气雾剂") drugType = "270102";
            if (strHisName == "喷雾剂") drugType = "270103";
            if (strHisName == "粉雾剂") drugType = "270104";
            if (strHisName == "吸入剂") drugType = "270105";
            if (strHisName == "吸入溶液剂") drugType = "270106";
            if (strHisName == "植入剂") drugType = "280101";
            if (strHisName == "缓释植入剂") drugType = "280102";

            if (strHisName == "密封源") drugType = "280103";
            if (strHisName == "冻干粉") drugType = "290101";
            if (strHisName == "曲剂") drugType = "290102";//海南  其他剂	T0701	曲剂	海南
            if (strHisName == "熨剂") drugType = "290103";//海南  其他剂	T0701	熨剂	海南
            if (strHisName == "酒剂") drugType = "290104";//海南  其他剂	T0701	酒剂	海南
            if (strHisName == "灸剂") drugType = "290105";//海南  其他剂	T0701	灸剂	海南
            if (strHisName == "锭剂") drugType = "290106";//海南  其他剂	T0701	锭剂	海南
            if (strHisName == "海绵剂") drugType = "290107";//海南
            if (strHisName == "药棒剂") drugType = "290108";//海南
            if (strHisName == "蜡棒") drugType = "290109";//海南
            if (strHisName == "牙周条") drugType = "290110";//海南
            if (strHisName == "口胶剂") drugType = "290111";//海南
            if (strHisName == "诊断试剂") drugType = "290112";//海南
            if (strHisName == "药盒") drugType = "290113";//海南
            if (strHisName == "纱布") drugType = "290114";//海南
            if (strHisName == "试纸") drugType = "290115";//海南
            if (strHisName == "湿巾") drugType = "290116";//海南
            if (strHisName == "宫内节育系统") drugType = "290117";//海南
            if (strHisName == "释氧剂") drugType = "290118";//海南
            if (strHisName == "去垢剂") drugType = "290119";//海南
            if (strHisName == "气体") drugType = "290120";//海南
            if (strHisName == "火棉胶剂") drugType = "290121";//海南
            if (strHisName == "原料") drugType = "290122";//海南
            // The last test for "其他剂型", so that name returns "290123" rather than the "290000" or
            // "290100" set earlier.
            if (strHisName == "其他剂型") drugType = "290123";
            if (strHisName == "熏蒸剂") drugType = "290124";
            if (strHisName == "点刺液") drugType = "290125";

            return drugType;
        }

        /// <summary>
        /// 药品单位转化
        /// </summary>
        /// <param name="strHisName">his的名称</param>
        /// <returns></returns>
        public string m_mthTurnPrcunt(string strHisName)
        {
            // Starts at "215" for any unlisted unit. As in the dosage-form table, every if runs,
            // so the last matching line decides.
            string drugType = "215";

            //海南
            if (strHisName == "瓶") drugType = "101";
            if (strHisName == "片") drugType = "102";
            if (strHisName == "支") drugType = "103";
            if (strHisName == "粒") drugType = "104";
            if (strHisName == "袋") drugType = "105";
            if (strHisName == "枚") drugType = "106";
            if (strHisName == "包") drugType = "107";
            if (strHisName == "管") drugType = "108";
            if (strHisName == "丸") drugType = "109";
            if (strHisName == "贴") drugType = "110";
            if (strHisName == "揿") drugType = "111";
            if (strHisName == "喷") drugType = "112";
            if (strHisName == "安瓿") drugType = "113";
            if (strHisName == "张") drugType = "114";
            if (strHisName == "盒") drugType = "115";
            if (strHisName == "块") drugType = "116";
            if (strHisName == "锭") drugType = "117";
            if (strHisName == "卷") drugType = "118";

            // This block reassigns 瓶, 盒, 包, 袋, 支 and 管, so those names return the 2xx codes here,
            // not their 1xx codes above.
            if (strHisName == "箱") drugType = "201";
            if (strHisName == "瓶") drugType = "202";
            if (strHisName == "盒") drugType = "203";
            if (strHisName == "罐") drugType = "204";
            if (strHisName == "包") drugType = "205";
            if (strHisName == "袋") drugType = "206";
            if (strHisName == "板") drugType = "207";
            if (strHisName == "件") drugType = "208";
            if (strHisName == "支") drugType = "209";
            if (strHisName == "扎") drugType = "210";
            if (strHisName == "联") drugType = "211";
            if (strHisName == "筒") drugType = "212";
            if (strHisName == "桶") drugType = "213";
            if (strHisName == "管") drugType = "214";

            return drugType;
        }

        /// <summary>
        /// 用药方式转化
        /// </summary>
        /// <param name="strHisName"></param>
        /// <returns></returns>
        public string m_mthTurnMedc_way_code(string strHisName)
        {
            // The route text is trimmed and tested by substring in a fixed order, and the first
            // match wins. Broad words come before specific ones, so "局部用药(滴眼)" gives "6" and not
            // "607", while "静脉滴注" gives "404" and "皮下注射" gives "401". Trim throws on null input.
            string strName = "9";

            // "口服" is tested first, so any text containing it gives "1" even if a later word is
            // also present.
            if (strHisName.Trim().Contains("口服"))
                strName = "1";
            else if (strHisName.Trim().Contains("直肠"))
                strName = "2";
            else if (strHisName.Trim().Contains("舌下"))
                strName = "3";
            else if (strHisName.Trim().Contains("注射给药"))
                strName = "4";
            else if (strHisName.Trim().Contains("皮下注射"))
                strName = "401";
            else if (strHisName.Trim().Contains("皮内注射"))
                strName = "402";
            else if (strHisName.Trim().Contains("肌肉注射"))
                strName = "403";
            else if (strHisName.Trim().Contains("静脉"))
                strName = "404";
            else if (strHisName.Trim().Contains("吸入"))
                strName = "5";
            else if (strHisName.Trim().Contains("局部用药"))
                strName = "6";
            else if (strHisName.Trim().Contains("椎管内"))
                strName = "601";
            else if (strHisName.Trim().Contains("关节腔内用"))
                strName = "602";
            else if (strHisName.Trim().Contains("胸膜腔"))
                strName = "603";
            else if (strHisName.Trim().Contains("腹腔"))
                strName = "604";
            else if (strHisName.Trim().Contains("阴道"))
                strName = "605";
            else if (strHisName.Trim().Contains("气管内"))
                strName = "606";
            else if (strHisName.Trim().Contains("滴眼"))
                strName = "607";
            else if (strHisName.Trim().Contains("滴鼻"))
                strName = "608";
            else if (strHisName.Trim().Contains("喷喉"))
                strName = "609";
            else if (strHisName.Trim().Contains("含化"))
                strName = "610";
            else if (strHisName.Trim().Contains("敷伤口"))
                strName = "611";
            else if (strHisName.Trim().Contains("擦皮肤"))
                strName = "612";
            else if (strHisName.Trim().Contains("其他局部"))
                strName = "699";

            else
                strName = "9";

            // Text matching none of the words, empty text included, returns "9".
            return strName;
        }

        #endregion

        #region 出院预审

        /// <summary>
        /// 医保智能审核系统 --住院出院预算
        /// </summary>
        /// <param name="m_objPatient">病人信息</param>
        public bool m_blnAudit_CY(clsBIHPatientInfo m_objPatient)
        {
            {
                // The discharge pre-audit always uses the legacy request, whatever the
                // national-standard switch says. It reads the record saved by an earlier audit, so
                // it fails when no such record exists. Only the patient identity fields and the
                // in-hjalriria number are sent, and m_objPatient must not be null.
                DataTable dtjz = new DataTable();

                // The record is looked up by registration ID; m_objPatient is dereferenced here,
                // before any other check.
                objCom.m_lngGetRegisterInfo_cy(m_objPatient.m_strRegisterID, out dtjz);
                // With no saved record, a message is shown and false returned before any request
                // is built.
                if (!(dtjz.Rows.Count > 0))
                {
                    MessageBox.Show("未查到该病人保存的医保审核记录");
                    return false;
                }

                RequestApi3169_Vo reqVo = new RequestApi3169_Vo();
                reqVo.content = new RequestApi3169_data_Vo()
                {
                    //患者基础信息
                    mdtrt_cert_type = dtjz.Rows[0]["mdtrt_cert_type"].ToString(),
                    mdtrt_cert_no = dtjz.Rows[0]["mdtrt_cert_no"].ToString(),
                    mdtrt_code = dtjz.Rows[0]["mdtrt_code"].ToString(),
                    mdtrt_sn = dtjz.Rows[0]["mdtrt_sn"].ToString(),
                    med_type = dtjz.Rows[0]["med_type"].ToString(),
                    psn_no = dtjz.Rows[0]["psn_no"].ToString(),
                    patn_name = dtjz.Rows[0]["patn_name"].ToString(),
                    gend = dtjz.Rows[0]["gend"].ToString(),
                    brdy = dtjz.Rows[0]["brdy"].ToString(),
                    insutype = dtjz.Rows[0]["insutype"].ToString(),

                    //医学上的就诊流水号――就诊登记号
                    mdtrtsn = m_objPatient.m_strInHjalririaNo,
                };

                // The insurance class comes from the patient object's pay type, and the provider
                // is built with the request's info value.
                YBClassEnum ybClassEnum = App.BuildYBClassEnum(m_objPatient.m_strPayTypeID);
                YBProjectApiProvider provider = YBProjectApiProvider.Build(ybClassEnum, reqVo.info);
                ResponseYBApiData<ResponseApi_Vo> output = provider.Excute<RequestApi3169_Vo, ResponseApi_Vo>(reqVo);
                // Reply handling matches the non-GB audits: a nonzero infcode fails, no findings
                // gives an OK box and true, and findings open ResultShow, whose IsSuccess becomes
                // the result.
                if (output.infcode != 0)
                {
                    UtilHelper.ShowWarn(reqVo.info + "出院预审接口调用出错：" + output.err_msg, "医保智能监管系统提示");
                    return false;
                }
                else if (output.output.result == null || output.output.result.Count == 0)
                {
                    UtilHelper.ShowOk("出院预审无违规信息", "医保智能监管系统提示");
                    return true;
                }
                else
                {
                    ResultShow form = new ResultShow(ybClassEnum);
                    form.mReturnData = output.output;
                    form.ShowDialog();

                    if (form.IsSuccess)
                        return true;
                    else
                        return false;
                }
            }
        }

        public jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO SacnElecQrCode(String qrcode, String businessType)
        {
            clsGlobalPatientBaseInfo_VO voBasicInfo = new clsGlobalPatientBaseInfo_VO();

            return voBasicInfo;
        }
        #endregion
    }
}
