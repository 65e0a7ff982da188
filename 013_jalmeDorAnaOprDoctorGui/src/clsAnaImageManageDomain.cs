/*
 * Builds a WinForms tree of event types from the rows returned by clsEventDomain, fetches event
 * images for a selected tree node, and sends event records to remote services created through
 * clsServiceProxyFactory. Each record method copies fields from the caller's event and settings
 * objects into a clsAna_Collection_EventContentValue and passes it, with the global
 * m_strHJALRIRIAID_CHR value, to the service. Those methods return 1 without calling anything when
 * the database is reported unavailable, -1 when the call throws (the error is logged), and
 * otherwise the service's result. m_lngAddEvent2DB stores the sequence number returned by the
 * service in the event object, and the update and delete methods later send that same field back.
 * m_lngSetEventImage calls m_mthReset on the shared clsEventDomain instance after its service
 * call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using System.Data;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Holds no fields; each method works only on its arguments, the shared clsEventDomain instance
    /// and static values such as clsGlobalValueTool, clsSystemTime and clsDBConnectionManager.
    /// </summary>
    public class clsAnaImageManageDomain
    {
        public clsAnaImageManageDomain()
        {

        }

        /// <summary>
        /// Fills p_trvNode in two passes: first every row becomes a flat child of p_trvNode, then
        /// each recorded node whose parent ID matches a recorded type ID is moved under that
        /// parent. Nodes move with their subtrees, so row order does not matter: if C is moved
        /// under B and B is later moved under A, C stays under B. p_tnCommonUseTypeNode receives
        /// the first row flagged as common, or null.
        /// </summary>
        public void m_mthGetAllEventType(TreeNode p_trvNode, out TreeNode p_tnCommonUseTypeNode)
        {
            // Set before the null check because an out parameter must be assigned on every return
            // path.
            p_tnCommonUseTypeNode = null;
            if (p_trvNode == null) return;
            DataTable dttEventType = null;
            Hashtable htbTypeNode = new Hashtable();  //记录类型节点对应关系。
            ArrayList arlEventType = new ArrayList();

            // A null table adds nothing, leaving p_trvNode untouched and the out node null.
            dttEventType = Ana.Base.CommonInfo.clsEventDomain.GetInstance().m_objGetAllEvents();

            if (dttEventType != null)
            {
                int intCount = dttEventType.Rows.Count;
                for (int index = 0; index < intCount; index++)
                {
                    DataRow drowEvent = dttEventType.Rows[index];

                    TreeNode trvCur = null;
                    // The node is added before the duplicate-ID check, so a row repeating an
                    // earlier type ID still appears in the tree, but it stays directly under
                    // p_trvNode because only the first node per ID is recorded for re-parenting.
                    trvCur = p_trvNode.Nodes.Add(drowEvent["event_typename"].ToString());
                    clsEventTypeInfo objCurType = new clsEventTypeInfo();
                    objCurType.m_strEventTypeID = drowEvent["event_typeid"].ToString();
                    objCurType.m_strEventTypePID = drowEvent["event_typeid_p"].ToString();
                    objCurType.m_strEventTypeName = drowEvent["event_typename"].ToString();
                    trvCur.Tag = objCurType;
                    // Only the first row whose trimmed flag is exactly "1" is taken; later flagged
                    // rows are ignored once the out value is set, and the chosen node can be one
                    // with a repeated ID.
                    if (drowEvent["iscommontype_int"].ToString().Trim() == "1"
                        && p_tnCommonUseTypeNode == null)
                    {
                        p_tnCommonUseTypeNode = trvCur;
                    }
                    if (htbTypeNode.ContainsKey(objCurType.m_strEventTypeID))
                    {
                        continue;
                    }
                    // The hashtable maps each type ID to its first node for the parent lookup,
                    // while the list keeps those same nodes in row order for the second pass.
                    htbTypeNode.Add(objCurType.m_strEventTypeID, trvCur);
                    arlEventType.Add(trvCur);
                }
            }
            //根据arlEventType构造节点关系。

            for (int index = 0; index < arlEventType.Count; index++)
            {
                TreeNode trvCur = (TreeNode)arlEventType[index];
                //所属分类修改
                clsEventTypeInfo objCurType = (clsEventTypeInfo)trvCur.Tag;
                // An empty or whitespace-only parent ID marks a top-level type that stays under
                // p_trvNode. The trim applies only to this test; the lookup below uses the parent
                // ID as stored, so it must match a type ID exactly, spaces included.
                if (objCurType.m_strEventTypePID.Trim().Length == 0)
                {
                    continue;
                }
                string test = objCurType.m_strEventTypePID;
                string test2 = objCurType.m_strEventTypeID;
                // A parent ID that is not among the type IDs loaded in the first pass leaves the
                // node directly under p_trvNode.
                TreeNode trvParent = (TreeNode)htbTypeNode[objCurType.m_strEventTypePID];
                if (trvParent == null)
                {
                    continue;
                }

                // Adding a TreeNode that still belongs to a tree raises an exception, so it is
                // detached from p_trvNode first.
                trvCur.Remove();
                trvParent.Nodes.Add(trvCur);

            }
        }

        /// <summary>
        /// Sends a delete request for one event record, with status "1" and the ana ID taken from
        /// p_intAnaId rather than from the event object.
        /// </summary>
        public long m_lngDeleteEventItme(int p_intAnaId ,clsAnaEventInfo p_objAnaEvent,clsParamSetting p_objCollectSetting)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsAna_Collection_EventContentValue objEventContentValue = new clsAna_Collection_EventContentValue();

                objEventContentValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                // Patient and open dates use a fixed 24-hour format, while the event and operate
                // dates use DateTime.ToString(), whose text depends on the current culture.
                objEventContentValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strEventDate = p_objAnaEvent.m_dtmEventDate.ToString();
                // The modify time comes from clsSystemTime, whereas m_lngAddEvent2DB takes it from
                // its caller.
                DateTime dtmNow = clsSystemTime.m_dtmNow;
                objEventContentValue.m_strModifyDate = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");

                objEventContentValue.m_strModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                // A null event ID is sent as an empty string.
                if (p_objAnaEvent.m_strID != null)
                    objEventContentValue.m_strEvent_ID = p_objAnaEvent.m_strID;
                else
                    objEventContentValue.m_strEvent_ID = "";

                objEventContentValue.m_strOperate_Date = p_objAnaEvent.m_DtmOperateTime.ToString();
                objEventContentValue.m_strStatus = "1";
                objEventContentValue.m_strEventFlag = p_objAnaEvent.m_strEventFlag;
                objEventContentValue.m_intAnaID = p_intAnaId;
                // This is the sequence number that m_lngAddEvent2DB wrote into the event when the
                // record was added.
                objEventContentValue.m_intQuenceEventContent = p_objAnaEvent.m_lngQuenceEvent;

                jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService objSvc = null;
                // Stays -1 if creating the proxy or the call throws, because the catch only logs.
                long lngRes = -1;
                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService>();
                    lngRes = objSvc.m_lngDeleteEventRecord(objEventContentValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                   
                }
                catch (Exception objEx)
                {
                    // Only the exception message is written to the log, not the stack trace.
                    jalmeDor.Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                    log.LogError("访问中间件（Inf_clsAnaImageManageService）的方法（m_lngDeleteEventRecord）失败。\r\n\r\n" + objEx.Message);
                    log = null;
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
            else
            {
                // With no database, 1 is reported and nothing is sent.
                return 1;
            }
        }

        /// <summary>
        /// Sends an update for an existing event record using the same field mapping as the delete
        /// method, except that status is left unset and the ana ID comes from the event's
        /// m_intAnaid_int; return values follow the same 1, -1 or service-result scheme.
        /// </summary>
        public long m_lngUpdateEventRecord(clsAnaEventInfo p_objAnaEvent, clsParamSetting p_objCollectSetting)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsAna_Collection_EventContentValue objEventContentValue = new clsAna_Collection_EventContentValue();

                objEventContentValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                objEventContentValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strEventDate = p_objAnaEvent.m_dtmEventDate.ToString();
                DateTime dtmNow = clsSystemTime.m_dtmNow;

                objEventContentValue.m_strModifyDate = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");

                objEventContentValue.m_strModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                if (p_objAnaEvent.m_strID != null)
                    objEventContentValue.m_strEvent_ID = p_objAnaEvent.m_strID;
                else
                    objEventContentValue.m_strEvent_ID = "";
                objEventContentValue.m_strOperate_Date = p_objAnaEvent.m_DtmOperateTime.ToString();
                objEventContentValue.m_strEventFlag = p_objAnaEvent.m_strEventFlag;
                objEventContentValue.m_intAnaID = p_objAnaEvent.m_intAnaid_int;
                objEventContentValue.m_intQuenceEventContent = p_objAnaEvent.m_lngQuenceEvent;

                jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService objSvc = null;
                long lngRes = -1;

                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService>();
                    lngRes = objSvc.m_lngUpdateEventRecord(objEventContentValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                   

                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                    log.LogError("访问中间件（Inf_clsAnaImageManageService）的方法（m_lngUpdateEventRecord）失败。\r\n\r\n" + objEx.Message);
                    log = null;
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
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Records a hot-key event for a patient with the event, modify and operate dates all set
        /// to p_dtmDate. Every date here, the in-patient date included, goes through
        /// culture-dependent DateTime.ToString(); no modify user or ana ID is set, flag and status
        /// are "0" and the event ID is empty.
        /// </summary>
        public long m_lngAddHotKeyEvent2DB(jalmeDor.Base.Global.Data.clsGlobalPatientBaseInfo_VO p_objPatient, DateTime p_dtmOpenDate, DateTime p_dtmDate)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsAna_Collection_EventContentValue objEventContentValue = new clsAna_Collection_EventContentValue();

                objEventContentValue.m_strInPatientID = p_objPatient.m_strInPatientID;
                objEventContentValue.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
                objEventContentValue.m_strOpenDate = p_dtmOpenDate.ToString();
                objEventContentValue.m_strEventDate = p_dtmDate.ToString();
                objEventContentValue.m_strModifyDate = p_dtmDate.ToString();
                objEventContentValue.m_strOperate_Date = p_dtmDate.ToString();

                objEventContentValue.m_strEventFlag = "0";
                objEventContentValue.m_strEvent_ID = "";
                objEventContentValue.m_strStatus = "0";

                jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService objSvc = null;
                long lngRes = -1;

                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService>();
                    lngRes = objSvc.m_lngAddHotKeyEventRecord(objEventContentValue, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                    log.LogError("访问中间件（Inf_clsAnaImageManageService）的方法（m_lngAddHotKeyEventRecord）失败。\r\n\r\n" + objEx.Message);
                    log = null;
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
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Inserts a new event record, including its description and large and small symbol images,
        /// with p_dtmSystemTime as the modify date. Status is not set here.
        /// </summary>
        public long m_lngAddEvent2DB(clsAnaEventInfo p_objAnaEvent, clsParamSetting p_objCollectSetting, DateTime p_dtmSystemTime)
        {
            if (clsDBConnectionManager.IsDBAvailable)
            {
                clsAna_Collection_EventContentValue objEventContentValue = new clsAna_Collection_EventContentValue();

                objEventContentValue.m_strInPatientID = p_objCollectSetting.m_strInPatientID;
                objEventContentValue.m_strInPatientDate = p_objCollectSetting.m_dtmInPatientDate.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strOpenDate = p_objCollectSetting.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strEventDate = p_objAnaEvent.m_dtmEventDate.ToString();
                // Unlike update and delete, a null event ID is passed through unchanged.
                objEventContentValue.m_strEvent_ID = p_objAnaEvent.m_strID;
                objEventContentValue.m_strEventDesc = p_objAnaEvent.m_strName;
                objEventContentValue.m_imgEventImage = p_objAnaEvent.m_imgEventSymbol;
                objEventContentValue.m_imgEventImageSmall = p_objAnaEvent.m_imgEventSymbolSmall;
                objEventContentValue.m_strOperate_Date = p_objAnaEvent.m_DtmOperateTime.ToString();

                objEventContentValue.m_strModifyUserID = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                objEventContentValue.m_strModifyDate = p_dtmSystemTime.ToString("yyyy-MM-dd HH:mm:ss");
                objEventContentValue.m_strEventFlag = p_objAnaEvent.m_strEventFlag;
                objEventContentValue.m_intAnaID = p_objAnaEvent.m_intAnaid_int;
                jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService objSvc = null;

                long lngRes = -1;

                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Opr.Doctor.Gui.Inf_clsAnaImageManageService>();
                    // The out argument writes the new sequence number straight into
                    // p_objAnaEvent.m_lngQuenceEvent, so the caller's event object carries it for
                    // later update and delete calls.
                    lngRes = objSvc.m_lngAddEventRecord(objEventContentValue, out p_objAnaEvent.m_lngQuenceEvent, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);                        
                }
                catch (Exception objEx)
                {
                    jalmeDor.Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                    log.LogError("访问中间件（Inf_clsAnaImageManageService）的方法（m_lngAddEventRecord）失败。\r\n\r\n" + objEx.Message);
                    log = null;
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
            else
            {
                return 1;
            }

        }

        /// <summary>
        /// Collects images for a node of the tree built by m_mthGetAllEventType. Two untagged nodes
        /// are recognised only by their exact text: "未分类" loads all unclassified event images and
        /// "术中事件分类" all classified ones, each returning at once. Any other node needs a
        /// clsEventTypeInfo tag, since the cast below reads its type ID from it.
        /// </summary>
        public void m_mthGetNodeImage(TreeNode p_objNode, ref clsImage[] p_objImage)
        {
            if (p_objNode.Text == "未分类" && p_objNode.Tag == null)
            {
                clsEventDomain.GetInstance().m_mthGetAllUnclassifiedEvent(ref p_objImage);
                return;
            }
            if (p_objNode.Text == "术中事件分类" && p_objNode.Tag == null)
            {
                clsEventDomain.GetInstance().m_mthGetAllClassifiedEvent(ref p_objImage);
                return;
            }
            // The list works as a queue that starts with p_objNode alone; nothing is added to it
            // inside the loop, so the lookup runs once, for that node's own type ID.
            ArrayList arlChildNode = new ArrayList();
            arlChildNode.Add(p_objNode);
            TreeNode objCurNode = new TreeNode();
            while (arlChildNode.Count > 0)
            {
                objCurNode = (TreeNode)arlChildNode[0];
                arlChildNode.RemoveAt(0);

                clsEventDomain.GetInstance().m_mthGetImageItemByEventTypeID(((clsEventTypeInfo)objCurNode.Tag).m_strEventTypeID, ref p_objImage);

            }
        }

        /// <summary>
        /// Passes straight through to the shared clsEventDomain instance.
        /// </summary>
        public void m_mthGetAllEventImage(ref clsImage[] p_objImageArr)
        {
            clsEventDomain.GetInstance().m_mthGetAllEventImage(ref p_objImageArr);
        }
        /// <summary>
        /// Saves an event image description with big and small image bytes through the dictionary
        /// event service, passing an empty string as the fourth argument. No database-availability
        /// check is made, so the result is the service's value, or -1 when the call throws.
        /// </summary>
        public long m_lngSetEventImage(string strDesc, byte[] bytImageBigArr, byte[] bytImageSmallArr, string m_strCustomEventID, int m_intIsMust)
        {
            jalmeDor.Ana.Dict.Gui.Inf_clsAnaEventSvc objSvc = null;
            long lngRes = -1;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ana.Dict.Gui.Inf_clsAnaEventSvc>();
                lngRes = objSvc.m_lngSetEventImage(strDesc, bytImageBigArr, bytImageSmallArr,"", m_strCustomEventID, m_intIsMust, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);       
                
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                log.LogError("访问中间件（Inf_clsAnaEventSvc）的方法（m_lngSetEventImage）失败。\r\n\r\n" + objEx.Message);
                log = null;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            // Runs after the service call whether it succeeded or failed.
            clsEventDomain.GetInstance().m_mthReset();
            return lngRes;

        }

    }
}
