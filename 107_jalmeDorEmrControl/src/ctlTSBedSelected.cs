using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Control
{
    /// <summary>
    /// 控件名称:床位号输入框 (病区床位表由 clsPatientSelectedBaseInfoDomain.m_objGetInBedInfo* 取得)
    /// CTL名称: ctlTSBedSelected
    /// </summary>
    public class ctlTSBedSelected : ctlTSTextBoxItemSelected
    {
        // 列ID
        private const string c_strBedIdString = "BEDID_CHR";// --床位ID
        private const string c_strBedCodeString = "CODE_CHR";// --床号
        private const string c_strPatientNameString = "LASTNAME_VCHR";// --病人姓名
        private const string c_strInpatientIdString = "HISINPATIENTID_CHR";// --住院号

        //显示列名称
        private const string c_strBedIdColumnName = "ID";
        private const string c_strBedCodeColumnName = "床号";
        private const string c_strPatientNameColumnName = "姓名";
        private const string c_strInpatientIdColumnName = "住院号";

        public ctlTSBedSelected()
        {
        }

        #region 方法
        /// <summary>
        /// 当前选中床位对应的床位对象(含在床病人);未选中时返回null
        /// </summary>
        public clsEmrBed_VO m_objGetEmrBed()
        {
            DataRow row = m_objGetSelectedRow(c_strBedIdString);
            if (row == null) return null;
            return s_objGetEmrBed_VO(row);
        }

        /// <summary>
        /// 按住院号查找床位并选中
        /// </summary>
        /// <param name="p_strInpatientId">住院号</param>
        /// <returns>找到返回true</returns>
        public bool m_blnFindEmrBedByInpatientId(string p_strInpatientId)
        {
            DataRow row = m_objGetSelectedRow(p_strInpatientId, c_strInpatientIdString);
            if (row == null) return false;
            m_mthSelectItem(row[c_strBedIdString].ToString().Trim());
            return true;
        }

        /// <summary>
        /// 将床位表(m_lngGetInBedInfo*)的一行转换成clsEmrBed_VO对象;空床的 m_objInbedPatient 为null
        /// </summary>
        public static clsEmrBed_VO s_objGetEmrBed_VO(DataRow p_rowResult)
        {
            clsEmrBed_VO objBedVO = new clsEmrBed_VO();
            DataRow objBedRow = p_rowResult;
            int i = 0; double dblTemp = 0; DateTime dtDefault = new DateTime(1900, 1, 1);
            objBedVO.m_objInbedPatient = new clsEmrInBedPatient_VO();//在床病人对象
            objBedVO.m_strBEDID_CHR = m_strGetValue(objBedRow, "BEDID_CHR");
            objBedVO.m_strAREAID_CHR = m_strGetValue(objBedRow, "AREAID_CHR");
            objBedVO.m_strCODE_CHR = m_strGetValue(objBedRow, "CODE_CHR");
            objBedVO.m_strAREANAME_VCHR = m_strGetValue(objBedRow, "AREANAME_VCHR");
            if (int.TryParse(m_strGetValue(objBedRow, "BEDSTATUS_INT"), out i)) objBedVO.m_intSTATUS_INT = i; else objBedVO.m_intSTATUS_INT = 1;
            if (double.TryParse(m_strGetValue(objBedRow, "RATE_MNY"), out dblTemp)) objBedVO.m_dblRATE_MNY = dblTemp; else objBedVO.m_dblRATE_MNY = 1;
            if (int.TryParse(m_strGetValue(objBedRow, "SEX_INT"), out i)) objBedVO.m_intSEX_INT = i; else objBedVO.m_intSEX_INT = 0;
            if (int.TryParse(m_strGetValue(objBedRow, "CATEGORY_INT"), out i)) objBedVO.m_intCATEGORY_INT = i; else objBedVO.m_intCATEGORY_INT = 1;
            if (double.TryParse(m_strGetValue(objBedRow, "AIRRATE_MNY"), out dblTemp)) objBedVO.m_dblAIRRATE_MNY = dblTemp; else objBedVO.m_dblAIRRATE_MNY = 1.0;
            objBedVO.m_strCHARGEITEMID_CHR = m_strGetValue(objBedRow, "CHARGEITEMID_CHR");
            //病人信息
            if (!objBedRow.Table.Columns.Contains("PATIENTID_CHR") || objBedRow["PATIENTID_CHR"] is DBNull)
            {
                objBedVO.m_objInbedPatient = null;
                return objBedVO;
            }
            clsEmrInBedPatient_VO objPt = objBedVO.m_objInbedPatient;
            objPt.m_strPATIENTID_CHR = m_strGetValue(objBedRow, "PATIENTID_CHR");
            objPt.m_strINPATIENTID_CHR = m_strGetValue(objBedRow, "EMRINPATIENTID");
            objPt.m_strINPATIENT_DAT = m_strGetValue(objBedRow, "EMRINPATIENTDATE");
            if (int.TryParse(m_strGetValue(objBedRow, "STATE_INT"), out i)) objPt.m_intSTATE_INT = i; else objPt.m_intSTATE_INT = 3;
            if (int.TryParse(m_strGetValue(objBedRow, "NURSING_CLASS"), out i)) objPt.m_intNurseClass = i; else objPt.m_intNurseClass = -1;
            objPt.m_strLASTNAME_VCHR = m_strGetValue(objBedRow, "LASTNAME_VCHR");
            objPt.m_strSEX_CHR = m_strGetValue(objBedRow, "SEX_CHR");
            objPt.m_strBIRTH_DAT = m_strGetValue(objBedRow, "BIRTH_DAT");
            objPt.m_strREGISTERID_CHR = m_strGetValue(objBedRow, "REGISTERID_CHR");
            objPt.m_strDEPTID_CHR = m_strGetValue(objBedRow, "DEPTID_CHR");
            objPt.m_strAREAID_CHR = m_strGetValue(objBedRow, "AREAID_CHR");
            objPt.m_strCODE_CHR = m_strGetValue(objBedRow, "CODE_CHR");
            objPt.m_strBEDID_CHR = m_strGetValue(objBedRow, "BEDID_CHR");
            objPt.m_strEXTENDID_VCHR = m_strGetValue(objBedRow, "HISINPATIENTID_CHR");
            if (int.TryParse(m_strGetValue(objBedRow, "INPATIENTCOUNT_INT"), out i)) objPt.m_intINPATIENTCOUNT_INT = i; else objPt.m_intINPATIENTCOUNT_INT = 1;
            if (int.TryParse(m_strGetValue(objBedRow, "PSTATUS_INT"), out i)) objPt.m_intPSTATUS_INT = i; else objPt.m_intPSTATUS_INT = 1;
            objPt.m_strEMRInPatientID = m_strGetValue(objBedRow, "EMRINPATIENTID");
            objPt.m_strHISInPatientID = m_strGetValue(objBedRow, "HISINPATIENTID_CHR");
            DateTime dtValue;
            if (DateTime.TryParse(m_strGetValue(objBedRow, "EMRINPATIENTDATE"), out dtValue)) objPt.m_dtmEMRInDate = dtValue; else objPt.m_dtmEMRInDate = dtDefault;
            if (DateTime.TryParse(m_strGetValue(objBedRow, "HISINPATIENTDATE"), out dtValue)) objPt.m_dtmHISInDate = dtValue; else objPt.m_dtmHISInDate = dtDefault;
            //计算年龄
            int intAge = 0;
            string strAge = Pub.Utility.clsCalculateAge.s_strCalAge(objPt.m_strBIRTH_DAT, objPt.m_dtmHISInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAge);
            objPt.m_strAGESHORT_CHR = strAge;
            objPt.m_strAGELONG_CHR = strAge;
            objPt.m_intAge = intAge;
            objPt.m_strCaseDoctorId = m_strGetValue(objBedRow, "CASEDOCTOR_CHR");
            objPt.m_strCaseDoctorName = m_strGetValue(objBedRow, "CASEDOCTORNAME");
            objPt.m_strDiagnos = m_strGetValue(objBedRow, "DIAGNOSE_VCHR");
            objPt.m_strPatientCardID_VCHR = m_strGetValue(objBedRow, "PATIENTCARDID_CHR");
            return objBedVO;
        }

        private static string m_strGetValue(DataRow p_row, string p_strColumn)
        {
            if (!p_row.Table.Columns.Contains(p_strColumn)) return string.Empty;
            return p_row[p_strColumn].ToString();
        }

        /// <summary>
        /// 定制显示列
        /// </summary>
        protected override clsColumnsSetting[] m_objGetColumnsSetting()
        {
            List<clsColumnsSetting> objColumns = new List<clsColumnsSetting>(4);

            clsColumnsSetting objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strBedIdString;
            objColumn.m_strColumnName = c_strBedIdColumnName;
            objColumn.IsVisble = false;
            objColumn.m_intWidth = 0;
            objColumns.Add(objColumn);//床位ID

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strBedCodeString;
            objColumn.m_strColumnName = c_strBedCodeColumnName;
            objColumn.m_intWidth = 60;
            objColumn.m_enmHorizontalAlignment = HorizontalAlignment.Center;
            objColumns.Add(objColumn);//床号

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strPatientNameString;
            objColumn.m_strColumnName = c_strPatientNameColumnName;
            objColumn.m_intWidth = 80;
            objColumns.Add(objColumn);//姓名

            objColumn = new clsColumnsSetting();
            objColumn.m_strColumnId = c_strInpatientIdString;
            objColumn.m_strColumnName = c_strInpatientIdColumnName;
            objColumn.m_intWidth = 90;
            objColumns.Add(objColumn);//住院号
            return objColumns.ToArray();
        }
        #endregion
    }
}
