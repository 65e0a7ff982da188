/*
 * Fills the viewer's DataWindow with vendor delivery detail rows for a chosen date range and
 * charge area, and fills the area combo box the user picks from. Set_GUI_Apperance must run first,
 * because both other methods read and write controls through m_objViewer. m_mthSetCboAreaID asks a
 * service proxy for area rows and adds a default item followed by one item per row.
 * m_mthDeliveryIns reads the two date pickers and the viewer's areaid, writes the header texts,
 * calls clsDcl_Report.m_lngGetDeliveryIns and copies each returned row into the DataWindow. The
 * file also declares ComboBoxItem, the text and value pair held by the combo box.
 */
extern alias Inf_Charge_Rpt_Detail_Svc;
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using API = Inf_Charge_Rpt_Detail_Svc::Ipd.Charge.Rpt.Detail.Svc;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    ///住院厂商交货明细查询
    /// </summary>
    public class clsCtl_DeliveryIns : jalmeDor.Base.Gui.clsController_Base
    {
        #region 成员
        /// <summary>
        /// Assigned only in Set_GUI_Apperance; until then every method that touches the form would
        /// dereference null.
        /// </summary>
        public frmDeliveryIns m_objViewer;
        private clsDcl_Report objReport;
        #endregion

        #region 构造函数
        public clsCtl_DeliveryIns()
            : base()
        {
            // Data access object that m_mthDeliveryIns queries for the report rows.
            objReport = new clsDcl_Report();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 窗体样式设置
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form passed in is not a
            // frmDeliveryIns.
            m_objViewer = (frmDeliveryIns)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取厂商交货明细数据
        /// </summary>
        public void m_mthDeliveryIns()
        {
            DateTime dtmBegin = m_objViewer.dtpBegin.Value;
            DateTime dtmEnd = m_objViewer.dtpEnd.Value;
            string strAreaId = m_objViewer.areaid.ToString().Trim();
            System.Data.DataTable dtbBase = new DataTable();

            jalmeDor.Ipd.Base.Gui.clsBIHPublic.PlayAvi("findFILE.avi", "正在查询数据，请稍候...");
            m_objViewer.Cursor = Cursors.WaitCursor;

            // The header value is wrapped in single quotes inside the Modify expression, and the
            // dates use the current culture's default DateTime format.
            m_objViewer.DataWindowControl.Modify("t_querydate.text='" + dtmBegin.ToString() + " ~ " + dtmEnd.ToString() + "'");
            m_objViewer.DataWindowControl.Modify("t_printdate.text='" + System.DateTime.Now.ToString() + "'");

            // Rows are copied and redraw is switched on only when the call returns a positive
            // value; on any other result the grid is left as it was, but the cursor and animation
            // are still restored below.
            if (objReport.m_lngGetDeliveryIns(dtmBegin, dtmEnd, strAreaId, out dtbBase) > 0)
            {
                if (dtbBase.Rows.Count > 0)
                {
                    int row = 0;
                    DataRow dr = null;
                    for (int i = 0; i < dtbBase.Rows.Count; i++)
                    {
                        dr = dtbBase.Rows[i];

                        // InsertRow(0) adds the new row after the last existing row, so rows keep
                        // the order of the result table.
                        row = m_objViewer.DataWindowControl.InsertRow(0);
                        m_objViewer.DataWindowControl.SetItemString(row, "chargeitemid_chr", dr["chargeitemid_chr"].ToString());
                        m_objViewer.DataWindowControl.SetItemString(row, "chargeitemname_chr", dr["chargeitemname_chr"].ToString());

                        decimal decValue = 0;
                        // TryParse sets decValue to 0 when parsing fails, so a DBNull cell (whose
                        // ToString is an empty string) or non-numeric text is stored as 0. The
                        // same variable is reused for all three money columns, and each TryParse
                        // overwrites it.
                        decimal.TryParse(dr["AMOUNT_DEC"].ToString(), out decValue);
                        m_objViewer.DataWindowControl.SetItemDecimal(row, "AMOUNT_DEC", decValue);

                        decimal.TryParse(dr["UNITPRICE_DEC"].ToString(), out decValue);
                        m_objViewer.DataWindowControl.SetItemDecimal(row, "UNITPRICE_DEC", decValue);

                        decimal.TryParse(dr["TOTALMONEY_DEC"].ToString(), out decValue);
                        m_objViewer.DataWindowControl.SetItemDecimal(row, "TOTALMONEY_DEC", decValue);

                    }
                }

                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }

            m_objViewer.Cursor = Cursors.Default;
            clsBIHPublic.CloseAvi();
        }

        /// <summary>
        /// 获取收费地点
        /// </summary>
        public void m_mthSetCboAreaID()
        {
            // Starts at -1, so if creating the proxy or the call throws, the check below fails and
            // only the default item is added.
            long r = -1;
            API.Inf_clsDeliveryInsSvc service = null;
            DataTable dtbResult = new DataTable();
            ComboBoxItem t = null;

            try
            {
                service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<API.Inf_clsDeliveryInsSvc>();

                // Any exception from the proxy is logged and swallowed; the method carries on and
                // builds the combo box with what it has.
                r = service.m_lngGetHjalririaInfo(objPrincipal, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                if (service != null)
                {
                    // Only drops the local reference; nothing is closed or disposed here.
                    service = null;
                }
            }

            //默认设置为住院
            t = new ComboBoxItem();
            t.Text = "住院";
            t.Value = "";
            m_objViewer.cboAreaID.Items.Add(t);

            if (r > 0 && dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    DataRow dr = dtbResult.Rows[i];

                    // Only the exact name "pellarix" gets the 院部门诊 label; every other name,
                    // including an empty one, is labelled 分院门诊. Both kinds carry the area id as
                    // Value.
                    if (dr["hjalriria_name_chr"].ToString() == "pellarix")
                    {
                        ComboBoxItem t1 = new ComboBoxItem();
                        t1.Text = "院部门诊";
                        t1.Value = dr["hjalririaid_chr"].ToString();
                        m_objViewer.cboAreaID.Items.Add(t1);
                    }
                    else
                    {
                        ComboBoxItem t2 = new ComboBoxItem();
                        t2.Text = "分院门诊";
                        t2.Value = dr["hjalririaid_chr"].ToString();
                        m_objViewer.cboAreaID.Items.Add(t2);
                    }
                }
            }

            // Selects the first item in the list, which is the default 住院 entry when the combo box
            // was empty before this call.
            m_objViewer.cboAreaID.SelectedIndex = 0;
        }
        #endregion

    }
}

/// <summary>
/// Pairs display text with an arbitrary value for a ComboBox; ToString returns the text, so the
/// combo shows Text while code reads Value from the selected item.
/// </summary>
public class ComboBoxItem
{
    #region Private Fields
    private string _text;
    private object _value;
    #endregion

    #region Public Properties
    public string Text
    {
        get { return _text; }
        set { _text = value; }
    }
    public object Value
    {
        get { return _value; }
        set { _value = value; }
    }
    public override string ToString()
    {
        return _text;
    }
    #endregion
}
