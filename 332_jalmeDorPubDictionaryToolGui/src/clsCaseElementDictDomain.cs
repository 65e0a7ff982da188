/*
 * Connects the GUI to the case element dictionary and arbitrary item dictionary services, and
 * keeps a local XML cache of all case elements. Most methods create a service proxy, add the
 * global hjalriria ID and return the service's code unchanged. Reads go through
 * Inf_clsCaseElementDictServ and changes through Inf_clsCaseElementDictServ_Modify. The cache file
 * CaseElement_Dict.xml in the application start folder is written by m_mthInitCaseElement, guarded
 * by a static flag. m_objGetCaseElements calls that initializer first and then searches the file
 * for the values of named elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using System.IO;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.Linq;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 本类集中病历要素字典的对象操作实现
    /// </summary>
    public class clsCaseElementDictDomain
    {
        /// <summary>
        /// Static, so every instance in the process shares it. It is set only after a non-empty
        /// element list has been written to the cache file. An empty result or an exception leaves
        /// it false, and the next call fetches again.
        /// </summary>
        private static bool s_blnHasGetCaseElement;

        #region/*-----------SOA方法 -----------*/
        /// <summary>
        /// 取得所有病历要素
        /// </summary>
        /// <param name="p_objElementArr">要素</param>
        /// <returns>错误编号</returns>
        public long m_lngGetAllElement(out clsCaseElementMain[] p_objElementArr)
        {
            // The out array is whatever the service returns; callers must check both the code and
            // the array.
            Inf_clsCaseElementDictServ objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            long lngRes = objServ.m_lngGetAllElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objElementArr);
            // Setting the local to null only drops this method's reference to the proxy.
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 取得所有病历要素主表
        /// </summary>
        /// <param name="p_dtbElement"></param>
        /// <returns></returns>
        public long m_lngGetAllElementMain(out DataTable p_dtbElement)
        {
            Inf_clsCaseElementDictServ objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            // Returns the element main table as a DataTable, where m_lngGetAllElement returns it
            // as objects.
            long lngRes = objServ.m_lngGetAllElementMain(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbElement);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 新增一个病历要素
        /// </summary>
        /// <param name="p_objElement">要素</param>
        /// <returns>错误编号</returns>
        public long m_lngAddNewElements(clsCaseElementMain p_objElement, out long p_lngSeqID)
        {
            // The new element's sequence number comes back through p_lngSeqID from the modify
            // service.
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            long lngRes = objServ.m_lngAddNewElements(p_objElement, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lngSeqID);
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 修改一个病历要素
        /// </summary>
        /// <param name="p_objElement">要素</param>
        /// <returns>错误编号</returns>
        public long m_lngModifyElements(clsCaseElementMain p_objElement)
        {
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            long lngRes = objServ.m_lngModifyElements(p_objElement, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 删除一个病历要素
        /// </summary>
        /// <param name="p_lngSeqID">病历要素主表序列号</param>
        /// <returns>错误编号</returns>
        public long m_lngDeleteElement(long p_lngSeqID)
        {
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            // The element is identified only by its main-table sequence number.
            long lngRes = objServ.m_lngDeleteElement(p_lngSeqID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 删除病历要素值
        /// </summary>
        /// <param name="p_objValue">要删除的值</param>
        /// <returns>错误编号</returns>
        public long m_lngDeleteValue(clsCaseElementValue p_objValue)
        {
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            long lngRes = objServ.m_lngDeleteValue(p_objValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 按要素名称取得其对应的值
        /// </summary>
        /// <param name="p_strElementName">病历要素名</param>
        /// <param name="p_strValue">病历要素值</param>
        /// <returns>错误编号</returns>
        public long m_lngGetElementValueByName(string p_strElementName, out string[] p_strValue)
        {
            Inf_clsCaseElementDictServ objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            // Looks up values by element name on the service side, without using the local cache.
            long lngRes = objServ.m_lngGetElementValueByName(p_strElementName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strValue);

            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 按序列号获取病历要素值
        /// </summary>
        /// <param name="p_lngSeq">病历要素明细表序列号</param>
        /// <returns>病历要素值</returns>
        public long m_lngGetElementValueBySeqID(long p_lngSeq, out string[] p_strValue)
        {
            Inf_clsCaseElementDictServ objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            long lngRes = objServ.m_lngGetElementValueBySeqID(p_lngSeq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strValue);
            objServ = null;
            return lngRes;
        }

        #endregion

        #region /*------- 增加本地数据 实现 病历要素 的即时读取及对应的数组--------*/
        /// <summary>
        /// 初始化本地－批量病历要素
        /// </summary>
        public void m_mthInitCaseElement()
        {
            // Once the flag is set, all work is skipped even if the file is later removed. In that
            // case m_objGetCaseElements finds no file and returns null.
            if (!s_blnHasGetCaseElement)
            {
                try
                {
                    clsCaseElementMain[] newCaseElement = null;


                    clsCaseElementDictDomain objDomain = new clsCaseElementDictDomain();         //得到批量要素的方法
                    // Only the array content decides what happens next; lngRes is not inspected.
                    long lngRes = objDomain.m_lngGetAllElement(out newCaseElement);

                    if (newCaseElement != null && newCaseElement.Length > 0)
                    {
                        // The old file is deleted first because FileMode.OpenOrCreate does not
                        // truncate. A shorter new serialization written over a longer old file
                        // would otherwise leave stale bytes at the end.
                        if (File.Exists(Application.StartupPath + @"\CaseElement_Dict.xml"))
                        {
                            File.Delete(Application.StartupPath + @"\CaseElement_Dict.xml");
                        }

                        //将获取的对象赋值于文件
                        XmlSerializer bin = new XmlSerializer(typeof(clsCaseElementMain[]));
                        FileStream stream = File.Open(Application.StartupPath + @"\CaseElement_Dict.xml", FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
                        bin.Serialize(stream, newCaseElement);
                        stream.Close();
                        stream.Dispose();
                        // The flag is set only after the stream is closed, so a failure during
                        // Serialize leaves it false.
                        s_blnHasGetCaseElement = true;
                    }
                }
                catch (Exception objE)
                {
                    // Any failure while fetching or writing is logged and not rethrown, so the
                    // caller continues without a cache.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(objE);
                }
            }
        }

        /// <summary>
        /// 根据传入的病历要素名称来获取对应的病历要素值
        /// </summary>
        /// <param name="p_strKey"></param>
        /// <returns></returns>
        public clsCaseElementValue[] m_objGetCaseElements(string[] p_strKey)
        {
            // Returns null for a null or empty key list, a missing cache file, no match, or any
            // exception. Otherwise it returns the value array of one matched element.
            clsCaseElementValue[] objElement = null;

            if (p_strKey == null || p_strKey.Length <= 0)
            {
                return null;
            }

            // Makes sure the cache file exists before reading it; in the same process this fetches
            // from the service at most once successfully.
            this.m_mthInitCaseElement(); //加载病历要素的值

            try
            {
                if (!File.Exists(Application.StartupPath + @"\CaseElement_Dict.xml"))
                {
                    return null;
                }

                clsCaseElementMain[] objInfs = null;
                XmlSerializer bin = new XmlSerializer(typeof(clsCaseElementMain[]));
                XmlTextReader reader = new XmlTextReader(Application.StartupPath + @"\CaseElement_Dict.xml");
                // DTD processing is prohibited, so a cache file containing a DTD makes Deserialize
                // throw. That exception is logged below and the method yields null.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                objInfs = bin.Deserialize(reader) as clsCaseElementMain[];
                reader.Close();
                if (objInfs != null && objInfs.Length > 0)
                {
                    //如果名字是指定的要素名称，取出其中的值。
                    bool blnHasGot = false;

                    // Keys are tried in order, and the search stops at the first key whose element
                    // has a non-null value array. Later keys are ignored. For keys A and B, where
                    // A's element has null values and B's does not, B's values are returned.
                    for (int i = 0; i < p_strKey.Length; i++)
                    {
                        // Name comparison uses string ==, which is exact and case-sensitive. Where
                        // is lazy and is evaluated by the foreach below.
                        var vsrElemnet = objInfs.Where(objTemp => objTemp.m_strELEMENTNAME_VCHR == p_strKey[i]);
                        if (vsrElemnet != null)
                        {
                            foreach (var objItem in vsrElemnet)
                            {
                                if (objItem != null && objItem.m_objValueArr != null)
                                {
                                    objElement = objItem.m_objValueArr;
                                    blnHasGot = true;
                                    break;
                                }
                            }

                            if (blnHasGot)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            return objElement;
        }

        #endregion

        #region /*-------- 任意项字典 -----------*/
        /// <summary>
        /// 编辑任意项字典
        /// </summary>
        /// <param name="p_objDict">任意字典项</param>
        /// <returns>错误码</returns>
        public long m_lngModifyCaseItem(clsCaseItemDict p_objDict)
        {
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            // The whole dictionary object is sent, so it must already identify the item being
            // edited.
            long lngRes = objServ.m_lngModifyCaseItem(p_objDict,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 新增一个任意字典项
        /// </summary>
        /// <param name="p_objDict">任意字典项</param>
        /// <param name="p_lngItemNO">新建任意项</param>
        /// <returns>错误码</returns>
        public long m_lngAddNewCaseItem(clsCaseItemDict p_objDict, out long p_lngItemNO)
        {
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            // The new arbitrary item number comes back through p_lngItemNO.
            long lngRes = objServ.m_lngAddNewCaseItem(p_objDict,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lngItemNO);
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 删除对应任意项
        /// </summary>
        /// <param name="p_lngItemNO">任意项目号</param>
        /// <returns>错误码</returns>
        public long m_lngDeleteCaseItem(long p_lngItemNO)
        {
            Inf_clsCaseElementDictServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ_Modify>();
            long lngRes = objServ.m_lngDeleteCaseItem(p_lngItemNO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 得到任意项字典
        /// </summary>
        /// <param name="p_objDict">任意字典</param>
        /// <returns>错误码</returns>
        public long m_lngGetCaseItemDict(out clsCaseItemDict[] p_objDict)
        {
            Inf_clsCaseElementDictServ objServ = clsServiceProxyFactory.Create<Inf_clsCaseElementDictServ>();
            // Read through the query service, while the add, edit and delete above go through the
            // modify service.
            long lngRes = objServ.m_lngGetCaseItemDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objDict);
            objServ = null;
            return lngRes;
        }
        #endregion
    }
}
