/*
 * Four of these classes turn a patient's chronic-disease visit history into a list of printable
 * entries and print the one that is picked. The fifth class supplies an empty list and passes each
 * print call to its base. For the four, m_mthGetMainData maps the patient ID to an inhabitant
 * code, keeps it in m_strInhabitantCode, and builds one clsMainData_VO per visit date in
 * _objDataArr. m_mthBeginPrint then uses that stored code and the picked entry's date to load the
 * resident record, the visit data and its drug rows into a print tool. m_mthPrintPage hands each
 * page to the tool while blnPrint is true, m_mthEndPrint closes the tool and puts a new instance
 * in its place, and GetMainData must run before BeginPrint because the code it stores is the only
 * inhabitant key BeginPrint uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunityModule_HealthEducationSVC;
using jalmeDor.CommunityModule_MCHServer;

using jalmeDor.CommunityModule_ChronicDiseasesServer;
using jalmeDor.CommunityModule_MentalIllnessSVC;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// 糖尿病随访记录Report类
    /// </summary>
    public class clsEHR_DiabetesVisitRecord : clsDataBase
    {
        #region 构造函数
        /// <summary>
        /// 糖尿病随访记录Report类构造函数
        /// </summary>
        /// <param name="p_strPrintFormatType">打印格式(0:光谷 1:通用 2:长沙)</param>
        public clsEHR_DiabetesVisitRecord(string p_strPrintFormatType, bool p_blnQF)
		{
            // The bill and class names take the same text, and strParentNodeName is the same value
            // that the tumour, coronary and stroke report classes below also set.
            strBillName = "糖尿病随访记录";
			strClassName = "糖尿病随访记录";
			_ImageIndex = 1;
			strParentNodeName = "慢病管理";

            // Only the exact strings "0" and "2" pick a special tool; "1", an empty string, null
            // or any other value gets the default clsTNBVisitRecordPrintTool. m_mthBeginPrint
            // branches on the same strings, so the tool type and the loading branch match and its
            // casts succeed.
            if (p_strPrintFormatType == "0")
            {
                // Format "0" pairs with the branch in m_mthBeginPrint that prints a single visit
                // chosen by its date.
                this.m_objPrintTool = new jalmeDor.CommunitySystem.clsTNBVisitServiceRecordPrintTool_GF();
            }
            else if(p_strPrintFormatType == "2")
            {
                // Format "2" pairs with the branch that loads every visit and every drug row of
                // the inhabitant at once.
                this.m_objPrintTool = new jalmeDor.CommunitySystem.clsTNBVisitRecordPrintTool_CS();
            }
            else 
            {
                this.m_objPrintTool = new jalmeDor.CommunitySystem.clsTNBVisitRecordPrintTool();
            }

            // Both services come from clsObjectGenerator by type and are cast to the concrete
            // classes; they are never reassigned, so GetMainData and BeginPrint share the same two
            // instances.
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsChrInBasServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsChrInBasServ));
            // m_blnQF only changes how GetMainData looks up and labels entries, while
            // m_strPrintFormatType is read again in BeginPrint to pick the loading branch.
            this.m_blnQF = p_blnQF;
            this.m_strPrintFormatType = p_strPrintFormatType;
		}
		#endregion
		
		#region 方法
		#region 取病人报告列表（BASE的报病人名单）
		/// <summary>
		/// 取病人报告列表（BASE的报病人名单）
		/// </summary>
		/// <param name="objP"></param>
		/// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // This starts empty because the overload without a hjalriria output never assigns it,
            // and the IndexOf below needs a non-null string.
            string strHjalririaName = string.Empty;
            // Every service call in this class counts a return value greater than zero as success
            // and anything else as failure.
            long lngErr = 0;
            if (this.m_blnQF)
            {
                // The overload with the extra out parameter also yields the hjalriria name used
                // below to tag entries. Both overloads write the inhabitant code straight into the
                // field that BeginPrint reads later.
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode,out strHjalririaName);
            }
            else
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }

            string[] strReportDateList;
            // _objDataArr is cleared first, so it stays null when the lookup fails or no
            // inhabitant code comes back, and the base call still runs.
            _objDataArr = null;
            // A null or empty code is handled like a failed lookup, so no date list is requested.
            if (lngErr > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                // The date list is keyed by the inhabitant code, not by the patient ID.
                lngErr = this.objServ2.m_lngGetTNBVisitDateList(null, m_strInhabitantCode, out strReportDateList);
                // A null or empty list also leaves _objDataArr null rather than a zero-length
                // array, so the base sees the same state as after a failed lookup.
                if (lngErr > 0 && strReportDateList != null && strReportDateList.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[strReportDateList.Length];
                    // This is computed once outside the loop, since the hjalriria name is the same
                    // for every date.
                    int index = strHjalririaName.IndexOf("医院");
                    // Each returned date gets one entry at the same index, in the order the
                    // service gave them.
                    for (int i = 0; i < strReportDateList.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "糖尿病随访记录";
                        // strID holds the caller's patient ID; the inhabitant code lives only in
                        // the field, so printing an entry later depends on that field still
                        // holding this patient's code.
                        _objDataArr[i].strID = objP.strPatientID;
                        if (this.m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
                                // The entry text is the visit date plus the branch part of the
                                // hjalriria name, which is whatever follows "医院". For example, the
                                // hjalriria "甲医院乙分院" has 6 characters and "医院" sits at index 1.
                                // Substring(3) then gives "乙分院", so the entry reads "<date>(乙分院)".
                                // If "医院" is missing, index is -1 and the whole name is used.
                                // m_mthBeginPrint cuts this text at the first "(" to get the date
                                // back, so the tag must keep starting with "(".
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(" + strHjalririaName.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                // With the QF flag on, a hjalriria name that contains no "分院" is
                                // tagged "(总院)". The tag still starts with "(", so m_mthBeginPrint
                                // strips it the same way.
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // An untagged entry contains no "(", so BeginPrint passes the full
                            // text on as the visit date.
                            _objDataArr[i].strCreatDate = strReportDateList[i];
                        }
                        // Both fields are set to empty strings for each entry instead of being
                        // left unset.
                        _objDataArr[i].strInHjalririaDate = string.Empty;
                        _objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            // The value returned is the base's, so the caller sees a failed lookup only through
            // the null _objDataArr.
            return base.m_mthGetMainData(objP);
        }

		#endregion

		#region 开始打印（包括显示报告单，调用数据，打印时的一些初始化）
		/// <summary>
		/// 开始打印
		/// </summary>
		/// <param name="objMD">主数据</param>
		/// <param name="pdc">打印文档</param>
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Reset at the start of each print, so a failure in an earlier BeginPrint does not
            // keep this job from printing.
            this.blnPrint = true;
            // The base runs before any data is fetched, so it runs even when the loading below
            // fails.
            base.m_mthBeginPrint(objMD, pdc);

            //获取居民档案信息
            clsInhabitantRecord_VO objInhabitantRecord;
            // m_strInhabitantCode is whatever the last GetMainData stored; the entry passed in as
            // objMD is not used to find the inhabitant.
            long lngErr = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord);
            if (lngErr <= 0 || objInhabitantRecord == null)
            {
                // Each failure path shows an error box and clears blnPrint, so m_mthPrintPage
                // skips both the tool and the base for this job.
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                blnPrint = false;
                return;
            }

            // This branch prints one visit, selected by the date in the chosen entry.
            if (this.m_strPrintFormatType == "0")//光谷格式
            {
                clsTNBVisitRecordVO objTNBVisitRecord;
                string strDate = objMD.strCreatDate;
                // The "(" marks where the branch tag added by GetMainData begins.
                int ID = strDate.IndexOf("(");
                // Remove(ID) drops the tag before the lookup. For a 10-character date followed by
                // "(总院)", "(" sits at index 10 and Remove(10) leaves the 10-character date; an
                // untagged entry gives -1 and is passed as it stands.
                lngErr = this.objServ2.m_lngGetTNBVisitRecordByVisitDate(null, m_strInhabitantCode, ID >= 0 ? objMD.strCreatDate.Remove(ID) : objMD.strCreatDate, out objTNBVisitRecord);
                if (lngErr <= 0 || objTNBVisitRecord == null)
                {
                    MessageBox.Show("获取糖尿病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }

                clsVisitRecordDrugVO[] objTNBVisitRecordDrugArr = null;
                // Drug rows are looked up by the visit's m_lngSEQID_INT turned into a string; the
                // array is passed by ref and starts out null.
                lngErr = this.objServ2.m_lngGetTNBVisitRecordEidtDrug(null, m_strInhabitantCode, objTNBVisitRecord.m_lngSEQID_INT.ToString(), ref objTNBVisitRecordDrugArr);
                // Only the status code is checked, so a success code with a null or empty array is
                // accepted and ends up as an empty list.
                if (lngErr <= 0)
                {
                    MessageBox.Show("获取糖尿病随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
                // The GF tool takes a List, so the array is copied element by element; the list
                // stays empty when no drug rows came back.
                List<clsVisitRecordDrugVO> objTNBVisitRecordDrugList = new List<clsVisitRecordDrugVO>();
                if (objTNBVisitRecordDrugArr != null && objTNBVisitRecordDrugArr.Length > 0)
                {
                    for (int i = 0; i < objTNBVisitRecordDrugArr.Length; i++)
                    {
                        objTNBVisitRecordDrugList.Add(objTNBVisitRecordDrugArr[i]);
                    }
                }

                // The tool is initialised, then given its data, then asked to build its content,
                // in that order. The cast holds because format "0" gets a
                // clsTNBVisitServiceRecordPrintTool_GF from the constructor and m_mthEndPrint
                // recreates the same type.
                this.m_objPrintTool.m_mthInitPrintTool(null);
                ((clsTNBVisitServiceRecordPrintTool_GF)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objTNBVisitRecord, objTNBVisitRecordDrugList);
                this.m_objPrintTool.m_mthInitPrintContent();
            }
            else if(this.m_strPrintFormatType == "2")//长沙格式
            {
                // Unlike format "0", this branch ignores the date in objMD and loads every visit
                // of the inhabitant.
                clsTNBVisitRecordVO[] objTNBVisitRecordArr = null;
                lngErr = this.objServ2.m_lngGetTNBVisitRecord(null, m_strInhabitantCode, out objTNBVisitRecordArr);
                // A failed status leads to the error box in the else branch below; a success
                // status goes on to the count check.
                if (lngErr > 0)
                {
                    // Drug rows are requested only when at least one visit came back.
                    if (objTNBVisitRecordArr != null && objTNBVisitRecordArr.Length > 0)
                    {
                        clsVisitRecordDrugVO[] objTNBVisitRecordDrugArr = null;
                        // All drug rows of the inhabitant come in one call and are handed on as an
                        // array, without being matched to single visits here.
                        lngErr = this.objServ2.m_lngGetAllTNBVisitRecordDrug(null, m_strInhabitantCode, out objTNBVisitRecordDrugArr);
                        if (lngErr <= 0)
                        {
                            MessageBox.Show("获取糖尿病随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            blnPrint = false;
                            return;
                        }
                        // Visits go to the tool as a List while the drug rows stay an array.
                        List<clsTNBVisitRecordVO> objTNBVisitRecordArrList = new List<clsTNBVisitRecordVO>();
                        for (int i = 0; i < objTNBVisitRecordArr.Length; i++)
                        {
                            objTNBVisitRecordArrList.Add(objTNBVisitRecordArr[i]);
                        }

                        // Same init, set-data, build order as format "0"; the cast is backed by
                        // the clsTNBVisitRecordPrintTool_CS created for "2" in the constructor.
                        this.m_objPrintTool.m_mthInitPrintTool(null);
                        ((clsTNBVisitRecordPrintTool_CS)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objTNBVisitRecordArrList, objTNBVisitRecordDrugArr);
                        this.m_objPrintTool.m_mthInitPrintContent();
                    }
                }
                else
                {
                    // A failed visit lookup shows the error box, clears blnPrint and ends the
                    // method.
                    MessageBox.Show("获取糖尿病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    blnPrint = false;
                    return;
                }
            }
            else
            {
                // The default branch loads data the same way as format "2" but hands it to
                // clsTNBVisitRecordPrintTool.
                clsTNBVisitRecordVO[] objTNBVisitRecordArr = null;
                lngErr = this.objServ2.m_lngGetTNBVisitRecord(null, m_strInhabitantCode, out objTNBVisitRecordArr);
                if (lngErr > 0)
                {
                    if (objTNBVisitRecordArr != null && objTNBVisitRecordArr.Length > 0)
                    {
                        clsVisitRecordDrugVO[] objTNBVisitRecordDrugArr = null;
                        // As in format "2", all drug rows of the inhabitant come back in a single
                        // call.
                        lngErr = this.objServ2.m_lngGetAllTNBVisitRecordDrug(null, m_strInhabitantCode, out objTNBVisitRecordDrugArr);
                        if (lngErr <= 0)
                        {
                            MessageBox.Show("获取糖尿病随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            blnPrint = false;
                            return;
                        }
                        List<clsTNBVisitRecordVO> objTNBVisitRecordArrList = new List<clsTNBVisitRecordVO>();
                        for (int i = 0; i < objTNBVisitRecordArr.Length; i++)
                        {
                            objTNBVisitRecordArrList.Add(objTNBVisitRecordArr[i]);
                        }

                        // The cast holds because any format other than "0" and "2" gets this type
                        // in the constructor, and m_mthEndPrint keeps the runtime type.
                        this.m_objPrintTool.m_mthInitPrintTool(null);
                        ((clsTNBVisitRecordPrintTool)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objTNBVisitRecordArrList, objTNBVisitRecordDrugArr);
                        this.m_objPrintTool.m_mthInitPrintContent();
                    }
                }
                else
                {
                    MessageBox.Show("获取糖尿病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // No return follows because this is the method's last step; clearing blnPrint
                    // is enough to stop the page calls.
                    blnPrint = false;
                }
            }
        }

		#endregion

		#region 循环打印
        /// <summary>
        /// 循环打印
        /// </summary>
        /// <param name="e">打印数据</param>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // When blnPrint is false nothing is drawn for the page, not even by the base.
            if (this.blnPrint)
            {
                // The tool draws the page content before the base handles the same event.
                this.m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }
        #endregion

        #region 结束打印
        /// <summary>
        /// 结束打印
        /// </summary>
        public override void m_mthEndPrint()
        {
            // The tool is told to finish before it is discarded.
            this.m_objPrintTool.m_mthEndPrint(null);
            // Activator.CreateInstance builds a new object of the exact runtime type, so the
            // format's tool type carries over to the next print; this needs that type to have a
            // public parameterless constructor.
            this.m_objPrintTool = (infPrintTool)Activator.CreateInstance(this.m_objPrintTool.GetType());
            // The base finishes last, after the tool has been swapped.
            base.m_mthEndPrint();
        }
        #endregion

        #endregion

        /// <summary>
        /// The tool is chosen by format code in the constructor. m_mthEndPrint replaces it
        /// with a fresh one of the same type.
        /// </summary>
        infPrintTool m_objPrintTool;

        /// <summary>
        /// Written only by m_mthGetMainData and read by m_mthBeginPrint; it stays null until the
        /// first GetMainData call.
        /// </summary>
        string m_strInhabitantCode;
        /// <summary>
        /// 居民档案服务
        /// </summary>
        private clsInhabitantRecordServ objServ1 = null;
        /// <summary>
        /// 糖尿病服务
        /// </summary>
        private clsChrInBasServ objServ2 = null;

        /// <summary>
        /// When true, the inhabitant lookup also returns the hjalriria name, and each entry's date
        /// is tagged with its branch.
        /// </summary>
        private bool m_blnQF;
        /// <summary>
        /// Starts true and is set back to true by each BeginPrint; only a loading failure clears
        /// it.
        /// </summary>
        private bool blnPrint = true;
        /// <summary>
        /// Compared only with "0" and "2"; the empty default is replaced by the constructor.
        /// </summary>
        private string m_strPrintFormatType = "";

    }
    /// <summary>
    /// 肿瘤随访记录Report类
    /// </summary>
    public class clsEHR_ZLVisitRecord : clsDataBase
    {
        #region 构造函数
        /// <summary>
        /// 肿瘤随访记录Report类构造函数
        /// </summary>
        public clsEHR_ZLVisitRecord(bool p_blnQF)
		{
            // Set up like the diabetes report, but with one fixed print tool and no format choice.
            strBillName = "肿瘤患者随访记录";
			strClassName = "肿瘤患者随访记录";
			_ImageIndex = 1;
			strParentNodeName = "慢病管理";

            // This report uses clsZLVisitRecordPrintTool_LJ, and BeginPrint casts to exactly that
            // type.
            m_objPrintTool = new jalmeDor.CommunitySystem.clsZLVisitRecordPrintTool_LJ();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsChrInBasServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsChrInBasServ));
            // m_blnQF picks the lookup overload and decides whether entries get a branch tag.
            this.m_blnQF = p_blnQF;
		}
		#endregion
		
		#region 方法
		#region 取病人报告列表（BASE的报病人名单）
		/// <summary>
		/// 取病人报告列表（BASE的报病人名单）
		/// </summary>
		/// <param name="objP"></param>
		/// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // When m_blnQF is false the name stays empty and IndexOf gives -1, but that index is
            // never used because the tagging branch is skipped.
            string strHjalririaName = string.Empty;
            long lngErr = 0;
            if (this.m_blnQF)
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalririaName);
            }
            else
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }

            string[] strReportDateList;
            // Cleared on every call, so entries from an earlier patient are not kept after a
            // failed lookup.
            _objDataArr = null;
            if (lngErr > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                // The date list comes from the ZL methods of the same chronic-disease service.
                lngErr = this.objServ2.m_lngGetZLVisitDateList(null, m_strInhabitantCode, out strReportDateList);
                if (lngErr > 0 && strReportDateList != null && strReportDateList.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[strReportDateList.Length];
                    // Only the tagging branch uses this index, and it is the same for each date.
                    int index = strHjalririaName.IndexOf("医院");
                    for (int i = 0; i < strReportDateList.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "肿瘤患者随访记录";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (this.m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
                                // A hjalriria name "丙分院" that contains no "医院" gives index -1, so
                                // Substring(0) keeps all of "丙分院" and the entry reads
                                // "<date>(丙分院)".
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(" + strHjalririaName.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                // The "(总院)" tag also starts with "(", so BeginPrint cuts it off
                                // the same way.
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // An untagged date is passed unchanged by BeginPrint's IndexOf check.
                            _objDataArr[i].strCreatDate = strReportDateList[i];
                        }
                        _objDataArr[i].strInHjalririaDate = string.Empty;
                        _objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            // The base result is returned, not the service status.
            return base.m_mthGetMainData(objP);
        }

		#endregion

		#region 开始打印（包括显示报告单，调用数据，打印时的一些初始化）
		/// <summary>
		/// 开始打印
		/// </summary>
		/// <param name="objMD">主数据</param>
		/// <param name="pdc">打印文档</param>
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Reset so an earlier failure does not block this job.
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //获取居民档案信息
            clsInhabitantRecord_VO objInhabitantRecord;
            // Reads the inhabitant code stored by the last GetMainData call.
            long lngErr = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord);
            if (lngErr <= 0 || objInhabitantRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }

            clsZLVisitRecordVO objZLVisitRecord;
            string strDate = objMD.strCreatDate;
            int ID = strDate.IndexOf("(");
            // The branch tag is cut at the first "(" to recover the plain date before the visit
            // lookup.
            lngErr = this.objServ2.m_lngGetZLVisitRecordByVisitDate(null, m_strInhabitantCode, ID >= 0 ? objMD.strCreatDate.Remove(ID) : objMD.strCreatDate, out objZLVisitRecord);
            if (lngErr <= 0 || objZLVisitRecord == null)
            {
                MessageBox.Show("获取肿瘤患者随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }

            clsVisitRecordDrugVO[] objZLVisitRecordDrugArr = null;
            // Drug rows are keyed by the visit's m_lngSEQID_INT as a string; the ref array starts
            // null.
            lngErr = this.objServ2.m_lngGetZLVisitRecordEidtDrug(null, m_strInhabitantCode, objZLVisitRecord.m_lngSEQID_INT.ToString(), ref objZLVisitRecordDrugArr);
            if (lngErr <= 0)
            {
                MessageBox.Show("获取肿瘤患者随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            List<clsVisitRecordDrugVO> objZLVisitRecordDrugList = new List<clsVisitRecordDrugVO>();
            // A success code with a null or empty array still gives an empty list.
            if (objZLVisitRecordDrugArr != null && objZLVisitRecordDrugArr.Length > 0)
            {
                for (int i = 0; i < objZLVisitRecordDrugArr.Length; i++)
                {
                    objZLVisitRecordDrugList.Add(objZLVisitRecordDrugArr[i]);
                }
            }

            // Init, set data, then build content; the cast holds because both the constructor and
            // m_mthEndPrint create clsZLVisitRecordPrintTool_LJ.
            this.m_objPrintTool.m_mthInitPrintTool(null);
            ((clsZLVisitRecordPrintTool_LJ)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objZLVisitRecord, objZLVisitRecordDrugList);
            this.m_objPrintTool.m_mthInitPrintContent();
        }

		#endregion

		#region 循环打印
        /// <summary>
        /// 循环打印
        /// </summary>
        /// <param name="e">打印数据</param>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // Skips the tool and the base after a failed BeginPrint.
            if (this.blnPrint)
            {
                this.m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }
        #endregion

        #region 结束打印
        /// <summary>
        /// 结束打印
        /// </summary>
        public override void m_mthEndPrint()
        {
            // The tool is finished before it is replaced.
            this.m_objPrintTool.m_mthEndPrint(null);
            // A new instance of the fixed type is created directly, so the next BeginPrint works
            // on an object other than the one just used.
            this.m_objPrintTool = new jalmeDor.CommunitySystem.clsZLVisitRecordPrintTool_LJ();
            base.m_mthEndPrint();
        }
        #endregion

        #endregion

        /// <summary>
        /// Created in the constructor and replaced in m_mthEndPrint, always as
        /// clsZLVisitRecordPrintTool_LJ.
        /// </summary>
        infPrintTool m_objPrintTool;

        /// <summary>
        /// Set by m_mthGetMainData and read by m_mthBeginPrint; null before the first GetMainData.
        /// </summary>
        string m_strInhabitantCode;
        /// <summary>
        /// 居民档案服务
        /// </summary>
        private clsInhabitantRecordServ objServ1 = null;
        /// <summary>
        /// 肿瘤服务
        /// </summary>
        private clsChrInBasServ objServ2 = null;

        /// <summary>
        /// Fixed at construction; it affects only the lookup and entry tags.
        /// </summary>
        private bool m_blnQF;
        /// <summary>
        /// Cleared by a loading failure in BeginPrint and checked before each page.
        /// </summary>
        private bool blnPrint = true;

    }
    /// <summary>
    /// 冠心病随访记录Report类
    /// </summary>
    public class clsEHR_GXBVisitRecord : clsDataBase
    {
        #region 构造函数
        /// <summary>
        /// 冠心病随访记录Report类构造函数
        /// </summary>
        public clsEHR_GXBVisitRecord(bool p_blnQF)
		{
            // Same setup as the tumour report, with the coronary tool and names.
            strBillName = "冠心病随访记录";
			strClassName = "冠心病随访记录";
			_ImageIndex = 1;
			strParentNodeName = "慢病管理";

            // BeginPrint casts to clsGXBVisitRecordPrintTool_LJ, so this type and the one in
            // m_mthEndPrint must match.
            m_objPrintTool = new jalmeDor.CommunitySystem.clsGXBVisitRecordPrintTool_LJ();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsChrInBasServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsChrInBasServ));
            // Decides the lookup overload and the branch tagging in GetMainData.
            this.m_blnQF = p_blnQF;
		}
		#endregion
		
		#region 方法
		#region 取病人报告列表（BASE的报病人名单）
		/// <summary>
		/// 取病人报告列表（BASE的报病人名单）
		/// </summary>
		/// <param name="objP"></param>
		/// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // Stays empty when m_blnQF is false, and then the index computed below is not used.
            string strHjalririaName = string.Empty;
            long lngErr = 0;
            if (this.m_blnQF)
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalririaName);
            }
            else
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }

            string[] strReportDateList;
            // Cleared up front so a failed lookup leaves no stale entries.
            _objDataArr = null;
            if (lngErr > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                // The date list comes from the GXB methods of the chronic-disease service.
                lngErr = this.objServ2.m_lngGetGXBVisitDateList(null, m_strInhabitantCode, out strReportDateList);
                if (lngErr > 0 && strReportDateList != null && strReportDateList.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[strReportDateList.Length];
                    int index = strHjalririaName.IndexOf("医院");
                    for (int i = 0; i < strReportDateList.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "冠心病随访记录";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (this.m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
                                // For the hjalriria name "医院一分院", "医院" is at index 0, so
                                // Substring(2) gives "一分院" and the entry reads "<date>(一分院)".
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(" + strHjalririaName.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                // Without "分院" the tag is "(总院)", which BeginPrint strips at the
                                // "(".
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // No tag when m_blnQF is false.
                            _objDataArr[i].strCreatDate = strReportDateList[i];
                        }
                        _objDataArr[i].strInHjalririaDate = string.Empty;
                        _objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            // Returns the base's result.
            return base.m_mthGetMainData(objP);
        }

		#endregion

		#region 开始打印（包括显示报告单，调用数据，打印时的一些初始化）
		/// <summary>
		/// 开始打印
		/// </summary>
		/// <param name="objMD">主数据</param>
		/// <param name="pdc">打印文档</param>
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Reset at the start of each job.
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //获取居民档案信息
            clsInhabitantRecord_VO objInhabitantRecord;
            // Depends on m_strInhabitantCode from the last GetMainData.
            long lngErr = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord);
            if (lngErr <= 0 || objInhabitantRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }

            clsGXBVisitRecordVO objGXBVisitRecord;
            string strDate = objMD.strCreatDate;
            int ID = strDate.IndexOf("(");
            // Cutting at the first "(" turns a tagged entry back into the plain visit date.
            lngErr = this.objServ2.m_lngGetGXBVisitRecordByVisitDate(null, m_strInhabitantCode, ID >= 0 ? objMD.strCreatDate.Remove(ID) : objMD.strCreatDate, out objGXBVisitRecord);
            if (lngErr <= 0 || objGXBVisitRecord == null)
            {
                MessageBox.Show("获取冠心病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }

            clsVisitRecordDrugVO[] objGXBVisitRecordDrugArr = null;
            // Drug rows are keyed by the visit's m_lngSEQID_INT as a string.
            lngErr = this.objServ2.m_lngGetGXBVisitRecordEidtDrug(null, m_strInhabitantCode, objGXBVisitRecord.m_lngSEQID_INT.ToString(), ref objGXBVisitRecordDrugArr);
            if (lngErr <= 0)
            {
                MessageBox.Show("获取冠心病随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            List<clsVisitRecordDrugVO> objGXBVisitRecordDrugList = new List<clsVisitRecordDrugVO>();
            // A null or empty array leaves the list empty and printing goes on.
            if (objGXBVisitRecordDrugArr != null && objGXBVisitRecordDrugArr.Length > 0)
            {
                for (int i = 0; i < objGXBVisitRecordDrugArr.Length; i++)
                {
                    objGXBVisitRecordDrugList.Add(objGXBVisitRecordDrugArr[i]);
                }
            }

            // Init, set data, build content; the cast relies on the fixed tool type.
            this.m_objPrintTool.m_mthInitPrintTool(null);
            ((clsGXBVisitRecordPrintTool_LJ)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objGXBVisitRecord, objGXBVisitRecordDrugList);
            this.m_objPrintTool.m_mthInitPrintContent();
        }

		#endregion

		#region 循环打印
        /// <summary>
        /// 循环打印
        /// </summary>
        /// <param name="e">打印数据</param>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // Nothing is drawn when BeginPrint failed.
            if (this.blnPrint)
            {
                this.m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }
        #endregion

        #region 结束打印
        /// <summary>
        /// 结束打印
        /// </summary>
        public override void m_mthEndPrint()
        {
            // Finish the tool, then swap in a new one of the same fixed type.
            this.m_objPrintTool.m_mthEndPrint(null);
            this.m_objPrintTool = new jalmeDor.CommunitySystem.clsGXBVisitRecordPrintTool_LJ();
            base.m_mthEndPrint();
        }
        #endregion

        #endregion

        /// <summary>
        /// Always holds a clsGXBVisitRecordPrintTool_LJ.
        /// </summary>
        infPrintTool m_objPrintTool;

        /// <summary>
        /// Set in GetMainData and read in BeginPrint.
        /// </summary>
        string m_strInhabitantCode;
        /// <summary>
        /// 居民档案服务
        /// </summary>
        private clsInhabitantRecordServ objServ1 = null;
        /// <summary>
        /// 冠心病服务
        /// </summary>
        private clsChrInBasServ objServ2 = null;

        /// <summary>
        /// Fixed at construction.
        /// </summary>
        private bool m_blnQF;
        /// <summary>
        /// Gates m_mthPrintPage.
        /// </summary>
        private bool blnPrint = true;

    }
    /// <summary>
    /// 脑卒中随访记录Report类
    /// </summary>
    public class clsEHR_NZZVisitRecord : clsDataBase
    {
        #region 构造函数
        /// <summary>
        /// 脑卒中随访记录Report类构造函数
        /// </summary>
        public clsEHR_NZZVisitRecord(bool p_blnQF)
		{
            // Same setup as the other visit reports, with the stroke names.
            strBillName = "脑卒中随访记录";
			strClassName = "脑卒中随访记录";
			_ImageIndex = 1;
			strParentNodeName = "慢病管理";

            // The tool type is clsNCZVisitRecordPrintTool_LJ, which BeginPrint casts to and
            // m_mthEndPrint recreates.
            m_objPrintTool = new jalmeDor.CommunitySystem.clsNCZVisitRecordPrintTool_LJ();
            objServ1 = (clsInhabitantRecordServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsChrInBasServ)clsObjectGenerator.objCreatorObjectByType(typeof(clsChrInBasServ));
            // Decides the lookup overload and the branch tagging.
            this.m_blnQF = p_blnQF;
		}
		#endregion
		
		#region 方法
		#region 取病人报告列表（BASE的报病人名单）
		/// <summary>
		/// 取病人报告列表（BASE的报病人名单）
		/// </summary>
		/// <param name="objP"></param>
		/// <returns></returns>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // Stays empty when m_blnQF is false.
            string strHjalririaName = string.Empty;
            long lngErr = 0;
            if (this.m_blnQF)
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out strHjalririaName);
            }
            else
            {
                lngErr = this.objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }

            string[] strReportDateList;
            // Cleared up front so a failed lookup leaves _objDataArr null.
            _objDataArr = null;
            if (lngErr > 0 && !string.IsNullOrEmpty(m_strInhabitantCode))
            {
                // The dates come from the NCZ methods of the chronic-disease service.
                lngErr = this.objServ2.m_lngGetNCZVisitDateList(null, m_strInhabitantCode, out strReportDateList);
                if (lngErr > 0 && strReportDateList != null && strReportDateList.Length > 0)
                {
                    _objDataArr = new clsMainData_VO[strReportDateList.Length];
                    // For the hjalriria name "总医院", which has no "分院", this index is 1 but goes
                    // unused because the "(总院)" branch is taken.
                    int index = strHjalririaName.IndexOf("医院");
                    for (int i = 0; i < strReportDateList.Length; i++)
                    {
                        _objDataArr[i] = new clsMainData_VO();
                        _objDataArr[i].strName = "脑卒中随访记录";
                        _objDataArr[i].strID = objP.strPatientID;
                        if (this.m_blnQF)
                        {
                            if (strHjalririaName.Contains("分院"))
                            {
                                // The text after "医院" becomes the tag in parentheses.
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(" + strHjalririaName.Substring(index >= 0 ? index + 2 : 0) + ")";
                            }
                            else
                            {
                                // The "(总院)" tag starts with "(", so BeginPrint removes it.
                                _objDataArr[i].strCreatDate = strReportDateList[i] + "(总院)";
                            }
                        }
                        else
                        {
                            // No tag when m_blnQF is false.
                            _objDataArr[i].strCreatDate = strReportDateList[i];
                        }
                        _objDataArr[i].strInHjalririaDate = string.Empty;
                        _objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            // Returns the base's result.
            return base.m_mthGetMainData(objP);
        }

		#endregion

		#region 开始打印（包括显示报告单，调用数据，打印时的一些初始化）
		/// <summary>
		/// 开始打印
		/// </summary>
		/// <param name="objMD">主数据</param>
		/// <param name="pdc">打印文档</param>
        public override void m_mthBeginPrint(clsMainData_VO objMD, PrintDocument pdc)
        {
            // Reset at the start of each job.
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);

            //获取居民档案信息
            clsInhabitantRecord_VO objInhabitantRecord;
            // Uses the inhabitant code stored by the last GetMainData.
            long lngErr = this.objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInhabitantRecord);
            if (lngErr <= 0 || objInhabitantRecord == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }

            clsNCZVisitRecordVO objNCZVisitRecord;
            string strDate = objMD.strCreatDate;
            int ID = strDate.IndexOf("(");
            // The tag is cut at the first "(" to get back the plain date for the lookup.
            lngErr = this.objServ2.m_lngGetNCZVisitRecordByVisitDate(null, m_strInhabitantCode, ID >= 0 ? objMD.strCreatDate.Remove(ID) : objMD.strCreatDate, out objNCZVisitRecord);
            if (lngErr <= 0 || objNCZVisitRecord == null)
            {
                MessageBox.Show("获取脑卒中随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            clsVisitRecordDrugVO[] objNCZVisitRecordDrugArr = null;
            // Drug rows are keyed by m_lngSEQID_INT of the found visit.
            lngErr = this.objServ2.m_lngGetNCZVisitRecordEidtDrug(null, m_strInhabitantCode, objNCZVisitRecord.m_lngSEQID_INT.ToString(), ref objNCZVisitRecordDrugArr);
            if (lngErr <= 0)
            {
                MessageBox.Show("获取脑卒中随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            List<clsVisitRecordDrugVO> objNCZVisitRecordDrugList = new List<clsVisitRecordDrugVO>();
            // A null or empty array gives an empty list.
            if (objNCZVisitRecordDrugArr != null && objNCZVisitRecordDrugArr.Length > 0)
            {
                for (int i = 0; i < objNCZVisitRecordDrugArr.Length; i++)
                {
                    objNCZVisitRecordDrugList.Add(objNCZVisitRecordDrugArr[i]);
                }
            }

            // Init, set data, build content, with the cast backed by the fixed tool type.
            this.m_objPrintTool.m_mthInitPrintTool(null);
            ((clsNCZVisitRecordPrintTool_LJ)this.m_objPrintTool).m_mthSetPrintInfo(objInhabitantRecord, objNCZVisitRecord, objNCZVisitRecordDrugList);
            this.m_objPrintTool.m_mthInitPrintContent();
        }

		#endregion

		#region 循环打印
        /// <summary>
        /// 循环打印
        /// </summary>
        /// <param name="e">打印数据</param>
        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            // Skips drawing after a failed BeginPrint.
            if (this.blnPrint)
            {
                this.m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }
        #endregion

        #region 结束打印
        /// <summary>
        /// 结束打印
        /// </summary>
        public override void m_mthEndPrint()
        {
            // Finish the tool, then replace it with a new clsNCZVisitRecordPrintTool_LJ.
            this.m_objPrintTool.m_mthEndPrint(null);
            this.m_objPrintTool = new jalmeDor.CommunitySystem.clsNCZVisitRecordPrintTool_LJ();
            base.m_mthEndPrint();
        }
        #endregion

        #endregion

        /// <summary>
        /// Always holds a clsNCZVisitRecordPrintTool_LJ.
        /// </summary>
        infPrintTool m_objPrintTool;

        /// <summary>
        /// Set in GetMainData and read in BeginPrint.
        /// </summary>
        string m_strInhabitantCode;
        /// <summary>
        /// 居民档案服务
        /// </summary>
        private clsInhabitantRecordServ objServ1 = null;
        /// <summary>
        /// 脑卒中服务
        /// </summary>
        private clsChrInBasServ objServ2 = null;

        /// <summary>
        /// Fixed at construction.
        /// </summary>
        private bool m_blnQF;
        /// <summary>
        /// Gates m_mthPrintPage.
        /// </summary>
        private bool blnPrint = true;

    }

    /// <summary>
    /// 精神病康复管理记录
    /// </summary>
    public class clsEHR_MentalIllnessManagement : clsDataBase
    {
        /// <summary>
        /// 精神病康复管理记录构造函数
        /// </summary>
        public clsEHR_MentalIllnessManagement()
        {
            // Only the names and the image index are set; no services or print tool are created.
            strBillName = "精神病康复管理";
            strClassName = "精神病康复管理";
            _ImageIndex = 1;
        }

        /// <summary>
        /// 取病人报告列表（BASE的报病人名单
        /// </summary>
        /// <param name="objP"></param>
        /// <returns></returns>
        public override long m_mthGetMainData(jalmeDor.Base.ValueObject.clsParameter_VO objP)
        {
            // A zero-length array, not null, so the base gets an empty entry list.
            _objDataArr = new jalmeDor.Base.ValueObject.clsMainData_VO[0];
            return base.m_mthGetMainData(objP);
        }
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="objMD"></param>
        /// <param name="pdc"></param>
        public override void m_mthBeginPrint(jalmeDor.Base.ValueObject.clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // Passed to the base unchanged, with no data loaded.
            base.m_mthBeginPrint(objMD, pdc);
        }
        /// <summary>
        /// 循环打印
        /// </summary>
        /// <param name="e"></param>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page goes straight to the base.
            base.m_mthPrintPage(e);
        }
        /// <summary>
        /// 结束打印
        /// </summary>
        public override void m_mthEndPrint()
        {
            // Only the base's end step runs.
            base.m_mthEndPrint();
        }
    }
}
