/*
 * Two nearly identical classes list and print a resident's two-way transfer records, one for
 * transfers out and one for transfers in. They differ only in the direction code given to the date
 * list (1 for out, 2 for in), the by-date record lookup, the print tool type and the labels. Each
 * turns the patient ID into a resident code in m_mthGetMainData. m_mthBeginPrint uses that code to
 * reload the resident and the record for the chosen date, works out the resident's age at print
 * time and hands both to the tool. blnPrint gates m_mthPrintPage, and m_mthEndPrint swaps in a
 * fresh tool after every print.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using System.Drawing.Printing; 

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
    /// 文件名：clsEHR_InhabitantTransferRecord.cs 
    /// 功能：居民健康档案-双向转诊记录 
    /// </summary> 
    public class clsEHR_InhabitantTransferDiagnosisOutRecord : clsDataBase 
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
        /// 双向转诊记录服务类 
        /// </summary> 
        private clsTransferDiagnosisServ objServ2; 
        /// <summary> 
        /// 当前时间服务类 
        /// </summary> 
        private clsGetCurrentTime objServ3; 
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
        public clsEHR_InhabitantTransferDiagnosisOutRecord(bool p_blnQF) 
        { 
            // The same text is used as the entry name in m_mthGetMainData.
            this.strBillName = "双向转诊（转出）记录"; 
            this.strClassName = "双向转诊（转出）记录"; 
            this._ImageIndex = 1; 
            // Shown under 居民档案.
            this.strParentNodeName = "居民档案"; 

            // The first tool; m_mthEndPrint replaces it after each print, so the field is never
            // null.
            m_objPrintTool = new clsTransferDiagnosisOutPrintTool(); 

            // Both services come from clsObjectGenerator; the casts expect the requested types
            // back.
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ)); 
            objServ2 = (clsTransferDiagnosisServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsTransferDiagnosisServ)); 
            objServ3 = new clsGetCurrentTime(); 

            // When set, list entries show the hjalriria in brackets after the date.
            this.m_blnQF = p_blnQF; 
        } 

        /// <summary> 
        /// 获得居民档案列表 
        /// </summary> 
        /// <param name="objP"></param> 
        /// <returns></returns> 
        public override long m_mthGetMainData(clsParameter_VO objP) 
        { 
            // Starts empty so the string calls below still work when the hjalriria name is not
            // requested.
            string strHjalririaName = string.Empty; 
            long lngRes = 0; 

            if (this.m_blnQF) 
            { 
                // The four-argument overload also fills the hjalriria name; either overload stores
                // the resident code used later by m_mthBeginPrint.
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strHjalririaName); 
            } 
            else 
            { 
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode); 
            } 

            string[] strInResultDateArr; 

            // A failed lookup or an empty code leaves _objDataArr null.
            this._objDataArr = null; 
            // Both a positive result and a non-empty code are needed before the dates are fetched.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode)) 
            { 
                // The in class makes this same call with 2 instead of 1; which dates come back
                // depends on that code.
                lngRes = objServ2.m_lngGetTransferDiagnosisDateList(null, 1, this.m_strInhabitantCode, out strInResultDateArr); 

                if (lngRes > 0 && strInResultDateArr != null && strInResultDateArr.Length > 0) 
                { 
                    // One entry per returned date.
                    this._objDataArr = new clsMainData_VO[strInResultDateArr.Length]; 

                    // Found once. For a name A医院B分院 the index is 1, so Substring(3) gives B分院;
                    // with no 医院 the index is -1 and the whole name is kept.
                    int intIndex = strHjalririaName.IndexOf("医院"); 

                    for (int i = 0; i < strInResultDateArr.Length; i++) 
                    { 
                        this._objDataArr[i] = new clsMainData_VO(); 
                        this._objDataArr[i].strName = "双向转诊（转出）记录"; 
                        this._objDataArr[i].strID = objP.strPatientID; 

                        if (this.m_blnQF) 
                        { 
                            if (strHjalririaName.Contains("分院")) 
                            { 
                                // A date D then reads D(B分院).
                                this._objDataArr[i].strCreatDate = strInResultDateArr[i] + "(" + strHjalririaName.Substring(intIndex >= 0 ? intIndex + 2 : 0) + ")"; 
                            } 
                            else 
                            { 
                                // A name without 分院, including the empty name, is labelled 总院.
                                this._objDataArr[i].strCreatDate = strInResultDateArr[i] + "(总院)"; 
                            } 
                        } 
                        else 
                        { 
                            // No bracket, so m_mthBeginPrint uses the text unchanged.
                            this._objDataArr[i].strCreatDate = strInResultDateArr[i]; 
                        } 

                        // Blank for every entry.
                        this._objDataArr[i].strInHjalririaDate = string.Empty; 
                        this._objDataArr[i].strOperator = string.Empty; 
                    } 
                } 
            } 

            // Runs whether or not entries were built.
            return base.m_mthGetMainData(objP); 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// </summary> 
        /// <param name="objMD"></param> 
        /// <param name="pdc"></param> 
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc) 
        { 
            // Reset each print, so a failure last time does not block this one.
            this.blnPrint = true; 

            // The base runs before any lookup, so it has already run when one below fails.
            base.m_mthBeginPrint(objMD, pdc); 

            clsInhabitantRecord_VO objInhabitantRecord_VO = null; 

            // Depends on the code stored by the last m_mthGetMainData on this object.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord_VO); 

            if (lngRes <= 0 || objInhabitantRecord_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                // With blnPrint false, m_mthPrintPage skips both the tool and the base.
                this.blnPrint = false; 
                return; 
            } 

            clsTransferDiagnosisOut_VO objResultOut_VO; 

            // Strips the "(hjalriria)" suffix added by m_mthGetMainData. D(总院) is looked up as D,
            // and a date with no bracket goes through as it is; the date itself must not contain
            // "(".
            int intIndex = objMD.strCreatDate.IndexOf("("); 
            lngRes = objServ2.m_lngGetTransferDiagnosisOutRecordByDate(null, this.m_strInhabitantCode, intIndex >= 0 ? objMD.strCreatDate.Remove(intIndex) : objMD.strCreatDate, out objResultOut_VO); 

            if (lngRes <= 0 || objResultOut_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民双向转诊（转出）记录失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return; 
            } 

            // The same tool object serves every print until m_mthEndPrint replaces it, so it is
            // re-initialised here before new data is set.
            m_objPrintTool.m_mthInitPrintTool(null); 

            // A local time object is created here for the age calculation.
            clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime(); 

            // Filled by the out parameter of s_strCalAge below and passed to the tool as text.
            int intAge; 

            // The age is worked out at print time from the birth date, formatted as yyyy-MM-dd,
            // against the current time and the global hjalriria setting. It is passed to the layout
            // as text.
            clsCalculateAge.s_strCalAge(objInhabitantRecord_VO.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"), objGetCurrentTime.m_dtmDateTimeNow(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAge);  

            ((clsTransferDiagnosisOutPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objResultOut_VO, intAge.ToString(), 1); 

            // Called after the data is set.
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
        /// 程序集ID：jalmeDor.Ehr.Allcase.Print.clsEHR_InhabitantTransferDiagnosisOutRecord.m_mthEndPrint 
        /// </summary> 
        public override void m_mthEndPrint() 
        { 
            // Ends the current tool and creates a new one, so the next print starts with a tool
            // that has not been used.
            m_objPrintTool.m_mthEndPrint(null); 
            m_objPrintTool = new clsTransferDiagnosisOutPrintTool(); 

            base.m_mthEndPrint(); 
        } 
    } 

    /// <summary> 
    /// 机构名称：公卫管理系统项目组 
    /// 文件名：clsEHR_InhabitantTransferRecord.cs 
    /// 功能：居民健康档案-双向转诊记录 
    /// </summary> 
    public class clsEHR_InhabitantTransferDiagnosisInRecord : clsDataBase 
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
        /// 双向转诊记录服务类 
        /// </summary> 
        private clsTransferDiagnosisServ objServ2; 
        /// <summary> 
        /// 当前时间服务类 
        /// </summary> 
        private clsGetCurrentTime objServ3; 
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
        public clsEHR_InhabitantTransferDiagnosisInRecord(bool p_blnQF) 
        { 
            // Also used as the entry name in m_mthGetMainData.
            this.strBillName = "双向转诊（转入）记录"; 
            this.strClassName = "双向转诊（转入）记录"; 
            this._ImageIndex = 1; 
            this.strParentNodeName = "居民档案"; 

            // Replaced after each print in m_mthEndPrint, so the field is never null.
            m_objPrintTool = new clsTransferDiagnosisInPrintTool(); 

            // Both services come from clsObjectGenerator; the casts expect the requested types
            // back.
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ)); 
            objServ2 = (clsTransferDiagnosisServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsTransferDiagnosisServ)); 
            objServ3 = new clsGetCurrentTime(); 

            // When set, list entries show the hjalriria in brackets.
            this.m_blnQF = p_blnQF; 
        } 

        /// <summary> 
        /// 获得居民档案列表 
        /// </summary> 
        /// <param name="objP"></param> 
        /// <returns></returns> 
        public override long m_mthGetMainData(clsParameter_VO objP) 
        { 
            // Only the four-argument overload fills this, so without m_blnQF it stays empty and
            // the string calls below still have a value.
            string strHjalririaName = string.Empty; 
            long lngRes = 0; 

            if (this.m_blnQF) 
            { 
                // Either overload stores the resident code that m_mthBeginPrint reads later.
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strHjalririaName); 
            } 
            else 
            { 
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode); 
            } 

            string[] strInResultDateArr; 

            // A failed lookup or an empty code leaves the list cleared.
            this._objDataArr = null; 
            // Dates are fetched only with a positive result and a non-empty code.
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode)) 
            { 
                // The same call as in the out class, but with 2 instead of 1.
                lngRes = objServ2.m_lngGetTransferDiagnosisDateList(null, 2, this.m_strInhabitantCode, out strInResultDateArr); 

                if (lngRes > 0 && strInResultDateArr != null && strInResultDateArr.Length > 0) 
                { 
                    this._objDataArr = new clsMainData_VO[strInResultDateArr.Length]; 

                    // For a name A医院B分院 the index is 1 and the suffix is B分院; with no 医院 the whole
                    // name is used.
                    int intIndex = strHjalririaName.IndexOf("医院"); 

                    for (int i = 0; i < strInResultDateArr.Length; i++) 
                    { 
                        this._objDataArr[i] = new clsMainData_VO(); 
                        this._objDataArr[i].strName = "双向转诊（转入）记录"; 
                        this._objDataArr[i].strID = objP.strPatientID; 

                        if (this.m_blnQF) 
                        { 
                            if (strHjalririaName.Contains("分院")) 
                            { 
                                // A date D is shown as D(B分院).
                                this._objDataArr[i].strCreatDate = strInResultDateArr[i] + "(" + strHjalririaName.Substring(intIndex >= 0 ? intIndex + 2 : 0) + ")"; 
                            } 
                            else 
                            { 
                                // Names without 分院, the empty one included, read 总院.
                                this._objDataArr[i].strCreatDate = strInResultDateArr[i] + "(总院)"; 
                            } 
                        } 
                        else 
                        { 
                            // No bracket, so m_mthBeginPrint passes the text unchanged.
                            this._objDataArr[i].strCreatDate = strInResultDateArr[i]; 
                        } 

                        // Blank for every entry.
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
            // Reset each print, so an earlier failure does not carry over.
            this.blnPrint = true; 

            // The base has already run when a lookup below fails.
            base.m_mthBeginPrint(objMD, pdc); 

            clsInhabitantRecord_VO objInhabitantRecord_VO = null; 

            // Uses the code from the last m_mthGetMainData on this object.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord_VO); 

            if (lngRes <= 0 || objInhabitantRecord_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return; 
            } 

            clsTransferDiagnosisIn_VO objTransferDiagnosisIn_VO; 

            // Removes the hjalriria suffix to get the raw date used for lookup.
            int intIndex = objMD.strCreatDate.IndexOf("("); 
            // An entry D(总院) is looked up as D; an entry with no bracket is passed as it is.
            lngRes = objServ2.m_lngGetTransferDiagnosisInRecordByDate(null, this.m_strInhabitantCode, intIndex >= 0 ? objMD.strCreatDate.Remove(intIndex) : objMD.strCreatDate, out objTransferDiagnosisIn_VO); 

            if (lngRes <= 0 || objTransferDiagnosisIn_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民双向转诊（转入）记录失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return; 
            } 

            // The tool is shared across prints until m_mthEndPrint replaces it, so it is
            // re-initialised here before new data is set.
            m_objPrintTool.m_mthInitPrintTool(null); 

            // A local time object supplies the current time for the age.
            clsGetCurrentTime objGetCurrentTime = new clsGetCurrentTime(); 

            int intAge; 

            // Age at print time, from the birth date and the current time under the global
            // hjalriria setting.
            clsCalculateAge.s_strCalAge(objInhabitantRecord_VO.m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"), objGetCurrentTime.m_dtmDateTimeNow(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAge);  

            ((clsTransferDiagnosisInPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objTransferDiagnosisIn_VO, intAge.ToString(), 1); 

            // Called after the data is set.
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
        /// 程序集ID：jalmeDor.Ehr.Allcase.Print.clsEHR_InhabitantTransferDiagnosisInRecord.m_mthEndPrint 
        /// </summary> 
        public override void m_mthEndPrint() 
        { 
            // Ends this tool, then a new one takes its place for the next print.
            m_objPrintTool.m_mthEndPrint(null); 
            m_objPrintTool = new clsTransferDiagnosisInPrintTool(); 

            base.m_mthEndPrint(); 
        } 
    } 
} 
