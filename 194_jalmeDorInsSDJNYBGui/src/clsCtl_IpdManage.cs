/*
 * Drives the inpatient insurance form by loading a patient's charge lines from the domain layer,
 * adding lookup and computed columns, working out each line's self-pay ratio and binding the
 * result to the charge grid. Grid selections then feed batched uploads to the insurance interface.
 * Other actions cancel registration, discharge, settlement or uploaded fees, reload registration
 * data and save returned base64 reports as PDF files. Set_GUI_Apperance must run first, because
 * every method reads the form through m_objViewer. m_mthShowAllFeeDetail loads dtb_SelfPayRatio
 * before m_mthFillData calls CalculateSelfPayRatio for each row.
 */
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
// using jalmeDor.Ins.Base; (no part of the tree holds this namespace)
// using jalmeDor.Ins.SDJNYB.Gui.Helper; (no part of the tree holds this namespace)
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.Charge.Gui;
using jalmeDor.Ipd.ValueObject;
// using jalmeDor.Ipd.ValueObject.Enum; (no part of the tree holds this namespace)
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using Newtonsoft.Json;
using System.Threading.Tasks;
// using jalmeDor.Ins.SDJNYB.Gui.Service.ComputerDictionary; (no part of the tree holds this namespace)
using System.Collections.Concurrent;
using O2S.Components.PDFRender4NET;
// using jalmeDor.Pub.Utility.Helper; (no part of the tree holds this namespace)
using System.IO;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    /// <summary>
    /// 医保部分业务相关处理类
    /// </summary>
    public class clsCtl_IpdManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 被调用窗体
        /// </summary>
        frmYBIpdManage m_objViewer;

        /// <summary>
        /// Keeps the hosting form as frmYBIpdManage after the base setup. The cast throws if a
        /// different form type is passed. Every other method reads controls and UserData through
        /// m_objViewer, so this has to run before any of them.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYBIpdManage)frmMDI_Child_Base_in;

        }

        #region 查询变量

        private Color CustomBackColor = Color.FromArgb(235, 240, 235);

        /// <summary>
        /// 域事件对象
        /// </summary>
        private clsDcl_Common objDomain = null;

        /// <summary>
        /// 费用明细查询结果
        /// </summary>
        internal DataView dvMonitor;

        #endregion

        /// <summary>
        /// Self-pay ratio rows loaded by m_mthShowAllFeeDetail for the date span of the charges.
        /// CalculateSelfPayRatio filters this table per item. While it is null, every lookup falls
        /// through to the default return codes 3 or 0.
        /// </summary>
        public DataTable dtb_SelfPayRatio = null;

        /// <summary>
        /// 执行科室基础信息
        /// </summary>
        private DataTable m_dtbExecDept = null;

        /// <summary>
        /// Guards the row writes inside the Parallel.ForEach in m_mthFillData, because DataRow
        /// writes into one DataTable from several threads are not synchronised by ADO.NET.
        /// </summary>
        object lockObj = new object();

        #region 方法

        /// <summary>
        /// 有参构造
        /// </summary>
        public clsCtl_IpdManage()
        {
            // The domain object carries the database calls used below, so it is built here before
            // any method can run.
            objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// Fills p_objDeptArr with one clsDepartmentVO per department row that the query service
        /// returns for the user. It stays null when the call fails, returns a non-positive code or
        /// finds no rows.
        /// </summary>
        public void m_mthGetDepartmentByUserID(string strID, out clsDepartmentVO[] p_objDeptArr)
        {
            p_objDeptArr = null;
            DataTable dtbDepartmentArr = null;
            long lngRes = 0;

            Inf_clsInsSDJNYBQuery objCssdSvc = null;
            try
            {
                // Uses a fresh service proxy per call. Any exception is only logged, which leaves
                // lngRes at 0, so the row loop below is skipped and dtbDepartmentArr is never
                // dereferenced.
                objCssdSvc = clsServiceProxyFactory.Create<Inf_clsInsSDJNYBQuery>();
                lngRes = objCssdSvc.m_mthGetDepartmentByUserID(strID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbDepartmentArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件iCare.Ins.GZYBProjectApi.Svc.Inf_clsInsGZYBQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objCssdSvc != null)
                {
                    objCssdSvc = null;
                }
            }

            if (lngRes > 0 && dtbDepartmentArr.Rows.Count > 0)
            {
                p_objDeptArr = new clsDepartmentVO[dtbDepartmentArr.Rows.Count];
                for (int i = 0; i < dtbDepartmentArr.Rows.Count; i++)
                {
                    p_objDeptArr[i] = new clsDepartmentVO();

                    p_objDeptArr[i].strDeptID = dtbDepartmentArr.Rows[i]["DEPTID_CHR"].ToString().Trim();
                    p_objDeptArr[i].strModify_Date = dtbDepartmentArr.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    p_objDeptArr[i].strDeptName = dtbDepartmentArr.Rows[i]["DEPTNAME_VCHR"].ToString().Trim();
                    // An empty INPATIENTOROUTPATIENT_INT becomes 0. Any other text goes through
                    // int.Parse, so a non-numeric value throws here.
                    if (dtbDepartmentArr.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim() != "")
                    {
                        p_objDeptArr[i].intInPatientOrOutPatient = int.Parse(dtbDepartmentArr.Rows[i]["INPATIENTOROUTPATIENT_INT"].ToString().Trim());
                    }
                    else
                    {
                        p_objDeptArr[i].intInPatientOrOutPatient = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the ratio choice for one order straight to the domain layer and returns its
        /// result code unchanged.
        /// </summary>
        public long m_lngInsertOrUpdateSelfPayRatioDetail(string orderID, decimal selfPayRatio,string sbjglx, string selfPaySM, int type, string xzbz, string itemid)
        {
            return objDomain.m_lngInsertOrUpdateSelfPayRatioDetail(orderID, selfPayRatio, sbjglx, selfPaySM, type, xzbz, itemid);
        }

        /// <summary>
        /// 显示所有费用明细
        /// </summary>
        /// <param name="p_dvReulst"></param>
        public void m_mthShowAllFeeDetail(DataView p_dvReulst, string expression)
        {
            // Reloads the charges for the patient's register ID and rebuilds the filtered list. It
            // then fetches self-pay ratios for that list's date span and hands the whole charge
            // table to m_mthFillData. The incoming p_dvReulst is only reassigned locally, so the
            // caller's view is not changed.
            DataTable dtResult = null;
            var lngRes = objDomain.m_lngGetChargeInfoByID(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID,1,0, out dtResult);
            // With no charge rows the method returns before touching the grid, so the data already
            // shown stays in place.
            if (dtResult.Rows.Count > 0)
            {
                // The fresh table is stored on the patient control and then read back as
                // dtChargeInfo, so later code using that control sees the same reloaded table.
                m_objViewer.ucPatientInfo.dtDayAccountDetial = dtResult;
                p_dvReulst = dtResult.DefaultView;
            }
            else {
                return;
            }
        
            DataTable dtChargeInfo = m_objViewer.ucPatientInfo.dtDayAccountDetial;

            #region 下面的代码是为了解决不能按医嘱打印每日清单的问题


            DataTable dtbOrder = null;

            // Order rows for the same registration supply the columns that charge rows take from
            // their parent order through the drOrder relation.
            long p_lngResult = objDomain.m_lngGetOrderPenoByRegID(m_objViewer.ucPatientInfo.RegisterID, out dtbOrder);

            int count = dtChargeInfo.Rows.Count;
            // The order-based columns are handled only when there are charges and the order query
            // returned a positive code. Otherwise the table continues without them.
            if (count > 0 && p_lngResult > 0)
            {
                DataSet dtsPrint = null;

                // A DataTable can belong to only one DataSet, so an existing owner set is reused.
                // Its relations and constraints are removed first, because tables that relations
                // still reference cannot be cleared out of a set.
                if (dtChargeInfo.DataSet == null)
                {
                    dtsPrint = new DataSet();
                }
                else
                {
                    dtsPrint = dtChargeInfo.DataSet;
                    foreach (DataTable dtb in dtsPrint.Tables)
                    {
                        dtb.Constraints.Clear();
                        dtb.ParentRelations.Clear();
                        dtb.ChildRelations.Clear();
                    }
                    dtsPrint.Relations.Clear();
                    dtsPrint.Tables.Clear();
                }

                dtChargeInfo.TableName = "dtSource";
                dtsPrint.Tables.Add(dtChargeInfo);

                if (dtbOrder.Rows.Count > 0)
                {

                    dtbOrder.TableName = "dtbOrder";
                    dtsPrint.Tables.Add(dtbOrder);

                    // Built without constraints, so charges whose orderid_chr has no order row are
                    // allowed. For those rows the parent-based columns below evaluate to null.
                    DataRelation dr = new DataRelation("drOrder", dtbOrder.Columns["orderid_chr"], dtChargeInfo.Columns["orderid_chr"], false);
                    dtsPrint.Relations.Add(dr);

                    if (!dtChargeInfo.Columns.Contains("partid_vchr"))
                    {
                        DataColumn colrecno = new DataColumn("recno", typeof(string));
                        colrecno.DefaultValue = "";
                        dtChargeInfo.Columns.Add(colrecno);

                        // Set after Add so the expression can resolve the drOrder relation through
                        // the table's DataSet. The column then becomes read-only and follows the
                        // parent order row.
                        colrecno.Expression = "Parent(drOrder).recno";
                    }

                    if (!dtChargeInfo.Columns.Contains("partid_vchr"))
                    {
                        DataColumn colpartid_vchr = new DataColumn("partid_vchr", typeof(string));
                        colpartid_vchr.DefaultValue = "";
                        dtChargeInfo.Columns.Add(colpartid_vchr);

                        colpartid_vchr.Expression = "Parent(drOrder).partid_vchr";
                    }

                    if (!dtChargeInfo.Columns.Contains("executetype_int"))
                    {
                        DataColumn colexecutetype_int = new DataColumn("executetype_int", typeof(string));
                        colexecutetype_int.DefaultValue = "";
                        dtChargeInfo.Columns.Add(colexecutetype_int);

                        colexecutetype_int.Expression = "Parent(drOrder).executetype_int";
                    }


                    dtChargeInfo.Constraints.Clear();
                    dtChargeInfo.ParentRelations.Clear();
                    dtChargeInfo.ChildRelations.Clear();
                }
                else
                {
                    // Without order rows the same columns are added as plain columns defaulting to
                    // an empty string. Code reading them therefore finds them present either way.
                    if (!dtChargeInfo.Columns.Contains("partid_vchr"))
                    {
                        DataColumn colrecno = new DataColumn("recno", typeof(string));
                        colrecno.DefaultValue = "";
                        dtChargeInfo.Columns.Add(colrecno);
                    }

                    if (!dtChargeInfo.Columns.Contains("partid_vchr"))
                    {
                        DataColumn colpartid_vchr = new DataColumn("partid_vchr", typeof(string));
                        colpartid_vchr.DefaultValue = "";
                        dtChargeInfo.Columns.Add(colpartid_vchr);
                    }

                    if (!dtChargeInfo.Columns.Contains("executetype_int"))
                    {
                        DataColumn colexecutetype_int = new DataColumn("executetype_int", typeof(string));
                        colexecutetype_int.DefaultValue = "";
                        dtChargeInfo.Columns.Add(colexecutetype_int);
                    }
                }
            }


            #endregion       

            // RowFilter takes the caller's expression in DataView filter syntax. ToTable then
            // copies the filtered, date-sorted rows into a detached table, and the count and the
            // min/max dates below use that copy.
            p_dvReulst = new DataView(dtChargeInfo);

            //根据查询条件重新进行过滤
            p_dvReulst.RowFilter = expression;

            // Sorting ascending by charge time sets the row order that ToTable copies.
            p_dvReulst.Sort = "chargeactive_dat asc";

            p_dvReulst = new DataView(p_dvReulst.ToTable());
            m_objViewer.m_gdvChargeDetail.DataSource = null;
            // The wait cursor stays on until one of the branches below resets it after the grid
            // work.
            m_objViewer.Cursor = Cursors.WaitCursor;

            // When the filter leaves nothing, the total label is cleared and the grid, already
            // unbound above, stays empty.
            if (p_dvReulst.Count == 0)
            {
                m_objViewer.lblTotalMny.Text = "";
                m_objViewer.Cursor = Cursors.Default;

            }
            else
            {
                decimal decTotalMoney = 0;

                #region 为了求得时间段内的自付比例

                // Both bounds default to the current time. If Compute fails, for example on a
                // value that does not convert to a date, the empty catch keeps that default.
                DateTime minTime = DateTime.Now;

                DateTime maxTime = DateTime.Now;

                maxTime = DateTime.Now;

                try
                {
                    minTime = Convert.ToDateTime(p_dvReulst.ToTable().Compute("min(chargeactive_dat)", ""));
                }
                catch { }

                try
                {
                    maxTime = Convert.ToDateTime(p_dvReulst.ToTable().Compute("max(chargeactive_dat)", ""));
                }
                catch { }

                // The first argument is 0 for ShengFenvelioYiBao and 2 otherwise, combined with
                // the selected insurance type code and the date span. The result replaces
                // dtb_SelfPayRatio for every later CalculateSelfPayRatio call.
                if(m_objViewer.ybEnum == YBClassEnum.ShengFenvelioYiBao)
                 lngRes = objDomain.m_lngGetSelfPaymentRatio(0, m_objViewer.ucSelectXZLB.SelectItemCode,minTime, maxTime, out dtb_SelfPayRatio);
                else
                 lngRes = objDomain.m_lngGetSelfPaymentRatio(2, m_objViewer.ucSelectXZLB.SelectItemCode, minTime, maxTime, out dtb_SelfPayRatio);

                // These columns are added to dtChargeInfo itself, so m_mthFillData finds them
                // present and does not add them again.
                dtChargeInfo.Columns.Add("sendflag_vchr");
                dtChargeInfo.Columns.Add("INSURANCESETTLE_CHR");

                #endregion

                if (p_dvReulst.Count > 0)
                {
                    // The fill receives a fresh unfiltered view over the whole of dtChargeInfo.
                    // The filtered copy above only decides whether a fill happens and supplies the
                    // date span.
                    DataView dvNew = new DataView(dtChargeInfo);

                    m_mthFillData(dvNew, "");
                }
                m_objViewer.Cursor = Cursors.Default;

                // m_mthFillData already colours the rows once, and this pass repeats it after the
                // cursor reset.
                m_mthSetRowColor();

            }
        }

        /// <summary>
        /// 显示所有费用明细
        /// </summary>
        /// <param name="p_dvReulst"></param>
        public void m_mthShowAllFeeDetail(DataView p_dvReulst)
        {
            // Shows a view the caller already holds, without reloading charges or ratios. The
            // ratio lookup inside the fill therefore uses whatever dtb_SelfPayRatio the last full
            // load left.
            m_objViewer.m_gdvChargeDetail.DataSource = null;
            m_objViewer.Cursor = Cursors.WaitCursor;
            if (p_dvReulst.Count == 0)
            {
                m_objViewer.lblTotalMny.Text = "";
                m_objViewer.Cursor = Cursors.Default;

            }
            else
            {
                decimal decTotalMoney = 0;

                m_mthFillData(p_dvReulst, "");
                m_objViewer.Cursor = Cursors.Default;

                m_mthSetRowColor();
            }
        }

        /// <summary>
        /// Copies the view into a new table sorted by charge time and adds display and computed
        /// columns. It links lookup tables through a DataSet, sets each row's self-pay ratio and
        /// binds the result to the grid through dvMonitor.
        /// </summary>
        public void m_mthFillData(DataView dv, string sortstr)
        {
            dv.Sort = "chargeactive_dat asc";
            DataTable dt = null;

            // ToTable makes an independent copy. All columns, expressions and ratio writes below
            // change only this copy, not the table behind the view.
            dt = dv.ToTable();

            bool isFind = false;

            #region 执行科室基础数据

            if (dt.Rows.Count > 0)
            {
                // Each missing display column is added as a string column, and columns the source
                // already carries are reused. This lets a caller pre-add them, as
                // m_mthShowAllFeeDetail does.
                if (dt.Columns["sendflag_vchr"] == null)
                {
                    dt.Columns.Add("sendflag_vchr");
                }

                if (dt.Columns["selectflag"] == null)
                {
                    dt.Columns.Add("selectflag");
                }

                if (dt.Columns["serno"] == null)
                {
                    dt.Columns.Add("serno");
                }

                if (dt.Columns["invoname"] == null)
                {
                    dt.Columns.Add("invoname", typeof(string));
                }

                if (dt.Columns["colxmdm"] == null)
                {
                    dt.Columns.Add("colxmdm");
                }

                if (dt.Columns["colszbq"] == null)
                {
                    dt.Columns.Add("colszbq");
                }

                if (dt.Columns["colfpfl"] == null)
                {
                    dt.Columns.Add("colfpfl");
                }

                if (dt.Columns["collr"] == null)
                {
                    dt.Columns.Add("collr");
                }

                if (dt.Columns["colly"] == null)
                {
                    dt.Columns.Add("colly");
                }

                if (dt.Columns["status"] == null)
                {
                    dt.Columns.Add("status");
                }

                if (dt.Columns["sortcode"] == null)
                {
                    dt.Columns.Add("sortcode");
                }
                dt.Columns.Add("execareaid");
                if (dt.Columns["facttotal"] == null)
                {
                    // facttotal is a computed amount. The default formula is newtotalmny times
                    // precent_dec percent, so 200 at 80 gives 160.
                    DataColumn dcTotalMoney = new DataColumn("facttotal", typeof(decimal));

                    dcTotalMoney.DefaultValue = 0;
                    string expr = "";

                    //该派生版本计算医保报销费用的方式不同
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.GDDY))
                    {
                        // For the GDDY derived version, rows with pstatus_int 2 use totalmoney_dec
                        // minus acctmoney_dec instead of the percentage formula.
                        expr = "iif(pstatus_int = 2,totalmoney_dec-acctmoney_dec,newtotalmny*precent_dec/100)";
                    }
                    else
                    {
                        expr = "newtotalmny*precent_dec/100";
                    }

                    //包头医保对于 0，1，-1这三种情况均不报特诊费
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaoTou)
                    {
                        if (dt.Columns.Contains("tsclbl"))
                        {
                            // Adds the part not covered by precent_dec, scaled by tsclbl percent.
                            // With newtotalmny 200, precent_dec 80 and tsclbl 50, the extra is
                            // 200*0.2*0.5 = 20, giving 180 in all. The term is added only when the
                            // tsclbl column exists.
                            expr += "+newtotalmny*(1-precent_dec/100)*(tsclbl/100)";
                        }
                    }

                    dcTotalMoney.Expression = expr;


                    dt.Columns.Add(dcTotalMoney);
                }

            }

            if (m_dtbExecDept == null)
            {
                m_dtbExecDept = new DataTable();

                DataColumn[] colArr = { new DataColumn("clacarea_chr"), new DataColumn("execarea") };
                m_dtbExecDept.Columns.AddRange(colArr);
                isFind = true;
            }
            #endregion

            DataRow dr = null;

            string[] colName = new string[36];

            // Lets the UI process pending messages before the longer relation and per-row work
            // starts.
            Application.DoEvents();

            #region 建立关系
            DataSet dsSend = null;

            // The department table's DataSet is reused as the container for all lookups. A table
            // can sit in only one DataSet, so the existing relations and constraints are removed
            // and the tables cleared before the new set is built.
            if (m_objViewer.dtDept.DataSet == null)
            {
                dsSend = new DataSet();
            }
            else
            {
                dsSend = m_objViewer.dtDept.DataSet;
                foreach (DataTable dtb in dsSend.Tables)
                {
                    dtb.Constraints.Clear();
                    dtb.ParentRelations.Clear();
                    dtb.ChildRelations.Clear();
                }
                dsSend.Relations.Clear();
                dsSend.Tables.Clear();
            }


            // Tables in one DataSet need distinct names. This copy is named dtCharge, alongside
            // orderExType, Activetype and the viewer's department and employee tables.
            dt.TableName = "dtCharge";

            #region mademe

            //医嘱类型
            DataTable dtbOrderType = new DataTable("orderExType");

            // A DataRelation needs parent and child columns of the same type: the key takes the charge table's.
            DataColumn[] colArr2 = { new DataColumn("orderexectype_int", dt.Columns["orderexectype_int"].DataType), new DataColumn("invoname", typeof(string)) };
            dtbOrderType.Columns.AddRange(colArr2);

            // Each pair is a code followed by its display text. Rows.Add converts the code string
            // to the key column's type, which was taken from the charge table.
            string[] strOrder = { "0", "加收" };
            string[] dtbOrder = { "1", "长嘱" };
            string[] dtbOrder1 = { "2", "临嘱" };
            string[] dtbOrder2 = { "3", "补次" };
            string[] dtbOrder3 = { "4", "出院带药" };
            string[] dtbOrder4 = { "5", "补发药" };
            string[] dtbOrder5 = { "7", "补期帐" };
            string[] dtbOrder6 = { "8", "直收" };
            string[] dtbOrder7 = { "9", "治疗" };


            dtbOrderType.Rows.Add(strOrder);
            dtbOrderType.Rows.Add(dtbOrder);
            dtbOrderType.Rows.Add(dtbOrder1);
            dtbOrderType.Rows.Add(dtbOrder2);
            dtbOrderType.Rows.Add(dtbOrder3);
            dtbOrderType.Rows.Add(dtbOrder4);
            dtbOrderType.Rows.Add(dtbOrder5);
            dtbOrderType.Rows.Add(dtbOrder6);
            dtbOrderType.Rows.Add(dtbOrder7);

            dsSend.Tables.Add(dtbOrderType);
            dsSend.Tables.Add(dt);
            dsSend.Tables.Add(m_objViewer.dtDept);

            //医嘱类型绑定
            DataRelation drOrderExecType = new DataRelation("orderType", dtbOrderType.Columns["orderexectype_int"], dt.Columns["orderexectype_int"]);
            // This relation is created with constraints. Its parent key must be unique, and every
            // non-null orderexectype_int in the charges must appear among the codes above,
            // otherwise adding it throws.
            dsSend.Relations.Add(drOrderExecType);

            // Expression columns are read-only and recalculated from the row, so colxmdm mirrors
            // itemcode_vchr without any copying.
            dt.Columns["colxmdm"].Expression = "itemcode_vchr";

            //当前科室关系
            DataRelation drCurrentDept = new DataRelation("currentDept", m_objViewer.dtDept.Columns["deptid_chr"], dt.Columns["curareaid_chr"], false);
            // Built without constraints, so a charge whose curareaid_chr matches no department
            // gets a null ward name instead of an error.
            dsSend.Relations.Add(drCurrentDept);

            dt.Columns["colszbq"].Expression = "Parent(currentDept).deptname_vchr";

            //药品子类型
            dt.Columns["colfpfl"].Expression = "ipinvoname";

            m_objViewer.dtEmployee.TableName = "dtEmployee";
            dsSend.Tables.Add(m_objViewer.dtEmployee);

            //创建操作员关系
            DataRelation drCreatedEmp = new DataRelation("employee", m_objViewer.dtEmployee.Columns["empid_chr"], dt.Columns["creator_chr"]);
            // This link keeps constraints, unlike the department link. empid_chr must be unique in
            // dtEmployee, and every non-null creator_chr must match one of its values.
            dsSend.Relations.Add(drCreatedEmp);

            dt.Columns["collr"].Expression = "Parent(employee).lastname_vchr";

            //记帐类型
            //1 = 其它,2=补记帐, 3=确认记帐, 4=确认收费, 5=直接收费
            DataTable dtActiveType = new DataTable("Activetype");

            // Same type rule as for the order types.
            DataColumn[] cols3 = { new DataColumn("activatetype_int", dt.Columns["activatetype_int"].DataType), new DataColumn("TypeName", typeof(string)) };

            dtActiveType.Columns.AddRange(cols3);

            string[] str1Type = { "1", "其它" };
            string[] str2Type = { "2", "补记帐" };
            string[] str3Type = { "3", "确认记帐" };
            string[] str4Type = { "4", "确认收费" };
            string[] str5Type = { "5", "直接收费" };

            dtActiveType.Rows.Add(str1Type);
            dtActiveType.Rows.Add(str2Type);
            dtActiveType.Rows.Add(str3Type);
            dtActiveType.Rows.Add(str4Type);
            dtActiveType.Rows.Add(str5Type);
            dsSend.Tables.Add(dtActiveType);

            //创建记帐类型关系
            DataRelation drActiveType = new DataRelation("Activetype", dtActiveType.Columns["activatetype_int"], dt.Columns["activatetype_int"], false);
            // No constraints here, so an activatetype_int outside 1 to 5 simply leaves colly
            // empty.
            dsSend.Relations.Add(drActiveType);


            dt.Columns["colly"].Expression = "Parent(Activetype).TypeName";

            // pstatus_int 1 reads as 未结 and other values as 已结. m_mthSetRowColor and the upload
            // filter compare grid cells against these texts.
            dt.Columns["status"].Expression = "iif(pstatus_int=1,'未结','已结')";

            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaoTou)
            {
                // Only for BaoTou, these columns get 可报/不可报 texts derived from their flag columns.
                // In that case the code expects str_newruralflag and str_southrailflag to exist
                // already.
                dt.Columns["str_newruralflag"].Expression = "iif(newruralflag_int=1,'可报','不可报')";
                dt.Columns["str_southrailflag"].Expression = "iif(southrailflag_int=1,'可报','不可报')";
            }

            #endregion

            #endregion


            dt.Columns["sortcode"].Expression = "sortcode_int";

            // Clearing the expression makes serno an ordinary writable column again, which the
            // numbering loop further down needs.
            dt.Columns["serno"].Expression = "";


            // Maps sendflag_int 1 to 已上传 and anything else to 未上传. The grid methods compare
            // sendFlag cells with these same two texts.
            dt.Columns["sendflag_vchr"].Expression = "iif(sendflag_int=1,'已上传','未上传')";

            #region 查询执行科室

            // Builds distinct pairs of execution area code and name, with a leading 00/全部 row
            // inserted at index 0 as an all-areas choice.
            m_dtbExecDept = dt.DefaultView.ToTable(true, new string[] { "clacarea_chr", "execarea" });

            DataRow ddr = m_dtbExecDept.NewRow();
            ddr["clacarea_chr"] = "00";
            ddr["execarea"] = "全部";
            m_dtbExecDept.Rows.InsertAt(ddr, 0);

            #endregion

            #region 逐行处理

            int count = dt.Rows.Count;

            // Rows are processed in parallel. The ratio lookup runs outside the lock, and only the
            // writes to the row go through lockObj.
            Parallel.ForEach(dt.Rows.Cast<DataRow>(), it =>
            {
                #region 自付比例的逻辑1默认带出

                // The item code is passed as itemCode, and ybCode is the code matched against
                // yyxmbm. For ShengFenvelioYiBao the item code itself is matched instead of the
                // ybcode column.
                string code = it["itemcode_vchr"].ToString();

                string ybCode = it["ybcode"].ToString();

                if (m_objViewer.ybEnum == YBClassEnum.ShengFenvelioYiBao)
                {
                    ybCode = it["itemcode_vchr"].ToString();

                }

                decimal? ratio = null;

                string jglx = "";

                string sm = "";

                string xzbz = "";

                decimal? minRatio = null;

               // The row's current selfpayratio_dec is the selected ratio, and chargeactive_dat is
               // the fee date that must fall inside a ratio row's validity range. A value there
               // that is not a date makes Convert.ToDateTime throw.
               var flag = CalculateSelfPayRatio(code, ybCode, it["selfpayratio_dec"].ToString(), Convert.ToDateTime(it["chargeactive_dat"]), out ratio, out jglx, out sm, out xzbz, out minRatio);

                lock (lockObj)
                {
                    // Rewrites the unit price as text with four decimals, so 12.5 becomes 12.5000.
                    // The explanation from the ratio lookup is written for every row, whatever the
                    // return code.
                    it["unitprice_dec"] = UtilHelper.ToDecimal(it["unitprice_dec"].ToString()).ToString("0.0000");
                    it["SFBLSM_CHR"] = sm;

                    // Code 1 takes the matched ratio with its type and xzbz, code 2 takes the
                    // smallest available ratio, and code 3 keeps the parsed selection. Codes 4 and
                    // 0 leave the stored ratio as it was; code 4 means the selection matched none
                    // of several rows.
                    switch (flag)
                    {
                        case 1:
                            it["SELFPAYRATIO_DEC"] = ratio;
                            it["SBJGLX_CHR"] = jglx;
                            it["xzbz_chr"] = xzbz;
                            break;
                        case 2:
                            it["SELFPAYRATIO_DEC"] = minRatio;
                            break;
                        case 3:
                            it["SELFPAYRATIO_DEC"] = ratio;
                            break;
                        case 4:
                            break;
                        default:
                            break;
                    }
                }
                #endregion


            });

            #endregion

            //修改序号，否则查询全部后每次都是全选
            for (int i = 0; i < count; i++)
            {
                // Numbers rows 1 to count in sort order, so serno is the row's position in
                // charge-time order.
                dr = dt.Rows[i];

                dr["serno"] = Convert.ToString(i + 1);

            }

            dvMonitor = new DataView(dt);

            // The displayed total sums newtotalmny over all rows, so 12345.6 shows as ￥12,345.60.
            // A total of zero or less leaves the label's previous text.
            decimal decTotalMoney = jalmeDor.Pub.Utility.clsCommon.ConvertObjToDecimal(dt.Compute("sum(newtotalmny)", ""));

            if (decTotalMoney > 0)
            {
                m_objViewer.lblTotalMny.Text = "￥" + decTotalMoney.ToString("###,##0.00");
            }


            // dvMonitor stays as the grid's source, so later grid edits and filters act on this
            // copied table.
            m_objViewer.m_gdvChargeDetail.DataSource = dvMonitor;
            dt = null;

            Application.DoEvents();

            m_mthSetRowColor();

            Application.DoEvents();

        }


        /// <summary>
        /// Runs the same lookup with the current time as the fee date, so only ratio rows valid now
        /// are considered.
        /// </summary>
        public int CalculateSelfPayRatio(string itemCode, string insCode, string selectedRatio, out decimal? ratio, out string jglx, out string sm, out string xzbz, out decimal? minRatio)
        {
            return CalculateSelfPayRatio(itemCode, insCode, selectedRatio, DateTime.Now, out ratio, out jglx, out sm, out xzbz, out minRatio);
        }
        /// <summary>
        /// 计算医保自付比例
        /// </summary>
        /// <param name="insCode">医保编码</param>
        /// <param name="ratio">当前选择的比例</param>
        /// <param name="jglx">机构类型</param>
        /// <param name="sm">自付比例说明</param>
        /// <param name="xzbz">行政标识</param>
        /// <param name="minRatio">如果没有匹配的比例，那么最小比例是多少</param>
        /// <returns></returns>
        public int CalculateSelfPayRatio(string itemCode, string insCode, string selectedRatio, DateTime feeDate, out decimal? ratio, out string jglx, out string sm, out string xzbz, out decimal? minRatio)
        {
            // Return codes: 1 when a matching ratio row was chosen; 2 for several rows but no
            // usable selection; 3 for no rows but a parsed selection; 4 for several rows, none
            // equal to the selection; 0 for no rows and no selection.
            jglx = string.Empty;
            sm = string.Empty;
            xzbz = string.Empty;
            minRatio = null;
            ratio = null;


            bool isParse = false;
            // current starts at 100 and is replaced only when selectedRatio parses. isParse
            // records whether a usable selection exists at all.
            decimal current = 100;
            if (!string.IsNullOrWhiteSpace(selectedRatio))
            {
                isParse = decimal.TryParse(selectedRatio, out current);
            }

            if (dtb_SelfPayRatio != null)
            {

                // Matches the insurance code exactly and keeps rows whose range strictly encloses
                // the fee date, with qsrq before it and zzrq after it. Single quotes are doubled
                // so codes containing quotes do not break the filter expression.
                var filter = "yyxmbm = '" + (insCode ?? string.Empty).Replace("'", "''") + "' and zzrq > #" + feeDate.ToString("yyyy-MM-dd HH:mm:ss") + "# and qsrq < #" + feeDate.ToString("yyyy-MM-dd HH:mm:ss") + "#";

                // When the registration carries an xzbz or rqlb, rows for other values are
                // dropped. Rows with a null value still match, so unrestricted ratios stay
                // available.
                if (!string.IsNullOrWhiteSpace(m_objViewer.UserData.xzbz))
                {
                    filter = filter + " and (xzbz = '" + m_objViewer.UserData.xzbz.Replace("'", "''") + "' or xzbz is null)";
                }

                if (!string.IsNullOrWhiteSpace(m_objViewer.UserData.rqlb))
                {
                    filter = filter + " and (sbjglx = '" + m_objViewer.UserData.rqlb.Replace("'", "''") + "' or sbjglx is null)";
                }

                // Select returns matching rows in table order, and that order decides which of
                // several equal ratios is reported.
                var rows = dtb_SelfPayRatio.Select(filter);
                if (rows.Length > 0)
                {
                    // A single row is taken whatever the selection, so the selected ratio plays no
                    // role in this case.
                    if (rows.Length == 1)
                    {
                        // zfbl is a fraction; times 100 it becomes a percentage, and any decimals
                        // are cut off through its text. For example, 0.155 gives 15.500, and the
                        // text before the dot is 15. A zfbl that does not parse counts as 0,
                        // because TryParse resets the value. The same steps run for each row
                        // below.
                        decimal ss = 100;
                        decimal.TryParse(rows[0]["zfbl"].ToString(), out ss);
                        ss = ss * 100;
                        int index = ss.ToString().IndexOf(".");
                        if (index > 0)
                            ss = clsCommon.ConvertObjToDecimal(ss.ToString().Substring(0, index));

                        minRatio = ss;

                        // A maps to 职工, B maps to 居民, and anything else, including empty, maps to
                        // 全部.
                        jglx = rows[0]["sbjglx"].ToString() == "A" ? "职工" : rows[0]["sbjglx"].ToString() == "B" ? "居民" : "全部";
                        sm = rows[0]["sm"].ToString();
                        xzbz = rows[0]["xzbz"].ToString();
                        ratio = ss;
                        return 1;
                    }
                    else
                    {
                        // With several rows, the parsed selection picks the row whose
                        // whole-percent ratio equals it. The first match returns at once, so rows
                        // after it are not scanned for the minimum.
                        if (isParse)
                        {

                            minRatio = 100;

                            foreach (var item in rows)
                            {
                                decimal ss = 100;
                                decimal.TryParse(item["zfbl"].ToString(), out ss);
                                ss = ss * 100;
                                int index = ss.ToString().IndexOf(".");
                                if (index > 0)
                                    ss = clsCommon.ConvertObjToDecimal(ss.ToString().Substring(0, index));



                                //记录最小比例
                                if (minRatio > ss)
                                {
                                    minRatio = ss;
                                }
                                
                                // The comparison is on whole percentages, so a selection of 20
                                // matches zfbl 0.2 or 0.205, since both become 20.
                                if (ss == current)//当前选择的比例
                                {
                                    ratio = ss;
                                    jglx = item["sbjglx"].ToString() == "A" ? "职工" : item["sbjglx"].ToString() == "B" ? "居民" : "全部";
                                    sm = item["sm"].ToString();
                                    xzbz = item["xzbz"].ToString();

                                    return 1;
                                }
                            }

                            // When no row matched, ratio carries the smallest percentage found and
                            // the explanation marks the mismatch. For example, rows 0.1 and 0.3
                            // with selection 20 give 10.
                            ratio = minRatio;
                            sm = "【自付比例不匹配】";
                            return 4;
                        }
                        else
                        {
                            // Without a selection only the smallest ratio is worked out. ratio
                            // stays null, so callers use minRatio for code 2.
                            sm = "【未选择比例】";
                            minRatio = 100;

                            foreach (var item in rows)
                            {

                                decimal ss = 100;
                                decimal.TryParse(item["zfbl"].ToString(), out ss);
                                ss = ss * 100;
                                int index = ss.ToString().IndexOf(".");
                                if (index > 0)
                                    ss = clsCommon.ConvertObjToDecimal(ss.ToString().Substring(0, index));

                                if (minRatio > ss)
                                {
                                    minRatio = ss;
                                }
                            }

                            // minRatio is the smallest whole percentage among the rows, or 100
                            // when every row works out above 100.
                            return 2;
                        }
                    }
                }
            }

            #region 无数据则返回默认值

            // Reached when nothing matched the filter or no ratio table is loaded. A parsed
            // selection comes back unchanged as ratio with code 3; otherwise the code is 0 with
            // ratio null.
            if (isParse)
            {
                ratio = current;
                minRatio = 100;
                sm = "【自付比例不匹配，无可用比例】";

                return 3;
            }
            else
            {
                sm = "【无可匹配比例】";
                return 0;
            }

            #endregion
        }
        /// <summary>
        /// Colours each grid row from its status and nums texts. Both cells must hold values, and
        /// nums must convert to a decimal, or the loop throws.
        /// </summary>
        public void m_mthSetRowColor()
        {
            int count = m_objViewer.m_gdvChargeDetail.Rows.Count;

            for (int j = 0; j < count; j++)
            {
                Color color = Color.Black;

                Color bcolor = Color.White;

                string status = m_objViewer.m_gdvChargeDetail.Rows[j].Cells["status"].Value.ToString().Trim();

                decimal amount = Convert.ToDecimal(m_objViewer.m_gdvChargeDetail.Rows[j].Cells["nums"].Value.ToString());
                // Status takes precedence over quantity, so a 已结 row with a negative quantity is
                // blue, not red. Only other rows with negative quantities turn red.
                if (status == "待确认")
                {

                    color = Color.FromArgb(200, 0, 0);

                }
                else if (status == "已结")
                {
                    color = Color.RoyalBlue;
                }
                else if (amount < 0)
                {
                    color = Color.Red;
                }

                m_objViewer.m_gdvChargeDetail.Rows[j].DefaultCellStyle.ForeColor = color;

            }
        }

        /// <summary>
        /// 计算选中的金额
        /// </summary>
        public void m_mthComputeSelect()
        {
            // Sums the money column of rows whose selectflag cell reads T and shows the plain
            // decimal in lblSelectMny.
            int intCount = m_objViewer.m_gdvChargeDetail.RowCount;
            DataGridViewRow rowTemp = null;
            decimal decSelectMny;
            decSelectMny = 0;
            for (int i = 0; i < intCount; i++)
            {
                rowTemp = m_objViewer.m_gdvChargeDetail.Rows[i];
                if (rowTemp.Cells["selectflag"].Value.ToString() == "T")
                {
                    decSelectMny += UtilHelper.ToDecimal(rowTemp.Cells["money"].Value.ToString());
                }
            }
            m_objViewer.lblSelectMny.Text = decSelectMny.ToString();
        }


        /// <summary>
        /// 选中表格的所有行
        /// </summary>
        public void m_mthSelectAll(bool p_blSelect)
        {
            int intCount = m_objViewer.m_gdvChargeDetail.RowCount;

            if (intCount == 0)
            {
            }
            else
            {
                string strSelect = p_blSelect ? "T" : "F";

                for (int i = 0; i < intCount; i++)
                {
                    // Column 0 is the selection column holding T or F text. The upload and
                    // un-upload filters test the same column through Cells[0].
                    m_objViewer.m_gdvChargeDetail[0, i].Value = strSelect;
                }
            }

        }

        /// <summary>
        /// 反转选中
        /// </summary>
        public void m_mthOppSelect()
        {
            int intCount = m_objViewer.m_gdvChargeDetail.RowCount;

            if (intCount == 0)
            {
            }
            else
            {
                for (int i = 0; i < intCount; i++)
                {
                    DataGridViewCell objCell = m_objViewer.m_gdvChargeDetail[0, i];
                    // Any value other than T, including F or empty text, becomes T.
                    if (objCell.Value.ToString() == "T")
                    {
                        objCell.Value = "F";
                    }
                    else
                    {
                        objCell.Value = "T";
                    }
                }
            }
        }

        #region 医保上传
        /// <summary>
        /// 医保发送
        /// </summary>
        public long m_lngSendYbDate(out int failNum)
        {
            // Uploads the selected rows that are unsettled, not yet uploaded, and have both an
            // insurance item code and a ratio, in batches of 100. Each successful batch is marked
            // as sent in the database. Returns -1 when the user declines a prompt, 1 when at least
            // one batch succeeded, and 0 otherwise.
            long lngRes = 0;

            DataGridViewRow dgvRow = null;

            decimal Amount;
            decimal TotalMny;
            Amount = 0;
            TotalMny = 0;
            failNum = 0;
            int nfailNum = 0;

            // The viewer's list is reset at the start of every upload.
            m_objViewer.m_objGTYBVoArr = new List<clsGTYB_VO>();

            string p_strRegisterId = m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID;

            // Selected rows missing an item code are named in a prompt. Answering No cancels the
            // whole upload with -1; answering Yes lets the filter below leave them out.
            var temp5 = m_objViewer.m_gdvChargeDetail.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value.ToString() == "T" && string.IsNullOrEmpty(p.Cells["itemcode"].Value.ToString())).ToList();

            var names = "";

            for (int k = 0; k < temp5.Count; k++)
            {

                names = names + temp5[k].Cells["itemname"].Value.ToString().Trim() + ", ";

            }

            if (temp5.Count > 0)
            {
                if (clsMessageBox.Show("所选的费用中有" + temp5.Count.ToString() + "项费用的医保编码为空，是否允许过滤这些费用后上传？\r\n费用名称有：" + names, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return -1;
                }

            }

            // The same prompt follows for selected rows with an empty Col_InsSelfPayRatio, and
            // these rows are left out too if the user agrees.
            var temp6 = m_objViewer.m_gdvChargeDetail.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value.ToString() == "T" && (p.Cells["Col_InsSelfPayRatio"].Value == null || string.IsNullOrEmpty(p.Cells["Col_InsSelfPayRatio"].Value.ToString()))).ToList();

            names = "";

            for (int k = 0; k < temp6.Count; k++)
            {
                names = names + temp6[k].Cells["itemname"].Value.ToString().Trim() + ", ";
            }

            if (temp6.Count > 0)
            {
                if (clsMessageBox.Show("所选的费用中有" + temp6.Count.ToString() + "项费用的医保比例为空，是否允许过滤这些费用后上传？\r\n费用名称有：" + names, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                { 
                    return -1;
                }

            }


            // Only rows passing every check are sent, and rows already settled or uploaded are
            // dropped here without any message.
            var checkGridRowsTotal = m_objViewer.m_gdvChargeDetail.Rows.Cast<DataGridViewRow>().Where(p => p.Cells[0].Value.ToString() == "T" && p.Cells["status"].Value.ToString() != "已结" && p.Cells["sendFlag"].Value.ToString() != "已上传"
                && !string.IsNullOrEmpty( p.Cells["itemcode"].Value.ToString() ) && p.Cells["Col_InsSelfPayRatio"].Value != null && !string.IsNullOrEmpty( p.Cells["Col_InsSelfPayRatio"].Value.ToString() ) ).ToList();

            if (checkGridRowsTotal.Count > 0)
            {
                // The request identifies the patient by UserData.BLH, which the registration
                // loaders set.
                save_zy_script_vo req = new save_zy_script_vo();
                req.p_blh = m_objViewer.UserData.BLH;

                string strDeptID = "", strXZYSID = "";
                // Looks up the insurance doctor and department for the registration. Only the
                // first out value is used, as the request's p_ysbm.
                objDomain.m_lngGetInsDoctorInfoByRegisterId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "020", m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out strDeptID, out strXZYSID);

                req.p_ysbm = strDeptID;

                // The request header (BLH, doctor, timestamp) is built once and shared by every
                // batch. Only p_fyxx_ds is replaced per batch.
                req.p_date = DateTime.Now.ToString("yyyyMMddHHmmss");

                int intCount = checkGridRowsTotal.Count;

                WaittingUI.WaittingForWork("正在上传费用，请稍候...", obj =>
                {
                    var maxnum = 100;  //每次最大上传数量

                    // Batches are counted by ceiling division, so 250 rows give 3 batches and 200
                    // rows give 2.
                    int counts = intCount % maxnum == 0 ? (intCount / maxnum) : (intCount / maxnum) + 1;

                    String ss = string.Empty;

                    for (int j = 1; j < counts + 1; j++) //总条数/每批最大100条 获取批次数
                    {
                        // Collects the hjalriria serials of this batch only, so the local flag
                        // update matches exactly what was sent.
                        List<string> lsthsh = new List<string>();

                        int v = (j - 1) * maxnum;
                        // v and c are the inclusive row indexes of batch j. With 250 rows, batch 3
                        // runs from 200 to 249, because 300 exceeds the count and c is capped at
                        // intCount - 1.
                        int c = j * maxnum > intCount ? intCount - 1 : j * maxnum - 1;

                        // The progress text also carries ss, the failure message of the previous
                        // batch, which is cleared right after.
                        var ss1 = $"记录数{intCount}条，每次上传{maxnum}条，正在进行{j}/{counts}次  {(v + 1).ToString() + "-"+(c+1).ToString()}";

                        obj.UpdateMessage(ss1 + "," + ss);

                        ss = string.Empty;
                        //create array for Json representation
                        req.p_fyxx_ds = new List<save_zy_script_data>();

                        for (int i = v; i <= c; i++)
                        {
                            save_zy_script_data create_obj = new save_zy_script_data();

                            dgvRow = checkGridRowsTotal[i];

                            Amount = UtilHelper.ToDecimal(dgvRow.Cells["nums"].Value.ToString());
                            // The total is price times quantity, passed to clsInsPublic.Round with
                            // 2 decimals. It is computed from the grid cells, not from a stored
                            // amount.
                            TotalMny = clsInsPublic.Round(UtilHelper.ToDecimal(dgvRow.Cells["price"].Value.ToString()) * UtilHelper.ToDecimal(dgvRow.Cells["nums"].Value.ToString()), 2);

                            var hosSerial = dgvRow.Cells["hosSerial"].Value.ToString();
                            var ipchargeflg_int = dgvRow.Cells["ipchargeflg_int"].Value.ToString();

                            decimal p = clsCommon.ConvertObjToDecimal(dgvRow.Cells["packqty_dec"].Value.ToString());


                            // Every serial goes into this batch's list before the request is sent,
                            // so on success all rows of the batch are flagged together.
                            lsthsh.Add(hosSerial);

                            create_obj.yzlsh = dgvRow.Cells["hosSerial"].Value.ToString();
                            create_obj.fysfsj = UtilHelper.ToFormatDatetime(dgvRow.Cells["begindate"].Value.ToString(), "yyyyMMddHHmmss"); ;

                            // When ipchargeflg_int is 0, the quantity is sent as is with a pack
                            // size of 1. Otherwise it is divided by packqty_dec, so 20 units with
                            // a pack of 10 send sl 2 and bzsl 10.
                            if (ipchargeflg_int == "0")
                            {
                                create_obj.sl = Amount.ToString();
                                create_obj.bzsl = "1";
                            }
                            else
                            {
                                create_obj.sl = (Amount / p).ToString();
                                create_obj.bzsl = p.ToString();
                            }

                            create_obj.dj = dgvRow.Cells["price"].Value.ToString();
                            create_obj.zje = TotalMny.ToString();

                            create_obj.yyxmmc = dgvRow.Cells["itemname"].Value.ToString().Trim();

                            // For ShengFenvelioYiBao the code comes from the Column1 cell;
                            // otherwise it comes from the itemcode cell.
                            if (m_objViewer.ybEnum == YBClassEnum.ShengFenvelioYiBao)
                            {
                                create_obj.yyxmbm = dgvRow.Cells["Column1"].Value.ToString();
                            }
                            else
                            {
                                create_obj.yyxmbm = dgvRow.Cells["itemcode"].Value.ToString();
                            }

                            DataTable insTable = null;

                            long ires;

                            // The ordering department (createarea_chr) and the executing
                            // department (clacarea_chr) are both mapped to insurance codes with
                            // the same lookup. When no mapping is found, the fixed code 004 is
                            // sent instead.
                            ires = objDomain.m_lngGetInsDept("020", dgvRow.Cells["createarea_chr"].Value.ToString(), out insTable);

                            string kdksbm = string.Empty;
                            if (ires > 0 && insTable.Rows.Count > 0)
                            {
                                kdksbm = insTable.Rows[0]["code_chr"].ToString();
                            }
                            if (string.IsNullOrEmpty(kdksbm)) { kdksbm = "004"; }
                            create_obj.kdksbm = kdksbm;


                            ires = objDomain.m_lngGetInsDept("020", dgvRow.Cells["clacarea_chr"].Value.ToString(), out insTable);

                            kdksbm = string.Empty;
                            if (ires > 0 && insTable.Rows.Count > 0)
                            {
                                kdksbm = insTable.Rows[0]["code_chr"].ToString();
                            }
                            if (string.IsNullOrEmpty(kdksbm)) { kdksbm = "004"; }
                            create_obj.zxksbm = kdksbm;

                            // The grid holds the ratio as a percentage, but the request takes a
                            // fraction, so 20 is sent as 0.2.
                            decimal para = UtilHelper.ToDecimal(dgvRow.Cells["Col_InsSelfPayRatio"].Value.ToString());

                            para = para / 100;

                            create_obj.sxzfbl = para.ToString();

                            // The logged-in employee's name is sent as the operator of each line.
                            create_obj.sfryxm = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;

                            create_obj.gg = dgvRow.Cells["standard"].Value.ToString();

                            req.p_fyxx_ds.Add(create_obj);

                        }

                        string strErrorMsg = string.Empty;

                        save_zy_script_res save_zy_script_res = m_objViewer.ybInterface.Excute<save_zy_script_vo, save_zy_script_res>(req, out strErrorMsg);

                        // A null response or a result code other than 0 counts every row of the
                        // batch as failed. The error text comes from reading strErrorMsg as a
                        // ResponseError, and it is shown at once only when there is a single
                        // batch.
                        if (save_zy_script_res == null || save_zy_script_res.resultcode != "0")
                        {
                            ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(strErrorMsg);
                            ss = "有项目上传失败：" + respError.resulttext;
                            if (counts == 1)
                                UtilHelper.ShowWarn(ss);
                            // The failed count grows by the number of lines in the batch just
                            // sent, for example 100 for a full batch or 50 for a last batch of 50.
                            nfailNum += req.p_fyxx_ds.Count;
                        }
                        else
                        {
                            string dgvRowId = save_zy_script_res.fyid;

                            // On success the batch's serials are flagged as sent with flag 1,
                            // together with the returned fyid. lngRes stays 1 even if later
                            // batches fail.
                            objDomain.m_lngUpdatePChargeSendflag(p_strRegisterId, lsthsh, 1, dgvRowId);
                            lngRes = 1;
                        }
                    }            
                }, null);
            }

            // failNum receives the count gathered inside the WaittingForWork callback once that
            // call returns.
            failNum = nfailNum;
            return lngRes;
        }

        #endregion

        #region 医保查询
        /// <summary>
        /// 医保查询
        /// </summary>
        internal void m_mthReadCard()
        {
        }
        #endregion

        #region 设置为未上传
        /// <summary>
        /// 设置为未上传
        /// </summary>
        public void m_mthSetUnUpload()
        {
            // Collects the hosSerial of selected rows whose struts is not 2 and whose sendFlag is
            // not 未上传, then asks for confirmation. When no row qualifies, it only reports that no
            // uploaded records were selected.
            List<string> lstID = new List<string>();

            DataGridViewRow dgvRow = null;

            //获取表体行数
            int dgvRowsCount = m_objViewer.m_gdvChargeDetail.Rows.Count;
            for (int i = 0; i < dgvRowsCount; i++)
            {
                dgvRow = m_objViewer.m_gdvChargeDetail.Rows[i];

                if (dgvRow.Cells[0].Value.ToString() == "F")
                {
                    continue;
                }
                if (dgvRow.Cells["struts"].Value.ToString() == "2")
                {
                    continue;
                }
                if (dgvRow.Cells["sendFlag"].Value.ToString() == "未上传")
                {
                    continue;
                }
                string sid = dgvRow.Cells["hosSerial"].Value.ToString();
                lstID.Add(sid);
            }
            if (lstID.Count > 0)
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
        #endregion

        #region 取消登记
        /// <summary>
        /// 取消登记
        /// </summary>
        public void m_mthUnRegister()
        {
            // Cancelling a registration needs a serial number in txtSerialNo and the status tag 1
            // stored by the registration loaders. The remote cancellation runs first, and the
            // local record is undone only when it returns result code 0.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtSerialNo.Text.Trim()))
            {
                UtilHelper.ShowWarn("请先进行医保入院登记");
                return;
            }
            if (m_objViewer.labFinish_flag.Tag != null && m_objViewer.labFinish_flag.Tag.ToString() == "1")
            {
                if (MessageBox.Show("确定要取消入院登记吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    destroy_zydj_vo req = new destroy_zydj_vo();

                    req.p_blh = m_objViewer.UserData.BLH;

                    string strErrorMsg = string.Empty;

                    destroy_zydj_res destroy_zydj_res = m_objViewer.ybInterface.Excute<destroy_zydj_vo, destroy_zydj_res>(req, out strErrorMsg);

                    if (destroy_zydj_res.resultcode != "0")
                    {
                        ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(strErrorMsg);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                        return;
                    }

                    // Passes 0 as the first argument, with the register ID and the zylsh from
                    // UserData; the discharge cancel passes 2. Clicking btnGetRegisteInfo then
                    // reloads the registration display.
                    var lisRes = objDomain.m_lngUndoRegistrd_SD(0, m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.UserData.zylsh, "");

                    if (lisRes > 0)
                    {
                        m_objViewer.btnGetRegisteInfo.PerformClick();
                        UtilHelper.ShowOk("取消入院登记成功");
                    }
                }
            }
            else
            {
                UtilHelper.ShowWarn("医保出院标志不是入院登记状态，不能撤销入院登记");
            }
        }
        #endregion

        #region 加载医保登记信息

        /// <summary>
        /// 加载医保登记信息
        /// </summary>
        public void m_mthLoadYBRegisterInfo()
        {
            // Takes the first registration row for the patient and copies it into the form
            // controls and into UserData. The ratio filter and the insurance requests read BLH,
            // xzbz and rqlb from UserData.
            DataTable dtb = null;
            objDomain.m_lngGetYBRegister(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out dtb);
            if (dtb != null && dtb.Rows.Count > 0)
            {
                var reg = dtb.Rows[0];
                m_objViewer.ucSelectYLLB.SelectItemCode = reg["p_yltclb"].ToString();
                m_objViewer.ucSelectXZLB.SelectItemCode = reg["p_xzbz"].ToString();
                m_objViewer.cmbRQLB.SelectItemCode = reg["p_rqlb"].ToString();
                m_objViewer.txtSerialNo.Text = reg["zylsh"].ToString();
                m_objViewer.txtDisease.Text = reg["ryzd"].ToString() ?? "";
                m_objViewer.txtIndi_id.Text = reg["grbh"].ToString();
                m_objViewer.txtReg_date.Text = reg["recordday"].ToString();
                m_objViewer.labFinish_flag.Text = UtilHelper.GetRegStatus(reg["status"].ToString());
                // The raw status is kept in the Tag, because the cancel methods compare it with 1
                // and 2, while Text holds the readable status.
                m_objViewer.labFinish_flag.Tag = reg["status"].ToString();
                m_objViewer.txtIDCardNo.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
                m_objViewer.UserData.grbh = reg["grbh"].ToString();
                m_objViewer.UserData.xzbz = reg["p_xzbz"].ToString();
                m_objViewer.UserData.med_type = reg["p_yltclb"].ToString();
                m_objViewer.UserData.BLH = reg["blh"].ToString();
                m_objViewer.UserData.rqlb = reg["p_rqlb"].ToString();
                m_objViewer.UserData.sbjgbh = reg["sbjgbh"].ToString();
            }
            else
            {
                // With no registration row the controls are blanked, and the ID card number is
                // still filled from the patient. Of UserData, only sbjgbh and grbh are reset.
                m_objViewer.ucSelectYLLB.SelectItemCode = "";
                m_objViewer.ucSelectXZLB.SelectItemCode = "";
                m_objViewer.txtSerialNo.Text = "";
                m_objViewer.txtDisease.Text = "";
                m_objViewer.txtIndi_id.Text = "";
                m_objViewer.txtReg_date.Text = "";
                m_objViewer.labFinish_flag.Text = "";
                m_objViewer.labFinish_flag.Tag = "";
                m_objViewer.txtIDCardNo.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
                m_objViewer.UserData.sbjgbh = "";
                m_objViewer.UserData.grbh = "";
            }
        }
        #endregion

        #region 医保取消出院
        /// <summary>
        /// 医保取消出院
        /// </summary>
        public void m_mthYBUnLeaveHjalriria()
        {
            if (m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                // Proceeds only for a loaded patient whose status tag is 2. The remote call runs
                // inside WaittingForWork, and the local undo afterwards passes 2 with the serial
                // from txtSerialNo.
                if (m_objViewer.labFinish_flag.Tag != null && m_objViewer.labFinish_flag.Tag.ToString() == "2")
                {
                    if (MessageBox.Show("确定要取消医保出院吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        var str = string.Empty;
                        WaittingUI.WaittingForWork("正在取消医保出院，请稍候...", o =>
                        {
                            destroy_zydj_vo req = new destroy_zydj_vo();

                            req.p_blh = m_objViewer.UserData.BLH;

                            // Sends the same destroy_zydj request as the registration cancel,
                            // carrying only BLH.
                            destroy_zydj_res destroy_zydj_res = m_objViewer.ybInterface.Excute<destroy_zydj_vo, destroy_zydj_res>(req, out str);

                            if (destroy_zydj_res.resultcode != "0")
                            {
                                ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(str);

                                UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);

                                return;
                            }
                        }, null);

                        var lngRes = objDomain.m_lngUndoRegistrd_SD(2, m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, m_objViewer.txtSerialNo.Text,"");

                        if (lngRes > 0)
                        {
                            UtilHelper.ShowOk("取消出院成功");
                        }
                        // The registration display is reloaded whether or not the local undo
                        // reported success.
                        m_objViewer.btnGetRegisteInfo.PerformClick();

                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    UtilHelper.ShowWarn("医保出院标志不是出院登状态，不能取消登记");
                    return;
                }
            }
            else
            {
                UtilHelper.ShowWarn("请先加载病人");
            }

        }
        #endregion

        #region 医保收费

        public void m_mthYBCharge()
        {
            // Opens the mid-stay charge form from the charge assembly at the startup path as an
            // MDI child of the viewer's parent form. Nothing happens without a loaded patient.
            if (m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                // 中途结算窗是 Ipd.Charge.Gui.dll 的 jalmeDor.Ipd.Charge.Gui.frmMidCharge (按名载入, 同主窗体的模块打开方式)
                frmMDI_Child_Base midcharge = (frmMDI_Child_Base)System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Charge.Gui.dll").CreateInstance("jalmeDor.Ipd.Charge.Gui.frmMidCharge");

                midcharge.Show_MDI_Child(m_objViewer.ParentForm);
            }
        }
        #endregion

        #region 医保取消收费结算

        /// <summary>
        /// Shows the settlement rows in a chooser dialog and returns the source row whose jshid
        /// equals the chosen 结算号. Returns null when the dialog does not end with OK. setlday must
        /// convert to a date, or building the list throws.
        /// </summary>
        private DataRow m_mthSelectSettle_Charge(DataTable dtSource)
        {
            DataRow rowrec = null;
            DataTable dtbInfo = new DataTable();
            dtbInfo.Columns.Add("结算号", typeof(string));
            dtbInfo.Columns.Add("发票号", typeof(string));
            dtbInfo.Columns.Add("结算时间", typeof(string));
            dtbInfo.Columns.Add("费用总额", typeof(string));
            foreach (DataRow dr in dtSource.Rows)
            {
                DataRow drInfo = dtbInfo.NewRow();
                drInfo["结算号"] = dr["jshid"].ToString();
                drInfo["发票号"] = dr["fph"].ToString();
                drInfo["结算时间"] = Convert.ToDateTime(dr["setlday"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                drInfo["费用总额"] = dr["zje"].ToString();
                dtbInfo.Rows.Add(drInfo);
            }
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("记录预览", dtbInfo, null, true);
            frmMultiRecChoose.ShowDialog();
            if (frmMultiRecChoose.m_eumResultType == jalmeDor.Ins.SDJNYB.Gui.frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // The chosen row is matched back by text, so with duplicate jshid values the first
                // source row wins.
                var rows = dtSource.AsEnumerable().Where(p => p["jshid"].ToString() == frmMultiRecChoose.m_drwSelectRow["结算号"].ToString()).ToList();
                rowrec = rows[0];
            }
            else
            {
                return null;
            }
            return rowrec;
        }

        /// <summary>
        /// Cancels one insurance settlement: a single record is used directly, while several open
        /// the chooser. After result code 0 from destroy_zyjs, the local charge status is updated
        /// with -1 for that jshid and the registration view is reloaded.
        /// </summary>
        public void m_mthUnCharge()
        {
            // An empty register ID makes the method do nothing, with no message.
            if (!string.IsNullOrWhiteSpace(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID))
            {
                DataTable dtb = null;
                objDomain.m_lngGetYBZYChargeRecord(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, "", out dtb);
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    DataRow dr = dtb.Rows[0];
                    if (dtb.Rows.Count > 1)
                    {
                        dr = m_mthSelectSettle_Charge(dtb);
                        if (dr == null)
                        {
                            UtilHelper.ShowWarn("请选择某条记录后，再进行操作");
                            return;
                        }
                    }
                    destroy_zyjs_vo req = new destroy_zyjs_vo();

                    req.p_blh = m_objViewer.UserData.BLH;
                    req.p_jshid = dr["jshid"].ToString();

                    string strErrorMsg = string.Empty;

            
                    destroy_zyjs_res destroy_zyjs_res = m_objViewer.ybInterface.Excute<destroy_zyjs_vo, destroy_zyjs_res>(req, out strErrorMsg);

                    if (destroy_zyjs_res.resultcode != "0")
                    {
                        ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(strErrorMsg);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                        return;
                    }



                    objDomain.m_lngUpdateChargeStatus(-1, m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, dr["jshid"].ToString());

                    m_objViewer.btnGetRegisteInfo.PerformClick();
                    UtilHelper.ShowOk("取消医保结算成功");

                }
                else
                {
                    UtilHelper.ShowOk("没有出院结算的数据，不能进行取消结算的操作");
                }
            }

        }
        #endregion

        #region 医保信息查询

        /// <summary>
        /// 获取已上传的费用明细
        /// </summary>
 
       public void m_mthGetHasSendData()
        {
            if (m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                
            }
        }

        #endregion

        #region 撤销费用

        /// <summary>
        /// 撤销费用
        /// </summary>
        public void m_mthCancelUploadFee()
        {
            // Cancels every uploaded fee of this stay at once through destroy_all_fypd for the
            // BLH, regardless of which grid rows are selected. It only requires a value in
            // txtSerialNo and the user's confirmation.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtSerialNo.Text))
            {
                UtilHelper.ShowWarn("就医登记号不能为空");
                return;
            }

            var checkGridRows = m_objViewer.m_gdvChargeDetail.Rows.Cast<DataGridViewRow>().Where(p =>p.Cells[0].Value.ToString() == "T"  && p.Cells["sendFlag"].Value.ToString() == "已上传" ).ToList();

            if (MessageBox.Show("此操作会删除本次住院业务的所有费用明细，谨慎操作，请确认！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                destroy_all_fypd_vo req = new destroy_all_fypd_vo();

                req.p_blh = m_objViewer.UserData.BLH;

                var str = string.Empty;
                WaittingUI.WaittingForWork("正在撤销费用，请稍候...", o =>
                {
                    destroy_all_fypd_res destroy_all_fypd_res = m_objViewer.ybInterface.Excute<destroy_all_fypd_vo, destroy_all_fypd_res>(req, out str);

                    if (destroy_all_fypd_res.resultcode != "0")
                    {
                        ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(str);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                        return;
                    }

                    // After result code 0 the grid is unbound, local charges are set back to not
                    // sent, and m_mtnFilterCharge reloads the list. On failure none of this runs.
                    m_objViewer.m_gdvChargeDetail.DataSource = null;
                    objDomain.m_lngUpdatePChargeNoSend(m_objViewer.ucPatientInfo.RegisterID);

                    UtilHelper.ShowOk("撤销成功");
                    m_objViewer.m_mtnFilterCharge();
                }, null);
            }

        }
        #endregion

        #region 方法 - 中山医保出院
        /// <summary>
        /// 中山医保出院
        /// </summary>
        internal void m_mthYBOutHospial()
        {
            // Opens the discharge settlement form from the same charge assembly, hosted the same
            // way as the mid-stay charge form.
            if (m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                // 出院结算窗是 Ipd.Charge.Gui.dll 的 jalmeDor.Ipd.Charge.Gui.frmLeaveCharge (按名载入, 同主窗体的模块打开方式)
                frmMDI_Child_Base leave = (frmMDI_Child_Base)System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Charge.Gui.dll").CreateInstance("jalmeDor.Ipd.Charge.Gui.frmLeaveCharge");

                leave.Show_MDI_Child(m_objViewer.ParentForm);

            }
        }
        #endregion

        #region 加载入院登记
        /// <summary>
        /// 加载入院登记
        /// </summary>
        internal void m_mthSelectRegister()
        {
            // Unlike m_mthLoadYBRegisterInfo, this always asks the user to pick a registration,
            // even when only one exists, and leaves cmbRQLB and sbjgbh untouched.
            DataTable dtb = null;
            objDomain.m_lngGetYBRegister(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out dtb);
            if (dtb != null && dtb.Rows.Count > 0)
            {
                var reg = m_mthSelectRecord_Charge(dtb);
                if (reg != null)
                {

                    m_objViewer.ucSelectYLLB.SelectItemCode = reg["p_yltclb"].ToString();
                    m_objViewer.ucSelectXZLB.SelectItemCode = reg["p_xzbz"].ToString();
                    m_objViewer.txtSerialNo.Text = reg["zylsh"].ToString();
                    m_objViewer.txtDisease.Text = reg["ryzd"].ToString() ?? "";
                    m_objViewer.txtIndi_id.Text = reg["grbh"].ToString();
                    m_objViewer.txtReg_date.Text = reg["recordday"].ToString();
                    m_objViewer.labFinish_flag.Text = UtilHelper.GetRegStatus(reg["status"].ToString());
                    m_objViewer.labFinish_flag.Tag = reg["status"].ToString();
                    m_objViewer.txtIDCardNo.Text = m_objViewer.ucPatientInfo.BihPatient_VO.IdCard;
                    m_objViewer.UserData.grbh = reg["grbh"].ToString();
                    m_objViewer.UserData.xzbz = reg["p_xzbz"].ToString();
                    m_objViewer.UserData.med_type = reg["p_yltclb"].ToString();
                    m_objViewer.UserData.BLH = reg["blh"].ToString();
                    m_objViewer.UserData.rqlb = reg["p_rqlb"].ToString();

                }
            }
        }

        private DataRow m_mthSelectRecord_Charge(DataTable dtSource)
        {
            DataRow rowrec = null;
            DataTable dtbInfo = new DataTable();
            dtbInfo.Columns.Add("就医登记号", typeof(string));
            dtbInfo.Columns.Add("医疗类别", typeof(string));
            dtbInfo.Columns.Add("登记时间", typeof(string));
            dtbInfo.Columns.Add("医保状态", typeof(string));
            foreach (DataRow dr in dtSource.Rows)
            {
                DataRow drInfo = dtbInfo.NewRow();
                drInfo["就医登记号"] = dr["zylsh"].ToString();
                // The medical category is shown through YBDictManage under the YLTCLB dictionary.
                // recordday must convert to a date.
                drInfo["医疗类别"] = YBDictManage.GetInstance["YLTCLB", dr["p_yltclb"].ToString()].Name;
                drInfo["登记时间"] = Convert.ToDateTime(dr["recordday"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                drInfo["医保状态"] = UtilHelper.GetRegStatus(dr["status"].ToString());
                dtbInfo.Rows.Add(drInfo);
            }
            frmYBMultiRecChoose frmMultiRecChoose = new frmYBMultiRecChoose();
            frmMultiRecChoose.m_mthSetInfo("记录预览", dtbInfo, null, true);
            frmMultiRecChoose.ShowDialog();
            if (frmMultiRecChoose.m_eumResultType == jalmeDor.Ins.SDJNYB.Gui.frmYBMultiRecChoose.eumFormResultType.OK)
            {
                // The chosen row is matched back by zylsh text, so duplicates resolve to the first
                // match.
                var rows = dtSource.AsEnumerable().Where(p => p["zylsh"].ToString() == frmMultiRecChoose.m_drwSelectRow["就医登记号"].ToString()).ToList();
                rowrec = rows[0];
            }
            else
            {
                return null;
            }
            return rowrec;
        }



        #endregion

        #region 打印账单

        /// <summary>
        /// 打印账单
        /// </summary>
        internal void m_mthPrintBill()
        {
            // Requires a serial number, then picks a settlement the same way m_mthUnCharge does
            // and requests its settlement sheet by jshid.
            if (string.IsNullOrWhiteSpace(m_objViewer.txtSerialNo.Text.Trim()))
            {
                UtilHelper.ShowWarn("请选择一条就诊记录");
                return;
            }
            DataTable dtb = null;
            objDomain.m_lngGetYBZYChargeRecord(m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, "", out dtb);
            if (dtb != null && dtb.Rows.Count > 0)
            {
                DataRow dr = dtb.Rows[0];
                if (dtb.Rows.Count > 1)
                {
                    dr = m_mthSelectSettle_Charge(dtb);
                    if (dr == null)
                    {
                        UtilHelper.ShowWarn("请选择某条记录后，再进行操作");
                        return;
                    }
                }

                var req = new Ins.SDJNYB.ValueObject.print_jsd_vo();

                req.p_jshid = dr["jshid"].ToString();

                WaittingUI.WaittingForWork("打印结算单，请稍候...", o =>
                {
                    var str = string.Empty;
                    var jsd_res = m_objViewer.ybInterface.Excute<Ins.SDJNYB.ValueObject.print_jsd_vo, Ins.SDJNYB.ValueObject.print_jsd_res>(req, out str);

                    if (jsd_res.resultcode != "0")
                    {
                        ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(str);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                    }
                    else
                    {
                        string ss = jsd_res.report;

                        var dirpath = Application.StartupPath + "/医保结算单";

                        //创建路径
                        if (!Directory.Exists(dirpath))
                        {
                            Directory.CreateDirectory(dirpath);
                        }

                        // The base64 report is written as a PDF under the 医保结算单 folder of the
                        // startup path, named after the patient name and serial. This method saves
                        // the file but does not open a print preview.
                        var result = FileHelper.Base64StringToFile(ss, dirpath + "/" + m_objViewer.ucPatientInfo.BihPatient_VO.Name + "_" + m_objViewer.txtSerialNo.Text + ".pdf");


                    }
                }, null);




            }
        }

        #endregion

        #region 查找病人
        /// <summary>
        /// 查找病人
        /// </summary>
        internal void m_mthFind()
        {
            // The patient search form comes from Ipd.Patient.Gui.dll under the startup path and is
            // created by its full type name.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Patient.Gui.dll");
            // The form is late-bound through dynamic, so its Status, frmTitle, ShowDialog and
            // RegisterID members are resolved at run time.
            dynamic frmFind = objAssembly.CreateInstance("jalmeDor.Ipd.Patient.Gui.frmCommonFind");
            frmFind.Status = 0;
            frmFind.frmTitle = "查找病人资料";

            if (frmFind.ShowDialog() == DialogResult.OK)
            {
                m_objViewer.ucPatientInfo.Status = 0;
                // Loads the chosen patient, passing 3 as the second argument. The change handler
                // runs only when the control reports that the patient changed.
                m_objViewer.ucPatientInfo.m_mthFind(frmFind.RegisterID, 3);

                if (m_objViewer.ucPatientInfo.IsChanged)
                {
                    m_objViewer.ucPatientInfo_ZyhChanged();
                }
            }
        }
        #endregion

        #region 打印费用明细
        /// <summary>
        /// 打印费用明细
        /// </summary>
        internal void m_mthPrintFee()
        {
            // Does nothing when txtSerialNo is empty, and the request carries only the zylsh.
            if (!string.IsNullOrEmpty(m_objViewer.txtSerialNo.Text))
            {
                var req = new print_zyzfmxd_vo();
                req.p_zylsh = m_objViewer.txtSerialNo.Text;

                WaittingUI.WaittingForWork("打印自费明细单，请稍候...", o =>
                {
                    var str = string.Empty;
                    var jsd_res = m_objViewer.ybInterface.Excute<print_zyzfmxd_vo, print_zyzfmxd_res>(req, out str);

                    if (jsd_res.resultcode != "0")
                    {
                        ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(str);
                        UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                    }
                    else
                    {
                        string ss = jsd_res.report;

                        var dirpath = Application.StartupPath + "/自费明细单";

                        //创建路径
                        if (!Directory.Exists(dirpath))
                        {
                            Directory.CreateDirectory(dirpath);
                        }

                        // The PDF path combines the patient name and serial under the 自费明细单
                        // folder. The file is shown through App.Printer.PrintShow only when it was
                        // written.
                        dirpath = dirpath + "/" + m_objViewer.ucPatientInfo.BihPatient_VO.Name + "_" + m_objViewer.txtSerialNo.Text +".pdf";

                        var res = FileHelper.Base64StringToFile(ss, dirpath);

                        if(res)  App.Printer.PrintShow(@dirpath);
                    }
                }, null);


            }
        }
        #endregion

        #region 入院通知单
        /// <summary>
        /// 入院通知单
        /// </summary>
        internal void m_mthInbill()
        {
            // Requests the admission notice by BLH. The file goes under the 入院通知单 folder and is
            // named by patient name only.
            var req = new Ins.SDJNYB.ValueObject.print_rytzd_vo();
            req.p_blh = m_objViewer.UserData.BLH;

            WaittingUI.WaittingForWork("打印入院通知单，请稍候...", o =>
            {
                var str = string.Empty;
                var jsd_res = m_objViewer.ybInterface.Excute<Ins.SDJNYB.ValueObject.print_rytzd_vo, Ins.SDJNYB.ValueObject.print_rytzd_res>(req, out str);

                if (jsd_res.resultcode != "0")
                {
                    ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(str);
                    UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                }
                else
                {
                    string ss = jsd_res.report;

                    var dirpath = Application.StartupPath + "/入院通知单";

                    //创建路径
                    if (!Directory.Exists(dirpath))
                    {
                        Directory.CreateDirectory(dirpath);
                    }


                    var result = FileHelper.Base64StringToFile(ss, dirpath + "/" + m_objViewer.ucPatientInfo.BihPatient_VO.Name + ".pdf");


                    if(result) App.Printer.PrintShow(dirpath + "/" + m_objViewer.ucPatientInfo.BihPatient_VO.Name + ".pdf");
                }
            }, null);
        }
        #endregion 入院通知单

        #region 出院通知单
        /// <summary>
        /// 出院通知单
        /// </summary>
        internal void m_mthOutbill()
        {
            // The discharge sheet request carries both BLH and the serial from txtSerialNo, and
            // the file is named by patient name under the 出院单 folder.
            var req = new Ins.SDJNYB.ValueObject.print_cyd_vo();
            req.p_blh = m_objViewer.UserData.BLH;
            req.p_zylsh = m_objViewer.txtSerialNo.Text;

            WaittingUI.WaittingForWork("打印出院单，请稍候...", o =>
            {
                var str = string.Empty;
                var jsd_res = m_objViewer.ybInterface.Excute<Ins.SDJNYB.ValueObject.print_cyd_vo, Ins.SDJNYB.ValueObject.print_cyd_res>(req, out str);

                if (jsd_res.resultcode != "0")
                {
                    ResponseError respError = JsonHelper.DeserializeObject<ResponseError>(str);
                    UtilHelper.ShowWarn(req.infno + "接口调用失败：" + respError.resulttext);
                }
                else
                {
                    string ss = jsd_res.report;

                    var dirpath = Application.StartupPath + "/出院单";

                    //创建路径
                    if (!Directory.Exists(dirpath))
                    {
                        Directory.CreateDirectory(dirpath);
                    }


                    var result = FileHelper.Base64StringToFile(ss, dirpath + "/" + m_objViewer.ucPatientInfo.BihPatient_VO.Name + ".pdf");


                    if (result) App.Printer.PrintShow(dirpath + "/" + m_objViewer.ucPatientInfo.BihPatient_VO.Name + ".pdf");
                }
            }, null);
        }
        #endregion 出院通知单
        #region 病案首页
        /// <summary>
        /// 病案首页
        /// </summary>
        internal void m_mthBASY()
        {
            // payType is 0 when the patient's pay type ID is in the semicolon-separated list of
            // system parameter 3077, and 1 when it is in the list of 3078. It is -1 otherwise,
            // including when no pay type row is found.
            int payType = -1;
            //判断是居民还是职工
            DataTable dtbPayType = new DataTable();
            // The pay type row for the registration decides which of the two parameter lists
            // applies, and only its first row is checked.
            long p_lngRes = this.objDomain.m_lngGetPaytypeID_Ex(this.m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out dtbPayType);
            
            string[] strOldResult = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3077", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
            string[] strReferResult = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3078", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
            
            if (p_lngRes > 0 && dtbPayType.Rows.Count > 0)
            {
                if (strOldResult.Contains(dtbPayType.Rows[0]["paytypeid_chr"].ToString()))
                {
                    payType = 0;
                }
                else if (strReferResult.Contains(dtbPayType.Rows[0]["paytypeid_chr"].ToString()))
                {
                    payType = 1;
                }
            }
            // Doctor code and name come from the same registration lookup used by the upload
            // request. The call is skipped when no patient is loaded.
            string sqlName = string.Empty, sqlCode = string.Empty;//获取医师名称
            if (this.m_objViewer.ucPatientInfo.BihPatient_VO != null)
            {
                this.objDomain.m_lngGetInsDoctorInfoByRegisterId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "020", this.m_objViewer.ucPatientInfo.BihPatient_VO.RegisterID, out sqlCode, out sqlName);
            }
            // Admission and discharge dates are parsed from the patient record. An unparseable
            // value leaves the result at DateTime.MinValue.
            DateTime result1;
            if(!DateTime.TryParse(m_objViewer.ucPatientInfo.BihPatient_VO.InHjalririaDate, out result1))
            {
                
            }
            DateTime result2;
            if (!DateTime.TryParse(m_objViewer.ucPatientInfo.BihPatient_VO.OutHjalririaDate, out result2))
            {

            }
            if (payType == 0)//老城区
            {
                
                // Reads parameter 9905 and splits it on semicolons. The check below stops with a
                // message when the split yields no values.
                string s = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9905", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                string[] strSettingValues = s.Split(';');
                if (strSettingValues.Length < 1)
                {
                    MessageBox.Show("9905系统设置不正确，请联系管理员配置正确的参数。", "系统提示");
                    return;
                }
                string strHjalririaID =clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }
        }
        #endregion

        #endregion
    }
}
