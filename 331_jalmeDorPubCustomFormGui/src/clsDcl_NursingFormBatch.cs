/*
 * Client-side wrappers for the nursing form batch screens: area lookup, custom column definitions,
 * form configuration, batch ids, batch cell data, and saving batch rows. Almost every method
 * creates a fresh Inf_clsNursingFormBatchServ proxy per call and passes the hjalriria id read from
 * global state. Save calls also pass the current employee id and number. Each such method returns
 * the service's long code unchanged, or -1 when the call throws. The exception is caught and only
 * its message is logged together with the method name. m_lngGetCustomColumnDetial,
 * m_lngGetBatchDatas and m_lngGetCellDatas reshape the returned DataTable into a list or a string
 * dictionary. getArea instead uses Inf_clsTempCharSvc and has no try block.
 */
namespace jalmeDor.Pub.CustomForm.Gui
{
 using System;
 using System.Collections.Generic;
 using System.Data;
 using jalmeDor.Base.Global.Data;
 using jalmeDor.Base.Global.Info;
 using jalmeDor.Base.Gui;
 using jalmeDor.Base.ObjectGenerator;
 using jalmeDor.Emr.ValueObject;
 using jalmeDor.Pub.Utility;
 /// <summary>
 /// 批量操作业务类
 /// </summary>
 public class clsDcl_NursingFormBatch : clsDomainController_Base
 {
        /// <summary>
        /// 根据人员工号获得病区
        /// </summary>
        /// <returns></returns>
        public DataTable getArea()
        {
            // Nothing here is inside a try, so a missing global hjalriria or employee object, or a
            // service exception, reaches the caller instead of being logged.
            Inf_clsTempCharSvc clsSvc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
            DataTable intRes = null;
           long lngRes = clsSvc.m_lngGetAreaByEmp(this.getHjalririaID(), null, this.getEmpID(),true, out intRes);
            // Only -1 counts as failure: any other code, for example 0 or 1, returns the table as
            // the service filled it, which may still be null.
            if (lngRes != -1)
            {
                return intRes;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 通过
        /// </summary>
        /// <param name="p_strFormId">表单id</param>
        /// <param name="p_strAreaId">病区id</param>
        /// <param name="p_dtResult">病人信息dt</param>
        /// <returns>long</returns>
        public long m_lngGetPatientCusTomInfo(string p_strFormId, string p_strAreaId, out DataTable p_dtResult)
        {
            // Stays -1 if proxy creation or the call throws; otherwise it is whatever code the
            // service returned.
            long lngRes = -1;
            p_dtResult = null;

            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                lngRes = objServ.m_lngGetPatientCusTomInfo(p_strFormId,p_strAreaId,this.getHjalririaID(), out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                // Only objEx.Message is logged, so the stack trace is lost; the same pattern
                // repeats in every method below.
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetPatientCusTomInfo出错\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 通过表单id获取自定义列信息
        /// </summary>
        /// <param name="p_strFormId">自定义表单id</param>
        /// <param name="p_dtResult">自定义列信息</param>
        /// <returns>long</returns>
        public long m_lngGetCustomColumnInfo(string p_strFormId, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;

            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // The column table comes back as the service built it, with no reshaping here,
                // unlike m_lngGetCustomColumnDetial.
                lngRes = objServ.m_lngGetCustomColumnInfo(p_strFormId, this.getHjalririaID(), out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetCustomColumnInfo\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 通过表单id获取自定义列中文名和名称
        /// </summary>
        /// <param name="p_strFormId">自定义表单id</param>
        /// <param name="p_lstResult">自定义列中文名和名称集合</param>
        /// <returns>long</returns>
        public long m_lngGetCustomColumnDetial(string p_strFormId, out List<clsCustomColumnDetiaVo> p_lstResult)
        {
            long lngRes = -1;
            // The list is created before the call, so the caller always gets a non-null list,
            // empty on failure or when there are no rows.
            p_lstResult = new List<clsCustomColumnDetiaVo>();
            DataTable dtResult=null;
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                lngRes = objServ.m_lngGetCustomColumnDetial(p_strFormId, this.getHjalririaID(), out dtResult);
                // Rows are converted only when a non-empty table came back; the result code is not
                // checked, so a success code can come with an empty list.
                if (dtResult!= null&&dtResult.Rows.Count > 0)
                {
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        clsCustomColumnDetiaVo vo = new clsCustomColumnDetiaVo();
                        // ToString turns DBNull into an empty string. A missing column throws
                        // inside the try, so the caller gets the rows converted so far and the
                        // service's code, not -1, because lngRes was already assigned.
                        vo.ColumnNum = dtResult.Rows[i]["columnnum"].ToString();
                        vo.ColumnName = dtResult.Rows[i]["columnname"].ToString();
                        vo.ColumnIndex = dtResult.Rows[i]["columnindex"].ToString();
                        vo.ColumnWidth = dtResult.Rows[i]["columnwidth"].ToString();
                        vo.fatherId = dtResult.Rows[i]["fatherid"].ToString();
                        vo.sortId = dtResult.Rows[i]["sortid"].ToString();
                        vo.Isleaf = dtResult.Rows[i]["Isleaf"].ToString();
                        p_lstResult.Add(vo);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetCustomColumnDetial\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据表单id获取配置信息
        /// </summary>
        /// <param name="p_strFormId">自定义表单id</param>
        /// <param name="p_dtResult">表单配置信息</param>
        /// <returns>long</returns>
        public long m_lngGetCustomConf(string p_strFormId, out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult = null;

            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // The configuration table is passed through unchanged; p_dtResult is null only if
                // the service left it null or the call threw.
                lngRes = objServ.m_lngGetCustomConf(p_strFormId, this.getHjalririaID(), out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetCustomConf\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 获取batchid
        /// </summary>
        /// <returns>batchid</returns>
        public string m_lngGetBatchId()
        {
            long lngRes = -1;
            // This method returns the id itself, not a code. An empty string means the call threw,
            // or the service gave an empty id.
            string p_strBatchId = "";
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // The result code is not checked, so a failure code from the service still returns
                // whatever id came back.
                lngRes = objServ.m_lngGetBatchId( out p_strBatchId);
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetBatchId\r\n" + objEx.Message);
            }

            return p_strBatchId;
        }

        /// <summary>
        /// 存放批量上传数据
        /// </summary>
        /// <param name="p_lstUpInfo">数据列表</param>
        /// <returns></returns>
        public long m_lngBatchUpdateInfo(List<clsBatchUpdateInfo> p_lstUpInfo)
        {
            long lngRes = -1;

            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // The operator id, operator number and hjalriria id are taken from the globals.
                // They are not supplied by the caller.
                lngRes = objServ.m_lngBatchUpdateInfo(p_lstUpInfo, this.getEmpID(), this.getEmpNo(),this.getHjalririaID());
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngBatchUpdateInfo\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 存放批量修改数据
        /// </summary>
        /// <param name="p_lstUpInfo">数据列表</param>
        /// <returns></returns>
        public long m_lngBatchModifyInfo(List<clsBatchUpdateInfo> p_lstUpInfo)
        {
            long lngRes = -1;

            // Same employee and hjalriria arguments as m_lngBatchUpdateInfo; only the service
            // operation differs.
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                lngRes = objServ.m_lngBatchModifyInfo(p_lstUpInfo, this.getEmpID(), this.getEmpNo(), this.getHjalririaID());
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngBatchModifyInfo\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 批量操作界面初始化batchid用
        /// </summary>
        /// <param name="p_strFormId">表单id</param>
        /// <param name="p_strAreaId">病区id</param>
        /// <param name="p_dtResult">包含batch信息的datatable</param>
        /// <returns>long</returns>
        public long m_lngGetBatchIdS(string p_strFormId,string p_strAreaId,out DataTable p_dtResult)
        {
            long lngRes = -1;
            p_dtResult =null;

            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // The batch table is returned unchanged for the batch screen to read its batch
                // ids.
                lngRes = objServ.m_lngGetBatchIdS(p_strFormId,p_strAreaId, this.getHjalririaID(), out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetBatchIdS\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据batchId，formid，areaid获取数据的记录
        /// </summary>
        /// <param name="p_strFormId">表单id</param>
        /// <param name="p_strAreaId">病区id</param>
        /// <param name="p_strBatchId">batchid</param>
        /// <param name="p_dicData">数据记录字典，key为“recordid-columnnum”，value为“数据内容-rowindex”</param>
        /// <returns>long</returns>
        public long m_lngGetBatchDatas(string p_strFormId, string p_strAreaId, string p_strBatchId, out Dictionary<string, string> p_dicData)
        {
            long lngRes = -1;
            // Unlike m_lngGetCellDatas, the dictionary stays null when no rows come back or the
            // call throws, so callers must check for null.
            p_dicData = null;
            DataTable dt = null;
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                lngRes = objServ.m_lngGetBatchDatas(p_strFormId, p_strAreaId, p_strBatchId, this.getHjalririaID(), out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_dicData = new Dictionary<string, string>();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // With record_id "R1", columnnum "C3", content "36.5" and rowindex "2",
                        // the entry is "R1-C3" -> "36.5-2"; the row index is appended to the
                        // value, not put in the key.
                        string strkey = dt.Rows[i]["record_id"].ToString() + "-" + dt.Rows[i]["columnnum"].ToString();
                        string strValue = dt.Rows[i]["content_vchr"].ToString() + "-" + dt.Rows[i]["rowindex"].ToString();
                        // A repeated record_id and columnnum pair makes Add throw. The catch logs
                        // it, the dictionary keeps the earlier entries, and lngRes keeps the
                        // service's code.
                        p_dicData.Add(strkey, strValue);
                    }
                }

            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetBatchDatas\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 插入单放列记录
        /// </summary>
        /// <param name="p_objInfo">当前模块页面信息</param>
        /// <param name="p_strColNum">返回生成的列编号</param>
        /// <returns>long</returns>
        public long m_lngInsertCustomColnum(clsCustomColumnDetiaVo p_objInfo, out string p_strColNum)
        {
            long lngRes = -1;
            // Empty unless the service assigns the generated column number through its out
            // parameter.
            p_strColNum = string.Empty;
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // The column number is created by the service, not here, and p_objInfo is sent as
                // given.
                lngRes = objServ.m_lngInsertCustomColnum(p_objInfo, this.getHjalririaID(), out p_strColNum);
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngInsertCustomColnum\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 修改列记录
        /// </summary>
        /// <param name="p_objInfo">当前模块页面信息</param>
        /// <returns>long</returns>
        public long m_lngModifyCustomColnum(clsCustomColumnDetiaVo p_objInfo)
        {
            long lngRes = -1;
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // No out value: the caller learns the outcome only from the returned code.
                lngRes = objServ.m_lngModifyCustomColnum(p_objInfo, this.getHjalririaID());
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngModifyCustomColnum\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 删除列记录
        /// </summary>
        /// <param name="p_objInfo">当前模块页面信息</param>
        /// <param name="p_strParentId">操作的父模块id</param>
        /// <returns>long</returns>
        public long m_lngDelCustomColnum(clsCustomColumnDetiaVo p_objInfo, string p_strParentId)
        {
            long lngRes = -1;
            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                // p_strParentId is passed through unchanged together with the column info and
                // hjalriria id.
                lngRes = objServ.m_lngDelCustomColnum(p_objInfo, p_strParentId, this.getHjalririaID());
            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngDelCustomColnum\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 根据record_id查询每个单元格的记录
        /// </summary>
        /// <param name="p_strRecordId">表单对应的recordid</param>
        /// <param name="p_strFormId"> 自定义表单id</param>
        /// <param name="p_strAreaId">病区</param>
        /// <param name="dic">返回单元格记录</param>
        /// <returns></returns>
        public long m_lngGetCellDatas(string p_strRecordId, string p_strFormId, string p_strAreaId, string p_strInpatientId, out Dictionary<string,string> dic)
        {
            long lngRes = -1;
            DataTable dt = null;
            // Created before the call, so it is never null; it stays empty when there are no rows
            // or the call throws.
            dic = new Dictionary<string,string>();

            try
            {
                Inf_clsNursingFormBatchServ objServ = clsServiceProxyFactory.Create<Inf_clsNursingFormBatchServ>();
                lngRes = objServ.m_lngGetCellDatas(p_strRecordId, p_strFormId, p_strAreaId, p_strInpatientId, this.getHjalririaID(), out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The key here is row first: rowindex "0" and columnnum "C3" give "0-C3".
                        // The value is the content alone, whereas m_lngGetBatchDatas keys by
                        // record and appends the row index to the value.
                        string strKey = dt.Rows[i]["rowindex"].ToString() + "-" + dt.Rows[i]["columnnum"].ToString();
                        string strValue = dt.Rows[i]["content_vchr"].ToString();
                        // A repeated row and column pair throws on Add; the catch logs it and the
                        // entries added before remain.
                        dic.Add(strKey, strValue);
                    }
                }

            }
            catch (Exception objEx)
            {
                clsLogText log = new clsLogText();
                log.LogError("调用中间件Inf_clsNursingFormBatchServ.m_lngGetCellDatas\r\n" + objEx.Message);
            }

            return lngRes;
        }

        /// <summary>
        /// 获取医院id
        /// </summary>
        /// <returns></returns>
        public string getHjalririaID()
        {
            // This needs clsGlobalValueTool.m_OblGlobalHjalriria to be set. In the service methods
            // it is called inside try, so a failure there is logged rather than thrown.
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }

        /// <summary>
        /// 获取操作人员id
        /// </summary>
        /// <returns></returns>
        public string getEmpID()
        {
            // Throws if m_ObjGlobalEmployee is not set; inside the service methods that is caught
            // and logged, but in getArea it reaches the caller.
            return clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// 获取操作人员编号
        /// </summary>
        /// <returns></returns>
        public string getEmpNo()
        {
            // Read only by the batch update and modify calls, which send it next to the employee
            // id.
            return clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
        }

 }
}
