/*
 * Runs a detail-account query for one of two fixed storage ids over the picked time range and
 * query type. It then fills four added columns per row with quantity, unit price, line total and
 * unit. These are taken either straight from the op values or converted through the pack quantity,
 * and negated for returns. The table is bound to the grid and rows whose ninth cell is negative
 * are drawn bold; a failed or empty query shows a message box instead.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_DrugDetailQuery  : clsController_Base
    {
         #region 变量定义
        internal frmDetailQuery m_objViewer;
        internal clsDcl_DrugDetailQuery m_objDomain; //业务逻辑处理类
        #endregion

         #region 构造方法
        public clsCtl_DrugDetailQuery()
        {
            this.m_objDomain = new clsDcl_DrugDetailQuery();
        }

        #endregion

        #region 事件委托初始化
         public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmDetailQuery)frmMDI_Child_Base_in;
        }
	    #endregion

        #region 药品明细账查询方法集
        /// <summary>
        /// 药品明细统计方法
        /// </summary>
        public void m_mthDrugDetailQuery()
        {
            double dblResult =0;
            long lngRes=0;
            DateTime dtBeginTime,dtEndTime;
            string strQueryType;//查询类型
            DataTable dtDetail=null;
            DataRow dr=null;
            // Convert.ToDateTime parses the pickers' text and throws if it is not a date.
            dtBeginTime =Convert.ToDateTime(m_objViewer.dtpBeginTimes.Text);
            dtEndTime =Convert.ToDateTime(m_objViewer.dtpEndTimes.Text);
            strQueryType = m_objViewer.cboQueryType.Text.Trim();
            long lngRowCount = 0;
            string m_strDrugStorageId = null;
            // Storage id '0001' selects one fixed id; any other value, null included, selects the
            // other.
            if (m_objViewer.m_strStorageId == "0001")
            {
                m_strDrugStorageId = "0000065"; //西药库
            }
            else
            {
                m_strDrugStorageId = "0000068"; //中药库
            }
            lngRes = m_objDomain.m_lngDrugDetailQuery(m_strDrugStorageId,dtBeginTime, dtEndTime, strQueryType, out dtDetail,out lngRowCount);
            
          
            if (lngRes > 0 && dtDetail.Rows.Count>0 && dtDetail!=null)
            {
                // The added columns are strings except SumPrice, which is Double, so the formatted
                // text written to it is converted back to a number. The lower-case 'unit_chr'
                // writes reach 'Unit_Chr' because DataTable column lookup ignores case.
                dtDetail.Columns.Add("MinAmount");
                dtDetail.Columns.Add("MinPrice");
                dtDetail.Columns.Add("SumPrice",Type.GetType("System.Double"));
                dtDetail.Columns.Add("Unit_Chr");
                m_objViewer.dgvDetailQuery.AutoGenerateColumns = false;
                for (int i = 0; i < dtDetail.Rows.Count;i++ )
                {
                    // Rows whose typestate is '退药' get their quantity and total prefixed with '-';
                    // all other rows stay positive.
                    if (dtDetail.Rows[i]["typestate"].ToString() == "退药")
                    {
                        // An opchargeflg_int of '0' takes the op quantity and price as they are;
                        // any other value multiplies the quantity by packqty_dec and divides the
                        // price by it.
                        if (dtDetail.Rows[i]["opchargeflg_int"].ToString() == "0")
                        {
                            // E.g. opamount 3 and price 2.5 give MinAmount '-3.00', MinPrice
                            // '2.50' and SumPrice '-7.50', which is stored as -7.5.
                            dtDetail.Rows[i]["MinAmount"] = ("-" + Convert.ToDouble(dtDetail.Rows[i]["opamount_int"]).ToString("0.00"));
                            dtDetail.Rows[i]["MinPrice"] =Convert.ToDouble( dtDetail.Rows[i]["opretailprice_int"]).ToString("0.00");
                            dtDetail.Rows[i]["SumPrice"] = ("-" + (Convert.ToDouble(dtDetail.Rows[i]["opamount_int"]) * Convert.ToDouble(dtDetail.Rows[i]["opretailprice_int"])).ToString("0.00"));
                            dtDetail.Rows[i]["unit_chr"] = dtDetail.Rows[i]["opunit_chr"].ToString();
                        }
                        else
                        {
                            // Convert.ToInt32 rounds the converted quantity to a whole number,
                            // e.g. 2 × 10 gives '-20'.
                            dtDetail.Rows[i]["MinAmount"] = ("-" + Convert.ToInt32(Convert.ToDouble(dtDetail.Rows[i]["opamount_int"]) * Convert.ToDouble(dtDetail.Rows[i]["packqty_dec"])));
                            dtDetail.Rows[i]["MinPrice"] =(Convert.ToDouble( Convert.ToDouble(dtDetail.Rows[i]["opretailprice_int"]) / Convert.ToDouble(dtDetail.Rows[i]["packqty_dec"]))).ToString("0.00");
                            // SumPrice reads MinAmount and MinPrice back from this row, so those
                            // two must be written first. It uses the rounded price, e.g. quantity
                            // 1, pack 3 and price 10 give -3 × 3.33 = -9.99.
                            dtDetail.Rows[i]["SumPrice"] = (Convert.ToDouble(Convert.ToDouble(dtDetail.Rows[i]["MinAmount"]) * Convert.ToDouble(dtDetail.Rows[i]["MinPrice"]))).ToString("0.00");
                            dtDetail.Rows[i]["unit_chr"] = dtDetail.Rows[i]["ipunit_chr"].ToString();
                        }
                    }
                    else
                    {
                        if (dtDetail.Rows[i]["opchargeflg_int"].ToString() == "0")
                        {
                            dtDetail.Rows[i]["MinAmount"] = Convert.ToDouble(dtDetail.Rows[i]["opamount_int"]).ToString("0.00");
                            dtDetail.Rows[i]["MinPrice"] = Convert.ToDouble(dtDetail.Rows[i]["opretailprice_int"]).ToString("0.00");
                            dtDetail.Rows[i]["SumPrice"] = (Convert.ToDouble(dtDetail.Rows[i]["opamount_int"]) * Convert.ToDouble(dtDetail.Rows[i]["opretailprice_int"])).ToString("0.00");
                            dtDetail.Rows[i]["unit_chr"] = dtDetail.Rows[i]["opunit_chr"].ToString();
                        }
                        else
                        {
                            dtDetail.Rows[i]["MinAmount"] = Convert.ToInt32(Convert.ToDouble(dtDetail.Rows[i]["opamount_int"]) * Convert.ToDouble(dtDetail.Rows[i]["packqty_dec"]));
                            dtDetail.Rows[i]["MinPrice"] = (Convert.ToDouble(Convert.ToDouble(dtDetail.Rows[i]["opretailprice_int"]) / Convert.ToDouble(dtDetail.Rows[i]["packqty_dec"]))).ToString("#0.00");
                            // Same computation as the return branch, without the minus sign.
                            dtDetail.Rows[i]["SumPrice"] = (Convert.ToDouble(Convert.ToDouble(dtDetail.Rows[i]["MinAmount"]) * Convert.ToDouble(dtDetail.Rows[i]["MinPrice"]))).ToString("#0.00");
                            dtDetail.Rows[i]["unit_chr"] = dtDetail.Rows[i]["ipunit_chr"].ToString();
                        }
                    }
                }
                m_objViewer.dgvDetailQuery.DataSource = dtDetail;
                for (int i = 0; i < m_objViewer.dgvDetailQuery.Rows.Count;i++ )
                {
                    // The ninth grid cell is read by position, so reordering the grid's columns
                    // changes which value decides the bold style.
                    dblResult = Convert.ToDouble(m_objViewer.dgvDetailQuery.Rows[i].Cells[8].Value.ToString());
                    if (dblResult < 0.0)
                    {
                        m_objViewer.dgvDetailQuery.Rows[i].DefaultCellStyle.Font=new System.Drawing.Font("宋体",10F,System.Drawing.FontStyle.Bold);
                    }
                }
            }
            else
            {
                // Shown both when the query fails and when it returns no rows.
                MessageBox.Show("该时间段没有任何信息", "错误");
            }

        }
       #endregion
    }
}
