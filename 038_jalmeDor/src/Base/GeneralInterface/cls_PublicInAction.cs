/*
 * Sends one function's data for a group to an external platform. The Run overloads look up the
 * stored data structure through clsCtl_GeneralController, then either map the head, base and
 * detail DataTables into an HTTP request with cls_HttpRequest or pass the structure and head table
 * to cls_MiddleTable. Column mappings come from dictionaries given to the constructor or are built
 * from the stored structure text. That text is read as JSON when it starts with "{" and as XML
 * rows of HisStruct and PlatformStruct when it starts with "<". Every Run returns an empty string
 * when the lookup returns a negative code or when no branch matches its selector; otherwise it
 * returns the chosen path's result unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor.Base.GeneralInterface;
using jalmeDor.Base.GeneralInterface.Controller;
using jalmeDor.Base.GeneralInterface.GeneralUtil;
using jalmeDor.Pub.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using jalmeDor.Ins.ValueObject;

namespace Base.GeneralInterface
{
    /// <summary>
    /// Instances carry state between calls: a Run method fills dt_Struct or objGeneralVO, and the
    /// private helpers read those fields rather than their own arguments.
    /// </summary>
    public class cls_PublicInAction
    {

        /// <summary>
        /// 数据结构
        /// </summary>
        public DataTable dt_Struct;

        /// <summary>
        /// 头部数据集
        /// </summary>
        public DataTable dt_Head;
        /// <summary>
        /// 头部数据转换
        /// </summary>
        public Dictionary<string, string> dic_Head;

        /// <summary>
        /// 存储基本数据集
        /// </summary>
        public DataTable dt_Basedt;
        /// <summary>
        /// 基本数据转换
        /// </summary>
        public Dictionary<string, string> dic_Base;
        /// <summary>
        /// 存储从表数据Arr
        /// </summary>
        public DataTable[] dt_DetaildtArr;
        /// <summary>
        ///列结构转换
        /// </summary>
        public Dictionary<string, string> dic_Detail;
        /// <summary>
        /// 功能ID
        /// </summary>
        public string str_functionId { get; set; }
        /// <summary>
        /// 反馈值  WEB调用反馈值后失败，调用此属性获得
        /// </summary>
        public string str_returnValue { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public string str_GroupId { get; set; }
        /// <summary>
        /// Combined mapping for all tables. It is rebuilt only when the structure text starts with
        /// "{" or "&lt;"; otherwise it keeps its previous value, which is null on first use.
        /// </summary>
        private Dictionary<string, string> dicAll;
        /// <summary>
        /// Filled only by the parameterless Run and by Run_AllInUrl; the helpers that parse
        /// strDataStruct depend on that lookup having succeeded.
        /// </summary>
        private clsInsGeneralVO objGeneralVO;
        public clsCtl_GeneralController m_clsGeneralController = new clsCtl_GeneralController();

        /// <summary>
        /// If no detail tables are passed, the params array is empty rather than null.
        /// </summary>
        public cls_PublicInAction(string str_functionId, string str_GroupId, DataTable dt_Head, Dictionary<string, string> dic_Head, DataTable dt_Basedt, Dictionary<string, string> dic_Base, Dictionary<string, string> dic_Detail=null, params DataTable[] dt_DetaildtArr)
        {
            this.str_functionId = str_functionId;
            this.str_GroupId = str_GroupId;
            this.dt_Head = dt_Head;
            this.dt_Basedt = dt_Basedt;
            this.dt_DetaildtArr = dt_DetaildtArr;
            this.dic_Head = dic_Head;
            this.dic_Base = dic_Base;
            this.dic_Detail = dic_Detail;
        }

        /// <summary>
        /// All three dictionaries stay null; Run() and Run_AllInUrl() build dicAll from the stored
        /// structure instead.
        /// </summary>
        public cls_PublicInAction(string str_functionId, string str_GroupId, DataTable dt_Head, DataTable dt_Basedt = null, params DataTable[] dt_DetaildtArr)
        {
            this.str_functionId = str_functionId;
            this.str_GroupId = str_GroupId;
            this.dt_Head = dt_Head;
            this.dt_Basedt = dt_Basedt;
            this.dt_DetaildtArr = dt_DetaildtArr;
        }
        private string ChooseInterFaceByDataTabCommand(string str_functionId, ref DataTable dt)
        {
            return String.Empty;
        }

        /// <summary>
        /// Builds the request from dt_Struct, which the calling Run has loaded, and from the
        /// constructor's dictionaries, then returns the request's result.
        /// </summary>
        private string ChooseInterFaceBydtFilter(string str_functionId, string groupId)
        {
            cls_HttpRequest<DataTable> cls_http = new cls_HttpRequest<DataTable>(dt_Struct, dt_Head, dic_Head, dt_Basedt, dic_Base, dic_Detail, dt_DetaildtArr);
            return cls_http.Run();
        }
        
        /// <summary>
        /// Fills only dictionaries that are still null and whose table was given, each from the
        /// same structure text. Head, base and detail therefore get identical mappings unless the
        /// caller supplied one.
        /// </summary>
        private string ChooseInterFaceBydtFilterWithoutDic(string str_functionId, string groupId)
        {
            // Trim is used only to detect the format; the untrimmed text is what gets parsed. Text
            // starting with neither character leaves the dictionaries as they were.
            if (objGeneralVO.strDataStruct.Trim().StartsWith("{"))
            {
                #region 字典格式的结构规范
             
                if (dic_Head == null && dt_Head != null)
                {
                    dic_Head = JsonConvert.DeserializeObject<Dictionary<string, string>>(objGeneralVO.strDataStruct);
                }

                if (dic_Base == null && dt_Basedt != null)
                {
                    dic_Base = JsonConvert.DeserializeObject<Dictionary<string, string>>(objGeneralVO.strDataStruct);
                }
                // An empty params array is not null, so this branch runs even when no detail
                // tables were given.
                if (dic_Detail == null && dt_DetaildtArr != null)
                {
                    dic_Detail = JsonConvert.DeserializeObject<Dictionary<string, string>>(objGeneralVO.strDataStruct);
                }
            #endregion
            }
            else if (objGeneralVO.strDataStruct.Trim().StartsWith("<"))
            {
                #region 表格类型的结构规范
                DataTable dt = null;
                dt = clsXmlConverter.XmlToDataTable(objGeneralVO.strDataStruct);
                if (dic_Head == null && dt_Head != null)
                {
                    // Each row maps its HisStruct value to its PlatformStruct value, e.g. a row
                    // with "A" and "b" gives A→b. ToDictionary throws if two rows share a
                    // HisStruct.
                    dic_Head = dt.Rows.Cast<DataRow>().ToDictionary(x => x["HisStruct"].ToString(), x => x["PlatformStruct"].ToString());
                }

                if (dic_Base == null && dt_Basedt != null)
                {
                    dic_Base = dt.Rows.Cast<DataRow>().ToDictionary(x => x["HisStruct"].ToString(), x => x["PlatformStruct"].ToString());
                }
                if (dic_Detail == null && dt_DetaildtArr != null)
                {
                    dic_Detail = dt.Rows.Cast<DataRow>().ToDictionary(x => x["HisStruct"].ToString(), x => x["PlatformStruct"].ToString());
                }
                #endregion
            }

            // Unlike ChooseInterFaceBydtFilter, this passes objGeneralVO, not dt_Struct, to the
            // request.
            cls_HttpRequest<DataTable> cls_http = new cls_HttpRequest<DataTable>(objGeneralVO, dt_Head, dic_Head, dt_Basedt, dic_Base, dic_Detail, dt_DetaildtArr);
            return cls_http.Run();
        }

        /// <summary>
        /// Builds one mapping, dicAll, that the request applies to the head, base and detail tables
        /// alike.
        /// </summary>
        private string ChooseInterFaceBydtFilterWithAllDic(string str_functionId, string groupId)
        {
            #region 生成Dic
            if (objGeneralVO.strDataStruct.Trim().StartsWith("{"))
            {
                #region 根据Json生成Dic
                dicAll =JsonConvert.DeserializeObject<Dictionary<string,string>>(objGeneralVO.strDataStruct);
                #endregion
            }
            else if (objGeneralVO.strDataStruct.Trim().StartsWith("<"))
            {
                #region 根据xml生成Dic
                DataTable dt = null;
                dt = clsXmlConverter.XmlToDataTable(objGeneralVO.strDataStruct);
                dicAll = dt.Rows.Cast<DataRow>().ToDictionary(x => x["HisStruct"].ToString(), x => x["PlatformStruct"].ToString());
                #endregion
            }
            #endregion
           
                // dicAll is passed even if the structure matched neither format, in which case it
                // holds the earlier value or null.
                cls_HttpRequest<DataTable> cls_http = new cls_HttpRequest<DataTable>(objGeneralVO, dt_Head,  dt_Basedt,  dicAll, dt_DetaildtArr);
                return cls_http.Run();
        }

        private string ChooseInterFaceBydtFilterWithAllDic_AllInUrl()
        {
            #region 生成Dic
            if (objGeneralVO.strDataStruct.Trim().StartsWith("{"))
            {
                #region 根据Json生成Dic
                // ToLower runs on the whole JSON text, so keys and values are both lowercased,
                // e.g. {"Ab":"Cd"} yields ab→cd. The XML branch keeps the original case.
                dicAll = JsonConvert.DeserializeObject<Dictionary<string, string>>(objGeneralVO.strDataStruct.ToLower());
                #endregion
            }
            else if (objGeneralVO.strDataStruct.Trim().StartsWith("<"))
            {
                #region 根据xml生成Dic
                DataTable dt = null;
                dt = clsXmlConverter.XmlToDataTable(objGeneralVO.strDataStruct);
                dicAll = dt.Rows.Cast<DataRow>().ToDictionary(x => x["HisStruct"].ToString(), x => x["PlatformStruct"].ToString());
                #endregion
            }
            #endregion

            cls_HttpRequest<DataTable> cls_http = new cls_HttpRequest<DataTable>(objGeneralVO, dt_Head, dt_Basedt, dicAll, dt_DetaildtArr);
            // Run_AllInUrl is called instead of Run, so the request puts all parameters in the
            // URL.
            return cls_http.Run_AllInUrl();
        }

        private string ChooseInterFaceByMiddleTable(string str_functionId, string groupId)
        {
            string mstrResult = string.Empty;
            // Only dt_Struct and dt_Head are used here; the base and detail tables and all
            // dictionaries are ignored on this path.
            cls_MiddleTable objMiddleTable = new cls_MiddleTable(dt_Struct, dt_Head);
            return objMiddleTable.m_RunSql();
        }

        /// <summary>
        /// Looks up by the given ids without storing them in str_functionId or str_GroupId. A
        /// formating value of 1 takes the dictionary HTTP path and 2 takes the middle table path;
        /// any other value returns an empty string after the lookup.
        /// </summary>
        public string Run(string funcId, string groupId, int formating)
        {
            string result = string.Empty;
            // A negative code means the lookup failed; zero or positive continues.
            if (m_clsGeneralController.m_lngSelectDataStructs(funcId, groupId, out dt_Struct) < 0)
            {
                return result;
            }
            

                if (formating == 1)
                {
                    result = ChooseInterFaceBydtFilter(funcId, groupId);//Dic转换
                }
                if (formating == 2)
                {
                    result = ChooseInterFaceByMiddleTable(funcId, groupId);
                }

            return result;
        }
        /// <summary>
        /// Same as the overload above but uses the ids stored by the constructor.
        /// </summary>
        public string Run( int formating)
        {
            string result = string.Empty;
            if (m_clsGeneralController.m_lngSelectDataStructs(str_functionId, str_GroupId, out dt_Struct) < 0)
            {
                return result;
            }
            if (formating == 1)
            {
                result = ChooseInterFaceBydtFilter(str_functionId, str_GroupId);//Dic转换
            }
            if (formating == 2)
            {
                result = ChooseInterFaceByMiddleTable(str_functionId, str_GroupId);
            }
            return result;
        }

        /// <summary>
        /// 从数据库获取
        /// </summary>
        /// <returns></returns>
        public string Run()
        {
            // Selects by the VO's strServerType: "0" takes the combined dicAll HTTP path and "1"
            // the middle table path. Any other value, compared exactly, returns an empty string.
            string result = string.Empty;
            if (m_clsGeneralController.m_lngSelectDataStructs(str_functionId, str_GroupId, out objGeneralVO) < 0)
            {
                return result;
            }
            if (objGeneralVO.strServerType == "0")//Dictionary转换
            {
                result = ChooseInterFaceBydtFilterWithAllDic(str_functionId, str_GroupId);
            }
            if (objGeneralVO.strServerType == "1")//走中间表数据
            {
                // A second lookup is needed because the middle table path reads dt_Struct, which
                // the VO lookup above does not fill.
                if (m_clsGeneralController.m_lngSelectDataStructs(str_functionId, str_GroupId, out dt_Struct) < 0)
                {
                    return result;
                }
                result = ChooseInterFaceByMiddleTable(str_functionId, str_GroupId);
            }
            return result;
        }

        /// <summary>
        /// 从数据库获取--所有参数拼接在URL后面，只给http传输数据时用
        /// </summary>
        /// <returns></returns>
        public string Run_AllInUrl()
        {
            // Only server type "0" is handled; any other type returns an empty string.
            string result = string.Empty;
            if (m_clsGeneralController.m_lngSelectDataStructs(str_functionId, str_GroupId, out objGeneralVO) < 0)
            {
                return result;
            }
            if (objGeneralVO.strServerType == "0")//Dictionary转换
            {
                result = ChooseInterFaceBydtFilterWithAllDic_AllInUrl();
            }
            return result;
        }

    }
}
