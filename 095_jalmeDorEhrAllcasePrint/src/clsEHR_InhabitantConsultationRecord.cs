/*
 * Lists one entry per consultation date for a patient and prints the chosen consultation with its
 * consulting organisations and doctors. The print tool is picked once in the constructor by format
 * type and reused across prints, being re-initialised in each m_mthBeginPrint. m_mthGetMainData
 * stores the resident code that m_mthBeginPrint needs. m_mthBeginPrint then loads the resident,
 * the record by date and the organisation table by the record's sequence ID, clearing blnPrint on
 * the first failure so that m_mthPrintPage draws nothing.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Drawing.Printing; 
using System.Data; 

using jalmeDor.Base.PatientReport.Gui; 
using jalmeDor.Base.ValueObject; 
using jalmeDor.CommunitySystem; 
using jalmeDor.CommunitySystemService; 
using jalmeDor.CommunitySystemVO; 
using jalmeDor.Base.ObjectGenerator; 
using jalmeDor.Base.Global.Info; 
using jalmeDor.Pub.Utility; 

using jalmeDor.CommunityModule_HealthRecordSVC; 
using jalmeDor.CommunityModule_MCHServer; 
using jalmeDor.CommunityModule_ChronicDiseasesServer; 
using jalmeDor.CommunityModule_MentalIllnessSVC; 
using jalmeDor.CommunityModule_HealthEducationSVC; 


namespace jalmeDor.Ehr.Allcase.Print
{ 
    /// <summary> 
    /// 机构名称：公卫管理系统项目组 
    /// 文件名：clsEHR_InhabitantConsultationRecord.cs 
    /// 功能：居民健康档案-会诊记录 
    /// </summary> 
    public class clsEHR_InhabitantConsultationRecord : clsDataBase 
    { 
        /// <summary> 
        /// 打印表格类 
        /// </summary> 
        private infPrintTool m_objPrintTool; 
        /// <summary> 
        /// 居民ID 
        /// </summary> 
        private string m_strInhabitantCode; 
        /// <summary> 
        /// 居民健康档案服务类 
        /// </summary> 
        private clsInhabitantRecordServ objServ1; 
        /// <summary> 
        /// 会诊记录服务类 
        /// </summary> 
        private clsConsultationRecordServ objServ2; 
        /// <summary> 
        /// 是否区分院 
        /// </summary> 
        private bool m_blnQF; 

        /// <summary> 
        /// 打印checked 
        /// </summary> 
        private bool blnPrint = true;  

        /// <summary> 
        /// 信息构造 
        /// </summary> 
        /// <param name="p_strPrintFormatType">打印格式类型</param>
        /// <param name="p_blnQF">是否区分院</param>
        public clsEHR_InhabitantConsultationRecord(string p_strPrintFormatType, bool p_blnQF) 
        { 
            strBillName = "会诊记录"; 
            strClassName = "会诊记录"; 
            this._ImageIndex = 1; 
            // Places the node under 居民档案 rather than under a child care node.
            this.strParentNodeName = "居民档案"; 

            // Only "0" selects clsConsultationRecordPrintTool; any other value, null included,
            // selects the _GB layout, and the choice holds for the life of the object.
            if (p_strPrintFormatType == "0") 
            { 
                m_objPrintTool = new clsConsultationRecordPrintTool(); 
            } 
            else 
            { 
                m_objPrintTool = new clsConsultationRecordPrintTool_GB(); 
            } 

            // Service instances come from clsObjectGenerator; the casts expect the requested types
            // back.
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ)); 
            objServ2 = (clsConsultationRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsConsultationRecordServ)); 

            // When set, each list entry shows the hjalriria in brackets after the date.
            this.m_blnQF = p_blnQF;
        }

        /// <summary> 
        /// 获得居民档案列表 
        /// </summary> 
        /// <param name="objP"></param> 
        /// <returns></returns> 
        public override long m_mthGetMainData(clsParameter_VO objP)
        { 
            // Starts empty so the IndexOf and Contains below still have a string when the hjalriria
            // name is not requested.
            string strHjalririaName = string.Empty; 
            long lngRes = 0; 

            if (this.m_blnQF) 
            { 
                // The four-argument overload also returns the hjalriria name; both overloads write
                // the resident code that m_mthBeginPrint reads.
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strHjalririaName); 
            } 
            else 
            { 
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode); 
            } 

            string[] strConsultationDateArr; 

            // A failed lookup or an empty code leaves _objDataArr null.
            this._objDataArr = null; 
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode)) 
            { 
                // Dates are fetched by the resident code, not by the patient ID.
                lngRes = objServ2.m_lngGetConsultationDateList(null, this.m_strInhabitantCode, out strConsultationDateArr); 

                if (lngRes > 0 && strConsultationDateArr != null && strConsultationDateArr.Length > 0) 
                { 
                    this._objDataArr = new clsMainData_VO[strConsultationDateArr.Length]; 

                    // Found once for all entries. For a name A医院B分院 the index is 1 and the suffix
                    // becomes B分院; with no 医院 the whole name is used.
                    int intIndex = strHjalririaName.IndexOf("医院"); 

                    for (int i = 0; i < strConsultationDateArr.Length; i++) 
                    { 
                        this._objDataArr[i] = new clsMainData_VO(); 
                        this._objDataArr[i].strName = "会诊记录"; 
                        this._objDataArr[i].strID = objP.strPatientID; 

                        if (this.m_blnQF) 
                        { 
                            // Names without 分院 are shown as the main hjalriria, 总院.
                            if (strHjalririaName.Contains("分院")) 
                            { 
                                // With that name, a date D is shown as D(B分院).
                                this._objDataArr[i].strCreatDate = strConsultationDateArr[i] + "(" + strHjalririaName.Substring(intIndex >= 0 ? intIndex + 2 : 0) + ")"; 
                            } 
                            else 
                            { 
                                this._objDataArr[i].strCreatDate = strConsultationDateArr[i] + "(总院)"; 
                            } 
                        } 
                        else 
                        { 
                            // No bracket, so m_mthBeginPrint passes the text through unchanged.
                            this._objDataArr[i].strCreatDate = strConsultationDateArr[i]; 
                        } 

                        // Blank for every entry; only name, ID and date carry data.
                        this._objDataArr[i].strInHjalririaDate = string.Empty; 
                        this._objDataArr[i].strOperator = string.Empty; 
                    } 
                } 
            } 

            // Called whether or not entries were built.
            return base.m_mthGetMainData(objP); 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// </summary> 
        /// <param name="objMD"></param> 
        /// <param name="pdc"></param> 
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc) 
        { 
            // Reset each print so an earlier failure does not carry over.
            this.blnPrint = true; 

            // The base runs before the lookups, so it has already run even when one of them fails.
            base.m_mthBeginPrint(objMD, pdc); 

            clsInhabitantRecord_VO objInhabitantRecord_VO = null; 

            // Uses the code saved by the last m_mthGetMainData on this object.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord_VO); 

            if (lngRes <= 0 || objInhabitantRecord_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return; 
            } 

            clsConsultationRecord_VO objConsultationRecord_VO; 

            // Drops the "(hjalriria)" suffix added by m_mthGetMainData to get back the raw date
            // used as the lookup key. The date text itself must not contain "(".
            int intIndex = objMD.strCreatDate.IndexOf("("); 
            // D(总院) is looked up as D; an entry with no bracket is used as it is.
            lngRes = objServ2.m_lngGetConsultationRecordByDate(null, this.m_strInhabitantCode, intIndex >= 0 ? objMD.strCreatDate.Remove(intIndex) : objMD.strCreatDate, out objConsultationRecord_VO); 

            if (lngRes <= 0 || objConsultationRecord_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民会诊记录失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return; 
            } 

            DataTable dtbResult; 

            // Keyed by the record's m_intSEQID_INT rather than by date. Only the return code is
            // checked here, not the table's contents.
            lngRes = objServ2.m_lngGetOrganByMainSeqID(null, objConsultationRecord_VO.m_intSEQID_INT, out dtbResult); 

            if (lngRes <= 0) 
            { 
                System.Windows.Forms.MessageBox.Show("获取会诊机构及会诊医生失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return;    
            } 

            // The same tool object is used by every print, so it is re-initialised here each time
            // before new data is set.
            m_objPrintTool.m_mthInitPrintTool(null); 

            // The type test picks the cast; both layouts take the same three arguments.
            if (this.m_objPrintTool is clsConsultationRecordPrintTool) 
            { 
                ((clsConsultationRecordPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objConsultationRecord_VO, dtbResult); 
            } 
            else 
            { 
                ((clsConsultationRecordPrintTool_GB)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objConsultationRecord_VO, dtbResult); 
            } 

            // Built last, after the data is set.
            m_objPrintTool.m_mthInitPrintContent(); 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// </summary> 
        /// <param name="e"></param> 
        public override void m_mthPrintPage(PrintPageEventArgs e) 
        { 
            if (this.blnPrint) 
            { 
                // The tool draws before the base.
                m_objPrintTool.m_mthPrintPage(e); 
                base.m_mthPrintPage(e); 
            } 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// 程序集ID：jalmeDor.Ehr.Allcase.Print.clsEHR_InhabitantConsultationRecord.m_mthEndPrint 
        /// </summary> 
        public override void m_mthEndPrint() 
        { 
            // No null check is needed, because only the constructor assigns the field and it
            // always assigns a tool. The tool is kept for the next print.
            m_objPrintTool.m_mthEndPrint(null); 

            base.m_mthEndPrint(); 
        } 
    } 
} 
