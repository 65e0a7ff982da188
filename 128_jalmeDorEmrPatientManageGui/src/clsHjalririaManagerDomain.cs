using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.PatientManage.Gui
{
    /// <summary>
    /// 病人管理业务域: 科室/病区、床位与在床病人 (frmHRPExplorer; Emr.Doctor.Intohjalriria.Gui.Consult
    /// calls m_lngGetDeptInfoByEmp_All and m_lngGetAllDeptInfoByAttributeid by name).
    /// Every call goes through Inf_clsHjalririaManagerSvc with the global hjalriria id; exceptions
    /// are logged and give a result of 0.
    /// </summary>
    public class clsHjalririaManagerDomain : clsDomainController_Base
    {
        #region 科室/病区
        /// <summary>
        /// 当前医生所在医生组分配的病区
        /// </summary>
        public long m_lngGetAreaByDocID(string p_strEmpID, out clsEmrDept_VO[] p_objDeptArr)
        {
            p_objDeptArr = null;
            long lngRes = 0;
            try
            {
                DataTable dtbDept = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetAreaByDocID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strEmpID, out dtbDept);
                p_objDeptArr = m_objGetDeptArr(dtbDept);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工权限范围内的病区
        /// </summary>
        public long m_lngGetAreaByEmp(string p_strEmpID, bool p_blnJustInPatient, out clsEmrDept_VO[] p_objDeptArr)
        {
            p_objDeptArr = null;
            long lngRes = 0;
            try
            {
                DataTable dtbDept = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetAreaByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strEmpID, p_blnJustInPatient, out dtbDept);
                p_objDeptArr = m_objGetDeptArr(dtbDept);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 员工权限范围内的住院科室
        /// </summary>
        public long m_lngGetDeptInfoByEmp(string p_strEmpID, out clsEmrDept_VO[] p_objDeptArr)
        {
            return m_lngGetDeptInfoByEmp(p_strEmpID, true, out p_objDeptArr);
        }

        /// <summary>
        /// 员工权限范围内的全部科室(含非住院)
        /// </summary>
        public long m_lngGetDeptInfoByEmp_All(string p_strEmpID, out clsEmrDept_VO[] p_objDeptArr)
        {
            return m_lngGetDeptInfoByEmp(p_strEmpID, false, out p_objDeptArr);
        }

        private long m_lngGetDeptInfoByEmp(string p_strEmpID, bool p_blnJustInPatient, out clsEmrDept_VO[] p_objDeptArr)
        {
            p_objDeptArr = null;
            long lngRes = 0;
            try
            {
                DataTable dtbDept = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetDeptByEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strEmpID, p_blnJustInPatient, out dtbDept);
                p_objDeptArr = m_objGetDeptArr(dtbDept);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 指定专科属性的全部科室
        /// </summary>
        public long m_lngGetAllDeptInfoByAttributeid(string p_strAttributeID, out DataTable p_dtbDept)
        {
            p_dtbDept = null;
            long lngRes = 0;
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetAllDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strAttributeID, 1, out p_dtbDept);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        private static clsEmrDept_VO[] m_objGetDeptArr(DataTable p_dtbDept)
        {
            if (p_dtbDept == null) return null;
            List<clsEmrDept_VO> lstDept = new List<clsEmrDept_VO>(p_dtbDept.Rows.Count);
            int intTemp = 0;
            foreach (DataRow row in p_dtbDept.Rows)
            {
                clsEmrDept_VO objDept = new clsEmrDept_VO();
                objDept.m_strDEPTID_CHR = m_strGetValue(row, "DEPTID_CHR");
                objDept.m_strDEPTNAME_VCHR = m_strGetValue(row, "DEPTNAME_VCHR");
                objDept.m_strCODE_VCHR = m_strGetValue(row, "CODE_VCHR");
                objDept.m_strSHORTNO_CHR = m_strGetValue(row, "CODE_VCHR");
                objDept.m_strPYCODE_CHR = m_strGetValue(row, "PYCODE_CHR");
                objDept.m_strATTRIBUTEID = m_strGetValue(row, "ATTRIBUTEID");
                if (int.TryParse(m_strGetValue(row, "CATEGORY_INT"), out intTemp)) objDept.m_intCATEGORY_INT = intTemp;
                if (int.TryParse(m_strGetValue(row, "INPATIENTOROUTPATIENT_INT"), out intTemp)) objDept.m_intINPATIENTOROUTPATIENT_INT = intTemp;
                if (int.TryParse(m_strGetValue(row, "DEFAULT_INPATIENT_DEPT_INT"), out intTemp)) objDept.m_intDEFAULT_INPATIENT_DEPT_INT = intTemp;
                lstDept.Add(objDept);
            }
            return lstDept.ToArray();
        }

        private static string m_strGetValue(DataRow p_row, string p_strColumn)
        {
            if (!p_row.Table.Columns.Contains(p_strColumn)) return string.Empty;
            return p_row[p_strColumn].ToString();
        }
        #endregion

        #region 医生值班
        /// <summary>
        /// 登录医生当前是否值班
        /// </summary>
        public bool m_blnDoctorIsOnDuty()
        {
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                return objSvc.m_blnDoctorIsOnDuty(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex);
                return false;
            }
        }
        #endregion

        #region 病人
        /// <summary>
        /// 通过登记号查找住院病人(含住院记录)
        /// </summary>
        public long m_lngGetPatinetByRegisterID(string p_strRegisterID, out clsEmrInBedPatient_VO p_objPatient)
        {
            p_objPatient = null;
            long lngRes = 0;
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetPatinetByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, out p_objPatient);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 通过登记号取病人的详细资料 (109 数据共享工具按名调用)
        /// </summary>
        public long m_lngGetPatientInfoDetail(string p_strRegisterID, out clsEmrPatient_VO p_objPatient)
        {
            p_objPatient = null;
            long lngRes = 0;
            try
            {
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                lngRes = objSvc.m_lngGetPatientInfoDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, out p_objPatient);
            }
            catch (Exception ex)
            {
                lngRes = 0;
                new clsLogText().LogDetailError(ex);
            }
            return lngRes;
        }
        #endregion

        #region 床位列表
        /// <summary>
        /// 详细视图的列
        /// </summary>
        /// <param name="p_lsvBed">床位列表</param>
        /// <param name="p_intType">列方案(现只有0: 在院病人)</param>
        public void m_mthCreatedColumns(ListView p_lsvBed, int p_intType)
        {
            p_lsvBed.Columns.Clear();
            p_lsvBed.Columns.Add("床号", 60);
            p_lsvBed.Columns.Add("姓名", 80);
            p_lsvBed.Columns.Add("性别", 50);
            p_lsvBed.Columns.Add("年龄", 60);
            p_lsvBed.Columns.Add("住院号", 90);
            p_lsvBed.Columns.Add("入院日期", 100);
            p_lsvBed.Columns.Add("主管医生", 80);
            p_lsvBed.Columns.Add("诊断", 200);
        }

        /// <summary>
        /// 取科室(7)或病区(其它)的床位与在床病人, 填入床位列表, 返回病人状态计数
        /// </summary>
        /// <param name="p_objItem">科室或病区 (clsEmrDept_VO)</param>
        /// <param name="p_lsvBed">床位列表</param>
        /// <param name="p_intDisplay">4: 病区; 7: 科室</param>
        /// <returns>计数; 没有床位时为null</returns>
        internal clsBedStatusCount m_objLoadBedAndPatient(object p_objItem, ListView p_lsvBed, int p_intDisplay)
        {
            p_lsvBed.BeginUpdate();
            try
            {
                p_lsvBed.Items.Clear();
                clsEmrDept_VO objDept = p_objItem as clsEmrDept_VO;
                if (objDept == null) return null;

                DataTable dtbBeds = null;
                Inf_clsHjalririaManagerSvc objSvc = clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
                if (p_intDisplay == 7)
                    objSvc.m_lngGetInBedInfoByDeptID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, objDept.m_strDEPTID_CHR, out dtbBeds);
                else
                    objSvc.m_lngGetInBedInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, objDept.m_strDEPTID_CHR, false, out dtbBeds);
                if (dtbBeds == null || dtbBeds.Rows.Count == 0) return null;

                clsBedStatusCount objCount = new clsBedStatusCount();
                objCount.m_intTatolBedCount = dtbBeds.Rows.Count;
                foreach (DataRow row in dtbBeds.Rows)
                {
                    clsEmrBed_VO objBed = ctlTSBedSelected.s_objGetEmrBed_VO(row);
                    p_lsvBed.Items.Add(m_objGetBedItem(objBed, objCount));
                }
                return objCount;
            }
            catch (Exception ex)
            {
                new clsLogText().LogDetailError(ex);
                return null;
            }
            finally
            {
                p_lsvBed.EndUpdate();
            }
        }

        /// <summary>
        /// 一张床位的列表项: 图标键 = 性别_护理等级[_急|_危].gif (空床: 床位_空.gif), 第二列的Tag为图标索引
        /// </summary>
        private ListViewItem m_objGetBedItem(clsEmrBed_VO p_objBed, clsBedStatusCount p_objCount)
        {
            clsEmrInBedPatient_VO objPt = p_objBed.m_objInbedPatient;
            ListViewItem item = new ListViewItem(p_objBed.m_strCODE_CHR);
            string strKey = "床位_空.gif";
            if (objPt == null)
            {
                p_objCount.m_intEmptyBedCount++;
                item.SubItems.Add(string.Empty);
                for (int i = 0; i < 6; i++) item.SubItems.Add(string.Empty);
                item.Tag = null;
            }
            else
            {
                string strSex = objPt.m_strSEX_CHR != null && objPt.m_strSEX_CHR.Trim() == "女" ? "女" : "男";
                if (strSex == "女") p_objCount.m_intFemaleCount++; else p_objCount.m_intMaleCount++;

                string strLevel;
                switch (objPt.m_intNurseClass)
                {
                    case 0: strLevel = "特"; p_objCount.m_intSuperfineClassCount++; break;
                    case 1: strLevel = "一"; p_objCount.m_intFirstClassCount++; break;
                    case 2: strLevel = "二"; p_objCount.m_intsecondClassCount++; break;
                    case 3: strLevel = "三"; p_objCount.m_intThirdClassCount++; break;
                    default: strLevel = "无"; break;
                }
                string strState = string.Empty;
                if (objPt.m_intSTATE_INT == 1) { strState = "_危"; p_objCount.m_intDangerPatientCount++; }
                else if (objPt.m_intSTATE_INT == 2) { strState = "_急"; p_objCount.m_intVeryUrgentPatientCount++; }
                if (objPt.m_intSTATE_INT == 3 && objPt.m_intNurseClass == -1) p_objCount.m_intNormalPatientCount++;
                strKey = strSex + "_" + strLevel + strState + ".gif";

                item.Text = p_objBed.m_strCODE_CHR + " " + objPt.m_strLASTNAME_VCHR;
                item.SubItems.Add(objPt.m_strLASTNAME_VCHR);
                item.SubItems.Add(objPt.m_strSEX_CHR);
                item.SubItems.Add(objPt.m_strAGESHORT_CHR);
                item.SubItems.Add(objPt.m_strHISInPatientID);
                item.SubItems.Add(objPt.m_dtmHISInDate.Year > 1900 ? objPt.m_dtmHISInDate.ToString("yyyy-MM-dd") : string.Empty);
                item.SubItems.Add(objPt.m_strCaseDoctorName);
                item.SubItems.Add(objPt.m_strDiagnos);
                item.ToolTipText = "床号:" + p_objBed.m_strCODE_CHR + "\n姓名:" + objPt.m_strLASTNAME_VCHR + "\n住院号:" + objPt.m_strHISInPatientID + "\n诊断:" + objPt.m_strDiagnos;
                item.Tag = objPt;
            }
            int intImageIndex = m_intGetImageIndex(strKey);
            item.ImageIndex = intImageIndex;
            // 图标索引: m_mthViewMessage 加 1 得到带提示标记的同一图标
            item.SubItems[1].Tag = intImageIndex;
            return item;
        }

        private static List<string> s_lstBedPicKeys;

        /// <summary>
        /// 图标键在床位图标列表中的位置 (与 frmHRPExplorer 图标列表的键顺序相同)
        /// </summary>
        private static int m_intGetImageIndex(string p_strKey)
        {
            if (s_lstBedPicKeys == null)
            {
                List<string> lstKeys = new List<string>();
                lstKeys.Add("床位_空.gif");
                foreach (string strSex in new string[] { "男", "女" })
                    foreach (string strLevel in new string[] { "二", "三", "特", "无", "一" })
                        foreach (string strState in new string[] { "", "_急", "_危" })
                            foreach (string strMark in new string[] { "", "_1", "_2", "_3", "_12", "_13", "_23", "_123" })
                                lstKeys.Add(strSex + "_" + strLevel + strState + strMark + ".gif");
                s_lstBedPicKeys = lstKeys;
            }
            return s_lstBedPicKeys.IndexOf(p_strKey);
        }

        /// <summary>
        /// 分类显示: 只留下符合条件的病人
        /// </summary>
        /// <param name="p_lsvBed">床位列表</param>
        /// <param name="p_intType">6: 危重病人(病危/病急); 7: 特护病人(特级护理)</param>
        public void m_mthFiltering(ListView p_lsvBed, int p_intType)
        {
            p_lsvBed.BeginUpdate();
            for (int i = p_lsvBed.Items.Count - 1; i >= 0; i--)
            {
                clsEmrInBedPatient_VO objPt = p_lsvBed.Items[i].Tag as clsEmrInBedPatient_VO;
                bool blnKeep = false;
                if (objPt != null)
                {
                    if (p_intType == 6) blnKeep = objPt.m_intSTATE_INT == 1 || objPt.m_intSTATE_INT == 2;
                    else if (p_intType == 7) blnKeep = objPt.m_intNurseClass == 0;
                    else blnKeep = true;
                }
                if (!blnKeep) p_lsvBed.Items.RemoveAt(i);
            }
            p_lsvBed.EndUpdate();
        }
        #endregion
    }
}
