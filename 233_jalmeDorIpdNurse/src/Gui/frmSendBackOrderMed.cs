/*
 * Shows stopped medication orders in a grid so a nurse can enter how much of each dispensed item
 * to return, then turns the rows into clsBihRefCharge_VO refund records. One constructor groups
 * orders by recipe number, key and register ID. For orders with a zero send-back count, it stores
 * zero-amount records and shows no row for them. The other constructor shows one row per order,
 * looked up in a put-med dictionary. Every grid row carries its clsCurrentPutMed_VO in Tag.
 * cmdOK_Click reads those Tags and the colBack cells, checks each quantity and fills
 * m_glsBihRefCharge, which the caller reads together with DialogResult and intMedFlag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// Dialog for returning medicine from stopped orders. Results are handed back through
    /// DialogResult and the internal fields m_glsBihRefCharge and intMedFlag.
    /// </summary>
    public class frmSendBackOrderMed : jalmeDor.Base.Gui.frmMDI_Child_Base
    { 
        /// <summary>
        /// Stop orders passed to a constructor. The grouping constructor reads them by index, and
        /// cmdOK_Click searches them by order ID.
        /// </summary>
        private List<clsStopOrder_VO> m_glsExecOrder = null;
        /// <summary>
        /// Refund records for the caller. cmdOK_Click rebuilds this list from null on every
        /// attempt, so pressing OK again after a validation error does not duplicate entries.
        /// </summary>
        internal List<clsBihRefCharge_VO> m_glsBihRefCharge=null;
        /// <summary>
        /// Zero-amount records for grouped orders whose send-back count is 0. These orders get no
        /// grid row, and cmdOK_Click puts these records at the front of its result.
        /// </summary>
        private List<clsBihRefCharge_VO> m_glsBihRefChargeByNoCount;
        /// <summary>
        /// Stays 1 unless the grouping constructor ends with an empty grid but has zero-count
        /// records; then it becomes -1 and m_glsBihRefCharge is filled already.
        /// </summary>
        internal int intMedFlag = 1;
        private IContainer components = null;
        private Panel panel1;
        private DataGridView dgvEditor;
        internal Button cmdCancel;
        internal Button cmdOK;
        /// <summary>
        /// Column fields are added to the grid in declaration order. Each constructor's 18-value
        /// row arrays must follow that same order.
        /// </summary>
        private DataGridViewTextBoxColumn colNo;
        private DataGridViewTextBoxColumn colBedNo;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colRecipe;
        private DataGridViewTextBoxColumn colOrder;
        private DataGridViewTextBoxColumn colChargeItem;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn coldosge;
        private DataGridViewTextBoxColumn colBack;
        private DataGridViewTextBoxColumn colRemain;
        private DataGridViewTextBoxColumn colSum;
        private DataGridViewTextBoxColumn colFreq;
        private DataGridViewTextBoxColumn colExecDate;
        private DataGridViewTextBoxColumn colPutFlag;
        private DataGridViewTextBoxColumn colputdate;
        private DataGridViewTextBoxColumn colBegin;
        private DataGridViewTextBoxColumn colEndDate;
        private DataGridViewTextBoxColumn colDoctor;

        /// <summary>
        /// Builds the controls only. The grouping constructor chains to it before filling rows.
        /// </summary>
        public frmSendBackOrderMed()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the grid from grouped orders. Only orders with a nonzero send-back count or no
        /// put-med list go through the row-building branch. Within each order, items already put
        /// are added first and the others after them.
        /// </summary>
        public frmSendBackOrderMed(List<clsStopOrder_VO> p_glsExecOrder)
            : this()
        {
            this.m_glsExecOrder = p_glsExecOrder;
            this.dgvEditor.Rows.Clear();
            if (p_glsExecOrder.Count > 0)
            {
                int m_intRowCount = this.m_glsExecOrder.Count;
                string[] m_ObjValue = null;
                int i = 1;
                int m_intExe = 0;
                decimal m_decPatchMount = 0;
                decimal m_decall = 0;
                decimal MountPut = 0;

                List<int> m_glsOrder = new List<int>(m_intRowCount);
                this.m_glsBihRefChargeByNoCount = new List<clsBihRefCharge_VO>(m_intRowCount);

                Dictionary<int, string[]> m_lsCont = new Dictionary<int, string[]>();
                Dictionary<int, clsCurrentPutMed_VO> m_keyValue = new Dictionary<int, clsCurrentPutMed_VO>();
                for (int t = 0; t < m_intRowCount; t++)
                {
                    string m_strNo = p_glsExecOrder[t].m_intRecipeNo.ToString();
                    // ordSeq starts equal to m_strNo but is blanked after the group's first row.
                    // Only that first row shows the recipe number, bed and name.
                    string ordSeq = p_glsExecOrder[t].m_intRecipeNo.ToString();
                    string m_strKey = p_glsExecOrder[t].m_strKey;
                    string name = p_glsExecOrder[t].m_strPatientName;
                    string bedno = p_glsExecOrder[t].m_strBedNo;
                    #region Help User predefined Columns
                    // The register ID is part of the grouping key, so orders with the same recipe
                    // number and key but different registrations stay in separate groups.
                    string m_strRegisterID = p_glsExecOrder[t].m_strRegisterID;
                    string m_strSpec = p_glsExecOrder[t].spec_vchr;
                    #endregion
                    // Index t was already consumed as a member of an earlier group.
                    if (m_glsOrder.Contains(t))
                    {
                        continue;
                    }
                    // Every later order with the same recipe number, key and register ID is
                    // gathered under the first one. Every matched order goes into m_glsOrder so
                    // the outer loop skips it.
                    for (int o = t; o < m_intRowCount; o++)
                    {
                        if (m_glsOrder.Contains(o))
                        {
                            continue;
                        }
                        // Recipe numbers are compared as strings. Because o starts at t, order t
                        // always matches itself and opens its own group.
                        if (m_strNo == p_glsExecOrder[o].m_intRecipeNo.ToString() && m_strKey == p_glsExecOrder[o].m_strKey && m_strRegisterID == p_glsExecOrder[o].m_strRegisterID)
                        {
                            // A zero send-back count with a put-med list produces only zero-amount
                            // refund records via m_objFillData and no grid row.
                            if ((p_glsExecOrder[o].m_intSendBackCount == 0) && (p_glsExecOrder[o].m_glsPutMed_VO != null))
                            {
                                m_glsOrder.Add(o);
                                List<clsCurrentPutMed_VO> m_glsPutMedrow = m_glsExecOrder[o].m_glsPutMed_VO;
                                foreach (clsCurrentPutMed_VO pFillItem in m_glsExecOrder[o].m_glsPutMed_VO)
                                {
                                    #region Help User
                                    this.m_glsBihRefChargeByNoCount.Add(m_objFillData(pFillItem));

                                    #endregion
                                }
                                continue;
                            }
                            else
                            {
                                #region Unbroken code
                                // Marked as consumed before the null check, so an order with no
                                // put-med list is skipped for good rather than revisited.
                                m_glsOrder.Add(o);

                                string m_strOrder = p_glsExecOrder[o].m_strOrderName.ToString();
                                if (this.m_glsExecOrder[o].m_glsPutMed_VO == null)
                                {
                                    continue;
                                }
                                List<clsCurrentPutMed_VO> m_glsPutMed = this.m_glsExecOrder[o].m_glsPutMed_VO;
                                for (int k = 0; k < m_glsPutMed.Count; k++)
                                {
                                    // A fresh array per row is needed: arrays for items not yet
                                    // put are kept in m_lsCont until the order is finished, and a
                                    // shared array would make those held rows identical.
                                    m_ObjValue = new string[18];
                                    m_intExe = 0;
                                    m_ObjValue[m_intExe++] = i.ToString();
                                    m_ObjValue[m_intExe++] = bedno;
                                    m_ObjValue[m_intExe++] = name;
                                    m_ObjValue[m_intExe++] = ordSeq;
                                    m_ObjValue[m_intExe++] = m_strOrder;
                                    m_ObjValue[m_intExe++] = m_glsPutMed[k].m_strChargeItem.ToString();
                                    m_ObjValue[m_intExe++] = m_strSpec;
                                    // colRemain shows the patch amount without its sign. colSum
                                    // shows the amount plus the signed patch amount.
                                    m_decPatchMount = Math.Abs(m_glsPutMed[k].m_dclPatchAmount);
                                    m_decall = m_glsPutMed[k].m_dclAmount + m_glsPutMed[k].m_dclPatchAmount;

                                    // For status 1 the prefilled return is the item's send-back
                                    // amount; for -2 it is the order's send-back count. Either way
                                    // it is clamped to the total. Example: send-back amount 5,
                                    // amount 3, patch -1 gives a total of 2; 5 > 2, so coldosge
                                    // and colBack both show 2.
                                    if (m_glsPutMed[k].m_intIsPut == 1 || m_glsPutMed[k].m_intIsPut == -2)
                                    {
                                        switch (m_glsPutMed[k].m_intIsPut)
                                        {
                                            case 1:
                                                {
                                                    MountPut = m_glsPutMed[k].m_dclSendBackAmount;
                                                    break;
                                                }
                                            default:
                                                {
                                                    MountPut = decimal.Parse(this.m_glsExecOrder[o].m_intSendBackCount.ToString());
                                                    break;
                                                }

                                        }


                                        // Only when the clamp applies does coldosge show the total
                                        // instead of the order's send-back count.
                                        if (MountPut <= m_decall)
                                        {
                                            m_ObjValue[m_intExe++] = decimal.Parse(this.m_glsExecOrder[o].m_intSendBackCount.ToString()).ToString();
                                        }
                                        else
                                        {
                                            m_ObjValue[m_intExe++] = (m_decall).ToString();
                                            MountPut = m_decall;
                                        }

                                    }
                                    else
                                    {
                                        m_ObjValue[m_intExe++] = "";
                                    }
                                    // This fills colBack, the editable return-quantity column that
                                    // cmdOK_Click validates.
                                    m_ObjValue[m_intExe++] = MountPut.ToString();
                                    m_ObjValue[m_intExe++] = m_decPatchMount.ToString();
                                    m_ObjValue[m_intExe++] = m_decall.ToString();
                                    m_ObjValue[m_intExe++] = this.m_glsExecOrder[o].m_strFreq.ToString();
                                    m_ObjValue[m_intExe++] = this.m_glsExecOrder[o].m_strExectimes;
                                    // Status 0, 1 and -1 get a text in colPutFlag; -2 gets an
                                    // empty cell. All four cases write a value, so the later
                                    // columns keep their positions.
                                    if (m_glsPutMed[k].m_intIsPut == 0)
                                    {
                                        m_ObjValue[m_intExe++] = "未摆";
                                    }
                                    else if (m_glsPutMed[k].m_intIsPut == 1)
                                    {
                                        m_ObjValue[m_intExe++] = "已摆";
                                    }
                                    else if (m_glsPutMed[k].m_intIsPut == -1)
                                    {
                                        m_ObjValue[m_intExe++] = "未执行";
                                    }
                                    else if (m_glsPutMed[k].m_intIsPut == -2)
                                    {
                                        m_ObjValue[m_intExe++] = "";
                                    }
                                    m_ObjValue[m_intExe++] = m_glsPutMed[k].m_strPutDate;

                                    m_ObjValue[m_intExe++] = p_glsExecOrder[o].m_dtmPostDate.ToString("yyyy-MM-dd HH:mm:ss");
                                    m_ObjValue[m_intExe++] = p_glsExecOrder[o].m_dtmFinishDate.ToString("yyyy-MM-dd HH:mm:ss");
                                    m_ObjValue[m_intExe++] = p_glsExecOrder[o].m_strCreator;

                                    // Blanked after the first row so later rows of the same group
                                    // show only item details. bedno and name are declared per
                                    // outer iteration and reset for the next group.
                                    ordSeq = "";
                                    m_strOrder = "";
                                    name = "";
                                    bedno = "";
                                    i++;
                                    // Put items go straight into the grid; all other statuses wait
                                    // in m_lsCont and m_keyValue, keyed by item index k.
                                    if (m_glsPutMed[k].m_intIsPut == 1)
                                    {
                                        int rowIndex = this.dgvEditor.Rows.Add(m_ObjValue);
                                        this.dgvEditor.Rows[rowIndex].Tag = m_glsPutMed[k];

                                    }
                                    else
                                    {
                                        // Dictionary.Add throws on a repeated key. k is unique
                                        // within one order because both dictionaries are cleared
                                        // after each order.
                                        m_lsCont.Add(k, m_ObjValue);
                                        m_keyValue.Add(k, m_glsPutMed[k]);
                                    }
                                }

                                if (m_lsCont.Count > 0)
                                {
                                    foreach (var item in m_lsCont.Keys)
                                    {
                                        int rowIndex = this.dgvEditor.Rows.Add(m_lsCont[item]);
                                        this.dgvEditor.Rows[rowIndex].Tag = m_keyValue[item];
                                    }
                                }
                                // Clearing here lets the next order reuse item indices 0, 1, … as
                                // keys.
                                m_lsCont.Clear();
                                m_keyValue.Clear();
                                #endregion
                            }
                        }
                    } 
                }
            }
            // When every grouped order had a zero send-back count, no rows exist and cmdOK_Click
            // would skip building results. The zero-amount records are therefore published here
            // with flag -1.
            if (this.dgvEditor.Rows.Count < 1 && this.m_glsBihRefChargeByNoCount != null && this.m_glsBihRefChargeByNoCount.Count > 0)
            {
                this.intMedFlag = -1;
                this.m_glsBihRefCharge = new List<clsBihRefCharge_VO>(this.m_glsBihRefChargeByNoCount);
            }

        }
        /// <summary>
        /// This constructor shows one row per stop order, looking up its put-med detail by order
        /// ID. Each row's Tag holds its put-med item.
        /// </summary>
        public frmSendBackOrderMed(List<clsStopOrder_VO> p_glsExecOrder, Dictionary<string, jalmeDor.Ipd.ValueObject.clsCurrentPutMed_VO> p_DicPutMedDetial)
        {
            // InitializeComponent is called directly here rather than through this(). intMedFlag
            // stays 1 and m_glsBihRefChargeByNoCount stays null on this path.
            InitializeComponent();
            this.m_glsExecOrder = p_glsExecOrder;
            this.dgvEditor.Rows.Clear();
            if (p_glsExecOrder.Count > 0)
            {
                int m_intRowCount = this.m_glsExecOrder.Count;

                // One 18-value array is refilled for every row. m_intExe starts at -1 because each
                // store increments it first.
                string[] m_ObjValue = new string[18];
                int m_intExe = 0;
                string m_strKeyID = "";

                jalmeDor.Ipd.ValueObject.clsCurrentPutMed_VO m_objPutMed = null;

                // One row per order, in list order, with no grouping. Bed and name cells are
                // always blank.
                for (int i = 0; i < m_intRowCount; i++)
                {
                    m_intExe = -1;
                    m_ObjValue[m_intExe = m_intExe + 1] = Convert.ToString(i + 1);
                    m_ObjValue[m_intExe = m_intExe + 1] = "";
                    m_ObjValue[m_intExe = m_intExe + 1] = "";

                    // Every order ID must be a key in p_DicPutMedDetial; the dictionary indexer
                    // throws KeyNotFoundException for a missing one.
                    m_objPutMed = p_DicPutMedDetial[p_glsExecOrder[i].m_strOrderID];//多条个性所需数据，用医嘱ID备下来
                    if (m_strKeyID == m_objPutMed.m_strExecOrderID)//判断执行表的ID号(本来应是医嘱ID，但是上层配药明细的医嘱ID号有段时间是错的）
                    {
                        m_ObjValue[m_intExe = m_intExe + 1] = "";// recipeno
                        m_ObjValue[m_intExe = m_intExe + 1] = "";// name
                    }
                    else
                    {
                        m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_intRecipeNo.ToString();// recipeno
                        m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_strOrderName;// name
                    }

                    m_ObjValue[m_intExe = m_intExe + 1] = m_objPutMed.m_strChargeItem;  //ticket name
                    m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].spec_vchr;

                    if (m_objPutMed.m_intIsPut == 1)
                    {
                        // coldosge shows the send-back count only for items already put.
                        m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_intSendBackCount.ToString(); // 退药次数
                    }
                    else
                        m_ObjValue[m_intExe = m_intExe + 1] = ""; // 退药次数
                    // colBack starts empty on this path, so an editable row needs a typed number
                    // before OK accepts it.
                    m_ObjValue[m_intExe = m_intExe + 1] = "";

                    // Example: amount 10 with patch -4 shows 4 in colRemain and 6 in colSum, and 6
                    // is also the most cmdOK_Click will accept.
                    m_ObjValue[m_intExe = m_intExe + 1] = Math.Abs(m_objPutMed.m_dclPatchAmount).ToString(); // restnum
                    m_ObjValue[m_intExe = m_intExe + 1] = Convert.ToString(m_objPutMed.m_dclAmount + m_objPutMed.m_dclPatchAmount);
                    m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_strFreq;
                    m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_strExectimes;
                    if (m_objPutMed.m_intIsPut == 0)
                    {
                        m_ObjValue[m_intExe = m_intExe + 1] = "未摆";
                    }
                    else if (m_objPutMed.m_intIsPut == 1)
                    {
                        m_ObjValue[m_intExe = m_intExe + 1] = "已摆";
                    }
                    else if (m_objPutMed.m_intIsPut == -1)
                    {
                        m_ObjValue[m_intExe = m_intExe + 1] = "未执行";
                    }
                    m_ObjValue[m_intExe = m_intExe + 1] = m_objPutMed.m_strPutDate;
                    m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_dtmPostDate.ToString("yyyy-MM-dd HH:mm:ss");
                    m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_dtmFinishDate.ToString("yyyy-MM-dd HH:mm:ss");
                    m_ObjValue[m_intExe = m_intExe + 1] = p_glsExecOrder[i].m_strCreator;




                    // Rows.Add copies the values into new cells, so the shared array can be
                    // refilled for the next row.
                    int rowIndex = this.dgvEditor.Rows.Add(m_ObjValue);
                    // Only items with status 1 may have a return quantity entered; the others get
                    // a read-only colBack cell.
                    if (m_objPutMed.m_intIsPut != 1)
                    {
                        this.dgvEditor.Rows[rowIndex].Cells["colBack"].ReadOnly = true;
                    }
                    this.dgvEditor.Rows[rowIndex].Tag = m_objPutMed;
                }
            }

        }
        #region Event
        /// <summary>
        /// Leaves m_glsBihRefCharge untouched and closes with Cancel.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

        }
        /// <summary>
        /// Builds m_glsBihRefCharge from every grid row, one record per row after any zero-count
        /// records, and closes with OK. A failed check stops at the first bad row and returns
        /// without setting DialogResult, so the dialog stays open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            int m_intRowcount = this.dgvEditor.Rows.Count;
            // With no rows the list is not rebuilt, so a list published by the grouping
            // constructor survives.
            if (m_intRowcount > 0)
            {
                // Reset first, so a list left half built by an earlier rejected attempt is
                // discarded.
                this.m_glsBihRefCharge = null;

                if (m_glsBihRefChargeByNoCount != null && this.m_glsBihRefChargeByNoCount.Count > 0)
                {
                    this.m_glsBihRefCharge = new List<clsBihRefCharge_VO>(this.m_glsBihRefChargeByNoCount.Count + m_intRowcount);
                    if (m_glsBihRefChargeByNoCount != null && this.m_glsBihRefChargeByNoCount.Count > 0)
                    {
                        this.m_glsBihRefCharge.AddRange(this.m_glsBihRefChargeByNoCount);
                    }
                }
                else
                {
                    this.m_glsBihRefCharge = new List<clsBihRefCharge_VO>(m_intRowcount);
                }

                clsBihRefCharge_VO m_objBihRefCharge;
                clsStopOrder_VO m_objStopOrdr = null;
                clsCurrentPutMed_VO m_objPutMedata;
                decimal result = 0;
                for (int i = 0; i < m_intRowcount; i++)
                {
                    // The constructors set Tag on every row. A row whose Tag is not a
                    // clsCurrentPutMed_VO would make the later member reads throw.
                    m_objPutMedata = dgvEditor.Rows[i].Tag as clsCurrentPutMed_VO;

                    foreach (clsStopOrder_VO item in this.m_glsExecOrder)
                    {
                        if (((clsCurrentPutMedBase_VO)m_objPutMedata).m_strOrderID == item.m_strOrderID)
                        {
                            m_objStopOrdr = item;
                            break;
                        }
                    }

                    // Status 0 or -1 rows skip validation. They yield a record holding only the
                    // order ID with m_blnStatus false, whatever colBack holds.
                    if (m_objPutMedata.m_intIsPut == 0 || m_objPutMedata.m_intIsPut == -1)
                    {
                        m_objBihRefCharge = new clsBihRefCharge_VO();
                        m_objBihRefCharge.m_blnStatus = false;
                        m_objBihRefCharge.m_strOrderID = ((clsCurrentPutMedBase_VO)m_objPutMedata).m_strOrderID;
                        m_glsBihRefCharge.Add(m_objBihRefCharge);
                        continue;
                    }
                    else
                    {
                        #region Fill Data & check data
                        // FormattedValue is the displayed text, so an empty cell fails to parse
                        // and the row is rejected.
                        if (!m_blnCheckVerify(dgvEditor.Rows[i].Cells["colBack"].FormattedValue, out result))//data format?
                        {
                            string m_strInfo = "第" + Convert.ToString(i + 1) + "行输入的数据有误。";
                            MessageBox.Show(this, m_strInfo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            dgvEditor.CurrentCell = dgvEditor.Rows[i].Cells["colBack"];
                            dgvEditor.Focus();
                            // F2 is sent after focusing the cell so the grid opens it for editing
                            // at once.
                            System.Windows.Forms.SendKeys.Send("{F2}");
                            return;
                        }
                        // Upper bound is amount plus signed patch amount. With amount 10 and patch
                        // -4, entering 7 is rejected and 6 passes.
                        if (result > (m_objPutMedata.m_dclAmount + m_objPutMedata.m_dclPatchAmount))//data format? over
                        {
                            string m_strInfo = "第" + Convert.ToString(i + 1) + "行输入的数量不能大于目前可退的数量。";
                            MessageBox.Show(this, m_strInfo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            dgvEditor.CurrentCell = dgvEditor.Rows[i].Cells["colBack"];
                            dgvEditor.Focus();
                            System.Windows.Forms.SendKeys.Send("{F2}");
                            return;
                        }
                        // A negative entry such as -1 parses but is rejected here.
                        if (result < 0)//data format? less
                        {
                            string m_strInfo = "第" + Convert.ToString(i + 1) + "行输入的数量不能是负数。";
                            MessageBox.Show(this, m_strInfo, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            dgvEditor.CurrentCell = dgvEditor.Rows[i].Cells["colBack"];
                            dgvEditor.Focus();
                            System.Windows.Forms.SendKeys.Send("{F2}");
                            return;
                        }

                        // Refund record built from the row's put-med item, with the validated
                        // quantity as RefAmount.
                        m_objBihRefCharge = new clsBihRefCharge_VO();
                        m_objBihRefCharge.m_intPutMedicineFlag = m_objPutMedata.m_intIsPutMed;//boll,bih data
                        m_objBihRefCharge.PChargeID = m_objPutMedata.m_strPChargeID;//bil
                        m_objBihRefCharge.RefAmount = result;//rec
                        // RefCount is copied from the put-med item, not from the coldosge cell.
                        m_objBihRefCharge.RefCount = m_objPutMedata.m_intSendBackCount;//rec
                        m_objBihRefCharge.m_strChargeItemName = m_objPutMedata.m_strChargeItem;//rec

                        m_objBihRefCharge.m_strChargeItemID = m_objPutMedata.m_strChargeItemID;//bil

                        m_objBihRefCharge.m_strOrderExecID = m_objPutMedata.m_strExecOrderID;

                        m_objBihRefCharge.m_strOrderID = ((clsCurrentPutMedBase_VO)m_objPutMedata).m_strOrderID;

                        // Only status 1 sets the put flag, so a -2 row that passes validation is
                        // sent with false.
                        if (m_objPutMedata.m_intIsPut == 1)
                        {
                            m_objBihRefCharge.m_blnIsPutFlag = true;
                        }
                        else
                        {
                            m_objBihRefCharge.m_blnIsPutFlag = false;
                        }

                        m_objBihRefCharge.m_strOrderID = ((clsCurrentPutMedBase_VO)m_objPutMedata).m_strOrderID;
                        m_glsBihRefCharge.Add(m_objBihRefCharge);
                        #endregion
                        continue;
                    }

                }
                // Capacity was sized for every row plus the zero-count records; this drops unused
                // slots.
                this.m_glsBihRefCharge.TrimExcess();


            }
            // Also reached with an empty grid, returning OK with whatever m_glsBihRefCharge
            // already holds.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Method


        #region Help User

        /// <summary>
        /// Builds a refund record from a put-med item with RefAmount and RefCount both 0, used for
        /// grouped orders with a zero send-back count. The other fields are copied the same way as
        /// in cmdOK_Click.
        /// </summary>
        private clsBihRefCharge_VO m_objFillData(clsCurrentPutMed_VO m_objPutMed)
        {
            clsBihRefCharge_VO pData = new clsBihRefCharge_VO();
            pData.m_intPutMedicineFlag = m_objPutMed.m_intIsPutMed;//boll,bih data
            pData.PChargeID = m_objPutMed.m_strPChargeID;//bil
            pData.RefAmount = 0;//rec
            pData.RefCount = 0;//rec

            pData.m_strChargeItemName = m_objPutMed.m_strChargeItem;//rec
            pData.m_strChargeItemID = m_objPutMed.m_strChargeItemID;//bil

            pData.m_strOrderExecID = m_objPutMed.m_strExecOrderID;
            pData.m_strOrderID = ((clsCurrentPutMedBase_VO)m_objPutMed).m_strOrderID; ;

            if (m_objPutMed.m_intIsPut == 1)
            {
                pData.m_blnIsPutFlag = true;
            }
            else
            {
                pData.m_blnIsPutFlag = false;
            }
            pData.m_strOrderID = ((clsCurrentPutMedBase_VO)m_objPutMed).m_strOrderID;
            return pData;
        }




        #endregion
        /// <summary>
        /// Parses a cell value as a decimal. Null gives false with result 0; otherwise the result
        /// of decimal.TryParse on its text is returned under current culture rules.
        /// </summary>
        private bool m_blnCheckVerify(object objDcl, out decimal m_objResult)
        {
            bool m_flag = false;
            m_objResult = 0;
            if (objDcl == null)
            {
                return m_flag;
            }

            // On failure TryParse sets the result to 0, so callers must check the returned flag
            // before using it.
            m_flag = decimal.TryParse(objDcl.ToString(), out m_objResult);
            if (!m_flag)
            {
                return m_flag;
            }
            return m_flag;
        }
        #endregion


        #region Despost And  GUI Code
        /// <summary> 
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container only when it exists and the call comes from
            // Dispose rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the grid, its 18 columns and the button panel. colBack is styled as the entry
        /// column and EditOnEnter opens a cell for editing as soon as it is selected. colOrder and
        /// colFreq are filled by both constructors but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvEditor = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBedNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecipe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChargeItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldosge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colputdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBegin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEditor)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvEditor
            // 
            this.dgvEditor.AllowUserToAddRows = false;
            this.dgvEditor.AllowUserToDeleteRows = false;
            this.dgvEditor.BackgroundColor = System.Drawing.Color.White;
            this.dgvEditor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvEditor.ColumnHeadersHeight = 30;
            this.dgvEditor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEditor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colBedNo,
            this.colName,
            this.colRecipe,
            this.colOrder,
            this.colChargeItem,
            this.Column1,
            this.coldosge,
            this.colBack,
            this.colRemain,
            this.colSum,
            this.colFreq,
            this.colExecDate,
            this.colPutFlag,
            this.colputdate,
            this.colBegin,
            this.colEndDate,
            this.colDoctor});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEditor.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEditor.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvEditor.Location = new System.Drawing.Point(0, 0);
            this.dgvEditor.Name = "dgvEditor";
            this.dgvEditor.RowHeadersVisible = false;
            this.dgvEditor.RowTemplate.Height = 23;
            this.dgvEditor.Size = new System.Drawing.Size(894, 523);
            this.dgvEditor.TabIndex = 807;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.cmdOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 523);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 52);
            this.panel1.TabIndex = 0;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdCancel.Location = new System.Drawing.Point(773, 9);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(85, 36);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "取消(&C)";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdOK.Location = new System.Drawing.Point(663, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(85, 36);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "确定(&S)";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // colNo
            // 
            this.colNo.Frozen = true;
            this.colNo.HeaderText = "No.";
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            this.colNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNo.Width = 24;
            // 
            // colBedNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colBedNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.colBedNo.Frozen = true;
            this.colBedNo.HeaderText = "床号";
            this.colBedNo.Name = "colBedNo";
            this.colBedNo.ReadOnly = true;
            this.colBedNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBedNo.Width = 44;
            // 
            // colName
            // 
            this.colName.Frozen = true;
            this.colName.HeaderText = "姓名";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 70;
            // 
            // colRecipe
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRecipe.DefaultCellStyle = dataGridViewCellStyle3;
            this.colRecipe.Frozen = true;
            this.colRecipe.HeaderText = "方号";
            this.colRecipe.Name = "colRecipe";
            this.colRecipe.ReadOnly = true;
            this.colRecipe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRecipe.Width = 44;
            // 
            // colOrder
            // 
            this.colOrder.HeaderText = "医嘱内容";
            this.colOrder.Name = "colOrder";
            this.colOrder.ReadOnly = true;
            this.colOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOrder.Visible = false;
            this.colOrder.Width = 210;
            // 
            // colChargeItem
            // 
            this.colChargeItem.HeaderText = "项目";
            this.colChargeItem.Name = "colChargeItem";
            this.colChargeItem.ReadOnly = true;
            this.colChargeItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChargeItem.Width = 200;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "规格";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coldosge
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.coldosge.DefaultCellStyle = dataGridViewCellStyle4;
            this.coldosge.HeaderText = "退药次数";
            this.coldosge.Name = "coldosge";
            this.coldosge.ReadOnly = true;
            this.coldosge.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.coldosge.Width = 70;
            // 
            // colBack
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colBack.DefaultCellStyle = dataGridViewCellStyle5;
            this.colBack.HeaderText = "退药数量";
            this.colBack.Name = "colBack";
            this.colBack.ReadOnly = false;
            this.colBack.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBack.Width = 70;
            // 
            // colRemain
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.colRemain.DefaultCellStyle = dataGridViewCellStyle6;
            this.colRemain.HeaderText = "已退";
            this.colRemain.Name = "colRemain";
            this.colRemain.ReadOnly = true;
            this.colRemain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRemain.Width = 44;
            // 
            // colSum
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.colSum.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSum.HeaderText = "总数";
            this.colSum.Name = "colSum";
            this.colSum.ReadOnly = true;
            this.colSum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSum.Width = 44;
            // 
            // colFreq
            // 
            this.colFreq.HeaderText = "频率";
            this.colFreq.Name = "colFreq";
            this.colFreq.ReadOnly = true;
            this.colFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFreq.Visible = false;
            this.colFreq.Width = 80;
            // 
            // colExecDate
            // 
            this.colExecDate.HeaderText = "执行时间";
            this.colExecDate.Name = "colExecDate";
            this.colExecDate.ReadOnly = true;
            this.colExecDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExecDate.Width = 120;
            // 
            // colPutFlag
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colPutFlag.DefaultCellStyle = dataGridViewCellStyle8;
            this.colPutFlag.HeaderText = "是否已摆";
            this.colPutFlag.Name = "colPutFlag";
            this.colPutFlag.ReadOnly = true;
            this.colPutFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutFlag.Width = 80;
            // 
            // colputdate
            // 
            this.colputdate.HeaderText = "摆药时间";
            this.colputdate.Name = "colputdate";
            this.colputdate.ReadOnly = true;
            this.colputdate.Width = 150;
            // 
            // colBegin
            // 
            this.colBegin.HeaderText = "开始时间";
            this.colBegin.Name = "colBegin";
            this.colBegin.ReadOnly = true;
            this.colBegin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBegin.Width = 150;
            // 
            // colEndDate
            // 
            this.colEndDate.HeaderText = "结束时间";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEndDate.Width = 150;
            // 
            // colDoctor
            // 
            this.colDoctor.HeaderText = "停嘱医生";
            this.colDoctor.Name = "colDoctor";
            this.colDoctor.ReadOnly = true;
            this.colDoctor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDoctor.Width = 80;
            // 
            // frmSendBackOrderMed
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(894, 575);
            this.Controls.Add(this.dgvEditor);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSendBackOrderMed";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "停嘱退药";
            ((System.ComponentModel.ISupportInitialize)(this.dgvEditor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
