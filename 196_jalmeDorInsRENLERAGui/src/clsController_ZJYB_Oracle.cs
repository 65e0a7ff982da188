/*
 * Reads a patient's insurance registration, handles charge settlement and upload, uploads
 * drug-storage data, builds a custom input form at run time, and manages code-relationship
 * records. The first controller builds an Oracle connection string from stored settings and loads
 * the registration by ID card, then passes settlement fetches and charge uploads to service
 * classes. The data-upload controller queries one of four kinds of drug-storage data into a grid
 * and sends that grid's table as the input list of a single request; the query stores the table in
 * the grid's Tag and the upload reads it back, so a query must run first. The three GUI
 * controllers get their form through Set_GUI_Apperance, which casts it to the controller's own
 * view type, so that call must come before any method that uses the view.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.RENLERA.Gui;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Ins.RENLERA.Gui.UC;
using jalmeDor.Ins.RENLERA.Gui.Controller;
using jalmeDor.Ipd.Charge.Assist;
using System.Data;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Inf.InfBusiness.ZIGONG.InsYBInterface;
using jalmeDor.Ins.RENLERA.Dcl.Business;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility.Encrypt;
using jalmeDor.Ins.ValueObject.ZYZL;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// 医保控制器类
    /// </summary>
    public class clsZJYB_Oracle : clsController_Base
    {
        #region 变量

        //医保域对象
        private clsZJYB_Oracle_svc objDomain;
        //全局变量声明
        public static Hashtable htYBConfig = new Hashtable();
        //门诊视图
        private frmYB_Main m_objViewer;

        #endregion

        #region 构造函数

        /// <summary>
        /// One domain service object is created per controller and reused by every registration
        /// lookup this instance makes.
        /// </summary>
        public clsZJYB_Oracle()
        {
            this.objDomain = new clsZJYB_Oracle_svc();
        }

        #endregion
        /// <summary>
        /// Filled by m_mthYB_ZJ from the stored settings and then copied onto the view.
        /// </summary>
        string Hospcode = "";
        /// <summary>
        /// Connection string built by m_mthYB_ZJ; it keeps its last value until the next call
        /// rebuilds it.
        /// </summary>
        private string SQLParm = "";
        /// <summary>
        /// The cast throws InvalidCastException unless the form passed in is a frmYB_Main.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmYB_Main)frmMDI_Child_Base_in;
        }

        #region 湛江社保
        /// <summary>
        /// 医保
        /// </summary>
        internal void m_mthYB_ZJ()
        {
            // Every return path below sets the cursor back to Default before leaving.
            this.m_objViewer.Cursor = Cursors.WaitCursor;

            // An empty charge-detail grid ends the method with no message, so no registration is
            // read.
            int j = this.m_objViewer.m_gdvChargeDetail.RowCount;

            if ((this.m_objViewer.m_gdvChargeDetail == null) || j <= 0)
            {
                this.m_objViewer.Cursor = Cursors.Default;
                return;
            }
            // The ID card number is the lookup key for the registration, so a blank one stops the
            // method here.
            if (string.IsNullOrEmpty(this.m_objViewer.txtIDCard.Text))
            {
                MessageBox.Show("没有此病人身份证号，请核实！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.Cursor = Cursors.Default;
                return;
            }
            clsYBRegister_VO objRegister = null;
            // The date is read from the patient VO and formatted as yyyy-MM-dd before it is passed
            // to the registration lookup.
            string borntime = Convert.ToDateTime(this.m_objViewer.ucPatientInfo.BihPatient_VO.InHjalririaDate).ToString("yyyy-MM-dd");
            String _mstrConfigfile = clsPublic.XMLFile;
            clsDcl_InsYB objDclInsYb = new clsDcl_InsYB();
            //获取医保配置
            objDclInsYb.m_lngGetSystemConfigForHashTable("ZHANJIANG.ZJWSY.ORC", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out htYBConfig);
            // htYBConfig is static, so this lookup replaces the table for every instance. Each of
            // the five keys read here must be present, because a missing Hashtable key yields null
            // and ToString then throws.
            string path = htYBConfig["ZHANJIANG.ZJWSY.ORC-Tnsnames"].ToString();
            string userid = htYBConfig["ZHANJIANG.ZJWSY.ORC-Userid"].ToString();
            string pwd = htYBConfig["ZHANJIANG.ZJWSY.ORC-PassWord"].ToString();
            string enlist = htYBConfig["ZHANJIANG.ZJWSY.ORC-Enlist"].ToString();
            Hospcode = htYBConfig["ZHANJIANG.ZJWSY.ORC-HjalririaNO2"].ToString();

            // With user u, password p and source d, an Enlist value of "0" gives User
            // Id=u;Password="p";Data Source=d;enlist=false; and any other value gives User
            // Id=u;Password=p;Data Source=d with the password unquoted.
            if (enlist == "0")
            {
                SQLParm = "User Id=" + userid + ";Password=\"" + pwd + "\";Data Source=" + path + ";enlist=false;";
            }
            else
            {
                SQLParm = "User Id=" + userid + ";Password=" + pwd + ";Data Source=" + path;
            }
            //添加医保环境监听日志
            clsLogText logass = new clsLogText();
            // The log line records the user id, data source and hjalriria code but leaves the
            // password out.
            logass.LogError("连接新社保oracle监听：User Id=" + userid + ";Data Source=" + path + "  医院编码：" + Hospcode);
            // The view keeps the connection string and the code so its later settlement and upload
            // calls can pass them back in as parameters.
            m_objViewer.m_strYBDNS = SQLParm;
            m_objViewer.m_strHospcode = Hospcode;
            // Puts XMLFile back to the value captured at the start of the method, so the calls in
            // between leave it as it was.
            clsPublic.XMLFile = _mstrConfigfile;

            // The registration is only read when the hjalriria code has permission for the new
            // interface. Otherwise the user is warned and nothing is loaded.
            if (clsPublic.m_mthGetYBPermissions(Hospcode))
            {
                objDomain.m_lngGetRegisterInfo_new(Hospcode, SQLParm, m_objViewer.txtIDCard.Text.Trim(), borntime, out objRegister);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("对不起！暂时无法使用新的社保接口，请联系管理员！！", "系统提示",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.m_objViewer.Cursor = Cursors.Default;
                return;
            }

            // When MedicalVariable is "0", a missing registration is reported to the user; for any
            // other value the method returns without a message.
            if ((this.m_objViewer.MedicalVariable == "0") && (objRegister == null))
            {
                MessageBox.Show("没有此病人医保就医登记信息，请核实！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.Cursor = Cursors.Default;
                return;
            }

            if (objRegister == null)
            {
                this.m_objViewer.Cursor = Cursors.Default;
                return;
            }

            // The JYDJH of the registration becomes the insurance number shown on the form.
            this.m_objViewer.txtInsureNo.Text = objRegister.JYDJH;

            this.m_objViewer.m_objYBRegister = new clsYBRegister_VO();

            this.m_objViewer.M_objYBRegister = objRegister;
            this.m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// yb
        /// </summary>
        /// <param name="p_strDSN"></param>
        /// <param name="p_strHjalririaNO"></param>
        /// <param name="p_strJYDJH"></param>
        /// <param name="m_strInvoiceNO"></param>
        /// <param name="p_decZFY"></param>
        /// <param name="p_decGRZZF"></param>
        /// <returns></returns>
        internal long m_lngReceiveDate(string p_strDSN, string p_strHjalririaNO, string p_strJYDJH, string m_strInvoiceNO, out decimal p_decZFY, out decimal p_decGRZZF)
        {
            // Returns the fetch result when it is zero or less; otherwise returns the result of
            // saving the fetched tables, so a positive value means both steps reported success.
            // Both out amounts come straight from the fetch call.
            long lngResult = -1;

            clsZyYbByOracle_Svc objZyYbByOracle_Svc = new clsZyYbByOracle_Svc();

            DataTable dtsFYFYInfo = new DataTable();
            DataTable dtsFYMXInfo = new DataTable();

            // Fills the two totals and two tables for the given JYDJH from the connection
            // p_strDSN.
            lngResult = objZyYbByOracle_Svc.m_lngReceiveData_new(p_strDSN, p_strHjalririaNO, p_strJYDJH, out p_decZFY, out p_decGRZZF, out dtsFYFYInfo, out dtsFYMXInfo);
            // Nothing is saved locally unless the fetch reports a positive result.
            if (lngResult > 0)
            {
                clsDcl_YBUpLoad_ZJWSY objYBUpLoad_ZJWSY = new clsDcl_YBUpLoad_ZJWSY();
                // Stores the fetched fee summary and fee details against the JYDJH and the invoice
                // number.
                lngResult = objYBUpLoad_ZJWSY.m_lngSaveChargeInfo_JZ(p_strJYDJH, m_strInvoiceNO, dtsFYFYInfo, dtsFYMXInfo);
            }
            return lngResult;
        }


        /// <summary>
        /// 上传费用信息
        /// </summary>
        /// <param name="intChargeType"></param>
        /// <param name="p_lstPChargeId"></param>
        /// <returns></returns>
        internal long m_lngUpLoadChargeInfo(string p_strResterID, string p_strYBDNS, string p_strHospotalNO, string p_strYBJZJLH, string p_strIDCard, string p_strInPatientID, string p_strZGLB, int intChargeType, List<string> p_lstPChargeId, bool ZJS_flag)
        {
            // There is no catch, so an exception from the upload reaches the caller and -1 is
            // returned only when no exception occurs and the upload itself returns -1.
            long lngResult = -1;
            try
            {
                // The progress animation is closed in the finally block, so it disappears whether
                // the upload returns or throws.
                clsPublic.PlayAvi("findfile.avi", "正在上传数据，请稍后...");
                clsDcl_YBUpLoad_ZJWSY objYBUpLoad_ZJWSY = new clsDcl_YBUpLoad_ZJWSY();
                // Every argument is handed unchanged to the upload domain class, which produces
                // the result.
                lngResult = objYBUpLoad_ZJWSY.m_lngUpLoadYBChargeInfo_new(p_strResterID, p_strYBDNS, p_strHospotalNO, p_strYBJZJLH, p_strIDCard, p_strInPatientID, p_strZGLB, intChargeType, p_lstPChargeId, ZJS_flag);
            }
            finally
            {
                clsPublic.CloseAvi();
            }
            return lngResult;
        }
        #endregion
    }

    #region 医保数据上传工具控制器
    /// <summary>
    /// Queries drug-storage data for a chosen storage and date range, shows it in a grid with
    /// Chinese headers, and sends the grid's table in one request built by the SZYB controller.
    /// </summary>
    public class clsCtl_DataUploadControl : clsController_Base
    {
        #region 变量
        private clsDcl_YBUpLoad_ZJWSY objDomain;
        private clsCtl_SZYBController objSZYB;
        private frmYB_DataUpload m_objViewer;
        #endregion

        #region 构造函数
        /// <summary>
        /// objSZYB made here is replaced in each m_mthUploadData call by one built with the view's
        /// registerId.
        /// </summary>
        public clsCtl_DataUploadControl()
        {
            this.objDomain = new clsDcl_YBUpLoad_ZJWSY();          
            this.objSZYB = new clsCtl_SZYBController();
        }
        #endregion

        #region 方法

        /// <summary>
        /// The cast throws InvalidCastException unless the form is a frmYB_DataUpload.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmYB_DataUpload)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// A result below 1 from the storage lookup shows a message and leaves the storage list
        /// untouched.
        /// </summary>
        internal void m_mthFormInit()
        {

            DataTable dtb = null;
            if (this.objDomain.m_lngGetMedicineStorageBaseInfo(out dtb) < 1)
            {
                clsMessageBox.Show("获取药库信息失败!");
                return;
            }
            // Items are appended, so calling this again adds each storage a second time.
            foreach (DataRow oDataRow in dtb.Rows)
            {
                string text = oDataRow["MEDICINEROOMNAME"].ToString();
                string value = oDataRow["MEDICINEROOMID"].ToString();

                // The item shows the storage name, keeps its ID as Value for the queries and keeps
                // the whole row in Data.
                ComboBoxItem item = new ComboBoxItem();
                item.Text = text;
                item.Value = value;
                item.Data = oDataRow;
                this.m_objViewer.cbMedicineStorageType.Items.Add(item);
            }
        }

        //查询数据
        internal void m_mthQueryData()
        {
            DataTable dbt = null;
            // An upload type must be selected; a null SelectedItem makes ToString throw here.
            string uploadType = this.m_objViewer.cbUploadType.SelectedItem.ToString();
            if (uploadType == "药库盘点数据")
            {
                string medicineRoomID = string.Empty;
                DateTime dtpStart = new DateTime();
                DateTime dtpEnd = new DateTime();

                // Each of the four branches needs a storage; the first three also take the start
                // and end dates from the pickers.
                if (this.m_objViewer.cbMedicineStorageType.SelectedItem == null)
                {
                    clsMessageBox.Show("请选择药库");
                    return;
                }
                medicineRoomID = ((ComboBoxItem)this.m_objViewer.cbMedicineStorageType.SelectedItem).Value.ToString();
                dtpStart = this.m_objViewer.dtpStartDate.Value;
                dtpEnd = this.m_objViewer.dtpEndDate.Value;
                // A result below 1 shows a message and returns before the grid is touched, so the
                // grid keeps its previous data.
                if (objDomain.m_lngGetMedicineStorageCheckData(medicineRoomID, dtpStart, dtpEnd, out dbt) < 1)
                {
                    clsMessageBox.Show("获取药库盘点信息失败!");
                    return;
                }
                // Renaming changes the table itself, and this same table is later sent as the
                // upload input list, so the request carries these Chinese column names. A source
                // column that is missing makes the indexer return null and the rename throws.
                if (dbt != null && dbt.Rows.Count > 0)
                {
                    //重命名中文
                    dbt.Columns["medicinename"].ColumnName = "药品名";
                    dbt.Columns["lotno_vchr"].ColumnName = "批次";
                    dbt.Columns["check_seriesid_int"].ColumnName = "盘点单据号";
                    dbt.Columns["fooddrugadmincode_vchr"].ColumnName = "药监本位码";
                    dbt.Columns["INSURANCEID_VCHR"].ColumnName = "医保编号";
                    dbt.Columns["medspec_vchr"].ColumnName = "药品规格";
                    dbt.Columns["OPUNIT_CHR"].ColumnName = "基本单位";
                    dbt.Columns["checkgross_int"].ColumnName = "盘点数量";
                    dbt.Columns["callprice_int"].ColumnName = "购入价";
                    dbt.Columns["retailprice_int"].ColumnName = "零售价";
                    dbt.Columns["callmoney"].ColumnName = "购入金额";
                    dbt.Columns["retailmoney"].ColumnName = "零售金额";
                    dbt.Columns["checkdate"].ColumnName = "盘点时间";
                    dbt.Columns["check_inaccountdate"].ColumnName = "入账时间";
                    dbt.Columns["last_edit_date"].ColumnName = "最后编辑时间";
                }

            }
            else if (uploadType == "药库入库数据")
            {
                string iMedicineRoomID = string.Empty;
                DateTime dtpStart = new DateTime();
                DateTime dtpEnd = new DateTime();

                if (this.m_objViewer.cbMedicineStorageType.SelectedItem == null)
                {
                    clsMessageBox.Show("请选择药库");
                    return;
                }
                iMedicineRoomID = ((ComboBoxItem)this.m_objViewer.cbMedicineStorageType.SelectedItem).Value.ToString();
                dtpStart = this.m_objViewer.dtpStartDate.Value;
                dtpEnd = this.m_objViewer.dtpEndDate.Value;
                if (objDomain.m_lngGetMedicineInStorageData(iMedicineRoomID, dtpStart, dtpEnd, out dbt) < 1)
                {
                    clsMessageBox.Show("获取药库入库数据失败!");
                    return;
                }
                if (dbt != null && dbt.Rows.Count > 0)
                {
                    //重命名中文
                    dbt.Columns["medicinename"].ColumnName = "药品名";
                    dbt.Columns["lotno_vchr"].ColumnName = "批次";
                    dbt.Columns["instorage_seriesid"].ColumnName = "入库单据号";
                    dbt.Columns["fooddrugadmincode_vchr"].ColumnName = "药监本位码";
                    dbt.Columns["INSURANCEID_VCHR"].ColumnName = "医保编号";
                    dbt.Columns["medspec_vchr"].ColumnName = "药品规格";
                    dbt.Columns["OPUNIT_CHR"].ColumnName = "基本单位";
                    dbt.Columns["ipunit_chr"].ColumnName = "最小单位";
                    dbt.Columns["instorage_qty"].ColumnName = "入库数量";
                    dbt.Columns["callprice_int"].ColumnName = "购入价";
                    dbt.Columns["retailprice_int"].ColumnName = "零售价";
                    dbt.Columns["callmoney"].ColumnName = "购入金额";
                    dbt.Columns["retailmoney"].ColumnName = "零售金额";
                    dbt.Columns["askdate"].ColumnName = "入库时间";
                    dbt.Columns["accountdate"].ColumnName = "验收时间";
                    dbt.Columns["proc_type"].ColumnName = "购药类型";
                    dbt.Columns["last_edit_date"].ColumnName = "最后编辑时间";
                }
            }
            else if (uploadType == "发药数据")
            {
                string medicineRoomID = string.Empty;
                DateTime dtpStart = new DateTime();
                DateTime dtpEnd = new DateTime();

                if (this.m_objViewer.cbMedicineStorageType.SelectedItem == null)
                {
                    clsMessageBox.Show("请选择药库");
                    return;
                }
                medicineRoomID = ((ComboBoxItem)this.m_objViewer.cbMedicineStorageType.SelectedItem).Value.ToString();
                dtpStart = this.m_objViewer.dtpStartDate.Value;
                dtpEnd = this.m_objViewer.dtpEndDate.Value;
                if (objDomain.m_lngGetPutMedicineData(medicineRoomID, dtpStart, dtpEnd, out dbt) < 1)
                {
                    clsMessageBox.Show("获取发药数据失败!");
                    return;
                }
                if (dbt != null && dbt.Rows.Count > 0)
                {
                    dbt.Columns["INSURANCEID_VCHR"].ColumnName = "医保编码";
                    dbt.Columns["medicinename"].ColumnName = "药品名";
                    dbt.Columns["medspec_vchr"].ColumnName = "规格";
                    dbt.Columns["ipunit_chr"].ColumnName = "单位";
                    dbt.Columns["putmedicine_qty"].ColumnName = "数量";
                    dbt.Columns["putmedicine_money"].ColumnName = "金额";
                    dbt.Columns["lotno_vchr"].ColumnName = "批号";
                    dbt.Columns["business_type"].ColumnName = "业务类型";
                    dbt.Columns["putmeddetailid_chr"].ColumnName = "发药流水号";
                    dbt.Columns["putmedicine_date"].ColumnName = "发药日期";
                    dbt.Columns["orderid_chr"].ColumnName = "单据号";
                    dbt.Columns["fooddrugadmincode_vchr"].ColumnName = "药监码";


                }

            }
            else if (uploadType == "药库库存数据")
            {
                // Stock data is read for the storage alone; the date pickers are ignored in this
                // branch.
                string medicineRoomID = string.Empty;
                if (this.m_objViewer.cbMedicineStorageType.SelectedItem == null)
                {
                    clsMessageBox.Show("请选择药库");
                    return;
                }
                medicineRoomID = ((ComboBoxItem)this.m_objViewer.cbMedicineStorageType.SelectedItem).Value.ToString();
                if (objDomain.m_lngGetMedicineStorageData(medicineRoomID, out dbt) < 1)
                {
                    clsMessageBox.Show("获取药库库存数据失败!");
                    return;
                }
                if (dbt != null && dbt.Rows.Count > 0)
                {
                    dbt.Columns["medicinename"].ColumnName = "药品名";
                    dbt.Columns["lotno_vchr"].ColumnName = "批号";
                    dbt.Columns["stock_seriesid"].ColumnName = "库存流水号";
                    dbt.Columns["fooddrugadmincode_vchr"].ColumnName = "药监码";
                    dbt.Columns["INSURANCEID_VCHR"].ColumnName = "医保编码";
                    dbt.Columns["medspec_vchr"].ColumnName = "规格";
                    dbt.Columns["OPUNIT_CHR"].ColumnName = "单位";
                    dbt.Columns["stock_qty"].ColumnName = "库存数量";
                    dbt.Columns["CALLPRICE_INT"].ColumnName = "购入价";
                    dbt.Columns["RETAILPRICE_INT"].ColumnName = "零售价";
                    dbt.Columns["callmoney"].ColumnName = "购入金额";
                    dbt.Columns["retailmoney"].ColumnName = "零售金额";
                    dbt.Columns["checkdate"].ColumnName = "库存清点时间";
                    dbt.Columns["check_inaccountdate"].ColumnName = "验收时间";
                }
            }
            // An upload type matching none of the four branches leaves dbt null, which clears the
            // grid and its Tag.
            m_mthFillData2GridView(dbt);
        }

        /// <summary>
        /// The Tag keeps the DataTable itself because m_mthUploadData reads the table back from it
        /// rather than from the grid rows.
        /// </summary>
        internal void m_mthFillData2GridView(DataTable dtbResult)
        {
            this.m_objViewer.dgvData.Tag = dtbResult;
            this.m_objViewer.dgvData.DataSource = dtbResult;
        }


        public string m_mthUploadData()
        {
            string uploadType = this.m_objViewer.cbUploadType.SelectedItem.ToString();
            string inputData = string.Empty;
            // A new SZYB controller is made for each upload, bound to the register ID currently
            // held by the view.
            objSZYB = new clsCtl_SZYBController(this.m_objViewer.registerId, "");
            clsLogText logRecord = new clsLogText();
            logRecord.LogError("开始");
            // The grid's row count is taken as the list size and is also written to the log after
            // the start entry.
            int count = this.m_objViewer.dgvData.Rows.Count;
            logRecord.LogError(count.ToString());
            // Every upload type uses the same transaction type code; only the node and process
            // code change.
            string transTypeCode = "011";

            string centerCode = string.Empty;//交易节点
            string transProcCode = string.Empty;//交易过程
            // Each upload type maps to one node and one process code; an unmatched type leaves
            // both empty and the request is still sent.
            if (uploadType == "药库盘点数据")
            {
                centerCode = "SZYB_drugDetailRecord";
                transProcCode = "JX001";
            }
            else if (uploadType == "药库入库数据")
            {
                centerCode = "SZYB_inDrugDetailRecord";
                transProcCode = "JX002";
            }
            else if (uploadType == "发药数据")
            {
                centerCode = "SZYB_drugStoreDetailRecord";
                transProcCode = "JX003";
            }
            else if (uploadType == "药库库存数据")
            {
                centerCode = "SZYB_shelfStockDetail";
                transProcCode = "JX004";
            }
            // m_getDrugStoreBody is passed as the body builder, and the returned array must hold
            // at least three tables.
            DataTable[] dtSinal1 = objSZYB.m_dsConstruct(transProcCode, new d_mtdBodyConstruct(m_getDrugStoreBody));
            // The third table must have a listsize column and a row; with 15 grid rows it is set
            // to 15, replacing the 0 written by m_getDrugStoreBody.
            dtSinal1[2].Rows[0]["listsize"] = count;
            // A query must have run first; without one the Tag is null and setting TableName
            // throws.
            DataTable dtInputData = (DataTable)this.m_objViewer.dgvData.Tag;
            dtInputData.TableName = "inputlist";
            // The string returned by the request is handed back to the caller unchanged.
            return objSZYB.m_PublicRequest(centerCode, transTypeCode, dtSinal1[0], dtSinal1[1], dtSinal1[2], dtInputData);

        }

        /// <summary>
        /// Builds the one-row body used for drug-storage uploads: listsize starts at 0 and
        /// inputlist is left empty.
        /// </summary>
        public DataTable m_getDrugStoreBody()
        {
            DataSet dsBody = new DataSet();
            DataTable dtbBody = new DataTable();
            dtbBody.Columns.Add("listsize", Type.GetType("System.Int32"));
            dtbBody.Columns.Add("inputlist", Type.GetType("System.String"));
            DataRow row = dtbBody.NewRow();
            row["listsize"] = 0;
            dtbBody.Rows.Add(row);


            dsBody.Tables.Add(dtbBody);
            // dtbBody is the only table in dsBody, so this rename sets the returned table's name
            // to transBody and leaves it owned by dsBody.
            dsBody.Tables[0].TableName = "transBody";

            return dtbBody;


        }


        #endregion


    }
    #endregion
    /// <summary>
    /// Holds display text, a value and an arbitrary data object for a combo-box entry; the storage
    /// list uses Value for the storage ID and Data for the source row.
    /// </summary>
    public class ComboBoxItem
    {
        private string _text;
        private object _value;
        private object _data;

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

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// A ComboBox with no DisplayMember shows ToString, so the entry appears as its text.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }
    /// <summary>
    /// 自定义窗口的控制器类
    /// </summary>
    public class clsCtl_CustomInputControl : clsController_Base
    {
        #region 变量

        /// <summary>
        /// 查询控制器
        /// </summary>
        clsDcl_InsYB m_objDclQuery = new clsDcl_InsYB();

        /// <summary>
        /// 自定义输入框视图
        /// </summary>
        private frmCustomInput m_objViewer;

        #endregion

        #region 方法

        /// <summary>
        /// 类的Form
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">Form界面</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException unless the form is a frmCustomInput.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmCustomInput)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 显示窗口和医保字典项目
        /// </summary>
        internal void m_mthShowFormAndGetCustomData()
        {
            // Builds labels and inputs from the view's dictionary list and prompt list; layout
            // depends on the form title, and TabNUM rises by one for each label and each input so
            // the tab order follows creation order.
            int WidthLabel;
            int WidthHeight;
            int TabNUM = 0;
            int InputNum = 0;
            // The F11 card form uses 120-pixel labels and 30-pixel rows, and its dictionary rows
            // start at row 2, which is y=60; any other title uses 200-pixel labels and 25-pixel
            // rows starting at y=0.
            if (this.m_objViewer.Text == "请按F11刷医保卡")//证件号,医院编号,密码
            {
                WidthLabel = 120;
                WidthHeight = 30;
                InputNum = 2;
            }
            else
            {
                WidthLabel = 200;
                WidthHeight = 25;
            }
            System.Data.DataTable dtbResult = new System.Data.DataTable();
            if (this.m_objViewer.arrDictionaryID != null)
            {
                // This title gets a single selector at a fixed position instead of one row per
                // dictionary entry.
                if (this.m_objViewer.Text == "请选择流水号")
                {
                    ctlTextBoxItemSelected ctlTxt = new ctlTextBoxItemSelected();
                    string strID = string.Empty;
                    string strName = string.Empty;


                    System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
                    lblName.Location = new System.Drawing.Point(0, 100);
                    lblName.Text = "请选择流水号:";
                    lblName.Size = new System.Drawing.Size(100, 25);
                    lblName.Visible = true;
                    lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


                    // Only the second element of each entry is shown and used as both value and
                    // display, so the selected value is that text itself.
                    ctlTxt.Width = this.m_objViewer.Width - 150;
                    ctlTxt.Location = new System.Drawing.Point(110, 100);
                    ctlTextBoxItemSelected.TextBoxFilterColumn[] ColooArray =
                         {
                                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "挂号时间-医疗类别-流水号", 320)
                            };
                    ctlTxt.Columns.AddRange(ColooArray);
                    ctlTxt.ValueMember = "name_vchr";
                    ctlTxt.DisplayMember = "name_vchr";
                    dtbResult.Columns.Add("name_vchr");
                    // Each entry must have at least two elements; the first is read but no control
                    // uses it.
                    for (int i = 0; i < this.m_objViewer.arrDictionaryID.Count; i++)
                    {
                        string[] arr = this.m_objViewer.arrDictionaryID[i];
                        strID = arr[0];
                        strName = arr[1];
                        DataRow row = dtbResult.NewRow();
                        row["name_vchr"] = strName;
                        dtbResult.Rows.Add(row);
                    }
                    ctlTxt.DataSource = dtbResult;


                    ctlTxt.TabIndex = TabNUM;
                    ctlTxt.Name = "流水号";
                    ctlTxt.ItemSelectedChanged += txtContent_ItemSelectedChanged;

                    this.m_objViewer.pnlTop.Controls.Add(lblName);
                    this.m_objViewer.pnlTop.Controls.Add(ctlTxt);

                }
                else
                {
                    // Here the first element names the conversion and the second the dictionary
                    // ID, and each entry gets its own label and selector row.
                    for (int i = 0; i < this.m_objViewer.arrDictionaryID.Count; i++)
                    {
                        string[] arr = this.m_objViewer.arrDictionaryID[i];
                        string strConvert = arr[0];
                        string strID = arr[1];

                        // The dictionary must return at least one row, because the label text is
                        // taken from the first row's modulename_vchr.
                        m_objDclQuery.m_lngGetInterfaceDic(strConvert, strID, out dtbResult);


                        System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
                        lblName.Location = new System.Drawing.Point(0, InputNum * WidthHeight);
                        lblName.Text = dtbResult.Rows[0]["modulename_vchr"].ToString().Trim() + ":";
                        lblName.Size = new System.Drawing.Size(WidthLabel, 25);
                        lblName.Visible = true;
                        lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                        lblName.Name = "DicID" + i.ToString();
                        lblName.TabIndex = TabNUM;
                        TabNUM++;

                        ctlTextBoxItemSelected ctlTxt = new ctlTextBoxItemSelected();
                        // The selector fills the panel after the label; with a 500-pixel panel on
                        // the F11 form it is 500 - 120 - 20 = 360 pixels wide.
                        ctlTxt.Width = this.m_objViewer.pnlTop.Width - WidthLabel - 20;
                        // Rows stack by InputNum: on a non-F11 form the first dictionary row sits
                        // at y=0 and the second at y=25.
                        ctlTxt.Location = new System.Drawing.Point(WidthLabel, InputNum * WidthHeight);
                        ctlTextBoxItemSelected.TextBoxFilterColumn[] ColooArray =
                             {
                                new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr", "编码", 60),
                                new ctlTextBoxItemSelected.TextBoxFilterColumn("name_vchr", "名称", 60)
                            };
                        ctlTxt.Columns.AddRange(ColooArray);
                        ctlTxt.ValueMember = "code_vchr";
                        ctlTxt.DisplayMember = "name_vchr";
                        ctlTxt.DataSource = dtbResult;
                        // The selector is named by its dictionary ID so it can be found by that ID
                        // on the panel.
                        ctlTxt.Name = strID;
                        ctlTxt.TabIndex = TabNUM;
                        ctlTxt.ItemSelectedChanged += txtContent_ItemSelectedChanged;

                        TabNUM++;

                        this.m_objViewer.pnlTop.Controls.Add(lblName);
                        this.m_objViewer.pnlTop.Controls.Add(ctlTxt);
                        InputNum++;
                    }
                }
            }
            // Each prompt gets a label and a text box; on a non-F11 form they continue after the
            // dictionary rows, so after two dictionary rows the first prompt sits at y=50.
            if (this.m_objViewer.arrInputContent != null)
            {
                for (int i = 0; i < this.m_objViewer.arrInputContent.Length; i++)
                {
                    string strContent = this.m_objViewer.arrInputContent[i];


                    System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
                    // On the F11 form prompt rows are placed by their own index, giving y=30 for
                    // the first and y=60 for the second, and the label is 20 pixels narrower.
                    if (this.m_objViewer.Text == "请按F11刷医保卡")
                    {
                        lblName.Location = new System.Drawing.Point(0, (i + 1) * WidthHeight);
                        lblName.Size = new System.Drawing.Size(WidthLabel - 20, 25);

                    }
                    else
                    {
                        lblName.Location = new System.Drawing.Point(0, InputNum * WidthHeight);
                        lblName.Size = new System.Drawing.Size(WidthLabel, 25);
                    }
                    lblName.Text = strContent + ":";
                    lblName.Visible = true;
                    lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

                    lblName.Name = "InputID" + i.ToString();
                    lblName.Tag = strContent;
                    lblName.TabIndex = TabNUM;
                    TabNUM++;

                    System.Windows.Forms.TextBox txtContent = new System.Windows.Forms.TextBox();
                    txtContent.Width = this.m_objViewer.pnlTop.Width - WidthLabel - 20;
                    if (this.m_objViewer.Text == "请按F11刷医保卡")//证件号,医院编号,密码
                    {
                        txtContent.Location = new System.Drawing.Point(WidthLabel - 20, (i + 1) * WidthHeight);

                    }
                    else
                    {
                        txtContent.Location = new System.Drawing.Point(WidthLabel, InputNum * WidthHeight);
                    }
                    // The text box is named by its prompt text, and the label's Tag also keeps
                    // that text, so callers can find an input by its prompt.
                    txtContent.Name = strContent;
                    txtContent.TabIndex = TabNUM;
                    // The "医疗证号" box is read-only, and the "密码" box is masked with '*' and limited
                    // to 20 characters.
                    if (txtContent.Name == "医疗证号")
                    {
                        txtContent.ReadOnly = true;
                    }
                    else if (txtContent.Name == "密码")
                    {
                        txtContent.MaxLength = 20;
                        txtContent.PasswordChar = '*';
                        txtContent.Focus();
                    }
                    TabNUM++;

                    this.m_objViewer.pnlTop.Controls.Add(lblName);
                    this.m_objViewer.pnlTop.Controls.Add(txtContent);
                    InputNum++;
                }

            }
        }

        /// <summary>
        /// yb
        /// </summary>
        private void txtContent_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            // After any dictionary selection, focus moves to the top panel.
            this.m_objViewer.pnlTop.Focus();
        }
        #endregion
    }
    /// <summary>
    /// Each method stamps or filters by the current hjalriria's ID from the global settings. Each
    /// returns -1 for null or blank input, or when the service call throws. Exceptions are shown in
    /// a message box and are not rethrown.
    /// </summary>
    public class clsDcl_InsCodeRelationship : clsDomainController_Base
    {
        /// <summary>
        /// 新增yb编码字典对应
        /// </summary>
        /// <param name="p_objRelation"></param>
        /// <returns></returns>
        public long m_lngInsertCodeRelationship(ref clsInsCodeRelationshipVO p_objRelation)
        {
            // p_objRelation is passed by ref, so the service may replace the caller's reference; a
            // null object returns -1 without calling the service.
            long lngRes = -1;
            Inf_clsInsCodeRelationshipSvc svc = null;
            if (p_objRelation == null)
                return -1;

            try
            {
                // The hjalriria ID is written into the caller's object before the insert, so the
                // object is changed even if the insert fails.
                p_objRelation.m_strHjalririaId = s_strGetHosptialID();
                // A new service proxy is created for each call and is not kept between calls.
                svc = (Inf_clsInsCodeRelationshipSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsCodeRelationshipSvc>();
                lngRes = svc.m_lngInsertCodeRelationship(ref p_objRelation);
            }
            catch (Exception ex)
            {
                // Only the message is shown, and lngRes stays -1, which the caller receives.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (svc != null)
                    svc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询对应表
        /// </summary>
        /// <param name="p_dtdInfos"></param>
        /// <returns></returns>
        public long m_lngQueryCodeRelationship(out DataTable p_dtdInfos)
        {
            // p_dtdInfos is null before the call, so it stays null if the proxy creation throws.
            long lngRes = -1;
            p_dtdInfos = null;
            Inf_clsInsCodeRelationshipSvc svc = null;
            try
            {
                svc = (Inf_clsInsCodeRelationshipSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsCodeRelationshipSvc>();
                // Only relationships for the current hjalriria ID are asked for.
                lngRes = svc.m_lngQueryCodeRelationship(s_strGetHosptialID(), out p_dtdInfos);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (svc != null)
                    svc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads the ID from the global settings each time, so it follows whatever those settings
        /// hold at the moment of the call.
        /// </summary>
        private string s_strGetHosptialID()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }

        /// <summary>
        /// 更新yb编码对应
        /// </summary>
        /// <param name="p_objRelation"></param>
        /// <returns></returns>
        public long m_lngUpdateCodeRelationship(clsInsCodeRelationshipVO p_objRelation)
        {
            // As with insert, the hjalriria ID is written into the passed object before the
            // update, so the caller's object changes even if the update fails.
            long lngRes = -1;
            Inf_clsInsCodeRelationshipSvc svc = null;
            if (p_objRelation == null)
                return -1;
            try
            {
                p_objRelation.m_strHjalririaId = s_strGetHosptialID();
                svc = (Inf_clsInsCodeRelationshipSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsCodeRelationshipSvc>();
                lngRes = svc.m_lngUpdateCodeRelationship(p_objRelation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (svc != null)
                    svc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除yb编码对应
        /// </summary>
        /// <param name="p_strId"></param>
        /// <returns></returns>
        public long m_lngDeleteCodeRelationship(string p_strId)
        {
            long lngRes = -1;
            Inf_clsInsCodeRelationshipSvc svc = null;
            // A null, empty or whitespace ID returns -1 without calling the service.
            if (string.IsNullOrWhiteSpace(p_strId))
                return -1;
            try
            {
                svc = (Inf_clsInsCodeRelationshipSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInsCodeRelationshipSvc>();
                // The delete is scoped by both the record ID and the current hjalriria ID.
                lngRes = svc.m_lngDeleteCodeRelationship(p_strId, s_strGetHosptialID());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (svc != null)
                    svc = null;
            }
            return lngRes;
        }
    }

}
