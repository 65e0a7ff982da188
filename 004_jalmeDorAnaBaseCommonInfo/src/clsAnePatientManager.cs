/*
 * Fetches patient records for the current hjalriria through the patient info service and maps them
 * to value objects. The lookups by card, inpatient ID, register ID, name and patient ID each pass
 * a column name and a value to m_lngGetPatientInfo. They convert the returned rows by position
 * with m_mthDataRow2PatientInfo, so the service's column order is part of the contract.
 * m_lngGetSpecialMinPatinetInfo instead maps named columns into an in-bed patient object.
 * m_lstGetInPatientRecord returns the admission dates as a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using com.obsania.Utility;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsAnePatientManager
    {
        /// <summary>
        /// 获取病人基本信息（住院、电子病历用）
        /// </summary>
        public static long m_lngGetSpecialMinPatinetInfo(string p_strPatientID, out clsEmrInBedPatient_VO p_objInbedPatient)
        {
            // Stays null until a row is found. On an exception it becomes an empty object, so a
            // failed call can return a non-null but unfilled patient.
            p_objInbedPatient = null;
            long s_lngResult = 0;
            try
            {
                Inf_clsPatientInfoSvc s_objPatientInfo = clsServiceProxyFactory.Create<Inf_clsPatientInfoSvc>();
                DataTable dtPat = new DataTable();
                s_lngResult = s_objPatientInfo.m_lngGetSpecialMinPatinetInfo(p_strPatientID, out dtPat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Only the first returned row is mapped.
                if (s_lngResult > 0 && dtPat.Rows.Count > 0)
                {
                    p_objInbedPatient = new clsEmrInBedPatient_VO();
                    p_objInbedPatient.m_strPATIENTID_CHR = dtPat.Rows[0]["PATIENTID_CHR"].ToString();        //病人ID
                    p_objInbedPatient.m_strINPATIENTID_CHR = dtPat.Rows[0]["INPATIENTID_CHR"].ToString();    //住院号
                    p_objInbedPatient.m_strINPATIENT_DAT = dtPat.Rows[0]["INPATIENT_DAT"].ToString();        //住院时间
                    // A DBNull state becomes 0. A non-numeric value throws, which the catch below
                    // logs.
                    p_objInbedPatient.m_intSTATE_INT = dtPat.Rows[0]["STATE_INT"] == System.DBNull.Value? 0 : Convert.ToInt32(dtPat.Rows[0]["STATE_INT"].ToString());                             //病人状态，0预入，1在院，2出院
                    p_objInbedPatient.m_strLASTNAME_VCHR = dtPat.Rows[0]["LASTNAME_VCHR"].ToString();
                    p_objInbedPatient.m_strSEX_CHR = dtPat.Rows[0]["SEX_CHR"].ToString();
                    p_objInbedPatient.m_strBIRTH_DAT = dtPat.Rows[0]["birth_dat"].ToString();
                    p_objInbedPatient.m_strREGISTERID_CHR = dtPat.Rows[0]["REGISTERID_CHR"].ToString();       //挂号号码
                    p_objInbedPatient.m_strDEPTID_CHR = dtPat.Rows[0]["DEPTID_CHR"].ToString();
                    // The area ID comes from the INBEDAREAID_CHR column.
                    p_objInbedPatient.m_strAREAID_CHR = dtPat.Rows[0]["INBEDAREAID_CHR"].ToString();
                    p_objInbedPatient.m_strCODE_CHR = dtPat.Rows[0]["CODE_CHR"].ToString();

                    p_objInbedPatient.m_strBEDID_CHR = dtPat.Rows[0]["BEDID_CHR"].ToString();
                    // A missing admission count defaults to 1, while a missing state or PSTATUS
                    // defaults to 0.
                    p_objInbedPatient.m_intINPATIENTCOUNT_INT = dtPat.Rows[0]["INPATIENTCOUNT_INT"] == System.DBNull.Value?1: Convert.ToInt32(dtPat.Rows[0]["INPATIENTCOUNT_INT"].ToString());
                    p_objInbedPatient.m_intPSTATUS_INT = dtPat.Rows[0]["PSTATUS_INT"] == System.DBNull.Value?0 : Convert.ToInt32(dtPat.Rows[0]["PSTATUS_INT"].ToString());
                }
            }
            catch (Exception exp)
            {
                p_objInbedPatient = new clsEmrInBedPatient_VO(); 
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(exp);
            }
            return s_lngResult;
        }
        /// <summary>
        /// 根据就诊卡得到病人信息
        /// </summary>
        /// <param name="p_strCardID"></param>
        /// <param name="p_objPatient"></param>
        public static long m_lngGetPatientByCardID(string p_strCardID, out clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            DataTable p_dtValue = null;
            p_objPatient = null;
            // The card column is passed with its alias prefix. The patient stays null unless the
            // code is positive and at least one row came back.
            long s_lngRes = m_lngGetPatientInfo("b.patientcardid_chr", p_strCardID, out p_dtValue);
            if (s_lngRes > 0 && p_dtValue != null && p_dtValue.Rows.Count > 0 && p_dtValue.Rows[0] != null)
            {
                m_mthDataRow2PatientInfo(out p_objPatient, p_dtValue.Rows[0]);
            }
            return s_lngRes;
        }
        /// <summary>
        /// 得到病人信息
        /// </summary>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_objPatient"></param>
        public static long m_lngGetPatientByInPatientID(string p_strInPatientID, out clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            DataTable p_dtValue = null;
            p_objPatient = null;
            // Same flow as the card lookup, keyed on the inpatient ID column.
            long s_lngRes = m_lngGetPatientInfo("c.inpatientid_chr", p_strInPatientID, out p_dtValue);
            if (s_lngRes > 0 && p_dtValue != null && p_dtValue.Rows.Count > 0 && p_dtValue.Rows[0] != null)
            {
                m_mthDataRow2PatientInfo(out p_objPatient, p_dtValue.Rows[0]);
            }
            return s_lngRes;
        }
        /// <summary>
        /// 得到病人信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objPatient"></param>
        public static long m_lngGetPatientByRegisterID(string p_strRegisterID, out clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            DataTable p_dtValue = null;
            p_objPatient = null;
            // Same flow again, keyed on the register ID column.
            long s_lngRes = m_lngGetPatientInfo("c.registerid_chr", p_strRegisterID, out p_dtValue);
            if (s_lngRes > 0 && p_dtValue != null && p_dtValue.Rows.Count > 0 && p_dtValue.Rows[0] != null)
            {
                m_mthDataRow2PatientInfo(out p_objPatient, p_dtValue.Rows[0]);
            }
            return s_lngRes;
        }

        /// <summary>
        /// 得到病人信息
        /// </summary>
        /// <param name="p_strColumnName"> 列名称，可以用别名，如si.testnobeforeools_chr</param>
        /// <param name="p_strValue">值</param>
        /// <param name="p_dtValue"></param>
        public static long m_lngGetPatientInfo(string p_strColumnName, string p_strValue, out DataTable p_dtValue)
        {
            p_dtValue = null;
            Inf_clsPatientInfoSvc s_objPatientInfo = clsServiceProxyFactory.Create<Inf_clsPatientInfoSvc>();
            // A missing proxy gives -1, which callers can tell apart from the service's own codes;
            // otherwise the service's code is returned unchanged.
            if (s_objPatientInfo == null)
            {
                return -1;
            }
            return s_objPatientInfo.m_lngGetPatientInfo(p_strColumnName, p_strValue, out p_dtValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public static long m_lngGetPatientByName(string p_strPatientName, out List<clsGlobalPatientBaseInfo_VO> p_lstPatient)
        {
            DataTable  dtmemberList = null;
            // A name can match many rows. Each non-null row becomes one entry, and the list stays
            // null when the code is not positive or no table comes back.
            long s_lngRes = m_lngGetPatientInfo("a.name_vchr", p_strPatientName, out dtmemberList);
            p_lstPatient = null;
            if (s_lngRes > 0 && dtmemberList != null)
            {
                p_lstPatient = new List<clsGlobalPatientBaseInfo_VO>(dtmemberList.Rows.Count);
                clsGlobalPatientBaseInfo_VO  p_objPatient=null;
                foreach (DataRow row in dtmemberList.Rows)
                {
                    if (row != null)
                    {

                        // The out variable receives a new object on each pass, so every list entry
                        // is a separate patient.
                        m_mthDataRow2PatientInfo(out p_objPatient, row);

                        p_lstPatient.Add(p_objPatient);
                    }
                }
            }
            return s_lngRes;
        }
        public static long m_lngGetPatientByID(string p_strPatientID, out clsGlobalPatientBaseInfo_VO p_objPatient)
        {
            DataTable dtmemberList = null;
            long s_lngRes = m_lngGetPatientInfo("a.patientid_chr", p_strPatientID, out dtmemberList);
            p_objPatient = null;
            // Only the first row is mapped when several patients share the ID.
            if (s_lngRes > 0 && dtmemberList != null && dtmemberList.Rows.Count>0 && dtmemberList.Rows[0]!=null)
            {
                m_mthDataRow2PatientInfo(out p_objPatient, dtmemberList.Rows[0]);
            }
            return s_lngRes;
        }

        /// <summary>
        /// Maps fields by position: 0 name, 1 birth date, 2 sex, 4 card number, 6 patient ID, 7
        /// area ID, 8 dept ID, 9 inpatient ID, 10 admission date, 11 register ID, 12 area name, 13
        /// dept name, 14 bed ID, 15 bed name and 16 charge type. Columns 3 and 5 are not read. A
        /// DBNull leaves that field at its default value.
        /// </summary>
        private static void m_mthDataRow2PatientInfo(out clsGlobalPatientBaseInfo_VO p_objPatient,DataRow row)
        {
            p_objPatient = new clsGlobalPatientBaseInfo_VO();
            var l_intFetchCount = 17 ;
            // A row with fewer than 17 columns throws ArgumentException before any field is set,
            // and callers do not catch it. Extra columns are ignored.
            if (row.ItemArray.Length < l_intFetchCount)
            {
                throw new ArgumentException("DataRow中的列数不正确,预期为" + l_intFetchCount + "，实际为" + row.ItemArray.Length);
            }
            if (row[0] != System.DBNull.Value)
            { p_objPatient.m_strName = row[0].ToString(); }
            if (row[1] != System.DBNull.Value)
            { p_objPatient.m_datBirthDate = Convert.ToDateTime(row[1]); }
            if (row[2] != System.DBNull.Value)
            { p_objPatient.m_strSex = row[2].ToString(); }
            if (row[4] != System.DBNull.Value)
            { p_objPatient.m_strPatientCardNO = row[4].ToString().Trim();
            }
            if (row[6] != System.DBNull.Value)
            { p_objPatient.m_strPatientID = row[6].ToString().Trim(); }
            if (row[7] != System.DBNull.Value)
            { p_objPatient.m_strAreaID = row[7].ToString(); }
            if (row[8] != System.DBNull.Value)
            { p_objPatient.m_strDeptID = row[8].ToString(); }
            if (row[9] != System.DBNull.Value)
            {
                p_objPatient.m_strInPatientID = row[9].ToString().Trim();
            }
            // The birth date must be set before this point because the age is computed from it.
            // The age is measured at the admission date when one exists, otherwise at the current
            // time, using the hjalriria setting passed in.
            int intSuitAge = 0;
            if (row[10] != System.DBNull.Value)
            {
                p_objPatient.m_datInPatientDate = Convert.ToDateTime(row[10]);
                p_objPatient.m_strAge = clsCalculateAge.s_strCalAge(p_objPatient.m_datBirthDate.ToString(), p_objPatient.m_datInPatientDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intSuitAge);
            }
            else
            {
                p_objPatient.m_strAge =clsCalculateAge.s_strCalAge(p_objPatient.m_datBirthDate.ToString(), DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intSuitAge);
            }
            if (row[11] != System.DBNull.Value)
            { p_objPatient.m_strRegisterID = row[11].ToString().Trim(); }
            if (row[12] != System.DBNull.Value)
            { p_objPatient.m_strAreaName = row[12].ToString(); }

            if (row[13] != System.DBNull.Value)
            { p_objPatient.m_strDaptName = row[13].ToString().Trim(); }

            if (row[14] != System.DBNull.Value)
            { p_objPatient.m_strBedID = row[14].ToString().Trim(); }
            if (row[15] != System.DBNull.Value)
            { p_objPatient.m_strBedName = row[15].ToString().Trim(); }
            if (row[16] != System.DBNull.Value)
            { p_objPatient.m_strChargeType = row[16].ToString().Trim(); }
        }

        /// <summary>
        /// Returns null, not an empty list, when the code is not positive or no array comes back.
        /// Otherwise it returns a new list holding the dates in the service's order.
        /// </summary>
        public static List<DateTime> m_lstGetInPatientRecord(string p_strPatientID)
        {
            Inf_clsPatientInfoSvc s_objPatientInfoSvc = clsServiceProxyFactory.Create<Inf_clsPatientInfoSvc>();
            DateTime[] p_datArr;
            long s_lngRes = s_objPatientInfoSvc.m_lngGetInPatientRecord(p_strPatientID, out p_datArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            List<DateTime> s_arlRes = null;
            if (s_lngRes > 0 && p_datArr != null)
            {
                s_arlRes = new List<DateTime>(p_datArr.Length);
                s_arlRes.AddRange(p_datArr);
            }
            return s_arlRes;
        }
    }
}
