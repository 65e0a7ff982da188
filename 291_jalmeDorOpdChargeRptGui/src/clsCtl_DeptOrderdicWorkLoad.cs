/*
 * Supports a department workload report form. It wraps service calls that fetch department,
 * order-category, order-dictionary and charge-item lists and that save a department's item
 * settings. It also fills the form's DataWindow with workload statistics. Set_GUI_Apperance must
 * run before any report method, because those methods read the dates, login info and DataWindow
 * control from the form it stores. Each service wrapper creates its own proxy, logs any exception,
 * and returns either the service's long result or 0 when the call throws. The newer report methods
 * load a DataTable returned by the service, while m_mthShowReport and m_mthShowReport_FP build
 * Oracle-style SQL and let the DataWindow retrieve it over a transaction the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Bound to a single frmDeptOrderdicReport instance, which it receives through
    /// Set_GUI_Apperance.
    /// </summary>
    class clsCtl_DeptOrderdicWorkLoad : clsController_Base
    {
        /// <summary>
        /// The form this controller drives. It is null until Set_GUI_Apperance runs, so the report
        /// methods, which dereference it before any other step, throw if called earlier.
        /// </summary>
        private frmDeptOrderdicReport m_objViewer;

        #region　公共方法

        public clsCtl_DeptOrderdicWorkLoad()
        {

        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Base setup runs first. The cast then throws InvalidCastException if the child form
            // is not a frmDeptOrderdicReport.
            this.m_objViewer = (frmDeptOrderdicReport)frmMDI_Child_Base_in;
        }

        #endregion

        /// <summary>
        /// Returns the service's result code and receives the department table for the given
        /// hjalriria and employee through p_dtbResult, which is passed straight on as the service's
        /// out argument. If the call throws, the error is logged and 0 is returned.
        /// </summary>
        public long m_lngGetDepartmentList(string p_strHjalririaId, string p_strEmpID, ref System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                // A new proxy is created for every call. The finally block below only drops the
                // local reference to it.
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngGetDepartmentList(p_strHjalririaId, p_strEmpID, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Follows the same pattern as m_lngGetDepartmentList but calls the service's
        /// m_lngGetAllDeptList, which takes no employee id.
        /// </summary>
        public long m_lngGetDeptList(string p_strHjalririaId, ref System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngGetAllDeptList(p_strHjalririaId, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches the order entries for one department id. strEmpID and intType are forwarded to
        /// the service unchanged.
        /// </summary>
        public long m_lngGetEntry(
            string p_deptid
            , ref System.Data.DataTable p_dtbEntry
            ,string strEmpID
            ,int intType
        )
        {
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                // The hjalriria always comes from the global hjalriria setting rather than a
                // parameter, unlike the department list calls above.
                lngRes = objSvc.m_lngGetOrderEntry(p_deptid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbEntry, strEmpID, intType);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Overload that takes several department ids at once. It calls the list overload of the
        /// service's m_lngGetOrderEntry, with the same global hjalriria id.
        /// </summary>
        public long m_lngGetEntry(List<string> p_lstdeptid
            , ref System.Data.DataTable p_dtbEntry, string strEmpID, int intType)
        {
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngGetOrderEntry(p_lstdeptid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbEntry, strEmpID, intType);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        #region 查询医嘱大类（或项目分类）

        /// <summary>
        /// The out array is set to null before the call, so a caller gets null back when the proxy
        /// or service throws.
        /// </summary>
        public long m_lngGetAidOrderCate(out jalmeDor.Opd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objOrderCateArr)
        {
            p_objOrderCateArr = null;
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngGetAidOrderCate("", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objOrderCateArr);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 查询项目字典（医嘱字典）
        //查找医嘱字典(模糊查询)
        public long m_lngFindOrderdic(
            string p_strMedType                  //项目类型
            , string p_strFindText              //查找文本
            , int p_intCount                    //要返回的记录数
            , bool p_blnStop                    //是否显示停用药品
            , out System.Data.DataTable p_dtbOrderdic //查询结果集
        )
        {
            // The out table is cleared up front, so it is null after a failed call. The count and
            // stop flag go to the service unchanged, together with the global hjalriria id.
            p_dtbOrderdic = null;
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngFindOrderDic(p_strMedType, p_strFindText, p_intCount, p_blnStop, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbOrderdic);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region

        /// <summary>
        /// 获取收费项目分类信息
        /// </summary>
        public long m_lngGetChargeItemCat(out System.Data.DataTable dtChargeItemCat)
        {
            // Cleared first, so the caller sees null if the service call throws. The only filter
            // sent is the global hjalriria id.
            dtChargeItemCat = null;
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngGetChargeItemCat(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtChargeItemCat);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据输入内容获取收费项目
        /// </summary>
        public long m_lngGetChargeItem(string strText, string strCatName, bool isShowStop, out System.Data.DataTable dtChargeItem)
        {
            // Cleared first, so it is null on failure. The search text, category name and stop
            // flag are forwarded with the global hjalriria id.
            dtChargeItem = null;
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngGetChargeItem(strText, strCatName, isShowStop, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtChargeItem);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        #endregion

        #region 保存科室项目
        //保存所有设置
        public long m_lngSaveAllData(
            string p_strEmpID
            ,string p_stringDeptID
            , List<string> p_lstAddData
            , List<string> p_lstDelData
            , int intType
        )
        {
            // Sends the ids to add and the ids to remove for one department in a single service
            // call, together with intType and the global hjalriria id. Returns 0 if the call
            // throws.
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                lngRes = objSvc.m_lngSaveAllData(p_strEmpID, p_stringDeptID, p_lstAddData, p_lstDelData, intType, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 显示工作量统计表

        /// <summary>
        /// Builds the outpatient workload report from a DataTable the service returns. intWays
        /// chooses the item kind: 0 filters by order-dictionary ids and 1 by charge-item ids. Any
        /// other value makes no call, which leaves lngRes at 0 and the report unfilled. For either
        /// kind, the form's m_intBZ chooses the base service method when it is 0 and the _FP
        /// variant otherwise.
        /// </summary>
        public void m_mthShowReportNew(string p_strHjalririaId,string p_strHjalririaName, List<string> p_lstDept, List<string> p_lstOrderdic, List<string> p_lstChargeItem,int intWays)
        {
            // The library and DataWindow object are reloaded before the checks below. As a result,
            // even an early return leaves a fresh, empty report carrying the new title.
            this.m_objViewer.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.m_objViewer.DataWindowControl.DataWindowObject = null; //Clears prior object
            this.m_objViewer.DataWindowControl.DataWindowObject = "op_deptorderdicworkloadnew";
            // The object was just reloaded, so Describe reads the stock title from the library.
            // The hjalriria name is therefore prefixed once per run rather than piling up over
            // repeated runs.
            this.m_objViewer.DataWindowControl.Modify("t_title.text = '" + p_strHjalririaName + this.m_objViewer.DataWindowControl.Describe("t_title.text") + "'");                       

            // When no department is chosen, a message is shown, the form's department picker is
            // opened and nothing is queried.
            if (p_lstDept.Count == 0)
            {
                MessageBox.Show("请至少选择一个统计科室", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.btnChooseDept_Click(this.m_objViewer, null);
                return;
            }

            // Widens the picked dates to whole days. The begin day starts at a literal 00:00:00
            // and the end day stops at 23:59:59, so every record from both end days is inside the
            // range.
            string strBeginDataTime = ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDataTime = ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd 23:59:59");           

            string strEmpId = "";
            
            // Only these three hjalriria kinds pass the login employee id to the service. All
            // others pass an empty string.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.shy_School
                || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.gzszlt_hjalriria
                || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.zjyxxx_hjalriria)
            {
                strEmpId = this.m_objViewer.LoginInfo.m_strEmpID;
            }

            // Stays null unless a service call fills it. The report is loaded only when lngRes is
            // positive.
            System.Data.DataTable dtPrintDate = null;
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                // intWays 0 sends p_lstOrderdic and ignores p_lstChargeItem. The 1 branch below
                // does the reverse.
                if (intWays == 0)
                {
                    if (this.m_objViewer.m_intBZ == 0)
                    {
                        lngRes = objSvc.m_lngGetPrintData(p_strHjalririaId, strBeginDataTime, strEndDataTime, p_lstDept, p_lstOrderdic, out dtPrintDate, strEmpId);
                    }
                    else
                    {
                        lngRes = objSvc.m_lngGetPrintData_FP(p_strHjalririaId, strBeginDataTime, strEndDataTime, p_lstDept, p_lstOrderdic, out dtPrintDate, strEmpId);
                    }
                }
                else if (intWays == 1)
                {
                    if (this.m_objViewer.m_intBZ == 0)
                    {
                        lngRes = objSvc.m_lngGetPrintData_ChargeItem(p_strHjalririaId, strBeginDataTime, strEndDataTime, p_lstDept, p_lstChargeItem, out dtPrintDate, strEmpId);
                    }
                    else
                    {
                        lngRes = objSvc.m_lngGetPrintData_ChargeItem_FP(p_strHjalririaId, strBeginDataTime, strEndDataTime, p_lstDept, p_lstChargeItem, out dtPrintDate, strEmpId);
                    }
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            // A zero or negative result, including the 0 left by a caught exception, leaves the
            // report showing only its reloaded title.
            if (lngRes > 0)
            {

                // Reset drops any earlier rows. Redraw stays off while the date caption is written
                // and the rows are loaded, so the control paints once, after SetRedrawOn.
                this.m_objViewer.DataWindowControl.Reset();
                this.m_objViewer.DataWindowControl.SetRedrawOff();
                // The caption shows the two picked days without times, joined by " ~~ ".
                this.m_objViewer.DataWindowControl.Modify("t_date.text = '" + ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd") + " ~~ " + ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd") + "'");             

                this.m_objViewer.DataWindowControl.Retrieve(dtPrintDate);
                // Called after Retrieve so that group breaks and group totals are computed over
                // the newly loaded rows.
                this.m_objViewer.DataWindowControl.CalculateGroups();
                this.m_objViewer.DataWindowControl.SetRedrawOn();

                this.m_objViewer.Refresh();
            }
            
        }

        /// <summary>
        /// 住院统计
        /// </summary>
        /// <param name="intType">0  医嘱数量  1 收费项目数量</param> 
        public void m_mthShowZYDoctorReport(string p_strHjalririaName 
            , List<string> p_lstDept
            , List<string> p_lstOrderdic
            , List<string> p_lstChargeItem
            ,int intTimeType
            , int intType)
        {
            // Inpatient counterpart of m_mthShowReportNew that reuses the same DataWindow object.
            // It always uses the global hjalriria id, sends no employee id and passes intTimeType
            // through to the service unchanged. As with intWays there, any intType other than 0 or
            // 1 makes no call and leaves the report empty.
            this.m_objViewer.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.m_objViewer.DataWindowControl.DataWindowObject = null; //Clears prior object
            this.m_objViewer.DataWindowControl.DataWindowObject = "op_deptorderdicworkloadnew";
            // A fixed title is set here, so repeated runs do not stack the hjalriria name. The name
            // column header is relabelled because rows are grouped by executor.
            this.m_objViewer.DataWindowControl.Modify("t_title.text = '" + p_strHjalririaName + "住院工作量统计(执行人)'");
            // The name column header is changed on the loaded object only. The next reload of the
            // object restores the library's header.
            this.m_objViewer.DataWindowControl.Modify("lastname_vchr_t.text='执行人姓名'");


            if (p_lstDept.Count == 0)
            {
                MessageBox.Show("请至少选择一个统计科室", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.btnChooseDept_Click(this.m_objViewer, null);
                return;
            }

            // Rejects a selection of 1000 or more departments, order items or charge items before
            // any query runs, and reopens the department picker. A list of 999 entries still
            // passes.
            if (p_lstDept.Count >= 1000 || p_lstOrderdic.Count >= 1000 || p_lstChargeItem.Count >= 1000)
            {
                MessageBox.Show("请选择要查询的科室和项目统计", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.btnChooseDept_Click(this.m_objViewer, null);
                return;
            }

            // Same whole-day widening as the outpatient report: 00:00:00 on the begin day and
            // 23:59:59 on the end day.
            string strBeginDataTime = ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDataTime = ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd 23:59:59");

            System.Data.DataTable dtPrintDate = null;
            long lngRes = 0;

            Inf_clsDeptOrderdicSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptOrderdicSvc>();
                // intType 0 counts by order-dictionary ids and 1 counts by charge-item ids. Each
                // branch sends only its own list to the service.
                if (intType == 0)
                {
                    lngRes = objSvc.m_lngGetZYDoctortWorkloadStatistics(strBeginDataTime, strEndDataTime, p_lstDept, p_lstOrderdic, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtPrintDate, intTimeType);
                }
                else if (intType == 1)
                {
                    lngRes = objSvc.m_lngGetZYDoctortWorkloadStatistics_ChargeItem(strBeginDataTime, strEndDataTime, p_lstDept, p_lstChargeItem, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtPrintDate, intTimeType);
                }
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsDeptOrderdicSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            // As in the outpatient report, rows are loaded only on a positive result, with redraw
            // held off until the groups are recalculated.
            if (lngRes > 0)
            {

                this.m_objViewer.DataWindowControl.Reset();
                this.m_objViewer.DataWindowControl.SetRedrawOff();
                this.m_objViewer.DataWindowControl.Modify("t_date.text = '" + ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd") + " ~~ " + ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd") + "'");

                this.m_objViewer.DataWindowControl.Retrieve(dtPrintDate);
                this.m_objViewer.DataWindowControl.CalculateGroups();
                this.m_objViewer.DataWindowControl.SetRedrawOn();

                this.m_objViewer.Refresh();
            }

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal. For example,
        /// ab'c becomes ab''c. A null value is returned unchanged.
        /// </summary>
        private static string m_strEscapeSql(string p_strValue)
        {
            return p_strValue == null ? p_strValue : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds its own SQL instead of calling a service and lets the DataWindow run it over
        /// p_objTransation. Rows are selected by recipe creation date. Only recipes with
        /// pstauts_int 2 count, and only items that t_bse_deptorderdic lists for the recipe's
        /// department.
        /// </summary>
        public void m_mthShowReport(string p_strHjalririaId, Sybase.DataWindow.Transaction p_objTransation, string p_strHjalririaName, List<string> p_lstDept, List<string> p_lstOrderdic)
        {
            this.m_objViewer.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.m_objViewer.DataWindowControl.DataWindowObject = null; //Clears prior object
            this.m_objViewer.DataWindowControl.DataWindowObject = "op_deptorderdicworkload";

            this.m_objViewer.DataWindowControl.Modify("t_title.text = '" + p_strHjalririaName + this.m_objViewer.DataWindowControl.Describe("t_title.text") + "'");
            // Unlike the service-based reports, the date caption is written before the department
            // check, so an early return still shows the title and the dates.
            this.m_objViewer.DataWindowControl.Modify("t_date.text = '" + ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd") + " ~~ " + ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd") + "'");

            if (p_lstDept.Count == 0)
            {
                MessageBox.Show("没有选择任何科室，\r\n\r\n请先选择科室!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.btnChooseDept_Click(this.m_objViewer, null);
                return;
            }

            // The same whole-day bounds as the other reports. These strings fill the to_date slots
            // {3} and {4} and the extra range text.
            string p_strBegindatetime = ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd 00:00:00");
            string p_strEnddatetime = ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd 23:59:59");

            string strDept = string.Empty;
            string strOrderdic = string.Empty;
            // Holds a second createdate_dat range written with timestamp literals. It fills slot
            // {5}, after the to_date range in slots {3} and {4}.
            string where = string.Empty;

            where += "and a.createdate_dat between timestamp'" + p_strBegindatetime + "' and timestamp'" + p_strEnddatetime + "'";

            // A null or empty hjalriria id adds no hjalriria filter, so all hjalririas are counted.
            string hjalririaCondition = string.Empty;
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                // The id is escaped and quoted and fills slot {0}, right after the fixed join
                // conditions.
                hjalririaCondition += " and a.hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaId) + "' ";
            }

            // Each department id becomes a quoted item followed by ", ". For ids A and B the loop
            // gives 'A', 'B', with a trailing separator. Cutting the last two characters then
            // leaves 'A', 'B' for the IN list in slot {1}.
            for (int i = 0; i < p_lstDept.Count; i++)
            {
                strDept += "'" + m_strEscapeSql(p_lstDept[i]) + "', ";
            }

            // The empty-list check above means strDept always holds at least one item here, so the
            // IN list is never empty.
            if (strDept != "") strDept = strDept.Substring(0, strDept.Length - 2);

            // The order filter is optional. With no order ids, strOrderdic stays empty and slot
            // {2} adds nothing. Otherwise the first pass opens an "and c.orderdicid_chr in ("
            // clause, each id adds "'id', ", and after the loop the trailing separator is cut and
            // ")" closes the list.
            for (int i = 0; i < p_lstOrderdic.Count; i++)
            {
                if (i == 0) strOrderdic = @"
           and c.orderdicid_chr in (";
                strOrderdic += "'" + m_strEscapeSql(p_lstOrderdic[i]) + "', ";
            }
            if (strOrderdic != "") strOrderdic = strOrderdic.Substring(0, strOrderdic.Length - 2) + ")";

            // Printing preview is switched off. The caller's transaction is attached before
            // SetSqlSelect and Retrieve, which run on it.
            this.m_objViewer.DataWindowControl.PrintProperties.Preview = false;
            this.m_objViewer.DataWindowControl.SetTransaction(p_objTransation);
            this.m_objViewer.DataWindowControl.SetRedrawOff();

            // The inner select is distinct over rows that include the patient, recipe and order
            // ids, so exact duplicate detail rows collapse before the outer query sums quantity
            // and amount. The outer query then groups per doctor, department and order item,
            // together with their descriptive columns. The (+) joins on employee and department
            // description keep rows whose doctor or department has no matching entry.
            string strSelect = @"select t.diagdr_chr,
       t.diagdept_chr,
       t.orderdicid_chr,
       sum(t.qty_dec) as qty_dec,
       sum(t.totalmny_dec) as totalmny_dec,
       t.extendid_vchr,
       t.deptname_vchr,
       t.deptcode,
       t.lastname_vchr,
       t.empno_chr,
       t.usercode_chr,
       t.name_chr
  from (select distinct a.diagdr_chr,
               a.diagdept_chr,
               b.orderdicid_chr,
               b.qty_dec,
               b.totalmny_dec,
               d.extendid_vchr,
               d.deptname_vchr,
               d.usercode_vchr as deptcode,
               e.lastname_vchr,
               e.empno_chr,
               f.usercode_chr,
               f.name_chr,
               a.patientid_chr,a.outpatrecipeid_chr,b.orderid_int
          from t_opr_outpatientrecipe    a,
               t_opr_outpatient_orderdic b,
               t_bse_deptorderdic        c,
               t_bse_deptdesc            d,
               t_bse_employee            e,
               t_bse_bih_orderdic        f
         where a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.pstauts_int = 2 and f.deleted_int = 0
           and a.diagdept_chr = c.deptid_chr
           and b.orderdicid_chr = c.orderdicid_chr
           and a.diagdr_chr = e.empid_chr(+)
           and a.diagdept_chr = d.deptid_chr(+)
           and b.orderdicid_chr = f.orderdicid_chr(+)
            {0}
           and c.deptid_chr in ({1}){2}
           and a.createdate_dat between
               to_date('{3}', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('{4}', 'yyyy-mm-dd hh24:mi:ss')
           {5}) t
 group by t.diagdr_chr,
          t.diagdept_chr,
          t.orderdicid_chr,
          t.extendid_vchr,
          t.deptname_vchr,
          t.deptcode,
          t.lastname_vchr,
          t.empno_chr,
          t.usercode_chr,
          t.name_chr";

            // Fills the template slots in order: {0} hjalriria filter, {1} department list, {2}
            // optional order filter, {3} and {4} day bounds, {5} the extra range text.
            strSelect = string.Format(strSelect, hjalririaCondition, strDept, strOrderdic, p_strBegindatetime, p_strEnddatetime, where);

            this.m_objViewer.DataWindowControl.SetSqlSelect(strSelect);
            this.m_objViewer.DataWindowControl.Retrieve();

            // Groups are recalculated over the retrieved rows. The control is refreshed both
            // before and after redraw is switched back on.
            this.m_objViewer.DataWindowControl.CalculateGroups();
            this.m_objViewer.DataWindowControl.Refresh();
            this.m_objViewer.DataWindowControl.SetRedrawOn();
            this.m_objViewer.DataWindowControl.Refresh();

            // Writes the final SQL to the SQL log under the report's title.
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("医生工作量报表", strSelect);
        }
        /// <summary>
        /// Charge-date variant of m_mthShowReport. It links recipes to t_opr_charge through
        /// t_opr_reciperelation and selects by the charge's operdate_dat instead of the recipe
        /// creation date. Its inner select has no distinct and no patient, recipe or order id
        /// columns, so each joined row is summed as it stands.
        /// </summary>
        public void m_mthShowReport_FP(string p_strHjalririaId, Sybase.DataWindow.Transaction p_objTransation, string p_strHjalririaName, List<string> p_lstDept, List<string> p_lstOrderdic)
        {
            this.m_objViewer.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            this.m_objViewer.DataWindowControl.DataWindowObject = null; //Clears prior object
            this.m_objViewer.DataWindowControl.DataWindowObject = "op_deptorderdicworkload";

            this.m_objViewer.DataWindowControl.Modify("t_title.text = '" + p_strHjalririaName + this.m_objViewer.DataWindowControl.Describe("t_title.text") + "'");
            this.m_objViewer.DataWindowControl.Modify("t_date.text = '" + ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd") + " ~~ " + ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd") + "'");

            if (p_lstDept.Count == 0)
            {
                MessageBox.Show("没有选择任何科室，\r\n\r\n请先选择科室!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_objViewer.btnChooseDept_Click(this.m_objViewer, null);
                return;
            }

            string p_strBegindatetime = ((DateTimePicker)this.m_objViewer.m_datBegin).Value.ToString("yyyy-MM-dd 00:00:00");
            string p_strEnddatetime = ((DateTimePicker)this.m_objViewer.m_datEndTime).Value.ToString("yyyy-MM-dd 23:59:59");

            string strDept = string.Empty;
            string strOrderdic = string.Empty;
            // Here the extra range in slot {5} is on a1.operdate_dat, the same column the to_date
            // range tests.
            string where = string.Empty;

            where += "and a1.operdate_dat between timestamp'" + p_strBegindatetime + "' and timestamp'" + p_strEnddatetime + "'";


            string hjalririaCondition = string.Empty;
            // The hjalriria filter, department list and optional order clause are built exactly as
            // in m_mthShowReport and fill the same slots.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                hjalririaCondition += " and a.hjalririaid_chr = '" + m_strEscapeSql(p_strHjalririaId) + "' ";
            }

            for (int i = 0; i < p_lstDept.Count; i++)
            {
                strDept += "'" + m_strEscapeSql(p_lstDept[i]) + "', ";
            }

            if (strDept != "") strDept = strDept.Substring(0, strDept.Length - 2);

            for (int i = 0; i < p_lstOrderdic.Count; i++)
            {
                if (i == 0) strOrderdic = @"
           and c.orderdicid_chr in (";
                strOrderdic += "'" + m_strEscapeSql(p_lstOrderdic[i]) + "', ";
            }
            if (strOrderdic != "") strOrderdic = strOrderdic.Substring(0, strOrderdic.Length - 2) + ")";

            // The caller's transaction is attached before the custom SQL is set and retrieved.
            this.m_objViewer.DataWindowControl.PrintProperties.Preview = false;
            this.m_objViewer.DataWindowControl.SetTransaction(p_objTransation);
            this.m_objViewer.DataWindowControl.SetRedrawOff();

            string strSelect = @"select t.diagdr_chr,
       t.diagdept_chr,
       t.orderdicid_chr,
       sum(t.qty_dec) as qty_dec,
       sum(t.totalmny_dec) as totalmny_dec,
       t.extendid_vchr,
       t.deptname_vchr,
       t.deptcode,
       t.lastname_vchr,
       t.empno_chr,
       t.usercode_chr,
       t.name_chr
  from (select a.diagdr_chr,
               a.diagdept_chr,
               b.orderdicid_chr,
               b.qty_dec,
               b.totalmny_dec,
               d.extendid_vchr,
               d.deptname_vchr,
               d.usercode_vchr as deptcode,
               e.lastname_vchr,
               e.empno_chr,
               f.usercode_chr,
               f.name_chr
          from t_opr_outpatientrecipe    a,
               t_opr_charge                a1,
               t_opr_reciperelation        a2,
               t_opr_outpatient_orderdic b,
               t_bse_deptorderdic        c,
               t_bse_deptdesc            d,
               t_bse_employee            e,
               t_bse_bih_orderdic        f
         where a1.chargeno_chr = a2.chargeno_chr
           and a2.outpatrecipeid_chr = a.outpatrecipeid_chr
           and a.outpatrecipeid_chr = b.outpatrecipeid_chr
           and a.pstauts_int = 2 and f.deleted_int = 0
           and a.diagdept_chr = c.deptid_chr
           and b.orderdicid_chr = c.orderdicid_chr
           and a.diagdr_chr = e.empid_chr(+)
           and a.diagdept_chr = d.deptid_chr(+)
           and b.orderdicid_chr = f.orderdicid_chr(+)
            {0}
           and c.deptid_chr in ({1}){2}
           and a1.operdate_dat between
               to_date('{3}', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('{4}', 'yyyy-mm-dd hh24:mi:ss')
           {5}) t
 group by t.diagdr_chr,
          t.diagdept_chr,
          t.orderdicid_chr,
          t.extendid_vchr,
          t.deptname_vchr,
          t.deptcode,
          t.lastname_vchr,
          t.empno_chr,
          t.usercode_chr,
          t.name_chr";
            // Same slot order as in m_mthShowReport. The resulting SQL is retrieved, grouped,
            // drawn, and logged under the same report title.
            strSelect = string.Format(strSelect, hjalririaCondition, strDept, strOrderdic, p_strBegindatetime, p_strEnddatetime, where);
            this.m_objViewer.DataWindowControl.SetSqlSelect(strSelect);
            this.m_objViewer.DataWindowControl.Retrieve();
            this.m_objViewer.DataWindowControl.CalculateGroups();
            this.m_objViewer.DataWindowControl.Refresh();
            this.m_objViewer.DataWindowControl.SetRedrawOn();

            this.m_objViewer.DataWindowControl.Refresh();
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog("医生工作量报表", strSelect);
        }
        #endregion

        /// <summary>
        /// Asks the global data service for the rows under p_strHosParentID. Unlike the other
        /// wrappers it has no try/catch, so a proxy or service exception reaches the caller, and
        /// dtResult is set only by the service.
        /// </summary>
        public long m_lngGetSubHjalriria(string p_strHosParentID, out System.Data.DataTable dtResult)
        {
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Base.Global.Info.Inf_clsGlobalDataSvc>().m_lngGetSubHjalriria(p_strHosParentID, out dtResult);
        }
    }
}
