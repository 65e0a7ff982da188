/*
 * Loads one of three card reports into the form's DataWindow, chosen by intFlag. Flag 0 gives card
 * binding records, filtered by the binding status picked in cmbBinding. Flag 1 gives payment bill
 * trades, and flag 2 gives registration trades. When the service reports success, middle digits of
 * card numbers are masked, the rows are loaded with a date header and group totals, and flag 0
 * also gets a count line. The service result is returned; it is 0 when the call fails or intFlag
 * is not 0 to 2.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 医保卡绑定信息统计
    /// </summary>
    class clsCtl_BankCardBind : clsController_Base
    {
        /// <summary>
        /// The form supplying the date pickers, the status combo and the DataWindow. It is set by
        /// Set_GUI_Apperance.
        /// </summary>
        private frmOpBankCardBind m_objViewer;

        /// <summary>
        /// 设置控件样式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOpBankCardBind)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 查询医保卡绑定信息
        /// </summary>
        public long m_mthBankCardBinding(int intFlag)
        {
            string m_Begintime = m_objViewer.dtmBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string m_Endtime = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strBindFlag = m_objViewer.cmbBinding.Text.Trim().ToString();
            string strFalg = string.Empty;
            string m_strCardno = string.Empty;
            DataTable dtResult = new DataTable();
            long lngRes = 0;
            // Status text maps to the code the service expects: "已取消绑定" gives "0", "已绑定" gives
            // "1", and any other text gives "-1".
            if (strBindFlag=="已取消绑定")
            {
                strFalg = "0";
            }
            else if (strBindFlag=="已绑定")
            {
                strFalg = "1";
            }
            else
            {
                strFalg = "-1";
            }
            Inf_clsBankCardBindRptSVC objOP_PAY_RECIPE = null;

            try
            {
                objOP_PAY_RECIPE = clsServiceProxyFactory.Create<Inf_clsBankCardBindRptSVC>();
                if (intFlag == 0)
                {
                    lngRes = objOP_PAY_RECIPE.m_lngGetBankCardBind(m_Begintime, m_Endtime,
                                                 strFalg,
                                                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                 out dtResult);
                }
                // These are separate checks, but at most one of them can match a given intFlag.
                if(intFlag==1)
                {
                    lngRes = objOP_PAY_RECIPE.m_lngGetPayBillTrade(m_Begintime, m_Endtime,
                                                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                 out dtResult);
                }
                if (intFlag == 2)
                {
                    lngRes = objOP_PAY_RECIPE.m_lngGetpayregtrade(m_Begintime, m_Endtime,
                                                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                 out dtResult);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. lngRes stays 0, so the report fill below is skipped.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDepositReportSvc操作异常，" + ex.Message);
            }
            finally
            {
                if (objOP_PAY_RECIPE != null)
                {
                    objOP_PAY_RECIPE = null;
                }
            }
            if (lngRes>0)
            {
                if (dtResult.Rows.Count>0)
                {
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        // Card numbers longer than 8 characters keep their first and last four
                        // characters, and the middle is replaced by "****". For example, a
                        // 16-character number takes Substring(4, 8), so "1234567890123456" becomes
                        // "1234****3456". Shorter numbers are shown unchanged.
                        if (dr["bankcardno_vchr"].ToString().Length > 8)
                        {
                            m_strCardno = dr["bankcardno_vchr"].ToString().Substring(4, dr["bankcardno_vchr"].ToString().Length - 8);
                            dr["bankcardno_vchr"] = dr["bankcardno_vchr"].ToString().Replace(m_strCardno, "****");
                        }
                    }
                }
                //报表填充
                m_objViewer.DataWindowControl.Reset();
                m_objViewer.DataWindowControl.SetRedrawOff();
                // The date header shows the same range strings that were sent to the service.
                m_objViewer.DataWindowControl.Modify("t_date.text= '时间：" + m_Begintime + " 至 " + m_Endtime + "'");
                m_objViewer.DataWindowControl.Retrieve(dtResult);
                // Group breaks and totals are recalculated after Retrieve so they reflect the
                // newly loaded rows.
                m_objViewer.DataWindowControl.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
            // The count line is written for flag 0 even when the fill was skipped. For example, 3
            // rows with "已绑定" gives "总 计： 已绑定 : 3 个".
            if (intFlag==0)
            {
                if (dtResult.Rows.Count > 0)
                {
                    m_objViewer.DataWindowControl.Modify("t_sum.text= '总 计： " + strBindFlag + " : " + dtResult.Rows.Count.ToString() + " 个'");
                }
                else
                {
                    m_objViewer.DataWindowControl.Modify("t_sum.text= '总 计： " + strBindFlag + " : 0 个'");
                }
            }

            return lngRes;
        }
    }
}
