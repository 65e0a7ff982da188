/*
 * Looks up employees of the current hjalriria and turns data rows into clsEmrEmployeeBase_VO
 * objects through SetValue. The department ID lists are read from system parameters 4001 and 4002
 * and split on commas each time they are read. Lookups of a single employee by number or by ID use
 * the employee service when the database is available and fall back to the "EmployeeSign" cache
 * otherwise. The current user object and the full employee table are built on first read and kept
 * in static fields for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using com.obsania.Utility;
using jalmeDor.Base.Global.Info;
using com.obsania.jalmeDor.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using System.Collections;
using jalmeDor.Ana.Base.Utility;

namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsAneEmployeeManager
    {
        /// <summary>
        /// Filled once by m_objEmployee from the global logged-in employee; later changes to that
        /// global are not copied in.
        /// </summary>
        private static clsEmrEmployeeBase_VO _objEmployee;
        /// <summary>
        /// Full employee table used by M_dtEmployee; if the service leaves it null, the next read
        /// fetches it again.
        /// </summary>
        private static DataTable _dtEmployee;

        /// <summary>
        /// 麻醉科
        /// </summary>
        public static string[] s_strAnesthesiologyDeptID
        {
            get 
            {
                string[] s_strAnesthesiologyDeptIDArr = null;
                string s_strTemp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Text "A,B" yields {"A","B"}. Split keeps empty pieces and does not trim, so
                // "A,,B" gives three entries and "A, B" gives " B".
                if (s_strTemp != null && s_strTemp.Length > 0)
                {
                    s_strAnesthesiologyDeptIDArr = s_strTemp.Split(new char[] { ',' });
                }
                else
                {
                    // Missing or empty parameter text yields a one-element array holding an empty
                    // string rather than null, so callers always get at least one element.
                    s_strAnesthesiologyDeptIDArr = new string[] { string.Empty };
                }
                return s_strAnesthesiologyDeptIDArr;
            }
        }
        /// <summary>
        /// 手术室ID
        /// </summary>
        public static string[] s_strOperationRoomDeptID
        {
            get
            {
                string[] s_strOperationRoomDeptIDArr = null;
                // Same parsing as the anesthesiology list, using parameter 4002, and the parameter
                // is read again on every access.
                string s_strTemp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("4002", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (s_strTemp != null && s_strTemp.Length > 0)
                {
                    s_strOperationRoomDeptIDArr = s_strTemp.Split(new char[] { ',' });
                }
                else
                {
                    s_strOperationRoomDeptIDArr = new string[] { string.Empty };
                }
                return s_strOperationRoomDeptIDArr;
            }
        }
        /// <summary>
        /// The row must contain the columns empid_chr, lastname_vchr, technicalrank_chr, empno_chr,
        /// pycode_chr, psw_chr and technicallevel_chr, or the indexer throws. DBNull values become
        /// empty strings through ToString, and the status is always 1.
        /// </summary>
        public static clsEmrEmployeeBase_VO SetValue(DataRow row)
        {
            clsEmrEmployeeBase_VO s_objEmployee = new clsEmrEmployeeBase_VO();
            s_objEmployee.m_strEMPID_CHR = row["empid_chr"].ToString();
            s_objEmployee.m_strLASTNAME_VCHR = row["lastname_vchr"].ToString();
            s_objEmployee.m_strTECHNICALRANK_CHR = row["technicalrank_chr"].ToString();
            if (s_objEmployee.m_strTECHNICALRANK_CHR != null)
            {
                // Only the technical rank is trimmed; the other fields keep any padding from the
                // row.
                s_objEmployee.m_strTECHNICALRANK_CHR = s_objEmployee.m_strTECHNICALRANK_CHR.Trim();
            }
            s_objEmployee.m_strEMPNO_CHR = row["empno_chr"].ToString();
            s_objEmployee.m_strPYCODE_VCHR = row["pycode_chr"].ToString();
            s_objEmployee.m_strEMPPWD_VCHR = row["psw_chr"].ToString();
            s_objEmployee.m_strLEVEL_CHR = row["technicallevel_chr"].ToString();
            s_objEmployee.m_intSTATUS_INT = 1;
            return s_objEmployee;
        }

        /// <summary>
        /// 获取该科室下的医生
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        public static long s_lngGetEmployeeByDeptID(string p_strDeptID, out ICollection<clsEmrEmployeeBase_VO> p_lstEmployee)
        {
            long s_lngRes = 0;
            DataTable p_dtValue = null;
            p_lstEmployee = null;
            // Delegates to the DataTable overload and converts each row. The list stays null when
            // the code is not positive or no table comes back, and it is empty when the table has
            // no rows.
            s_lngRes = s_lngGetEmployeeByDeptID(p_strDeptID, out p_dtValue);
            if (s_lngRes > 0 && p_dtValue != null)
            {
                p_lstEmployee = new List<clsEmrEmployeeBase_VO>(p_dtValue.Rows.Count);
                clsEmrEmployeeBase_VO s_objEmpTmp = null;
                foreach (DataRow row in p_dtValue.Rows)
                {
                    s_objEmpTmp = SetValue(row);

                    p_lstEmployee.Add(s_objEmpTmp);
                }
            }
            return s_lngRes;
        }
        /// <summary>
        /// 获取该科室下的医生
        /// </summary>
        /// <param name="p_strDeptID">科室ID</param>
        /// <param name="p_dtValue">返回医生Datatable</param>
        public static long s_lngGetEmployeeByDeptID(string p_strDeptID, out DataTable p_dtValue)
        {
            p_dtValue = null;
            Inf_clsEmployeeInfoSvc s_objEmployeeInfo = clsServiceProxyFactory.Create<Inf_clsEmployeeInfoSvc>();
           // The return code and the table come straight from the service, with no check or
           // conversion.
           return s_objEmployeeInfo.m_lngGetEmployeeByDeptID(out p_dtValue, p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 根据员工号返回员工
        /// </summary>
        public static long s_lngGetEmpByNO(string strEmpNO, out clsEmrEmployeeBase_VO p_objEmployeeBase)
        {
            long s_lngRes = 0;
            p_objEmployeeBase = null;

            // A null or blank number returns 0 with a null employee and makes no service call.
            if (strEmpNO == null || strEmpNO.Trim().Length == 0)
            {
                return s_lngRes;
            }

            try
            {
                DataRow row = null;
                if (clsDBConnectionManager.IsDBAvailable)
                {
                    Inf_clsEmployeeInfoSvc s_objEmployeeInfo = clsServiceProxyFactory.Create<Inf_clsEmployeeInfoSvc>();
                    DataTable dtEmp = new DataTable();
                    s_lngRes = s_objEmployeeInfo.m_lngGetEmpByNO(strEmpNO, out dtEmp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (s_lngRes > 0 && dtEmp.Rows.Count > 0)
                    {
                        // Only the first matching row is used.
                        row = dtEmp.Rows[0];
                    }
                }
                else
                {
                    CacheManager p_objEmpCacheManager = CacheFactory.GetCacheManager("EmployeeSign");
                    if (p_objEmpCacheManager != null && p_objEmpCacheManager.DataSource != null)
                    {
                        // Doubling single quotes keeps the number inside the filter's quoted
                        // literal, so "O'B" is matched as written. On this path s_lngRes stays 0
                        // even when a row is found, so callers must check the out employee and not
                        // the return code.
                        DataRow[] s_dtmEmps = ((DataTable)p_objEmpCacheManager.DataSource).Select("EmpNo_chr = '" + strEmpNO.Replace("'", "''") + "'");
                        if (s_dtmEmps != null && s_dtmEmps.Length > 0)
                        {
                            row = s_dtmEmps[0];
                        }
                    }
                }
                if (row != null)
                {
                    // Both the service path and the cache path end here, and they share the same
                    // row mapping.
                    p_objEmployeeBase = SetValue(row);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown. The employee stays null unless SetValue
                // had already finished, and the return code is whatever was assigned before the
                // failure.
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
            }

            return s_lngRes;
        }
        /// <summary>
        /// 根据员工ID返回员工
        /// </summary>
        public static long s_lngGetEmployeeByID(string strEmpID, out clsEmrEmployeeBase_VO p_objEmployeeBase)
        {
            long s_lngRes = 0;
            p_objEmployeeBase = null;
            // Same blank-input rule as the lookup by number: returns 0 and a null employee without
            // any call.
            if (strEmpID == null || strEmpID.Trim().Length == 0)
            {
                return s_lngRes;
            }

            DataRow row = null;

            try
            {
                if (clsDBConnectionManager.IsDBAvailable) 
                {
                    Inf_clsEmployeeInfoSvc s_objEmployeeInfo = clsServiceProxyFactory.Create<Inf_clsEmployeeInfoSvc>();
                    DataTable dtEmp = new DataTable();
                    s_lngRes = s_objEmployeeInfo.m_lngGetEmpByID(strEmpID, out dtEmp,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (s_lngRes > 0 && dtEmp.Rows.Count > 0)
                    {
                        row = dtEmp.Rows[0];
                    }
                }
                else
                {
                    CacheManager p_objEmpCacheManager = CacheFactory.GetCacheManager("EmployeeSign");
                    if (p_objEmpCacheManager != null && p_objEmpCacheManager.DataSource != null)
                    {
                        // Offline lookup filters the cached table on empid_chr, using the same
                        // quote doubling as the lookup by number.
                        DataRow[] s_dtmEmps = ((DataTable)p_objEmpCacheManager.DataSource).Select("empid_chr = '" + strEmpID.Replace("'", "''") + "'");
                        if (s_dtmEmps != null && s_dtmEmps.Length > 0)
                        {
                            row = s_dtmEmps[0];
                        }
                        s_lngRes = 1;
                    }
                    s_lngRes = 0;
                }

                if (row != null)
                {
                    p_objEmployeeBase = SetValue(row);
                }
            }
            catch (Exception e)
            {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError(e);
            }

            return s_lngRes;
        }
        /// <summary>
        /// 返回填写人
        /// </summary>
        public static clsEmrEmployeeBase_VO m_objEmployee
        {
            get
            {
                // Copies ID, name, number, PYCODE and password from the global employee on first
                // read. Technical rank and level are left unset, unlike objects built by SetValue.
                if (_objEmployee == null)
                {
                    _objEmployee = new clsEmrEmployeeBase_VO();
                    _objEmployee.m_strEMPID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                    _objEmployee.m_strLASTNAME_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                    _objEmployee.m_strEMPNO_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR;
                    _objEmployee.m_strPYCODE_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strPYCODE_CHR;
                    _objEmployee.m_strEMPPWD_VCHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strPSW_CHR;
                    _objEmployee.m_intSTATUS_INT = 1;
                }
                return _objEmployee;
            }
        }

        /// <summary>
        /// 实时获得员工信息
        /// </summary>
        public static DataTable M_dtEmployee
        {
            get
            {
                if (_dtEmployee == null)
                {
                    Inf_clsEmployeeInfoSvc s_objTmpEmployee = clsServiceProxyFactory.Create<Inf_clsEmployeeInfoSvc>();
                    // The return code is ignored; a null table is fetched again on the next read.
                    s_objTmpEmployee.m_lngGetAllEmpoyeeInfo(out _dtEmployee, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtEmployee;
            }
        }
    }
}
