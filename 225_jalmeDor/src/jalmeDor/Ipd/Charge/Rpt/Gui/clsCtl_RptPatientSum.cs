/*
 * Builds a per-patient report of prepayment, charges, settled amounts and balance for registered
 * inpatients, and supplies the area list for its filter. The constructor creates the domain object
 * and copies the hospital name from global state into HjalririaName. Set_GUI_Apperance caches the
 * form. m_mthRptPatientSum builds one Oracle query for the chosen area and retrieves it into a
 * DataWindow that the caller passes in. m_mthGetArea hands back the area table from the domain
 * object.
 */
using System;
using System.Data;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_RptPatientSum : clsController_Base
    {
        #region 域
        private frmRptPatientSum m_objViewer;
        private clsDcl_RptPatientSum m_objDomain;
        /// <summary>
        /// Set from the global hospital name in the constructor; assigning HjalririaName replaces
        /// it.
        /// </summary>
        private string hospname = "";
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        #endregion
        #region 构造函数
        public clsCtl_RptPatientSum()
            : base()
        {
            m_objDomain = new clsDcl_RptPatientSum();
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion

        #region 设置界面
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if another form type is passed.
            m_objViewer = (frmRptPatientSum)frmMDI_Child_Base_in;
        }
        #endregion

        #region 住院病人阶段费用统计
        public void m_mthRptPatientSum(string AreaID, Sybase.DataWindow.DataWindowControl dwRep)
        {
            string strDeptWhere = "";
            // "00" means all areas. Otherwise the same filter goes into the four subqueries and
            // the outer query, so every total is limited to the same area. A null AreaID passes
            // this test and produces areaid_chr = '', which Oracle treats as null, so no rows
            // match.
            if (AreaID != "00")
            {
                strDeptWhere = " and a.areaid_chr = '" + (AreaID == null ? null : AreaID.Replace("'", "''")) + "' ";
            }
            // Gives one row per registration per charge category, so the per-patient totals repeat
            // on each category row. premoney is uncleared prepayment, totalmoney covers active
            // charges with pstatus_int other than 0, and clearmoney those with pstatus_int 3 or 4.
            // Each line is rounded to 2 decimals before summing. Missing totals count as 0 in
            // balancemoney: prepay 1000, cleared 200 and total 900 give 300. Categories without a
            // flag_int 3 type are named 不存在.
            string strSQL = @"select  a.areaid_chr, a.inpatientid_chr, c.code_chr, b.lastname_vchr,
                                 tb.totalmoney, tc.clearmoney, ta.premoney,
                                 (nvl(ta.premoney,0) + nvl(tc.clearmoney,0) - nvl(tb.totalmoney,0)) as balancemoney,
                                 td.calccateid_chr, td.catname, td.catmoney
                            from t_opr_bih_register a,
                                 t_opr_bih_registerdetail b,
                                 t_bse_bed c,
                                 (select   a.registerid_chr, nvl (sum (b.money_dec), 0) as premoney
                                      from t_opr_bih_register a, t_opr_bih_prepay b
                                     where a.registerid_chr = b.registerid_chr
                                       and a.status_int = 1 
                                       and a.pstatus_int <> 3
                                       and b.status_int = 1
                                       and b.isclear_int = 0 " + strDeptWhere + @" 
                                  group by a.registerid_chr) ta,
                                 (select   a.registerid_chr,
                                           sum (round (b.amount_dec * b.unitprice_dec, 2)
                                               ) as totalmoney
                                      from t_opr_bih_register a, t_opr_bih_patientcharge b
                                     where a.registerid_chr = b.registerid_chr
                                       and a.status_int = 1 
                                       and a.pstatus_int <> 3
                                       and b.status_int = 1 
                                       and b.chargeactive_dat is not null
                                       and b.pstatus_int <> 0 " + strDeptWhere + @" 
                                  group by a.registerid_chr) tb,
                                 (select   a.registerid_chr,
                                           sum (round (b.amount_dec * b.unitprice_dec, 2)
                                               ) as clearmoney
                                      from t_opr_bih_register a, t_opr_bih_patientcharge b
                                     where a.registerid_chr = b.registerid_chr
                                       and a.status_int = 1  
                                       and a.pstatus_int <> 3
                                       and b.status_int = 1 
                                       and b.chargeactive_dat is not null 
                                       and (b.pstatus_int = 3 or b.pstatus_int = 4) " + strDeptWhere + @" 
                                  group by a.registerid_chr) tc,
                                 (select   a.registerid_chr, b.calccateid_chr,
                                           nvl (c.typename_vchr, '不存在') AS catname,
                                           sum (round (b.amount_dec * b.unitprice_dec, 2))
                                                                                          as catmoney
                                      from t_opr_bih_register a,
                                           t_opr_bih_patientcharge b,
                                           (select typeid_chr, typename_vchr
                                              from t_bse_chargeitemextype
                                             where flag_int = 3) c
                                     where a.registerid_chr = b.registerid_chr
                                       and b.calccateid_chr = c.typeid_chr(+)
                                       and a.status_int = 1  
                                       and a.pstatus_int <> 3
                                       and b.status_int = 1 
                                       and b.chargeactive_dat is not null 
                                       and b.pstatus_int <> 0 " + strDeptWhere + @" 
                                  group by a.registerid_chr, b.calccateid_chr, c.typename_vchr) td
                           where a.registerid_chr = b.registerid_chr
                             and a.bedid_chr = c.bedid_chr(+)
                             and a.status_int = 1 
                             and a.pstatus_int <> 3
                             and a.registerid_chr = ta.registerid_chr(+)
                             and a.registerid_chr = tb.registerid_chr(+)
                             and a.registerid_chr = tc.registerid_chr(+)
                             and a.registerid_chr = td.registerid_chr(+) " + strDeptWhere + @" 
                        order by a.areaid_chr, c.code_chr";

            // This method never sets a transaction, so dwRep must already have one. Redraw stays
            // off while the retrieve fills the window.
            dwRep.SetRedrawOff();
            dwRep.SetSqlSelect(strSQL);
            dwRep.Retrieve();
            dwRep.Refresh();
            dwRep.SetRedrawOn();

            // The SQL is logged only after the retrieve has run.
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog("住院病人阶段费用", strSQL);
        }
        #endregion
       
       #region 获取所有科室
        public void m_mthGetArea(out DataTable p_dtResult)
        {
            Int64 lngRes = 0;
            // The domain call's return code is discarded; p_dtResult holds whatever that call
            // assigns.
            lngRes = m_objDomain.m_lngGetArea(out p_dtResult);
        }
        #endregion
    }
}
