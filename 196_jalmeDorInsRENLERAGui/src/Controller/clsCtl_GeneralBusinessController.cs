/*
 * Runs each business exchange for the controller's group and function code, mostly in one pattern.
 * It loads base rows through m_objDclQuery, and it builds an extra table by creating the class
 * named by the caller through reflection and calling a method with a fixed name on it. The first
 * row of that table is copied as extra columns into the first row of the base data, and the result
 * goes to a new cls_PublicInAction together with strFunctionID and strGroupID, followed by Run.
 * strGroupID is set once by a constructor, either from a platform lookup or as given, and every
 * exchange reads it. Order management can send base and detail tables separately or join them into
 * one flat table. Daily billing sends one exchange for each header row.
 */
using System;
using System.Data;
using System.Reflection;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using System.Linq;
using System.Collections.Generic;
using Base.GeneralInterface;

namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    public class clsCtl_GeneralBusinessController : clsController_Base
    {
        #region Viewer对象创建
        /// <summary>
        /// Assigned only in Set_GUI_Apperance; the cast there throws InvalidCastException if the
        /// form passed in is not a frmYB_Main.
        /// </summary>
        private frmYB_Main m_objViewer;

      
        /// <summary>
        /// Read by every exchange as the group code handed to cls_PublicInAction, and by the order
        /// queries as their first argument.
        /// </summary>
        public string strGroupID
        {
            get;
            set;
        }
        #endregion

        #region 设置视图基本外观
        /// <summary>
        /// 设置视图基本外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmYB_Main)frmMDI_Child_Base_in;
        }
        #endregion
        /// <summary>
        /// 数据操作层变量
        /// </summary>
        private clsDcl_InsYB m_objDclQuery = new clsDcl_InsYB();
        /// <summary>
        /// 定义功能模块编码（易联住院,易联门诊,易联医护...）
        /// </summary>
        private string strFunctionID = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        public clsCtl_GeneralBusinessController(string p_strHjalririaID,string  p_strPlatformCode, string p_strFunctionID)
        {
            // This local shadows the property and receives the lookup result through the out
            // parameter before it is copied into the property below.
            string strGroupID = string.Empty;
            //根据医院功能模块获取运营平台对应的机构(易联医护4,易联住院5,易联门诊6)
            if (m_objDclQuery.m_lngGetPlatformRelation(p_strPlatformCode, out strGroupID) < 1 || string.IsNullOrEmpty(strGroupID))
            {
                clsMessageBox.Show("获取机构编码（HIS）失败！");
            }
            this.strGroupID = strGroupID;
            this.strFunctionID = p_strFunctionID;

        }

        /// <summary>
        /// 构造函数2
        /// </summary> 
        /// <param name="p_strGroupID"></param>
        public clsCtl_GeneralBusinessController(string p_strGroupID, string p_strFunctionID)
        {
            // Skips the platform lookup, so the caller must already know the group code.
            this.strGroupID = p_strGroupID;
            this.strFunctionID = p_strFunctionID;
        }

        #region 1门诊挂号 
        /// <summary>
        /// 【门诊挂号】
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        internal void m_mthGetOpdPatientInfo(string p_strRegisterID, string p_strBusinessClass)
        {
            // Filled through the out parameter below; the later steps read and write only its
            // first row.
            DataTable dtbOpdPatientInfo = null;
            //1.获取门诊病人基础信息
            this.m_objDclQuery.m_lngGetOpdPatientInfo(p_strRegisterID, out dtbOpdPatientInfo);

            DataTable dtbOpdPatient = null;

            ///反射加载业务类
            //2.从业务唯独代理获取住院登记信息
            Type type = Type.GetType(p_strBusinessClass);
            // GetMethod finds only a public method with this exact name, and it throws
            // AmbiguousMatchException if that name is overloaded. Invoking it with null arguments
            // requires that the method take no parameters.
            MethodInfo oper = type.GetMethod("m_dtbOpdPatientInfo");
            // A new instance is made on each call, so the business class needs a public
            // parameterless constructor and keeps no state between exchanges.
            object classObj = Activator.CreateInstance(type);
            dtbOpdPatient = (DataTable)oper.Invoke(classObj, null);

            ///固定信息拼接至转换后的病人基础信息中
            if (dtbOpdPatient != null)
            {
                // Only the first row of the returned table is used, and an empty table throws
                // here. For example, columns (a, b) holding ("x", "y") add a="x" and b="y" to
                // patient row 0.
                DataRow fixTable = dtbOpdPatient.Rows[0];
                foreach (DataColumn dc in dtbOpdPatient.Columns)
                {
                    string columnName = dc.ColumnName;
                    // Each returned column is added as a string column, and a name that already
                    // exists in the patient table throws DuplicateNameException.
                    dtbOpdPatientInfo.Columns.Add(dc.ColumnName);
                    // Only row 0 gets the copied value; any further rows hold DBNull in the new
                    // columns.
                    dtbOpdPatientInfo.Rows[0][columnName] = fixTable[columnName].ToString();
                }
            }
            //最终数据交换
            cls_PublicInAction classPublicInAction = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbOpdPatientInfo);
            classPublicInAction.Run();
        }
        #endregion
        #region 2住院登记 
        /// <summary>
        /// 【住院登记】
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        internal void m_mthGetBihPatientInfo(string p_strRegisterID, string p_strBusinessClass)
        {
            DataTable dtbBihPatientInfo = null;
            //1.获取门诊病人基础信息
            this.m_objDclQuery.m_lngGetBihPatientInfo(p_strRegisterID, out dtbBihPatientInfo);

            DataTable dtbInhjalririaReg = null;

            ///反射加载业务类
            //2.从业务唯独代理获取住院登记信息
            Type type = Type.GetType(p_strBusinessClass);
            // Same merge pattern as the outpatient exchange, except that the business class must
            // expose m_dtbInhjalririaReg.
            MethodInfo oper = type.GetMethod("m_dtbInhjalririaReg");
            object classObj = Activator.CreateInstance(type);
            dtbInhjalririaReg = (DataTable)oper.Invoke(classObj, null);

            ///固定信息拼接至转换后的病人基础信息中
            if (dtbInhjalririaReg != null)
            {
                DataRow fixTable = dtbInhjalririaReg.Rows[0];
                foreach (DataColumn dc in dtbInhjalririaReg.Columns)
                {
                    string columnName = dc.ColumnName;
                    dtbBihPatientInfo.Columns.Add(dc.ColumnName);
                    dtbBihPatientInfo.Rows[0][columnName] = fixTable[columnName].ToString();
                }
            }
            //最终数据交换
            cls_PublicInAction classPublicInAction = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbBihPatientInfo);
            classPublicInAction.Run();
        }
        #endregion
        #region 3住院信息变更 
        /// <summary>
        /// 【住院信息变更】
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        internal void m_mthChangeBihPatientInfo(string p_strRegisterID, string p_strBusinessClass)
        {
            DataTable dtbBihPatientInfo = null;
            //1.获取门诊病人基础信息
            this.m_objDclQuery.m_lngGetBihPatientInfo(p_strRegisterID, out dtbBihPatientInfo);

            DataTable dtbInhjalririaReg = null;

            ///反射加载业务类
            //2.从业务唯独代理获取住院登记信息
            //3.动态反射调用业务唯独代理方法
            Type type = Type.GetType(p_strBusinessClass);
            // Reads the same inpatient data as registration but calls m_dtbInhjalririaRegChange on
            // the business class.
            MethodInfo oper = type.GetMethod("m_dtbInhjalririaRegChange");
            object classObj = Activator.CreateInstance(type);
            dtbInhjalririaReg = (DataTable)oper.Invoke(classObj, null);

            ///固定信息拼接至转换后的病人基础信息中
            if (dtbInhjalririaReg != null)
            {
                DataRow fixTable = dtbInhjalririaReg.Rows[0];
                foreach (DataColumn dc in dtbInhjalririaReg.Columns)
                {
                    string columnName = dc.ColumnName;
                    dtbBihPatientInfo.Columns.Add(dc.ColumnName);
                    dtbBihPatientInfo.Rows[0][columnName] = fixTable[columnName].ToString();
                }
            }
            //最终数据交换
            cls_PublicInAction classPublicInAction = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbBihPatientInfo);
            classPublicInAction.Run();
        }
        #endregion
        #region 4医嘱管理 
        /// <summary>
        /// 【医嘱管理】
        /// </summary>
        /// <param name="p_intQueryType">查询标识:1 挂号ID，2住院号</param>
        /// <param name="p_strID">①挂号ID，②住院号</param>
        /// <param name="stcModule">门（住）医嘱结构体</param>
        /// <param name="p_intBusinessDataStructure">业务数据结构:2首行数据额外输入，剩余为明细集合数据；其他为二维表数据</param>
        /// <param name="p_strBusinessClass">业务唯独代理具体业务类</param>
        /// <returns></returns>
        internal void m_mthOrderManage(int p_intQueryType, string p_strID, GeneralModule.InPatient.Order stcModule, int p_intBusinessDataStructure, string p_strBusinessClass, out DataTable dtbBihOrderBaseInfo)
        {
            // Assigned before any early return so the out parameter is always defined, possibly as
            // null.
            dtbBihOrderBaseInfo = null;
            DataTable dtbBihOrderDetailInfo = null;
            //1.获取门诊病人基础信息
            if (this.m_objDclQuery.m_lngGetBihOrderBaseInfo(strGroupID, p_intQueryType, p_strID, out dtbBihOrderBaseInfo, new DateTime(), new DateTime()) < 1)
            {
                clsMessageBox.Show("获取医嘱基础信息失败");
                return;
            }

            //门诊、住院医嘱明细获取（长格式）
            if (this.m_objDclQuery.m_lngGetBihOrderDetailInfo(strGroupID, p_intQueryType, p_strID, out dtbBihOrderDetailInfo) < 1)
            {
                clsMessageBox.Show("获取医嘱详细信息失败");
                return;
            }

            DataTable dtbBihOrderManage = null;

            ///反射加载业务类
            //2.从业务唯独代理获取住院登记信息
            Type type = Type.GetType(p_strBusinessClass);
            MethodInfo oper = type.GetMethod("m_dtbBihOrderManage");
            object classObj = Activator.CreateInstance(type);

            // Reflection writes ref or out parameters back into this array, so the two tables are
            // read back from it after Invoke in case the business method replaced them.
            object[] paraValues = new object[] { dtbBihOrderBaseInfo, dtbBihOrderDetailInfo, stcModule };

            //3.动态反射调用业务唯独代理方法
            dtbBihOrderManage = (DataTable)oper.Invoke(classObj, paraValues);
            dtbBihOrderBaseInfo = (DataTable)paraValues[0];
            dtbBihOrderDetailInfo = (DataTable)paraValues[1];

            ///固定信息拼接至转换后的病人基础信息中
            if (dtbBihOrderManage != null)
            {
                // As in the other exchanges, only row 0 of the returned table is merged, and only
                // into row 0 of the order base table.
                DataRow fixTable = dtbBihOrderManage.Rows[0];

                foreach (DataColumn dc in dtbBihOrderManage.Columns)
                {
                    string columnName = dc.ColumnName;
                    dtbBihOrderBaseInfo.Columns.Add(dc.ColumnName);
                    dtbBihOrderBaseInfo.Rows[0][columnName] = fixTable[columnName].ToString();
                }
            }

            cls_PublicInAction linkInsProcessValue;
            ///根据业务数据结构标识选择生成不同格式的接口出参
            if (p_intBusinessDataStructure == 2)
            {
                ///接口出参：首行基础信息，明细集合单独传出
                linkInsProcessValue = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbBihOrderBaseInfo, dtbBihOrderDetailInfo);
            }
            else
            {
                ///接口出参：二维表（基础信息与明细按医嘱ID合并）
                DataTable dtbMultiDimensionData=new DataTable();
                // The flat table starts with every base column, typed as strings.
                foreach (DataColumn item1 in dtbBihOrderBaseInfo.Columns)
                {
                    dtbMultiDimensionData.Columns.Add(item1.ColumnName);
                }
                // The loop starts at 1, so the first detail column is
                // left out of the merge.
                List<int> lstDetailIndex = new List<int>();
                for (int i = 1; i < dtbBihOrderDetailInfo.Columns.Count; i++)
                {
                    DataColumn dataColumn = dtbBihOrderDetailInfo.Columns[i];
                    if (!dtbMultiDimensionData.Columns.Contains(dataColumn.ColumnName))
                    {
                        dtbMultiDimensionData.Columns.Add(dataColumn.ColumnName);
                        // Records the detail positions whose names are new, so the join keeps only
                        // the values for those columns.
                        lstDetailIndex.Add(i);
                    }
                }
                // This is an inner join on orderid_chr. A base order with no detail rows is
                // dropped, and an order with two detail rows yields two flat rows, each holding
                // the base values followed by the kept detail values. Field<string> throws if
                // orderid_chr is not a string column.
                foreach (var joinDt in dtbBihOrderBaseInfo.AsEnumerable().Join(dtbBihOrderDetailInfo.AsEnumerable(), baseInfo => baseInfo.Field<string>("orderid_chr"), detailInfo => detailInfo.Field<string>("orderid_chr"), (baseInfo, detailInfo) => baseInfo.ItemArray.Concat(detailInfo.ItemArray.Where((v, k) => lstDetailIndex.Contains(k)))))
                {
                    DataRow newRow = dtbMultiDimensionData.NewRow();
                    // Values are assigned by position. A detail column whose name already exists
                    // in the base table is not added, and its value is left out of the joined array.
                    newRow.ItemArray=joinDt.ToArray();
                    dtbMultiDimensionData.Rows.Add(newRow);
                }
                // The cast to DataTable[] picks the overload that takes a detail array and passes
                // no details.
                linkInsProcessValue = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbMultiDimensionData, (DataTable[])null);
            }


            //最终数据交换
            linkInsProcessValue.Run();
        }
        #endregion
        #region 5结算 
        /// <summary>
        /// 【结算】
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        internal void m_mthOutPatientManage(string p_strRegisterID)
        {
            DataTable dtbOutpatientManage = null;
            DataTable dtbOutpatientDetailManage = null;
            long lngResult = -1;
            //1.获取门诊病人基础信息
            if (lngResult< 1)
            {
                clsMessageBox.Show("获取医嘱基础信息失败");
                return;
            }

            //门诊、住院医嘱明细获取（长格式）
            if (lngResult < 1)
            {
                clsMessageBox.Show("获取医嘱详细信息失败");
                return;
            }

            DataTable dtbOutpatientOrder = null;

            // 深圳项目额外处理部分
            if (strGroupID == "012")
            {
                clsCtl_SZYBController clsCtlSZYBController =
                    new clsCtl_SZYBController();
            }

            ///固定信息拼接至转换后的病人基础信息中
            if (dtbOutpatientOrder != null)
            {
                DataRow fixTable = dtbOutpatientOrder.Rows[0];
                foreach (DataColumn dc in dtbOutpatientOrder.Columns)
                {
                    string columnName = dc.ColumnName;
                    dtbOutpatientManage.Columns.Add(dc.ColumnName);
                    dtbOutpatientManage.Rows[0][columnName] = fixTable[columnName].ToString();
                }
            }

            //最终数据交换
            cls_PublicInAction clsPublicInAction = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbOutpatientManage
                , new DataTable[] {
                    dtbOutpatientDetailManage
                });
            clsPublicInAction.Run();
        }
        #endregion
        #region 6收费流水 
        /// <summary>
        /// 【收费流水】
        /// </summary>
        /// <param name="p_strStart">开始时间</param>
        /// <param name="p_strEnd">结束时间</param>
        /// <param name="p_strBusinessClass">业务唯独代理具体业务类</param>
        internal void m_mthGetDailyInfo(string p_strStart,string p_strEnd, string p_strBusinessClass)
        {
            DataTable dtbDailyInfo = null;
            DataTable dtbDailyDetailInfo = null;
            // Loads the header rows for the p_strStart to p_strEnd range into dtbDailyInfo through
            // the out parameter.
            long lngResult=m_objDclQuery.m_lngDailyInfo(p_strStart,p_strEnd, out dtbDailyInfo);
            // Proceeds only when rows came back and the query returned a positive result.
            if (dtbDailyInfo.Rows.Count > 0 && lngResult > 0)
            {
                // Each header row is handled on its own and leads to one cls_PublicInAction.Run,
                // so N rows produce N exchanges.
                for (int j = 0; j < dtbDailyInfo.Rows.Count; j++)
                {
                    DataRow row = dtbDailyInfo.Rows[j];
                    // Fetches the detail lines for this row's registerid_chr, replacing the table
                    // from the previous iteration.
                    lngResult = m_objDclQuery.m_lngDailyDetailInfo(row["registerid_chr"].ToString(), out dtbDailyDetailInfo);
                    // The table name goes with the detail table into the exchange below.
                    dtbDailyDetailInfo.TableName = "daily_bill_list";

                    DataTable dtbNEW = null;

                    ///反射加载业务类
                    //2.从业务唯独代理获取住院登记信息
                    Type type = Type.GetType(p_strBusinessClass);
                    MethodInfo oper = type.GetMethod("m_dtbDailyInfo");
                    object classObj = Activator.CreateInstance(type);
                    // The business class is resolved and created again for each header row, and
                    // m_dtbDailyInfo is called with the three arguments "1", null and null.
                    dtbNEW = (DataTable)oper.Invoke(classObj, new object[] { "1", null, null });
                    ///固定信息拼接至转换后的病人基础信息中
                    if (dtbNEW != null)
                    {
                        DataRow fixTable = dtbNEW.Rows[0];
                        foreach (DataColumn dc in dtbNEW.Columns)
                        {
                            string columnName = dc.ColumnName;
                            // The Contains guard adds each extra column to dtbDailyInfo only once
                            // across iterations, while the values are written only into the
                            // current row.
                            if (!dtbDailyInfo.Columns.Contains(columnName))
                            {
                                dtbDailyInfo.Columns.Add(dc.ColumnName);
                            }
                            row[columnName] = fixTable[columnName].ToString();
                        }
                    }

                    // Clone copies only the schema, including any columns added above. ImportRow
                    // then copies the current row, so newTable holds exactly this one header row.
                    DataTable newTable = dtbDailyInfo.Clone();
                    newTable.ImportRow(row);

                    foreach (DataRow item in dtbDailyDetailInfo.Rows)
                    {
                        if (item["itemcatid_chr"].ToString().Trim() == "A" ||
                            item["itemcatid_chr"].ToString().Trim() == "B" ||
                            item["itemcatid_chr"].ToString().Trim() == "M")
                        {
                            item["itemcatid_chr"] = "1";
                        }
                        else if (item["itemcatid_chr"].ToString().Trim() == "H" ||
                                 item["itemcatid_chr"].ToString().Trim() == "I" ||
                                 item["itemcatid_chr"].ToString().Trim() == "N")
                        {
                            item["itemcatid_chr"] = "4";
                        }
                        else if (item["itemcatid_chr"].ToString().Trim() == "C" ||
                                 item["itemcatid_chr"].ToString().Trim() == "D" ||
                                 item["itemcatid_chr"].ToString().Trim() == "E" ||
                                 item["itemcatid_chr"].ToString().Trim() == "F" ||
                                 item["itemcatid_chr"].ToString().Trim() == "G")
                        {
                            item["itemcatid_chr"] = "2";
                        }
                        else
                        {
                            item["itemcatid_chr"] = "3";
                        }
                    }

                    //最终数据交换,无法从深医保获取明细的数据
                    cls_PublicInAction clsPublicInAction = new cls_PublicInAction(strFunctionID, this.strGroupID, null, newTable
                    , new DataTable[] { dtbDailyDetailInfo });
                    clsPublicInAction.Run();

                }

            }

        }
        #endregion
        #region 7病案首页 
        /// <summary>
        /// 【病案首页】
        /// </summary>
        /// <param name="p_strRegisterID">挂号ID</param>
        internal void m_mthGetDiagnoseInfo(string p_strRegisterID, string p_strBusinessClass)
        {
            DataTable dtbDiagnoseInfo = null;
            //1.获取诊断信息
            this.m_objDclQuery.m_lngGetDiagnoseInfo(p_strRegisterID, out dtbDiagnoseInfo);

            DataTable dtbDiagnose = null;

            ///反射加载业务类
            //2.从业务唯独代理获取住院登记信息
            Type type = Type.GetType(p_strBusinessClass);
            // The business class must expose a parameterless m_dtbDiagnoseInfo, whose first row is
            // merged into diagnosis row 0.
            MethodInfo oper = type.GetMethod("m_dtbDiagnoseInfo");
            object classObj = Activator.CreateInstance(type);
            dtbDiagnose = (DataTable)oper.Invoke(classObj, null);

            ///固定信息拼接至转换后的病人基础信息中
            if (dtbDiagnose != null)
            {
                DataRow fixTable = dtbDiagnose.Rows[0];
                foreach (DataColumn dc in dtbDiagnose.Columns)
                {
                    string columnName = dc.ColumnName;
                    dtbDiagnoseInfo.Columns.Add(dc.ColumnName);
                    dtbDiagnoseInfo.Rows[0][columnName] = fixTable[columnName].ToString();
                }
            }
            //最终数据交换
            cls_PublicInAction classPublicInAction = new cls_PublicInAction(strFunctionID, this.strGroupID, null, dtbDiagnoseInfo);
            classPublicInAction.Run();
        }
        #endregion
    }
}
