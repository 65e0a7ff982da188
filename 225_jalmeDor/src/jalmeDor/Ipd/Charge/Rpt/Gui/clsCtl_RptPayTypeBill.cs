/*
 * Two printable bills of a patient's charge items, merged and filtered by the share value in
 * "scale" or "precent_dec". The first overload takes the rows already shown in a grid, builds a
 * new DataStore from them, adds per-insurance-type cost totals and opens a print dialog. The
 * second loads rows through the domain object by register and pay type and fills a
 * DataWindowControl the caller owns. Both overloads use the same merge: later rows with the same
 * item code, unit price and share are folded into the first one and then skipped. The constructor
 * reads the hospital name from global settings, and it is later put in front of the report title.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms ;
using System.Text ;
using jalmeDor;
using Sybase.DataWindow ;

using jalmeDor.Base.Gui ;
using jalmeDor.Base.Global ;
using jalmeDor.Base.Global.Info ;
using jalmeDor.Pub.PrintPreview;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    internal class clsCtl_RptPayTypeBill:clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance, so it stays null until the form has been attached.
        /// </summary>
        private frmRptPayTypeBill m_objViewer;
        /// <summary>
        /// Created in the constructor; both the fee-detail and the insurance-type lookups go
        /// through it.
        /// </summary>
        private clsDcl_RptPayTypeBill m_objDomain;
        private string hospname = "";
        /// <summary>
        /// 医院名
        /// </summary>
        public string HjalririaName
        {
            get {return hospname;}
            set {hospname=value;}
        }
        public clsCtl_RptPayTypeBill()
        {
            
            m_objDomain = new clsDcl_RptPayTypeBill();
            hospname=clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if any other kind of child form is passed.
            m_objViewer = (frmRptPayTypeBill)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// Type 1 keeps only rows whose share text is exactly "100", Type 2 keeps only the others,
        /// and any other value keeps every row. The share is compared as text, so a value written
        /// as "100.00" does not count as 100.
        /// </summary>
        public void m_mthRptSbBill_CS(DataGridView DGV,string Zyh,string Name,string DateScope,string PrintEmp,int Type)
        {
           
            // A fresh DataStore is used on each call, so every print starts with no rows; it is
            // handed to the print dialog at the end.
            DataStore dwRep = new DataStore();
           
            dwRep.LibraryList =clsPublic.PBLPath;
            dwRep.DataWindowObject ="d_bih_chargesum_cs1";
            ArrayList deptlist=new System.Collections.ArrayList();
            // Indexes of later grid rows that were already merged into an earlier row, so the
            // outer loop skips them.
            ArrayList unitIndex = new ArrayList();

            // Total of the kept rows whose ybname is empty.
            decimal yblmny=0;
            string[] ybTypeArr=null;
            this.m_mthGetYBType(out ybTypeArr);
            // Parallel to ybTypeArr, so index j holds the total for type name j.
            decimal[] ybCostArr=new decimal[ybTypeArr.Length];

            for (int i = 0; i < DGV.Rows.Count; i++)
            {
                // IndexOf returns -1 when row i has not been merged into an earlier row yet.
                if(Convert.ToInt32(unitIndex.IndexOf(i))>=0)
                    continue;
                string itemcode=DGV.Rows[i].Cells["colxmdm"].Value.ToString().Trim();
                string unitprice=DGV.Rows[i].Cells["coldj"].Value.ToString().Trim();
                string percent=DGV.Rows[i].Cells["scale"].Value.ToString().Trim();
                decimal amount=clsPublic.ConvertObjToDecimal(DGV.Rows[i].Cells["colsl"].Value);
                decimal totalmny=clsPublic.ConvertObjToDecimal(DGV.Rows[i].Cells["colje"].Value);

                // The Type filter runs before merging, and rows that merge share the same share
                // text, so they always pass or fail the filter together.
                if(Type==1)
                {
                    if(percent!="100")
                        continue;
                }
                else if(Type==2)
                {
                    if(percent=="100")
                        continue;
                }

                // Example: row 0 (code X, price 2, share 100, qty 1, 2.00) and row 3 (X, 2, 100,
                // qty 3, 6.00) give one line with qty 4 and total 8.00, and row 3 is added to
                // unitIndex so it is not printed again.
                for(int j=i+1;j<DGV.Rows.Count;j++)
                {
                    if(DGV.Rows[j].Cells["colxmdm"].Value.ToString().Trim()==itemcode
                        &&DGV.Rows[j].Cells["coldj"].Value.ToString().Trim()==unitprice
                          &&DGV.Rows[j].Cells["scale"].Value.ToString().Trim()==percent)
                    {
                        amount+=clsPublic.ConvertObjToDecimal(DGV.Rows[j].Cells["colsl"].Value);
                        totalmny+=clsPublic.ConvertObjToDecimal(DGV.Rows[j].Cells["colje"].Value);
                        unitIndex.Add(j);
                    }
                }


                // Groups whose quantities add up to zero get no report line and add nothing to the
                // department list or the cost totals.
                if(amount==0)
                    continue;
                string zlksmc=DGV.Rows[i].Cells["colszbq"].Value.ToString().Trim();
                // Keeps each department name once, in order of first appearance.
                if (deptlist.IndexOf(zlksmc) == -1)
                {
                    deptlist.Add(zlksmc);
                }

                // In a DataWindow, InsertRow(0) adds the row after the last one, so lines keep the
                // grid's order.
                int newrow=dwRep.InsertRow(0);
                dwRep.SetItemString(newrow,"colxmdm",DGV.Rows[i].Cells["colxmdm"].Value.ToString());
                dwRep.SetItemString(newrow,"colxmmc",DGV.Rows[i].Cells["colxmmc"].Value.ToString());
                dwRep.SetItemString(newrow,"colgg",DGV.Rows[i].Cells["colgg"].Value.ToString());
                dwRep.SetItemString(newrow,"coldw",DGV.Rows[i].Cells["coldw"].Value.ToString());
                dwRep.SetItemDecimal(newrow,"coldj",clsPublic.ConvertObjToDecimal(unitprice));
                dwRep.SetItemDecimal(newrow,"colsl",amount);
                dwRep.SetItemDecimal(newrow,"colje",totalmny);
                dwRep.SetItemString(newrow,"colzfbl",percent);
                if(percent=="100")
                {
                    dwRep.SetItemString(newrow,"colzfbz","是");
                }
                else
                {
                    dwRep.SetItemString(newrow,"colzfbz","否");
                }
                dwRep.SetItemString(newrow,"colybname",DGV.Rows[i].Cells["ybname"].Value.ToString());
                // A row adds to a type's total only if its ybname equals the type name exactly; a
                // non-empty name that matches no type is counted in no total.
                for(int j=0;j<= ybTypeArr.Length-1;j++)
                {
                    if(DGV.Rows[i].Cells["ybname"].Value.ToString()==ybTypeArr[j])
                    {
                        ybCostArr[j]+=totalmny;
                    }
                }
                if(DGV.Rows[i].Cells["ybname"].Value.ToString()=="")
                {
                    yblmny+=totalmny;
                }
            }
            string zlksmcList="";
            for (int i = 0; i < deptlist.Count; i++)
            {
                zlksmcList = zlksmcList + deptlist[i].ToString() + "、";
            }
            // Removes the trailing "、" left by the join; if there are no departments the header
            // stays empty.
            if (zlksmcList != "")
            {
                zlksmcList = zlksmcList.Substring(0, zlksmcList.Length - 1);
            }

            StringBuilder strYbTotal=new StringBuilder();
            for(int i =0;i<=ybCostArr.Length-1;i++)
            {
                strYbTotal.Append(ybTypeArr[i]+ "费用合计:" + ybCostArr[i].ToString());
                strYbTotal.Append("   ");
            }
            strYbTotal.Append("医保属性空费用合计:" + yblmny.ToString());
            // Describe reads the title text the report already has, so the hospital name is added
            // in front of it.
            dwRep.Modify("t_title.text = '" + HjalririaName+dwRep.Describe("t_title.text") + "'");
            dwRep.Modify("t_ksmc.text = '" + zlksmcList + "'");
            dwRep.Modify("t_zyh.text = '" + Zyh + "'");
            dwRep.Modify("t_xm.text = '" + Name + "'");
            dwRep.Modify("t_tjrq.text = '" + DateScope + "'");
            dwRep.Modify("t_dyr.text = '" + PrintEmp + "'");
            dwRep.Modify("txt_YBtotal.text='" + strYbTotal + "'");

            jalmeDor.Pub.PrintPreview.frmPrintDialog frmPrintDial = new jalmeDor.Pub.PrintPreview.frmPrintDialog (dwRep);
            frmPrintDial.ShowDialog();
        }

        /// <summary>
        /// Works like the grid overload but takes its rows from the domain lookup and prints no
        /// insurance totals. If the lookup returns 0 or less, dwRep is left unchanged. Rows are
        /// appended to whatever dwRep already holds.
        /// </summary>
        public void m_mthRptSbBill_CS(string RegID, string PayTypeID, string Zyh, string Name, string PrintEmp, int Type, DataWindowControl dwRep)
        {
            DataTable dtbl;

            long lngRes = m_objDomain.m_lngGetPatientFeeDetByPayType(RegID, PayTypeID, out dtbl);
            if (lngRes > 0)
            {
                // Turning redraw off during the row inserts stops the control from repainting
                // after each row; SetRedrawOn and Refresh below show the result once.
                dwRep.SetRedrawOff();
                ArrayList unitIndex = new ArrayList();
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    DataRow dr = dtbl.Rows[i];
                    if (Convert.ToInt32(unitIndex.IndexOf(i)) >= 0)
                        continue;
                    string itemcode = dr["itemcode_vchr"].ToString().Trim();
                    // The unit price and share are compared as the text of the raw column values,
                    // so the same amount written in two different ways does not merge.
                    string unitprice = dr["unitprice_dec"].ToString();
                    string percent = dr["precent_dec"].ToString();
                    decimal amount = clsPublic.ConvertObjToDecimal(dr["amount_dec"]);
                    decimal totalmny = clsPublic.ConvertObjToDecimal(dr["totalmony"]);

                    if (Type == 1)
                    {
                        if (percent != "100")
                            continue;
                    }
                    else if (Type == 2)
                    {
                        if (percent == "100")
                            continue;
                    }

                    for (int j = i + 1; j < dtbl.Rows.Count; j++)
                    {
                        DataRow dr1 = dtbl.Rows[j];
                        if (dr1["itemcode_vchr"].ToString().Trim() == itemcode
                                      && dr1["unitprice_dec"].ToString() == unitprice
                                      && dr1["precent_dec"].ToString() == percent)
                        {
                            amount += clsPublic.ConvertObjToDecimal(dr1["amount_dec"]);
                            totalmny += clsPublic.ConvertObjToDecimal(dr1["totalmony"]);
                            unitIndex.Add(j);
                        }
                    }
                    if (amount == 0)
                        continue;

                    int newrow = dwRep.InsertRow(0);
                    dwRep.SetItemString(newrow, "colxmdm", dr["itemcode_vchr"].ToString().Trim());
                    dwRep.SetItemString(newrow, "colxmmc", dr["chargeitemname_chr"].ToString().Trim());
                    dwRep.SetItemString(newrow, "colgg", dr["itemspec_vchr"].ToString().Trim());
                    dwRep.SetItemString(newrow, "coldw", dr["unit_vchr"].ToString().Trim());
                    dwRep.SetItemDecimal(newrow, "coldj", clsPublic.ConvertObjToDecimal(dr["unitprice_dec"]));
                    dwRep.SetItemDecimal(newrow, "colsl", amount);
                    dwRep.SetItemDecimal(newrow, "colje", totalmny);
                    dwRep.SetItemString(newrow, "colzfbl", percent);
                    if (percent == "100")
                    {
                        dwRep.SetItemString(newrow, "colzfbz", "是");
                    }
                    else
                    {
                        dwRep.SetItemString(newrow, "colzfbz", "否");
                    }
                }

                string zlksmcList = "";
                string costDate = "";
                if (dtbl.Rows.Count > 0)
                {
                    // The department is taken from the first fetched row only.
                    zlksmcList = dtbl.Rows[0]["curarea"].ToString().Trim();
                    DataView dv = new DataView(dtbl);
                    // Sorting a DataView by charge date and taking its first and last rows gives
                    // the earliest and latest dates. For example, charges on 2 and 9 of a month
                    // give the range from the 2nd to the 9th in yyyy-MM-dd form.
                    dv.Sort = "chargeactive_dat asc";
                    costDate = Convert.ToDateTime(dv[0]["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd") + " ~ " + Convert.ToDateTime(dv[dv.Count - 1]["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd");
                }

                dwRep.Modify("t_ksmc.text = '" + zlksmcList + "'");
                dwRep.Modify("t_zyh.text = '" + Zyh + "'");
                dwRep.Modify("t_xm.text = '" + Name + "'");
                dwRep.Modify("t_tjrq.text = '" + costDate + "'");
                dwRep.Modify("t_dyr.text = '" + PrintEmp + "'");

                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
        }


        /// <summary>
        /// Fills the array with the TYPENAME_VCHR values in the order of the rows. The array is
        /// left null when the lookup returns 0 or less or the table is null.
        /// </summary>
        public void m_mthGetYBType(out string[] strYBTypeArr)
        {
            DataTable dtbl=new DataTable();
            strYBTypeArr=null;
            long lngRes=m_objDomain.m_lngGetYBType(out dtbl);
            if(lngRes>0)
            {
                if(dtbl!=null)
                {
                    strYBTypeArr = new string[dtbl.Rows.Count];
                    for(int i=0;i<dtbl.Rows.Count;i++)
                    {
                        strYBTypeArr[i]=dtbl.Rows[i]["TYPENAME_VCHR"].ToString();
                    }
                }
            }

        }




        /// <summary>
        /// Passes the call to a new clsDcl_AidChoosePayType and returns its status code unchanged.
        /// </summary>
        public long m_lngGetPayTypeInfo(out DataTable dt)
        {
            long ret = new clsDcl_AidChoosePayType().m_lngGetPayTypeInfo(out dt);

            return ret;

        }
    }
}
