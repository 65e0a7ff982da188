/*
 * Drives the anaesthesia event dictionary form: it fills the form's event preview, builds the
 * event-type tree, fetches images for a chosen type and turns a double-clicked image into an event
 * record. Writes go through one clsDcl_AnaEventInit instance, which each constructor creates. Most
 * write methods first check clsDBConnectionManager.IsDBAvailable and return 1 without calling that
 * instance when the database is unavailable. Reads of types and images go through the shared
 * clsEventDomain instance, which is reset before each query. Any method that touches m_objViewer
 * needs one of the form-taking constructors, and m_mthGetAllEventType must have tagged the tree
 * nodes before m_lngGetAllImaageItemByNodeDomain reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;



using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Dict.Gui;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info ;
namespace jalmeDor.Ana.Dict.Gui
{
    class clsCtl_AnaEventInit
    {
        /// <summary>
        /// Stays null with the parameterless constructor, so the methods that update the form then
        /// throw NullReferenceException.
        /// </summary>
        private frmAnaEventInit m_objViewer;
        /// <summary>
        /// Rebuilt on every m_lngAddEvent2DB call, so it holds only the last record built.
        /// </summary>
        private clsAna_Collection_EventContentValue m_objCollectionEvent;
        /// <summary>
        /// Employee ID of the logged-in user, read once at construction and stamped as the modifier
        /// of each added event.
        /// </summary>
        private string m_strOperaterID;
        /// <summary>
        /// Null until the first add call that finds the database available; after that it keeps the
        /// last server time, in yyyy-MM-dd HH:mm:ss format.
        /// </summary>
        private string m_strModifyDate;


        private clsDcl_AnaEventInit m_objDomain ;
        
        /// <summary>
        /// 空构造函数
        /// </summary>
        public clsCtl_AnaEventInit()
        {
            // m_objViewer and m_strOperaterID stay null with this constructor.
            m_objDomain = new clsDcl_AnaEventInit();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objForm"></param>
        public clsCtl_AnaEventInit(frmAnaEventInit p_objForm)
        {
            m_objViewer = p_objForm;
            m_strOperaterID = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_objDomain = new clsDcl_AnaEventInit();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objForm"></param>
        /// <param name="p_objAnaRecord"></param>
        public clsCtl_AnaEventInit(frmAnaEventInit p_objForm, Form p_objAnaRecord)
        {
            m_objViewer = p_objForm;
            m_strOperaterID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_objDomain = new clsDcl_AnaEventInit();
        }

        /// <summary>
        /// 初始化界面上的事件内容
        /// </summary>
        /// <param name="p_objEventArg"></param>
        public void m_mthInitFormContent(clsAnaPublicInfo p_objEventArg)
        {
            m_objViewer.m_txtImageDesc.Text = p_objEventArg.m_strName;
            // The cast throws InvalidCastException unless the argument is a clsAnaEventInfo; its
            // name fills the description box and its symbol fills the picture box.
            m_objViewer.m_picImage.Image = ((clsAnaEventInfo)p_objEventArg).m_imgEventSymbol;
        }

        /// <summary>
        /// 添加麻醉事件到数据库
        /// </summary>
        /// <param name="p_objAnaEvent"></param>
        /// <param name="p_objPatient"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public long m_lngAddEvent2DB(clsAnaEventInfo p_objAnaEvent, clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            //载入事件数据
            m_objCollectionEvent = new clsAna_Collection_EventContentValue();
            m_objCollectionEvent.m_strInPatientID = p_objPatient.m_strInPatientID;
            // The in-patient date uses a fixed pattern, while the operate, event and open dates
            // below use plain ToString() and so follow the current culture's default format.
            m_objCollectionEvent.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
            m_objCollectionEvent.m_strEvent_ID = p_objAnaEvent.m_strID;
            m_objCollectionEvent.m_strEventDesc = p_objAnaEvent.m_strName;
            m_objCollectionEvent.m_imgEventImage = p_objAnaEvent.m_imgEventSymbol;
            m_objCollectionEvent.m_strOperate_Date = p_objAnaEvent.m_DtmOperateTime.ToString();
            m_objCollectionEvent.m_strModifyUserID = m_strOperaterID;
            // Copies the modify time left by the previous call, which is null before the first
            // one; when the database is available it is overwritten with fresh server time below.
            m_objCollectionEvent.m_strModifyDate = m_strModifyDate;
            m_objCollectionEvent.m_strEventDate = p_objAnaEvent.m_dtmEventDate.ToString();
            m_objCollectionEvent.m_strOpenDate = p_dtmOpenDate.ToString();
            m_objCollectionEvent.m_strEventFlag = p_objAnaEvent.m_strEventFlag;

            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsGetCurrentTime time = new clsGetCurrentTime();
                // The time comes from clsGetCurrentTime rather than the local clock and is kept in
                // the field, so a later offline call reuses it.
                m_strModifyDate = time.m_dtmDateTimeNow().ToString("yyyy-MM-dd HH:mm:ss");
                m_objCollectionEvent.m_strModifyDate = m_strModifyDate;
                return m_objDomain.m_lngAddEventRecord(m_objCollectionEvent);
            }
            else
            {
                // When the database is unavailable, the record is built but not saved, and 1 is
                // returned.
                return 1;
            }

        }

        /// <summary>
        /// 新增事件类型
        /// </summary>
        /// <param name="p_strPEnentTypeID">父节点ID</param>
        /// <param name="p_strEnentTypeName">事件类型名</param>
        /// <param name="p_strEnentTypeID">新增加的事件类别ID</param>
        /// <returns></returns>
        public long m_lngAddEventType(string p_strPEnentTypeID, string p_strEnentTypeName, ref string p_strEnentTypeID)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                // p_strEnentTypeID is passed by ref so the domain call can hand back the ID of the
                // new type.
                return this.m_objDomain.m_lngAddAnaEnentType(p_strPEnentTypeID, p_strEnentTypeName, ref p_strEnentTypeID);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 删除事件信息
        /// </summary>
        /// <param name="p_strEventID"></param>
        /// <returns></returns>
        public long m_lngDeleteEvent(string p_strEventID)
        {
            // Unlike the type methods, this makes no IsDBAvailable check; it calls the same domain
            // method as m_lngDeleteAnaEventImage.
            return this.m_objDomain.m_lngDeleteAnaEventImage(p_strEventID);
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="p_strEnentTypeID">系统类别ID</param>
        /// <param name="p_strEnentTypeName">类别名</param>
        /// <param name="p_strPEnentTypeID">父类别ID</param>
        /// <returns></returns>
        public long m_lngEditEventType(string p_strEnentTypeID, string p_strEnentTypeName, string p_strPEnentTypeID)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                return this.m_objDomain.m_lngEditAnaEnentType(p_strEnentTypeID, p_strEnentTypeName, p_strPEnentTypeID);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 更改常用分类
        /// </summary>
        /// <param name="p_strEnentTypeID"></param>
        /// <returns></returns>
        public long m_lngSetCommonUseAnaEnentType(string p_strEnentTypeID)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                return this.m_objDomain.m_lngSetCommonUseAnaEnentType(p_strEnentTypeID);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="p_strEventID">事件Id</param>
        /// <param name="p_strEventTypeID">类别ID</param>
        /// <returns></returns>
        public long m_lngUpdateAfterClassify(string p_strEventID, string p_strEventTypeID)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                return this.m_objDomain.m_lngUpdateAfterClassify(p_strEventID, p_strEventTypeID);
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// 删除类别
        /// </summary>
        /// <param name="p_strEventTypeID"></param>
        /// <returns></returns>
        public long m_lngUpdateDBAfterDelDomain(string p_strEventTypeID)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                return m_objDomain.m_lngUpdateDBAfterDelServ(p_strEventTypeID);
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// 加载所有事件类型
        /// </summary>
        /// <param name="p_trvNode"></param>
        /// <returns></returns>
        public void m_mthGetAllEventType(TreeNode p_trvNode)
        {
            // Cleared before the null check, so a call with a null root still leaves the form with
            // no common-type node.
            m_objViewer.m_tnCommonTypeNode = null;
            if (p_trvNode == null) return;

            #region 从缓存读取项目数据
            System.Data.DataTable dtbTemp = null;
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            System.Collections.ArrayList arlNodes = new System.Collections.ArrayList();

            // The shared domain is reset before the type table is read, in the same order used by
            // m_lngGetAllImaageItemByNodeDomain.
            clsEventDomain.GetInstance().m_mthReset();

            dtbTemp = clsEventDomain.GetInstance().m_objGetAllEvents();

            // A null table adds nothing to the root, and the linking loop below then has no nodes
            // to move.
            if (dtbTemp != null)
            {
                //将数据放到Tree中



                int iRow = dtbTemp.Rows.Count;
                for (int i = 0; i < iRow; i++)
                {
                    System.Data.DataRow drTemp = dtbTemp.Rows[i];

                    //加载事件类别
                    TreeNode tnEvent = null;


                    // Each row first gets a node directly under the root; nesting happens only in
                    // the linking loop afterwards.
                    tnEvent = p_trvNode.Nodes.Add(drTemp["event_typename"].ToString());


                    //事件类
                    clsEventTypeInfo objEvent = new clsEventTypeInfo();
                    objEvent.m_strEventTypeID = drTemp["event_typeid"].ToString();
                    objEvent.m_strEventTypePID = drTemp["event_typeid_p"].ToString();
                    objEvent.m_strEventTypeName = drTemp["event_typename"].ToString();


                    tnEvent.ForeColor = Color.Black;
                    // Only the first row flagged "1" in iscommontype_int becomes the red
                    // common-type node, and later flagged rows stay black. For example, rows
                    // flagged 0, 1, 1 mark only the second row.
                    if (drTemp["iscommontype_int"].ToString().Trim() == "1" && m_objViewer.m_tnCommonTypeNode == null)
                    {
                        m_objViewer.m_tnCommonTypeNode = tnEvent;
                        m_objViewer.m_tnCommonTypeNode.ForeColor = Color.Red;
                    }



                    // The linking loop and m_lngGetAllImaageItemByNodeDomain both cast this tag
                    // back to clsEventTypeInfo.
                    tnEvent.Tag = objEvent;

                    // For a duplicate type ID the first node wins: later nodes with that ID stay
                    // under the root, are never nested and never serve as parents.
                    if (hash.ContainsKey(objEvent.m_strEventTypeID))
                    {
                        //DoNothing  已经存在
                    }
                    else
                    {
                        hash.Add(objEvent.m_strEventTypeID, tnEvent);
                        arlNodes.Add(tnEvent);

                    }

                }



            }

            // Parents are linked only after every node exists, so row order does not matter. For
            // example, a child with PID 5 read before type 5 still lands under it. A PID that is
            // not a loaded type ID leaves the node directly under p_trvNode.
            for (int i = 0; i < arlNodes.Count; i++)
            {
                TreeNode tnTemp = (TreeNode)arlNodes[i];
                clsEventTypeInfo objEventType;
                objEventType = (clsEventTypeInfo)tnTemp.Tag;
                // A blank PID also leaves the node at the root.
                if (objEventType.m_strEventTypePID.Trim().Length != 0 && hash[objEventType.m_strEventTypePID] != null)
                {
                    string p = objEventType.m_strEventTypePID;
                    string s = objEventType.m_strEventTypeID;
                    TreeNode tnFind = (TreeNode)hash[objEventType.m_strEventTypePID];
                    // A TreeNode must be removed from its current collection before it can be
                    // added to another one.
                    tnTemp.Remove();
                    tnFind.Nodes.Add(tnTemp);
                }
            }



            #endregion




        }

        /// <summary>
        /// 双击添加事件
        /// </summary>
        /// <param name="p_arlEventInfo"></param>
        /// <param name="p_objInfo"></param>
        /// <param name="p_dtmOperateTime"></param>
        /// <param name="p_objEvent"></param>
        public void m_mthImageListDoubleClick(ref ArrayList p_arlEventInfo, ref clsAnaEventInfo p_objInfo, DateTime p_dtmOperateTime, clsAnaEventInfo p_objEvent)
        {
            //事件类
            clsImage objImage = (clsImage)m_objViewer.m_lsvImageList.SelectedItems[0].Tag;
            // The selected image is read with SelectedItems[0], which throws
            // ArgumentOutOfRangeException when nothing is selected. Each call appends two entries,
            // the operate time first and then the image, so the list grows in pairs.
            p_arlEventInfo.Add(p_dtmOperateTime);
            p_arlEventInfo.Add(objImage);
            // A null reference is replaced by a new object, and the caller receives that object
            // through ref.
            if (p_objInfo == null)
                p_objInfo = new clsAnaEventInfo();
            p_objInfo.m_DtmOperateTime = p_dtmOperateTime;
            p_objInfo.m_imgEventSymbol = objImage.imgImage;
            p_objInfo.m_strID = objImage.strImageID;
            p_objInfo.m_strName = objImage.strImageDesc;
            p_objInfo.m_strEventFlag = objImage.strEventFlag;

            clsGetCurrentTime time = new clsGetCurrentTime();

            // An existing event keeps its event date; otherwise the current server time is used.
            if (p_objEvent != null)
                p_objInfo.m_dtmEventDate = p_objEvent.m_dtmEventDate;
            else
                p_objInfo.m_dtmEventDate = time.m_dtmDateTimeNow();



        }

        /// <summary>
        /// 删除事件类型
        /// </summary>
        /// <param name="p_strEnentTypeID"></param>
        /// <returns></returns>
        public long m_lngDelAnaEnentType(string p_strEnentTypeID)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                return this.m_objDomain.m_lngDelAnaEnentType(p_strEnentTypeID);
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 删除一个事件图标。
        /// </summary>
        /// <param name="p_strImageID"></param>
        /// <returns></returns>
        public long m_lngDeleteAnaEventImage(string p_strImageID)
        {
            // Makes the same domain call as m_lngDeleteEvent and, like it, does not check whether
            // the database is available.
            return this.m_objDomain.m_lngDeleteAnaEventImage(p_strImageID);
        }

        /// <summary>
        /// 根据节点得到所有事件集合
        /// </summary>
        /// <param name="p_tndSelectedNode"></param>
        /// <param name="objImage"></param>
        /// <returns></returns>
        public long m_lngGetAllImaageItemByNodeDomain(TreeNode p_tndSelectedNode, ref clsImage[] objImage)
        {
            // -2 marks a missing selection; otherwise the method returns 1 whatever the domain
            // reports.
            if (p_tndSelectedNode == null) return -2;


            System.Collections.ArrayList arlSqlExpressList = new System.Collections.ArrayList();
            // The queue starts with only the selected node and nothing is added to it later, so
            // the loop runs once. Only that node's own type is queried, not its children.
            arlSqlExpressList.Add(p_tndSelectedNode);
            TreeNode tnTreeNode = new TreeNode();
            while (arlSqlExpressList.Count > 0)
            {
                tnTreeNode = (TreeNode)arlSqlExpressList[0];
                arlSqlExpressList.RemoveAt(0);

                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthReset();
                // The cast relies on the tag set by m_mthGetAllEventType, and objImage is
                // overwritten through ref on each pass.
                jalmeDor.Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_mthGetImageItemByEventTypeID(((clsEventTypeInfo)tnTreeNode.Tag).m_strEventTypeID, ref objImage);

            }
            return 1;

        }

    }
}
