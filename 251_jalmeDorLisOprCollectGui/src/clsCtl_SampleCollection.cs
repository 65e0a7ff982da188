/*
 * Controller behind a sample-collection form: it fills the department picker, turns the form's
 * filters into a query, loads application and sample rows into m_dtSampleList, binds that table to
 * the grid, and then applies collect, cancel, barcode, emergency and print updates to grid rows.
 * Every method reads controls through the form reference stored by Set_GUI_Apperance, so that call
 * must come first. Each update calls the domain object first and edits the in-memory row only when
 * the result is positive, so the grid matches the database without a new query. Row edits are
 * wrapped by setting the form's blnChanged to false and back to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.Control.Gui;
using System.Threading.Tasks;
using jalmeDor.Base.Global.Data;
using System.IO;
using jalmeDor.Base.Global.Info;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    public class clsCtl_SampleCollection:clsController_Base
    {
        #region 窗体和Domain变量
        /// <summary>
        /// Set only by Set_GUI_Apperance and null before it; every other member dereferences it.
        /// </summary>
        private frmSampleCollection m_objViewer;
        private clsDcl_SampleCollection m_objDomain;
        /// <summary>
        /// Department rows loaded once by m_mthInit and used as the data source of the department
        /// filter box.
        /// </summary>
        internal DataTable m_dtDept;
        #endregion

        #region 窗体初始化
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the form passed in is not a
            // frmSampleCollection.
            m_objViewer = (frmSampleCollection)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Charge-display setting read once in the constructor, turned into a string and sent as
        /// m_strShowCharge with every query.
        /// </summary>
        string m_strParm = null;
        /// <summary>
        /// Current result table. Each query replaces it, and the update methods edit its rows and
        /// commit them.
        /// </summary>
        internal DataTable m_dtSampleList = null;
        /// <summary>
        /// Passed unchanged to every app-and-sample query; nothing in this class assigns it.
        /// </summary>
        internal string m_strHjalririaID = null;
        public clsCtl_SampleCollection()
        {
            m_objDomain = new clsDcl_SampleCollection();
            m_strParm = clsLisSetting.intShowChargeInfo().ToString();
        }
        #endregion

        #region 初始化
        internal void m_mthInit()
        {
            try
            {
                //加载科室下拉框

                long lngRes = m_objDomain.m_lngGetDeptInfo(out m_dtDept);
                // On failure only a message is shown. The columns and bindings below are still set
                // up with whatever m_dtDept holds.
                if (lngRes <= 0 || m_dtDept == null)
                {
                    MessageBox.Show("获取科室信息失败！", m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The ID column gets width 0, while name, pinyin code and code get 120 each.
                // DisplayMember shows the name, and ValueMember makes SelectedValue return
                // deptid_chr, which the query reads.
                m_objViewer.m_txtAppDeptQuery.Columns.AddRange(new TextBoxFilterColumn[]{
                   new TextBoxFilterColumn("deptid_chr","科室ID",0),
                   new TextBoxFilterColumn("deptname_vchr","科室名称",120),
                   new TextBoxFilterColumn("pycode_chr","拼音码",120),
                   new TextBoxFilterColumn("code_vchr", "编码", 120),
                });
                m_objViewer.m_txtAppDeptQuery.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAppDeptQuery.ValueMember = "deptid_chr";
                m_objViewer.m_txtAppDeptQuery.DataSource = m_dtDept;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, m_objViewer.MESSAGETITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 查询申请单
        /// <summary>
        /// 查询申请单
        /// </summary>
        public void m_mthQuerySampleInfo()
        {
            clsQuerySampleCollection objQuerySampleCollectionVO = new clsQuerySampleCollection();

            //设置查询日期
            objQuerySampleCollectionVO.m_strFromDate = m_objViewer.m_dtpFromDate.Value.ToString("yyyy-MM-dd 00:00:00");
            objQuerySampleCollectionVO.m_strToDate = m_objViewer.m_dtpToDate.Value.ToString("yyyy-MM-dd 23:59:59");

            #region 查询条件
            string strVal = null;
            // An empty SelectedValue leaves the department filter unset, so all departments match.
            strVal = m_objViewer.m_txtAppDeptQuery.SelectedValue;
            //申请科室
            if (!string.IsNullOrEmpty(strVal))
            {
                objQuerySampleCollectionVO.m_strAppDeptID = strVal.Trim();
            }

            //病历号
            strVal = m_objViewer.txtPatientCardID.Text.Trim();
            if (!string.IsNullOrEmpty(strVal))
            {
                // Short card numbers are left-padded with zeros to 10 characters, for example
                // "1234" becomes "0000001234"; 10 or more characters are sent as typed.
                if (strVal.Length < 10)
                {
                    objQuerySampleCollectionVO.m_strPatientCard = strVal.PadLeft(10, '0');
                }
                else
                {
                    objQuerySampleCollectionVO.m_strPatientCard = strVal;
                }
            }
            strVal = m_objViewer.txtPatientName.Text.Trim();
            //姓名
            if (!string.IsNullOrEmpty(strVal))
            {
                // The name is wrapped in % wildcards so it can match anywhere in a name, for
                // example "Li" becomes "%Li%".
                objQuerySampleCollectionVO.m_strPatientName = "%" + strVal + "%";
            }
            //采样情况
            if (m_objViewer.m_rdbSampled.Checked)
            {
                objQuerySampleCollectionVO.m_strCollectStatus = "1";
            }
            if (m_objViewer.m_rdbNotSampled.Checked)
            {
                objQuerySampleCollectionVO.m_strCollectStatus = "0";
            }
            if (m_objViewer.m_rdbAll.Checked)
            {
                objQuerySampleCollectionVO.m_strCollectStatus = "2";
            }

            //送检情况
            if (m_objViewer.m_rabNoResumption.Checked)
            {
                objQuerySampleCollectionVO.m_strAcceptStatus = "0";
            }
            if (m_objViewer.m_rabResumption.Checked)
            {
                objQuerySampleCollectionVO.m_strAcceptStatus = "1";
            }
            if (m_objViewer.m_rabAllresumption.Checked)
            {
                objQuerySampleCollectionVO.m_strAcceptStatus = "2";
            }

            #endregion

            objQuerySampleCollectionVO.m_strShowCharge = m_strParm;

            long lngRes = 0;
            // The out parameter replaces m_dtSampleList with a new table, or with null.
            lngRes = m_objDomain.m_lngGetAppAndSampleInfo(objQuerySampleCollectionVO, m_strHjalririaID, out m_dtSampleList);

            //如果填写了病历号，查询出的数据是空的，则查一次登记号，再查一次标签
            if (m_dtSampleList != null && m_dtSampleList.Rows.Count == 0)
            {
                DataTable dtTemp = new DataTable();
                m_objDomain.m_lngGetPatientCardNoByPeNo(m_objViewer.txtPatientCardID.Text.Trim(), out dtTemp);
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    objQuerySampleCollectionVO.m_strPatientCard = dtTemp.Rows[0]["patientcardid_chr"].ToString();
                    lngRes = m_objDomain.m_lngGetAppAndSampleInfo(objQuerySampleCollectionVO, m_strHjalririaID, out m_dtSampleList);
                }
            }
            // When str4022 is non-blank, only rows whose sample_type_id_chr is in
            // lstRoleToSampleType are kept. Loading them into a Clone of the schema means no match
            // yields an empty table that still has all its columns.
            if (!string.IsNullOrWhiteSpace(m_objViewer.str4022) && m_dtSampleList != null)
            {
                DataTable dt = m_dtSampleList.Clone();
                m_dtSampleList.AsEnumerable().Where(x => m_objViewer.lstRoleToSampleType.Contains(x["sample_type_id_chr"].ToString())).CopyToDataTable(dt, LoadOption.OverwriteChanges);
                m_dtSampleList = dt;
            }
            // The grid is rebound to every result table, including an empty one, so it always
            // shows the same table that m_dtSampleList holds.
            if (m_dtSampleList != null)
            {
                m_objViewer.m_dgSampleList.DataSource = m_dtSampleList;
            }

            //未采样时将默认全选采集
            if (m_objViewer.m_rdbNotSampled.Checked)
            {
                m_objViewer.chkSelectAll.Checked = true;
                m_objViewer.m_dgSampleList.Rows.Cast<DataGridViewRow>().ToList().ForEach(x => x.Cells[0].Value = "T");
            }
            else
            {
                m_objViewer.chkSelectAll.Checked = false;
            }
        }

        #endregion

        #region 相应标本记录改变事件，显示记录对应的标本详细信息
        /// <summary>
        /// 查询详细标本信息
        /// </summary>
        public void m_mthQuerySampleDetailInfo()
        {
            long lngRes = 0;
            string m_strSampleID;

            //如果记录行数大于0
            if (m_objViewer.m_dgSampleList.SelectedRows.Count > 0)
            {
                // Only the first selected row counts when several are selected.
                m_strSampleID =m_objViewer.m_dgSampleList.SelectedRows[0].Cells["m_colSampleID"].Value.ToString().Trim();
            }
            else
            {
                return;
            }

            //锁定列表
            m_objViewer.m_dgSampleList.Enabled = false;

            clsSampleInfo objSampleInfoVO=null;
            // The detail query and the age calculation run on a pool thread. lngRes and
            // objSampleInfoVO are captured and read by the continuation, which
            // FromCurrentSynchronizationContext schedules back on the calling UI thread. That
            // scheduler call throws if there is no current context, so this method must be called
            // from the UI thread.
            Task.Factory.StartNew(() =>
            {
                //获取详细标本信息
                lngRes = m_objDomain.m_lngQuerySampleDetailInfo(m_strSampleID, out objSampleInfoVO);
                string strBirthDay = objSampleInfoVO == null ? null : objSampleInfoVO.m_strBirthDay;
                // The age is computed only when a birthday is present. It is measured to the
                // collect date if one is set, otherwise to the time from clsGetCurrentTime. An
                // unparseable collect date makes Convert.ToDateTime throw FormatException inside
                // the task.
                if(!String.IsNullOrEmpty(strBirthDay)){
                    DateTime dtmColDate = DateTime.Now;
                    if (!String.IsNullOrEmpty(objSampleInfoVO.m_strCollectDate))
                        dtmColDate = Convert.ToDateTime(objSampleInfoVO.m_strCollectDate);
                    else
                        dtmColDate = new clsGetCurrentTime().m_dtmDateTimeNow();

                    string strAge = clsCalculateAge.m_strCalAge(strBirthDay, dtmColDate, enmHjalriria.YANTAI_ZHIFUYIYUAN);
                    objSampleInfoVO.m_strAge = strAge;
                }
            }).ContinueWith((p) =>
                {
                    //在界面上显示标本详细信息
                    if (lngRes > 0 && objSampleInfoVO != null)
                    {
                        m_objViewer.m_mthSetSampleInfo(objSampleInfoVO);
                    }

                    //界面解锁
                    m_objViewer.m_dgSampleList.Enabled = true; 

                }, TaskScheduler.FromCurrentSynchronizationContext());

        }
        #endregion

        #region 更新采集（重打，重绑，绑定条码，示教盒扫描，）
        /// <summary>
        /// 更新采集信息，当标签非空时为绑定条码
        /// </summary>
        public long m_mthUpdateBarcode()
        {//大于0成功，等于0最后一步没有成功，小于0失败
            // Returns 0 with no selected row or an empty barcode, -1 for a duplicate barcode, and
            // otherwise the result of the bind or rebind call.
            long lngRes = 0;
            //未选中标本信息
            if (m_objViewer.m_dgSampleList.SelectedRows.Count <= 0)
            {
                return lngRes;
            }

            //标本id
            string strSampleID = m_objViewer.m_dgSampleList.SelectedRows[0].Cells["m_colSampleID"].Value.ToString();
            //标签
            string strBarcode = m_objViewer.m_txtBarCode.Text.Trim();
            if (string.IsNullOrEmpty(strBarcode))
            {
                return lngRes;
            }
            int intCnt = 0;

            //查询标签是否已存在
            lngRes = m_objDomain.m_lngQueryBarcode(strSampleID, strBarcode, out intCnt);

                //弹出提示框
                if (intCnt > 0)
                {
                    // For a duplicate, the box is cleared and focused for retyping and nothing is
                    // written.
                    MessageBox.Show("该条码已存在,请重新输入", "检验采集信息提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_txtBarCode.Text = "";
                    m_objViewer.m_txtBarCode.Focus();
                    return -1;
                }

                lngRes = 0;
                LisSampleStatus intStatus;//标本状态

                //标本状态
                intStatus = (LisSampleStatus)Convert.ToInt32(m_objViewer.m_dgSampleList.SelectedRows[0].Cells["m_colStatus"].Value.ToString());

                string strSamplingDate = m_objViewer.m_dtpSamplingDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string strLoginID = m_objViewer.m_strLoginID;

                //重绑-更新绑定
                if (m_objViewer.blnReBind)
                {
                    lngRes = m_objDomain.m_lngRebindBarcode(strSampleID, strLoginID);
                }
                else
                {
                    //绑定或更新标签
                    lngRes = m_objDomain.m_lngUpdateBarcode(strBarcode, strSampleID, strLoginID, strSamplingDate, intStatus);
                }

                if (lngRes > 0)
                {
                    if (!m_objViewer.blnReBind)
                    {
                        //修改内存中的datatable
                        DataRow dr = ((DataRowView)m_objViewer.m_dgSampleList.SelectedRows[0].DataBoundItem).Row;
                        // Only normal binding mirrors the result locally: barcode_vchr takes the
                        // new barcode.
                        dr["barcode_vchr"] = strBarcode;

                        //如果状态还是未采样，则改为已采样
                        if (intStatus == LisSampleStatus.InitialStatus ||
                            intStatus == LisSampleStatus.Invalid)
                        {
                            dr["status_int"] = (int)LisSampleStatus.Collected;
                        }

                        // Commits the row edits so the table holds no pending changes.
                        m_dtSampleList.AcceptChanges();

                        // After a successful bind, the barcode box, sampling date, confirm button
                        // and rebinding button are locked.
                        m_objViewer.m_txtBarCode.ReadOnly = true;
                        m_objViewer.m_dtpSamplingDate.Enabled = false;
                        m_objViewer.m_btnConfirm.Enabled = false;
                        m_objViewer.m_cmdReBinding.Enabled = false;
                    }
                }
            

            return lngRes;

        }
        #endregion
        #region 急诊状态更新
        /// <summary>
        /// 更新急诊状态
        /// </summary>
        public void m_mthUpdateEmergency()
        {
            if (m_objViewer.m_dgSampleList.SelectedRows.Count <= 0)
            {
                return;
            }
            string strFlagEmergence = m_objViewer.m_txtFlagEmergency.Text;
            string strSampleID = m_objViewer.m_dgSampleList.SelectedRows[0].Cells["m_colSampleID"].Value.ToString();
            // The text acts as a toggle. "急诊" means the sample is currently an emergency, so 0 is
            // sent to clear it; any other text sends 1. For example, empty text gives 1, and on
            // success the box shows a red "急诊" and emergency_int becomes 1.
            int intFlag = 0;
            //根据急诊标志判断提交数据
            if (strFlagEmergence == "急诊")
            {
                intFlag = 0;
            }
            else
            {
                intFlag = 1;
            }
            long lngRes = 0;

            lngRes = m_objDomain.m_lngUpdateEmergency(strSampleID, intFlag, m_objViewer.m_strLoginID);

            if (lngRes > 0)
            {
                // blnChanged is false while the bound row is edited and set back to true
                // afterwards.
                m_objViewer.blnChanged = false;

                //修改内存中的datatable
                DataRow dr = ((DataRowView)m_objViewer.m_dgSampleList.SelectedRows[0].DataBoundItem).Row;

                if (intFlag == 1)
                {
                    m_objViewer.m_txtFlagEmergency.Text = "急诊";
                    m_objViewer.m_txtFlagEmergency.ForeColor = Color.Red;
                    dr["emergency_int"] = 1;
                    m_dtSampleList.AcceptChanges();
                }
                else
                {
                    m_objViewer.m_txtFlagEmergency.Text = "";
                    m_objViewer.m_txtFlagEmergency.ForeColor = Color.Black;
                    dr["emergency_int"] = 0;
                    m_dtSampleList.AcceptChanges();
                }

                m_objViewer.blnChanged = true;

            }
        }
        #endregion
        #region 单个采集或取消采集
        /// <summary>
        /// 采集
        /// <param name="dgr">对应的数据表格中的行</param>
        /// </summary>
        public void m_mthUpdateCollect(DataGridViewRow dgr)
        {
            // A null row is ignored without any message.
            if (dgr == null) return;
            //标本id
            string strSampleID = dgr.Cells["m_colSampleID"].Value.ToString();
            //生理情况

            string strPhysiological = (m_objViewer.cboPhysiological.SelectedItem as DataRowView)["physiologicalid_vchr"].ToString();

            //当前状态
            LisSampleStatus intStatus = (LisSampleStatus)Convert.ToInt32(dgr.Cells["m_colStatus"].Value.ToString());

            //采集
            if (intStatus == LisSampleStatus.InitialStatus)
            {
                long lngRes = 0;
                string strSamplingDate = m_objViewer.m_dtpSamplingDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                //执行更新
                lngRes = m_objDomain.m_lngUpdateCollect(strSampleID, m_objViewer.m_strLoginID,
                    strSamplingDate, intStatus, strPhysiological);


                if (lngRes > 0)
                {
                    m_objViewer.blnChanged = false;

                    //修改内存中的datatable
                    DataRow dr = ((DataRowView)dgr.DataBoundItem).Row;
                    // The row edits are not committed with AcceptChanges here and stay pending in
                    // the table.
                    dr["collect_status"] = "已采样";
                    dr["status_int"] = (int)LisSampleStatus.Collected;

                    m_objViewer.blnChanged = true;
                }


            }
        }

        #endregion

        #region 批量采集或取消采集
        /// <summary>
        /// 采集或取消采集
        /// </summary>
        public void m_mthUpdatePrint()
        {
        }
        #endregion

        #region 应用急诊刷新
        /// <summary>
        /// 应用急诊刷新
        /// </summary>
        /// <param name="p_dtResult">急诊数据结果</param>
        /// <returns>执行结果</returns>
        public long m_lngAppEmergency(out DataTable p_dtResult)
        {
            //执行结果
            long lngRes = 0;

            // Pass-through: the domain fills p_dtResult and its result code is returned unchanged.
            lngRes = m_objDomain.m_lngAppEmergency(out p_dtResult);

            return lngRes;
        }
        #endregion

        #region 打印申请单更新
        /// <summary>
        /// 打印后更新申请状态信息
        /// </summary>
        public void m_mthUpdatePrintApp(DataGridViewRow dgr)
        {
            // A null row is ignored. Its status cell is parsed as an integer, just as in the
            // collect methods.
            if (dgr == null) return;
            //申请id
            string strSampleID = dgr.Cells["m_colSampleID"].Value.ToString();
            //采集时间
            string strSamplingDate = m_objViewer.m_dtpSamplingDate.Value.ToString("yyyy-MM-dd HH:mm:ss");


            //当前状态
            LisSampleStatus intStatus = (LisSampleStatus)Convert.ToInt32(dgr.Cells["m_colStatus"].Value.ToString());

            // With a non-zero collect type and a row not yet marked "打印", the status sent is
            // forced to InitialStatus. On success the row is set to printed, "已采样" and
            // Collected either way.
            if (m_objViewer.intCollectType != 0 && dgr.Cells["m_colIsPrint"].Value.ToString() != "打印")
            {
                intStatus = LisSampleStatus.InitialStatus;
            }

            long lngRes = 0;
            //申请更新
            lngRes = m_objDomain.m_lngUpdatePrintApp(strSampleID, m_objViewer.m_strLoginID,
                strSamplingDate, intStatus);

            if (lngRes > 0)
            {
                m_objViewer.blnChanged = false;


                //修改内存中的datatable
                DataRow dr = ((DataRowView)dgr.DataBoundItem).Row;

                //打印状态
                dr["print_num"] = "打印";
                //采样状态
                dr["collect_status"] = "已采样";
                //显示状态
                dr["status_int"] = (int)LisSampleStatus.Collected;

                m_objViewer.blnChanged = true;
            }
        }
        #endregion

        #region 用DataWindow打印
        public void m_mthPrintByDataWindow(string p_strSampleID, int m_intMoudle, string p_strPrintName, string p_strHjalriria)
        {
            // Print content is loaded by sample ID first, then printed with the module number and
            // printer name.
            clsBarcodeDataWindowPrint objClsBarcodeDataWindowPrint = new clsBarcodeDataWindowPrint();
            objClsBarcodeDataWindowPrint.m_mthGetBarcodePrintContentBySampleID(p_strSampleID);
            objClsBarcodeDataWindowPrint.m_mthPrint(m_intMoudle, p_strPrintName);

        }
        #endregion

        #region 传标本标尾打印
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_strSampleID">申请单id</param>
        /// <param name="p_strPrintName">打印机名字</param>
        public void m_mthPrint(string p_strSampleID, string p_strPrintName)
        {
            // Content must be loaded by sample ID before m_mthPrint sends it to the named printer.
            clsBarcodeApplyPrint objPrint = new clsBarcodeApplyPrint();

            objPrint.m_mthGetBarcodePrintContentBySampleID(p_strSampleID);

            objPrint.m_mthPrint(p_strPrintName);
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_strSampleID">申请单id</param>
        /// <param name="p_strPrintName">打印机名字</param>
        public void m_mthPrintView(string p_strSampleID, string p_strPrintName)
        {
            clsBarcodeApplyPrint objPrint = new clsBarcodeApplyPrint();

            // Same loading as m_mthPrint, but the content goes to a preview for the named printer
            // instead.
            objPrint.m_mthGetBarcodePrintContentBySampleID(p_strSampleID);

            objPrint.m_mthPrintPreview(p_strPrintName);
        }
        #endregion

        #region 采集
        /// <summary>
        /// 采集
        /// </summary>
        internal void m_mthSetCollect()
        {
            //未选中标本信息
            if (m_objViewer.m_dgSampleList.SelectedRows.Count <= 0)
            {
                return;
            }
            long lngRes = 0;
            //标本id
            string strSampleID = null;

            //采集时间
            string strSamplingDate = m_objViewer.m_dtpSamplingDate.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string strLoginID = m_objViewer.m_strLoginID;
            //根据采集模式执行相应方法
            for (int intLoop = 0; intLoop < m_objViewer.m_dgSampleList.SelectedRows.Count; intLoop++)
            {
                //标本id
                strSampleID = m_objViewer.m_dgSampleList.SelectedRows[intLoop].Cells["m_colSampleID"].Value.ToString();

                //当前状态
                LisSampleStatus intStatus =
                    (LisSampleStatus)Convert.ToInt32(m_objViewer.m_dgSampleList.SelectedRows[intLoop].Cells["m_colStatus"].Value.ToString());

                lngRes = m_objDomain.m_lngUpdateCollect(strSampleID, strLoginID
                    , strSamplingDate, intStatus, "");

                if (lngRes < 0)
                {
                    return;
                }

            }

            //修改内存中的datatable
            m_dtSampleList.AcceptChanges();

        }

        #endregion

        public void m_mthInsert()
        {
            Image image1 =Image.FromFile(@"D:\code\0001807-ps.jpg");

            MemoryStream m = new MemoryStream();
            image1.Save(m, ImageFormat.Jpeg);
            byte[] buffer = m.ToArray();
            long lngRes = 0;
            lngRes = m_objDomain.m_lngInsert("0001809", buffer);

            image1 = Image.FromFile(@"D:\code\0001808-ps.jpg");
            m = new MemoryStream();
            image1.Save(m, ImageFormat.Jpeg);
            buffer = m.ToArray();

            lngRes = m_objDomain.m_lngInsert("0001819", buffer);
        }

        /// <summary>
        /// 取消采集
        /// </summary>
        /// <param name="dgr">对应的数据表格中的行</param>
        public void m_mthCancelCollect(DataGridViewRow dgr)
        {
            if (dgr == null) return;
            // Any exception is logged through clsLogText and swallowed, so the caller gets no
            // error.
            try
            {
                //标本id
                string strSampleID = dgr.Cells["m_colSampleID"].Value.ToString();
                //生理情况

                string strPhysiological = (m_objViewer.cboPhysiological.SelectedItem as DataRowView)["physiologicalid_vchr"].ToString();

                //当前状态
                LisSampleStatus intStatus = (LisSampleStatus)Convert.ToInt32(dgr.Cells["m_colStatus"].Value.ToString());
                //取消采集
                if (intStatus == LisSampleStatus.Collected)
                {
                    long lngRes = 0;
                    lngRes = m_objDomain.m_lngCancelCollect(strSampleID, m_objViewer.m_strLoginID, strPhysiological);

                    if (lngRes > 0)
                    {
                        m_objViewer.blnChanged = false;
                        //修改内存中的datatable
                        DataRow dr = ((DataRowView)dgr.DataBoundItem).Row;
                        dr["collect_status"] = "";
                        dr["status_int"] = 0;

                        m_objViewer.blnChanged = true;
                    }
                }
            }
            catch(Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
        }
        #region 取消采集
        #region 取消采集
        /// <summary>
        /// Returns false for a null or empty list, a non-positive domain result or an exception,
        /// which is logged. The employee ID sent comes from LoginInfo rather than m_strLoginID. The
        /// finally block restores blnChanged to true on every path after the domain call starts.
        /// </summary>
        public bool m_blnCancelCollect(List<string> p_lstSampleID)
        {
            if (p_lstSampleID == null || p_lstSampleID.Count <= 0)
            {
                return false;
            }

            long lngRes = -1;
            m_objViewer.blnChanged = false;
            try
            {

                lngRes = m_objDomain.m_lngCancelCollect(p_lstSampleID,m_objViewer.LoginInfo.m_strEmpID);

                if (lngRes > 0)
                {
                    // Rows are taken from the grid's current DataSource. If it is not a DataTable
                    // or has no rows, nothing is changed locally, yet the method still returns
                    // true.
                    DataTable dataRes = m_objViewer.m_dgSampleList.DataSource as DataTable;
                    if (dataRes != null && dataRes.Rows.Count > 0)
                    {
                        // Each ID scans all rows, so n IDs over m rows cost n times m checks. A
                        // repeated ID just resets the same rows again.
                        foreach (string strSampleID in p_lstSampleID)
                        {
                            var rs = from DataRow r in dataRes.Rows
                                     where r["sample_id_chr"].ToString() == strSampleID
                                     select r;
                            if (rs != null)
                            {
                                foreach (DataRow rSampleRow in rs)
                                {
                                    rSampleRow["collect_status"] = "";
                                    rSampleRow["status_int"] = 0;
                                    // EndEdit closes the edit without AcceptChanges, so the reset
                                    // rows remain marked as modified.
                                    rSampleRow.EndEdit();
                                }
                            }
                        }
                    }
                    return true;
                }
            }
            catch(Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }
            finally
            {
                m_objViewer.blnChanged = true;
            }


            return false;
        }
        #endregion
        #endregion
    }
}
