/*
 * Reads and writes check-lab knowledge atlas records at three levels: types, items under a type,
 * and pictures under an item. It does this through service proxies created by
 * clsServiceProxyFactory. Every service call passes the hjalriria ID held in
 * clsGlobalValueTool.m_OblGlobalHjalriria, so that global must be set before any method here runs.
 * Reads take an XML string and a count from the service and copy the upper-case attributes of each
 * child element into value objects. Adds first take a new ID from the ICD10 service and then send
 * the object together with that ID. Deletes send an upper-cased XML element holding the ID, a
 * timestamp and Status 1, and deleting an item deletes its pictures first.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 检验中心图谱的对象操作。
    /// </summary>
    public class clsAtlasForCheckLabDomain
    {
        #region 类型

        /// <summary>
        /// 获取图谱类型
        /// </summary>
        /// <returns></returns>
        public clsKnowledgeAtlasTypeForCheckLab[] m_clsGetAtlasTypeArr()
        {
            // Returns null when the service result is zero or negative. Otherwise it returns an
            // array sized by the count the service reports, with one object per child element of
            // the returned document's root.
            string strXML = "";
            int intTypeCount = 0;
            clsKnowledgeAtlasTypeForCheckLab[] v = null;
            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();

            // The service fills strXML and intTypeCount through the ref parameters. The hjalriria
            // ID sits between them in this call.
            if (obj.m_lngGetAtlasTypeAll(ref strXML, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref intTypeCount) > 0)
            {
                XmlDocument ox = new System.Xml.XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the service's XML.
                ox.XmlResolver = null;
                
                ox.LoadXml(strXML);
                XmlNode xn = ox.DocumentElement;
                // The array length comes from the reported count, not from the XML. The root must
                // therefore have at least that many child elements, each carrying every attribute
                // read below. A missing child or attribute makes the indexing throw a
                // NullReferenceException.
                v = new clsKnowledgeAtlasTypeForCheckLab[intTypeCount];
                for (int i = 0; i < intTypeCount; i++)
                {
                    v[i] = new clsKnowledgeAtlasTypeForCheckLab();
                    // Attribute lookup by name is case-sensitive, so the service XML must use
                    // these exact upper-case names.
                    v[i].strAtlasTypeID = xn.ChildNodes[i].Attributes["ATLASTYPEID"].Value;
                    v[i].strAtlasTypeName = xn.ChildNodes[i].Attributes["ATLASTYPENAME"].Value;
                    v[i].strBeginDate = xn.ChildNodes[i].Attributes["BEGINDATE"].Value;
                    v[i].strParentDeptID = xn.ChildNodes[i].Attributes["PARENTDEPTID"].Value;
                    v[i].strNodeFlag = xn.ChildNodes[i].Attributes["NODEFLAG"].Value;
                    v[i].strOperatorID = xn.ChildNodes[i].Attributes["OPERATORID"].Value;
                }
            }
            return v;
        }
        #endregion

        #region 条目

        /// <summary>
        /// 获取条目信息
        /// </summary>
        /// <returns></returns>
        public clsKnowledgeAtlasItemForCheckLab[] m_clsGetAtlasItemArr()
        {
            // Follows the same pattern as the type read: null on a non-positive result, otherwise
            // one object per child element with five attributes. Each item keeps strAtlasTypeID,
            // which names the type it belongs to.
            string strXML = "";
            int intItemCount = 0;
            clsKnowledgeAtlasItemForCheckLab[] v = null;
            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();

            // This service call takes the hjalriria ID first and the out values after, unlike the
            // type query above. The success rule is the same: only a positive result fills v.
            if (obj.m_lngGetAtlasItemAll(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref strXML, ref intItemCount) > 0)
            {
                XmlDocument ox = new System.Xml.XmlDocument();
                ox.XmlResolver = null;
                ox.LoadXml(strXML);
                XmlNode xn = ox.DocumentElement;
                // The same count rule applies here: intItemCount must not exceed the child
                // elements under the root.
                v = new clsKnowledgeAtlasItemForCheckLab[intItemCount];
                for (int i = 0; i < intItemCount; i++)
                {
                    v[i] = new clsKnowledgeAtlasItemForCheckLab();
                    v[i].strAtlasItemID = xn.ChildNodes[i].Attributes["ATLASITEMID"].Value;
                    v[i].strAtlasTypeID = xn.ChildNodes[i].Attributes["ATLASTYPEID"].Value;
                    v[i].strAtlasItemName = xn.ChildNodes[i].Attributes["ATLASITEMNAME"].Value;
                    v[i].strBeginDate = xn.ChildNodes[i].Attributes["BEGINDATE"].Value;
                    v[i].strRemark = xn.ChildNodes[i].Attributes["REMARK"].Value;
                }
            }
            return v;
        }

        #endregion

        #region 插入操作

        /// <summary>
        /// 新建图谱类型记录
        /// </summary>
        /// <param name="objTemp"></param>
        /// <param name="strReturnID"></param>
        /// <returns></returns>
        public long  m_lngAddNewAtliasType(clsKnowledgeAtlasTypeForCheckLab objTemp, ref string strReturnID)
        {

            // A null object returns -1 before any service is created, so strReturnID keeps
            // whatever value the caller passed in.
            if (objTemp == null)
            {
                return -1;
            }
            
            Inf_clsICD10InfServ objICDServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();

            // The new ID is fetched before the insert and written to strReturnID. The caller
            // therefore receives it even if the insert call below reports failure.
            strReturnID = objICDServ.m_strGetID(5, "AtlasTypeID", "LIBRARY_KNOTYPEFCL");
            string strXML = "";
            long lngRes = 0;

            strXML = "<LIBRARY_KNOTYPEFCL  "
                  + " AtlasTypeName='" + objTemp.strAtlasTypeName
                  + "' AtlasTypeID='" + strReturnID + "'  "
                  + "BeginDate='" + objTemp.strBeginDate + "'  "
                  + "ParentDeptID='" + objTemp.strParentDeptID + "' "
                  + "NodeFlag='" + "1" + "'  "
                  + "Status='" + "0" + "'  "
                  + "OperatorID='" + objTemp.strOperatorID + "' />";
            
            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            // The service receives the object and the generated ID as separate arguments, and its
            // result code is returned unchanged.
            lngRes = obj.m_lngAdd_new_record(objTemp, strReturnID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #endregion

        #region 修改操作

        /// <summary>
        /// 修改操作
        /// </summary>
        /// <param name="objTemp"></param>
        public long m_lngModifyAtlastype(clsKnowledgeAtlasTypeForCheckLab objTemp)
        {

            // Returns -1 for null input; otherwise it returns the modify service's code as is.
            if (objTemp == null)
            {
                return -1;
            }

            string strXML = "";
            long lngRes = 0;

            strXML = "<LIBRARY_KNOTYPEFCL  "
                  + " AtlasTypeName='" + objTemp.strAtlasTypeName
                  + "' AtlasTypeID='" + objTemp.strAtlasTypeID + "'  "
                  + "BeginDate='" + objTemp.strBeginDate + "'  "
                  + "ParentDeptID='" + objTemp.strParentDeptID + "' "
                  + "NodeFlag='" + "1" + "'  "
                  + "Status='" + "0" + "'  "
                  + "OperatorID='" + objTemp.strOperatorID + "' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            // Only the object and hjalriria ID are sent, so objTemp must already carry the
            // strAtlasTypeID of the record to change.
            lngRes = obj.m_lngModifyType(objTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        #endregion

        #region 增加条目

        /// <summary>
        /// 新建条目记录
        /// </summary>
        /// <param name="objTemp"></param>
        /// <returns></returns>
        public long m_lngAddNewAtliasItem(clsKnowledgeAtlasItemForCheckLab objTemp, ref string strReturnID)
        {

            // A null item returns -1, and strReturnID is left as the caller set it.
            if (objTemp == null)
            {
                return -1;
            }

            Inf_clsICD10InfServ objICDServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();

            // As in the type add, the ID comes from the ICD10 service, keyed by column and table
            // name. It is stored in strReturnID before the insert runs.
            strReturnID = objICDServ.m_strGetID(5, "AtlasItemID", "LIBRARY_KNOITEMFCL");
            string strXML = "";
            long lngRes = 0;

            strXML = "<LIBRARY_KNOITEMFCL  "
                  + " AtlasItemName='" + objTemp.strAtlasItemName
                  + "' AtlasItemID='" + strReturnID + "'  "
                  + "BeginDate='" + objTemp.strBeginDate + "'  "
                  + "AtlasTypeID='" + objTemp.strAtlasTypeID + "'  "
                  + "Status='" + "0" + "'  "
                  + "Remark='" + objTemp.strRemark + "'  "
                  + "OperatorID='" + objTemp.strOperatorID + "' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            // The generated ID travels as its own argument; the item's type link travels inside
            // objTemp as strAtlasTypeID.
            lngRes = obj.m_lngAddNewItemrecord(objTemp, strReturnID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        /// <summary>
        ///修改新建的条目记录
        /// </summary>
        /// <param name="objTemp"></param>
        /// <returns></returns>
        public long m_lngModifyAtlasItem(clsKnowledgeAtlasItemForCheckLab objTemp)
        {
            // Returns -1 for null input. Only the object and the hjalriria ID reach the service,
            // so objTemp.strAtlasItemID must name the item to change.
            if (objTemp == null)
            {
                return -1;
            }

            string strXML = "";
            long lngRes = 0;

            strXML = "<LIBRARY_KNOITEMFCL  "
                        + " AtlasItemName='" + objTemp.strAtlasItemName
                        + "' AtlasItemID='" + objTemp.strAtlasItemID + "'  "
                        + "BeginDate='" + objTemp.strBeginDate + "'  "
                        + "AtlasTypeID='" + objTemp.strAtlasTypeID + "'  "
                        + "Remark='" + objTemp.strRemark + "'  "
                        + "OperatorID='" + objTemp.strOperatorID + "' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            lngRes = obj.m_lngModifyItem(objTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #endregion

        #region 图谱类型删除操作

        /// <summary>
        /// 删除图谱类型功能
        /// </summary>
        /// <param name="strTemp"></param>
        /// <returns></returns>
        public long m_lngDeleteAtliasType(string strTemp)
        {
            // A null, empty or whitespace-only ID returns -1 without calling the service.
            if (strTemp == null || strTemp.Trim().Length == 0)
            {
                return -1;
            }

            // Builds an element with the type ID, the current local time as End_Date_Dept (24-hour
            // format with seconds) and Status 1. The insert builders in this class write Status 0
            // instead.
            string strXML = "<LIBRARY_KNOTYPEFCL AtlasTypeID = '" + strTemp + "' ";
            strXML += "End_Date_Dept = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            strXML += "OperatorID ='' ";
            strXML += "Status = '1' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();

            // ToUpper makes the whole string upper case: element names, attribute names and values
            // alike. For ID ab12 the service receives ATLASTYPEID = 'AB12' and STATUS = '1'.
            return obj.m_lngDeleteAtlasType(strXML.ToUpper(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        #region 条目删除操作

        /// <summary>
        /// 删除条目功能
        /// </summary>
        /// <param name="strTemp"></param>
        /// <returns></returns>
        public long m_lngDeleteAtliasItem(string strTemp)
        {
            // A blank ID returns -1 before the pictures or the item are touched.
            if (strTemp == null || strTemp.Trim().Length == 0)
            {
                return -1;
            }

            // The item's pictures are deleted first. A negative result stops here with -1 and
            // leaves the item undeleted, while zero or a positive result lets the item delete go
            // ahead.
            long lngRes = m_clsDeleteAtlasPictureByItemID(strTemp);
            if (lngRes < 0)
            {
                return -1;
            }
            // Same shape as the type delete, but keyed by AtlasItemID and upper-cased the same way
            // before sending.
            string strXML = "<LIBRARY_KNOITEMFCL AtlasItemID = '" + strTemp + "' ";
            strXML += "End_Date_Dept = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            strXML += "OperatorID ='' ";
            strXML += "Status = '1' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();

            return obj.m_lngDeleteAtlasItem(strXML.ToUpper(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        #endregion

        #region 图片操作

        /// <summary>
        /// 新增图片路径记录
        /// </summary>
        /// <param name="objTemp"></param>
        /// <returns></returns>
        public long m_lngAddPicture(clsKnowledgeAtlasPictruesForCheckLab objTemp, ref string strReturnID)
        {

            // A null picture returns -1 before an ID is generated.
            if (objTemp == null)
            {
                return -1;
            }

            Inf_clsICD10InfServ objICDServ = clsServiceProxyFactory.Create<Inf_clsICD10InfServ>();

            // The picture ID is generated under PictruesID and LIBRARY_KNOPICFCL and handed to the
            // caller through strReturnID before the insert.
            strReturnID = objICDServ.m_strGetID(5, "PictruesID", "LIBRARY_KNOPICFCL");
            string strXML = "";
            long lngRes = 0;

            strXML = "<LIBRARY_KNOPICFCL  "
                            + " PictrueName='" + objTemp.strPictrueName
                            + "' PictruesID='" + strReturnID + "'  "
                            + "BeginDate='" + objTemp.strBeginDate + "'  "
                            + "AtlasItemID='" + objTemp.strAtlasItemID + "'  "
                            + "PicPath='" + objTemp.strPicPath + "'  "
                            + "Status='" + "0" + "'  "
                            + "Remark='" + objTemp.strRemark + "'  "
                            + "OperatorID='" + objTemp.strOperatorID + "' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            // The service gets the object, the new ID and the hjalriria ID, and its code is
            // returned unchanged.
            lngRes = obj.m_lngAddPictureServ(objTemp, strReturnID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 修改图片的信息
        /// </summary>
        /// <param name="objTemp"></param>
        /// <param name="strPicID"></param>
        /// <returns></returns>
        public long m_lngModifyPicture(clsKnowledgeAtlasPictruesForCheckLab objTemp, string strPicID)
        {
            // The picture to change is named by strPicID, which is passed to the service next to
            // the object, rather than by the object's own strPictruesID.
            if (objTemp == null)
            {
                return -1;
            }
            string strXML = "";
            long lngRes = 0;

            strXML = "<LIBRARY_KNOPICFCL  "
                        + " PictrueName='" + objTemp.strPictrueName
                        + "' PictruesID='" + strPicID + "'  "
                        + "BeginDate='" + objTemp.strBeginDate + "'  "
                        + "AtlasItemID='" + objTemp.strAtlasItemID + "'  "
                        + "PicPath='" + objTemp.strPicPath + "'  "
                        + "Status='" + "0" + "'  "
                        + "Remark='" + objTemp.strRemark + "'  "
                        + "OperatorID='" + objTemp.strOperatorID + "' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            lngRes = obj.m_lngModifyPictureServ(objTemp, strPicID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 根据条目ID删除图片
        /// </summary>
        /// <param name="strTemp"></param>
        public long m_clsDeleteAtlasPictureByItemID(string strTemp)
        {

            // Used by m_lngDeleteAtliasItem before it deletes the item. A blank item ID returns
            // -1, which makes that caller stop as well.
            if (strTemp == null || strTemp.Trim().Length == 0)
            {
                return -1;
            }

            // The element carries only the item ID, not a picture ID, so the request addresses the
            // pictures of that item rather than a single picture.
            string strXML = "<LIBRARY_KNOPICFCL  AtlasItemID= '" + strTemp + "' ";
            strXML += "End_Date_Dept = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            strXML += "OperatorID = '' ";
            strXML += "Status = '1' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();
            // The argument order is hjalriria ID first, then the upper-cased XML, the reverse of
            // the other delete calls.
            return obj.m_lngDeletePictureByItemID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                    strXML.ToUpper());
        }

        /// <summary>
        /// 删除图片操作
        /// </summary>
        /// <param name="strTemp"></param>
        /// <returns></returns>
        public long m_lngDeletePicture(string strTemp)
        {
            // A blank picture ID returns -1 without calling the service.
            if (strTemp == null || strTemp.Trim().Length == 0)
            {
                return -1;
            }

            // Keyed by PictruesID, so this request names one picture, unlike the delete by item ID
            // above.
            string strXML = "<LIBRARY_KNOPICFCL PictruesID = '" + strTemp + "' ";
            strXML += "End_Date_Dept = '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            strXML += "OperatorID ='' ";
            strXML += "Status = '1' />";

            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();

            return obj.m_lngDeletePicture(strXML.ToUpper(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }


        /// <summary>
        /// 根据条目ID获取图片Array
        /// </summary>
        /// <param name="strItemID"></param>
        /// <returns></returns>
        public clsKnowledgeAtlasPictruesForCheckLab[] clsGetAtlasPicturesArr(string strItemID)
        {
            // A blank item ID returns null, the same value a non-positive service result gives, so
            // callers see both cases alike.
            if (strItemID == null || strItemID.Trim().Length == 0)
            {
                return null;
            }

            string strXML = "";
            int intPictureCount = 0;
            clsKnowledgeAtlasPictruesForCheckLab[] v = null;
            Inf_clsAtlasForChecksLabServ obj = clsServiceProxyFactory.Create<Inf_clsAtlasForChecksLabServ>();

            // The argument order is item ID, hjalriria ID, then the XML and the count filled
            // through ref.
            if (obj.m_lngGetAtlasPictureAll(strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                                            ref strXML, ref intPictureCount) > 0)
            {
                XmlDocument ox = new System.Xml.XmlDocument();
                ox.XmlResolver = null;
                ox.LoadXml(strXML);
                XmlNode xn = ox.DocumentElement;
                v = new clsKnowledgeAtlasPictruesForCheckLab[intPictureCount];
                for (int i = 0; i < intPictureCount; i++)
                {
                    v[i] = new clsKnowledgeAtlasPictruesForCheckLab();
                    // strAtlasItemID is not read from the XML, so the returned objects carry only
                    // the six fields set in this loop.
                    v[i].strPictruesID = xn.ChildNodes[i].Attributes["PICTRUESID"].Value;
                    v[i].strPictrueName = xn.ChildNodes[i].Attributes["PICTRUENAME"].Value;
                    v[i].strBeginDate = xn.ChildNodes[i].Attributes["BEGINDATE"].Value;
                    v[i].strPicPath = xn.ChildNodes[i].Attributes["PICPATH"].Value;
                    v[i].strRemark = xn.ChildNodes[i].Attributes["REMARK"].Value;
                    v[i].strOperatorID = xn.ChildNodes[i].Attributes["OPERATORID"].Value;
                }
            }
            return v;
        }

        #endregion
    }
}
