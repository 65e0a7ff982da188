/*
 * Fetches bed and patient rows from the inpatient-management service, turns them into clsEmrBed_VO
 * arrays and tallies them into a clsBedStatusCount. There are views for the current user's beds, a
 * department's beds, the cross and change-dept lists, and date-bounded history versions of several
 * of them. Query methods either create a service proxy themselves or delegate to a DataTable
 * overload of the same name. They pass the global m_strHJALRIRIAID_CHR, usually with
 * this.objPrincipal, and hand any non-empty table to m_objGetNewEmrBed_VO. Each
 * m_obj...LoadBedAndPatient method calls one query, returns null when nothing came back, and
 * otherwise walks the beds, using m_strGetState and m_strGetNurseClass to bump one shared counter.
 * Exceptions are logged through clsLogText and not rethrown, so callers see failure only as a zero
 * result, a null array or a null count.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.Pub.Utility;
using Emr.EditorToolValueObject;

namespace EmrControl.Domain
{
    /// <summary>
    /// clsHjalririaManagerDomain类的床位视图数据处理
    /// </summary>
    public partial class clsHjalririaManagerDomain : clsDomainController_Base
    {
        /// <summary>
        /// 根据住院记录获得床位信息和数量信息(我的床位历史病例)
        /// </summary>
        /// <param name="p_strDoctorID">医生ID</param>
        /// <param name="p_dateStart">开始日期</param>
        /// <param name="p_dateEnd">结束日期</param>
        /// <param name="objBedArr">床位信息</param>
        /// <returns></returns>
        public clsBedStatusCount m_objMyLoadBedAndPatientOut(string p_strDoctorID, string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // Any value above zero from the query counts as success. Zero is what the query
            // methods return when the service call threw before a result was assigned.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetMyOutPatientInfo(p_strDoctorID, p_dateStart, p_dateEnd, out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                // A null count, not an empty one, signals no data. In every case that reaches this
                // line objBedArr is also null, because the query methods build the array only for
                // a positive result with at least one row, so callers must null-check the return
                // value before reading either.
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // Each bed is visited once and lands in exactly one of female, male or empty. So after
            // the loop m_intFemaleCount + m_intMaleCount + m_intEmptyBedCount always equals
            // m_intTatolBedCount.
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];

                // m_objInbedPatient is null exactly when the row's PATIENTID_CHR was DBNull in
                // m_objGetNewEmrBed_VO, so empty here means the query returned a bed row with no
                // patient attached.
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        // Only an exact match on the female label counts as female. Any other
                        // value, including an empty or padded SEX_CHR, falls to the male count.
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            // Example: five beds, two without patients, and three patients with sex, state and
            // class of (女,1,0), (男,3,-1) and (empty,2,2). They give total 5, empty 2, female 1,
            // male 2, danger 1, very urgent 1, special class 1, second class 1 and normal 1.
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息（我的病人）
        /// </summary>
        public clsBedStatusCount m_objMyLoadBedAndPatient(out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // Same counting as the history view above, but the source is m_lngGetMyBedInfo. It
            // takes no dates and keys the query on the logged-in employee's id rather than on a
            // doctor id passed in.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetMyBedInfo(out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                // Returned for a non-positive service result or for no rows. The out array is null
                // in both cases.
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // All counters accumulate in the single objBedStatusCount, which is passed by ref into
            // the two helpers on every occupied bed.
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];
                
                // A patient whose STATE_INT and NURSING_CLASS were both blank in the row carries
                // the defaults 3 and -1, so it is counted as a normal patient below.
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息(科室床位历史病例)
        /// </summary>
        internal clsBedStatusCount m_objDeptLoadBedAndPatientOut(string p_strDeptID,string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // Department history view. The department id and date strings go unchanged through the
            // array overload of m_lngGetDeptOutPatientInfo to its DataTable overload and then to
            // the service, with no date parsing or range check on this side.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetDeptOutPatientInfo(p_strDeptID, p_dateStart, p_dateEnd, out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                // A service failure, an exception while converting rows and an empty result all
                // end here as null.
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];

                // An occupied bed in this view is one whose history row carried a PATIENTID_CHR.
                // The count rules are the same as for the current-bed views.
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息（科室病人）
        /// </summary>
        public clsBedStatusCount m_objDeptLoadBedAndPatient(string p_strDeptId, out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // Current beds for a given department. p_strDeptId is passed straight to the service
            // together with the principal and the hjalriria id.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetDeptBedInfo(p_strDeptId, out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];
                // A ward where every bed is free yields all beds in m_intEmptyBedCount and zero in
                // every patient counter.
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);
                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息
        /// </summary>
        internal clsBedStatusCount m_objCrossLoadBedAndPatient(out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // Cross list for the logged-in employee, fetched through m_lngGetCrossBedInfo. The
            // counting below matches the other views line for line.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetCrossBedInfo(out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息
        /// </summary>
        internal clsBedStatusCount m_objCrossLoadBedAndPatientOut(string p_strDeptID, string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // p_strDeptID is handed on, but the array overload of m_lngGetCrossOutPatientInfo
            // sends the employee's m_strDefaultOPDID to the service in its place.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetCrossOutPatientInfo(p_strDeptID, p_dateStart, p_dateEnd, out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息
        /// </summary>
        internal clsBedStatusCount m_objChangeDeptLoadBedAndPatient(out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // Change-dept current list, fetched by m_lngGetChangeDeptBedInfo, whose service call
            // carries no principal.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetChangeDeptBedInfo(out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }

        /// <summary>
        /// 根据住院记录获得床位信息和数量信息
        /// </summary>
        internal clsBedStatusCount m_objChangeDeptLoadBedAndPatientOut(string p_strDeptID, string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] objBedArr)
        {
            //病人状态计数
            clsBedStatusCount objBedStatusCount = new clsBedStatusCount();

            //床位静态信息，就是没有区床位有几个，有哪些
            objBedArr = null;
            // As in the cross history view, the department that reaches the service is the
            // employee's m_strDefaultOPDID, substituted in the array overload of
            // m_lngGetChangeDeptOutPatientInfo.
            long lngRes = 0;

            //查询床位信息
            lngRes = this.m_lngGetChangeDeptOutPatientInfo(p_strDeptID, p_dateStart, p_dateEnd, out objBedArr);

            //判断结果是否有数据，没有结果就返回为空
            if (lngRes <= 0 || objBedArr == null || objBedArr.Length == 0)
            {
                return null;
            }

            clsEmrBed_VO objBedTemp = null;

            //住院中总病床总数
            objBedStatusCount.m_intTatolBedCount = objBedArr.Length;

            //是否启用住院管理
            bool mbolInpatientMangerLog = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3023",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            for (int i = 0; i < objBedArr.Length; i++)
            {
                objBedTemp = objBedArr[i];
                if (objBedTemp.m_objInbedPatient != null)
                {
                    //判断性别
                    if (objBedTemp.m_objInbedPatient.m_strSEX_CHR == "女")
                    {
                        objBedStatusCount.m_intFemaleCount++;
                    }
                    else
                        objBedStatusCount.m_intMaleCount++;

                    //住院病人状态
                    this.m_strGetState(objBedTemp.m_objInbedPatient.m_intSTATE_INT, ref objBedStatusCount);

                    //住院护理等级
                    this.m_strGetNurseClass(objBedTemp.m_objInbedPatient.m_intNurseClass, ref objBedStatusCount);

                    //普通病人
                    if (objBedTemp.m_objInbedPatient.m_intSTATE_INT == 3 &&
                        objBedTemp.m_objInbedPatient.m_intNurseClass == -1)
                        objBedStatusCount.m_intNormalPatientCount++;
                }
                else
                {
                    //空床
                    objBedStatusCount.m_intEmptyBedCount++;
                }
            }
            return objBedStatusCount;
        }


        /// <summary>
        /// 获取病人状态
        /// </summary>
        private string m_strGetState(int p_intState,ref clsBedStatusCount p_objBedStatusCount)
        {
            // Only states 1 and 2 are counted. State 3, the default for an unparsable STATE_INT,
            // and any other value increment nothing here and get the general label. The ref
            // parameter makes the increments reach the caller's variable whether clsBedStatusCount
            // is a class or a struct.
            if (p_intState == 1)
            {
                p_objBedStatusCount.m_intDangerPatientCount++;
                return "危";
            }
            else if (p_intState == 2)
            {
                p_objBedStatusCount.m_intVeryUrgentPatientCount++;
                return "急";
            }    
            else
                return "一般";

        }

        /// <summary>
        /// 获取护理等级
        /// </summary>
        private string m_strGetNurseClass(int p_intNurseClass,ref clsBedStatusCount p_objBedStatusCount)
        {
            // Classes 0 through 3 each have their own counter. The value -1, written when
            // NURSING_CLASS cannot be parsed, and any other value count nowhere here, which is why
            // the load methods count normal patients separately.
            if (p_intNurseClass == 0)
            {
                p_objBedStatusCount.m_intSuperfineClassCount++;
                return "特级护理";
            }
            else if (p_intNurseClass == 1)
            {
                p_objBedStatusCount.m_intFirstClassCount++;
                return "一级护理";
            }
            else if (p_intNurseClass == 2)
            {
                p_objBedStatusCount.m_intsecondClassCount++;
                return "二级护理";
            }
            else if (p_intNurseClass == 3)
            {
                p_objBedStatusCount.m_intThirdClassCount++;
                return "三级护理";
            }
            else
                return "无护理";

        }



        /// <summary>
        /// 获取用户接管床位信息
        /// </summary>
        public long m_lngGetMyBedInfo(out clsEmrBed_VO[] p_objResultArr)
        {
            // The result array stays null unless the service reports a positive result with at
            // least one row.
            p_objResultArr = null;
            long lngRes = 0;
            // The proxy is created outside the try, so a failure inside
            // clsServiceProxyFactory.Create propagates to the caller instead of being logged.
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                // This instance is replaced by the service's out argument. It only gives the
                // variable a value before the call.
                DataTable dtbBedInfo = new DataTable();
                lngRes = objSvc.m_lngGetMyBedInfo(this.objPrincipal,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    out dtbBedInfo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // When lngRes is not positive the table is never read, so a failing call that
                // hands back a null table is not dereferenced.
                if (lngRes > 0 && dtbBedInfo.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBedInfo);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the service call or from row conversion are logged and
                // swallowed. lngRes keeps what the service returned, so a positive result can come
                // back with a null array when conversion threw.
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Cross bed list for the logged-in employee. It follows the same steps as
        /// m_lngGetMyBedInfo and returns the service result, or 0 if the call threw.
        /// </summary>
        public long m_lngGetCrossBedInfo(out clsEmrBed_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                DataTable dtbBedInfo = new DataTable();
                lngRes = objSvc.m_lngGetCrossBedInfo(this.objPrincipal, 
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, 
                    out dtbBedInfo,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0 && dtbBedInfo.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBedInfo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// Change-dept bed list for the logged-in employee. Unlike the other current-bed queries it
        /// calls the service's ...ByDoctorId method, which takes no principal.
        /// </summary>
        public long m_lngGetChangeDeptBedInfo(out clsEmrBed_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                DataTable dtbBedInfo = new DataTable();

                // This query is keyed by the current employee id and hjalriria id.
                lngRes = objSvc.m_lngGetChangeDeptBedInfoByDoctorId(clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    out dtbBedInfo
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0 && dtbBedInfo.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBedInfo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室床位信息
        /// </summary>
        public long m_lngGetDeptBedInfo(string p_strDeptId, out clsEmrBed_VO[] p_objResultArr)
        {
            // The department id comes from the caller, while the hjalriria id still comes from
            // global state.
            p_objResultArr = null;
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                DataTable dtbBed = new DataTable();

                lngRes = objSvc.m_lngGetDeptBedInfo(this.objPrincipal,
                    p_strDeptId,
                    out dtbBed,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0 && dtbBed.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBed);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取历史科室病历病人信息
        /// </summary>
        public long m_lngGetDeptOutPatientInfo(string p_strDeptID,string p_dateStart,string p_dateEnd, out clsEmrBed_VO[] p_objResultArr)
        {
            // This overload does not call the service. The out DataTable argument selects the
            // overload of the same name that does, and this method then converts its rows.
            long lngRes = 0;
            p_objResultArr = null;

            // The DataTable overload already logs service failures. Its proxy creation sits
            // outside its own try, so this catch sees conversion errors and factory failures.
            try
            {
                DataTable dtbBed = new DataTable();

                lngRes = this.m_lngGetDeptOutPatientInfo(p_strDeptID, p_dateStart, p_dateEnd,
                    out dtbBed);
                if (lngRes > 0 && dtbBed.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBed);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取我的历史病历病人信息
        /// </summary>
        public long m_lngGetMyOutPatientInfo(string p_strDoctorID, string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] p_objResultArr)
        {
            // The doctor id is passed through unchanged. The cross and change-dept history
            // overloads instead substitute the employee's default department.
            long lngRes = 0;
            p_objResultArr = null;

            try
            {
                DataTable dtbBed = new DataTable();

                lngRes = this.m_lngGetMyOutPatientInfo(p_strDoctorID, p_dateStart, p_dateEnd,
                    out dtbBed);
                if (lngRes > 0 && dtbBed.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBed);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取历史会诊病历病人信息
        /// </summary>
        public long m_lngGetCrossOutPatientInfo(string p_strDeptID, string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] p_objResultArr)
        {
            long lngRes = 0;
            p_objResultArr = null;

            try
            {
                DataTable dtbBed = new DataTable();

                // The department forwarded is the logged-in employee's m_strDefaultOPDID, so the
                // value in p_strDeptID does not reach the service from this path.
                lngRes = this.m_lngGetCrossOutPatientInfo(clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultOPDID, p_dateStart, p_dateEnd,
                    out dtbBed);
                if (lngRes > 0 && dtbBed.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBed);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取历史转科病历病人信息
        /// </summary>
        public long m_lngGetChangeDeptOutPatientInfo(string p_strDeptID, string p_dateStart, string p_dateEnd, out clsEmrBed_VO[] p_objResultArr)
        {
            long lngRes = 0;
            p_objResultArr = null;

            try
            {
                DataTable dtbBed = new DataTable();

                // Same substitution as the cross history query: the employee's m_strDefaultOPDID
                // is sent as the department.
                lngRes = this.m_lngGetChangeDeptOutPatientInfo(clsGlobalValueTool.m_ObjGlobalEmployee.m_strDefaultOPDID, p_dateStart, p_dateEnd,
                    out dtbBed);
                if (lngRes > 0 && dtbBed.Rows.Count > 0)
                {
                    p_objResultArr = m_objGetNewEmrBed_VO(dtbBed);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取历史科室病历病人数据
        /// </summary>
        public long m_lngGetDeptOutPatientInfo(string p_strDeptID,string p_dateStart,string p_dateEnd, out DataTable p_dtbInBedInfo)
        {
            // Out parameters must be assigned before return. Setting this before the try means a
            // thrown call leaves the caller with null.
            p_dtbInBedInfo = null;
            long lngRes = 0;
            // As in the other direct queries, Create runs outside the try, so its exceptions go to
            // the caller, here the array overload's catch.
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                // The hjalriria id is passed first here, whereas the current-bed queries pass it
                // last.
                lngRes = objSvc.m_lngGetDeptOutPatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    ,this.objPrincipal
                    , p_strDeptID
                    , p_dateStart
                    , p_dateEnd
                    , out p_dtbInBedInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }


        /// <summary>
        /// 获取我的历史病历病人数据
        /// </summary>
        public long m_lngGetMyOutPatientInfo(string p_strDoctorID, string p_dateStart, string p_dateEnd, out DataTable p_dtbInBedInfo)
        {
            // Doctor id and both date strings go to the service unchanged, after the hjalriria id
            // and the principal.
            p_dtbInBedInfo = null;
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                lngRes = objSvc.m_lngGetMyOutPatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , this.objPrincipal
                    , p_strDoctorID
                    , p_dateStart
                    , p_dateEnd
                    , out p_dtbInBedInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 获取历史会诊病历病人数据
        /// </summary>
        public long m_lngGetCrossOutPatientInfo(string p_strDeptID, string p_dateStart, string p_dateEnd, out DataTable p_dtbInBedInfo)
        {
            // Whatever department arrives here is sent as given; the array overload has already
            // replaced it with the default OPD id.
            p_dtbInBedInfo = null;
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                lngRes = objSvc.m_lngGetCrossOutPatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , this.objPrincipal
                    , p_strDeptID
                    , p_dateStart
                    , p_dateEnd
                    , out p_dtbInBedInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据registerid查询住院转科情况
        /// </summary>
        public long m_lngGetCaseTypeListByRID(string strRegisterID, out List<clsCaseDept> p_lstResult)
        {
            long lngRes = 0;
            p_lstResult = null;
            // The variable is declared before the try so finally can reach it. Unlike the bed
            // queries, creation happens inside the try, so factory failures are logged too.
            Emr.EditorTool.Svc.Inf_clsCaseArchivingSvc objSvc = null;

            try
            {
                objSvc = clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseArchivingSvc>();
                // Uses the case-archiving service, not the inpatient-management one. p_lstResult
                // stays null unless the service fills it, and the return is 0 when the call
                // throws.
                lngRes = objSvc.m_lngGetDeptByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strRegisterID, out p_lstResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // Only ex.Message is logged here, not the full exception detail that
                // LogDetailError records in the bed queries.
                objLogText.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    // Setting the local to null only drops this method's reference to the proxy.
                    objSvc = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetChangeDeptOutPatientInfo(string p_strDeptID, string p_dateStart, string p_dateEnd, out DataTable p_dtbInBedInfo)
        {
            // The date strings are passed through without parsing; the department is the default
            // OPD id chosen by the array overload.
            p_dtbInBedInfo = null;
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                lngRes = objSvc.m_lngGetChangeDeptOutPatientInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , this.objPrincipal
                    , p_strDeptID
                    , p_dateStart
                    , p_dateEnd
                    , out p_dtbInBedInfo);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                bool bl = objLogText.LogDetailError(ex);
            }
            return lngRes;
        }




        /// <summary>
        /// 获取科室的信息
        /// </summary>
        public long m_lngGetDeptInfoByEmp(string p_strEmployeeID
            , out clsEmrDept_VO[] p_objResultArr)
        {
            // Starts as an empty array, not null. After a failure, no rows or a conversion
            // exception the caller gets a zero-length array.
            p_objResultArr = new clsEmrDept_VO[] { };
            long lngRes = 0;
            Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();

            try
            {
                DataTable dtbDeptInfo = new DataTable();
                lngRes = objSvc.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    this.objPrincipal,
                    p_strEmployeeID,
                    true,
                    out dtbDeptInfo);
                if (lngRes > 0 && dtbDeptInfo.Rows.Count > 0)
                {
                    p_objResultArr = this.m_objDeptVOArr(dtbDeptInfo);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // Logged with LogError instead of LogDetailError. An InvalidCastException from a
                // DBNull DEFAULT_INPATIENT_DEPT_INT in m_objDeptVOArr also ends here, and the
                // result stays the empty array.
                bool bl = objLogText.LogError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 将dtbDept转换为clsEmrDept_VO[]
        /// </summary>
        private clsEmrDept_VO[] m_objDeptVOArr(DataTable p_dtbDept)
        {
            // Returns null for a null or empty table. The only caller in this file calls it after
            // checking for at least one row.
            clsEmrDept_VO[] objResultArr = null;
            if (p_dtbDept != null && p_dtbDept.Rows.Count > 0)
            {
                objResultArr = new clsEmrDept_VO[p_dtbDept.Rows.Count];
                for (int i = 0; i < p_dtbDept.Rows.Count; i++)
                {
                    objResultArr[i] = new clsEmrDept_VO();
                    objResultArr[i] = this.m_objAddToEmrDept_VO(p_dtbDept.Rows[i]);
                    // DEFAULT_INPATIENT_DEPT_INT is read only here. Convert.ToInt32 accepts a
                    // number or numeric text and throws on DBNull or non-numeric text, which
                    // aborts the whole conversion.
                    objResultArr[i].m_intDEFAULT_INPATIENT_DEPT_INT = Convert.ToInt32(p_dtbDept.Rows[i]["DEFAULT_INPATIENT_DEPT_INT"]);
                }
            }
            return objResultArr;
        }

        /// <summary>
        /// 转换科室信息为value object
        /// </summary>
        /// <param name="p_dr"> 科室信息记录</param>
        private clsEmrDept_VO m_objAddToEmrDept_VO(DataRow p_dr)
        {
            clsEmrDept_VO objResultArr = new clsEmrDept_VO();
            // Only DEPTID_CHR and SHORTNO_CHR are trimmed; name and address keep any padding from
            // the database. A DBNull column becomes an empty string through ToString.
            objResultArr.m_strDEPTID_CHR = p_dr["DEPTID_CHR"].ToString().Trim();
            objResultArr.m_strDEPTNAME_VCHR = p_dr["DEPTNAME_VCHR"].ToString();
            objResultArr.m_strADDRESS_VCHR = p_dr["ADDRESS_VCHR"].ToString();
            objResultArr.m_strSHORTNO_CHR = p_dr["SHORTNO_CHR"].ToString();
            if (objResultArr.m_strSHORTNO_CHR != null) objResultArr.m_strSHORTNO_CHR = objResultArr.m_strSHORTNO_CHR.Trim();

            return objResultArr;
        }

        /// <summary>
        /// Converts each row into a clsEmrBed_VO whose bed fields are always filled.
        /// m_objInbedPatient is set only when PATIENTID_CHR is not DBNull. Numeric and date columns
        /// go through TryParse on their string form with a fixed fallback per column, so bad or
        /// empty values never throw. A missing column does throw an ArgumentException from the row
        /// indexer, which the calling query logs.
        /// </summary>
        private clsEmrBed_VO[] m_objGetNewEmrBed_VO(DataTable p_dtbResult)
        {
            //记录行数
            int intRows = p_dtbResult.Rows.Count;
            // Capacity is preset to the row count, and output order matches the table's row order.
            List<clsEmrBed_VO> lstResult = new List<clsEmrBed_VO>(intRows);

            //记录行
            DataRow dr = null;

            Int32 intResultTmp = 0;
            double dblResultTmp = 0;
            // 1900-01-01 is the fallback for both admission dates when parsing fails, and in that
            // case it is also the reference date handed to the age calculation.
            DateTime dtmDefaultValue = new DateTime(1900, 1, 1);
            DateTime datResultTmp = dtmDefaultValue;
            //遍历每行，并转换成value object
            clsEmrBed_VO objVO = null;
            for (int i = 0; i < intRows; i++)
            {
                dr = p_dtbResult.Rows[i];
                objVO = new clsEmrBed_VO();
                //在院病人信息
                objVO.m_objInbedPatient = new clsEmrInBedPatient_VO();
                //entity属性
                objVO.m_objInbedPatient.m_strREGISTERID_CHR = dr["REGISTERID_CHR"].ToString();

                //床位属性
                objVO.m_strBEDID_CHR = dr["BEDID_CHR"].ToString();
                objVO.m_strAREAID_CHR = dr["AREAID_CHR"].ToString();
                objVO.m_strCODE_CHR = dr["CODE_CHR"].ToString();
                // Fallbacks when the text does not parse are BEDSTATUS 1, RATE 1, SEX_INT 0,
                // CATEGORY 1 and AIRRATE 1. For example, an empty RATE_MNY gives 1, not 0.
                if (Int32.TryParse(dr["BEDSTATUS_INT"].ToString(), out intResultTmp)) objVO.m_intSTATUS_INT = intResultTmp; else objVO.m_intSTATUS_INT = 1;
                if (double.TryParse(dr["RATE_MNY"].ToString(), out dblResultTmp)) objVO.m_dblRATE_MNY = dblResultTmp; else objVO.m_dblRATE_MNY = 1;
                intResultTmp = 0;
                if (Int32.TryParse(dr["SEX_INT"].ToString(), out intResultTmp)) objVO.m_intSEX_INT = intResultTmp; else objVO.m_intSEX_INT = 0;
                intResultTmp = 0;
                if (Int32.TryParse(dr["CATEGORY_INT"].ToString(), out intResultTmp)) objVO.m_intCATEGORY_INT = intResultTmp; else objVO.m_intCATEGORY_INT = 1;
                dblResultTmp = 0;
                if (double.TryParse(dr["AIRRATE_MNY"].ToString(), out dblResultTmp)) objVO.m_dblAIRRATE_MNY = dblResultTmp; else objVO.m_dblAIRRATE_MNY = 1;
                objVO.m_strCHARGEITEMID_CHR = dr["CHARGEITEMID_CHR"].ToString();

                //如果当前情况没有住院病人
                if (dr["PATIENTID_CHR"] is DBNull)
                {
                    // The patient object created above, with its REGISTERID_CHR, is discarded.
                    // This null is what the load methods count as an empty bed.
                    objVO.m_objInbedPatient = null;
                }
                else
                {
                    // String columns are copied through ToString, so a DBNull value becomes an
                    // empty string rather than null.
                    objVO.m_objInbedPatient.m_strPATIENTID_CHR = dr["PATIENTID_CHR"].ToString();
                    objVO.m_objInbedPatient.m_strINPATIENTID_CHR = dr["EMRINPATIENTID"].ToString();
                    // The EMR admission date is kept here as the raw string and parsed again into
                    // m_dtmEMRInDate below.
                    objVO.m_objInbedPatient.m_strINPATIENT_DAT = dr["EMRINPATIENTDATE"].ToString();
                    intResultTmp = 0;
                    // STATE_INT falls back to 3 and NURSING_CLASS to -1. Those are exactly the
                    // values the load methods require to count a normal patient.
                    if (Int32.TryParse(dr["STATE_INT"].ToString(), out intResultTmp)) objVO.m_objInbedPatient.m_intSTATE_INT = intResultTmp; else objVO.m_objInbedPatient.m_intSTATE_INT = 3;
                    intResultTmp = 0;
                    if (Int32.TryParse(dr["NURSING_CLASS"].ToString(), out intResultTmp)) objVO.m_objInbedPatient.m_intNurseClass = intResultTmp; else objVO.m_objInbedPatient.m_intNurseClass = -1;
                    objVO.m_objInbedPatient.m_strLASTNAME_VCHR = dr["LASTNAME_VCHR"].ToString();
                    objVO.m_objInbedPatient.m_strSEX_CHR = dr["SEX_CHR"].ToString();
                    objVO.m_objInbedPatient.m_strBIRTH_DAT = dr["BIRTH_DAT"].ToString();
                    objVO.m_objInbedPatient.m_strREGISTERID_CHR = dr["REGISTERID_CHR"].ToString();
                    objVO.m_objInbedPatient.m_strDEPTID_CHR = dr["DEPTID_CHR"].ToString();
                    objVO.m_objInbedPatient.m_strDEPTNAME_CHR = dr["deptname_vchr"].ToString();
                    objVO.m_objInbedPatient.m_strAREAID_CHR = dr["AREAID_CHR"].ToString();
                    objVO.m_objInbedPatient.m_strCODE_CHR = dr["CODE_CHR"].ToString();
                    objVO.m_objInbedPatient.m_strBEDID_CHR = dr["BEDID_CHR"].ToString();
                    // The HIS inpatient id is stored twice, in m_strEXTENDID_VCHR and again in
                    // m_strHISInPatientID.
                    objVO.m_objInbedPatient.m_strEXTENDID_VCHR = dr["HISINPATIENTID_CHR"].ToString();
                    intResultTmp = 0;
                    // INPATIENTCOUNT_INT and PSTATUS_INT both fall back to 1 when unparsable.
                    if (Int32.TryParse(dr["INPATIENTCOUNT_INT"].ToString(), out intResultTmp)) objVO.m_objInbedPatient.m_intINPATIENTCOUNT_INT = intResultTmp; else objVO.m_objInbedPatient.m_intINPATIENTCOUNT_INT = 1;
                    intResultTmp = 0;
                    if (Int32.TryParse(dr["PSTATUS_INT"].ToString(), out intResultTmp)) objVO.m_objInbedPatient.m_intPSTATUS_INT = intResultTmp; else objVO.m_objInbedPatient.m_intPSTATUS_INT = 1;
                    objVO.m_objInbedPatient.m_strEMRInPatientID = dr["EMRINPATIENTID"].ToString();
                    objVO.m_objInbedPatient.m_strHISInPatientID = dr["HISINPATIENTID_CHR"].ToString();
                    // DateTime.TryParse without a format uses the current culture, so which date
                    // texts are accepted depends on the machine's regional settings.
                    if (DateTime.TryParse(dr["emrinpatientdate"].ToString(), out datResultTmp)) objVO.m_objInbedPatient.m_dtmEMRInDate = datResultTmp; else objVO.m_objInbedPatient.m_dtmEMRInDate = dtmDefaultValue;
                    datResultTmp = dtmDefaultValue;
                    if (DateTime.TryParse(dr["hisinpatientdate"].ToString(), out datResultTmp)) objVO.m_objInbedPatient.m_dtmHISInDate = datResultTmp; else objVO.m_objInbedPatient.m_dtmHISInDate = dtmDefaultValue;
                    // The discharge date stays a raw string, empty when the column is DBNull.
                    objVO.m_objInbedPatient.m_strHISOutDate = dr["hisoutpatientdate"].ToString();
                    //病人年龄
                    int intTotalAge = 1;
                    // Age comes from the birth-date string and the parsed HIS admission date, so
                    // with an unparsable HIS date the reference date passed is 1900-01-01. The
                    // numeric total comes back through intTotalAge.
                    string strAge = clsCalculateAge.s_strCalAge(objVO.m_objInbedPatient.m_strBIRTH_DAT
                        , objVO.m_objInbedPatient.m_dtmHISInDate
                        , clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intTotalAge);
                    // The same age string fills both the short and the long age fields.
                    objVO.m_objInbedPatient.m_strAGESHORT_CHR = strAge;
                    objVO.m_objInbedPatient.m_strAGELONG_CHR = strAge;
                    objVO.m_objInbedPatient.m_intAge = intTotalAge;

                    // Doctor, diagnosis and card columns are read by lower-case names, while the
                    // bed columns above use upper case.
                    objVO.m_objInbedPatient.m_strCaseDoctorId = dr["casedoctor_chr"].ToString();
                    objVO.m_objInbedPatient.m_strCaseDoctorName = dr["casedoctorname"].ToString();
                    objVO.m_objInbedPatient.m_strDiagnos = dr["diagnose_vchr"].ToString();
                    objVO.m_objInbedPatient.m_strPatientCardID_VCHR = dr["patientcardid_chr"].ToString();
                    objVO.m_objInbedPatient.m_strPayTypeName = (dr["paytypename_vchr"] == null ? string.Empty : dr["paytypename_vchr"].ToString());
                    objVO.m_objInbedPatient.m_strPayTypeID = (dr["paytypeid_chr"] == null ? string.Empty : dr["paytypeid_chr"].ToString());
                }

                lstResult.Add(objVO);
            }

            // Every input row yields one element, occupied or empty, so the array length equals
            // the table's row count and the load methods use it as the bed total.
            return lstResult.ToArray();
        }
    }
}
