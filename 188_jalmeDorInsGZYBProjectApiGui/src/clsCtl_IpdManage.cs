/*
 * Drives an inpatient medical-insurance form. It loads the patient's insurance registration record
 * into the form and its shared UserData, and lists the patient's fee details in the charge grid.
 * It uploads selected fees, and it cancels admission, discharge, settlement and uploaded fees
 * through ybInterface.Excute requests. Set_GUI_Apperance must run before the other methods,
 * because it stores the form they read and write. Database work goes through objDomain. For the
 * remote actions, a non-zero infcode brings a warning and a return before any local status
 * changes, and most actions then click the form's refresh button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using System.Drawing;
using jalmeDor.Ipd.ValueObject;
using Newtonsoft.Json;
using clsDepartmentVO = jalmeDor.Opd.ValueObject.clsDepartmentVO;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 表现层控制器 - 对应GUI-住院管理维
    /// </summary>
    public class clsCtl_IpdManage : clsController_Base
    {
        /// <summary>
        /// Form this controller drives. It is null until Set_GUI_Apperance runs, and nearly every
        /// other method reads its grid, labels, text boxes and UserData, so that call must come
        /// first.
        /// </summary>
        private frmYBIpdManage m_objViewer;

        /// <summary>
        /// Called with the MDI child form, and after the base setup the form is kept in
        /// m_objViewer. The cast throws InvalidCastException when the form is not a frmYBIpdManage.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // 取窗体对象
            m_objViewer = (frmYBIpdManage)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 定义表单自定义背景色
        /// </summary>
        Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// Insurance interface shared by every remote call in this class. Both load methods set its
        /// insuplc_admdvs from the chosen registration record, so that value is already on the
        /// provider before later calls.
        /// </summary>
        internal YBProjectApiProvider ybInterface = null;

        /// <summary>
        /// HIS-side data access: fee lists, order links, registration and settlement records, and
        /// send-flag updates all go through this object.
        /// </summary>
        private clsDcl_Common objDomain = null;
        /// <summary>
        /// Both fields are created here, so neither is null once the controller exists.
        /// </summary>
        public clsCtl_IpdManage()
        {
            objDomain = new clsDcl_Common();
            ybInterface = new YBProjectApiProvider();
        }

        /// <summary>
        /// 初始化医保接口类
        /// </summary>
        public void initYBType()
        {
            // Replaces the provider with a fresh instance. A value set on the old one, such as
            // insuplc_admdvs from a loaded record, is not carried over until a load method runs
            // again.
            ybInterface = new YBProjectApiProvider();
        }

        #region 医保电子病历字典

        /// <summary>
        /// 通过用户信息获取科室信息
        /// </summary>
        /// <param name="strID">用户ID</param>
        /// <param name="p_objDeptArr">输出参数</param>
        public void m_mthGetDepartmentByUserID(String strID, out clsDepartmentVO[] p_objDeptArr)
        {
            // The output stays null when the service call throws, returns a non-positive code or
            // yields no rows, so callers must check for null.
            p_objDeptArr = null;
            DataTable dtbResult = null;
            long lngRes = 0;
            Inf_clsInsGZYBQuery service = null;
            try
            {
                // A new service proxy is created for each call. An exception here or in the query
                // is only logged, which leaves lngRes at 0 and the output null.
                service = clsServiceProxyFactory.Create<Inf_clsInsGZYBQuery>();
                // The user id is sent together with the global m_strHJALRIRIAID_CHR value, and the
                // rows come back in dtbResult.
                lngRes = service.m_mthGetDepartmentByUserID(strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件iCare.Ins.GZYBProjectApi.Svc.Inf_clsInsGZYBQuery)操作异常，" + objEx.Message);
            }
            finally
            {
                // Only the local reference is cleared here; nothing is closed or disposed.
                if (service != null)
                    service = null;
            }

            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                // One department per row, in the order the service returned them, with ids, dates
                // and names trimmed.
                p_objDeptArr = new clsDepartmentVO[dtbResult.Rows.Count];
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    p_objDeptArr[i] = new clsDepartmentVO();
                    p_objDeptArr[i].strDeptID = dtbResult.Rows[i]["DEPTID_CHR"].ToString().Trim();
                    p_objDeptArr[i].strModify_Date = dtbResult.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    p_objDeptArr[i].strDeptName = dtbResult.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
                    // A blank value becomes 0. A non-blank value that is not an integer makes
                    // int.Parse throw FormatException, and nothing here catches it.
                    if (dtbResult.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim() != "")
                        p_objDeptArr[i].intInPatientOrOutPatient = int.Parse(dtbResult.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim());
                    else
                        p_objDeptArr[i].intInPatientOrOutPatient = 0;//这里改成0，如果未维护，无法加载床位列表
                }
            }
        }

        #endregion 医保电子病历字典

        /// <summary>
        /// 显示住院病人医保费用明细
        /// </summary>
        /// <param name="p_dvReulst">数据列表</param>
        /// <param name="expression">筛选条件</param>
        public void m_mthShowAllFeeDetail(DataView p_dvReulst, string expression = "")
        {
            //病人所有费用明细列表
            DataTable dtbReverse = null;
            // Loads every charge row of the visit by register id, with the arguments 1 and 0
            // passed as they stand. If no rows come back, the method returns before touching the
            // grid, so the previous rows stay on screen.
            objDomain.m_lngGetChargeInfoByID(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, 1, 0, out dtbReverse);
            if (dtbReverse.Rows.Count > 0)
            {
                // The fetched table becomes the patient control's day-account table. It is read
                // back just below as ADailyAccount, so both names refer to the same DataTable.
                m_objViewer.ucPatientInfo.dtDayAccountDetial = dtbReverse;
                p_dvReulst = dtbReverse.DefaultView;
            }
            else
            {
                //正常情况应该都有数据
                return;
            }

            //药费处方关系列表
            DataTable ADailyAccount = m_objViewer.ucPatientInfo.dtDayAccountDetial;
            DataTable dtbOrder = null;
            // Order rows for the same visit. res must be positive for them to be linked to the
            // charges.
            long res = objDomain.m_lngGetOrderPenoByRegID(m_objViewer.ucPatientInfo.RegisterID, out dtbOrder);

            //处理费用层与药费处方关系
            int Crows = ADailyAccount.Rows.Count;
            // The order-derived columns are handled only when there are charges and the order
            // query succeeded. When res is not positive, the table keeps only the columns it
            // already has.
            if (Crows > 0 && res > 0)
            {
                DataSet ds = null;

                // A DataTable can belong to only one DataSet, and a later call finds ADailyAccount
                // still inside the set built last time. Constraints, relations and tables are
                // stripped from that set so ADailyAccount can be added again without
                // ArgumentException, and so the dtbOrder of the previous call is dropped.
                if (ADailyAccount.DataSet == null)
                {
                    ds = new DataSet();
                }
                else
                {
                    ds = ADailyAccount.DataSet;
                    foreach (DataTable dt in ds.Tables)
                    {
                        dt.Constraints.Clear();
                        dt.ParentRelations.Clear();
                        dt.ChildRelations.Clear();
                    }
                    ds.Relations.Clear();
                    ds.Tables.Clear();
                }

                // The two tables get fixed, distinct names inside the set before the relation
                // between them is built.
                ADailyAccount.TableName = "dtSource";
                ds.Tables.Add(ADailyAccount);
                if (dtbOrder.Rows.Count > 0) //处理药费处方的流水号
                {
                    dtbOrder.TableName = "dtbOrder";
                    ds.Tables.Add(dtbOrder);
                    // Links each charge to its order by orderid_chr. createConstraints is false,
                    // so order ids need not be unique and charges with no matching order are
                    // allowed. Such charges get null from the Parent(drOrder) expressions below.
                    DataRelation dr = new DataRelation("drOrder", dtbOrder.Columns["orderid_chr"], ADailyAccount.Columns["orderid_chr"], false);
                    ds.Relations.Add(dr);
                    // 如果不存在处方的流水号
                    if (!ADailyAccount.Columns.Contains("partid_vchr"))
                    {
                        // The column is added first and then given its expression, so its value is
                        // computed from the matching order row through drOrder instead of being
                        // stored.
                        DataColumn dc = new DataColumn("recno", typeof(System.String));
                        dc.DefaultValue = "";
                        ADailyAccount.Columns.Add(dc);
                        dc.Expression = "Parent(drOrder).recno";
                    }
                    // A column already present from an earlier call is kept as it is, with
                    // whatever expression it carries.
                    if (!ADailyAccount.Columns.Contains("partid_vchr"))
                    {
                        DataColumn dc = new DataColumn("partid_vchr", typeof(System.String));
                        dc.DefaultValue = "";
                        ADailyAccount.Columns.Add(dc);
                        dc.Expression = "Parent(drOrder).partid_vchr";
                    }
                    if (!ADailyAccount.Columns.Contains("executetype_int"))
                    {
                        DataColumn dc = new DataColumn("executetype_int", typeof(System.String));
                        dc.DefaultValue = "";
                        ADailyAccount.Columns.Add(dc);
                        dc.Expression = "Parent(drOrder).executetype_int";
                    }
                    ADailyAccount.Constraints.Clear();
                    ADailyAccount.ParentRelations.Clear();
                    ADailyAccount.ChildRelations.Clear();
                }
                else
                {
                    // 如果不存在处方的流水号
                    if (!ADailyAccount.Columns.Contains("partid_vchr"))
                    {
                        // Without order rows, the same columns are added as plain empty-string
                        // columns, so the table carries them whether or not orders were found.
                        DataColumn dc = new DataColumn("recno", typeof(System.String));
                        dc.DefaultValue = "";
                        ADailyAccount.Columns.Add(dc);
                    }
                    if (!ADailyAccount.Columns.Contains("partid_vchr"))
                    {
                        DataColumn dc = new DataColumn("partid_vchr", typeof(System.String));
                        dc.DefaultValue = "";
                        ADailyAccount.Columns.Add(dc);
                    }
                    if (!ADailyAccount.Columns.Contains("executetype_int"))
                    {
                        DataColumn dc = new DataColumn("executetype_int", typeof(System.String));
                        dc.DefaultValue = "";
                        ADailyAccount.Columns.Add(dc);
                    }
                }
            }

            //费用查询
            p_dvReulst = new DataView(ADailyAccount);
            // An empty expression leaves the view unfiltered. ToTable then copies the filtered
            // rows into a new table, so the DataRows later stored in grid Tags belong to that
            // copy, not to dtDayAccountDetial.
            p_dvReulst.RowFilter = expression;
            p_dvReulst = new DataView(p_dvReulst.ToTable());
            //投入使用之前先初始化网格的数据
            ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows.Clear();
            // The grid is cleared first, so the rows below are the only rows and their indexes
            // match rowNum.
            m_objViewer.Cursor = Cursors.WaitCursor;
            // When the filter matches nothing, the grid stays empty and the total label is
            // blanked, while lblSelectMny keeps its old text.
            if (p_dvReulst.Count == 0)
            {
                m_objViewer.lblTotalMny.Text = "";
                m_objViewer.Cursor = Cursors.Default;
            }
            else
            {
                decimal total = 0;
                if (p_dvReulst.Count > 0)
                {
                    DataRow dataRow = null;
                    Crows = p_dvReulst.Count;
                    // rowNum is the displayed row number, and rowNum minus one is the index of the
                    // row just added. This holds because the grid was cleared before the loop.
                    int rowNum = 1, i;
                    for (i = 0; i < Crows; i++)
                    {
                        dataRow = p_dvReulst[i].Row;
                        //新增一行的原有信息
                        string[] newRows = new string[29];
                        string serialNo = dataRow["orderno_int"].ToString().Trim();
                        // Convert.ToDateTime throws FormatException if chargeactive_dat is empty
                        // or not a date, which stops the whole listing.
                        string date = Convert.ToDateTime(dataRow["chargeactive_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        string price = dataRow["unitprice_dec"].ToString().Trim();
                        string status = dataRow["pstatus_int"].ToString();
                        decimal num = UtilHelper.m_decConvertObjToDecimal(dataRow["amount_dec"]);
                        //需要重新计算的项目的新金额变量
                        decimal newMoney = 0;
                        decimal money = 0;
                        decimal newYeb = 0;
                        // Both branches take money as unit price times amount. For a settled row
                        // (status 2), newYeb is money minus acctmoney_dec; otherwise it is money
                        // times precent_dec divided by 100. Example: price 12.50 and amount 4 give
                        // 50.00. Unsettled with precent_dec 20 gives 10.00, and settled with
                        // acctmoney_dec 40.00 also gives 10.00.
                        if (status == "2") //已结
                        {
                            newMoney = UtilHelper.m_decConvertObjToDecimal(dataRow["unitprice_dec"]) * UtilHelper.m_decConvertObjToDecimal(dataRow["amount_dec"]);
                            money = newMoney;
                            newYeb = newMoney - UtilHelper.m_decConvertObjToDecimal(dataRow["acctmoney_dec"]);
                        }
                        else//未结
                        {
                            newMoney = UtilHelper.m_decConvertObjToDecimal(dataRow["unitprice_dec"]) * UtilHelper.m_decConvertObjToDecimal(dataRow["amount_dec"]);
                            money = newMoney;
                            newYeb = (newMoney * UtilHelper.m_decConvertObjToDecimal(dataRow["precent_dec"])) / 100;
                        }
                        //新增一行的组装
                        newRows[0] = "F";
                        newRows[1] = rowNum.ToString();
                        newRows[2] = serialNo;
                        newRows[3] = dataRow["ipinvoname"].ToString().Trim();
                        newRows[4] = dataRow["ybcode"].ToString();
                        newRows[5] = dataRow["chargeitemname_chr"].ToString().Trim();
                        newRows[6] = dataRow["spec_vchr"].ToString();
                        newRows[7] = "";
                        newRows[8] = num.ToString();
                        newRows[9] = dataRow["UNIT_VCHR"].ToString();
                        newRows[10] = price;
                        if (dataRow["orderexectype_int"].ToString() == "4")//医嘱执行状态为4，说明已经停止的医嘱
                        {

                            newRows[11] = "1";
                        }
                        else
                        {

                            newRows[11] = "0";
                        }
                        // The amount is shown with two decimals, while the running total adds each
                        // amount after UtilHelper.m_decRound to two places.
                        newRows[12] = money.ToString("0.00");
                        newRows[13] = date;//计价时间
                        newRows[14] = dataRow["precent_dec"].ToString();
                        // A zero or negative newYeb shows as a blank cell instead of a number.
                        if (newYeb > decimal.Zero)
                            newRows[15] = newYeb.ToString("0.00");
                        else
                            newRows[15] = "";
                        // Status 0, 1 and 2 map to pending, unsettled and settled labels, and any
                        // other status shows a blank label. m_mthSetRowColor colours rows by these
                        // same label strings, and the raw status is kept separately at index 20.
                        string str1 = "";
                        if (status == "0")
                            str1 = "待确认";
                        else if (status == "1")
                            str1 = "未结";
                        else if (status == "2")
                            str1 = "已结";
                        newRows[16] = str1;
                        newRows[17] = dataRow["mediitemtype_int"].ToString();
                        newRows[18] = dataRow["pchargeid_chr"].ToString();
                        newRows[19] = dataRow["pchargeidorg_chr"].ToString();
                        newRows[20] = status;
                        // Only sendflag_int 0 reads as not uploaded; any other value, including an
                        // empty one, shows as uploaded. m_lngSendYbDate_NORVELIX and
                        // m_mthSetUnUpload compare the sendFlag cell with this not-uploaded text.
                        if (dataRow["sendflag_int"].ToString() == "0")
                        {
                            newRows[21] = "未上传";
                        }
                        else
                        {
                            newRows[21] = "已上传";
                        }
                        newRows[22] = dataRow["chargeitemid_chr"].ToString();
                        newRows[23] = dataRow["itemipinvtype_chr"].ToString();
                        newRows[24] = dataRow["ipinvoname"].ToString();
                        newRows[27] = dataRow["msstate"].ToString();
                        // limitnum is shown only when msstate is 1; otherwise the cell is blank.
                        if (dataRow["msstate"].ToString() == "1")
                            newRows[28] = dataRow["limitnum"].ToString();
                        else
                            newRows[28] = "";
                        // After the total is updated, the grid row's Tag receives its source
                        // DataRow. The send methods read item codes, departments and doctors from
                        // that Tag, because the grid does not carry them.
                        total += UtilHelper.m_decRound(money, 2);
                        ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows.Add(newRows);
                        ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[rowNum - 1].Tag = dataRow;

                        rowNum++;
                    }

                    // Every row was added unselected, so the selected amount restarts at 0.
                    m_objViewer.lblTotalMny.Text = total.ToString();
                    m_objViewer.lblSelectMny.Text = "0";
                }
                m_objViewer.Cursor = Cursors.Default;
                // Colours are applied only once all rows exist, since m_mthSetRowColor walks the
                // whole grid.
                m_mthSetRowColor();//设置行前景色
            }
        }

        /// <summary>
        /// 设置行前景色
        /// </summary>
        public void m_mthSetRowColor()
        {
            // Walks every grid row and reads its status and nums cells. A null cell value makes
            // ToString throw, and a non-numeric nums value makes Convert.ToDecimal throw.
            int rowCount = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                Color foreColor = Color.Black;
                string status = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i].Cells["status"].Value.ToString().Trim();
                decimal num = Convert.ToDecimal(((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i].Cells["nums"].Value.ToString());
                // Colour precedence is pending, then settled, then negative count. A settled row
                // with count -1 is blue, not red; only rows that are neither pending nor settled
                // turn red for a negative count.
                if (status == "待确认")
                {
                    foreColor = Color.FromArgb(200, 0, 0);
                }
                else if (status == "已结")
                {
                    foreColor = Color.RoyalBlue;
                }
                else if (num < decimal.Zero)
                {
                    foreColor = Color.Red;
                }
                ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i].DefaultCellStyle.ForeColor = foreColor;
                // IEEERemainder(i, 2) is 0 for even i, so rows 0, 2, 4 get CustomBackColor (235,
                // 240, 235) and odd rows get white, which gives alternating bands.
                if (Math.IEEERemainder((double)i, 2) == 0)
                {
                    ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i].DefaultCellStyle.BackColor = CustomBackColor;
                }
                else
                {
                    ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// 计算选择费用金额
        /// </summary>
        public void m_mthComputeSelect()
        {
            // Adds the money cells of rows whose selectflag is T. The cell holds the two-decimal
            // string written by m_mthShowAllFeeDetail, so selected rows of 50.00 and 12.35 show
            // 62.35.
            int count = ((DataGridView)m_objViewer.m_gdvChargeDetail).RowCount;
            DataGridViewRow dataRow = null;
            decimal total;//合计
            total = 0;
            for (int i = 0; i < count; i++)
            {
                dataRow = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i];
                if (dataRow.Cells["selectflag"].Value.ToString() == "T")
                {
                    total = total + UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["money"].Value.ToString());
                }
            }
            m_objViewer.lblSelectMny.Text = total.ToString();
        }

        /// <summary>
        /// 全选 取消全选
        /// </summary>
        /// <param name="p_blSelect">类型表示，true表示全选，false表示全部取消</param>
        public void m_mthSelectAll(bool p_blSelect)
        {
            // Writes T or F into column 0 of every row. The selected-amount label is not
            // recomputed here, so call m_mthComputeSelect afterwards to bring it up to date.
            int count = ((DataGridView)m_objViewer.m_gdvChargeDetail).RowCount;
            if (count == 0)
            {
                return;
            }
            else
            {
                string value = p_blSelect ? "T" : "F";
                for (int i = 0; i < count; i++)
                {
                    ((DataGridView)m_objViewer.m_gdvChargeDetail)[0, i].Value = value;
                }
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        public void m_mthOppSelect()
        {
            int count = ((DataGridView)m_objViewer.m_gdvChargeDetail).RowCount;
            if (count == 0)
            {
                return;
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    // Any value other than T, not only F, becomes T, and a null cell value throws
                    // on ToString.
                    DataGridViewCell objSelCell = ((DataGridView)m_objViewer.m_gdvChargeDetail)[0, i];
                    if (objSelCell.Value.ToString() == "T")
                    {
                        objSelCell.Value = "F";
                    }
                    else
                    {
                        objSelCell.Value = "T";
                    }
                }
            }
        }

        /// <summary>
        /// 发送医保费用明细数据
        /// </summary>
        public long m_lngSendYbDate()
        {
            long lng = 0;
            DataGridViewRow dataRow = null;

            // The list on the form is replaced with an empty one, and this method adds nothing to
            // it.
            m_objViewer.m_objGTYBVoArr = new List<clsGTYB_VO>();

            string registerId = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
            // A row is picked when column 0 is T and the struts cell is not 2. Unlike
            // m_lngSendYbDate_NORVELIX there is no send-flag filter, so rows already shown as
            // uploaded are sent again if they are ticked.
            List<DataGridViewRow> allSelect = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value.ToString() == "T" && p.Cells["struts"].Value.ToString() != "2").ToList();
            if (allSelect.Count > 0)
            {
                Dictionary<string, List<string>> dicMergeItem = new Dictionary<string, List<string>>();
                List<RequestApi2301_feedetail_Vo> allFeee = new List<RequestApi2301_feedetail_Vo>();
                for (int i = 0; i < allSelect.Count; i++)
                {
                    RequestApi2301_feedetail_Vo vo = new RequestApi2301_feedetail_Vo();
                    dataRow = allSelect[i];
                    // The Tag holds the DataRow from the filtered copy built in
                    // m_mthShowAllFeeDetail. Its ybcode, itemcode_vchr, createarea and doctor
                    // columns fill fields the grid does not carry.
                    System.Data.DataRow peerRow = dataRow.Tag as System.Data.DataRow;

                    decimal decNums = UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["nums"].Value.ToString());
                    // The detail amount is price times count, rounded to two places by
                    // clsInsPublic.Round. The merge step below recomputes amounts with
                    // UtilHelper.m_decRound.
                    decimal money = clsInsPublic.Round(UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["price"].Value.ToString()) * UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["nums"].Value.ToString()), 2);

                    System.Data.DataRow db = peerRow;

                    vo.feedetl_sn = dataRow.Cells["hosSerial"].Value.ToString();
                    vo.init_feedetl_sn = dataRow.Cells["oppSerialFee"].Value.ToString();
                    // The visit id comes from the serial text box, which the load methods fill
                    // from the same JYDJH_VCHR value they put in UserData.mdtrt_id.
                    vo.mdtrt_id = m_objViewer.txtSerialNo.Text;
                    vo.drord_no = "";
                    vo.psn_no = m_objViewer.UserData.psn_no;
                    vo.med_type = m_objViewer.UserData.med_type;
                    // The fee time is the row's begindate, converted to yyyyMMddHHmmss.
                    vo.fee_ocur_time = UtilHelper.m_decConvertDatetimeToString(dataRow.Cells["begindate"].Value.ToString(), "yyyyMMddHHmmss");
                    vo.cnt = decNums.ToString();
                    vo.pric = dataRow.Cells["price"].Value.ToString();
                    vo.det_item_fee_sumamt = money.ToString();
                    vo.med_list_codg = db["ybcode"].ToString();
                    vo.medins_list_codg = db["itemcode_vchr"].ToString();
                    vo.bilg_dept_codg = db["createarea_chr"].ToString();
                    vo.bilg_dept_name = db["createarea"].ToString();

                    // The billing doctor is the charge doctor when chargedoctorid_chr is set, and
                    // the ordering doctor otherwise. Either id is mapped to its code and name
                    // through EmpNationalStaManage.Instance.
                    if (string.IsNullOrEmpty(db["chargedoctorid_chr"].ToString()))
                    {
                        vo.bilg_dr_codg = EmpNationalStaManage.Instance[db["doctorid_chr"].ToString()].Code;
                        vo.bilg_dr_name = EmpNationalStaManage.Instance[db["doctorid_chr"].ToString()].Name;
                    }
                    else
                    {
                        vo.bilg_dr_codg = EmpNationalStaManage.Instance[db["chargedoctorid_chr"].ToString()].Code;
                        vo.bilg_dr_name = EmpNationalStaManage.Instance[db["chargedoctorid_chr"].ToString()].Name;
                    }
                    vo.acord_dept_codg = "";
                    vo.acord_dept_name = "";
                    vo.orders_dr_code = "";
                    vo.orders_dr_name = "";
                    // Approval flag from colXZYYValue: a null or blank cell sends an empty flag, 0
                    // sends 2, and any other value sends 1. The merge step below treats this flag
                    // as part of an item's identity.
                    if (dataRow.Cells["colXZYYValue"].Value == null || (dataRow.Cells["colXZYYValue"].Value != null && string.IsNullOrWhiteSpace(dataRow.Cells["colXZYYValue"].Value.ToString())))
                        vo.hosp_appr_flag = "";
                    else
                        if (dataRow.Cells["colXZYYValue"].Value.ToString() == "0")
                            vo.hosp_appr_flag = "2";
                        else
                            vo.hosp_appr_flag = "1";
                    vo.tcmdrug_used_way = "";
                    vo.etip_flag = "";
                    vo.etip_hosp_code = "";
                    vo.dscg_tkdrug_flag = "";
                    vo.matn_fee_flag = "";
                    vo.frqu_dscr = "";
                    vo.prd_days = "";
                    vo.medc_way_dscr = "";
                    vo.sin_dos = "";
                    vo.sin_dosunt = "";
                    vo.used_days = "";
                    vo.dismed_amt = "";
                    vo.dismed_unt = "";
                    vo.unchk_flag = "";
                    vo.unchk_memo = "";
                    vo.memo = "";
                    allFeee.Add(vo);
                }

                //按数量排序，负数明细在前
                allFeee = allFeee.OrderBy(p => UtilHelper.m_decConvertObjToDecimal(p.cnt)).ToList();
                //负数明细与同项目、同单价、同审批标志的正数明细合并
                for (int i = 0; i < allFeee.Count; i++)
                {
                    string itemCode = allFeee[i].medins_list_codg;
                    decimal itemPrice = UtilHelper.m_decConvertObjToDecimal(allFeee[i].pric);
                    decimal itemNums = UtilHelper.m_decConvertObjToDecimal(allFeee[i].cnt);
                    decimal itemMoney = UtilHelper.m_decRound(UtilHelper.m_decConvertObjToDecimal(allFeee[i].cnt) * UtilHelper.m_decConvertObjToDecimal(allFeee[i].pric), 2);
                    string apprFlag = allFeee[i].hosp_appr_flag;
                    // A negative detail soaks up later entries with the same hjalriria item code,
                    // the same unit price and the same approval flag. Each absorbed entry is
                    // zeroed, and the running count and money build up on the negative entry's
                    // serial. For example, -2 × 10.00 followed by +5 × 10.00 leaves the negative
                    // entry at count 3 and amount 30.00, and the +5 entry at 0.
                    if (itemNums < decimal.Zero)
                    {
                        for (int j = i + 1; j < allFeee.Count; j++)
                        {
                            string nextCode = allFeee[j].medins_list_codg.ToString().Trim();
                            decimal nextPrice = UtilHelper.m_decConvertObjToDecimal(allFeee[j].pric);
                            if (nextCode == itemCode && itemPrice == nextPrice && apprFlag == allFeee[j].hosp_appr_flag)
                            {
                                itemNums += UtilHelper.m_decConvertObjToDecimal(allFeee[j].cnt);
                                itemMoney += UtilHelper.m_decRound(UtilHelper.m_decConvertObjToDecimal(allFeee[j].cnt) * UtilHelper.m_decConvertObjToDecimal(allFeee[j].pric), 2);
                                // dicMergeItem maps a surviving serial to the serials folded into
                                // it. The first absorption stores the absorbed serial together
                                // with the survivor's own serial, so each list also holds its key,
                                // and later absorptions append to it. These serials get their send
                                // flag written along with the survivor, even though only the
                                // survivor is uploaded.
                                if (dicMergeItem.ContainsKey(allFeee[i].feedetl_sn))
                                {
                                    dicMergeItem[allFeee[i].feedetl_sn].Add(allFeee[j].feedetl_sn);
                                }
                                else
                                {
                                    List<string> mergeList = new List<string>();
                                    mergeList.Add(allFeee[j].feedetl_sn);
                                    mergeList.Add(allFeee[i].feedetl_sn);
                                    dicMergeItem.Add(allFeee[i].feedetl_sn, mergeList);
                                }
                                allFeee[j].cnt = "0";
                                allFeee[j].det_item_fee_sumamt = "0";
                                // The surviving entry's count and amount are overwritten after
                                // each absorbed entry, and the scan stops as soon as the net count
                                // reaches zero or more.
                                // A net of exactly zero leaves the entry at count 0, and the
                                // filter below removes it.
                                allFeee[i].cnt = itemNums.ToString();
                                allFeee[i].det_item_fee_sumamt = itemMoney.ToString();
                                if (itemNums >= decimal.Zero)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //去掉数量为0的明细
                allFeee = allFeee.Where(p => UtilHelper.m_decConvertObjToDecimal(p.cnt) != decimal.Zero).ToList();

                int intCount = allFeee.Count;
                // The upload runs inside WaittingUI.WaittingForWork, and a return from this
                // delegate ends all remaining pages.
                WaittingUI.WaittingForWork(delegate (WaittingUI.WaittingForWorkObject o)
                {
                    int pageSize = 100;
                    // Entries go up in pages of 100. Example: 250 entries give pageCount 3, and
                    // page 3 has startIndex 200 and endIndex 249, so its progress text shows
                    // 201-250.
                    int pageCount = intCount % pageSize == 0 ? intCount / pageSize : intCount / pageSize + 1;
                    for (int page = 1; page < pageCount + 1; page++)
                    {
                        int startIndex = (page - 1) * pageSize;
                        int endIndex = page * pageSize > intCount ? intCount - 1 : page * pageSize - 1;
                        string message = string.Format("记录数{0}条，每次上传{1}条，正在进行{2}/{3}次  {4}", intCount, pageSize, page, pageCount, (startIndex + 1).ToString() + "-" + (endIndex + 1).ToString());
                        o.UpdateMessage(message);
                        RequestApi2301_Vo requst2301 = new RequestApi2301_Vo();
                        requst2301.feedetail = new List<RequestApi2301_feedetail_Vo>();
                        for (int index = startIndex; index <= endIndex; index++)
                        {
                            requst2301.feedetail.Add(allFeee[index]);
                        }
                        o.UpdateMessage(message + Environment.NewLine + "费用组合完成，正在调用接口上传费用数据");
                        ResponseYBApiData<ResponseApi2301_Vo> response2301 = ybInterface.Excute<RequestApi2301_Vo, ResponseApi2301_Vo>(requst2301);
                        // A non-zero infcode warns and abandons this page and every later one.
                        // Pages already accepted keep the send flags written for them.
                        if (response2301.infcode != 0)
                        {
                            UtilHelper.ShowWarn("住院费用上传" + requst2301.infno + "失败：" + response2301.err_msg);
                            return;
                        }
                        //上传成功的明细流水号
                        List<string> successSerials = requst2301.feedetail.Select(p => p.feedetl_sn).ToList();
                        List<ResponseApi2301_result_Vo> errorResults = response2301.output.result.Where(p => !string.IsNullOrWhiteSpace(p.memo)).ToList();
                        foreach (ResponseApi2301_result_Vo item in errorResults)
                        {
                            if (successSerials.Contains(item.feedetl_sn.ToString()))
                            {
                                successSerials.Remove(item.feedetl_sn.ToString());
                            }
                        }
                        if (successSerials.Count > 0)
                        {
                            //被合并的明细一并更新
                            List<string> mergeSerials = new List<string>();
                            // On the last page, every merge group still held is flagged, except
                            // those whose surviving serial was rejected on that page. On earlier
                            // pages, only groups whose survivor was accepted on that page are
                            // flagged and removed.
                            if (page == pageCount)
                            {
                                foreach (string key in dicMergeItem.Keys)
                                {
                                    if (!errorResults.Any(p => p.feedetl_sn.ToString() == key))
                                        mergeSerials.AddRange(dicMergeItem[key]);
                                }
                                dicMergeItem.Clear();
                            }
                            else
                            {
                                for (int k = 0; k < successSerials.Count; k++)
                                {
                                    if (dicMergeItem.ContainsKey(successSerials[k]))
                                    {
                                        mergeSerials.AddRange(dicMergeItem[successSerials[k]]);
                                        dicMergeItem.Remove(successSerials[k]);
                                    }
                                }
                            }
                            successSerials.AddRange(mergeSerials);
                            // Accepted serials and their merged serials are flagged as sent with
                            // value 1. The response entries without a memo are saved against the
                            // visit id from UserData.
                            objDomain.m_lngUpdatePChargeSendflag(registerId, successSerials, 1);
                            objDomain.m_lngSaveChargeItem(registerId, m_objViewer.UserData.mdtrt_id, response2301.output.result.Where(p => string.IsNullOrWhiteSpace(p.memo)).ToList());
                        }
                        // When any entry on the page was rejected, o.Context.Send runs the error
                        // dialog on the captured context and waits for it, and no later page is
                        // uploaded.
                        if (errorResults.Count > 0)
                        {
                            o.Context.Send(delegate (object state)
                            {
                                m_mthDisplayUploadFeeResult(requst2301.feedetail, response2301.output.result);
                            }, null);
                            return;
                        }
                    }
                }, null);
            }
            return lng;
        }

        /// <summary>
        /// 发送医保费用明细数据
        /// </summary>
        /// <returns></returns>
        public long m_lngSendYbDate_NORVELIX()
        {
            long lng = 0;
            DataGridViewRow dataRow = null;
            m_objViewer.m_objGTYBVoArr = new List<clsGTYB_VO>();
            string registerId = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;
            // Besides being ticked and not in struts state 2, a row must show as not uploaded
            // here, so rows already sent are skipped.
            List<DataGridViewRow> allSelect = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value.ToString() == "T" && p.Cells["struts"].Value.ToString() != "2" && p.Cells["sendFlag"].Value.ToString() == "未上传").ToList();
            if (allSelect.Count > 0)
            {
                List<RequestApi2204_feedetail_Vo> allFeee = new List<RequestApi2204_feedetail_Vo>();
                for (int i = 0; i < allSelect.Count; i++)
                {
                    RequestApi2204_feedetail_Vo vo = new RequestApi2204_feedetail_Vo();
                    dataRow = allSelect[i];
                    DataRow dataDb = dataRow.Tag as DataRow;

                    decimal decNums = UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["nums"].Value.ToString());
                    decimal money = clsInsPublic.Round(UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["price"].Value.ToString()) * UtilHelper.m_decConvertObjToDecimal(dataRow.Cells["nums"].Value.ToString()), 2);

                    // The fee time here is the current time from clsGetCurrentTime in yyyy-MM-dd
                    // HH:mm:ss, not the row's begindate as in m_lngSendYbDate.
                    clsGetCurrentTime currentTimeUtil = new clsGetCurrentTime();
                    DateTime currentTime = currentTimeUtil.m_dtmDateTimeNow();

                    vo.feedetl_sn = dataRow.Cells["hosSerial"].Value.ToString();
                    vo.psn_no = m_objViewer.UserData.psn_no;
                    // The visit id comes from UserData rather than from the serial text box, and
                    // the prescription number from UserData.RecipeID.
                    vo.mdtrt_id = m_objViewer.UserData.mdtrt_id;
                    vo.chrg_bchno = "";
                    vo.dise_codg = "";
                    vo.rxno = m_objViewer.UserData.RecipeID;
                    vo.rx_circ_flag = "0";
                    vo.fee_ocur_time = currentTime.ToString("yyyy-MM-dd HH:mm:ss");
                    vo.cnt = decNums.ToString();
                    vo.pric = dataRow.Cells["price"].Value.ToString();
                    vo.det_item_fee_sumamt = money.ToString();
                    vo.sin_dos_dscr = "";
                    vo.used_frqu_dscr = "";
                    vo.prd_days = "";
                    vo.medc_way_dscr = "";
                    vo.med_list_codg = dataDb["ybcode"].ToString();
                    vo.medins_list_codg = dataDb["itemcode_vchr"].ToString();
                    vo.bilg_dept_codg = dataDb["createarea_chr"].ToString();
                    vo.bilg_dept_name = dataDb["createarea"].ToString();
                    // Doctor id and name are taken straight from the row without the
                    // EmpNationalStaManage mapping, and the approval flag below is fixed at 1.
                    vo.bilg_dr_codg = dataDb["doctorid_chr"].ToString();
                    vo.bilg_dr_name = dataDb["doctor_vchr"].ToString();
                    vo.acord_dept_codg = "";
                    vo.acord_dept_name = "";
                    vo.orders_dr_code = "";
                    vo.orders_dr_name = "";
                    vo.hosp_appr_flag = "1";
                    vo.tcmdrug_used_way = "";
                    vo.etip_flag = "";
                    vo.etip_hosp_code = "";
                    vo.dscg_tkdrug_flag = "";
                    vo.matn_fee_flag = "";
                    vo.unchk_flag = "";
                    vo.unchk_memo = "";

                    allFeee.Add(vo);
                }
                // Every selected entry goes in one request, with no paging and no merging of
                // negative entries.
                RequestApi2204_Vo requst2204 = new RequestApi2204_Vo();
                requst2204.feedetail = allFeee;

                // The response is created up front because the wait delegate assigns it, and it is
                // read after WaittingForWork returns.
                ResponseYBApiData<ResponseApi2204_Vo> response2204 = new ResponseYBApiData<ResponseApi2204_Vo>();
                WaittingUI.WaittingForWork("正在调用接口上传费用明细，请稍候...", delegate (WaittingUI.WaittingForWorkObject o)
                {
                    response2204 = ybInterface.Excute<RequestApi2204_Vo, ResponseApi2204_Vo>(requst2204);
                });
                // Returns -1 on a failed call, or when any entry comes back with a memo. In that
                // second case the error table is shown and no send flag is written, even for
                // accepted entries. Otherwise every sent serial gets flag 1 and the method returns
                // 0.
                if (response2204.infcode != 0)
                {
                    UtilHelper.ShowWarn("住院费用上传" + requst2204.infno + "失败：" + response2204.err_msg);
                    return -1;
                }
                //上传成功更新数据
                if (response2204.output.result.Where(p => !string.IsNullOrWhiteSpace(p.memo)).ToList().Count > 0)
                {
                    m_mthDisplayUploadFeeResult(requst2204.feedetail, response2204.output.result);
                    return -1;
                }
                //*******操作数据库*******
                List<string> allSerial = requst2204.feedetail.Select(p => p.feedetl_sn).ToList();//所有相关HIS明细流水号
                objDomain.m_lngUpdatePChargeSendflag(registerId, allSerial, 1);
            }
            else
            {
                UtilHelper.ShowWarn("没有需要上传的数据");
            }
            return lng;
        }

        /// <summary>
        /// 内部方法：处理费用上传返回结果
        /// </summary>
        /// <param name="feeDetail"></param>
        /// <param name="resultList"></param>
        private void m_mthDisplayUploadFeeResult(List<RequestApi2301_feedetail_Vo> feeDetail, List<ResponseApi2301_result_Vo> resultList)
        {
            // Builds a two-column table of item code and error text, one row per result with a
            // non-blank memo. Each result is matched to the sent entry with the same feedetl_sn,
            // and First throws InvalidOperationException if none matches. The table is shown in a
            // modal frmYBMultiRecChoose.
            System.Data.DataTable dtbSource = new System.Data.DataTable();
            dtbSource.Columns.Add("药品编码");
            dtbSource.Columns.Add("上传异常提示");
            List<ResponseApi2301_result_Vo> exResultList = resultList.Where(p => !string.IsNullOrWhiteSpace(p.memo)).ToList();
            foreach (ResponseApi2301_result_Vo item in exResultList)
            {
                DataRow row = dtbSource.NewRow();
                row["药品编码"] = feeDetail.First(p => p.feedetl_sn == item.feedetl_sn).medins_list_codg;
                row["上传异常提示"] = item.memo;
                dtbSource.Rows.Add(row);
            }
            frmYBMultiRecChoose frm = new frmYBMultiRecChoose();
            frm.m_mthSetInfo("费用上传异常信息提示", dtbSource, null, true);
            frm.ShowDialog();
        }

        /// <summary>
        /// 内部方法：处理费用上传返回结果
        /// </summary>
        /// <param name="feeDetail"></param>
        /// <param name="resultList"></param>
        private void m_mthDisplayUploadFeeResult(List<RequestApi2204_feedetail_Vo> feeDetail, List<ResponseApi2204_result_Vo> resultList)
        {
            // Same table and modal dialog as the overload above, built for the request and result
            // types of the single-batch upload.
            System.Data.DataTable dtbSource = new System.Data.DataTable();
            dtbSource.Columns.Add("药品编码");
            dtbSource.Columns.Add("上传异常提示");
            List<ResponseApi2204_result_Vo> exResultList = resultList.Where(p => !string.IsNullOrWhiteSpace(p.memo)).ToList();
            foreach (ResponseApi2204_result_Vo item in exResultList)
            {
                DataRow row = dtbSource.NewRow();
                row["药品编码"] = feeDetail.First(p => p.feedetl_sn == item.feedetl_sn).medins_list_codg;
                row["上传异常提示"] = item.memo;
                dtbSource.Rows.Add(row);
            }
            frmYBMultiRecChoose frm = new frmYBMultiRecChoose();
            frm.m_mthSetInfo("费用上传异常信息提示", dtbSource, null, true);
            frm.ShowDialog();
        }

        internal void m_mthReadCard()
        {
            // On success the card output's pOutBuff text is shown as it comes back; on failure the
            // error message is shown.
            ResponseYBApiData<CardInfo> cardInfo = ybInterface.YB_ReadCard();
            if (cardInfo.infcode == 0)
            {
                UtilHelper.ShowOk(cardInfo.output.pOutBuff);
            }
            else
            {
                UtilHelper.ShowWarn(cardInfo.err_msg);
            }
        }

        /// <summary>
        /// 设置未上传
        /// </summary>
        public void m_mthSetUnUpload()
        {
            // Collects the serials of ticked rows that are not in struts state 2 and already show
            // as uploaded. Rows with F in column 0 are skipped before anything else is read.
            List<string> unUploadSerials = new List<string>();
            DataGridViewRow dataRow = null;
            int count = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows.Count;
            for (int i = 0; i < count; i++)
            {
                dataRow = ((DataGridView)m_objViewer.m_gdvChargeDetail).Rows[i];
                if (dataRow.Cells[0].Value.ToString() == "F")
                {
                    continue;
                }
                if (dataRow.Cells["struts"].Value.ToString() == "2" || dataRow.Cells["sendFlag"].Value.ToString() == "未上传")
                {
                    continue;
                }
                string serial = dataRow.Cells["hosSerial"].Value.ToString();
                unUploadSerials.Add(serial);
            }
            // With candidates, the user is asked to confirm, and No ends the method. With none, an
            // information box says there are no uploaded records.
            if (unUploadSerials.Count > 0)
            {
                if (MessageBox.Show("是否确认设置所选记录为\"未上传\"状态?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                MessageBox.Show("没有包含已上传的记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //1、 中心端接收 用户取消入院登记中心API接口信息
        public void m_mthUnRegister()
        {
            // A visit serial must be loaded before the status is checked.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtSerialNo.Text.Trim()))
            {
                UtilHelper.ShowWarn("请先进行医保入院登记");
                return;
            }
            // Cancelling is allowed only when the status tag is 1, the admission-registered state.
            // The load methods set that tag from PSTATUS_INT.
            if (m_objViewer.labFinish_flag.Tag != null && m_objViewer.labFinish_flag.Tag.ToString() == "1") //判断是否入院登记状态
            {
                if (MessageBox.Show("确定要取消入院登记吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //正式流程
                    // 调用中间件API接口
                    RequestApi2404_Vo request2404 = new RequestApi2404_Vo();
                    request2404.mdtrt_id = m_objViewer.UserData.mdtrt_id;
                    request2404.psn_no = m_objViewer.UserData.psn_no;
                    // The remote cancellation runs first, and on a non-zero infcode nothing local
                    // changes.
                    ResponseYBApiData<ResponseApi2404_Vo> response2404 = ybInterface.Excute<RequestApi2404_Vo, ResponseApi2404_Vo>(request2404);
                    if (response2404.infcode != 0)
                    {
                        UtilHelper.ShowWarn(request2404.infno + "取消入院登记接口调用失败：" + response2404.err_msg);
                        return;
                    }
                    //数据库层面 ： 将系统中这个登记号做废
                    long res = objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.txtSerialNo.Text.Trim(), "-1");
                    if (res > 0)
                    {
                        m_objViewer.btnGetRegisteInfo.PerformClick();//刷新节后数据
                        UtilHelper.ShowOk("取消入院登记成功");
                    }
                }
            }
            else
            {
                UtilHelper.ShowWarn("医保出院标志不是入院登记状态，不能撤销入院登记");
                return;
            }
        }

        /// <summary>
        /// 加载住院登记信息
        /// </summary>
        public void m_mthLoadYBRegisterInfo(string serialNo = "")
        {
            // Certificate type and number are set before the lookup, whether or not a record is
            // found. The number is the patient's ID card.
            m_objViewer.UserData.mdtrt_cert_type = "02";
            m_objViewer.UserData.mdtrt_cert_no = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
            DataTable dtbSource = null;
            // Reads every registration record of the visit.
            objDomain.m_lngGetGZApiRegisterRecord(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out dtbSource);
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                //就医登记号筛选
                if (!string.IsNullOrWhiteSpace(serialNo))
                {
                    // When a serial is given, only records with that JYDJH_VCHR are kept. If none
                    // match, the full table is used instead of an empty one.
                    var clone = dtbSource.Clone();
                    DataRow[] selects = dtbSource.Select("JYDJH_VCHR='" + serialNo + "'");
                    foreach (var item in selects)
                    {
                        clone.ImportRow(item);
                    }
                    if (clone.Rows.Count > 0)
                    {
                        dtbSource = clone;
                    }
                }

                // The first record is the default choice.
                DataRow dtbSelectedRow = dtbSource.Rows[0];
                // For this hjalriria, only a record with status 1 can be used. If there is none,
                // the ids are cleared and the method returns, leaving the text boxes showing their
                // previous values.
                if (UtilHelper.m_blKHXThjalriria())
                {
                    //筛选出选择结算的记录
                    DataRow[] roow = dtbSource.Select("PSTATUS_INT = 1");
                    if (roow == null || roow.Length == 0)
                    {
                        this.m_objViewer.UserData.mdtrt_id = "";
                        this.m_objViewer.UserData.psn_no = "";
                        this.m_objViewer.UserData.insutype = "";
                        this.m_objViewer.UserData.RecipeID = "";
                        return;
                    }
                    else
                    {
                        dtbSelectedRow = roow[0];
                    }
                }
                // The chosen record fills the form and UserData. JYDJH_VCHR becomes both the
                // serial text and mdtrt_id, and AAC001 both the person text and psn_no.
                // PSTATUS_INT becomes both the status label, through getRegStatus, and its Tag,
                // which the cancel methods test.
                m_objViewer.ucSelectYLLB.SelectItemCode = dtbSelectedRow["AKA130"].ToString();
                m_objViewer.ucSelectXZLB.SelectItemCode = dtbSelectedRow["BKA006"].ToString();
                m_objViewer.txtSerialNo.Text = dtbSelectedRow["JYDJH_VCHR"].ToString();
                m_objViewer.txtDisease.Text = dtbSelectedRow["AKC193"].ToString() + " " + dtbSelectedRow["AKC193_DEC"].ToString();
                m_objViewer.txtIndi_id.Text = dtbSelectedRow["AAC001"].ToString();
                m_objViewer.txtReg_date.Text = dtbSelectedRow["OPRECORD_DAT"].ToString();
                m_objViewer.labFinish_flag.Text = getRegStatus(dtbSelectedRow["PSTATUS_INT"].ToString());
                //为入院登记标记赋值：未入院登记/入院登记/取消入院登记
                m_objViewer.labFinish_flag.Tag = dtbSelectedRow["PSTATUS_INT"].ToString();
                m_objViewer.txtIDCardNo.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
                this.m_objViewer.UserData.mdtrt_id = dtbSelectedRow["JYDJH_VCHR"].ToString();
                this.m_objViewer.UserData.psn_no = dtbSelectedRow["AAC001"].ToString();
                this.m_objViewer.UserData.insutype = dtbSelectedRow["BKA006"].ToString();
                this.m_objViewer.UserData.med_type = dtbSelectedRow["AKA130"].ToString();
                this.m_objViewer.UserData.dise_codg = dtbSelectedRow["AAE011"].ToString();
                this.m_objViewer.UserData.dise_name = dtbSelectedRow["BKA015"].ToString();
                this.m_objViewer.UserData.RecipeID = dtbSelectedRow["RECIPENO_CHR"].ToString();
                // The record's INSUPLC_ADMDVS is put on the shared ybInterface before the remote
                // calls that follow.
                ybInterface.insuplc_admdvs = dtbSelectedRow["INSUPLC_ADMDVS"].ToString();
            }
            else
            {
                // With no records, only these four UserData fields are cleared. med_type, the
                // disease fields, the form text boxes and ybInterface.insuplc_admdvs keep their
                // earlier values.
                this.m_objViewer.UserData.mdtrt_id = "";
                this.m_objViewer.UserData.psn_no = "";
                this.m_objViewer.UserData.insutype = "";
                this.m_objViewer.UserData.RecipeID = "";
            }
        }

        /// <summary>
        /// 获取入院登录状态描述
        /// </summary>
        /// <param name="pstatus"></param>
        /// <returns></returns>
        private string getRegStatus(string pstatus)
        {
            // Maps 1, 2 and 3 to admission registration, discharge registration and discharge
            // settlement. Any other value, including the -1 written by m_mthUnRegister, gives an
            // empty label.
            if (pstatus == "1")
            {
                return "入院登记";
            }
            else if (pstatus == "2")
            {
                return "出院登记";
            }
            else if (pstatus == "3")
            {
                return "出院结算";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 取消医保出院登记
        /// </summary>
        public void m_mthYBUnLeaveHjalriria()
        {
            // Requires a loaded patient and a status tag of 2, the discharge-registered state.
            if (m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                if (m_objViewer.labFinish_flag.Tag != null && m_objViewer.labFinish_flag.Tag.ToString() == "2") //判断是否出院登记状态
                {
                    if (MessageBox.Show("确定要取消医保出院登记吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        //调用中间件API接口
                        RequestApi2405_Vo request2405 = new RequestApi2405_Vo() { mdtrt_id = m_objViewer.UserData.mdtrt_id, psn_no = m_objViewer.UserData.psn_no };
                        // Remote cancellation with the current visit and person ids. A non-zero
                        // infcode warns and stops before the local record changes.
                        ResponseYBApiData<ResponseApi2405_Vo> response2405 = ybInterface.Excute<RequestApi2405_Vo, ResponseApi2405_Vo>(request2405);
                        if (response2405.infcode != 0)
                        {
                            UtilHelper.ShowWarn(request2405.infno + "撤销出院登记接口调用失败：" + response2405.err_msg);
                            return;
                        }
                        // The local record goes back to status 1, admission registered. The
                        // refresh click below runs whether or not this update succeeded, and only
                        // the success message depends on it.
                        long res = objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.txtSerialNo.Text.Trim(), "1");
                        if (res > 0)
                        {
                            UtilHelper.ShowOk("取消出院登记成功");
                        }
                        m_objViewer.btnGetRegisteInfo.PerformClick();//刷新节后数据
                        return;
                    }

                }
                else
                {
                    UtilHelper.ShowWarn("医保出院标志不是出院登记状态，不能取消出院登记");
                    return;
                }
            }
            else
            {
                UtilHelper.ShowWarn("请先加载病人");
            }

        }

        /// <summary>
        /// 费用结算
        /// </summary>
        public void m_mthYBCharge()
        {
            // Nothing happens when no patient is loaded.
            if (m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                // Only the form is opened here; no patient or visit data is passed to it.
                // 出院结算窗是 Ipd.Charge.Gui.dll 的 jalmeDor.Ipd.Charge.Gui.frmLeaveCharge (按名载入, 同主窗体的模块打开方式)
                frmMDI_Child_Base form = (frmMDI_Child_Base)System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Charge.Gui.dll").CreateInstance("jalmeDor.Ipd.Charge.Gui.frmLeaveCharge");
                // The loaded form is shown as an MDI child of this form's parent.
                form.Show_MDI_Child(m_objViewer.ParentForm);
            }
        }

        /// <summary>
        /// 取消费用结算
        /// </summary>
        public void m_mthUnCharge()
        {
            // Needs a non-blank register id. The settlement lookup uses it together with
            // UserData.mdtrt_id.
            if (!string.IsNullOrWhiteSpace(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID))
            {
                DataTable dtbSource = null;
                objDomain.m_lngGetYBZYChargeRecord(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.UserData.mdtrt_id, out dtbSource);
                //查找有没有有效的结算记录
                if (dtbSource != null && dtbSource.Rows.Count > 0)
                {
                    // The first returned record supplies setl_id for the cancellation request.
                    if (MessageBox.Show("确认要取消医保结算吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        //调用中间件API接口
                        RequestApi2305_Vo request2305 = new RequestApi2305_Vo
                        {
                            mdtrtinfo = new RequestApi2305_mdtrtinfo_Vo() {
                                mdtrt_id = m_objViewer.UserData.mdtrt_id,
                                setl_id = dtbSource.Rows[0]["setl_id"].ToString(),
                                psn_no = m_objViewer.UserData.psn_no
                            }
                        };
                        ResponseYBApiData<ResponseApi2305_Vo> response2305 = ybInterface.Excute<RequestApi2305_Vo, ResponseApi2305_Vo>(request2305);
                        // A non-zero infcode warns and stops before any local change.
                        if (response2305.infcode != 0)
                        {
                            UtilHelper.ShowWarn(request2305.infno + "撤销出院登记接口调用失败：" + response2305.err_msg);
                            return;
                        }
                        // After the remote cancellation, the registration goes back to status 2,
                        // discharge registered, and the settlement record is updated for this
                        // visit. The success message follows both calls.
                        long res = objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.txtSerialNo.Text.Trim(), "2");
                        res = objDomain.m_mthUpdateCancelCharge(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.UserData.mdtrt_id);
                        UtilHelper.ShowOk("取消医保结算成功");
                    }
                }
                else
                {
                    UtilHelper.ShowOk("没有有效的结算记录，不能进行取消结算的操作");
                }
            }
        }

        /// <summary>
        /// 查询已上传数据（已停用）
        /// </summary>
        public void m_mthGetHasSendData()
        {
        }

        /// <summary>
        /// 根据血透卡查询在院病人（已停用）
        /// </summary>
        /// <param name="p_strIndiID"></param>
        public void m_mthGetYBData_BIZH410004(string p_strIndiID, string m_strTreatmentTypeCode)
        {
        }

        /// <summary>
        /// 根据身份证号查询在院病人（已停用）
        /// </summary>
        /// <param name="p_strIndiID"></param>
        public void m_mthGetYBData_BIZH410005(string p_strIndiID)
        {
        }

        /// <summary>
        /// 取消上传费用(取消本次住院业务已上传的所有费用明细)
        /// </summary>
        public void m_mthCancelUploadFee()
        {
            // The serial text box must be filled, although the request takes mdtrt_id and psn_no
            // from UserData.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtSerialNo.Text))
            {
                UtilHelper.ShowWarn("就医登记号不能为空");
                return;
            }
            if (MessageBox.Show("此操作会删除本次住院业务的所有费用明细，谨慎操作，请确认！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                //调用中间件API接口2302
                RequestApi2302_Vo request2302 = new RequestApi2302_Vo() { feeinfo = new RequestApi2302_feeinfo_Vo() { feedetl_sn = "0000", mdtrt_id = m_objViewer.UserData.mdtrt_id, psn_no = m_objViewer.UserData.psn_no } };
                ResponseYBApiData<ResponseApi2302_Vo> response2302 = ybInterface.Excute<RequestApi2302_Vo, ResponseApi2302_Vo>(request2302);
                if (response2302.infcode != 0)
                {
                    UtilHelper.ShowWarn(request2302.infno + "费用明细接口调用失败：" + response2302.err_msg);
                    return;
                }
                //更新费用数据
                objDomain.m_lngUpdatePChargeNoSend(m_objViewer.ucPatientInfo.RegisterID);
                m_objViewer.ucPatientInfo.m_mthReflash();
                m_mthShowAllFeeDetail(m_objViewer.ucPatientInfo.dtDayAccountDetial.DefaultView);
                // The filter radios are reset to show all rows, matching the unfiltered redraw
                // just done.
                m_objViewer.rdoAll.Checked = true;
                m_objViewer.rdoNoSend.Checked = false;
                m_objViewer.rdoSend.Checked = false;
            }
        }

        /// <summary>
        /// 医保出院登记
        /// </summary>
        internal void m_mthYBOutHospial()
        {
            //通过诊断弹窗来获取出院登记时的相关信息，并填充到接口的相关入参中去
            frmYBIpdOutHjalriria openDigs = new frmYBIpdOutHjalriria();
            openDigs.BihPatient_VO = m_objViewer.ucPatientInfo.BihPatient_VO;
            openDigs.med_type = m_objViewer.UserData.med_type;
            openDigs.dise_codg = m_objViewer.UserData.dise_codg;
            if (openDigs.ShowDialog() == DialogResult.OK)
            {
                #region 住院医保送审校验
                // The extra audit runs only when parameter 0156 is "1" and the current hjalriria id
                // matches. A false result cancels the discharge.
                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0156", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001065")
                {
                    var auditManager = new clsCtl_YBSQSZAudit();
                    if (!auditManager.m_mthYBIpdSZAudit(m_objViewer.UserData, openDigs))
                        return;
                }
                #endregion//医保送审校验

                //获取诊断数据
                List<KeyValuePair<string, string>> diagList = openDigs.m_lstOutDiagnose;
                #region 开始做出院登记接口
                // The discharge request is built from the visit ids in UserData, the dialog's
                // discharge details and the patient's current department.
                RequestApi2402_Vo request2402 = new RequestApi2402_Vo();
                request2402.mdtrtinfo = new RequestApi2402_mdtrtinfo_Vo();
                request2402.diseinfo = new List<RequestApi2402_diseinfo_Vo>();

                request2402.mdtrtinfo.mdtrt_id = m_objViewer.UserData.mdtrt_id;
                request2402.mdtrtinfo.psn_no = m_objViewer.UserData.psn_no;
                request2402.mdtrtinfo.insutype = m_objViewer.UserData.insutype;

                request2402.mdtrtinfo.endtime = openDigs.mdtrtinfo.endtime;
                // The visit-level disease code and name are sent blank, and diagnoses travel only
                // in diseinfo.
                request2402.mdtrtinfo.dise_codg = "";
                request2402.mdtrtinfo.dise_name = "";
                request2402.mdtrtinfo.oprn_oprt_code = openDigs.mdtrtinfo.oprn_oprt_code;
                request2402.mdtrtinfo.oprn_oprt_name = openDigs.mdtrtinfo.oprn_oprt_name;
                request2402.mdtrtinfo.fpsc_no = openDigs.mdtrtinfo.fpsc_no;
                request2402.mdtrtinfo.matn_type = openDigs.mdtrtinfo.matn_type;
                request2402.mdtrtinfo.birctrl_type = openDigs.mdtrtinfo.birctrl_type;
                request2402.mdtrtinfo.latechb_flag = openDigs.mdtrtinfo.latechb_flag;
                request2402.mdtrtinfo.geso_val = openDigs.mdtrtinfo.geso_val;
                request2402.mdtrtinfo.fetts = openDigs.mdtrtinfo.fetts;
                request2402.mdtrtinfo.fetus_cnt = openDigs.mdtrtinfo.fetus_cnt;
                request2402.mdtrtinfo.pret_flag = openDigs.mdtrtinfo.pret_flag;
                request2402.mdtrtinfo.birctrl_matn_date = openDigs.mdtrtinfo.birctrl_matn_date;
                request2402.mdtrtinfo.cmplct_flag = openDigs.mdtrtinfo.cmplct_flag;
                request2402.mdtrtinfo.dscg_dept_code = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptID;
                request2402.mdtrtinfo.dscg_dept_name = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                request2402.mdtrtinfo.dscg_bed = openDigs.mdtrtinfo.dscg_bed;
                request2402.mdtrtinfo.dscg_way = openDigs.mdtrtinfo.dscg_way;
                request2402.mdtrtinfo.die_date = openDigs.mdtrtinfo.die_date;
                request2402.mdtrtinfo.expi_gestation_nub_of_m = openDigs.mdtrtinfo.expi_gestation_nub_of_m;//产检次数

                #region 诊断
                //诊断编码转换为医保编码
                List<KeyValuePair<string, string>> newDiagList = new List<KeyValuePair<string, string>>();
                foreach (KeyValuePair<string, string> diagItem in diagList)
                {
                    string code = diagItem.Key;
                    string name = diagItem.Value;

                    DataTable dtbSource = null;
                    // Each dialog diagnosis is looked up in the insurance ICD table. When a row is
                    // found, its ybcode and ybname replace the original code and name; otherwise
                    // the original pair is sent unchanged.
                    objDomain.m_lngGetInsICDInfo(diagItem.Key, "0", out dtbSource);
                    if (dtbSource.Rows.Count > 0)
                    {
                        code = dtbSource.Rows[0]["ybcode"].ToString();
                        name = dtbSource.Rows[0]["ybname"].ToString();
                    }
                    newDiagList.Add(new KeyValuePair<string, string>(code, name));
                }

                for (int i = 0; i < newDiagList.Count; i++)
                {
                    RequestApi2402_diseinfo_Vo diagInfo = new RequestApi2402_diseinfo_Vo();
                    diagInfo.mdtrt_id = m_objViewer.UserData.mdtrt_id;
                    diagInfo.psn_no = m_objViewer.UserData.psn_no;
                    diagInfo.diag_type = "01"; //ICD-10  
                    // The first diagnosis is the main one, and sort numbers run in list order. For
                    // example, three diagnoses give flags 1, 0, 0 and numbers 1, 2, 3.
                    if (i == 0) diagInfo.maindiag_flag = "1"; else diagInfo.maindiag_flag = "0";
                    diagInfo.diag_srt_no = (i + 1).ToString();//这个写0不行，因为需要判断编码、名称不能为空，只能根据显示出来的结果从上往下编码
                    diagInfo.diag_code = newDiagList[i].Key;
                    diagInfo.diag_name = newDiagList[i].Value;
                    diagInfo.diag_dept = m_objViewer.ucPatientInfo.BihPatient_VO.m_strCurrentDeptName;
                    // The diagnosing doctor is the patient's doctor mapped through
                    // EmpNationalStaManage. The department is the current department name, and
                    // diag_time is the local clock.
                    diagInfo.dise_dor_no = EmpNationalStaManage.Instance[m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID].Code;
                    diagInfo.dise_dor_name = EmpNationalStaManage.Instance[m_objViewer.ucPatientInfo.BihPatient_VO.DoctorID].Name;
                    diagInfo.diag_time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    request2402.diseinfo.Add(diagInfo);
                }
                #endregion

                //调用2402
                ResponseYBApiData<ResponseApi2402_Vo> response2402 = new ResponseYBApiData<ResponseApi2402_Vo>();
                // The call runs inside WaittingForWork, and response2402 is read after it returns.
                WaittingUI.WaittingForWork("正在调用医保出院接口，请稍候...", delegate (WaittingUI.WaittingForWorkObject o)
                {
                    response2402 = ybInterface.Excute<RequestApi2402_Vo, ResponseApi2402_Vo>(request2402);
                });
                if (response2402.infcode != 0)
                {
                    UtilHelper.ShowWarn("调用" + request2402.infno + "医保出院接口出错:" + response2402.err_msg);
                    return;
                }
                // After remote success, the local record moves to status 2. A negative result only
                // warns that the HIS update failed: the remote discharge is not undone and no
                // refresh runs.
                long res = objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.txtSerialNo.Text.Trim(), "2");
                if (res < 0)
                {
                    UtilHelper.ShowWarn("医保出院成功，HIS更改状态失败");
                    return;
                }
                UtilHelper.ShowOk("医保出院成功");
                m_objViewer.btnGetRegisteInfo.PerformClick();//刷新节后数据
                #endregion
            }
        }

        /// <summary>
        /// 通过登记号查询就医记录
        /// </summary>
        internal void m_mthSelectRegister()
        {
            DataTable dtbSource = null;
            // Reads all registration records of the visit and lets the user pick one, and
            // cancelling the picker leaves the form and UserData unchanged. Unlike
            // m_mthLoadYBRegisterInfo, there is no status-1 rule, and nothing is cleared when no
            // records exist.
            objDomain.m_lngGetGZApiRegisterRecord(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out dtbSource);
            if (dtbSource != null && dtbSource.Rows.Count > 0)
            {
                DataRow row = m_mthSelectRecord_Charge(dtbSource);
                //就医记录已确认
                if (row != null)
                {
                    //加载出院入院记录
                    m_objViewer.ucSelectYLLB.SelectItemCode = row["AKA130"].ToString();
                    // As in m_mthLoadYBRegisterInfo, med_type, the disease code and name, and the
                    // insurance area code are refreshed here.
                    m_objViewer.ucSelectXZLB.SelectItemCode = row["BKA006"].ToString();
                    m_objViewer.txtSerialNo.Text = row["JYDJH_VCHR"].ToString();
                    m_objViewer.txtDisease.Text = row["AKC193"].ToString() + " " + row["AKC193_DEC"].ToString();
                    m_objViewer.txtIndi_id.Text = row["AAC001"].ToString();
                    m_objViewer.txtReg_date.Text = row["OPRECORD_DAT"].ToString();
                    m_objViewer.labFinish_flag.Text = getRegStatus(row["PSTATUS_INT"].ToString());
                    //为入院登记标记赋值：未入院登记/入院登记/取消入院登记
                    m_objViewer.labFinish_flag.Tag = row["PSTATUS_INT"].ToString();
                    m_objViewer.txtIDCardNo.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
                    m_objViewer.UserData.mdtrt_id = row["JYDJH_VCHR"].ToString();
                    m_objViewer.UserData.psn_no = row["AAC001"].ToString();
                    m_objViewer.UserData.insutype = row["BKA006"].ToString();
                    m_objViewer.UserData.RecipeID = row["RECIPENO_CHR"].ToString();
                    m_objViewer.UserData.med_type = row["AKA130"].ToString();
                    m_objViewer.UserData.dise_codg = row["AAE011"].ToString();
                    m_objViewer.UserData.dise_name = row["BKA015"].ToString();
                    ybInterface.insuplc_admdvs = row["INSUPLC_ADMDVS"].ToString();
                }
            }
        }

        /// <summary>
        /// 弹窗选择结算记录
        /// </summary>
        /// <param name="dtbSource"></param>
        private System.Data.DataRow m_mthSelectRecord_Charge(DataTable dtbSource)
        {
            System.Data.DataRow dataRow = null;
            System.Data.DataTable listSource = new System.Data.DataTable();
            // Preview table for the picker: serial, registration time, settled or not (chargetype
            // 1 means settled), settlement id and settlement time.
            listSource.Columns.Add("就医登记号", typeof(string));
            listSource.Columns.Add("登记时间", typeof(string));
            listSource.Columns.Add("结算状态", typeof(string));
            listSource.Columns.Add("结算ID", typeof(string));
            listSource.Columns.Add("结算时间", typeof(string));
            foreach (System.Data.DataRow row in dtbSource.Rows)
            {
                System.Data.DataRow newRow = listSource.NewRow();
                newRow["就医登记号"] = row["jydjh_vchr"].ToString();
                // Convert.ToDateTime throws if OPRECORD_DAT is empty or not a date.
                newRow["登记时间"] = System.Convert.ToDateTime(row["OPRECORD_DAT"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                newRow["结算状态"] = row["chargetype"].ToString() == "1" ? "已结算" : "未结算";
                newRow["结算ID"] = row["setl_id"].ToString();
                newRow["结算时间"] = row["setl_time"].ToString();
                listSource.Rows.Add(newRow);
            }
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("记录预览", listSource, null, true);
            frmMultiRecChoose.ShowDialog();
            // 不写空判断需要保证必须选择一条记录才能关闭弹窗
            if (frmMultiRecChoose.m_eumResultType == frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // The picked row is matched back by serial. When several records share that
                // serial, the first one in dtbSource is returned.
                var selectPatient = dtbSource.AsEnumerable().Where(p => p["jydjh_vchr"].ToString() == frmMultiRecChoose.m_drwSelectRow["就医登记号"].ToString()).ToList();
                dataRow = selectPatient[0];
            }
            else
            {
                dataRow = null;
            }
            return dataRow;
        }
    }
}
