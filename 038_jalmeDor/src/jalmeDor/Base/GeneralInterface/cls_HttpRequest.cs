/*
 * Sends a header table, a base table and any number of detail tables to a remote endpoint. The
 * tables are first renamed or reshaped through field-mapping dictionaries and then merged: detail
 * into base, then base into header. The result is posted either as JSON or as a form-parameter
 * dictionary through the HttpPost helper. Run and Run_AllInUrl read the address, method, data type
 * and content type from the first row of dtb_struct or from the general VO. They store these in
 * the inherited fields and then call the matching send method. Each send method replaces the table
 * fields with their reshaped results, so calling one again starts from the already-merged tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.GeneralInterface.GeneralUtil;
using jalmeDor.Base.GeneralInterface.GeneralInterface;
using jalmeDor.Ins.ValueObject;
namespace jalmeDor.Base.GeneralInterface
{
    /// <summary>
    /// Holds the tables and mapping dictionaries given to a constructor until Run or a send method
    /// uses them. Connection settings such as URL, method, content type and timeout live in the
    /// inherited fields.
    /// </summary>
    public class cls_HttpRequest<T> : cls_absHttpRequest<T>
    {
        /// <summary>
        /// 接口结构
        /// </summary>
        public DataTable dtb_struct;
        /// <summary>
        /// 头部数据集
        /// </summary>
        public DataTable dtb_Head;
        /// <summary>
        /// 基础数据集
        /// </summary>
        public DataTable dtb_Basedt;
        /// <summary>
        /// 详细数据集
        /// </summary>
        public DataTable[] dtb_DetaildtArr;
        /// <summary>
        /// Configuration source for Run and Run_AllInUrl when dtb_struct is null.
        /// </summary>
        clsInsGeneralVO objGeneralVO;

        #region 构造函数

        /// <summary>
        /// Sets the connection settings directly and leaves every table null, so the table-based
        /// send methods have nothing to merge. The timeout defaults to 30.
        /// </summary>
        public cls_HttpRequest(string m_strUrl, string m_strRequestMethod, string m_strConnectDataStruct, string m_strDataStruct, int m_IntTimeOut = 30)
        {
            this.m_strUrl = m_strUrl;
            this.m_strRequestMethod = m_strRequestMethod;
            this.m_strConnectDataStruct = m_strConnectDataStruct;
            this.m_strDataStruct = m_strDataStruct;
            this.m_IntTimeOut = m_IntTimeOut;
        }

        /// <summary>
        /// Run reads its configuration from the first row of dt_Struct. Separate head, base and
        /// detail maps are kept, and dicAll stays unset. Note the shorter timeout of 10 than in the
        /// VO constructors.
        /// </summary>
        public cls_HttpRequest(DataTable dt_Struct, DataTable dt_Head, Dictionary<string, string> dic_Head, DataTable dt_Basedt,
            Dictionary<string, string> dic_Base,Dictionary<string, string> dic_Detail, params DataTable[] dt_DetaildtArr)
        {
            this.dtb_struct = dt_Struct;
            this.dtb_Head = dt_Head;
            this.dic_Head = dic_Head;
            this.dtb_Basedt = dt_Basedt;
            this.dic_Base = dic_Base;
            this.dtb_DetaildtArr = dt_DetaildtArr;
            this.dic_Detail = dic_Detail;
            m_IntTimeOut = 10;
        }

        /// <summary>
        /// Run reads its configuration from the VO because dtb_struct stays null. Each table keeps
        /// its own mapping dictionary.
        /// </summary>
        public cls_HttpRequest(clsInsGeneralVO p_objGeneralVO, DataTable dt_Head, Dictionary<string, string> dic_Head, 
            DataTable dt_Basedt,Dictionary<string, string> dic_Base, Dictionary<string, string> dic_Detail, params DataTable[] dt_DetaildtArr)
        {
            this.objGeneralVO = p_objGeneralVO;
            this.dtb_Head = dt_Head;
            this.dic_Head = dic_Head;
            this.dtb_Basedt = dt_Basedt;
            this.dic_Base = dic_Base;
            this.dtb_DetaildtArr = dt_DetaildtArr;
            this.dic_Detail = dic_Detail;
            m_IntTimeOut = 30;
        }

        /// <summary>
        /// One dictionary maps every table. Because dicAll is non-null, each "dicAll == null ?"
        /// choice below picks it over dic_Head, dic_Base and dic_Detail.
        /// </summary>
        public cls_HttpRequest(clsInsGeneralVO p_objGeneralVO, DataTable dt_Head, DataTable dt_Basedt,Dictionary<string, string> dicAll, params DataTable[] dt_DetaildtArr)
        {
            this.objGeneralVO = p_objGeneralVO;
            this.dtb_Head = dt_Head;
            this.dtb_Basedt = dt_Basedt;
            this.dtb_DetaildtArr = dt_DetaildtArr;
            this.dicAll = dicAll;
            m_IntTimeOut = 30;
        }
        #endregion

        /// <summary>
        /// 接口请求,将数据集转换为json传输
        /// </summary>
        /// <returns></returns>
        public override string m_HttpPostRequest()
        {
            // Collects the names of the detail tables that are merged in. They are handed to the
            // JSON converter together with the merged table.
            List<string> lstStr = new List<string>();
            // The header is reshaped before the base check, so it is processed even when there is
            // no base table.
            dtb_Head = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Head : dicAll, dtb_Head);
            if (dtb_Basedt != null)
            {
                if (dtb_DetaildtArr != null)
                {
                    for (int i = 0; i < dtb_DetaildtArr.Length; i++)
                    {
                        DataTable dttem = dtb_DetaildtArr[i];
                        if (dttem != null)
                        {
                            // A null entry in the params array is skipped. Each non-null detail is
                            // reshaped with the detail map and then merged into the base, in array
                            // order.
                            dttem = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Detail : dicAll, dttem);
                            dtb_Basedt = cls_DataTableConvertUtil.m_CompareTab(dtb_Basedt, dttem);
                            lstStr.Add(dttem.TableName);
                        }

                    }
                }
                // The base map is applied only after every detail table has been merged in.
                dtb_Basedt = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Base : dicAll, dtb_Basedt);
                if (dtb_Head != null)
                {
                    // The header is merged last, so it absorbs the base table, which already
                    // carries the details.
                    dtb_Head = cls_DataTableConvertUtil.m_CompareTab(dtb_Head, dtb_Basedt);
                }
            }
            // With no head table (callers that pass only base data), the merged base is sent.
            string strJson = cls_TableToJson.DataTableToJsonList(dtb_Head ?? dtb_Basedt, 0, lstStr.ToArray());
            // Content type, method and URL come from Run, which sets them on the fields just
            // before this call.
            return HttpPost.HttpPostFuncUtf8(m_strUrl, m_strContentType, strJson, m_strRequestMethod, m_IntTimeOut);
        }

        /// <summary>
        /// 接口请求,将数据集转换为Dictionary传输
        /// </summary>
        /// <returns></returns>
        public override string m_HttpPostRequest(Dictionary<string, string> dicParam)
        {
            // Unlike the JSON overload, this one uses the per-table maps only and never dicAll.
            dtb_Head = cls_DataTableConvertUtil.m_DtArrangeDic(dic_Head, dtb_Head);
            if (dtb_Basedt != null)
            {
                if (dtb_DetaildtArr != null)
                {
                    for (int i = 0; i < dtb_DetaildtArr.Length; i++)
                    {
                        DataTable dttem = dtb_DetaildtArr[i];
                        if (dttem != null)
                        {
                            dttem = cls_DataTableConvertUtil.m_DtArrangeDic(dic_Detail, dttem);
                            dtb_Basedt = cls_DataTableConvertUtil.m_CompareTab(dtb_Basedt, dttem);
                        }

                    }
                }
                dtb_Basedt = cls_DataTableConvertUtil.m_DtArrangeDic(dic_Base, dtb_Basedt);
                if (dtb_Head != null)
                {
                    dtb_Head = cls_DataTableConvertUtil.m_CompareTab(dtb_Head, dtb_Basedt);
                }
            }
            // The request body is dicParam alone, and the reshaped tables remain in the fields.
            return HttpPost.m_strHttpPostUtf8(m_strUrl, dicParam);
        }

        /// <summary>
        /// 接口请求,所有数据集转换为Dictionary类型
        /// </summary>
        /// <returns></returns>
        public string m_HttpPostRequest_AllInUrl()
        {
            List<string> lstStr = new List<string>();
            Dictionary<string, string> dicHttp = new Dictionary<string, string>();

            // Only the first header row is used, and each of its columns becomes one form key with
            // its value as text.
            if (dtb_Head != null && dtb_Head.Rows.Count > 0)
            {
                dtb_Head = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Head : dicAll, dtb_Head);
                for (int i = 0; i < dtb_Head.Columns.Count; i++)
                {
                    dicHttp.Add(dtb_Head.Columns[i].ColumnName, dtb_Head.Rows[0][i].ToString());
                }
            }

            if (dtb_Basedt != null && dtb_Basedt.Rows.Count > 0)
            {
                if (dtb_DetaildtArr != null)
                {
                    for (int i = 0; i < dtb_DetaildtArr.Length; i++)
                    {
                        DataTable dttem = dtb_DetaildtArr[i];
                        if (dttem != null)
                        {
                            // Details are merged here without being reshaped by the detail map
                            // first.
                            dtb_Basedt = cls_DataTableConvertUtil.m_CompareTab(dtb_Basedt, dttem);
                            lstStr.Add(dttem.TableName);
                        }
                    }
                }
                
                dtb_Basedt = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Base : dicAll, dtb_Basedt);
                
                string strJson = Newtonsoft.Json.JsonConvert.SerializeObject(dtb_Basedt, new Newtonsoft.Json.Converters.DataTableConverter());
                // The converter writes the table as a JSON array, and removing the brackets leaves
                // its contents as they are. For example, [{"a":"1"}] becomes {"a":"1"}, and two
                // rows become two comma-separated objects with no enclosing array.
                strJson = strJson.TrimStart('[').TrimEnd(']');


                // Dictionary.Add throws if the base table's name equals one of the header column
                // names already added.
                dicHttp.Add(dtb_Basedt.TableName, strJson);
            }

            // No timeout or content type is passed on this form post.
            return HttpPost.m_strHttpPostUtf8(m_strUrl, dicHttp);
        }

        /// <summary>
        /// 请求执行
        /// </summary>
        /// <returns></returns>
        public string Run()
        {
            // Returned unchanged when neither branch below matches.
            string strmessage = "post请求！";
            int type = -1;
            // This local hides the inherited field of the same name. The field is overwritten only
            // inside the POST branch.
            string m_strRequestMethod = string.Empty;
            string strServerAddress = string.Empty;
            string strContentType = string.Empty;

            if (dtb_struct != null)
            {
                // Only row 0 is read. If the data type is not an integer, TryParse sets type to 0,
                // so no branch runs and the default message is returned.
                int.TryParse(dtb_struct.Rows[0]["DATATYPE_INT"].ToString(), out type);
                m_strRequestMethod = dtb_struct.Rows[0]["REQUESTMETHOD_CHR"].ToString();
                strServerAddress = dtb_struct.Rows[0]["SERVICEADRESS_CHR"].ToString();
                strContentType = dtb_struct.Rows[0]["CONTENTTYPE_CHR"].ToString();
            }
            else
            {
                // This path needs objGeneralVO to be set, because dtb_struct is null here.
                int.TryParse(objGeneralVO.strDataType, out type);
                m_strRequestMethod = objGeneralVO.strRequestMethod;
                strServerAddress = objGeneralVO.strServerAddress;
                strContentType = objGeneralVO.strContentType;
            }

            // The method must be exactly "POST" in upper case, and the data type must be 1. The
            // resolved address, content type and method are copied to the fields because
            // m_HttpPostRequest reads them from there.
            if (m_strRequestMethod == "POST" && type == 1)
            {
                m_strUrl = strServerAddress;
                m_strContentType = strContentType;
                this.m_strRequestMethod = m_strRequestMethod;
                strmessage = m_HttpPostRequest();
            }
            // For "dll" the fields are not updated. The result is whatever m_strDllRequest
            // returns.
            if (m_strRequestMethod == "dll" && type == 1)
            {
                strmessage = m_strDllRequest();
            }
            return strmessage;
        }

        /// <summary>
        /// 请求执行==》以全部Param形式传输
        /// </summary>
        /// <returns></returns>
        public string Run_AllInUrl()
        {
            // Same configuration lookup as Run, but only the POST form-parameter branch exists
            // here.
            string strmessage = "post请求！";
            int type = -1;
            string m_strRequestMethod = string.Empty;
            string strServerAddress = string.Empty;
            string strContentType = string.Empty;

            if (dtb_struct != null)
            {
                int.TryParse(dtb_struct.Rows[0]["DATATYPE_INT"].ToString(), out type);
                m_strRequestMethod = dtb_struct.Rows[0]["REQUESTMETHOD_CHR"].ToString();
                strServerAddress = dtb_struct.Rows[0]["SERVICEADRESS_CHR"].ToString();
                strContentType = dtb_struct.Rows[0]["CONTENTTYPE_CHR"].ToString();
            }
            else
            {
                int.TryParse(objGeneralVO.strDataType, out type);
                m_strRequestMethod = objGeneralVO.strRequestMethod;
                strServerAddress = objGeneralVO.strServerAddress;
                strContentType = objGeneralVO.strContentType;
            }

            if (m_strRequestMethod == "POST" && type == 1)
            {
                m_strUrl = strServerAddress;
                m_strContentType = strContentType;
                this.m_strRequestMethod = m_strRequestMethod;
                strmessage = m_HttpPostRequest_AllInUrl();
            }

            return strmessage;
        }

        /// <summary>
        /// Dll连接
        /// </summary>
        /// <returns></returns>
        public string m_strDllRequest()
        {
            // The tables are reshaped and merged into the fields exactly as in the JSON post, but
            // no request is made. The method returns strmessage as set on this line.
            string strmessage = "服务器连接失败！";
            dtb_Head = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Head : dicAll, dtb_Head);

            if (dtb_Basedt != null)
            {
                if (dtb_DetaildtArr != null)
                {
                    for (int i = 0; i < dtb_DetaildtArr.Length; i++)
                    {
                        DataTable dttem = dtb_DetaildtArr[i];
                        if (dttem != null)
                        {
                            dttem = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Detail : dicAll, dttem);
                            dtb_Basedt = cls_DataTableConvertUtil.m_CompareTab(dtb_Basedt, dttem);
                        }

                    }
                }
                // As in the JSON path, the base map is applied after all details are merged, and
                // then the base is merged into the header.
                dtb_Basedt = cls_DataTableConvertUtil.m_DtArrangeDic(dicAll == null ? dic_Base : dicAll, dtb_Basedt);
                if (dtb_Head != null)
                {
                    dtb_Head = cls_DataTableConvertUtil.m_CompareTab(dtb_Head, dtb_Basedt);
                }
            }
            return strmessage;
        }


    }
}
