/*
 * Summarises operating-room costs per department for a date range. It queries either the accounted
 * or the on-account figures depending on the viewer's IsAcount flag. Each department's rows are
 * pivoted into one row with ssf, zyzl, clf and qt columns, where qt is the sum of every other fee
 * type. A per-department allsum and a final 合计 total row are added. The table is then bound to the
 * grid and to the DataWindow, with hospital-name and date captions. The hospital name defaults to
 * the global hospital record read in the constructor and can be replaced through HjalririaName.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Charge.Rpt.Gui;
using System.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_OperatingRoomCosts : clsController_Base
    {
        private frmOperatingRoomCosts m_objViewer = null;//界面对象
        private clsDcl_OperatingRoomCosts m_objDomain = null;
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        private string hospname = "";
        public clsCtl_OperatingRoomCosts() : base()
        {
            this.m_objDomain = new clsDcl_OperatingRoomCosts();
            // Default caption source; a value set through HjalririaName later replaces it for the
            // printed title.
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 重写GetApperance
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmOperatingRoomCosts)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 手术室费用查询
        /// </summary>
        public void m_lngGetOperatingRoomCosts()
        {
            long lngRes = -1;
            // An end date earlier than the start date stops the query with a message; equal dates
            // are allowed.
            if (m_objViewer.m_dtmBegin.Value > m_objViewer.m_dtmEnd.Value)
            {
                MessageBox.Show("查询起始时间不能大于结束时间!");
                return;
            }
            DataTable dt = null;
            // The columns are added without a type, so they hold strings and every numeric value
            // assigned to them is stored as text.
            DataTable tt = new DataTable();
            
            tt.Columns.Add("deptname_vchr");
            tt.Columns.Add("deptid_chr");
            tt.Columns.Add("ssf");
            tt.Columns.Add("qt");
            tt.Columns.Add("allsum");
            tt.Columns.Add("zyzl");
            tt.Columns.Add("clf");
            DataRow dr = null;
            // ttr is the 合计 row; it is filled while summing and appended after all department
            // rows.
            DataRow ttr = tt.NewRow();
           
            // Any IsAcount value other than "1", including null, takes the on-account branch.
            if (m_objViewer.IsAcount == "1")
            {
                //搜索记账
                lngRes = m_objDomain.m_lngGetOperatingRoomCosts(m_objViewer.p_strDeptID,
                    m_objViewer.m_dtmBegin.Value, m_objViewer.m_dtmEnd.Value, out dt);
            }
            else
            {
                //搜索挂账
                lngRes = m_objDomain.m_lngGetOperatingRoomCostsAcount(m_objViewer.p_strDeptID,
                    m_objViewer.m_dtmBegin.Value, m_objViewer.m_dtmEnd.Value, out dt);
            }
                // With no rows, nothing is bound and the grid and report keep their previous
                // contents.
                if (dt != null && dt.Rows.Count > 0)
                {
                    string tmpDeptid = string.Empty;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A new output row starts whenever deptid_chr differs from the previous
                        // row's. The query rows need to be grouped by department, or a department
                        // that reappears later gets a second row.
                        switch (dt.Rows[i]["deptid_chr"].ToString().Trim() == tmpDeptid)
	                    { 
                            case true:
                                for (int j = 0; j < tt.Rows.Count; j++)
                                {
                                    // The matching output row is found by scanning tt for the same
                                    // department ID.
                                    if (dt.Rows[i]["deptid_chr"].ToString().Trim() == tt.Rows[j]["deptid_chr"].ToString().Trim())
                                    {
                                        // For the three named fee types a later row overwrites the
                                        // earlier value, while every other type is added into qt.
                                        // For example, rows "碎石费" 100, X 20 and Y 30 for one
                                        // department give ssf 100 and qt 50.
                                        switch (dt.Rows[i]["typename_vchr"].ToString().Trim())
	                                    {
                                            case "碎石费":
                                                tt.Rows[j]["ssf"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                                break;
                                            case "中医诊疗":
                                                tt.Rows[j]["zyzl"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                                break;
                                            case "材料费":
                                                tt.Rows[j]["clf"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                                break;
                                            default:
                                                // Sums are computed as decimal and stored as text,
                                                // since these columns were added without a type.
                                                tt.Rows[j]["qt"] =
                                                    str2dec(tt.Rows[j]["qt"].ToString().Trim()) +
                                                     str2dec(dt.Rows[i]["totalmoney"].ToString().Trim());
				                                break;	
	                                        }
	   
	                                    }
	                                }
                                break;
	                            default:
                                    tmpDeptid = dt.Rows[i]["deptid_chr"].ToString().Trim();
                                    // First row of a department: its fee goes into the matching
                                    // column and the other columns stay empty until filled or
                                    // normalised below.
                                    dr = tt.NewRow();
                                    dr["deptname_vchr"] = dt.Rows[i]["deptname_vchr"].ToString().Trim();
                                    dr["deptid_chr"] = dt.Rows[i]["deptid_chr"].ToString().Trim();
                                    switch (dt.Rows[i]["typename_vchr"].ToString().Trim())
	                                {
                                        case "碎石费":
                                             dr["ssf"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                             break;
                                        case "中医诊疗":
                                             dr["zyzl"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                             break;
                                        case "材料费":
                                             dr["clf"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                             break;
                                        default:
                                             dr["qt"] = dt.Rows[i]["totalmoney"].ToString().Trim();
                                             break;	
	                                }
                                    tt.Rows.Add(dr);
                                    break;
	                    }
                    }
                    
                    for (int i = 0; i < tt.Rows.Count; i++)
                    {
                        // Empty cells become 0, so every fee column holds a number in text form
                        // before allsum is computed.
                        tt.Rows[i]["ssf"] = str2dec(tt.Rows[i]["ssf"].ToString().Trim());
                        tt.Rows[i]["qt"] = str2dec(tt.Rows[i]["qt"].ToString().Trim());
                        tt.Rows[i]["zyzl"] = str2dec(tt.Rows[i]["zyzl"].ToString().Trim());
                        tt.Rows[i]["clf"] = str2dec(tt.Rows[i]["clf"].ToString().Trim());
                        // allsum adds the four fee columns. For example, ssf 100, zyzl 0, clf 25
                        // and qt 50 give 175.
                        tt.Rows[i]["allsum"] = 
                            str2dec(tt.Rows[i]["ssf"].ToString().Trim()) +
                            str2dec(tt.Rows[i]["zyzl"].ToString().Trim()) +
                            str2dec(tt.Rows[i]["clf"].ToString().Trim()) +
                            str2dec(tt.Rows[i]["qt"].ToString().Trim());
                        // ttr starts with empty cells, which str2dec reads as 0, and adds each
                        // department row in turn.
                        ttr["ssf"] = str2dec(ttr["ssf"].ToString().Trim()) + str2dec(tt.Rows[i]["ssf"].ToString().Trim());
                        ttr["zyzl"] = str2dec(ttr["zyzl"].ToString().Trim()) + str2dec(tt.Rows[i]["zyzl"].ToString().Trim());
                        ttr["clf"] = str2dec(ttr["clf"].ToString().Trim()) + str2dec(tt.Rows[i]["clf"].ToString().Trim());
                        ttr["qt"] = str2dec(ttr["qt"].ToString().Trim()) + str2dec(tt.Rows[i]["qt"].ToString().Trim());
                        ttr["allsum"] = str2dec(ttr["allsum"].ToString().Trim()) + str2dec(tt.Rows[i]["allsum"].ToString().Trim());
                    }
                    // The total row has only a name, so its deptid_chr cell stays empty.
                    ttr["deptname_vchr"] = "合计";
                    tt.Rows.Add(ttr);
                    m_objViewer.m_dgvMedicine.DataSource = tt;
                    // The same table feeds the grid and the DataWindow, and the 合计 row is its last
                    // row.
                    m_objViewer.dwData.Retrieve(tt);
                    m_objViewer.dwData.Modify("t_2.text='" + HjalririaName + "'");//打印时修改抬头
                    string timestr = m_objViewer.m_dtmBegin.Value.ToString("yyyy/MM/dd") + " ~ " + m_objViewer.m_dtmEnd.Value.ToString("yyyy/MM/dd");
                    m_objViewer.dwData.Modify("t_datetime.text='" + timestr + "'");
                    m_objViewer.dwData.Refresh();
                }
        }

        private decimal str2dec(string str)
        {
            decimal tag = 0;
            // Parses with Float and AllowThousands in the current culture, so with comma grouping
            // "1,234.50" gives 1234.50. Empty or unparseable text gives 0, which is why blank
            // cells count as zero in the sums.
            if (!decimal.TryParse(str, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, null, out tag))
            {
                tag = 0;
            }
            return tag;
        }
    }
}
