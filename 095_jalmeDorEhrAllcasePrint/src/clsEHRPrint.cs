/*
 * Builds the selectable record list and the printed pages for four kinds of community health
 * records: mental illness supplementary info, mental illness follow-up visits, elderly health
 * check-ups, and health education sessions; a fifth class for disability rehabilitation lists
 * nothing. Each class first resolves a patient ID to an inhabitant code in m_mthGetMainData, fills
 * _objDataArr with one entry per record date, and passes control to the clsDataBase base method.
 * The inhabitant code stored there is read again later, so m_mthGetMainData must run before
 * m_mthBeginPrint. m_mthBeginPrint loads the chosen record, hands it to a print tool and sets
 * blnPrint, which m_mthPrintPage checks before drawing. m_mthEndPrint then finishes the run.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunityModule_HealthRecordSVC;
using jalmeDor.CommunityModule_MentalIllnessSVC;
using jalmeDor.CommunityModule_HealthEducationSVC;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ehr.Allcase.Print
{
    /// <summary>
    /// Prints one supplementary-info sheet per inhabitant, using a single list entry rather than
    /// one entry per date.
    /// </summary>
    public class clsEHR_MentalIllnessAdditionInfo : clsDataBase
    {
        /// <summary>
        /// The print tool is created as clsMentalIllnessInfoPrintTool, and m_mthBeginPrint casts it
        /// back to that type to pass in the data.
        /// </summary>
        private infPrintTool m_objPrintTool;
        /// <summary>
        /// Set by m_mthGetMainData and read by m_mthBeginPrint; until m_mthGetMainData succeeds it
        /// holds no usable inhabitant code.
        /// </summary>
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ;
        private clsMentalIllnessInfoComplementServ objServ1;
        //是否机构
        private bool m_blnQF;
        //是否打印
        private bool blnPrint = true;

        #region 构造方法

        /// <summary>
        /// p_blnQF is stored in m_blnQF, which decides whether labels carry an organization suffix;
        /// the service objects are created once here and reused on every call.
        /// </summary>
        public clsEHR_MentalIllnessAdditionInfo(bool p_blnQF)
        {
            this.strBillName = "个人信息补充";
            this.strClassName = "个人信息补充";
            this._ImageIndex = 1;
            this.strParentNodeName = "精神病康复管理";

            m_objPrintTool = new clsMentalIllnessInfoPrintTool();
            // The services come from the object generator by type and are cast to the concrete
            // service class, so the generator must return an instance of that exact type.
            objServ = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ1 = (clsMentalIllnessInfoComplementServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsMentalIllnessInfoComplementServ));
            m_blnQF = p_blnQF;
        }
        #endregion 构造方法

        #region 数据显示控制

        /// <summary>
        /// Produces at most one list entry, labelled 个人信息补充, optionally followed by the
        /// organization part in brackets; the patient ID is kept in strID.
        /// </summary>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string p_strCreateOrgan = string.Empty;
            //得到居民ID
            long _lngRes = 0;
            if (m_blnQF)
            {
                // With m_blnQF set, this overload also returns the creating organization's name,
                // which is used for the bracketed suffix below.
                _lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out p_strCreateOrgan);
            }
            else
            {
                // Without m_blnQF, p_strCreateOrgan keeps its empty start value, and the label
                // gets no suffix.
                _lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            // A failure code or an empty inhabitant code leaves the list cleared.
            this._objDataArr = null;
            if (_lngRes > 0 && !String.IsNullOrEmpty(m_strInhabitantCode))
            {
                this._objDataArr = new clsMainData_VO[1];
                this._objDataArr[0] = new clsMainData_VO();
                this._objDataArr[0].strName = "个人信息补充";
                this._objDataArr[0].strID = objP.strPatientID;
                if (m_blnQF)
                {
                    // An organization name without "分院" is labeled as the main hjalriria.
                    if (p_strCreateOrgan.Contains("分院"))
                    {
                        // The +2 skips the two characters of "医院". For example, "A医院B分院" gives
                        // index 1, so Substring(3) yields "B分院" and the label becomes
                        // "个人信息补充(B分院)". If "医院" is absent, index -1 selects Substring(0), and the
                        // whole name is used.
                        int _intIndex = p_strCreateOrgan.IndexOf("医院");
                        this._objDataArr[0].strCreatDate = "个人信息补充" + "(" + p_strCreateOrgan.Substring((_intIndex>=0)?_intIndex+2:0)+ ")";
                    }
                    else
                    {
                        this._objDataArr[0].strCreatDate = "个人信息补充" + "(总院)";
                    }
                }
                else
                {
                    this._objDataArr[0].strCreatDate = "个人信息补充";
                }
                this._objDataArr[0].strInHjalririaDate = string.Empty;
                this._objDataArr[0].strOperator = string.Empty;
            }
            // The base is called whether or not the lookup succeeded; on failure _objDataArr
            // stays null.
            return base.m_mthGetMainData(objP);
        }

        /// <summary>
        /// Loads the inhabitant record and the supplementary info by the stored inhabitant code,
        /// then prepares the print tool. Any failure clears blnPrint so that m_mthPrintPage draws
        /// nothing.
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            // The flag is reset at the start of every run, so a failure in an earlier run does not
            // block this one.
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            //得到居民信息
            clsInhabitantRecord_VO objInfo = null;
            // objMD is not used to pick the record here; the inhabitant code saved by
            // m_mthGetMainData alone decides what is printed.
            long _lngRes = objServ.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out objInfo);
            if (_lngRes <= 0 || objInfo == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            clsMentalIllnessInfo_VO objMInFoVO = null;
            _lngRes = objServ1.m_lngGetMentalIllnessInfoComplementRecorde(null, m_strInhabitantCode, out objMInFoVO);
            // A null supplementary record ends the run with no message box. The error message
            // shows only when the record is non-null but the result code is zero or negative.
            if (objMInFoVO == null)
            {
                blnPrint = false;
                return;
            }
            if (_lngRes <= 0)
            {
                MessageBox.Show("获取精神病患者个人补充信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            // Order matters: the tool is initialised first, then given the two records, then
            // builds its content from them. Calling m_mthInitPrintContent before m_mthSetPrintInfo
            // would leave it with no data.
            m_objPrintTool.m_mthInitPrintTool(null);
            ((clsMentalIllnessInfoPrintTool)m_objPrintTool).m_mthSetPrintInfo(objInfo, objMInFoVO);
            m_objPrintTool.m_mthInitPrintContent();
        }

        /// <summary>
        /// Draws nothing when m_mthBeginPrint failed. The base page handler is also skipped in that
        /// case, not only the tool.
        /// </summary>
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (this.blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// Called at the end of each print run, after all pages.
        /// </summary>
        public override void m_mthEndPrint()
        {
            m_objPrintTool.m_mthEndPrint(null);
            // The used print tool is replaced by a fresh one, so this object has a tool for a
            // later run.
            m_objPrintTool = new clsMentalIllnessInfoPrintTool();
            base.m_mthEndPrint();
        }
        #endregion 数据显示控制
    }

    /// <summary>
    /// 精神病随访记录打印
    /// </summary>
    public class clsEHR_JSBVisitRecord : clsDataBase
    {
        #region 构造方法
        /// <summary>
        /// Its concrete type is chosen in the constructor. m_mthEndPrint recreates it with that
        /// same type, so the chosen format holds for every later run.
        /// </summary>
        private infPrintTool m_objPrintTool;
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ1;
        private clsMentalIllnessInfoComplementServ objServ2;
        //是否机构
        private bool m_blnQF;
        //是否打印
        private bool blnPrint = true;

        /// <summary>
        /// Format type "0" selects clsMentalIllVisitRecordPrintTool; any other value, including
        /// null, selects the _GB variant.
        /// </summary>
        public clsEHR_JSBVisitRecord(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "随访记录";
            this.strClassName = "随访记录";
            this._ImageIndex = 1;
            this.strParentNodeName = "精神病康复管理";
            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsMentalIllVisitRecordPrintTool();
            }
            else
            {
                m_objPrintTool = new clsMentalIllVisitRecordPrintTool_GB();
            }
            objServ1 = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ2 = (clsMentalIllnessInfoComplementServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsMentalIllnessInfoComplementServ));
            m_blnQF = p_blnQF;
        }
        #endregion 构造方法

        #region 数据显示控制

        /// <summary>
        /// Builds one list entry per follow-up visit date returned by the service, each labelled
        /// with the date plus an optional organization suffix. If the lookup fails or returns no
        /// dates, _objDataArr stays null.
        /// </summary>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string p_strCreateOrgan = string.Empty;
            //得到居民ID
            long _lngRes = 0;
            if (m_blnQF)
            {
                // Only this overload supplies the organization name. In the other branch
                // p_strCreateOrgan stays empty, so the suffix code below is never reached.
                _lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out p_strCreateOrgan);
            }
            else
            {
                _lngRes = objServ1.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            // Visits are listed only for a resolved inhabitant; otherwise the list stays cleared.
            this._objDataArr = null;
            if (_lngRes > 0 && !String.IsNullOrEmpty(m_strInhabitantCode))
            {
                //获取随访记录
                string[] _strArr = null;
                // The dates are fetched by inhabitant code. Their text becomes the label, which
                // m_mthBeginPrint later parses back to find the visit.
                _lngRes = objServ2.m_lngGetJSBVisitDateList(null, m_strInhabitantCode, out _strArr);
                if (_lngRes > 0 && _strArr != null && _strArr.Length > 0)
                {
                    this._objDataArr = new clsMainData_VO[_strArr.Length];
                    // The position of "医院" depends only on the organization name, so it is
                    // computed once before the loop and every entry gets the same suffix.
                    int _intIndex = p_strCreateOrgan.IndexOf("医院");
                    for (int i = 0; i < _strArr.Length; i++)
                    {
                        this._objDataArr[i] = new clsMainData_VO();
                        this._objDataArr[i].strName = "随访记录";
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (p_strCreateOrgan.Contains("分院"))
                            {
                                // For a date d and the organization "A医院B分院", the label is d +
                                // "(B分院)". m_mthBeginPrint cuts the label at the first "(" to get
                                // d back.
                                this._objDataArr[i].strCreatDate = _strArr[i] + "(" + p_strCreateOrgan.Substring((_intIndex>=0)?_intIndex+2:0) + ")";
                            }
                            else
                            {
                                this._objDataArr[i].strCreatDate = _strArr[i] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[i].strCreatDate = _strArr[i];
                        }
                        this._objDataArr[i].strInHjalririaDate = string.Empty;
                        this._objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }
        #endregion 数据显示控制

        /// <summary>
        /// Rebuilds the selected visit from its list label. It loads the inhabitant record, then
        /// the visit by date, then that visit's drugs. Each step must succeed, or printing is
        /// switched off.
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            //得到患者信息
            clsInhabitantRecord_VO _objReInfo = null;
            long _lngRes = objServ1.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out _objReInfo);
            if (_lngRes <= 0 || _objReInfo == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            //得到随访记录
            clsMentalIllVisitRecord_VO _objMIVisiti = null;
            // Removes the bracketed suffix added in m_mthGetMainData. A label d + "(总院)" gives
            // back d, and a label with no "(" is used unchanged as the visit date.
            int _intIndex = objMD.strCreatDate.IndexOf("(");
            _lngRes = objServ2.m_lngGetMentalIllnessVisitRecordByVisitDate(null, m_strInhabitantCode, (_intIndex>=0)?objMD.strCreatDate.Remove(_intIndex):objMD.strCreatDate, out _objMIVisiti);

            if (_lngRes <= 0 || _objMIVisiti == null)
            {
                MessageBox.Show("获取精神病随访记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            //获取用药记录
            clsMentalIllVisitRecord_Drug_VO[] _objArr = null;
            // Drugs are keyed by the visit's sequence id, read from the record just loaded, so
            // this call depends on the visit lookup above. The array starts null and is filled
            // through ref.
            _lngRes = objServ2.m_lngGetVisitRecordEidtDrug(null, m_strInhabitantCode, _objMIVisiti.m_intseqid_int.ToString(), ref _objArr);
            if (_lngRes <= 0)
            {
                MessageBox.Show("获取精神病随访用药记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            //将数组转换为List
            System.Collections.Generic.List<clsMentalIllVisitRecord_Drug_VO> _lstDrug = new System.Collections.Generic.List<clsMentalIllVisitRecord_Drug_VO>();
            // A null or empty drug array still produces an empty list, so the print tool always
            // gets a list object, never null.
            if (_objArr != null && _objArr.Length > 0)
            {
                for (int j = 0; j < _objArr.Length; j++)
                {
                    _lstDrug.Add(_objArr[j]);
                }
            }
            m_objPrintTool.m_mthInitPrintTool(null);
            // The two tool classes are handled separately, so each branch casts to its own type.
            // The else branch assumes the _GB tool, matching the constructor's two choices.
            if (m_objPrintTool is clsMentalIllVisitRecordPrintTool)
            {
                ((clsMentalIllVisitRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(_objReInfo, _objMIVisiti, _lstDrug);
            }
            else
            {
                ((clsMentalIllVisitRecordPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(_objReInfo, _objMIVisiti, _lstDrug);
            }
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (this.blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {
            
            m_objPrintTool.m_mthEndPrint(null);
            // Creates a new instance of the tool's current runtime type through its parameterless
            // constructor. The format picked at construction therefore carries over, and the next
            // run starts with an unused tool.
            m_objPrintTool = (infPrintTool)Activator.CreateInstance(m_objPrintTool.GetType());
            base.m_mthEndPrint();
        }
    }

    /// <summary>
    /// Lists health check-ups by date and prints the selected one with its in-hjalriria, family-bed,
    /// medicine and vaccination histories.
    /// </summary>
    public class clsEHR_OldPeapleManagement : clsDataBase
    {
        #region 构造方法
        /// <summary>
        /// Holds one of four check-up print tools, picked by format type in the constructor.
        /// </summary>
        private infPrintTool m_objPrintTool;
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ;
        //是否机构
        private bool m_blnQF;
        //打印数据缓冲
        internal System.Collections.Generic.List<clsInhjalririaHistory_VO> m_ListInhjalririaHistory;
        internal System.Collections.Generic.List<clsFamilyBedHistory_VO> m_ListFamilyBedHistory;
        internal System.Collections.Generic.List<clsMainUseMedicine_VO> m_ListMainUseMedicine;
        internal System.Collections.Generic.List<clsUnLayOutVaccinate_VO> m_ListUnLayOutVaccinate;
        //是否打印
        private bool blnPrint = true;

        /// <summary>
        /// Format "0" selects the plain tool, "1" the _GB tool, "2" the _CS tool, and "3" or "4"
        /// both select the _PS tool. Any other value leaves m_objPrintTool unassigned.
        /// </summary>
        public clsEHR_OldPeapleManagement(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "老年人管理";
            this.strClassName = "老年人管理";
            this._ImageIndex = 1;

            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool();
            }
            else if (p_strPrintFormatType == "1")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool_GB();
            }
            else if (p_strPrintFormatType == "2")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool_CS();
            }
            else if (p_strPrintFormatType == "3" || p_strPrintFormatType=="4")
            {
                m_objPrintTool = new clsCheckUpRecordPrintTool_PS();
            }
            objServ = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            m_blnQF = p_blnQF;
        }
        #endregion 构造方法

        #region 数据显示控制

        /// <summary>
        /// Lists one entry per check-up date for the resolved inhabitant, using the same label
        /// pattern as the other classes: the date, plus a bracketed organization part when m_blnQF
        /// is set.
        /// </summary>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string p_strCreateOrgan = string.Empty;
            //得到居民ID
            long _lngRes = 0;
            if (m_blnQF)
            {
                _lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out p_strCreateOrgan);
            }
            else
            {
                _lngRes = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }

            // Check-ups are listed only for a resolved inhabitant; otherwise the list stays cleared.
            this._objDataArr = null;
            if (_lngRes > 0 && !String.IsNullOrEmpty(m_strInhabitantCode))
            {
                //获取体检记录
                string[] _strArr = null;
                // Check-up dates come from the inhabitant record service itself; this class needs
                // no second service.
                _lngRes = objServ.m_lngGetCheckUpDateList(null, m_strInhabitantCode, out _strArr);
                if (_lngRes > 0 && _strArr != null && _strArr.Length > 0)
                {
                    this._objDataArr = new clsMainData_VO[_strArr.Length];
                    int _intIndex = p_strCreateOrgan.IndexOf("医院");
                    for (int i = 0; i < _strArr.Length; i++)
                    {
                        this._objDataArr[i] = new clsMainData_VO();
                        this._objDataArr[i].strName = "老年人管理";
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (p_strCreateOrgan.Contains("分院"))
                            {
                                // For example, "A医院B分院" gives index 1, so the suffix is "(B分院)". A
                                // name containing "分院" but not "医院" is used in full.
                                this._objDataArr[i].strCreatDate = _strArr[i] + "(" + p_strCreateOrgan.Substring((_intIndex >= 0) ? _intIndex + 2 : 0) + ")";
                            }
                            else
                            {
                                this._objDataArr[i].strCreatDate = _strArr[i] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[i].strCreatDate = _strArr[i];
                        }
                        this._objDataArr[i].strInHjalririaDate = string.Empty;
                        this._objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }
        #endregion 数据显示控制

        /// <summary>
        /// Loads the inhabitant record, then one check-up and its four history arrays in a single
        /// call, and passes them to whichever check-up tool the constructor chose.
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            //得到患者信息
            clsInhabitantRecord_VO _objReInfo = null;
            long _lngRes = objServ.m_lngGetInhabitantRecord(null, m_strInhabitantCode, out _objReInfo);
            if (_lngRes <= 0 || _objReInfo == null)
            {
                MessageBox.Show("获取居民信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            clsCheckUpRecord_VO objCheckUpRecord = null;
            clsInhjalririaHistory_VO[] _objHosArr = null;
            clsFamilyBedHistory_VO[] _objFamArr = null;
            clsMainUseMedicine_VO[] _objMedArr = null;
            clsUnLayOutVaccinate_VO[] _objVacArr = null;
            int _intIndex = objMD.strCreatDate.IndexOf("(");
            // The label's bracketed suffix is removed to get the check-up date. One call returns
            // the record and all four related arrays through out parameters.
            _lngRes = objServ.m_lngGetCheckUpRecordByCheckUpDate(null, m_strInhabitantCode, (_intIndex>=0)?objMD.strCreatDate.Remove(_intIndex):objMD.strCreatDate, out objCheckUpRecord, out _objHosArr, out _objFamArr, out _objMedArr, out _objVacArr);
            if (_lngRes > 0)
            {
                // New lists are created before copying, so each run drops the previous run's
                // histories. A null or empty array leaves its list empty, so the tool receives an
                // empty list, not null.
                this.m_ListInhjalririaHistory = new System.Collections.Generic.List<clsInhjalririaHistory_VO>();
                this.m_ListFamilyBedHistory = new System.Collections.Generic.List<clsFamilyBedHistory_VO>();
                this.m_ListMainUseMedicine = new System.Collections.Generic.List<clsMainUseMedicine_VO>();
                this.m_ListUnLayOutVaccinate = new System.Collections.Generic.List<clsUnLayOutVaccinate_VO>();

                if (_objHosArr != null && _objHosArr.Length > 0)
                {
                    this.m_ListInhjalririaHistory.AddRange(_objHosArr);
                }
                if (_objFamArr != null && _objFamArr.Length > 0)
                {
                    this.m_ListFamilyBedHistory.AddRange(_objFamArr);
                }
                if(_objMedArr != null && _objMedArr.Length > 0)
                {
                    this.m_ListMainUseMedicine.AddRange(_objMedArr);
                }
                if(_objVacArr != null && _objVacArr.Length > 0)
                {
                    this.m_ListUnLayOutVaccinate.AddRange(_objVacArr);
                }
            }
            else
            {
                // A failing result code stops the run before the print tool is touched. The four
                // lists then keep whatever an earlier run left in them.
                MessageBox.Show("获取居民健康体检记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }
            m_objPrintTool.m_mthInitPrintTool(null);


            // Each tool class takes the same six arguments but is a separate type, so each is cast
            // by name. Any tool that is not one of the first three is cast to the _PS type.
            if (m_objPrintTool is clsCheckUpRecordPrintTool)
            {
                ((clsCheckUpRecordPrintTool)m_objPrintTool).m_mthSetPrintInfo(_objReInfo, objCheckUpRecord, this.m_ListInhjalririaHistory, this.m_ListFamilyBedHistory, this.m_ListMainUseMedicine, this.m_ListUnLayOutVaccinate);
            }
            else if (m_objPrintTool is clsCheckUpRecordPrintTool_GB)
            {
                ((clsCheckUpRecordPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(_objReInfo, objCheckUpRecord, this.m_ListInhjalririaHistory, this.m_ListFamilyBedHistory, this.m_ListMainUseMedicine, this.m_ListUnLayOutVaccinate);
            }
            else if (m_objPrintTool is clsCheckUpRecordPrintTool_CS)
            {
                ((clsCheckUpRecordPrintTool_CS)m_objPrintTool).m_mthSetPrintInfo(_objReInfo, objCheckUpRecord, this.m_ListInhjalririaHistory, this.m_ListFamilyBedHistory, this.m_ListMainUseMedicine, this.m_ListUnLayOutVaccinate);
            }
            else
            {
                ((clsCheckUpRecordPrintTool_PS)m_objPrintTool).m_mthSetPrintInfo(_objReInfo, objCheckUpRecord, this.m_ListInhjalririaHistory, this.m_ListFamilyBedHistory, this.m_ListMainUseMedicine, this.m_ListUnLayOutVaccinate);
            }
            
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (this.blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        public override void m_mthEndPrint()
        {

            m_objPrintTool.m_mthEndPrint(null);
            // Like the visit class, this replaces the used tool with a fresh one of the same
            // runtime type.
            m_objPrintTool = (infPrintTool)Activator.CreateInstance(m_objPrintTool.GetType());
            base.m_mthEndPrint();
        }
    }

    /// <summary>
    /// Lists health education sessions by date and prints the selected session with its distributed
    /// material types and its participants.
    /// </summary>
    public class clsEHR_HealthEducation : clsDataBase
    {
        #region 构造方法
        private infPrintTool m_objPrintTool;
        private string m_strInhabitantCode;
        private clsInhabitantRecordServ objServ;
        private clsHealthEdcationServ objServ1;
        //是否机构
        private bool m_blnQF;
        //是否打印
        private bool blnPrint = true;
        /// <summary>
        /// Format "0" selects clsHealEducationPrintTool; any other value selects the _GB variant.
        /// The sessions come from a separate education service, while the inhabitant service only
        /// resolves the inhabitant code.
        /// </summary>
        public clsEHR_HealthEducation(string p_strPrintFormatType, bool p_blnQF)
        {
            this.strBillName = "健康宣教";
            this.strClassName = "健康宣教";
            this._ImageIndex = 1;

            if (p_strPrintFormatType == "0")
            {
                m_objPrintTool = new clsHealEducationPrintTool();
            }
            else
            {
                m_objPrintTool = new clsHealEducationPrintTool_GB();
            }
            objServ = (clsInhabitantRecordServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsInhabitantRecordServ));
            objServ1 = (clsHealthEdcationServ)jalmeDor.Base.ObjectGenerator.clsObjectGenerator.objCreatorObjectByType(typeof(clsHealthEdcationServ));
            m_blnQF = p_blnQF;
        }
        #endregion 构造方法

        #region 数据显示控制

        /// <summary>
        /// Same list-building pattern as the other date-based classes, here using session dates
        /// from the education service.
        /// </summary>
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            string p_strCreateOrgan = string.Empty;
            //得到居民ID
            long _lngRes = 0;
            if (m_blnQF)
            {
                _lngRes  = objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode, out p_strCreateOrgan);
            }
            else
            {
                _lngRes=objServ.m_lngGetInhabitantIDByPatientID(null, objP.strPatientID, out m_strInhabitantCode);
            }
            // Sessions are listed only for a resolved inhabitant; otherwise the list stays cleared.
            this._objDataArr = null;
            if (_lngRes > 0 && !String.IsNullOrEmpty(m_strInhabitantCode))
            {
                //获取健康宣教记录
                string[] _strArr = null;
                // Session dates are looked up by inhabitant code; the labels built from them are
                // parsed again in m_mthBeginPrint.
                _lngRes = objServ1.m_lngGetHealthEdcationDateList(null, m_strInhabitantCode, out _strArr);
                if (_lngRes > 0 && _strArr != null && _strArr.Length > 0)
                {
                    this._objDataArr = new clsMainData_VO[_strArr.Length];
                    int _intIndex = p_strCreateOrgan.IndexOf("医院");
                    for (int i = 0; i < _strArr.Length; i++)
                    {
                        this._objDataArr[i] = new clsMainData_VO();
                        this._objDataArr[i].strName = "健康宣教";
                        this._objDataArr[i].strID = objP.strPatientID;
                        if (m_blnQF)
                        {
                            if (p_strCreateOrgan.Contains("分院"))
                            {
                                this._objDataArr[i].strCreatDate = _strArr[i] + "(" + p_strCreateOrgan.Substring((_intIndex>=0)?_intIndex+2:0) + ")";
                            }
                            else
                            {
                                this._objDataArr[i].strCreatDate = _strArr[i] + "(总院)";
                            }
                        }
                        else
                        {
                            this._objDataArr[i].strCreatDate = _strArr[i];
                        }
                        this._objDataArr[i].strInHjalririaDate = string.Empty;
                        this._objDataArr[i].strOperator = string.Empty;
                    }
                }
            }
            return base.m_mthGetMainData(objP);
        }
        #endregion 数据显示控制

        /// <summary>
        /// Unlike the other classes, this does not load the inhabitant record. It fetches the
        /// session by date, then its material types and its participants, both keyed by the
        /// session's sequence id.
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            this.blnPrint = true;
            base.m_mthBeginPrint(objMD, pdc);
            clsHealthEducation_VO _objHealthEducationInfo = null;
            System.Collections.Generic.List<clsHealthEducation_EidttypeVO> _typeList = null;
            System.Collections.Generic.List<clsHealthEducation_SignVO> _signList = null;
            int _intIndex = objMD.strCreatDate.IndexOf("(");
            // The date is recovered by cutting the label at the first "(", undoing the suffix
            // added in m_mthGetMainData.
            long _lngRes = objServ1.m_lngGetHealthEdcationRecordsByDate(null, m_strInhabitantCode, (_intIndex>=0)?objMD.strCreatDate.Remove(_intIndex):objMD.strCreatDate, out _objHealthEducationInfo);
            if (_lngRes > 0 && _objHealthEducationInfo != null)
            {
                clsHealthEducation_EidttypeVO[] objTypePubArr = null;
                // A positive result with a null or empty array is not an error; in that case
                // _typeList stays null and is passed to the tool as null.
                _lngRes = objServ1.m_lngGetEidtTypeNum(null, _objHealthEducationInfo.m_lngseqid_int.ToString(), ref objTypePubArr);
                if (_lngRes > 0)
                {
                    if (objTypePubArr != null && objTypePubArr.Length > 0)
                    {
                        _typeList = new System.Collections.Generic.List<clsHealthEducation_EidttypeVO>(objTypePubArr.Length);
                        for (int i = 0; i < objTypePubArr.Length; i++)
                        {
                            _typeList.Add(objTypePubArr[i]);
                        }

                    }
                }
                else
                {
                    MessageBox.Show("获取健康宣教宣传品发放种类及数量失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.blnPrint = false;
                    return;
                }

                //获取健康宣教参与人
                clsHealthEducation_SignVO[] objArr = null;
                // Participants are handled the same way: a failing code stops printing, while an
                // empty result leaves _signList null.
                _lngRes = objServ1.m_lngGetEidtSign(null, _objHealthEducationInfo.m_lngseqid_int.ToString(), ref objArr);
                if (_lngRes > 0)
                {
                    if (objArr != null && objArr.Length > 0)
                    {
                        _signList = new System.Collections.Generic.List<clsHealthEducation_SignVO>(objArr.Length);
                        for (int i = 0; i < objArr.Length; i++)
                        {
                            _signList.Add(objArr[i]);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("获取健康宣教参与人失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.blnPrint = false;
                    return;
                }

            }
            else
            {
                MessageBox.Show("获取健康宣教记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.blnPrint = false;
                return;
            }

            // The tool is initialised only after all three lookups succeed; every failure path
            // returns before this line.
            m_objPrintTool.m_mthInitPrintTool(null);
            if (m_objPrintTool is clsHealEducationPrintTool)
            {
                ((clsHealEducationPrintTool)m_objPrintTool).m_mthSetPrintInfo(_objHealthEducationInfo, _typeList, _signList);
            }
            else
            {
                ((clsHealEducationPrintTool_GB)m_objPrintTool).m_mthSetPrintInfo(_objHealthEducationInfo, _typeList, _signList);
            }
            m_objPrintTool.m_mthInitPrintContent();
        }

        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (this.blnPrint)
            {
                m_objPrintTool.m_mthPrintPage(e);
                base.m_mthPrintPage(e);
            }
        }

        /// <summary>
        /// The tool object is kept here rather than recreated, so the next m_mthBeginPrint runs its
        /// init and set-info calls on the same instance.
        /// </summary>
        public override void m_mthEndPrint()
        {

            m_objPrintTool.m_mthEndPrint(null);
            base.m_mthEndPrint();
        }

    }

    /// <summary>
    /// 残疾人康复
    /// </summary>
    public class clsEHR_DisabledManagement : clsDataBase
    {
        #region 构造方法
        /// <summary>
        /// Sets only the display names and image index; this class has no print tool and no
        /// services.
        /// </summary>
        public clsEHR_DisabledManagement()
        {
            this.strBillName = "残疾人康复管理";
            this.strClassName = "残疾人康复管理";
            this._ImageIndex = 1;

        }
        #endregion 构造方法
        public override long m_mthGetMainData(clsParameter_VO objP)
        {
            // An empty array, rather than null, is passed to the base, so this record type always
            // shows no entries.
            _objDataArr = new clsMainData_VO[0];
            return base.m_mthGetMainData(objP);
        }
        /// <summary>
        /// These overrides only call the base class, so printing here is entirely the base class's
        /// behaviour.
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, System.Drawing.Printing.PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, pdc);
        }
        public override void m_mthPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            base.m_mthPrintPage(e);
        }
        public override void m_mthEndPrint()
        {
            base.m_mthEndPrint();
        }
    }
}
