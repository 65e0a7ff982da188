/*
 * Runs the insurance fee exchange for one patient through the frmYB_GZ window, with every database
 * call delegated to clsInsGZYBPublic. Set_GUI_Apperance must run first, because every other method
 * reads the window through m_objViewer. m_mthYB_GZReady loads the insurer registration into the
 * labels and fills the dtItem grid with charge items merged by insurance code. m_mthYB_GZSendData
 * then uploads each grid row together with the registration number held in lblJYDJH.
 * m_blnYB_GZReceiveData afterwards reads back the settled amount and batch number. The methods
 * share state only through the window's labels, grid, buttons and the YBVal and YBFlag values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Info;
using jalmeDor.Base.VO;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Gui;
using jalmeDor.Pub.DictionaryTool.Gui;
using jalmeDor.Pub.UI.frmIC;
using jalmeDor.Ins.Base;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.BasicData;
using jalmeDor.Ins.CheckIn;
using jalmeDor.Ins.ClaimManage;
using jalmeDor.Ins.FeesInfo;
using jalmeDor.Ins.HistoryQuery;
using jalmeDor.Ins.Info;
using jalmeDor.Ins.OrgClaimMGT;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// clsCtl_InsGZYB
    /// </summary>
    public class clsCtl_InsGZYB : clsController_Base
    {
        /// <summary>
        /// 保存主页面指针
        /// </summary>
        private frmYB_GZ m_objViewer;

        /// <summary>
        /// 领域对象
        /// </summary>
        clsDcl_InsGZYB objDomain = null;
        /// <summary>
        /// Carries out all insurer-side queries, uploads and deletes for this controller.
        /// </summary>
        private clsInsGZYBPublic objPublic;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_InsGZYB()
        {
            // Both helpers exist from construction, but m_objViewer stays null until
            // Set_GUI_Apperance is called.
            objPublic = new clsInsGZYBPublic();
            objDomain = new clsDcl_InsGZYB();
        }
        /// <summary>
        /// Background colour for every even-numbered grid row, which gives the grid alternating
        /// stripes.
        /// </summary>
        private Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 设置用户界面
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast only succeeds for a frmYB_GZ; any other form type throws
            // InvalidCastException here.
            this.m_objViewer = (frmYB_GZ)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获取基本信息
        /// </summary>
        public void m_mthYB_GZGetJYDJH(string IDCardNo,int intFlag)
        {
            DataTable m_dtbGzybData =null;
            // The registration table is keyed by ID card number, using the window's connection
            // parameters and insurance type. A zero or negative result leaves the window untouched
            // and shows no message.
            long m_lngRetVal = objPublic.m_lngGetJYDJH(m_objViewer.YBConnParm_VO.SQLParm, IDCardNo, out m_dtbGzybData, m_objViewer.YBType,intFlag);
            if (m_lngRetVal > 0)
            {
                if (m_dtbGzybData.Rows.Count > 0)
                {
                    DataRow dr = m_dtbGzybData.Rows[0];
                    // For this hjalriria the shared validator decides. Otherwise an empty ID number
                    // on the insurer side is accepted, and any other mismatch stops before the
                    // labels are filled.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.talsatec)
                    {
                        // If the shared validator returns false, the method ends before any label
                        // is filled.
                        if (!clsInsGZYBPublic.m_blnValidatePatientInfo(false, m_objViewer.m_strPatientId, dr["gmsfhm"].ToString().Trim(), dr["xm"].ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (dr["gmsfhm"].ToString().Trim() != string.Empty && dr["gmsfhm"].ToString().Trim() != IDCardNo)
                        {
                            MessageBox.Show("当前病人在HIS系统和医保系统中登记的身份证号不一致，请核实。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    

                    m_objViewer.lblCardNo.Text = m_objViewer.CardNO;
                    m_objViewer.lblName.Text = dr["xm"].ToString().Trim();

                    // Codes 0, 1, 2 and 9 become display text; any other code is shown exactly as
                    // the insurer stored it.
                    String sex = dr["xb"].ToString().Trim();
                    if (sex == "0")
                    {
                        sex = "未知";
                    }
                    else if (sex == "1")
                    {
                        sex = "男";
                    }
                    else if (sex == "2")
                    {
                        sex = "女";
                    }
                    else if (sex == "9")
                    {
                        sex = "不说明";
                    }
                    string birthDay = "";
                    // The birth date is normalised to yyyy-MM-dd. DBNull turns into an empty
                    // string, which makes Convert.ToDateTime throw, so the fallback then yields an
                    // empty string. Other unparsable text is shown raw.
                    try
                    {
                        birthDay = Convert.ToDateTime(dr["csrq"].ToString()).ToString("yyyy-MM-dd");
                    }
                    catch (Exception)
                    {
                        birthDay = dr["csrq"] == DBNull.Value ? "" : dr["csrq"].ToString();
                    }
                    m_objViewer.lblSex.Text = sex;
                    m_objViewer.lblBirthday.Text = birthDay;

                    m_objViewer.lblLnc.Text = dr["dwmc"].ToString().Trim();
                    // SendData copies this label into every uploaded row, so the registration
                    // number must be loaded before the upload.
                    m_objViewer.lblJYDJH.Text = dr["jydjh"].ToString().Trim();

                    // The ID number is copied into the text box only when the window holds one;
                    // SendData uploads this text box as GMSFHM.
                    if (m_objViewer.IDCardNo != string.Empty)
                    {
                        m_objViewer.txtIDCardNo.Text = m_objViewer.IDCardNo;
                    }
                }
                else
                {
                    MessageBox.Show("根据当前病人的身份证号找不到医保登记信息，请检查HIS系统和医保系统登记的身份证号是否一致。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 检查是否上传过费用了！
        /// </summary>
        /// <returns></returns>
        public bool m_lngCheckHadSend(string JYDJH, int intType)
        {
            // Straight pass-through; the result comes entirely from the helper.
            return objPublic.m_lngCheckHadSend(JYDJH, intType);
        }

        public bool m_blnYB_GZReceiveData(string JYDJH, int p_intYBType, out string p_strFypc)
        {
            // Sets the out value first so it is defined on the failure path too.
            p_strFypc = "";
            
            DataTable m_dtbYB = null;
            long m_lngRetVal = objPublic.m_lngYB_GZReceiveData(m_objViewer.YBConnParm_VO.SQLParm, JYDJH, out m_dtbYB, p_intYBType);

            // Success needs a positive return and at least one row, and only the first row is
            // read. grzfje3 becomes YBVal and YBFlag is set, so callers can tell that an amount
            // was received.
            if (m_lngRetVal > 0 && m_dtbYB.Rows.Count > 0)
            {
                m_objViewer.YBVal = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(m_dtbYB.Rows[0]["grzfje3"]);
                p_strFypc = m_dtbYB.Rows[0]["fypc"].ToString();
                m_objViewer.YBFlag = true;
            }                
            else
            {
                MessageBox.Show("接收费用失败！原因可能是： 没取到病人的医保统筹金，请在医保系统进行结算后再次接收。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 检查是否已经在非广州医院进行了结算
        /// </summary>
        /// <param name="JYDJH"></param>
        /// <returns></returns>
        public bool m_blnYB_GZCheckStatus(string JYDJH, int p_intYBType)
        {
            DataTable m_dtbYB = null;
            // Runs the same query as the receive method but only tests whether a row exists,
            // leaving YBVal and YBFlag unchanged.
            long m_lngRetVal = objPublic.m_lngYB_GZReceiveData(m_objViewer.YBConnParm_VO.SQLParm, JYDJH, out m_dtbYB, p_intYBType);
            if (m_lngRetVal > 0 && m_dtbYB.Rows.Count > 0)
            {
                return true;
            }     
            else
            {
                MessageBox.Show("没有取到病人的医保统筹金，请在医保系统进行结算后再次接收。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// 删除中间表数据
        /// </summary>
        /// <param name="strJYDJH"></param>
        public void m_mthYB_GZDelShareData(string strJYDJH,int YbType)
        {
            // The helper's return value is discarded, so the caller gets no sign of whether the
            // delete succeeded.
            objPublic.m_lngSingleDelData(m_objViewer.YBConnParm_VO.SQLParm,strJYDJH,YbType);
        }
     
        /// <summary>
        /// 上传费用信息
        /// </summary>
        public void m_mthYB_GZSendData()
        {
            long m_lngRetVal = 0;

            // Builds one value object per grid row, so the array length always equals the row
            // count.
            clsGZYB_VO[] m_lstGZYB = new clsGZYB_VO[m_objViewer.dtItem.Rows.Count];


            for (int i = 0; i < m_objViewer.dtItem.Rows.Count; i++)
            {
                m_lstGZYB[i] = new clsGZYB_VO();
                m_lstGZYB[i].JYDJH = m_objViewer.lblJYDJH.Text;

                // Both branches set the same hospital number and ID number and differ only in ZYH.
                // These two hjalriria values send the patient ID; all others send the card number
                // shown in lblCardNo.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.solvidex || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dorsanex)
                {
                    m_lstGZYB[i].YYBH = clsInsGZYBPublic.htYBConfig["ZGGUANGZHOU.GY3-HjalririaNOZG"].ToString();
                    m_lstGZYB[i].GMSFHM = m_objViewer.txtIDCardNo.Text;
                    m_lstGZYB[i].ZYH = m_objViewer.m_strPatientId;//住院号传患者编号
                }
                else
                {
                    m_lstGZYB[i].YYBH = clsInsGZYBPublic.htYBConfig["ZGGUANGZHOU.GY3-HjalririaNOZG"].ToString();
                    m_lstGZYB[i].GMSFHM = m_objViewer.txtIDCardNo.Text;
                    m_lstGZYB[i].ZYH = m_objViewer.lblCardNo.Text;//医保3.0住院查询费用明细（ZGGUANGZHOU.GY3-HJALRIRIAZYCXFYXX）这个Function需要传以前的住院号
                }


                m_lstGZYB[i].XMXH = m_objViewer.dtItem.Rows[i].Cells["colXmxh"].Value.ToString();
                m_lstGZYB[i].XMBH = m_objViewer.dtItem.Rows[i].Cells["colXmbh"].Value.ToString();
                m_lstGZYB[i].XMMC = m_objViewer.dtItem.Rows[i].Cells["colXmmc"].Value.ToString();

                m_lstGZYB[i].FLDM = "0";


                m_lstGZYB[i].YPGG = m_objViewer.dtItem.Rows[i].Cells["colGg"].Value.ToString();
                m_lstGZYB[i].YPJX = m_objViewer.dtItem.Rows[i].Cells["colJx"].Value.ToString();
                m_lstGZYB[i].JG = m_objViewer.dtItem.Rows[i].Cells["colDj"].Value.ToString();
                m_lstGZYB[i].MCYL = m_objViewer.dtItem.Rows[i].Cells["colSl"].Value.ToString();
                m_lstGZYB[i].JE = m_objViewer.dtItem.Rows[i].Cells["colJe"].Value.ToString();
                // Each row is stamped with the current time as it is built, so rows in one upload
                // can differ by a second or more.
                m_lstGZYB[i].BZ1 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                m_lstGZYB[i].BZ2 = "";
                m_lstGZYB[i].BZ3 = "";

                m_lstGZYB[i].DRBZ = "0";

                m_lstGZYB[i].YPLY = "";

                // The check runs after a row is filled, and the first blank insurance code aborts
                // the whole upload before anything is sent. For example, a blank code on the third
                // row reports 第3行 and re-enables the upload button.
                if (m_lstGZYB[i].XMBH.Trim() == "")
                {
                    MessageBox.Show("上传费用信息失败！" + "\r\n\r\n原因：" + "第" + (i + 1).ToString() + "行的项目【" + m_lstGZYB[i].XMMC + "】的医保编码为空，请检查该项目。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_objViewer.btnUp.Enabled = true;
                    m_lstGZYB = null;
                    return;
                }
            }

            try
            {
                // All rows go to the helper in one call. On success the receive button is enabled
                // and the upload button disabled, which makes receiving follow uploading. An
                // exception only shows its message and leaves the buttons as they were.
                m_lngRetVal = objPublic.m_lngSendData(m_objViewer.YBConnParm_VO.SQLParm, m_lstGZYB, m_objViewer.YBType);
                if (m_lngRetVal > 0)
                {
                    m_objViewer.lblSuccess.Visible = true;
                    m_objViewer.picSuccess.Visible = true;
                    m_objViewer.btnReceive.Enabled = true;
                    m_objViewer.btnUp.Enabled = false;
                }
                else
                {
                    m_objViewer.btnUp.Enabled = true;
                    MessageBox.Show("上传费用信息失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "医保上传异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
       
        
        /// <summary>
        /// 准备就绪
        /// </summary>
        public void m_mthYB_GZReady()
        {
            try
            {
                // Lookup failures are caught here so that the grid is still filled; the user can
                // then fetch the registration by hand.
                m_mthYB_GZGetJYDJH(m_objViewer.IDCardNo, 1);
            }
            catch (Exception)
            {
                MessageBox.Show("自动获取就医登记号失败！请手工点击获取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); 
            }


            // Maps the index of each absorbed item to the index of the item that absorbed it.
            Hashtable totalHash = new Hashtable();//保存所有合并的项目，不显示在DataGridView
            int index = 1;//行号
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count;i++)
            {
                if (totalHash.ContainsKey(i))
                    continue;//如果收费项目已经合并，则跳过
                clsOutPatientChargeItem_VO Item_VO = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;
                string yb_code = Item_VO.YBItemCode;
                // Items with no insurance code and the rounding item get no grid row and do not
                // advance the row number.
                if (yb_code.ToString() == "" || Item_VO.ItemID==m_objViewer.RoundingCode)
                    continue;//没有医保编码的项目和进位一项跳过
                decimal qty = Item_VO.Qty;
                decimal total = Item_VO.Total;
                // Every later item with the same code and a positive quantity is folded into item
                // i. For example, items 0 and 2 with code A, quantities 1 and 2 and totals 5 and
                // 10 give one row with quantity 3 and total 15, and item 2 is then skipped. The
                // price shown is item i's, and a later item with zero or negative quantity is not
                // merged, so it gets its own row.
                for (int j = i + 1; j < m_objViewer.ChargeItemArr.Count;j++ )
                {
                    if (!totalHash.ContainsKey(j) && (m_objViewer.ChargeItemArr[j] as clsOutPatientChargeItem_VO).YBItemCode == yb_code && (m_objViewer.ChargeItemArr[j] as clsOutPatientChargeItem_VO).Qty > 0)
                    {
                        qty += (m_objViewer.ChargeItemArr[j] as clsOutPatientChargeItem_VO).Qty;
                        total += (m_objViewer.ChargeItemArr[j] as clsOutPatientChargeItem_VO).Total;
                        totalHash.Add(j, i);
                    }
                }
                // The values go in the order row number, code, name, specification, blank dosage
                // form, price, quantity and total; SendData later reads them back by column name.
                string[] dr = new string[8]{index.ToString(),yb_code,Item_VO.ItemName,Item_VO.Standard,"",Item_VO.Price.ToString(),qty.ToString(),total.ToString()};
                m_objViewer.dtItem.Rows.Add(dr);
                // The remainder is zero for even row numbers. Row index - 1 is the row just added
                // only when the grid was empty before this loop.
                if (Math.IEEERemainder(Convert.ToDouble(index), 2) == 0)
                    m_objViewer.dtItem.Rows[index - 1].DefaultCellStyle.BackColor = CustomBackColor;
                index++;
            }
        }
    }
}
