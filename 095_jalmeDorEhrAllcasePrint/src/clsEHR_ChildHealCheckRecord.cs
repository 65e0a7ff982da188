/*
 * Lists one entry per child health check date for a patient and prints the check chosen from that
 * list. m_mthGetMainData turns the patient ID into a resident code, keeps it in
 * m_strInhabitantCode and builds the entries, optionally tagging each date with the hjalriria
 * name. m_mthBeginPrint reuses that code, strips the tag, reloads the record and picks a print
 * tool by print type and check age. blnPrint carries the outcome of m_mthBeginPrint to
 * m_mthPrintPage, which draws only when it is true, and m_mthEndPrint releases the tool. The calls
 * therefore have to come in the order GetMainData, BeginPrint, PrintPage, EndPrint, all on the
 * same object.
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
    /// 文件名：clsEHR_ChildHealCheckRecord.cs 
    /// 功能：居民健康档案-儿童健康检查记录类 
    /// </summary> 
    public class clsEHR_ChildHealCheckRecord : clsDataBase 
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
        /// 儿童健康检查记录类 
        /// </summary> 
        private clsChildHealthCheckedServ objServ2; 
        /// <summary> 
        /// 是否区分院 
        /// </summary> 
        private bool m_blnQF; 

        /// <summary> 
        /// 打印checked 
        /// </summary> 
        private bool blnPrint = true; 

        /// <summary>
        /// Print format fixed at construction. "2" picks the _CS tools for the newborn-to-8-month
        /// and 12-to-30-month checks, and any other value picks the plain tools. The 3-year check
        /// uses clsSSChildHealthCheckedPrintTool in both cases.
        /// </summary>
        private string m_strPrintType = ""; 

        /// <summary> 
        /// 信息构造 
        /// </summary> 
        /// <param name="p_strPrintType">打印方式</param>
        /// <param name="p_blnQF">是否区分院</param>
        public clsEHR_ChildHealCheckRecord(string p_strPrintType, bool p_blnQF) 
        { 
            this.strBillName = "儿童健康检查"; 
            this.strClassName = "儿童健康检查"; 
            this._ImageIndex = 1; 
            // Same text as the class name set by clsEHR_ChildHealCare.
            this.strParentNodeName = "儿童保健"; 

            // Both services come from clsObjectGenerator rather than new, and the cast expects it
            // to hand back the requested type.
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ)); 
            objServ2 = (clsChildHealthCheckedServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsChildHealthCheckedServ)); 

            // When set, list entries show the hjalriria in brackets after the date.
            this.m_blnQF = p_blnQF; 
            // Read only in m_mthBeginPrint, when the tool is chosen.
            this.m_strPrintType = p_strPrintType; 
        } 

        /// <summary> 
        /// 获得居民儿童健康检查列表列表 
        /// </summary> 
        /// <param name="objP"></param> 
        /// <returns></returns> 
        public override long m_mthGetMainData(clsParameter_VO objP) 
        { 
            // Only the four-argument overload fills this, so without m_blnQF it stays empty and
            // the IndexOf and Contains calls below still get a string.
            string strHjalririaName = string.Empty; 
            long lngRes = 0; 

            if (this.m_blnQF) 
            { 
                // Both overloads write the resident code into the field, which m_mthBeginPrint
                // later reads without looking it up again.
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode, out strHjalririaName); 
            } 
            else 
            { 
                lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out this.m_strInhabitantCode); 
            } 

            string[] strChildHealCheckDateArr; 

            // Cleared before any lookup so entries from a previously loaded patient cannot survive
            // a failure.
            this._objDataArr = null; 
            if (lngRes > 0 && !string.IsNullOrEmpty(m_strInhabitantCode)) 
            { 
                lngRes = objServ2.m_lngGetChildHealCheckDateList(null, this.m_strInhabitantCode, out strChildHealCheckDateArr); 

                // A failed lookup or an empty date list leaves _objDataArr null.
                if (lngRes > 0 && strChildHealCheckDateArr != null && strChildHealCheckDateArr.Length > 0) 
                { 
                    this._objDataArr = new clsMainData_VO[strChildHealCheckDateArr.Length]; 

                    // Worked out once for all entries. For a name A医院B分院 the index is 1 and
                    // Substring(3) gives B分院; if 医院 is absent the index is -1 and the whole name
                    // is used.
                    int intIndex = strHjalririaName.IndexOf("医院"); 

                    for (int i = 0; i < strChildHealCheckDateArr.Length; i++) 
                    { 
                        this._objDataArr[i] = new clsMainData_VO(); 
                        this._objDataArr[i].strName = "儿童健康检查"; 
                        this._objDataArr[i].strID = objP.strPatientID; 

                        if (this.m_blnQF) 
                        { 
                            if (strHjalririaName.Contains("分院")) 
                            { 
                                // With the name above, a date D becomes D(B分院), the form that
                                // m_mthBeginPrint later splits at the bracket.
                                this._objDataArr[i].strCreatDate = strChildHealCheckDateArr[i] + "(" + strHjalririaName.Substring(intIndex >= 0 ? intIndex + 2 : 0) + ")"; 
                            } 
                            else 
                            { 
                                // Any name without 分院, the empty name included, is shown as 总院.
                                this._objDataArr[i].strCreatDate = strChildHealCheckDateArr[i] + "(总院)"; 
                            } 
                        } 
                        else 
                        { 
                            // Plain date, so m_mthBeginPrint finds no bracket and uses the text as
                            // it is.
                            this._objDataArr[i].strCreatDate = strChildHealCheckDateArr[i]; 
                        } 

                        // Blanked for every entry; only the name, ID and date carry data.
                        this._objDataArr[i].strInHjalririaDate = string.Empty; 
                        this._objDataArr[i].strOperator = string.Empty; 
                    } 
                } 
            } 

            // The base is called whether or not entries were built.
            return base.m_mthGetMainData(objP); 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// </summary> 
        /// <param name="objMD"></param> 
        /// <param name="pdc"></param> 
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc) 
        { 
            // Reset on every print, so a failure in an earlier print does not block this one.
            this.blnPrint = true; 

            // The base runs before any lookup, so it has already run when a failed lookup below
            // returns early.
            base.m_mthBeginPrint(objMD, pdc); 

            clsInhabitantRecord_VO objInhabitantRecord_VO = null; 

            // Depends on m_strInhabitantCode from the last m_mthGetMainData on this object.
            long lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord_VO); 

            if (lngRes <= 0 || objInhabitantRecord_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取居民信息失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                // With blnPrint false, m_mthPrintPage draws nothing, neither the tool nor the
                // base.
                this.blnPrint = false; 
                return; 
            } 

            clsChildHealthChecked_VO objChildHealCheckRecord_VO; 

             
            // Drops the "(hjalriria)" suffix to get back the raw date key. The date itself must not
            // contain "(".
            int intIndex = objMD.strCreatDate.IndexOf("("); 
            // An entry D(总院) is looked up by D alone; without m_blnQF the entry has no bracket and
            // goes through unchanged.
            lngRes = objServ2.m_lngGetChildHealCheckRecordByDate(null, this.m_strInhabitantCode, intIndex >= 0 ? objMD.strCreatDate.Remove(intIndex) : objMD.strCreatDate, out objChildHealCheckRecord_VO); 

            if (lngRes <= 0 || objChildHealCheckRecord_VO == null) 
            { 
                System.Windows.Forms.MessageBox.Show("获取儿童健康检查记录失败！", "提示", 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                this.blnPrint = false; 
                return;
            } 

            // Only the name and code are copied. This object goes to the 12-to-30-month and 3-year
            // tools but not to the early-age tools.
            clsInhabitantBaseInfo_VO objInhabitantBaseInfo_VO = new clsInhabitantBaseInfo_VO(); 

            objInhabitantBaseInfo_VO.m_strInhabitantName = objInhabitantRecord_VO.m_strINHABITANTNAME_VCHR; 
            objInhabitantBaseInfo_VO.m_strInhabitantID = objInhabitantRecord_VO.m_strINHABITANTCODE_CHR; 

            // Here the tool is created per print, chosen by format and by this record's check age.
            // An age that matches no branch below leaves it null, and nothing is printed.
            m_objPrintTool = null;
            // Exact string compare: only "2" takes this branch, and any other value, null
            // included, takes the else branch.
            if (this.m_strPrintType == "2") 
            { 
                // Branches are tried in order and the first match wins. The 8-month ages must
                // equal 8月龄 or 8月, while the other ages need only appear somewhere in the text.
                if (objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("满月") ||
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("3月") ||
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("6月") ||
                    objChildHealCheckRecord_VO.m_strCheckage_vchr == "8月龄" || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr == "8月") 
                { 
                    // Each branch follows the same order: create the tool, init it with null, then
                    // cast back to the concrete type to hand it the records.
                    m_objPrintTool = new clsChildHealthCheckedPrintTool_CS(); 
                    m_objPrintTool.m_mthInitPrintTool(null); 
                    ((clsChildHealthCheckedPrintTool_CS)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objChildHealCheckRecord_VO); 
                } 
                else if (
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("12月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("18月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("24月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("30月")) 
                { 
                    m_objPrintTool = new clsLSChildHealthCheckedPrintTool_CS(); 
                    m_objPrintTool.m_mthInitPrintTool(null); 
                    ((clsLSChildHealthCheckedPrintTool_CS)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objInhabitantBaseInfo_VO, objChildHealCheckRecord_VO); 
                } 
                else if (objChildHealCheckRecord_VO.m_strCheckage_vchr == "3岁") 
                { 
                    m_objPrintTool = new clsSSChildHealthCheckedPrintTool(); 
                    m_objPrintTool.m_mthInitPrintTool(null); 
                    ((clsSSChildHealthCheckedPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objInhabitantBaseInfo_VO, objChildHealCheckRecord_VO, 2); 
                } 
            } 
            else 
            { 
                if (
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("满月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("3月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("6月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr == "8月龄" || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr == "8月") 
                { 
                    m_objPrintTool = new clsChildHealthCheckedPrintTool(); 
                    m_objPrintTool.m_mthInitPrintTool(null); 
                    ((clsChildHealthCheckedPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objChildHealCheckRecord_VO); 
                } 
                else if (
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("12月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("18月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("24月") || 
                    objChildHealCheckRecord_VO.m_strCheckage_vchr.Contains("30月")) 
                { 
                    m_objPrintTool = new clsLSChildHealthCheckedPrintTool(); 
                    m_objPrintTool.m_mthInitPrintTool(null); 
                    ((clsLSChildHealthCheckedPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objInhabitantBaseInfo_VO, objChildHealCheckRecord_VO); 
                } 
                else if (objChildHealCheckRecord_VO.m_strCheckage_vchr == "3岁") 
                { 
                    m_objPrintTool = new clsSSChildHealthCheckedPrintTool(); 
                    m_objPrintTool.m_mthInitPrintTool(null); 
                    ((clsSSChildHealthCheckedPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord_VO, objInhabitantBaseInfo_VO, objChildHealCheckRecord_VO, 0); 
                } 
            } 
             

            if (m_objPrintTool == null)
            {
                // Also keeps m_mthPrintPage from calling into the null tool.
                this.blnPrint = false;
                return;
            }
            // Called last, once the tool has its data.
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
                // The tool draws first, then the base.
                m_objPrintTool.m_mthPrintPage(e); 
                base.m_mthPrintPage(e); 
            } 
        } 

        /// <summary> 
        /// 可重写打印方法 
        /// 程序集ID：jalmeDor.Ehr.Allcase.Print.clsEHR_ChildHealCheckRecord.m_mthEndPrint 
        /// </summary> 
        public override void m_mthEndPrint() 
        { 
            // Null when no check age matched, or when m_mthBeginPrint returned before building a
            // tool.
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(null);
            }
            // Cleared so every print builds its tool afresh.
            m_objPrintTool = null; 

            base.m_mthEndPrint(); 
        } 
    } 
} 
