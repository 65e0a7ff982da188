/*
 * Builds a staff member's daily settlement report in a Sybase DataWindow from tables returned by
 * clsDcl_frmRptReckoningEmpUnion, and passes other calls that run, annotate or look up settlements
 * straight through to that domain object. The constructor reads the hjalriria name, the invoice
 * number length and four pay-type lists once; the report methods read the lists when routing
 * payment rows and the length when collapsing prepayment number runs. Each of the three report
 * methods picks single-time or collected queries by the size of lstRecTime and stops unless the
 * queries it checks return a positive result. It then tallies invoice and prepayment rows into
 * counts and amounts, writes them into label texts with Modify, and reports in p_intReckFlag which
 * kinds of money it found. m_strGetPrnInvoNo and m_strGetPrnPreNo turn lists of numbers into
 * sorted range text such as "A001-A003、A005" for those labels.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Collections;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 日结单微机联网控制类
    /// </summary>
    public class clsCtl_frmRptReckoningEmpUnionCP : clsController_Base
    {
        #region 定义
        /// <summary>
        /// Holds the form passed to Set_GUI_Apperance.
        /// </summary>
        private frmRptReckoningEmpUnionCP m_objViewer;
        /// <summary>
        /// Created in the constructor. Every query, settlement and remark update in this class goes
        /// through this one instance, except m_lngGetEmployee, which makes its own
        /// clsDcl_ReckoningEmp.
        /// </summary>
        private clsDcl_frmRptReckoningEmpUnion m_objDomain;

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            get
            {
                // Reads the same backing field the constructor fills from the global hjalriria
                // info. A set only changes what later reads of this property return.
                return hospname;
            }
            set
            {
                hospname = value;
            }
        }

        /// <summary>
        /// 职包支付方式
        /// </summary>
        ArrayList arrPaytypeZhibao = null;
        /// <summary>
        /// 农包支付方式
        /// </summary>
        ArrayList arrPaytypeNongbao = null;
        /// <summary>
        /// 公伤支付方式
        /// </summary>
        ArrayList arrPaytypeGongshang = null;
        /// <summary>
        /// 单位记账支付方式
        /// </summary>
        ArrayList arrPaytypeDanweijiz = null;
        /// <summary>
        /// 发票号码位数
        /// </summary>
        private int intNumLenght = 0;
        /// <summary>
        /// 医院名称
        /// </summary>
        private string hospname = "";
        #endregion 定义

        #region 构造
        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_frmRptReckoningEmpUnionCP()
        {
            // The hjalriria name and the four insurance pay-type lists are read once here. Setting
            // changes take effect only in a new controller.
            m_objDomain = new clsDcl_frmRptReckoningEmpUnion();
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Default kept when setting 1085 is missing or its text does not parse as an Int32.
            intNumLenght = 8;
            // intNumLenght is the count of trailing characters compared in m_strGetPrnPreNo. It is
            // read from setting 1085 for the current hjalriria.
            int intSetLen;
            // Only a value that parses as Int32 replaces the default of 8. m_strGetPrnPreNo takes
            // this many characters from the end of each number, so the setting must fit the
            // numbers it will compare.
            if (Int32.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1085", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intSetLen))
                intNumLenght = intSetLen;
            // The four lists are matched by Contains against a payment row's paytypeid_chr, and
            // only for rows whose paytype contains "&". The report methods test them in this
            // order, so an id found in more than one list is counted only under the first list
            // that holds it.
            arrPaytypeZhibao = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("3071"), ";");
            arrPaytypeNongbao = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("3072"), ";");
            arrPaytypeGongshang = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("3073"), ";");
            arrPaytypeDanweijiz = clsPublic.m_ArrGettoken(clsPublic.m_strGetSysparm("3074"), ";");
        }
        #endregion 构造

        /// <summary>
        /// 从基本类得到相关定义
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // A form of any other type makes this cast throw InvalidCastException.
            m_objViewer = (frmRptReckoningEmpUnionCP)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取人员的结帐信息
        /// </summary>
        /// <param name="EmpID">工号</param>
        /// <param name="EmpName">工号姓名</param>
        /// <param name="m_strchargetime">收费时间</param>
        /// <param name="IsRec">是否已结当</param>
        /// <param name="dwRep"></param>
        /// <param name="p_strRptID">日结单类型</param>
        /// <param name="p_intReckFlag">结帐标识：0发票＋预交金，1发票，2预交金</param>
        public void m_mthRptReckoningEmpUnion(string EmpID, string EmpName, String m_strchargetime, bool IsRec,
            List<string> lstRecTime, Hashtable hasRecDate1, Hashtable hasRecDate2,
            DataWindowControl dwRep, string p_strRptID, out int p_intReckFlag)
        {
            // Stays -1 when lstRecTime is empty or the invoice or prepayment query does not return
            // a positive result. In those cases the method returns without touching dwRep.
            p_intReckFlag = -1;
            bool blnInvoic = false;//是否有发票
            bool blnPre = false;//是否有预交金

            DataTable dt = null;
            DataTable dt1 = null;
            DataTable dtp = null;
            DataTable dtpre = null;
            DataTable dtcat = null;
            DataTable dtNew = null;
            string sinvono = "";
            DataTable dtprecat = null;
            DataTable dtprecatNew = null;
            string sprepayinvo = "";
            long lngResult = 0;
            long lngResultPre = 0;
            long lngResultCat = 0;
            string strRecTime = "";
            // A single entry reports that one settlement time, and m_strchargetime and IsRec reach
            // the queries. The collected branch below passes neither to the domain object.
            if (lstRecTime.Count == 1)
            {
                strRecTime = lstRecTime[0];
                lngResult = m_objDomain.m_lngRptReckoningEmpCP(EmpID, IsRec, m_strchargetime,
                    strRecTime, out dt, out dt1, out dtp, out dtpre, out sinvono);

                lngResultPre = m_objDomain.m_lngRptReckoningEmpPre(EmpID, IsRec, m_strchargetime,
                    strRecTime, out dtprecat, out dtprecatNew, out sprepayinvo);

                lngResultCat = m_objDomain.m_lngRptReckoningEmpCat(EmpID, IsRec, m_strchargetime
                    , strRecTime, p_strRptID, out dtcat, out dtNew);
            }
            else if (lstRecTime.Count > 1)
            {
                // Several times are merged into one report. The cleared strRecTime leaves the
                // settlement date label empty, skips the injk lookup below and leaves the class 3
                // window open on both sides. The cleared EmpName gives an empty t_jkr label.
                strRecTime = "";
                EmpName = "";
                lngResult = m_objDomain.m_lngRptReckoningEmp_Collect(EmpID,
                    lstRecTime, out dt, out dt1, out dtp, out dtpre, out sinvono);

                lngResultPre = m_objDomain.m_lngRptReckoningEmpPre_Collect(EmpID,
                    lstRecTime, out dtprecat, out dtprecatNew, out sprepayinvo);

                lngResultCat = m_objDomain.m_lngRptReckoningEmpCat_Collect(EmpID,
                    lstRecTime, p_strRptID, out dtcat, out dtNew);
            }
            // Only the invoice and prepayment results gate the report; lngResultCat is not checked
            // before dtcat is read.
            if (lngResult > 0 && lngResultPre > 0)
            {
                // Redraw stays off until SetRedrawOn near the end, so the many Modify calls below
                // repaint once. Reset drops the rows a previous call left in dwRep.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                int iCat = dtcat.Rows.Count;
                DataRow drCat = null;
                if (iCat > 0)
                {
                    // Each category row of dtcat becomes one report row carrying its trimmed
                    // typename_vchr and its submoney with two decimals. Example: a submoney of
                    // 12.5 becomes "12.50". decimal.Parse throws when submoney is not a number.
                    for (int i = 0; i < iCat; i++)
                    {
                        drCat = dtcat.Rows[i];
                        // InsertRow(0) adds the new row after the last row, so the categories keep
                        // dtcat's order.
                        int row1 = dwRep.InsertRow(0);
                        dwRep.SetItemString(row1, "colname", drCat["typename_vchr"].ToString().Trim());
                        dwRep.SetItemString(row1, "colmoney", decimal.Parse(drCat["submoney"].ToString()).ToString("0.00"));
                    }
                }
                else
                {
                    // With no categories an empty row is still inserted, so row 1 exists for the
                    // SetItemSqlString calls further down.
                    dwRep.InsertRow(0);
                }
                DataView dv = new DataView(dt);
                if (IsRec)
                {
                    // Only a settled report shows a date, taken from the first 10 characters of
                    // strRecTime. The empty strRecTime of a collected report is written as is.
                    dwRep.Modify("t_ssrq.text = '" + (strRecTime == string.Empty ? strRecTime : strRecTime.Substring(0, 10)) + "'");
                }
                else
                {
                    dwRep.Modify("t_ssrq.text = ''");
                }
                // Both views are sorted by invotime, so their first row is the earliest invoice
                // time and their last row the latest.
                dv.Sort = "invotime asc";
                DataView dv_pre = new DataView(dtprecat);
                dv_pre.Sort = "invotime asc";
                // These DateTime.Now values only matter as placeholders; each branch below reads
                // t1..t4 only when the matching view has rows.
                DateTime t1 = DateTime.Now;
                DateTime t2 = DateTime.Now;
                DateTime t3 = DateTime.Now;
                DateTime t4 = DateTime.Now;
                if (dv.Count > 0)
                {
                    t1 = Convert.ToDateTime(dv[0]["invotime"].ToString());
                    t2 = Convert.ToDateTime(dv[dv.Count - 1]["invotime"].ToString());
                }
                if (dv_pre.Count > 0)
                {
                    t3 = Convert.ToDateTime(dv_pre[0]["invotime"].ToString());
                    t4 = Convert.ToDateTime(dv_pre[dv_pre.Count - 1]["invotime"].ToString());
                    //发票时间取小的
                    string tmi = "";
                    //发票时间取大的
                    string tma = "";
                    //都存在取大小
                    if (dv.Count > 0)
                    {
                        // When both kinds exist the printed span runs from the earlier start to
                        // the later end. Example: invoices 09:00 to 15:00 and prepayments 08:30 to
                        // 14:00 print 08:30 to 15:00. The times are written with DateTime.ToString
                        // in the current culture.
                        tmi = t3 < t1 ? t3.ToString() : t1.ToString();
                        tma = t4 > t2 ? t4.ToString() : t2.ToString();
                    }
                    else //不都存在取存在的
                    {
                        tmi = t3.ToString();
                        tma = t4.ToString();
                    }
                    dwRep.Modify("t_fpsj.text = '" + tmi + "～" + tma + "'");
                }
                else
                {
                    // With no prepayment rows only the invoice span is printed, and with neither
                    // kind the label is emptied.
                    if (dv.Count > 0)
                        dwRep.Modify("t_fpsj.text = '" + t1.ToString() + "～" + t2.ToString() + "'");
                    else
                        dwRep.Modify("t_fpsj.text = ''");
                }
                // The counters and amounts below are filled from dv in one pass and then written
                // into the t_fp_* labels.
                int kp_cs = 0;     //开票份数
                int tp_cs = 0;     //退票份数
                int zf_cs = 0;     //作废份数
                int cd_cs = 0;     //冲单份数
                decimal kp_je = 0; //开票金额
                decimal tp_je = 0; //退票金额
                decimal zf_je = 0; //作废金额
                decimal ggfy_je = 0; //公共费用
                decimal cd_je = 0; //冲单金额
                decimal sum_je = 0;//费用合计
                // A row is counted by type_int and status_int: type 1 into kp, type 2 with status
                // 2 into tp, type 2 with status 0 into zf, type 9 into cd. Type 2 with any other
                // status, and any other type, is skipped.
                foreach (DataRowView dr in dv)
                {
                    if (dr["type_int"].ToString() == "1")
                    {
                        kp_cs += 1;
                        kp_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "2" && dr["status_int"].ToString() == "2")
                    {
                        tp_cs += 1;
                        tp_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "2" && dr["status_int"].ToString() == "0")
                    {
                        zf_cs += 1;
                        zf_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "9")
                    {
                        cd_cs += 1;
                        cd_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                }
                // cd_je is left out of the total. Example: kp_je 300.00, tp_je -50.00 and zf_je 0
                // give sum_je 250.00.
                sum_je = kp_je + tp_je + zf_je;
                // The count label adds the cd rows to the kp rows while the amount label shows
                // kp_je alone. Example: 3 type 1 rows and 1 type 9 row print "4张".
                if (kp_cs + cd_cs > 0)
                {
                    dwRep.Modify("t_fp_kps.text = '" + (kp_cs + cd_cs).ToString() + "张'");
                    dwRep.Modify("t_fp_kphj.text = '" + kp_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    // With no kp or cd rows both the count label and the amount label are given
                    // the text "0.00".
                    dwRep.Modify("t_fp_kps.text = '0.00'");
                    dwRep.Modify("t_fp_kphj.text = '0.00'");
                }
                if (tp_cs > 0)
                {
                    dwRep.Modify("t_fp_tps.text = '" + tp_cs.ToString() + "张'");
                    dwRep.Modify("t_fp_tphj.text = '" + tp_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tps.text = '0.00'");
                    dwRep.Modify("t_fp_tphj.text = '0.00'");
                }
                if (zf_cs > 0)
                {
                    dwRep.Modify("t_fp_zfps.text = '" + zf_cs.ToString() + "张'");
                    dwRep.Modify("t_fp_zfhj.text = '" + zf_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zfps.text = '0.00'");
                    dwRep.Modify("t_fp_zfhj.text = '0.00'");
                }
                if (cd_cs > 0)
                {
                    dwRep.Modify("t_fp_cdps.text = '" + cd_cs.ToString() + "张'");
                    dwRep.Modify("t_fp_cdhj.text = '" + cd_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_cdps.text = '0.00'");
                    dwRep.Modify("t_fp_cdhj.text = '0.00'");
                }
                // blnInvoic depends on amounts, not counts: rows whose amounts are all zero leave
                // it false, and cd_je is not looked at.
                if (kp_je != 0 || tp_je != 0 || zf_je != 0)
                {
                    blnInvoic = true;
                }
                if (sum_je != 0)
                {
                    // The _d label gets the DoubleConvertToCurrency text and the _x label the
                    // grouped number. Example: 12345.6 formats as "12,345.60".
                    dwRep.Modify("t_fp_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(sum_je)) + "'");
                    dwRep.Modify("t_fp_hjje_x.text = '" + sum_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_hjje_d.text = '0.00'");
                    dwRep.Modify("t_fp_hjje_x.text = '0.00'");
                }
                decimal kp_pay, pay_xj, pay_zp, pay_yhk, pay_hkd, pay_hp, pay_qt;
                kp_pay = 0;
                pay_xj = 0;
                pay_zp = 0;
                pay_yhk = 0;
                pay_hkd = 0;
                pay_hp = 0;
                pay_qt = 0;
                decimal pay_zhibao = 0;//职保
                decimal pay_nongbao = 0;//农保
                decimal pay_gongshang = 0;//公伤
                decimal kx_pay_danweijiz = 0;//单位记账
                // Each payment row of dtp is routed by exact paytype text: "999" to kp_pay, "#0"
                // to ggfy_je and "#1" to "#6" each to its own total. A row whose paytype contains
                // "&" goes to the first of the four pay-type lists holding its paytypeid_chr. Rows
                // matching none of these are ignored.
                for (int i = 0; i < dtp.Rows.Count; i++)
                {
                    if (dtp.Rows[i]["paytype"].ToString() == "999")
                    {
                        kp_pay += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#0")
                    {
                        ggfy_je += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#1")
                    {
                        pay_xj += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#2")
                    {
                        pay_zp += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#3")
                    {
                        pay_yhk += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#4")
                    {
                        pay_hp += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#5")
                    {
                        pay_hkd += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#6")
                    {
                        pay_qt += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeZhibao.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        pay_zhibao += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeNongbao.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        pay_nongbao += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeGongshang.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        pay_gongshang += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeDanweijiz.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        kx_pay_danweijiz += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                }
                // kp_pay is printed here before pay_xj is reduced by it just below.
                if (kp_pay != 0)
                {
                    dwRep.Modify("t_cyfk_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(kp_pay)) + "'");
                    dwRep.Modify("t_cyfk_x.text = '" + kp_pay.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_cyfk_d.text = '0.00'");
                    dwRep.Modify("t_cyfk_x.text = '0.00'");
                }
                /* 现金去找零*/
                pay_xj -= (kp_pay - ggfy_je);//开票现金去掉公共费用中的现金
                /* 计算病人预交总额 */
                decimal ygfpay = pay_xj + pay_zp + pay_yhk + pay_hkd + pay_hp + pay_qt + pay_zhibao + pay_nongbao + pay_gongshang + kx_pay_danweijiz;
                //报销统计
                decimal baoxiao_sum_mny = pay_zhibao + pay_nongbao + pay_gongshang; 
                // pay_xj has now had kp_pay minus ggfy_je taken off. Example: pay_xj 500, kp_pay
                // 120 and ggfy_je 20 leave 400. ygfpay adds that reduced cash to the other five
                // invoice totals, the three insurance totals and kx_pay_danweijiz, and gains the
                // prepayment totals further down.
                if (pay_xj != 0)
                {
                    dwRep.Modify("t_fp_xj.text = '" + pay_xj.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_xj.text = '0.00'");
                }
                if (pay_zp != 0)
                {
                    dwRep.Modify("t_fp_zp.text = '" + pay_zp.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zp.text = '0.00'");
                }
                if (pay_yhk != 0)
                {
                    dwRep.Modify("t_fp_yhk.text = '" + pay_yhk.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_yhk.text = '0.00'");
                }
                if (pay_hkd != 0)
                {
                    dwRep.Modify("t_fp_hkd.text = '" + pay_hkd.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_hkd.text = '0.00'");
                }
                if (pay_qt != 0)
                {
                    dwRep.Modify("t_fp_qt.text = '" + pay_qt.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_qt.text = '0.00'");
                }
                // t_fp_yb gets the same three-part sum held in baoxiao_sum_mny, recomputed inline.
                if (baoxiao_sum_mny != 0)
                {
                    dwRep.Modify("t_fp_yb.text = '" + (pay_zhibao + pay_nongbao + pay_gongshang).ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_yb.text = '0.00'");
                }

                // kx_pay_danweijiz gets its own label further down but is not part of the t_fp_yb
                // sum.
                if (pay_zhibao != 0)
                {
                    dwRep.Modify("t_zhibao.text='" + pay_zhibao.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_zhibao.text= '0.00'");
                }
                if (pay_nongbao != 0)
                {
                    dwRep.Modify("t_nongbao.text = '" + pay_nongbao.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_nongbao.text = '0.00'");
                }
                if (pay_gongshang != 0)
                {
                    dwRep.Modify("t_gongshang.text = '" + pay_gongshang.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_gongshang.text = '0.00'");
                }
                if (kx_pay_danweijiz != 0)
                {
                    dwRep.Modify("t_danweijiz.text = '" + kx_pay_danweijiz.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_danweijiz.text = '0.00'");
                }
                // For each row of dtNew, paytype_int 0 adds its refusum_mny to in_mny; any other
                // type adds paysum_mny minus refusum_mny to out_mny. Example: a type 1 row paying
                // 200 with 150 refunded adds 50 to out_mny.
                decimal in_mny = 0;
                decimal out_mny = 0;
                foreach (DataRow dr in dtNew.Rows)
                {
                    decimal ptype = clsPublic.ConvertObjToDecimal(dr["paytype_int"]);
                    decimal payMny = clsPublic.ConvertObjToDecimal(dr["paysum_mny"]);
                    decimal refuMny = clsPublic.ConvertObjToDecimal(dr["refusum_mny"]);
                    if (ptype == 0)
                    {
                        in_mny += refuMny;
                    }
                    else
                    {
                        out_mny += (payMny - refuMny);
                    }
                }
                // in_mny fills both the currency text and the grouped number of t_tkje, while
                // out_mny below fills only t_bsje_x.
                if (in_mny != 0)
                {
                    dwRep.Modify("t_tkje_d.text='" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(in_mny)) + "'");
                    dwRep.Modify("t_tkje_x.text='" + in_mny.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_tkje_d.text='0.00'");
                    dwRep.Modify("t_tkje_x.text='0.00'");
                }
                if (out_mny != 0)
                {
                    dwRep.Modify("t_bsje_x.text='" + out_mny.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_bsje_x.text='0.00'");
                }

                // The one view over dt1 is reused with four row filters, each limited to EmpID,
                // and sorted by invono. Rows with flag 999 match both the kp filter and the cd
                // filter, so their numbers appear in both labels.
                DataView dv1 = new DataView(dt1);
                dv1.Sort = "invono asc";
                //--发票号码
                dv1.RowFilter = "empid = '" + EmpID + "' and flag = 0";
                // m_strGetPrnInvoNo drops repeated invono values before building the range text,
                // so a number listed twice prints once.
                string pt_zf = m_strGetPrnInvoNo(dv1);
                if (pt_zf != "")
                {
                    dwRep.Modify("t_fp_zfdh.text = '" + pt_zf + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_zfdh.text = ''");
                }
                // Flag 1 and flag 999 rows are merged into one kp number list.
                dv1.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                string pt_kp = m_strGetPrnInvoNo(dv1);
                if (pt_kp != "")
                {
                    dwRep.Modify("t_fp_kpdh.text = '" + pt_kp + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_kpdh.text = ''");
                }
                dv1.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                string pt_tp = m_strGetPrnInvoNo(dv1);
                if (pt_tp != "")
                {
                    dwRep.Modify("t_fp_tpdh.text = '" + pt_tp + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_tpdh.text = ''");
                }
                dv1.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                string pt_cd = m_strGetPrnInvoNo(dv1);
                if (pt_cd != "")
                {
                    dwRep.Modify("t_fp_cddh.text = '" + pt_cd + "'");
                }
                else
                {
                    dwRep.Modify("t_fp_cddh.text = ''");
                }
                //--
                string sBZOut = "";
                // The invoice and prepayment remark strings from the queries are joined and passed
                // to m_mthConvertNewLineStrLbl with 50, the same width argument m_strGetPrnInvoNo
                // uses, and the result fills t_bz.
                clsPublic.m_mthConvertNewLineStrLbl((sinvono + sprepayinvo), 50, ref sBZOut);
                dwRep.Modify("t_bz.text = '" + sBZOut + "'");

                // EmpName is empty here for a collected report, because the collected branch
                // cleared it.
                dwRep.Modify("t_jkr.text = '" + EmpName + "'");

                // Row 1 always exists here, since either the category rows or the single empty row
                // were inserted above. col1 to col3 carry EmpID, the settlement time and the
                // joined remark text.
                dwRep.SetItemSqlString(1, "col1", EmpID);
                dwRep.SetItemSqlString(1, "col2", strRecTime);
                dwRep.SetItemSqlString(1, "col3", sinvono + sprepayinvo);


                //预交金
                int ygj_xj_cs = 0;
                // Counts, amounts and number lists for the prepayment part; the lists are later
                // turned into range text by m_strGetPrnPreNo.
                int ygj_zp_cs = 0;
                int ygj_hkd_cs = 0;
                int ygj_zf_cs = 0;
                int ygj_cd_cs = 0;
                decimal ygj_xj_je = 0;
                decimal ygj_zp_je = 0;
                decimal ygj_hkd_je = 0;
                decimal ygj_zf_je = 0;
                decimal ygj_cd_je = 0;
                decimal ygj_sum = 0;
                decimal ygjplus_xj = 0;
                decimal ygjplus_hkd = 0;
                decimal ygjplus_zp = 0;
                decimal ygjplus_yhk = 0;
                decimal ygjplus_qt = 0;
                List<string> lstOut_kp = new List<string>();
                List<string> lstOut_zp = new List<string>();
                List<string> lstOut_hkd = new List<string>();
                List<string> lstOut_zf = new List<string>();
                List<string> lstOut_repyj = new List<string>();
                List<string> lstOut_cd = new List<string>();
                List<string> lstOut_sg = new List<string>();
                List<string> lstOut_tp = new List<string>();
                List<string> lstOut_syed = new List<string>();
                string injk = "";
                // injk is looked up only for a single settled time. hasRecDate1 maps strRecTime to
                // a position; that position minus one, never below 0, keys hasRecDate2. Example:
                // hasRecDate1[strRecTime] = "3" reads hasRecDate2["2"]. A time missing from
                // hasRecDate1 leaves the position at 0 and reads key "0".
                if (strRecTime.Trim() != "")
                {
                    //说明不是收预交金
                    if (hasRecDate1 != null)
                    {
                        int wcount = 0;
                        if (hasRecDate1.ContainsKey(strRecTime))
                        {
                            Int32.TryParse(hasRecDate1[strRecTime].ToString(), out wcount);
                        }
                        if (wcount > 0)
                        {
                            wcount = wcount - 1;
                        }
                        injk = hasRecDate2[wcount.ToString()].ToString();
                    }
                }
                string injkintime = "";
                // injkintime is the entry under the highest key of hasRecDate2. Example: 4 entries
                // read key "3". It sets the lower bound for class 3 rows when the report is not
                // yet settled.
                if (hasRecDate2.Count > 0)
                {
                    int wcount = hasRecDate2.Count - 1;
                    injkintime = hasRecDate2[wcount.ToString()].ToString();
                }
                // Each dtpre row goes into one of two lists: class 3 rows into lstOut_syed when
                // they fall inside the time window, every other class into lstOut_tp.
                for (int i = 0; i < dtpre.Rows.Count; i++)
                {
                    drCat = dtpre.Rows[i];
                    string injectdate = drCat["operdate_dat"].ToString();
                    string prepayinv = drCat["prepayinv_vchr"].ToString();
                    if (IsRec)
                    {
                        // A class 3 prepayment counts for this settlement only if it falls after
                        // the previous settlement time and at or before this one. Example: injk at
                        // 08:00 and strRecTime at 17:00 take a row dated 12:00, but not one dated
                        // 08:00 or 17:01. An empty time leaves that side open. Rows of any other
                        // class are always listed.
                        if (drCat["class_int"].ToString() == "3")
                        {
                            if ((injk == "" || Convert.ToDateTime(injk) < Convert.ToDateTime(injectdate)) && (strRecTime == "" || Convert.ToDateTime(strRecTime) >= Convert.ToDateTime(injectdate)))
                            {
                                lstOut_syed.Add(prepayinv);
                            }
                        }
                        else
                        {
                            //要取结帐到的日期
                            lstOut_tp.Add(prepayinv);
                        }
                    }
                    else
                    {
                        if (drCat["class_int"].ToString() == "3")
                        {
                            // For an unsettled report a class 3 row counts only when it is
                            // strictly later than injkintime. Example: injkintime 17:00 keeps a
                            // row dated 17:05 and drops one dated 17:00. An empty injkintime keeps
                            // every class 3 row.
                            if (injkintime == "" || (Convert.ToDateTime(injectdate) > Convert.ToDateTime(injkintime)))
                            {
                                lstOut_syed.Add(prepayinv);
                            }
                        }
                        else
                        {
                            lstOut_tp.Add(prepayinv);
                        }
                    }
                }
                // The view is rebuilt without a sort; order does not matter here because
                // m_strGetPrnPreNo sorts each list itself.
                dv_pre = new DataView(dtprecat);
                foreach (DataRowView dr in dv_pre)
                {
                    string prepayinv = dr["prepayinv_vchr"].ToString();
                    // A chargeno_chr of "999" marks a cd row: it is counted only as cd, its number
                    // goes into both the cd and kp lists, and it skips the paytype, uptype and
                    // cuycate tallies below.
                    if (dr["chargeno_chr"].ToString() == "999")
                    {
                        ygj_cd_cs += 1;
                        ygj_cd_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        lstOut_cd.Add(prepayinv);
                        lstOut_kp.Add(prepayinv);
                    }
                    else
                    {
                        // Only paytype_int 1, 2, 3 and 5 are tallied. A row with any other paytype
                        // still goes through the uptype and cuycate checks.
                        if (dr["paytype_int"].ToString() == "1")
                        {
                            ygj_xj_cs += 1;
                            ygj_xj_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_kp.Add(prepayinv);
                        }
                        else if (dr["paytype_int"].ToString() == "2")
                        {
                            ygj_zp_cs += 1;
                            ygj_zp_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_zp.Add(prepayinv);
                        }
                        else if (dr["paytype_int"].ToString() == "3")
                        {
                            ygj_zf_cs += 1;
                            ygj_zf_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_repyj.Add(prepayinv);
                        }
                        else if (dr["paytype_int"].ToString() == "5")
                        {
                            ygj_hkd_cs += 1;
                            ygj_hkd_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_hkd.Add(prepayinv);
                        }
                        // uptype_int 1 puts the number into lstOut_zf, which later fills the
                        // t_aj_sgdh label.
                        if (dr["uptype_int"].ToString() == "0")
                        {
                            lstOut_sg.Add(prepayinv);
                        }
                        else if (dr["uptype_int"].ToString() == "1")
                        {
                            lstOut_zf.Add(prepayinv);
                        }
                        // The cuycate_int totals are kept apart from the paytype totals; they feed
                        // ygfpay, the t_aj_xj to t_aj_qt labels and the combined t_sum_* labels.
                        if (dr["cuycate_int"].ToString() == "1")
                        {
                            ygjplus_xj += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "2")
                        {
                            ygjplus_zp += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "3")
                        {
                            ygjplus_yhk += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "4")
                        {
                            ygjplus_hkd += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "5")
                        {
                            ygjplus_qt += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                    }
                }
                // cd amounts are left out of ygj_sum. Example: xj 1000, zp 200, zf 0 and hkd 50
                // give 1250.
                ygj_sum = ygj_xj_je + ygj_zp_je + ygj_zf_je + ygj_hkd_je;
                if (ygj_xj_cs + ygj_cd_cs > 0)
                {
                    dwRep.Modify("t_aj_kps.text = '" + (ygj_xj_cs + ygj_cd_cs).ToString() + "张'");
                    // The count adds cd rows to xj rows while the amount adds ygj_hkd_je to
                    // ygj_xj_je. Example: xj 1000 and hkd 50 print "1,050.00".
                    dwRep.Modify("t_aj_kphj.text = '" + (ygj_xj_je + ygj_hkd_je).ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_kps.text = '0.00'");
                    dwRep.Modify("t_aj_kphj.text = '0.00'");
                }
                // The label shows ygj_zp_je minus kp_pay only when that is below zero. Example: zp
                // 100 and kp_pay 150 print "-50.00", while zp 200 prints "0.00".
                if (ygj_zp_je - kp_pay < 0)
                {
                    /*预交金退票需要减去预交金开票*/
                    dwRep.Modify("t_aj_tphj.text = '" + (ygj_zp_je - kp_pay).ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_tphj.text = '0.00'");
                }
                if (ygj_hkd_cs > 0)
                {
                    dwRep.Modify("t_aj_zfps.text = '" + ygj_hkd_cs.ToString() + "张'");
                    dwRep.Modify("t_aj_zfhj.text = '" + ygj_hkd_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_zfps.text = '0张'");
                    dwRep.Modify("t_aj_zfhj.text = '0.00'");
                }
                if (ygj_cd_cs > 0)
                {
                    dwRep.Modify("t_aj_repps.text = '" + ygj_cd_cs.ToString() + "张'");
                    dwRep.Modify("t_aj_rephj.text = '" + ygj_cd_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_repps.text = '0张'");
                    dwRep.Modify("t_aj_rephj.text = '0.00'");
                }
                if (ygj_zf_cs > 0)
                {
                    dwRep.Modify("t_aj_hfs.text = '" + ygj_zf_cs.ToString() + "张'");

                    dwRep.Modify("t_aj_hfhj.text = '" + ygj_zf_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hfs.text = '0.00'");
                    dwRep.Modify("t_aj_hfhj.text = '0.00'");
                }
                // Count printed as xj rows minus zp rows plus zf rows. Example: 5, 1 and 2 print
                // "6张"; a result of zero or less prints "0.00".
                if ((ygj_xj_cs - ygj_zp_cs + ygj_zf_cs) > 0)
                {
                    dwRep.Modify("t_aj_yxps.text = '" + Convert.ToString(ygj_xj_cs - ygj_zp_cs + ygj_zf_cs) + "张'");
                }
                else
                {
                    dwRep.Modify("t_aj_yxps.text = '0.00'");
                }

                // This count comes from the two dtpre lists, not from the dtprecat tallies above.
                if (lstOut_syed.Count + lstOut_tp.Count > 0)
                {
                    dwRep.Modify("t_aj_cds.text = '" + Convert.ToString(lstOut_syed.Count + lstOut_tp.Count) + "张'");
                }
                else
                {
                    dwRep.Modify("t_aj_cds.text = '0.00'");
                }
                // blnPre depends on the four paytype amounts; cd amounts and the cuycate totals do
                // not set it.
                if (ygj_xj_je != 0 || ygj_zp_je != 0 || ygj_zf_je != 0 || ygj_hkd_je != 0)
                {
                    blnPre = true;
                }
                if (ygj_sum != 0)
                {
                    dwRep.Modify("t_aj_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(ygj_sum)) + "'");
                    dwRep.Modify("t_aj_hjje_x.text = '" + ygj_sum.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hjje_d.text = '0.00'");
                    dwRep.Modify("t_aj_hjje_x.text = '0.00'");
                }
                //--缴费合计
                ygfpay += ygjplus_xj + ygjplus_hkd + ygjplus_zp + ygjplus_yhk + ygjplus_qt;
                // ygfpay now also holds the five cuycate totals. A nonzero value sets the flag to
                // 1 here, and the block at the end overrides it only when blnPre or blnInvoic is
                // true.
                if (ygfpay != 0)
                {
                    dwRep.Modify("t_yjhj_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(ygfpay)) + "'");
                    dwRep.Modify("t_yjhj_x.text = '" + ygfpay.ToString("###,##0.00") + "'");
                    p_intReckFlag = 1;
                }
                else
                {
                    dwRep.Modify("t_yjhj_d.text = '0.00'");
                    dwRep.Modify("t_yjhj_x.text = '0.00'");
                }
                //--现金
                if (ygjplus_xj != 0)
                {
                    dwRep.Modify("t_aj_xj.text = '" + ygjplus_xj.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_xj.text = '0.00'");
                }
                //--支票
                if (ygjplus_zp != 0)
                {
                    dwRep.Modify("t_aj_zp.text = '" + ygjplus_zp.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_zp.text = '0.00'");
                }
                //--银行卡
                if (ygjplus_yhk != 0)
                {
                    dwRep.Modify("t_aj_yhk.text = '" + ygjplus_yhk.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_yhk.text = '0.00'");
                }
                //--划款单
                if (ygjplus_hkd != 0)
                {
                    dwRep.Modify("t_aj_hkd.text = '" + ygjplus_hkd.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hkd.text = '0.00'");
                }
                if (ygjplus_qt != 0)
                {
                    dwRep.Modify("t_aj_qt.text = '" + ygjplus_qt.ToString("###,##0.00") + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_qt.text = '0.00'");
                }
                //预交金开票--发票号码
                string ygj_kp = m_strGetPrnPreNo(lstOut_kp);
                // The kp list, which holds paytype 1 rows and cd rows, fills t_aj_kpdh.
                if (ygj_kp != "")
                {
                    dwRep.Modify("t_aj_kpdh.text = '" + ygj_kp + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_kpdh.text = ''");
                }
                //预交金收购
                string ygj_sg = m_strGetPrnPreNo(lstOut_zf);
                // Filled from lstOut_zf, the uptype_int 1 numbers.
                if (ygj_sg != "")
                {
                    dwRep.Modify("t_aj_sgdh.text = '" + ygj_sg + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_sgdh.text = ''");
                }
                //预交金票据
                string ygj_zp = m_strGetPrnPreNo(lstOut_zp);
                // The tp and syed lists come from dtpre, while the zp list comes from dtprecat.
                string ygj_tp = m_strGetPrnPreNo(lstOut_tp);
                string ygj_syed = m_strGetPrnPreNo(lstOut_syed);
                List<string> lst_tmp = null;
                // Counts list entries, so a number that appears in more than one list, or twice in
                // one, is counted each time.
                int iTp = lstOut_zp.Count + lstOut_tp.Count + lstOut_syed.Count;
                if (iTp > 0)
                {
                    dwRep.Modify("t_aj_tps.text = '" + iTp.ToString() + "张'");
                }
                else
                {
                    dwRep.Modify("t_aj_tps.text = '0张'");
                }
                // When any of the three range strings is not empty, dwRep is Reset again. That
                // removes the category rows and the row 1 values set above; label texts set with
                // Modify are not rows and stay.
                if (ygj_zp != "" || ygj_tp != "" || ygj_syed != "")
                {
                    dwRep.SetRedrawOff();
                    dwRep.Reset();
                    // The three strings are joined with single spaces, each "~r~n" is turned into
                    // "@" and the text is split on "@". A token can therefore run from the end of
                    // one string into the start of the next. Example: "A1-A3~r~nA7" and "B2" give
                    // "A1-A3" and "A7 B2".
                    string tstr = ygj_zp + " " + ygj_tp + " " + ygj_syed;
                    tstr = tstr.Replace("~r~n", "@");
                    lst_tmp = clsBIHPublic.m_lstGettoken(tstr, "@");
                    for (int r = 0; r < lst_tmp.Count; r++)
                    {
                        // Every token becomes a new row with the same trimmed text in att_1 and
                        // att_2.
                        int a = dwRep.InsertRow(0);
                        dwRep.SetItemString(a, "att_1", lst_tmp[r].ToString().Trim());
                        dwRep.SetItemString(a, "att_2", lst_tmp[r].ToString().Trim());
                    }
                    // Sort and CalculateGroups apply the DataWindow's own sort and group settings
                    // to the rows just inserted.
                    dwRep.Sort();
                    dwRep.CalculateGroups();
                }
                else
                {
                    //--发票号码
                    dwRep.Modify("t_aj_tpdh.text = ''");
                }
                //预交金作废
                string ygj_zf = m_strGetPrnPreNo(lstOut_hkd);
                // Filled from lstOut_hkd, the paytype_int 5 numbers.
                if (ygj_zf != "")
                {
                    dwRep.Modify("t_aj_zfdh.text = '" + ygj_zf + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_zfdh.text = ''");
                }
                //预交金沖预交
                string ygj_repyj = m_strGetPrnPreNo(lstOut_repyj);
                // Filled from lstOut_repyj, the paytype_int 3 numbers.
                if (ygj_repyj != "")
                {
                    dwRep.Modify("t_aj_hfdh.text = '" + ygj_repyj + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_hfdh.text = ''");
                }
                //预交金冲单
                string ygj_cd = m_strGetPrnPreNo(lstOut_cd);
                // Filled from lstOut_cd, the rows with chargeno_chr "999".
                if (ygj_cd != "")
                {
                    dwRep.Modify("t_aj_repdh.text = '" + ygj_cd + "'");
                }
                else
                {
                    dwRep.Modify("t_aj_repdh.text = ''");
                }
                //发票和预交金合计
                decimal xj_all, hkd_all, yhk_all, zp_all, qt_all, ick_all;
                // Each combined total adds the invoice figure, with cash already reduced, to the
                // matching cuycate total. Example: pay_xj 400 and ygjplus_xj 300 print "700.00".
                // ick_all has no prepayment part, and zero totals still print as "0.00".
                xj_all = pay_xj + ygjplus_xj;
                hkd_all = pay_hkd + ygjplus_hkd;
                yhk_all = pay_yhk + ygjplus_yhk;
                zp_all = pay_zp + ygjplus_zp;
                qt_all = pay_qt + ygjplus_qt;
                ick_all = pay_hp;
                dwRep.Modify("t_sum_xj.text = '" + xj_all.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_zp.text = '" + zp_all.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_yhk.text = '" + yhk_all.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_qt.text = '" + qt_all.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_hkd.text = '" + hkd_all.ToString("###,##0.00") + "'");
                dwRep.Modify("t_sum_ick.text = '" + ick_all.ToString("###,##0.00") + "'");

                // Turns redraw back on after all rows and labels are set, then repaints once.
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                // Final flag: both kinds give 0, only prepayments 2, only invoices 1. With
                // neither, the flag keeps the 1 or -1 set earlier.
                if (blnPre && blnInvoic)
                {
                    p_intReckFlag = 0;
                }
                else if (blnPre && !blnInvoic)
                {
                    p_intReckFlag = 2;
                }
                else if (blnInvoic && !blnPre)
                {
                    p_intReckFlag = 1;
                }
            }
        }
        /// <summary>
        /// 获取打印发票和预交金预结单
        /// </summary>
        /// <param name="objArr">发票号和预交金发票</param>
        /// <returns></returns>
        public string m_strGetPrnPreNo(List<string> objArr)
        {
            // Collapses a list of prepayment numbers into sorted ranges joined by "、"; two numbers
            // count as consecutive when their last intNumLenght characters, read as integers,
            // differ by one.
            string NoStr = "";
            // A null or empty list returns "" without calling the line wrapper.
            if (objArr == null || objArr.Count == 0)
            {
                return "";
            }
            List<string> strArr = new List<string>();
            // Each number is wrapped in a clsBihReckoningPreNo_VO so that Sort uses the comparison
            // that type supplies.
            List<clsBihReckoningPreNo_VO> arr_ls = new List<clsBihReckoningPreNo_VO>();
            for (int i = 0; i < objArr.Count; i++)
            {
                clsBihReckoningPreNo_VO objFlowNo_VO = new clsBihReckoningPreNo_VO();
                objFlowNo_VO.PreNo = objArr[i].ToString();
                arr_ls.Add(objFlowNo_VO);
            }
            arr_ls.Sort();
            // A single number is returned alone, with no range check.
            if (arr_ls.Count == 1)
            {
                clsBihReckoningPreNo_VO obj = arr_ls[0];
                strArr.Add(obj.PreNo);
            }
            else
            {
                // n counts the consecutive steps in the current run and big_str holds the number
                // that started it.
                int n = 0;
                clsBihReckoningPreNo_VO objBig = arr_ls[0];
                string big_str = objBig.PreNo;
                // Trace with intNumLenght 3 and sorted A001, A002, A003, A005: steps one and two
                // raise n to 2, the last pair breaks the run, so "A001-A003" and then "A005" are
                // added, giving "A001-A003、A005".
                for (int i = 1; i < arr_ls.Count; i++)
                {
                    clsBihReckoningPreNo_VO obj1 = arr_ls[i - 1];
                    clsBihReckoningPreNo_VO obj2 = arr_ls[i];
                    if (i == arr_ls.Count - 1)
                    {
                        try
                        {
                            // Only the trailing intNumLenght characters are compared, so any
                            // prefix is ignored. When a suffix does not parse as an int, the empty
                            // catch drops the step: nothing is added and n and big_str stay as
                            // they were.
                            if (int.Parse(obj1.PreNo.Substring(obj1.PreNo.Length - intNumLenght)) + 1 == int.Parse(obj2.PreNo.Substring(obj2.PreNo.Length - intNumLenght)))
                            {
                                if (n > 0)
                                {
                                    strArr.Add(big_str + "-" + obj2.PreNo);
                                }
                                else
                                {
                                    // With n at 0 the run is just this pair; big_str equals obj1
                                    // here.
                                    strArr.Add(obj1.PreNo + "-" + obj2.PreNo);
                                }
                            }
                            else
                            {
                                if (n > 0)
                                {
                                    strArr.Add(big_str + "-" + obj1.PreNo);
                                }
                                else
                                {
                                    // With n at 0, big_str is obj1 at this point, so obj1 is
                                    // written alone before obj2.
                                    strArr.Add(big_str);
                                }
                                strArr.Add(obj2.PreNo);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            if (int.Parse(obj1.PreNo.Substring(obj1.PreNo.Length - intNumLenght)) + 1 == int.Parse(obj2.PreNo.Substring(obj2.PreNo.Length - intNumLenght)))
                            {
                                // The run grows; nothing is written until it breaks or the last
                                // pair is reached.
                                n = n + 1;
                            }
                            else
                            {
                                if (n > 0)
                                {
                                    strArr.Add(big_str + "-" + obj1.PreNo);
                                }
                                else
                                {
                                    strArr.Add(obj1.PreNo);
                                }
                                n = 0;
                                // A break writes the run that just ended and starts a new run at
                                // obj2.
                                big_str = obj2.PreNo;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

            }
            // Pieces are joined with "、" and the trailing one is cut off. Example: "A001-A003" and
            // "A005" become "A001-A003、A005".
            string str = "";
            for (int i = 0; i < strArr.Count; i++)
            {
                str = str + strArr[i] + "、";
            }
            if (str != "")
            {
                str = str.Substring(0, str.Length - 1);
            }
            // The joined text goes through m_mthConvertNewLineStrLbl with 44 here, while
            // m_strGetPrnInvoNo passes 50.
            clsPublic.m_mthConvertNewLineStrLbl((str), 44, ref NoStr);
            return NoStr;
        }
        /// <summary>
        /// 获取打印发票预结单
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        public string m_strGetPrnInvoNo(DataView dv)
        {
            // Same range collapsing as m_strGetPrnPreNo, but for the invono column of the filtered
            // view, with repeats removed and with consecutiveness judged by m_blnIsNextInvoNo.
            string NoStr = "";
            // An empty view returns "" without calling the line wrapper.
            if (dv.Count == 0)
            {
                return "";
            }
            // Keyed by trimmed invono, so a repeated number keeps the flag of its first row in
            // view order.
            Hashtable ht = new Hashtable();
            foreach (DataRowView dow in dv)
            {
                string strInvoNo = dow["invono"].ToString().Trim();
                if (!ht.ContainsKey(strInvoNo))
                {
                    clsBihReckoningInvoNo_VO objInvoNo_VO = new clsBihReckoningInvoNo_VO();
                    objInvoNo_VO.Flag = dow["flag"].ToString();
                    objInvoNo_VO.InvoNo = strInvoNo;
                    ht.Add(strInvoNo, objInvoNo_VO);
                }
            }
            ArrayList strArr = new ArrayList();
            ArrayList arr_ls = new ArrayList();
            // Hashtable values come out in no set order, so the Sort on the next line, which uses
            // clsBihReckoningInvoNo_VO's comparison, is what puts the numbers in sequence.
            arr_ls.AddRange(ht.Values);
            arr_ls.Sort();
            if (arr_ls.Count == 1)
            {
                clsBihReckoningInvoNo_VO obj = arr_ls[0] as clsBihReckoningInvoNo_VO;
                strArr.Add(obj.InvoNo);
            }
            else
            {
                // n and big_str work as in m_strGetPrnPreNo. Example: FP1001, FP1002 and FP1004
                // give "FP1001-FP1002、FP1004".
                int n = 0;
                clsBihReckoningInvoNo_VO objBig = arr_ls[0] as clsBihReckoningInvoNo_VO;
                string big_str = objBig.InvoNo;
                for (int i = 1; i < arr_ls.Count; i++)
                {
                    clsBihReckoningInvoNo_VO obj1 = arr_ls[i - 1] as clsBihReckoningInvoNo_VO;
                    clsBihReckoningInvoNo_VO obj2 = arr_ls[i] as clsBihReckoningInvoNo_VO;
                    if (i == arr_ls.Count - 1)
                    {
                        // Here the consecutive check skips the first two characters of each invono
                        // and reads the rest as a number, or the trailing digits when the rest is
                        // not a number. Example: "FP1001" is read as 1001.
                        if (clsPublic.m_blnIsNextInvoNo(obj1.InvoNo, obj2.InvoNo))
                        {
                            if (n > 0)
                            {
                                strArr.Add(big_str + "-" + obj2.InvoNo);
                            }
                            else
                            {
                                strArr.Add(obj1.InvoNo + "-" + obj2.InvoNo);
                            }
                        }
                        else
                        {
                            if (n > 0)
                            {
                                strArr.Add(big_str + "-" + obj1.InvoNo);
                            }
                            else
                            {
                                // n is 0, so big_str still equals obj1 and is written alone before
                                // obj2.
                                strArr.Add(big_str);
                            }
                            strArr.Add(obj2.InvoNo);
                        }
                    }
                    else
                    {
                        // No try block here; m_blnIsNextInvoNo is called directly for every middle
                        // pair.
                        if (clsPublic.m_blnIsNextInvoNo(obj1.InvoNo, obj2.InvoNo))
                        {
                            n = n + 1;
                        }
                        else
                        {
                            if (n > 0)
                            {
                                strArr.Add(big_str + "-" + obj1.InvoNo);
                            }
                            else
                            {
                                strArr.Add(obj1.InvoNo);
                            }
                            n = 0;
                            big_str = obj2.InvoNo;
                        }
                    }
                }
            }
            // Pieces are joined with "、", the last separator is removed and the text is wrapped
            // with 50.
            string str = "";
            for (int i = 0; i < strArr.Count; i++)
            {
                str = str + strArr[i] + "、";
            }
            if (str != "")
            {
                str = str.Substring(0, str.Length - 1);
            }
            clsPublic.m_mthConvertNewLineStrLbl((str), 50, ref NoStr);
            return NoStr;
        }
        /// <summary>
        /// 获取当天结算时间规定
        /// </summary>
        /// <returns></returns>
        public long m_lngGetDayReckoningTime(string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt)
        {
            // The current hjalriria's type from the global settings is passed along with the query.
            return m_objDomain.m_lngGetDayReckoningTime(EmpID, BeginDate, EndDate, p_intType, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
        }

        /// <summary>
        /// Hands EmpID, RecDate and RemarkInfo straight to the domain object and returns its result
        /// unchanged.
        /// </summary>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            return m_objDomain.m_lngUpdateDayRecRemark(EmpID, RecDate, RemarkInfo);
        }

        /// <summary>
        /// 建设银行POS机结帐
        /// </summary>
        /// <returns></returns>
        public long m_lngReckingCcbunionpay(clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            // Returns whatever the domain object reports for p_objCCBUNIONPAY; no check is made
            // here.
            long lngRes = 0;

            lngRes = m_objDomain.m_lngReckingCcbunionpay(p_objCCBUNIONPAY);

            return lngRes;
        }

        /// <summary>
        /// 日结
        /// </summary>
        /// <returns></returns>
        public long m_lngDayReckoningUnion(string EmpID, string RecDate, string RemarkInfo, int RecType, String m_strchargetime)
        {
            // The settlement runs with the current hjalriria's type from the global settings.
            long lngRes = m_objDomain.m_lngDayReckoningUnion(EmpID, RecDate, RemarkInfo, RecType, m_strchargetime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            // The domain result is returned as is, with no report refresh here.
            return lngRes;
        }

        #region 分开打印的方法
        /// <summary>
        /// 取发票日结单
        /// </summary>
        /// <param name="EmpID">工号</param>
        /// <param name="EmpName">工号姓名</param>
        /// <param name="IsRec">是否已结当</param>
        /// <param name="dwRep"></param>
        /// <param name="p_strRptID">日结单类型</param>
        /// <param name="p_intReckFlag">结帐标识：0发票＋预交金，1发票，2预交金</param>
        public void m_mthRptReckoningEmpInvoic(string EmpID, string EmpName, bool IsRec,
            List<string> lstRecTime, Hashtable hasRecDate1, Hashtable hasRecDate2,
            DataWindowControl dwRep, string p_strRptID, out int p_intReckFlag)
        {
            // Stays -1 unless invoice amounts are found; this report never gives 0 or 2.
            p_intReckFlag = -1;
            bool blnInvoic = false;//是否有发票

            DataTable dt = null;
            DataTable dt1 = null;
            DataTable dtp = null;
            DataTable dtInvo = null;
            DataTable dtUsePre = null;

            DataTable dtprepay = null;
            string strinvono = "";
            string strprepay = "";
            string strprepayinvo = "";

            long lngResult = 0;
            long lngResultInve = 0;
            long lngResultPre = 0;
            string strRecTime = "";
            if (lstRecTime.Count == 1)
            {
                strRecTime = lstRecTime[0];
                // The charge time passed here is the current clock time as text, not a caller
                // value.
                lngResult = m_objDomain.m_lngRptReckoningEmpCP(EmpID, IsRec,
                    System.DateTime.Now.ToString(), strRecTime, out dt, out dt1, out dtp, out dtprepay, out strinvono);
                lngResultInve = m_objDomain.m_lngRptReckoningInvoic(EmpID, IsRec,
                    strRecTime, out dtInvo, out strprepay);

                lngResultPre = m_objDomain.m_lngRptReckoningUsePre(EmpID, IsRec,
                    strRecTime, out dtUsePre, out strprepay);
            }
            else if (lstRecTime.Count > 1)
            {
                strRecTime = "";
                EmpName = "";
                lngResult = m_objDomain.m_lngRptReckoningEmp_Collect(EmpID,
                    lstRecTime, out dt, out dt1, out dtp, out dtprepay, out strinvono);
                lngResultInve = m_objDomain.m_lngRptReckoningInvoic_Collect(EmpID,
                    lstRecTime, out dtInvo, out strprepay);
                lngResultPre = m_objDomain.m_lngRptReckoningUsePre_Collect(EmpID,
                    lstRecTime, out dtUsePre, out strprepay);
            }
            // Gated on the charge query and the invoice list query; lngResultPre is not checked
            // before dtUsePre is retrieved below.
            if (lngResult > 0 && lngResultInve > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                DataView dv = new DataView(dt);
                // This report is a composite: the summary labels live in the child
                // d_bih_reckoninginvoice, which gets one row, and every Modify below targets that
                // child instead of dwRep.
                DataWindowChild child1 = dwRep.GetChild("d_bih_reckoninginvoice");
                child1.InsertRow(0);

                if (IsRec)
                {
                    child1.Modify("t_ssrq.text = '" + (strRecTime == string.Empty ? strRecTime : strRecTime.Substring(0, 10)) + "'");
                }
                else
                {
                    child1.Modify("t_ssrq.text = ''");
                }
                // Print date from the clock, formatted yyyy/MM/dd.
                child1.Modify("t_dyrq.text = '" + System.DateTime.Now.ToString("yyyy/MM/dd") + "'");
                DateTime t1 = DateTime.Now;
                DateTime t2 = DateTime.Now;
                // Unlike the union report, dv is not sorted here, so t1 and t2 come from the first
                // and last rows in dt's own order.
                if (dv.Count > 0)
                {
                    t1 = Convert.ToDateTime(dv[0]["invotime"].ToString());
                    t2 = Convert.ToDateTime(dv[dv.Count - 1]["invotime"].ToString());
                    child1.Modify("t_fpsj.text = '" + t1.ToString() + "～" + t2.ToString() + "'");
                }
                else
                {
                    child1.Modify("t_fpsj.text = ''");
                }
                int kp_cs = 0;     //开票份数
                int tp_cs = 0;     //退票份数
                int zf_cs = 0;     //作废份数
                int cd_cs = 0;     //冲单份数
                decimal kp_je = 0; //开票金额
                decimal tp_je = 0; //退票金额
                decimal zf_je = 0; //作废金额
                decimal ggfy_je = 0; //公共费用
                decimal cd_je = 0; //冲单金额
                decimal sum_je = 0;//费用合计
                // Same type_int and status_int split as the union report.
                foreach (DataRowView dr in dv)
                {
                    if (dr["type_int"].ToString() == "1")
                    {
                        kp_cs += 1;
                        kp_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "2" && dr["status_int"].ToString() == "2")
                    {
                        tp_cs += 1;
                        tp_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "2" && dr["status_int"].ToString() == "0")
                    {
                        zf_cs += 1;
                        zf_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                    else if (dr["type_int"].ToString() == "9")
                    {
                        cd_cs += 1;
                        cd_je += clsPublic.ConvertObjToDecimal(dr["totalsum_mny"]);
                    }
                }
                // cd_je stays out of the total here as well.
                sum_je = kp_je + tp_je + zf_je;
                if (kp_cs + cd_cs > 0)
                {
                    child1.Modify("t_fp_kps.text = '" + (kp_cs + cd_cs).ToString() + "张'");
                    child1.Modify("t_fp_kphj.text = '" + kp_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_kps.text = '0.00'");
                    child1.Modify("t_fp_kphj.text = '0.00'");
                }
                if (tp_cs > 0)
                {
                    child1.Modify("t_fp_tps.text = '" + tp_cs.ToString() + "张'");
                    child1.Modify("t_fp_tphj.text = '" + tp_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_tps.text = '0.00'");
                    child1.Modify("t_fp_tphj.text = '0.00'");
                }
                if (zf_cs > 0)
                {
                    child1.Modify("t_fp_zfps.text = '" + zf_cs.ToString() + "张'");
                    child1.Modify("t_fp_zfhj.text = '" + zf_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_zfps.text = '0.00'");
                    child1.Modify("t_fp_zfhj.text = '0.00'");
                }
                if (cd_cs > 0)
                {
                    child1.Modify("t_fp_cdps.text = '" + cd_cs.ToString() + "张'");
                    child1.Modify("t_fp_cdhj.text = '" + cd_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_cdps.text = '0.00'");
                    child1.Modify("t_fp_cdhj.text = '0.00'");
                }
                if (kp_je != 0 || tp_je != 0 || zf_je != 0)
                {
                    blnInvoic = true;
                }
                if (sum_je != 0)
                {
                    child1.Modify("t_fp_hjje_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(sum_je)) + "'");
                    child1.Modify("t_fp_hjje_x.text = '" + sum_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_hjje_d.text = '0.00'");
                    child1.Modify("t_fp_hjje_x.text = '0.00'");
                }
                decimal kp_pay, pay_xj, pay_zp, pay_yhk, pay_hkd, pay_hp, pay_qt;
                kp_pay = 0;
                pay_xj = 0;
                pay_zp = 0;
                pay_yhk = 0;
                pay_hkd = 0;
                pay_hp = 0;
                pay_qt = 0;
                decimal pay_zhibao = 0;//职保
                decimal pay_nongbao = 0;//农保
                decimal pay_gongshang = 0;//公伤
                decimal kx_pay_danweijiz = 0;//单位记账
                // Same paytype routing as the union report, including the "&" lists.
                for (int i = 0; i < dtp.Rows.Count; i++)
                {
                    if (dtp.Rows[i]["paytype"].ToString() == "999")
                    {
                        kp_pay += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#0")
                    {
                        ggfy_je += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#1")
                    {
                        pay_xj += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#2")
                    {
                        pay_zp += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#3")
                    {
                        pay_yhk += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#4")
                    {
                        pay_hp += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#5")
                    {
                        pay_hkd += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString() == "#6")
                    {
                        pay_qt += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }

                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeZhibao.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        pay_zhibao += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeNongbao.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        pay_nongbao += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeGongshang.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        pay_gongshang += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                    else if (dtp.Rows[i]["paytype"].ToString().Contains("&") && arrPaytypeDanweijiz.Contains(dtp.Rows[i]["paytypeid_chr"].ToString()))
                    {
                        kx_pay_danweijiz += clsPublic.ConvertObjToDecimal(dtp.Rows[i]["paysum"]);
                    }
                }
                if (kp_pay != 0)
                {
                    child1.Modify("t_cyfk_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(kp_pay)) + "'");
                    child1.Modify("t_cyfk_x.text = '" + kp_pay.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_cyfk_d.text = '0.00'");
                    child1.Modify("t_cyfk_x.text = '0.00'");
                }
                //--现金去找零
                pay_xj -= (kp_pay - ggfy_je);//开票现金去掉公共费用中的现金
                //--病人预交总额
                decimal ygfpay = pay_xj + pay_zp + pay_yhk + pay_hkd + pay_hp + pay_qt;
                //报销统计
                decimal baoxiao_sum_mny = pay_zhibao + pay_nongbao + pay_gongshang;

                // ygfpay here is the reduced cash plus the other five invoice totals only; the
                // insurance and kx_pay_danweijiz totals are not added as they are in the union
                // report.
                if (pay_xj != 0)
                {
                    child1.Modify("t_fp_xj.text = '" + pay_xj.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_xj.text = '0.00'");
                }
                if (pay_zp != 0)
                {
                    child1.Modify("t_fp_zp.text = '" + pay_zp.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_zp.text = '0.00'");
                }
                if (pay_yhk != 0)
                {
                    child1.Modify("t_fp_yhk.text = '" + pay_yhk.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_yhk.text = '0.00'");
                }
                if (pay_hkd != 0)
                {
                    child1.Modify("t_fp_hkd.text = '" + pay_hkd.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_hkd.text = '0.00'");
                }
                if (pay_qt != 0)
                {
                    child1.Modify("t_fp_qt.text = '" + pay_qt.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_qt.text = '0.00'");
                }
                if (baoxiao_sum_mny != 0)
                {
                    child1.Modify("t_fp_yb.text = '" + (pay_zhibao + pay_nongbao + pay_gongshang).ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_fp_yb.text = '0.00'");
                }

                if (pay_zhibao != 0)
                {
                    child1.Modify("t_zhibao.text='" + pay_zhibao.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_zhibao.text='0.00'");
                }
                if (pay_nongbao != 0)
                {
                    child1.Modify("t_nongbao.text = '" + pay_nongbao.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_nongbao.text = '0.00'");
                }
                if (pay_gongshang != 0)
                {
                    child1.Modify("t_gongshang.text = '" + pay_gongshang.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_gongshang.text = '0.00'");
                }
                if (kx_pay_danweijiz != 0)
                {
                    child1.Modify("t_danweijiz.text = '" + kx_pay_danweijiz.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_danweijiz.text = '0.00'");
                }

                // Same four number filters as the union report, written into the child's labels.
                DataView dv1 = new DataView(dt1);
                dv1.Sort = "invono asc";
                //--发票号码
                dv1.RowFilter = "empid = '" + EmpID + "' and flag = 0";
                string pt_zf = m_strGetPrnInvoNo(dv1);
                if (pt_zf != "")
                {
                    child1.Modify("t_fp_zfdh.text = '" + pt_zf + "'");
                }
                else
                {
                    child1.Modify("t_fp_zfdh.text = ''");
                }
                dv1.RowFilter = "empid = '" + EmpID + "' and (flag = 1 or flag = 999)";
                string pt_kp = m_strGetPrnInvoNo(dv1);
                if (pt_kp != "")
                {
                    child1.Modify("t_fp_kpdh.text = '" + pt_kp + "'");
                }
                else
                {
                    child1.Modify("t_fp_kpdh.text = ''");
                }
                dv1.RowFilter = "empid = '" + EmpID + "' and flag = 2";
                string pt_tp = m_strGetPrnInvoNo(dv1);
                if (pt_tp != "")
                {
                    child1.Modify("t_fp_tpdh.text = '" + pt_tp + "'");
                }
                else
                {
                    child1.Modify("t_fp_tpdh.text = ''");
                }
                dv1.RowFilter = "empid = '" + EmpID + "' and flag = 999";
                string pt_cd = m_strGetPrnInvoNo(dv1);
                if (pt_cd != "")
                {
                    child1.Modify("t_fp_cddh.text = '" + pt_cd + "'");
                }
                else
                {
                    child1.Modify("t_fp_cddh.text = ''");
                }
                //--
                string sBZOut = "";
                clsPublic.m_mthConvertNewLineStrLbl((strinvono + strprepayinvo), 50, ref sBZOut);

                child1.Modify("t_jkr.text = '" + EmpName + "'");

                // The sum labels show invoice figures only, with cash after the kp_pay reduction.
                decimal ea, eb, ec, ed, ee, ef;
                ea = pay_xj;
                eb = pay_yhk;
                ec = pay_hkd;
                ed = pay_zp;
                ee = pay_qt;
                ef = pay_hp;
                child1.Modify("t_sum_xj.text = '" + ea.ToString("###,##0.00") + "'");
                child1.Modify("t_sum_zp.text = '" + ed.ToString("###,##0.00") + "'");
                child1.Modify("t_sum_yhk.text = '" + eb.ToString("###,##0.00") + "'");
                child1.Modify("t_sum_qt.text = '" + ee.ToString("###,##0.00") + "'");
                child1.Modify("t_sum_hkd.text = '" + ec.ToString("###,##0.00") + "'");
                child1.Modify("t_sum_ick.text = '" + ef.ToString("###,##0.00") + "'");
                if (ygfpay != 0)
                {
                    child1.Modify("t_yjhj_d.text = '" + clsCommon.DoubleConvertToCurrency(Convert.ToDouble(ygfpay)) + "'");
                    child1.Modify("t_yjhj_x.text = '" + ygfpay.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_yjhj_d.text = '0.00'");
                    child1.Modify("t_yjhj_x.text = '0.00'");
                }

                // The invoice list and the used-prepayment list go into their own child
                // DataWindows, loaded from dtInvo and dtUsePre.
                Sybase.DataWindow.DataWindowChild dwInoice = dwRep.GetChild("d_bih_invoicelist");
                dwInoice.Retrieve(dtInvo);

                Sybase.DataWindow.DataWindowChild dwChildpay = dwRep.GetChild("d_bih_useprepaylist");
                dwChildpay.Retrieve(dtUsePre);

                dwRep.SetRedrawOn();
                dwRep.Refresh();
                if (blnInvoic)
                {
                    p_intReckFlag = 1;
                }

            }
        }
        /// <summary>
        /// 预交金日结单
        /// </summary>
        /// <param name="EmpID">工号</param>
        /// <param name="EmpName">工号姓名</param>
        /// <param name="IsRec">是否已结当</param>
        /// <param name="dwRep"></param>
        /// <param name="p_strRptID">日结单类型</param>
        /// <param name="p_intReckFlag">结帐标识：0发票＋预交金，1发票，2预交金</param>
        public void m_mthRptReckoningEmpPrepay(string EmpID, string EmpName, bool IsRec,
            List<string> lstRecTime, Hashtable hasRecDate1, Hashtable hasRecDate2,
            DataWindowControl dwRep, string p_strRptID, out int p_intReckFlag)
        {
            // Stays -1 unless prepayment amounts are found; this report only gives 2 or -1.
            p_intReckFlag = -1;
            bool blnPre = false;//是否有预交金

            DataTable dt = null;
            string sinvono = "";
            string sinvono1 = "";
            DataTable dt1 = null;
            DataTable dt2 = null;
            string sprepay = "";

            long lngResult = 0;
            long lngResultPre = 0;
            string strRecTime = "";
            if (lstRecTime.Count == 1)
            {
                strRecTime = lstRecTime[0];
                // As in the invoice report, the current clock time is passed as the charge time.
                lngResult = m_objDomain.m_lngRptReckoningEmpPre(EmpID, IsRec, System.DateTime.Now.ToString(),
                    strRecTime, out dt, out dt1, out sprepay);
                lngResultPre = m_objDomain.m_lngRptReckoningPrepay(EmpID, IsRec,
                    strRecTime, out dt2, out sinvono1);
            }
            else if (lstRecTime.Count > 1)
            {
                strRecTime = "";
                EmpName = "";
                lngResult = m_objDomain.m_lngRptReckoningEmpPre_Collect(EmpID,
                    lstRecTime, out dt, out dt1, out sprepay);
                lngResultPre = m_objDomain.m_lngRptReckoningPrepay_Collect(EmpID,
                    lstRecTime, out dt2, out sinvono1);
            }

            // Only the prepayment summary query gates the report; dt2 is handed to
            // d_bih_prepaylist whatever lngResultPre was.
            if (lngResult > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();

                // Summary labels go into the child d_bih_reckoningprepay, which gets one row.
                DataWindowChild child1 = dwRep.GetChild("d_bih_reckoningprepay");
                child1.InsertRow(0);

                if (IsRec)
                {
                    child1.Modify("t_ssrq.text = '" + (strRecTime == string.Empty ? strRecTime : strRecTime.Substring(0, 10)) + "'");
                }
                else
                {
                    child1.Modify("t_ssrq.text = ''");
                }

                child1.Modify("t_dyrq.text = '" + System.DateTime.Now.ToString("yyyy/MM/dd") + "'");
                DataView dv = new DataView(dt);
                // Sorted by invotime here, so t1 and t2 are the earliest and latest prepayment
                // times.
                dv.Sort = "invotime asc";
                DateTime t1 = DateTime.Now;
                DateTime t2 = DateTime.Now;
                if (dv.Count > 0)
                {
                    t1 = Convert.ToDateTime(dv[0]["invotime"].ToString());
                    t2 = Convert.ToDateTime(dv[dv.Count - 1]["invotime"].ToString());
                    string tmi = "";
                    string tma = "";
                    tmi = t1.ToString();
                    tma = t2.ToString();
                    child1.Modify("t_fpsj.text = '" + tmi + "～" + tma + "'");
                }
                else
                {
                    child1.Modify("t_fpsj.text = ''");
                }

                string sBZOut = "";
                clsPublic.m_mthConvertNewLineStrLbl((sinvono + sprepay), 50, ref sBZOut);

                child1.Modify("t_jkr.text = '" + EmpName + "'");
                //预交金

                int ygj_xj_cs = 0;
                int ygj_zp_cs = 0;
                int ygj_hkd_cs = 0;
                int ygj_zf_cs = 0;
                int ygj_cd_cs = 0;
                decimal ygj_xj_je = 0;
                decimal ygj_zp_je = 0;
                decimal ygj_hkd_je = 0;
                decimal ygj_zf_je = 0;
                decimal ygj_cd_je = 0;
                decimal ygj_sum = 0;
                decimal ygjplus_xj = 0;
                decimal ygjplus_hkd = 0;
                decimal ygjplus_zp = 0;
                decimal ygjplus_yhk = 0;
                decimal ygjplus_qt = 0;
                List<string> lstOut_kp = new List<string>();
                List<string> lstOut_zp = new List<string>();
                List<string> lstOut_hkd = new List<string>();
                List<string> lstOut_zf = new List<string>();
                List<string> lstOut_repyj = new List<string>();
                List<string> lstOut_cd = new List<string>();
                List<string> lstOut_sg = new List<string>();

                // The view is rebuilt without the sort for the tally pass; the tallies follow the
                // same rules as the union report's dtprecat loop.
                dv = new DataView(dt);
                foreach (DataRowView dr in dv)
                {
                    string prepayinv = dr["prepayinv_vchr"].ToString();
                    if (dr["chargeno_chr"].ToString() == "999")
                    {
                        ygj_cd_cs += 1;
                        ygj_cd_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        lstOut_cd.Add(prepayinv);
                        lstOut_kp.Add(prepayinv);
                    }
                    else
                    {
                        if (dr["paytype_int"].ToString() == "1")
                        {
                            ygj_xj_cs += 1;
                            ygj_xj_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_kp.Add(prepayinv);
                        }
                        else if (dr["paytype_int"].ToString() == "2")
                        {
                            ygj_zp_cs += 1;
                            ygj_zp_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_zp.Add(prepayinv);
                        }
                        else if (dr["paytype_int"].ToString() == "3")
                        {
                            ygj_zf_cs += 1;
                            ygj_zf_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_repyj.Add(prepayinv);
                        }
                        else if (dr["paytype_int"].ToString() == "5")
                        {
                            ygj_hkd_cs += 1;
                            ygj_hkd_je += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                            lstOut_hkd.Add(prepayinv);
                        }
                        if (dr["uptype_int"].ToString() == "0")
                        {
                            lstOut_sg.Add(prepayinv);
                        }
                        else if (dr["uptype_int"].ToString() == "1")
                        {
                            lstOut_zf.Add(prepayinv);
                        }
                        if (dr["cuycate_int"].ToString() == "1")
                        {
                            ygjplus_xj += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "2")
                        {
                            ygjplus_zp += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "3")
                        {
                            ygjplus_yhk += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "4")
                        {
                            ygjplus_hkd += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                        else if (dr["cuycate_int"].ToString() == "5")
                        {
                            ygjplus_qt += clsPublic.ConvertObjToDecimal(dr["money_dec"]);
                        }
                    }
                }
                // ygj_sum starts at 0, so this is the same xj, zp, zf and hkd total as in the
                // union report, with cd amounts left out.
                ygj_sum += ygj_xj_je + ygj_zp_je + ygj_zf_je + ygj_hkd_je;
                if (ygj_xj_cs + ygj_cd_cs > 0)
                {
                    child1.Modify("t_aj_kps.text = '" + (ygj_xj_cs + ygj_cd_cs).ToString() + "张'");
                    // The amount here is ygj_xj_je alone, while the union report adds ygj_hkd_je
                    // to it.
                    child1.Modify("t_aj_kphj.text = '" + ygj_xj_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_kps.text = '0.00'");
                    child1.Modify("t_aj_kphj.text = '0.00'");
                }

                // Here t_aj_tps counts paytype 2 rows, while the union report fills it from its
                // number lists.
                if (ygj_zp_cs > 0)
                {
                    child1.Modify("t_aj_tps.text = '" + ygj_zp_cs.ToString() + "张'");
                    child1.Modify("t_aj_tphj.text = '" + ygj_zp_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_tps.text = '0张'");
                    child1.Modify("t_aj_tphj.text = '0.00'");
                }

                if (ygj_hkd_cs > 0)
                {
                    child1.Modify("t_aj_zfps.text = '" + ygj_hkd_cs.ToString() + "张'");
                    child1.Modify("t_aj_zfhj.text = '" + ygj_hkd_je.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_zfps.text = '0张'");
                    child1.Modify("t_aj_zfhj.text = '0.00'");
                }
                if (ygj_cd_cs > 0)
                {
                    child1.Modify("t_aj_repps.text = '" + ygj_cd_cs.ToString() + "张'");
                }
                else
                {
                    child1.Modify("t_aj_repps.text = '0张'");
                }
                // Count printed as xj rows minus hkd rows. Example: 6 and 2 print "4张"; zero or
                // less prints "0.00".
                if ((ygj_xj_cs - ygj_hkd_cs) > 0)
                {
                    child1.Modify("t_aj_yxps.text = '" + Convert.ToString(ygj_xj_cs - ygj_hkd_cs) + "张'");
                }
                else
                {
                    child1.Modify("t_aj_yxps.text = '0.00'");
                }
                if (ygj_xj_je != 0 || ygj_zp_je != 0 || ygj_zf_je != 0 || ygj_hkd_je != 0)
                {
                    blnPre = true;
                }

                if (ygj_sum != 0)
                {
                    // t_aj_hjje_d gets the grouped number here, not the DoubleConvertToCurrency
                    // text the union report puts in that label.
                    child1.Modify("t_aj_hjje_d.text = '" + ygj_sum.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_hjje_d.text = '0.00'");
                }

                if (ygjplus_xj != 0)
                {
                    child1.Modify("t_aj_xj.text = '" + ygjplus_xj.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_xj.text = '0.00'");
                }
                if (ygjplus_zp != 0)
                {
                    child1.Modify("t_aj_zp.text = '" + ygjplus_zp.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_zp.text = '0.00'");
                }
                if (ygjplus_yhk != 0)
                {
                    child1.Modify("t_aj_yhk.text = '" + ygjplus_yhk.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_yhk.text = '0.00'");
                }
                if (ygjplus_hkd != 0)
                {
                    child1.Modify("t_aj_hkd.text = '" + ygjplus_hkd.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_hkd.text = '0.00'");
                }
                if (ygjplus_qt != 0)
                {
                    child1.Modify("t_aj_qt.text = '" + ygjplus_qt.ToString("###,##0.00") + "'");
                }
                else
                {
                    child1.Modify("t_aj_qt.text = '0.00'");
                }

                // The prepayment detail child is loaded from dt2, the second query's table.
                Sybase.DataWindow.DataWindowChild dwpre = dwRep.GetChild("d_bih_prepaylist");
                dwpre.Retrieve(dt2);
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                // blnPre is set only by the four paytype amounts, so cuycate totals alone leave
                // the flag at -1.
                if (blnPre)
                {
                    p_intReckFlag = 2;
                }
            }
        }

        #endregion

        #region 获取人员信息
        /// <summary>
        /// A new clsDcl_ReckoningEmp is made for each call; EmpID and EmpName come back from it for
        /// EmpCode along with its result code.
        /// </summary>
        public long m_lngGetEmployee(string EmpCode, out string EmpID, out string EmpName)
        {
            clsDcl_ReckoningEmp objDA = new clsDcl_ReckoningEmp();
            return objDA.m_lngGetEmployee(EmpCode, out EmpID, out EmpName);
        }
        #endregion
    }
}
