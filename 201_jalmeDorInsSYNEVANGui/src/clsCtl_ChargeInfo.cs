/*
 * Works out the discount amount (优惠) on the charge form for a person found by ID card number,
 * driving the frmChargeInfo form held in m_objViewer, which only Set_GUI_ApperanceEx assigns, so
 * that call must come first. m_mthComfiy searches three person sources in turn, fills the form
 * from the first row found and leaves that row in dtPerson and the IsGWJ flag. m_mthShowLJJE and
 * m_mthShowScaleSetting fill the allowance and used amount and refresh the shared scale field from
 * a discount config lookup. m_mthCharge then combines the checkbox, unit, category and disease
 * selections with the visit's settlement records to pick one of many formulas. It may cap the
 * result by allowance minus used amount, rounds it, and writes YHMoney, GwjFlag and txtYH back to
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;


using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    /// <summary>
    /// 收费界面，控件操作类（类内为控件操作函数）。
    /// </summary>
    public class clsCtl_ChargeInfo : clsController_Base
    {
        /// <summary>
        /// Every trace in this class goes through LogError, including normal formula steps and
        /// intermediate sums; nothing here reads the log back.
        /// </summary>
        clsLogText m_objLog = new clsLogText(); 
        /// <summary>
        /// Shared data-access object for the first person lookup, the DWMC dictionary name, the
        /// settlement and detail fetches, the discount config lookup and the allowance lookup; only
        /// the two fallback person searches create their own objects.
        /// </summary>
        clsDcl_GWJ objDomain = new clsDcl_GWJ();
        /// <summary>
        /// Holds the person rows from the latest m_mthComfiy run that got past the empty-ID check.
        /// It starts as an empty table, so m_mthCharge's guard sees zero rows before any lookup,
        /// and an empty-ID call returns before replacing it, so the earlier person stays.
        /// </summary>
        DataTable dtPerson = new DataTable();
        /// <summary>
        /// True only when m_mthComfiy found a person whose DWMC is neither 引航公司 nor 本院; reset at
        /// the top of every m_mthComfiy call and read by m_mthCharge to choose the unit key for the
        /// discount config lookup.
        /// </summary>
        bool IsGWJ = false;

        /// <summary>
        /// Discount ratio in percent, applied as scale / 100: 80 turns zfMoney 500 into 400. Every
        /// "scale &gt; 0" test below lets it override the fixed ratios. m_mthShowLJJE and
        /// m_mthShowScaleSetting set it only when a config row is found; a lookup there without a
        /// row keeps the value from the previous one. m_mthCharge sets it to 0 when no row is found.
        /// </summary>
        public decimal scale = 0;
         
        /// <summary>
        /// The form this controller drives; every method reads and writes its controls and public
        /// values, such as strSFZH, zfMoney, MZFlag and YHMoney, through this field.
        /// </summary>
        private frmChargeInfo m_objViewer;

        
        /// 设置窗体界面信息
        /// <param name="frmMDI_Child_Base_in">系统界面</param>
        public override void Set_GUI_ApperanceEx( frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in )
        {
            // Base setup runs before the cast, so the base class has the form before this class
            // keeps its own typed reference.
            base.Set_GUI_ApperanceEx( frmMDI_Child_Base_in );

            // A direct cast: a form of any other type throws InvalidCastException here, and
            // m_objViewer then stays null for every later call.
            m_objViewer = (frmChargeInfo)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Prepares the form on load: focus in the ID box, the registered ID copied in, and the
        /// first disease and category chosen so m_mthCharge and the config lookups start from index
        /// 0 instead of -1.
        /// </summary>
        public void m_mthLoad()
        {
            m_objViewer.txtIDCard.Focus();

            m_objViewer.txtIDCard.Text = m_objViewer.strSFZH;

            // Setting SelectedIndex to 0 on a combo with no items throws
            // ArgumentOutOfRangeException, so both lists must be filled before this runs; index 0
            // of cmbBZ is disease block 0 in m_mthCharge.
            m_objViewer.cmbBZ.SelectedIndex = 0;
            m_objViewer.txtZGLB.SelectedIndex = 0;
        }

        /// <summary>
        /// 验证身份，获取用户信息
        /// </summary>
        public void m_mthComfiy()
        {
            // Reset first, so a call that stops at the empty-ID check or at the mismatch prompt
            // leaves IsGWJ false even if the previous person had set it.
            IsGWJ = false;
            // Only null or empty text is refused; a value made of spaces goes on to the lookups.
            if (string.IsNullOrEmpty(m_objViewer.txtIDCard.Text))
            {
                UtilTools.ShowWarn("身份证号为空");
                return;
            }

            // A fresh table each time; the three lookups below fill it in turn, and each later one
            // runs only when the previous one left zero rows.
            dtPerson = new DataTable();
            //获取港务局员工信息
            objDomain.m_lngGetPersonInfo(m_objViewer.txtIDCard.Text, out dtPerson);

            // The mismatch prompt comes after the first lookup, so answering No returns with
            // dtPerson already holding that lookup's rows while the form fields keep their old
            // values; m_mthCharge's person guard then passes on those rows. Yes goes on to the
            // fallback searches and the form filling.
            if (m_objViewer.txtIDCard.Text != m_objViewer.strSFZH)
            {
                if (System.Windows.Forms.MessageBox.Show("输入的身份证号与登记的身份证号不一致，请确认是否继续进行", "jalmeDor", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            //如果没能找到港务局员工，则去查找现任引航员工
            if (dtPerson.Rows.Count == 0)
            {
                // Second source, tried only when the first found nothing; its result table
                // replaces dtPerson.
                clsDcl_YH objyh = new clsDcl_YH();
                objyh.m_lngGetYHPerson(m_objViewer.txtIDCard.Text, out dtPerson);
            }

            //如果没能找到港务局和现任引航员工则到离退休引航员里查找
            if (dtPerson.Rows.Count == 0)
            {
                // Third and last source; if it also finds nothing, the warning at the end is shown
                // and no form field is changed.
                clsDcl_ZJSY objzjsy = new clsDcl_ZJSY();
                objzjsy.m_lngGetZJSYBYPerson(m_objViewer.txtIDCard.Text, out dtPerson);
            }


            if (dtPerson.Rows.Count > 0)
            {
                // Only the first row is read, whichever source filled the table. Unit 引航公司 selects
                // combo index 0, which m_mthCharge turns into iflag 1 once chYB is checked.
                if (dtPerson.Rows[0]["DWMC"].ToString() == "引航公司")
                {
                    m_objViewer.txtDWMC.Visible = false;
                    m_objViewer.cmdDWMC.Visible = true;
                    m_objViewer.chYB.Checked = true;

                    // Index 0 is also what makes m_mthShowScaleSetting hand over to m_mthShowLJJE
                    // on an outpatient form (MZFlag 1).
                    m_objViewer.cmdDWMC.SelectedIndex = 0;
                    //这种情况是在职引航员
                    IsGWJ = false;
                }
                else if (dtPerson.Rows[0]["DWMC"].ToString() == "本院")//在职本院员工
                {
                    m_objViewer.txtDWMC.Visible = false;
                    m_objViewer.cmdDWMC.Visible = true;
                    m_objViewer.chYB.Checked = true;


                    // ISBY "1" selects combo index 1 and any other value index 2. Both give iflag
                    // 2 in m_mthCharge, but only index 1 reaches the inpatient settlement-detail
                    // formula, and index 2 gets the 0.4 rate when no detail exists.
                    if (dtPerson.Rows[0]["ISBY"].ToString() == "1")
                    {
                        m_objViewer.cmdDWMC.SelectedIndex = 1;
                    }
                    else
                    {
                        m_objViewer.cmdDWMC.SelectedIndex = 2;
                    }

                }
                else//到这种情况是港务局离退休员工或者内退集团员工
                {
                    // For any other unit the text box shows the name returned by the DWMC
                    // dictionary lookup. chYB, the combo and their visibility keep whatever the
                    // previous person left, so the checkbox state alone still decides iflag in
                    // m_mthCharge.
                    m_objViewer.txtDWMC.Text = objDomain.m_thGetDICTableInfo("DWMC", dtPerson.Rows[0]["DWMC"].ToString());
                    IsGWJ = true;
                }

                //控件赋值
                m_objViewer.txtJE.Text = dtPerson.Rows[0]["JE"].ToString();/// 额度
                m_objViewer.txtXM.Text = dtPerson.Rows[0]["XM"].ToString();///姓名
                // Only XB "1" shows 男; any other value, empty included, shows 女.
                m_objViewer.txtSex.Text = dtPerson.Rows[0]["XB"].ToString() == "1" ? "男" : "女";///性别
                m_objViewer.txtLJJE.Text = dtPerson.Rows[0]["LJJE"].ToString();///累计金额
                // ZGLB must be digits forming a valid index of txtZGLB: empty or non-numeric text
                // throws FormatException from Convert.ToInt16, and an index past the list throws
                // ArgumentOutOfRangeException. The index is also the category code later passed to
                // m_lngGetPresent.
                m_objViewer.txtZGLB.SelectedIndex = Convert.ToInt16(dtPerson.Rows[0]["ZGLB"].ToString());///职工类别

                // The three flags are tested in this order and the first equal to "1" wins; if
                // none is "1", txtCBLX keeps the text from the previous person.
                if (dtPerson.Rows[0]["YBCB"].ToString() == "1")
                {
                    m_objViewer.txtCBLX.Text = "医保参保";///参保类型
                }
                else if (dtPerson.Rows[0]["DBCB"].ToString() == "1")
                {
                    m_objViewer.txtCBLX.Text = "大病参保";
                }
                else if (dtPerson.Rows[0]["LXCB"].ToString() == "1")
                {
                    m_objViewer.txtCBLX.Text = "离休参保";
                }
                // Returning here skips the warning, which therefore shows only when all three
                // sources came back empty.
                return;
            }
            else
            {
                UtilTools.ShowWarn("身份认证不通过");
            }
        }


        /// <summary>
        /// 计算报销金额
        /// </summary>
        public void m_mthCharge()
        {
            // The person check applies only when chYB is unchecked; with chYB checked the
            // calculation goes on even if no person was found, working from the form's own
            // selections.
            if (!m_objViewer.chYB.Checked && dtPerson.Rows.Count == 0)
            {
                UtilTools.ShowWarn("身份认证不通过");
                return;
            }

            // The text is tested, not the index; the index becomes chindex below, and only 0 to 3
            // have formula blocks for iflag 0 and 1.
            if (string.IsNullOrEmpty(m_objViewer.cmbBZ.Text))
            {
                UtilTools.ShowWarn("请选择病种");
                return;
            }

            if (m_objViewer.chYB.Checked)
            {
                // A category is required only on the checked path; on the unchecked path an
                // unselected category reaches m_lngGetPresent as "-1".
                if (m_objViewer.txtZGLB.SelectedIndex == -1)
                {
                    UtilTools.ShowWarn("请选择职工类别");
                    return;
                }
            }
            
            /// 记录从集团医保卡获取人群类型
            int iflag = 0;
            // iflag encodes the path: 0 when chYB is unchecked, 1 when checked with unit index 0,
            // 2 when checked with index 1 or more. Checked with no unit selected (index -1) falls
            // through and stays 0. Example: chYB checked and cmdDWMC index 2 gives 2.
            if (m_objViewer.chYB.Checked && m_objViewer.cmdDWMC.SelectedIndex == 0)
            {
                iflag = 1;
            }
            else if (m_objViewer.chYB.Checked && m_objViewer.cmdDWMC.SelectedIndex >= 1)
            {
                iflag = 2;
            }


            //Log
            m_objLog.LogError("Gwj " + iflag.ToString() + "this.IsGWJ=" + IsGWJ.ToString());
            
            string THREEININONE;
            // Unit key for the discount config: 港务局集团 for persons found outside pilots and
            // hjalriria staff, otherwise the unit combo text.
            if (IsGWJ == true)//港务局内退集团和外地退休员工
            {
                THREEININONE = "港务局集团";
            }
            else
            {
                THREEININONE = m_objViewer.cmdDWMC.Text;
            }
            
            string selzghf = clsGlobalParameterSettingTool.s_strGetSysConfigValue("ZHANJIANG.ZJWSY.ORC", "HjalririaNO2", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // All four tables start empty, so every Rows.Count test below is valid when a fetch is
            // skipped; the two detail tables stay empty unless iflag is 2.
            DataTable dtTemp=new DataTable();
            DataTable dtTemp2 = new DataTable();
            DataTable dttemp_lisan = new DataTable();
            DataTable dttemp_lisan_detail = new DataTable();

            // Both settlement fetches use the registered ID strSFZH and the visit number strJZJLH
            // from the form, not the typed ID. In the iflag 0 and 1 blocks dtTemp is preferred and
            // dttemp_lisan is used only when dtTemp has no rows.
            objDomain.m_lngGetYBChargeInfo(m_objViewer.strSFZH, m_objViewer.strJZJLH, out dtTemp);
            objDomain.m_lngGetYBChargeInfo_new(m_objViewer.strSFZH, m_objViewer.strJZJLH, out dttemp_lisan);

            /// 获取明细
            if (iflag == 2 && dtTemp.Rows.Count > 0)
            {
                // Detail rows, one per xmlb category, are fetched by visit number and only for
                // iflag 2.
                objDomain.m_lngGetYBChargeDetail(m_objViewer.strJZJLH, out dtTemp2);
            }
            if (iflag == 2 && dttemp_lisan.Rows.Count > 0)
            {
                // The second detail set is keyed by mdtrt_id from the first dttemp_lisan row, not
                // by visit number.
                objDomain.m_lngGetYBChargeDetail_new(dttemp_lisan.Rows[0]["mdtrt_id"].ToString(), out dttemp_lisan_detail);
            }

            // chindex picks the disease block for iflag 0 and 1: indexes 0, 1, 2 and 3 each have
            // one, and any other index leaves mYH at 0.
            int chindex = m_objViewer.cmbBZ.SelectedIndex;
            double mYH = 0;
            // IsBZJ copies checkTDMZ once; only the first-source detail block reads this copy,
            // while the second-source detail block reads the checkbox directly.
            bool IsBZJ = m_objViewer.checkTDMZ.Checked;
            DataTable dtPresentLibrary;
            // The config key is category index, disease index and unit key, all as strings; an
            // unselected category arrives as "-1".
            objDomain.m_lngGetPresent(m_objViewer.txtZGLB.SelectedIndex.ToString(), chindex.ToString(), THREEININONE, out dtPresentLibrary);

            if (dtPresentLibrary.Rows.Count>0)
            {
                // Looked up again on every charge, so a scale left by m_mthShowLJJE or
                // m_mthShowScaleSetting never reaches this calculation unchanged.
                scale = clsCommon.ConvertObjToDecimal(dtPresentLibrary.Rows[0]["scale"].ToString());
            }
            else
            {
                scale = 0;
            }
            //Log
            m_objLog.LogError("开始计算优惠金额");

            //报销总金额（医保）
            decimal BXZMoney;
            BXZMoney = 0;
            //个人共付额
            decimal PersonBXZMoney;
            PersonBXZMoney = 0;

            // BXZMoney feeds only the inpatient detail formula for hjalriria staff.
            if (dtTemp.Rows.Count>0)
            {
                // ZFY and GFFY from dtTemp win when it has rows, otherwise medfee_sumamt and
                // med_sumfee from dttemp_lisan; with neither, both stay 0 and the inpatient detail
                // formula starts from 0.
                BXZMoney = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZFY"].ToString());
                PersonBXZMoney = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["GFFY"].ToString());
            }
            else if (dttemp_lisan.Rows.Count > 0)
            {
                BXZMoney = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["medfee_sumamt"].ToString());
                PersonBXZMoney = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["med_sumfee"].ToString());
            }
            m_objLog.LogError(string.Format("总费用={0}", BXZMoney));

            // Maps each xmlb code to its detail row; Dictionary.Add throws ArgumentException if
            // two detail rows share an xmlb value.
            Dictionary<string, DataRow> dic = new Dictionary<string, DataRow>();

            if (dtTemp2.Rows.Count > 0)
            {
                for (int row = 0; row < dtTemp2.Rows.Count; row++)
                {
                    dic.Add(dtTemp2.Rows[row]["xmlb"].ToString(), dtTemp2.Rows[row]);
                }
            }
            // Remaining allowance: txtJE minus txtLJJE, as filled by m_mthComfiy or m_mthShowLJJE.
            // Example: JE 1600 and LJJE 1200 give 400. Only the outpatient cap at the end reads
            // it.
            decimal yh_je = clsCommon.ConvertObjToDecimal(m_objViewer.txtJE.Text) - clsCommon.ConvertObjToDecimal(m_objViewer.txtLJJE.Text);
            m_objLog.LogError(string.Format("限额-累计金额={0}", yh_je));
            // iflag 2 has three sub-paths: first-source detail rows, else the second source's
            // detail rows, else fixed ratios of zfMoney.
            if (iflag == 2)
            {
                if (dtTemp2.Rows.Count > 0)  //存在明细记录
                {
                    m_objLog.LogError("dtDeatil");
                    decimal jeFW = 0;//护理床位费
                    decimal jeFWZF = 0;//护理床位费
                    decimal jeYP = 0;//药品费
                    decimal jeYPZF = 0;//药品费
                    decimal jeCL = 0;//材料费
                    decimal jeCLZF = 0;//材料费

                    // row1 is reused for each category; each TryGetValue runs only after
                    // ContainsKey has confirmed the key.
                    DataRow row1 = null;
                    // Each category present is read: FW, YP and CL. Amounts of a missing category
                    // stay 0. So the outpatient formulas see jeFW only when FW exists, and the
                    // inpatient formula sees both the YP and the CL pairs.
                    if (dic.ContainsKey("FW"))
                    {
                        dic.TryGetValue("FW", out row1);

                        jeFW = clsCommon.ConvertObjToDecimal(row1["je"].ToString());
                        jeFWZF = clsCommon.ConvertObjToDecimal(row1["zfje"].ToString());
                    }
                    if (dic.ContainsKey("YP"))
                    {
                        dic.TryGetValue("YP", out row1);

                        jeYP = clsCommon.ConvertObjToDecimal(row1["je"].ToString());
                        jeYPZF = clsCommon.ConvertObjToDecimal(row1["zfje"].ToString());
                    }
                    if (dic.ContainsKey("CL"))
                    {
                        dic.TryGetValue("CL", out row1);

                        jeCL = clsCommon.ConvertObjToDecimal(row1["je"].ToString());
                        jeCLZF = clsCommon.ConvertObjToDecimal(row1["zfje"].ToString());
                    }

                    // In every block of this method MZFlag 1 selects the outpatient formulas and
                    // any other value the inpatient ones.
                    if (m_objViewer.MZFlag == 1)
                    {
                        if (dtTemp.Rows.Count > 0)//存在医保记录
                        {
                            m_objLog.LogError("本院医保");
                            // Worked numbers with jeFW 1000 and jeFWZF 200: 退休 gives (1000 - 200)
                            // × 0.12 × 0.6 × 0.6 = 34.56; any other category uses the full 1000,
                            // so 1000 × 0.15 × 0.36 = 54; with checkTDMZ unchecked it is 1000 ×
                            // 0.6 = 600.
                            if (IsBZJ)
                            {
                                if (m_objViewer.txtZGLB.Text == "退休")
                                {
                                    //公式：XX=ZZZ*0.12*0.6*0.6
                                    //ZZZ=护理床位费-护理床位费的自付额
                                    mYH = Convert.ToDouble(jeFW - jeFWZF) * 0.12 * 0.6 * 0.6;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(jeFW) * 0.15 * 0.6 * 0.6;
                                }
                            }
                            else
                            {
                                mYH = Convert.ToDouble(jeFW) * 0.6;
                            }
                        }
                        else//不存在医保信息
                        {
                            m_objLog.LogError("本院无医保");
                            // Without a first-source record the amount comes from zfMoney: scale
                            // 70 on zfMoney 300 gives 210, and with no scale the fixed 0.6 gives
                            // 180.
                            if (scale > 0)
                            {
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                            }
                            else
                            {
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.6;
                            }
                        }
                    }
                    else
                    {//公式：XX=ZZZ-（药品费-药品费自付额+材料费-材料费自付额）*比例*0.6
                        //ZZZ=总费用-起付标准-药品费中的自付额-材料费中的自付额
                        if (dtTemp.Rows.Count > 0)
                        {
                            // QFBZ comes from the first dtTemp row. Example: BXZMoney 5000, QFBZ
                            // 800, jeYPZF 300 and jeCLZF 100 leave 3800; jeYP 2000 and jeCL 500
                            // give 1700 + 400 = 2100, so 退休 gets 3800 - 2100 × 0.12 × 0.6 =
                            // 3648.8.
                            decimal QFBZ = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["QFBZ"].ToString());

                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                mYH = Convert.ToDouble(BXZMoney - QFBZ - jeYPZF - jeCLZF) - Convert.ToDouble(jeYP - jeYPZF + jeCL - jeCLZF) * 0.12 * 0.6;
                            }
                            else
                            {
                                mYH = Convert.ToDouble(BXZMoney - QFBZ - jeYPZF - jeCLZF) - Convert.ToDouble(jeYP - jeYPZF + jeCL - jeCLZF) * 0.15 * 0.6;
                            }
                        }
                        else if (scale > 0)
                        {
                            mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                        }
                        else
                        {
                            mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.6;
                        }
                    }
                }
                //看是否存在明细记录
                else if (dttemp_lisan_detail.Rows.Count>0)
                {
                    //起付线
                    decimal tempQF = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["act_pay_dedc"].ToString());

                    m_objLog.LogError(string.Format("起付线={0}", tempQF));


                    // RowFilter is set on the table's DefaultView, so the filter stays on that
                    // view afterwards; ToTable copies just the matching rows into dtqfqfbz.
                    DataView dv = dttemp_lisan_detail.DefaultView;

                    /// 08	非药物制剂（定点医药机构使用）
                    // 09    医药费（定点零售药店经办）
                    // 10    回民定点医药机构群体医药费
                    // 11    医药费（非定点医药机构门诊慢特病）
                    dv.RowFilter = "med_chrgitm_type in ('08','09','10','11')";

                    DataTable dtqfqfbz = dv.ToTable();
                    object feeAjeC = dtqfqfbz.Rows.Count > 0 ? dtqfqfbz.Compute("sum(je)", "") : (object)0;//总费用
                    object feeAzfC = dtqfqfbz.Rows.Count > 0 ? dtqfqfbz.Compute("sum(zf)", "") : (object)0;//全自负
                    object feeApreselfC = dtqfqfbz.Rows.Count > 0 ? dtqfqfbz.Compute("sum(preselfpay_amt)", "") : (object)0;//预付
                    // feeA adds the zf and preselfpay_amt sums, and feeB is what is left of je.
                    // Example: je 1000, zf 100 and preselfpay_amt 50 give feeA 150 and feeB 850.
                    double feeA = Convert.ToDouble(feeAzfC) + Convert.ToDouble(feeApreselfC);
                    double feeB = Convert.ToDouble(feeAjeC) - feeA;
                    m_objLog.LogError(string.Format("feeA=sum(zf{0})+sum(preselfpay_amt{1})={2}", feeAzfC, feeApreselfC, feeA));
                    m_objLog.LogError(string.Format("feeB=sum(je{0})-feeA{1}={2}", feeAjeC, feeA, feeB));


                    // Outpatient formulas run for any unit index except 2; index 2 falls through
                    // and mYH stays 0.
                    if (m_objViewer.MZFlag == 1)//门诊
                    {
                        if (m_objViewer.cmdDWMC.SelectedIndex != 2)
                        {
                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                // With zfMoney 600, feeA 150 and feeB 850: checkTDMZ checked gives
                                // (600 - 150 - 850 × 0.12 × 0.55) × 0.6 = (450 - 56.1) × 0.6 =
                                // 236.34; unchecked gives (600 - 150 - 850) × 0.6 = -240, and
                                // nothing later in this method raises it to 0.
                                if (m_objViewer.checkTDMZ.Checked)
                                {
                                    //公式：0.6*（个人支付-feeA-feeB×0.12×0.55）
                                    mYH = (Convert.ToDouble(m_objViewer.zfMoney) - feeA - feeB * 0.12 * 0.55) * 0.6;
                                    m_objLog.LogError(string.Format("门诊-本院退休 特定门诊医保 特殊门诊：个人支付 ({0} -feeA{1}-(feeb {2} * 0.12 * 0.55)) * 0.6 = 优惠金额{3}", m_objViewer.zfMoney, feeA, feeB, mYH));
                                }
                                else
                                {
                                    //公式：XX=0.6*（个人支付-feeA-feeB）
                                    mYH = (Convert.ToDouble(m_objViewer.zfMoney) - feeA - feeB) * 0.6;
                                    m_objLog.LogError(string.Format("本院退休 特定门诊医保 共济门诊 ：个人支付 ({0} -feeA{1}-feeb {2} ) * 0.6 = 优惠金额{3}", m_objViewer.zfMoney, feeA, feeB, mYH));

                                }
                            }
                            else
                            {
                                // Non-retired categories use 0.15 in place of 0.12: with the same
                                // 600, 150 and 850 the checked case gives (450 - 70.125) × 0.6 =
                                // 227.925.
                                if (m_objViewer.checkTDMZ.Checked)
                                {
                                    //公式：0.6*（个人支付-feeA-feeB×0.15×0.55）
                                    mYH = (Convert.ToDouble(m_objViewer.zfMoney) - feeA - feeB * 0.15 * 0.55) * 0.6;
                                    m_objLog.LogError(string.Format("本院在职 特定门诊医保 特殊门诊：个人支付 ({0} -feeA{1}-(feeb {2} * 0.15 * 0.55)) * 0.6 = 优惠金额{3}", m_objViewer.zfMoney, feeA, feeB, mYH));
                                }
                                else
                                {
                                    //公式：XX=0.6*（个人支付-feeA-feeB）
                                    mYH = (Convert.ToDouble(m_objViewer.zfMoney) - feeA - feeB) * 0.6;
                                    m_objLog.LogError(string.Format("本院在职 特定门诊医保 共济门诊 ：个人支付 ({0} -feeA{1}- feeb {2}) * 0.6 = 优惠金额{3}", m_objViewer.zfMoney, feeA, feeB, mYH));
                                }
                            }
                        }
                    }
                    else
                    {
                        // The inpatient side computes only for unit index 1; other units keep mYH
                        // at 0. Example for a non-retired person: zfMoney 2000, deductible 500,
                        // feeA 150, feeB 850 give 2000 - 500 - 150 - 70.125 = 1279.875.
                        if (m_objViewer.cmdDWMC.SelectedIndex == 1)
                        {
                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                //公式：个人支付-起付线-feeA-feeB×12%×55%
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) - Convert.ToDouble(tempQF) - feeA - feeB * 0.12 * 0.55;
                            }
                            else
                            {
                                //公式：个人支付-起付线-feeA-feeB×15%×55%
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) - Convert.ToDouble(tempQF) - feeA - feeB * 0.15 * 0.55;
                                m_objLog.LogError(string.Format("mYH=zfMoney({0}) - 起付线({1}) - feeA({2}) - (feeB({3})* 0.15 * 0.55) ={4}", m_objViewer.zfMoney, tempQF, feeA, feeB, mYH));
                            }
                        }
                    }
                }
                else//不存在明细，无法算起付线（1.病种"糖尿病"，2.医保关闭）
                {
                    // Without any detail only outpatient bills get an amount: unit index 2 takes
                    // 0.4 of zfMoney and any other index 0.6, so zfMoney 500 gives 200 or 300;
                    // inpatient bills keep mYH at 0.
                    if (m_objViewer.MZFlag == 1)
                    {
                        if (m_objViewer.cmdDWMC.SelectedIndex == 2)
                        {
                            mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.4;
                        }
                        else
                        {
                            mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.6;
                        }
                    }
                }
            }
            else
            {
                // iflag 0 and 1 share these blocks; inside them iflag 1 mostly selects higher
                // fixed ratios, and scale above 0 overrides the ratio in many of the zfMoney and
                // totalmoney branches.
                if (iflag == 1)
                {
                    // For iflag 1 zfMoney is overwritten with TotalMoney on the form itself, so
                    // every zfMoney formula below works on the full total and the form keeps that
                    // value afterwards.
                    m_objViewer.zfMoney = m_objViewer.TotalMoney;
                }

                // chindex 0 is the cmbBZ item that m_mthLoad selects by default.
                if (chindex == 0)   //门诊
                {
                
                    if (m_objViewer.MZFlag == 1)   //门诊专项
                    {
                        // Outpatient with a first-source record uses ZYBCGR: 退休 gets 0.85 for
                        // iflag 1 and 0.65 otherwise, other categories 0.8 and 0.5; scale is not
                        // consulted. Example: ZYBCGR 1000, 退休, iflag 0 gives 650.
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            if (m_objViewer.txtZGLB.Text == "退休")   //退休
                            {
                                m_objLog.LogError("dt退休:" + clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString()).ToString());
                                if (iflag == 1)//转院门诊
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.65;
                                }
                            }
                            else
                            {
                                m_objLog.LogError("dt在职:" + clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString()).ToString());
                                if (iflag == 1)//转院门诊
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.5;
                                }
                            }
                        }
                        //下载病人门诊普通病种
                        else if (dttemp_lisan.Rows.Count > 0)
                        {
                            // All three branches compute the same fhfwMoney minus jjzfzeMoney;
                            // only the log text differs. Example: 800 and 300 give totalmoney 500.
                            double totalmoney = 0;
                            if (iflag == 1)
                            {
                                if (m_objViewer.txtZGLB.Text == "退休")
                                {
                                    totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                    m_objLog.LogError(string.Format("引航  普通病种 退休 总费用：{0} - {1}  = {2}",m_objViewer.fhfwMoney,m_objViewer.jjzfzeMoney,totalmoney));
                                }
                                else
                                {
                                    totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                    m_objLog.LogError(string.Format("引航  在职或内退 总费用：{0} - {1}  ={2}",  m_objViewer.fhfwMoney, m_objViewer.jjzfzeMoney, totalmoney)); 
                                }
                            }
                            else//港务局
                            {
                                totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                m_objLog.LogError(string.Format("港务局 普通病种  总费用：{0} - {1}   = {2} ", m_objViewer.fhfwMoney, m_objViewer.jjzfzeMoney, totalmoney)); 
                            }

                            // For 退休, scale above 0 wins, then 0.85 for iflag 1, else 0.65:
                            // totalmoney 500 gives 425 or 325.
                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                m_objLog.LogError("scale:" + scale.ToString());
                                //供下载科室的优惠比例
                                if (scale > 0)
                                {
                                    mYH = totalmoney * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)//引航员门诊优惠
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(totalmoney) * 0.85;
                                    m_objLog.LogError(string.Format("门诊 引航-普通病种-退休 优惠金额：{0}* 0.85 = {1}", totalmoney, mYH)); 
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(totalmoney) * 0.65;
                                    m_objLog.LogError(string.Format("门诊 港务局-普通病种-退休 优惠金额：{0}* 0.65 = {1}", totalmoney, mYH)); 
                                }
                            }
                            else
                            {
                                // Other categories get a value only from scale or from iflag 1
                                // (0.8); iflag 0 with no scale leaves mYH at 0.
                                m_objLog.LogError("scale:" + scale.ToString());
                                //供下载科室的优惠比例
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(totalmoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)//引航员门诊优惠
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(totalmoney) * 0.8;
                                    m_objLog.LogError(string.Format("门诊 引航-普通病种-在职或内退 优惠金额：{0} *0.8 = {1}", totalmoney, mYH)); 
                                }
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                                // The three category branches differ only in fixed ratios after
                                // the scale check: 退休 0.85 or 0.65, 在职 and any other category 0.8
                                // or 0.5, the first of each pair for iflag 1.
                                if (m_objViewer.txtZGLB.Text == "退休")
                                {
                                    //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局退休人员
                                    if (scale > 0)
                                    {
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                    }
                                    else if (iflag == 1)
                                    {
                                        //转院门诊
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.85;
                                    }
                                    else
                                    {
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.65;
                                    }
                                }
                                else if (m_objViewer.txtZGLB.Text == "在职")
                                {
                                    //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局就业工
                                    if (scale > 0)
                                    {
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                    }
                                    else if (iflag == 1)
                                    {
                                        //转院门诊
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                    }
                                    else
                                    {
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                    }
                                }
                                else//港务局内退或者家属员工
                                {
                                    //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局就业工
                                    if (scale > 0)
                                    {
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                    }
                                    else if (iflag == 1)
                                    {
                                        //转院门诊
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                    }
                                    else
                                    {
                                        mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                    }
                                }
                        }
                    }
                    else
                    {
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            // Inpatient with a first-source record: JBYLGR times 0.12 for 在职 and
                            // 0.16 for any other category, plus 0.6 of QFBZ. Example: JBYLGR 1000
                            // and QFBZ 500 give 120 + 300 = 420 for 在职.
                            decimal QFBZ = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["QFBZ"].ToString());
                            if (m_objViewer.txtZGLB.Text == "在职")  //就业工或者退工
                            {
                                //公式：XX=XX*12%+起付标准×60%
                                mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["JBYLGR"].ToString())) * 0.12 + Convert.ToDouble(QFBZ)*0.6;
                            }
                            else//退休
                            {
                                //公式：XX=XX*16%+起付标准×60%
                                mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["JBYLGR"].ToString())) * 0.16 + Convert.ToDouble(QFBZ) * 0.6;
                            }
                        }
                        else if (dttemp_lisan.Rows.Count > 0)
                        {
                            decimal selfpay_quota = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["fulamt_ownpay_amt"].ToString());//全自费部分费用
                            decimal beforeselfpay_quota = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["overlmt_selfpay"].ToString());//超限价自费部分费用
                            decimal preselfpay = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["preselfpay_amt"].ToString());//先行自付部分费用
                            // The three self-pay parts are summed and removed from the total
                            // together with fund_pay_sumamt. Example: medfee_sumamt 5000, parts
                            // 200, 100 and 300, fund_pay_sumamt 3000 give 1400; with act_pay_dedc
                            // 500, 在职 on iflag 1 gets (1400 - 500) × 0.12 + 500 × 0.6 = 408.
                            decimal yiBaoQufuline = selfpay_quota + beforeselfpay_quota + preselfpay;
                            decimal yiBaoAllMoney = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["medfee_sumamt"].ToString()) - yiBaoQufuline - clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["fund_pay_sumamt"].ToString());//段内自付
                            decimal hzfc = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["act_pay_dedc"].ToString());//起付线
                            // 在职 and 内退 get a value only on iflag 1; every other category takes
                            // the 0.16 formula with no iflag test, so the numbers above give 900 ×
                            // 0.16 + 300 = 444.
                            if (m_objViewer.txtZGLB.Text == "在职" || m_objViewer.txtZGLB.Text == "内退")
                            {
                                if (iflag == 1)//转院门诊
                                {
                                    //公式：XX=(段内自付-起付线)*12%+起付线×60%
                                    mYH = Convert.ToDouble(yiBaoAllMoney - hzfc) * 0.12 + Convert.ToDouble(hzfc) * 0.6;
                                    m_objLog.LogError(string.Format("引航 住院-普通病种-在职或内退 优惠金额: (段内自付 {0} - 起付线 {1}) * 0.12 + 起付线{2} * 0.6 = {3}", yiBaoAllMoney, hzfc, hzfc, mYH));
                                }
                            }
                            else
                            {
                                //公式：XX=(段内自付-起付线)*16%+起付线×60%
                                mYH = Convert.ToDouble(yiBaoAllMoney - hzfc) * 0.16 + Convert.ToDouble(hzfc) * 0.6;
                                m_objLog.LogError(string.Format("港务局或引航 住院-普通病种-退休 优惠金额: (段内自付 {0} - 起付线 {1}) * 0.16 + 起付线{2} * 0.6 = {3}", yiBaoAllMoney, hzfc, hzfc, mYH));
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            // Same ratio table as the outpatient fallback: scale first, then 0.8
                            // or 0.5 for 在职 and other categories, 0.85 or 0.65 for 退休, the first
                            // of each pair for iflag 1.
                            if (m_objViewer.txtZGLB.Text == "在职")//港务局就业工
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局就业工
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    //转院住院
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")//港务局退休
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局退休" or "人员类别=”退休人员“
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.65;
                                }
                            }
                            else//港务局内退或者家属
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局内退比例等于就业工
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                        }
                    }
                }
                else if (chindex == 1)  //恶性肿瘤
                {
                    if (m_objViewer.MZFlag == 1) // 门诊
                    {
                        // 在职 uses 0.8 or 0.5 of ZYBCGR and every other category 0.85 or 0.65, the
                        // first of each pair for iflag 1; scale is not consulted.
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            if (m_objViewer.txtZGLB.Text == "在职")   //在职
                            {
                                if (iflag == 1)//转院门诊
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.5;
                                }
                            }
                            else//退休
                            {
                                //XX=XX*85%
                                if (iflag == 1)//转院门诊
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.65;
                                }
                            }
                        }
                        //下载病人门诊恶性肿瘤
                        else if (dttemp_lisan.Rows.Count > 0)
                        {
                            // totalmoney is set for iflag 1 from jjzfzeMoney, and on other paths
                            // only for 退休, from GWJJZZFMoney; a non-retired person on iflag 0
                            // keeps 0, so the result is 0 whatever scale is.
                            double totalmoney = 0;
                            if (iflag == 1)
                            {
                                if (m_objViewer.txtZGLB.Text == "退休")
                                {
                                    totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                    m_objLog.LogError(string.Format("引航 恶性肿瘤 退休 总费用：{0} - {1}  = {2}", m_objViewer.fhfwMoney, m_objViewer.jjzfzeMoney, totalmoney));
                                }
                                else
                                {
                                    totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                    m_objLog.LogError(string.Format("引航 恶性肿瘤 在职或内退 总费用：{0} - {1}  ={2}", m_objViewer.fhfwMoney, m_objViewer.jjzfzeMoney, totalmoney));
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.GWJJZZFMoney);
                                m_objLog.LogError(string.Format("港务局  恶性肿瘤 退休 总费用 {0} - {1}  = {2}", m_objViewer.fhfwMoney, m_objViewer.GWJJZZFMoney, totalmoney));
                            }
                            // 在职 and 内退 with scale 0 on iflag 0 leave mYH at 0; every other
                            // category falls to the 0.85 or 0.65 ratios.
                            if (m_objViewer.txtZGLB.Text == "在职" || m_objViewer.txtZGLB.Text == "内退")
                            {
                                //供下载科室的优惠比例
                                m_objLog.LogError("scale:" + scale.ToString());
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(totalmoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)//引航员门诊优惠
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(totalmoney) * 0.8 ;
                                    m_objLog.LogError(string.Format("引航  在职或内退 恶性肿瘤 优惠金额：{0} * 0.8 ",totalmoney));
                                }
                            }
                            else
                            {
                                m_objLog.LogError("scale:" + scale.ToString());
                                //供下载科室的优惠比例
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(totalmoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(totalmoney) * 0.85;
                                    m_objLog.LogError(string.Format("引航   退休 恶性肿瘤 优惠金额：{0} * 0.85 ", totalmoney));
                                }
                                else                                
                                {
                                    mYH = Convert.ToDouble(totalmoney) * 0.65;
                                    m_objLog.LogError(string.Format("港务局  退休 恶性肿瘤 优惠金额：{0} * 0.65 ", totalmoney));
                                }
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            // Same fallback ratio table as block 0: scale first, then 0.8 or 0.5
                            // for 在职 and other categories, 0.85 or 0.65 for 退休.
                            if (m_objViewer.txtZGLB.Text == "在职")//就业工
                            {
                                //公式：XX=XX*80%
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                //公式：XX=XX*85%
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.65;
                                }
                            }
                            else//内退及员工
                            {
                                //公式：XX=XX*80%
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    //转院门诊
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            // Example for 在职: ZYBCGR 1000, QFBZ 500 and DBTC2 200 give 1500 × 0.8
                            // + 200 × 0.85 = 1370; any other category uses 0.9 on the first part,
                            // giving 1520.
                            decimal QFBZ = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["QFBZ"].ToString());

                            if (m_objViewer.txtZGLB.Text == "在职")  //就业工及退工
                            {
                                //公式：XX=(XX+起付标准)*80%+大病统筹2*85%就业工
                                mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString()) + QFBZ) * 0.8 + Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["DBTC2"].ToString())) * 0.85;
                            }
                            else//退休
                            {
                                //公式：XX=(XX+起付标准)*90%+大病统筹2*85%退休
                                mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString()) + QFBZ) * 0.9 + Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["DBTC2"].ToString())) * 0.85;
                            }
                        }
                        else if (dttemp_lisan.Rows.Count > 0)
                        {
                            // bzjj scales hifes_pay by 0.55 / 0.45, so 90 becomes 110. With
                            // act_pay_dedc 500 and hifmi_pay 200, 在职 on iflag 1 gets (110 + 500) ×
                            // 0.8 + 170 = 658.
                            double bzjj = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifes_pay"].ToString())) / 0.45 * 0.55;
                            m_objLog.LogError("住院 恶性肿瘤 补充保险基金支付：" + dttemp_lisan.Rows[0]["hifes_pay"].ToString() + "/0.45 * 0.55");
                            decimal hzfc = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["act_pay_dedc"].ToString());

                            // Only iflag 1 computes for 在职 and 内退, and otherwise only 退休 computes;
                            // 退休 with the numbers above gets 610 × 0.9 + 170 = 719, and any other
                            // case keeps mYH at 0.
                            if (m_objViewer.txtZGLB.Text == "在职" || m_objViewer.txtZGLB.Text == "内退")
                            {
                                if (iflag == 1)
                                {
                                    //公式：XX=(XX+起付线)*80%+医保XX*85%
                                    mYH = Convert.ToDouble(bzjj + Convert.ToDouble(hzfc)) * 0.8
                                        + Convert.ToDouble(clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifmi_pay"].ToString())) * 0.85;
                                    m_objLog.LogError(string.Format("住院 引航  在职  恶性肿瘤（补充保险基金支付 {0} + 起付线{1}）* 0.8 +", bzjj, hzfc) 
                                                        + dttemp_lisan.Rows[0]["hifmi_pay"].ToString() + " * 0.85"); 
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                //公式：XX=(XX+起付线)*90%+医保XX*85%
                                mYH = Convert.ToDouble(bzjj + Convert.ToDouble(hzfc)) * 0.9
                                    + Convert.ToDouble(clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifmi_pay"].ToString())) * 0.85;
                                m_objLog.LogError("住院 引航或港务局 退休 恶性肿瘤  （" + bzjj + "+ 起付线 ）*0.9 +" + dttemp_lisan.Rows[0]["hifmi_pay"].ToString() + " * 0.85");
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            // Same fallback ratio table as the outpatient side of this block, with
                            // scale checked first.
                            if (m_objViewer.txtZGLB.Text == "在职")//港务局就业工
                            {
                                //公式：XX=XX*80%*大于费用额+XX*?%*小于费用额港务局就业工
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")//港务局退休
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局退休" or "人员类别=”退休人员“
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.65;
                                }
                            }
                            else//港务局内退或者员工
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局内退比例等于就业
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                        }
                    }
                }
                else if (chindex == 2)  //专项大病
                {
                    // This block has no second-source branch and never tests iflag; with no dtTemp
                    // rows it goes straight to the IsZF fallback.
                    if (m_objViewer.MZFlag == 1)   // 门诊
                    {
                        // Here the first-source outpatient case scales zfMoney rather than a
                        // record column: 0.75 for 在职 and 0.85 otherwise, so zfMoney 400 gives 300
                        // or 340.
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            if (m_objViewer.txtZGLB.Text == "在职")//就业工
                            {
                                //公式：XX=XX*75%
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.75;
                            }
                            else//退休
                            {
                                //公式：XX=XX*85%
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.85;
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            // Fallback ratios: scale first, then 0.5 for 在职 and other categories
                            // and 0.65 for 退休.
                            if (m_objViewer.txtZGLB.Text == "在职")//港务局就业工
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局就业工
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")//港务局退休
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局退休" or "人员类别=”退休人员“
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.65;
                                }
                            }
                            else//港务局内退或者员工
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局内退比例等于就业工
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            decimal QFBZ = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["QFBZ"].ToString());
                            // Inpatient first-source case: ZYBCGR times 0.75 for 在职 and 0.95
                            // otherwise, so ZYBCGR 2000 gives 1500 or 1900.
                            if (m_objViewer.txtZGLB.Text == "在职")
                            {
                                //公式：XX=XX*75%
                                mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.75;
                            }
                            else
                            {
                                //公式：XX=XX*95%
                                mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.95;
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            if (m_objViewer.txtZGLB.Text == "在职")//港务局就业工
                            {
                                // Same ratios as the outpatient fallback of this block: scale,
                                // then 0.5 or 0.65.
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")//港务局退休
                            {
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.65;
                                }
                            }
                            else//港务局内退或者员工
                            {
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.5;
                                }
                            }
                        }
                    }
                }
                else if (chindex == 3)  //血透
                {
                    if (m_objViewer.MZFlag == 1)   // 门诊
                    {
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            // Outpatient first-source rates: iflag 1 gives 0.8 for 在职 and 0.85 for
                            // other categories, and iflag 0 gives 0.95 for both.
                            if (m_objViewer.txtZGLB.Text == "在职")//就业工
                            {
                                if (iflag == 1)//转院门诊
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.95;
                                }
                            }
                            else//退休
                            {
                                //公式：XX=XX*95%
                                if (iflag == 1)//转院门诊
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString())) * 0.95;
                                }
                            }
                        }
                        //下载病人门诊血透
                        else if (dttemp_lisan.Rows.Count > 0)
                        {
                            // totalmoney is set for 退休 on any path and for other categories only
                            // on iflag 1; other categories on iflag 0 keep 0. scale is not
                            // consulted in this branch.
                            double totalmoney = 0;
                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                m_objLog.LogError("门诊  血液透析 退休  总费用 " + m_objViewer.fhfwMoney + " - " + m_objViewer.jjzfzeMoney);  
                            }
                            else if (iflag == 1)
                            {
                                totalmoney = Convert.ToDouble(m_objViewer.fhfwMoney - m_objViewer.jjzfzeMoney);
                                m_objLog.LogError("门诊  引航 血液透析 在职或内退 总费用" + m_objViewer.fhfwMoney + " - " + m_objViewer.jjzfzeMoney);  
                            }

                            // 退休 gets 0.85 for iflag 1 and 0.95 otherwise, other categories 0.8 on
                            // iflag 1 only: totalmoney 500 gives 425, 475 or 400.
                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(totalmoney) * 0.85;
                                    m_objLog.LogError(string.Format("引航 退休 血透 优惠金额：{0} * 0.85 = {1}", totalmoney, mYH));
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(totalmoney) * 0.95;
                                    m_objLog.LogError(string.Format("港务局 退休 血透 优惠金额：{0} * 0.95 = {1}", totalmoney, mYH));
                                }
                            }
                            else if (iflag == 1)
                            {
                                mYH = Convert.ToDouble(totalmoney) * 0.8;
                                m_objLog.LogError(string.Format("引航 在职或内退 血透 优惠金额：{0} * 0.8 = {1}", totalmoney, mYH)); 
                            }          
                           
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            // Fallback ratios: scale first, then for iflag 1 0.8 for 在职 and other
                            // categories and 0.85 for 退休, otherwise 0.95 for all.
                            if (m_objViewer.txtZGLB.Text == "在职")//港务局就业工
                            {
                                //公式：XX=XX*80%*大于费用额+XX*?%*小于费用额港务局在职和退休比例一样
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.95;
                                }
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")//港务局退休
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局退休" or "人员类别=”退休人员“
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.85;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.95;
                                }
                            }
                            else//港务局内退或者员工
                            {
                                //公式：XX=XX*85%*大于费用额+XX*?%*小于费用额港务局内退比例等于就业
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else if (iflag == 1)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.8;
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.95;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dtTemp.Rows.Count > 0)  //存在医保记录
                        {
                            // DBTC holds the rate used when DBTC2 is 0 or less: 在职 0.9 for iflag 1
                            // and 0.8 otherwise, other categories 0.95 and 0.9. Example: QFBZ 500
                            // and ZYBCGR 1500 for 在职 on iflag 0 give 2000 × 0.8 = 1600.
                            double DBTC = 0;
                            decimal QFBZ = clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["QFBZ"].ToString());
                            if (m_objViewer.txtZGLB.Text == "在职")//港务局就业工
                            {
                                // When DBTC2 is positive the sum switches to QFBZ plus DEYLGR at a
                                // flat 0.95, whatever the path; DBTC is then not used.
                                if (clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["DBTC2"].ToString()) <= 0)   //大病统筹2为空
                                {
                                    if (iflag == 1)
                                    {
                                        DBTC = 0.9;
                                    }
                                    else
                                    {
                                        DBTC = 0.8;
                                    }
                                    //公式：XX=(XX+XX)*比例
                                    mYH = Convert.ToDouble((QFBZ + clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString()))) * DBTC;
                                }
                                else
                                {
                                    //公式：XX=(XX+XX)*95%
                                    mYH = Convert.ToDouble((QFBZ + clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["DEYLGR"].ToString()))) * 0.95;
                                }
                            }
                            else//港务局退休
                            {
                                if (clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["DBTC2"].ToString()) <= 0)   //大病统筹2为空
                                {
                                    if (iflag == 1)
                                    {
                                        DBTC = 0.95;
                                    }
                                    else
                                    {
                                        DBTC = 0.9;
                                    }
                                    //公式：XX=(XX+XX)*比例
                                    mYH = Convert.ToDouble((QFBZ + clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["ZYBCGR"].ToString()))) * DBTC;
                                }
                                else
                                {
                                    //公式：XX=(XX+XX)*95%
                                    mYH = Convert.ToDouble((QFBZ + clsCommon.ConvertObjToDecimal(dtTemp.Rows[0]["DEYLGR"].ToString()))) * 0.95;
                                }
                            }
                        }
                        else if (dttemp_lisan.Rows.Count > 0)
                        {

                            // temp scales hifes_pay the same way as bzjj in block 1, so 45 becomes
                            // 55.
                            double temp = (Convert.ToDouble(clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifes_pay"].ToString()))) / 0.45 * 0.55;//补充保险
                            m_objLog.LogError("住院 血透 补充保险基金支付：" + dttemp_lisan.Rows[0]["hifes_pay"].ToString() + "/0.45 * 0.55 =" + temp.ToString()) ;
                            decimal hzfc = clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["act_pay_dedc"].ToString());
                            if (m_objViewer.txtZGLB.Text == "退休")
                            {
                                // 大病医疗保险基金到了市大病救助范畴，优惠比例是总费用
                                //公式：XX=(补充保险基金支付 {0} / 0.45 * 0.55  + 起付线）* 比例
                                //hifmi_pay 大病范围支付
                                if (clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifmi_pay"].ToString()) > 0)
                                {
                                    // A positive hifmi_pay overrides both iflag ratios: hifmi_pay
                                    // 180 and act_pay_dedc 500 give (180 / 0.9 + 500) × 0.95 =
                                    // 665.
                                    mYH = (Convert.ToDouble(Convert.ToDouble(clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifmi_pay"].ToString())) / 0.9 + Convert.ToDouble(hzfc)) * 0.95);
                                    m_objLog.LogError("到达市大病救助范畴 优惠金额 (" + dttemp_lisan.Rows[0]["hifmi_pay"].ToString() + "/0.9 + " + hzfc.ToString() + ") * 0.95");
                                }
                                else if (iflag == 1)
                                {
                                    // Otherwise temp plus the deductible: temp 55 and 500 give 555
                                    // × 0.95 = 527.25 on iflag 1, or 555 × 0.9 = 499.5.
                                    mYH = Convert.ToDouble(temp + Convert.ToDouble(hzfc)) * 0.95;
                                    m_objLog.LogError(string.Format("引航 住院 退休-血透 优惠金额：({0} + 起付线 {1}) * 0.95 = {2}", temp, hzfc, mYH)); 
                                }
                                else 
                                {
                                    mYH = Convert.ToDouble(temp + Convert.ToDouble(hzfc)) * 0.9;
                                    m_objLog.LogError(string.Format("港务局 住院 退休-血透 优惠金额：({0} + 起付线 {1}) * 0.9 = {2}", temp, hzfc, mYH)); 
                                }
                            }
                            else if (iflag == 1)
                            {
                                if (clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifmi_pay"].ToString()) > 0)
                                {
                                    mYH = (Convert.ToDouble(Convert.ToDouble(clsCommon.ConvertObjToDecimal(dttemp_lisan.Rows[0]["hifmi_pay"].ToString())) / 0.9 + Convert.ToDouble(hzfc)) * 0.95);
                                    m_objLog.LogError("引航 住院 在职或内退到达市大病救助范畴 优惠金额 (" + dttemp_lisan.Rows[0]["hifmi_pay"].ToString() + "/0.9 + " + hzfc.ToString() + ") * 0.95");
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(temp + Convert.ToDouble(hzfc)) * 0.9;
                                    m_objLog.LogError(string.Format("引航 住院 在职或内退-血透 优惠金额：({0} + 起付线 {1}) * 0.9 = {2}", temp, hzfc, mYH)); 
                                }
                            }
                        }
                        else if (m_objViewer.IsZF == true)
                        {
                            // 在职 takes a flat 0.95 of zfMoney without consulting scale; 退休 and
                            // other categories let scale override 0.95.
                            if (m_objViewer.txtZGLB.Text == "在职")
                            {
                                //公式：XX=XX*95%
                                mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.95;
                            }
                            else if (m_objViewer.txtZGLB.Text == "退休")//港务局退休
                            {
                                //公式：XX=XX*95%*大于费用额+XX*?%*小于费用额港务局退休" or "人员类别=”退休人员“ 
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.95;
                                }
                            }
                            else//港务局内退或者员工
                            {
                                //公式：XX=XX*95%
                                if (scale > 0)
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * Convert.ToDouble(scale / 100);
                                }
                                else
                                {
                                    mYH = Convert.ToDouble(m_objViewer.zfMoney) * 0.95;
                                }
                            }
                        }
                    }
                }
            }

            // The yearly-allowance cap covers outpatient bills only. It applies to pilots (iflag
            // 1), and to the unchecked path (iflag 0) except dialysis. Hjalriria staff (iflag 2)
            // and every inpatient bill keep mYH uncapped. Example: yh_je 400 with mYH 520 gives
            // YHMoney 400 and shows label11, and mYH 300 gives 300. A tie, both 400, also takes
            // the capped branch and shows the label. This method only ever makes label11 visible.
            if (iflag == 1 || (iflag == 0 && chindex != 3))
            {

                if (m_objViewer.MZFlag == 1)
                {
                    if (yh_je > clsCommon.ConvertObjToDecimal(mYH))
                    {
                        m_objViewer.YHMoney = mYH;
                    }
                    else
                    {
                        m_objViewer.YHMoney = Convert.ToDouble(yh_je);
                        m_objViewer.label11.Visible = true;
                    }
                }
                else
                {
                    m_objViewer.YHMoney = mYH;
                }
                
            }
            else
            {
                m_objViewer.YHMoney = mYH;
            }
            // Rounds to two decimals by formatting with "0.00" and converting back, so a computed
            // 236.336 becomes 236.34.
            m_objViewer.YHMoney = Convert.ToDouble(clsCommon.ConvertObjToDecimal(m_objViewer.YHMoney.ToString("0.00")));
            // The form keeps the path used so later steps can tell pilots, hjalriria staff and port
            // staff apart.
            m_objViewer.GwjFlag = iflag;
            // txtYH shows the rounded value through double.ToString, so 400 appears as "400" and
            // 236.34 as "236.34".
            m_objViewer.txtYH.Text = m_objViewer.YHMoney.ToString();
            
            
        }

        /// <summary>
        /// 港务局集团获取人员额度
        /// </summary>
        public void m_mthShowLJJE()
        {
            // Needs the typed ID; unlike m_mthComfiy there is no comparison with strSFZH.
            if (string.IsNullOrEmpty(m_objViewer.txtIDCard.Text))
            {
                UtilTools.ShowWarn("身份证号为空");
                return;
            }

            DataTable dt = new DataTable();
            // The used amount comes from m_lngGetGWJ_JE keyed by the typed ID and lands in
            // txtLJJE, which m_mthCharge subtracts from txtJE.
            objDomain.m_lngGetGWJ_JE(m_objViewer.txtIDCard.Text, out dt);

            if (dt.Rows.Count > 0)
            {
                m_objViewer.txtLJJE.Text = dt.Rows[0]["yh"].ToString();/// 设置个人已报销费用
            }
            else
            {
                // With no row the used amount is blanked instead of kept from a previous person.
                m_objViewer.txtLJJE.Text = "";
            }

            //患者报销比例
            int chindex = m_objViewer.cmbBZ.SelectedIndex;//病种/疾病的下拉列表索引
            string THREEININONE = string.Empty;
            // The unit key here follows chYB, while m_mthCharge follows IsGWJ: a person from a
            // third unit with chYB left checked is looked up here under the cmdDWMC text but
            // charged under 港务局集团, so the two lookups can hit different config rows.
            if (m_objViewer.chYB.Checked == false)
            {
                THREEININONE = "港务局集团";
            }
            else
            {
                THREEININONE = m_objViewer.cmdDWMC.Text;
            }

            string ZGLBType = string.Empty;
            // An unselected category gives an empty code here, whereas m_mthCharge and
            // m_mthShowScaleSetting pass "-1" in that case.
            if (m_objViewer.txtZGLB.SelectedIndex >= 0)
            {
                ZGLBType = m_objViewer.txtZGLB.SelectedIndex.ToString();
            }

            m_objLog.LogError(string.Format("开始获取优惠比例和限额zglb={0},index={1},strDW={2}", ZGLBType, chindex, THREEININONE));

            DataTable dtPresentLibrary;
            objDomain.m_lngGetPresent(ZGLBType, chindex.ToString(), THREEININONE, out dtPresentLibrary);

            m_objLog.LogError("优惠比例和限额记录结果：" + (dtPresentLibrary == null ? 0 : dtPresentLibrary.Rows.Count));

            decimal qfbz = 0;
            if (dtPresentLibrary.Rows.Count > 0)
            {
                //xe是卡上的可用额度
                if (dtPresentLibrary.Columns.Contains("xe") &&
                    !string.IsNullOrEmpty(dtPresentLibrary.Rows[0]["xe"].ToString()))
                {
                    qfbz = clsCommon.ConvertObjToDecimal(dtPresentLibrary.Rows[0]["xe"].ToString());                    
                    m_objLog.LogError(string.Format("字段XE={0},xe={1}", dtPresentLibrary.Rows[0]["xe"].ToString(), qfbz));
                }
                // The same config row supplies scale, so this method updates the discount ratio as
                // well as the allowance.
                scale = clsCommon.ConvertObjToDecimal(dtPresentLibrary.Rows[0]["scale"].ToString());
                m_objLog.LogError(string.Format("字段scale={0},this.scale={1}", dtPresentLibrary.Rows[0]["scale"].ToString(), scale));
            }

            // An allowance of 0 or less counts as unset and a fixed default by category replaces
            // it: 在职 1600, 退休 1700, any other 2000. Example: xe 1800 shows 1800, while xe 0 for 退休
            // shows 1700.
            if (qfbz <= 0)
            {
                if (m_objViewer.txtZGLB.Text == "在职")
                {
                    m_objViewer.txtJE.Text = "1600";
                }
                else if (m_objViewer.txtZGLB.Text == "退休")
                {
                    m_objViewer.txtJE.Text = "1700";
                }
                else
                {
                    m_objViewer.txtJE.Text =clsCommon.ConvertObjToDecimal(2000).ToString();
                }
            }
            else
            {
                m_objViewer.txtJE.Text = qfbz.ToString();
            }
        }

        /// <summary>
        /// 获取用户优惠比例
        /// </summary>
        public void m_mthShowScaleSetting()
        {

            if (string.IsNullOrEmpty(m_objViewer.txtIDCard.Text))
            {
                UtilTools.ShowWarn("身份证号为空");
                return;
            }

            // Unit index 0 on an outpatient form goes to m_mthShowLJJE, which sets scale from its
            // own config lookup and also fills txtJE and txtLJJE; every other case only refreshes
            // scale.
            if (m_objViewer.cmdDWMC.SelectedIndex == 0 && m_objViewer.MZFlag == 1)
            {
                m_mthShowLJJE();
                return;
            }

            //患者报销比例
            int chindex = m_objViewer.cmbBZ.SelectedIndex;//病种/疾病的下拉列表索引
            string THREEININONE = string.Empty;
            // The unit key follows chYB, as in m_mthShowLJJE, not IsGWJ as in m_mthCharge.
            if (m_objViewer.chYB.Checked == false)
            {
                THREEININONE = "港务局集团";
            }
            else
            {
                THREEININONE = m_objViewer.cmdDWMC.Text;
            }

            DataTable dtPresentLibrary;
            objDomain.m_lngGetPresent(m_objViewer.txtZGLB.SelectedIndex.ToString(), chindex.ToString(), THREEININONE, out dtPresentLibrary);
            // Both a null table and an empty one leave scale untouched.
            if (dtPresentLibrary != null && dtPresentLibrary.Rows.Count > 0)
            {
                scale = clsCommon.ConvertObjToDecimal(dtPresentLibrary.Rows[0]["scale"].ToString());
            }
        }
    }
}
