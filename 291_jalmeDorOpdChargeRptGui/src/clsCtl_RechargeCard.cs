/*
 * Builds the recharge-card income or consumption report for the form's date range and shows it in
 * the form's web page view. Set_GUI_Apperance must run first to bind m_objViewer. m_mthBeginStat
 * picks the query, title and total column, and blGetOperationRoomCostsWeb then runs the SQL
 * through the workload report service. It merges the rows on the card-number column with that
 * total, fills objWebInfo, and hands the table to m_setWebPage. Nothing is queried unless the
 * form's m_strParam1152 is "1".
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    using System.Collections.Generic;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Rpt.Gui;

    /// <summary>
    ///  Description : 门诊统计――充值卡收入统计
    /// </summary>
    public class clsCtl_RechargeCard : clsController_Base
    {
        #region 构造
         frmRechargeCard m_objViewer;
        #endregion

        #region 初始化

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRechargeCard)frmMDI_Child_Base_in;
        }

        #endregion

        /// <summary>
        /// 是否用WebBrowser控件显示数据
        /// </summary>
        /// <returns></returns>
        private  bool  blGetOperationRoomCostsWeb(string strSql, string beginDate, string endDate, string title, string total)
        {
            // Any value other than "1" turns the web view off and returns false before the service
            // is called; the form's flag is set in both branches.
            if (m_objViewer.m_strParam1152 !="1")
            {
                m_objViewer.BlpalyByWebBrowser = false;
                return false;
            }
            else
            {
                m_objViewer.BlpalyByWebBrowser = true;
            }
            try
            {
                Inf_clsSvc_GroupWorkLoadReportcs WebWorkService = clsServiceProxyFactory.Create<Inf_clsSvc_GroupWorkLoadReportcs>();

                DataTable dtbWebPrint = null;

                // Merging happens only for a non-empty result. A null or empty table still goes to
                // m_setWebPage, with the title and dates already set.
                if (WebWorkService.m_lngGetDataByWebDisplay(strSql, out dtbWebPrint) > 0
                    && dtbWebPrint!=null && dtbWebPrint.Rows.Count>0)
                {
                    List<string> listTotal = new List<string>();

                    clsDataSetHelper dtbSetHelper = new clsDataSetHelper();

                    listTotal.Add(total);
                    // The card-number column and the single total column name from the caller are
                    // passed to m_dtbMergerGroup, and its result replaces the table.
                    dtbWebPrint = dtbSetHelper.m_dtbMergerGroup(dtbWebPrint, "充值卡号", listTotal, true);
                  }
                m_objViewer.objWebInfo.Title = title;
                //输入时间
                m_objViewer.objWebInfo.QueryDate = "统计时间：" + beginDate + "~" + endDate;//查询日期
                // The print time uses DateTime.Now in the machine's default format.
                m_objViewer.objWebInfo.PrintDate = "打印时间：" + DateTime.Now.ToString();//打印时间


                m_objViewer.m_setWebPage(dtbWebPrint);
            }
            catch (System.Exception objEx)
            {
                // Any failure in the query, merge or display is logged and reported as false, and
                // nothing is shown to the user.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);//写日志
                return false;
            }
            return true;
        }

        #region 统计计价
        /// <summary>
        /// 开始统计查询
        /// </summary>
        public void  m_mthBeginStat(int f)
        {
            string strBeginTime = "统计时间:" + m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + " 至 " + m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Both dates use the yyyy-MM-dd HH:mm:ss format to match the to_date mask yyyy-mm-dd
            // hh24:mi:ss in the SQL, and Between includes both ends.
            string strSearchTimeBegin = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strSearchTimeEnd = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string hopname = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_strGetHjalririaName(m_objViewer.LoginInfo.m_strHjalririaId);
            string id = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strSql = "";
            string strTotal = "";
            string title = hopname;
            // f == 1 selects the income report, and every other value selects the consumption
            // report.
            if (f == 1)
            {
                title += "充值卡收入统计";

                strSql = @"Select Rownum              行号,
       b.Cellphone_Chr     手机号,
       b.Patientcardid_Chr 诊疗卡号,
       a.Name_Vchr         姓名,
       t.Id_Vchr           充值卡号,
       d.Title_Vchr        充值卡类型,
       t.Recharge_Dat      销售日期,
       t.Price_Dec         充值金额,
       t.Denomination_Dec  到账金额,
       Null                备注
  From t_Web_Usermoney   t,
       t_Bse_Patient     a,
       t_Bse_Patientcard b,
       t_Web_Money       d
 Where t.Userid_Vchr = b.Patientid_Chr
   And b.Patientid_Chr = a.Patientid_Chr
   And t.Moneyid_Vchr = d.Id_Vchr
   And t.Hjalririaid_Vchr = b.Hjalririaid_Chr
   And b.Hjalririaid_Chr = a.Hjalririaid_Chr
   And t.Hjalririaid_Vchr ='" + id + @"'
And t.recharge_dat Between  to_date('" + strSearchTimeBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strSearchTimeEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
order by t.Recharge_Dat";

                // Names the column passed on as the total, so it must match an alias in the SQL
                // above.
                strTotal = "充值金额";
            }
            else
            {
                title += "充值卡消费统计";

                // Consumption amounts are signed by consumptiontype: 0 keeps amount_dec, 1 negates
                // it and any other type gives 0, so a type-1 row of 50 shows as -50.
                strSql = @"Select Rownum              行号,
       b.Cellphone_Chr     手机号,
       b.Patientcardid_Chr 诊疗卡号,
       a.Name_Vchr         姓名,
       t.Id_Vchr           充值卡号,
       d.Title_Vchr        充值卡类型,
       e.record_dat      销费日期,
       Case e.consumptiontype
       When 0 Then e.amount_dec 
       When 1 Then -e.amount_dec  
         Else 0 End 消费金额
               ,
       Null                备注
  From t_Web_Usermoney   t,
       t_Bse_Patient     a,
       t_Bse_Patientcard b,
       t_Web_Money       d,
       t_web_oprrefund e
 Where t.Userid_Vchr = b.Patientid_Chr
   And b.Patientid_Chr = a.Patientid_Chr
   And t.Moneyid_Vchr = d.Id_Vchr --
   And 
   t.id_vchr=e.id_vchr
   And 
   t.Hjalririaid_Vchr = b.Hjalririaid_Chr
   And b.Hjalririaid_Chr = a.Hjalririaid_Chr
   And t.hjalririaid_vchr=d.hjalririaid_vchr--
   And t.Hjalririaid_Vchr ='"+id+@"'
And e.record_dat Between  to_date('" + strSearchTimeBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strSearchTimeEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
";
                strTotal = "消费金额";
            }
            // The bool result is ignored, and the form's BlpalyByWebBrowser flag records whether
            // the web view was used.
            blGetOperationRoomCostsWeb(strSql, strSearchTimeBegin, strSearchTimeEnd, title, strTotal);//查询并在web界面显示
        }

        #endregion
    }
}
