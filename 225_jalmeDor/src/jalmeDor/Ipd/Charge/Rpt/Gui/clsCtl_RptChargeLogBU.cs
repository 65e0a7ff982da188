/*
 * Runs the shift report and the charge item category lookup through clsDcl_RptChargeLogBu. The
 * shift report loads the returned table into the caller's DataWindow.
 */
using System;
using System.Collections;
using System.Data;

using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 交班日报控制器
    /// </summary>
    public class clsCtl_RptChargeLogBu : jalmeDor.Base.Gui.clsController_Base
    {
        private frmRptChargeLogBu m_objViewer;
        private clsDcl_RptChargeLogBu m_objDomain;

        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        private String hospname = "";
        #region 过程方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_RptChargeLogBu()
            : base()
        {
            m_objDomain = new clsDcl_RptChargeLogBu();
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

        }
        /// <summary>
        /// 将具体View窗体的引用强制转换为最基本的frmMDI_Child_Base类型
        /// 其中包括执行过程中实际调用窗体操作方法所属的类
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">实际调用的窗口引用</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmRptChargeLogBu)frmMDI_Child_Base_in;
        }
        #endregion
        /// <summary>
        /// 交班日报表
        /// </summary>
        public void m_lngRptLogBuShou(int RptType, string OperCode, string typeid, string BeginDate, string EndDate, ArrayList DeptIDArr, Sybase.DataWindow.DataWindowControl dwRep)
        {
            // The period header is written before the query, so it shows the requested dates even
            // when the query fails and no data is loaded.
            dwRep.Modify("t_date.text = '统计时间: " + BeginDate + " ~ " + EndDate + "'");
            DataTable dt;
            long Res = m_objDomain.m_lngRptLogBuShou(RptType, OperCode, typeid, BeginDate, EndDate, DeptIDArr, out dt);
            if (Res > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Retrieve(dt);
                // A blank row is added when the result is empty, so the report is never left with
                // no rows.
                if (dwRep.RowCount==0)
                {
                    dwRep.InsertRow(0);
                }
                dwRep.SetRedrawOn();
            }
        }
        /// <summary>
        /// 获取住院费用
        /// </summary>
        public long m_mthGetCat(out DataTable dtChargeItemCat)
        {
            long lngRes = -1;
            dtChargeItemCat = null;
            // Passes the fixed value 3 to the domain lookup and returns its result code unchanged.
            lngRes = m_objDomain.m_lngGetChargeItemCat(3, out dtChargeItemCat);
            return lngRes;
        }
       

    }
}
