/*
 * Backs the booking manage form by holding the viewer passed to Set_GUI_Apperance and forwarding
 * queries to a domain object or to service proxies. Booking status queries use the hjalriria ID
 * captured once in the constructor. Returned orders are turned into rows of the viewer's patient
 * list view. It also reads and writes a BOOKINTIME value in LoginFile.xml and cancels
 * registrations in bulk, logging failures. Set_GUI_Apperance must run before the methods that
 * touch m_objViewer, which are the list display and refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pub.Utility;
    using System.Xml;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Global.Data;

    /// <summary>
    /// Controller for the booking manage viewer
    /// </summary>
    public class clsControlPacsBookingManage : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// viewer
        /// </summary>
        private frmPacsBookingManage m_objViewer;
        /// <summary>
        /// Init viewer
        /// </summary> 
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if a different child form is passed in. The
            // list display and refresh methods rely on this field having been set here first.
            this.m_objViewer = (frmPacsBookingManage)frmMDI_Child_Base_in;
        }
        #region "Booking"
        /// <summary>
        /// Captured once at construction from the logged-in hjalriria, so booking queries from this
        /// controller use that hjalriria.
        /// </summary>
        internal String m_strHjalririaID = null;
        public clsPacsBookingOrder[] m_objResultArr = null;
        public bool m_blnQueryFromRefresh = true;
        /// <summary>
        /// 窗体的构造函数
        /// </summary>
        public clsControlPacsBookingManage()
        {
            //每一个客户端的登陆的时候,m_strHjalririaID也会跟着变化
            m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; 
        }
        /// <summary>
        /// 检查科室的下拉框的赋值
        /// </summary>
        /// <param name="dtCheckCategory"></param>
        /// <returns></returns>
        public Int64 m_lngGetCheckCategory(out DataTable dtCheckCategory)
        {
            // A new proxy is created for each call. The category query reads the current global
            // hjalriria ID instead of the field captured at construction. The service's result
            // code is returned unchanged.
            Svc.Inf_clsPACS_QuerySvc m_objCheckItemSvc = clsServiceProxyFactory.Create<Svc.Inf_clsPACS_QuerySvc>();
            Int64 m_lngRes = m_objCheckItemSvc.m_lngGetAllCheckCategory(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCheckCategory);
            m_objCheckItemSvc = null;
            return m_lngRes;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="p_intStatus"></param>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_dtbBooking"></param>
        public void m_mthGetBookingInfoByPStatus(bool p_bolIsCampare,int p_intStatus, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbBooking, string p_strCategoryID)
        {
            // The out parameter is assigned before the domain call, which then supplies the real
            // table. Unlike the category query, this passes the hjalriria ID stored at
            // construction.
            p_dtbBooking = null;
            clsDomainControlPacsBooking m_objPacsBooking = new clsDomainControlPacsBooking();
            m_objPacsBooking.m_mthGetBookingInfoByPStatus(p_bolIsCampare,p_intStatus, p_dtBegin, p_dtEnd, m_strHjalririaID, out p_dtbBooking, p_strCategoryID);
        }
        /// <summary>
        /// 获取检验类型
        /// </summary>
        /// <param name="objDT"></param>
        public void m_mthGetApplTypeID(out DataTable objDT)
        {
            // The domain object fills the out table directly, and no result code comes back to the
            // caller.
            clsDomainControlPacsBooking m_objPacsBooking = new clsDomainControlPacsBooking();
            m_objPacsBooking.m_mthGetApplTypeID(out objDT);
        }       
        /// <summary>
        /// 显示检查列表
        /// </summary>
        /// <param name="p_objResultArr"></param>
        public void m_mthShowPASBookingOrderByCondition(clsPacsBookingOrder[] p_objResultArr)
        {
            Cursor.Current = Cursors.WaitCursor;  
            // On null or empty input the method returns before the list is cleared, so the list
            // keeps whatever rows it already showed.
            if (p_objResultArr == null || p_objResultArr.Length == 0)
            {
                return;
            }

            ListViewItem lviResult = null;
            clsPacsBookingOrder itemResult = null;
            // BeginUpdate and EndUpdate bracket the clear and the refill so the list repaints once
            // instead of once per added row.
            this.m_objViewer.lsvPatient.BeginUpdate();
            this.m_objViewer.lsvPatient.Items.Clear();
            for (int i = 0; i < p_objResultArr.Length; i++)
            {
                lviResult = new ListViewItem();
                itemResult = p_objResultArr[i];
                // Orders whose status string is "3" are skipped, so they never get a row.
                if (itemResult.m_strStatus == "3")
                {
                    continue;
                }
                if (!String.IsNullOrEmpty(itemResult.m_strStatus))
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric status. Status 1
                    // shows 正查 and status 2 shows 完成. Any other number falls back to
                    // m_intPSTATUS_INT: 2 shows 完成, and anything else leaves the text empty. For
                    // example, status "5" with PSTATUS 0 gives a blank first column.
                    int itemStatus = Convert.ToInt32(itemResult.m_strStatus);
                    if (itemStatus == 1)
                        lviResult.Text = "正查";
                    else if (itemStatus == 2)
                        lviResult.Text = "完成";
                    else if (itemResult.m_intPSTATUS_INT == 2)
                        lviResult.Text = "完成";
                }
                else
                {
                    // With no status string, PSTATUS 2 shows 已拍 and every other value shows 待查.
                    if (itemResult.m_intPSTATUS_INT == 2)
                        lviResult.Text = "已拍";
                    else
                        lviResult.Text = "待查";
                }
                // The technician column is added only for the library version or the ellavik
                // hjalriria, so the list view's column layout has to match this condition or every
                // later value lands one column off.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Library_Version) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ellavik)
                {
                    lviResult.SubItems.Add(itemResult.m_strTechDoctorName);
                }
                // The subitems are added in a fixed order after the status text and the optional
                // technician, so the list view's columns must follow the same order.
                lviResult.SubItems.Add(itemResult.m_strORDER_NO_VCHR); //检验申请ID
                lviResult.SubItems.Add(itemResult.m_strPATIENT_NO_CHR); 
                lviResult.SubItems.Add(itemResult.m_strPATIENT_NAME_VCHR);
                lviResult.SubItems.Add(itemResult.m_strSEX_CHR);
                lviResult.SubItems.Add(itemResult.m_strAGE_CHR);
                lviResult.SubItems.Add(itemResult.m_strPartName);
                lviResult.SubItems.Add(itemResult.m_strINPATIENT_NO_CHR); 
                lviResult.SubItems.Add(itemResult.m_strBEDNO_CHR);
                lviResult.SubItems.Add(itemResult.m_strDEPT_NAME_VCHR);
                lviResult.SubItems.Add(itemResult.m_strDOCTOR_NAME_VCHR);
                lviResult.SubItems.Add(itemResult.m_strCHECK_DATE_DAT.ToString().Trim());
                lviResult.SubItems.Add(itemResult.m_strResultReport_VCHR);
                // A check flag of 1 shows 否, 0 shows 是, and any other value adds an empty cell.
                // This way every row still gets the same number of cells.
                if (itemResult.m_intCHECK_FLAG_INT == 1)
                {
                    lviResult.SubItems.Add("否");
                }
                else if (itemResult.m_intCHECK_FLAG_INT == 0)
                {
                    lviResult.SubItems.Add("是");
                }
                else
                {
                    lviResult.SubItems.Add("");
                }
                
                // The row's Tag keeps the whole order object, so code working from a selected row
                // can reach the full record.
                lviResult.Tag = itemResult;
            
                this.m_objViewer.lsvPatient.Items.Add(lviResult);
            }
            Cursor.Current = Cursors.Default;
            this.m_objViewer.lsvPatient.EndUpdate();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        public void refresh()
        {
             
            // Delegates to the viewer, which decides how to reload the list.
            this.m_objViewer.m_mthRefresh();
        }
        /// <summary>
        ///更新SML文件
        /// </summary>
        public void m_mthRepalceXML(string newNO)
        {
            // The path is built from the application startup folder. m_strReadXML uses the bare
            // file name instead, which resolves against the current working directory, so the two
            // can refer to different files.
            string strXml = Application.StartupPath + "\\LoginFile.xml";
            try
            {
                if (System.IO.File.Exists(strXml))
                {
                    string serviceNumber = "AnyOne";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    //载入文件 
                    xmlDoc.Load(strXml);
                    // Only the first PACS element is taken. The XPath that follows begins with //,
                    // so it searches the whole document rather than just below rootNode. If no
                    // PACS element exists, the following call fails and the empty catch absorbs
                    // the exception.
                    XmlNode rootNode = xmlDoc.DocumentElement.SelectNodes("//PACS")[0];
                    XmlNode node = rootNode.SelectSingleNode("//BOOKINTIME[@key='" + serviceNumber + "']");
                    if (rootNode != null && node != null)
                    {
                        // Only the value attribute of the entry keyed AnyOne is replaced, with the
                        // trimmed text. The document is saved whether or not a matching node was
                        // found.
                        node.Attributes["value"].Value = newNO.Trim();
                    }
                    xmlDoc.Save(strXml);
                }
                else
                {
                    // A missing file is logged. Any other failure inside the try is discarded by
                    // the empty catch below.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("丢失文件:" + strXml);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        ///读取SML文件
        /// </summary>
        /// <returns></returns>
        public string m_strReadXML()
        {
            // The method returns "" when the file does not exist, "60" when any step throws, and
            // otherwise the stored attribute text.
            string strResult = "";
            try
            {

                string strXmlName = "LoginFile.xml";
                string strbooking = "";
                if (System.IO.File.Exists(strXmlName))
                {
                    string ServicesNumber = "AnyOne";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    //载入文件 
                    xmlDoc.Load(strXmlName);
                    //取得设备节点列表
                    XmlNode rootNode = xmlDoc.DocumentElement.SelectNodes("//PACS")[0];
                    // If no BOOKINTIME entry with key AnyOne exists, node is null. Reading its
                    // attributes then throws, and the catch returns "60".
                    XmlNode node = rootNode.SelectSingleNode("//BOOKINTIME[@key='" + ServicesNumber + "']");
                    if (rootNode != null)
                    {
                        strbooking = node.Attributes["value"].Value;
                    }
                    else
                    {
                        strbooking = "60";
                    }
                    strResult = strbooking;
                }
            }
            catch
            {
                strResult = "60";
            }
            return strResult;
        }
        //根据病人卡号查看相应的检验消息
        public string m_lngGetInfoByPatientcard(string p_strPATIENTCARDID_CHR)
        {
            string p_strPatientName = "";
            // This local hides the field of the same name; the hjalriria ID returned by the lookup
            // is discarded and only the patient name is passed back.
            string m_strHjalririaID = "";
            clsDomainControlPacsBooking m_objLis = new clsDomainControlPacsBooking();
            // The lookup's result code is not checked. Whatever name the out parameter holds is
            // returned as is.
            long m_lngRes = m_objLis.m_lngGetInfoByPatientcard(p_strPATIENTCARDID_CHR, out p_strPatientName, out m_strHjalririaID);
            return p_strPatientName;

        }
        /// <summary>
        /// 通过所给的申请单号查询检查检验情况
        /// </summary>
        /// <param name="APPLYID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long GetOrderBookByAPPLYID(string APPLYID, out DataTable p_dtResult)
        {
            clsDomainControlPacsBooking m_objLis = new clsDomainControlPacsBooking();
            // The domain result code and the table are passed straight through to the caller.
            return m_objLis.GetOrderBookByAPPLYID(APPLYID, out p_dtResult);
        }

        #region 影像检查登记.影像检查完
        /// <summary>
        /// 影像检查完
        /// </summary>
        /// <param name="p_strScheprostepID"></param>
        /// <param name="p_strOrderID"></param>
        public void m_mthImageFinish(string p_strScheprostepID, string p_strOrderID)
        {
            Int64 m_lngRes = 0;
            Svc.Inf_clsPacsBookingSvc m_objSvc = clsServiceProxyFactory.Create<Svc.Inf_clsPacsBookingSvc>();
            // The calnorix hjalriria uses the overload with an extra false argument; the service
            // result is not checked in either branch.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.calnorix)
                m_lngRes = m_objSvc.m_lngImageFinish(p_strScheprostepID, p_strOrderID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            else
                m_lngRes = m_objSvc.m_lngImageFinish(p_strScheprostepID, p_strOrderID, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
        /// <summary>
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="strName"></param>
        /// <param name="strReportID"></param>
        public Int64 m_lngUpdateTechDoc(string strReportID, string strName, string strID)
        {
            long lngres = 0;
             Svc.Inf_clsPacsBookingSvc m_objSvc = clsServiceProxyFactory.Create<Svc.Inf_clsPacsBookingSvc>();
            return lngres;
        }

        public string m_strGetSeqRegisterBU()
        {
            string strSeq="";
            Svc.Inf_clsPacsBookingSvc m_objSvc = clsServiceProxyFactory.Create<Svc.Inf_clsPacsBookingSvc>();
            // The sequence string comes back from the service without any local formatting or
            // checking.
            strSeq = m_objSvc.m_strGetBuSeq();
            return strSeq;
        }
        #endregion
        /// <summary>
        /// 取消登记
        /// </summary>
        /// <param name="p_lstInfo"></param>
        /// <returns></returns>
        public bool m_blnCancelRegister(List<clsPacsBookingOrder> p_lstInfo)
        {
            // A null or empty list returns false without calling the domain layer.
            if (p_lstInfo == null || p_lstInfo.Count <= 0)
            {
                return false;
            }
            try
            {
                clsDomainControlPacsBooking m_objPacsBooking = new clsDomainControlPacsBooking();
                Int64 m_lngRes = m_objPacsBooking.m_lngCancelPacsRegister(p_lstInfo);
                // Only a positive result code counts as success. Zero or a negative code returns
                // false, and so does an exception, which is logged first.
                if (m_lngRes > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
            }

            return false;
        }
    }
}
