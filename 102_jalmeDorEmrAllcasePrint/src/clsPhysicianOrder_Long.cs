using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 长期医嘱单(病人每次住院一条记录, 按住院登记号取医嘱, 由 PhysicianOrder_LongPrintTool 打印)
    /// </summary>
    public class clsPhysicianOrder_Long : clsDataBase
    {
        private PhysicianOrder_LongPrintTool m_objPrintTool;
        /// <summary>
        /// 住院登记号 -> 病人信息(取数时记下, 打印时交给打印工具)
        /// </summary>
        private Dictionary<string, clsEmrPatient_VO> m_dicPatient = new Dictionary<string, clsEmrPatient_VO>();

        public clsPhysicianOrder_Long()
        {
            strBillName = "长期医嘱单";
            strClassName = "长期医嘱单";
            _ImageIndex = 1;
            strParentNodeName = "医嘱单";
        }

        #region 获取主数据结果集
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            if (objP == null) return 0;
            if (base.UseFlag == 2)//病历
            {
                s_mthGetInHjalririaData(objP, p_strHjalririaId, strBillName, m_dicPatient, ref _objDataArr);
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        /// <summary>
        /// 取病人的住院记录(Ipd.Interface.dll 的 clsBIHOrderInterface.m_lngGetBeInHjalririaInfo), 每次住院一条:
        /// strID 为住院登记号, strCreatDate 为入院时间; 病人信息记入 p_dicPatient
        /// </summary>
        internal static void s_mthGetInHjalririaData(clsParameter_VO objP, string p_strHjalririaId, string p_strBillName,
            Dictionary<string, clsEmrPatient_VO> p_dicPatient, ref clsMainData_VO[] p_objDataArr)
        {
            if (string.IsNullOrEmpty(objP.strPatientID)) return;
            DataTable dtbResult = null;
            try
            {
                System.Reflection.Assembly objAssembly = System.Reflection.Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
                dynamic objBIHOrder = objAssembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
                objBIHOrder.m_lngGetBeInHjalririaInfo(objP.strPatientID, p_strHjalririaId, out dtbResult);
            }
            catch (Exception err)
            {
                new clsLogText().LogError(err);
            }
            if (dtbResult == null || dtbResult.Rows.Count < 1 || !dtbResult.Columns.Contains("registerid_chr")) return;

            p_objDataArr = new clsMainData_VO[dtbResult.Rows.Count];
            for (int i = 0; i < dtbResult.Rows.Count; i++)
            {
                DataRow dr = dtbResult.Rows[i];
                clsEmrPatient_VO objPatient = new clsEmrPatient_VO();
                objPatient.m_strPATIENTID_CHR = objP.strPatientID;
                objPatient.m_strREGISTERID_CHR = dr["registerid_chr"].ToString().Trim();
                //表头列名与 Ipd.Base.Gui PhysicianOrder_Long 的表头查询一致
                objPatient.m_strHISInPatientID = s_strGetValue(dr, "INPATIENTID", s_strGetValue(dr, "inpatientid_chr", ""));
                objPatient.m_strNAME_VCHR = s_strGetValue(dr, "PATIENTNAME", "");
                objPatient.m_strSEX_CHR = s_strGetValue(dr, "PATIENTSEX", "");
                objPatient.m_strAGELONG_CHR = s_strGetValue(dr, "PATIENTAGE", "");
                objPatient.m_strAreaName = s_strGetValue(dr, "CURRENTAREANAME", "");
                objPatient.m_strCODE_CHR = s_strGetValue(dr, "CURRENTBEDNO", "");
                p_dicPatient[objPatient.m_strREGISTERID_CHR] = objPatient;

                p_objDataArr[i] = new clsMainData_VO();
                p_objDataArr[i].strName = p_strBillName;
                p_objDataArr[i].strID = objPatient.m_strREGISTERID_CHR;
                p_objDataArr[i].strCreatDate = s_strGetValue(dr, "inpatient_dat", objPatient.m_strREGISTERID_CHR);
                p_objDataArr[i].strInHjalririaDate = objPatient.m_strHISInPatientID;
                p_objDataArr[i].strOperator = "";
            }
        }

        private static string s_strGetValue(DataRow p_dr, string p_strColumn, string p_strDefault)
        {
            if (!p_dr.Table.Columns.Contains(p_strColumn) || p_dr[p_strColumn] == DBNull.Value) return p_strDefault;
            return p_dr[p_strColumn].ToString().Trim();
        }

        /// <summary>
        /// 按住院登记号取病人信息(没有取数记录时只带登记号)
        /// </summary>
        internal static clsEmrPatient_VO s_objGetPatient(Dictionary<string, clsEmrPatient_VO> p_dicPatient, clsMainData_VO objMD)
        {
            clsEmrPatient_VO objPatient;
            if (!p_dicPatient.TryGetValue(objMD.strID ?? "", out objPatient))
            {
                objPatient = new clsEmrPatient_VO();
                objPatient.m_strREGISTERID_CHR = objMD.strID;
                objPatient.m_strHISInPatientID = objMD.strInHjalririaDate;
            }
            return objPatient;
        }
        #endregion

        #region 打印方法
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc);
            m_objPrintTool = new PhysicianOrder_LongPrintTool();
            m_objPrintTool.m_strHjalririaID = p_strHjalririaId;
            m_objPrintTool.m_mthSetPrintInfo(s_objGetPatient(m_dicPatient, objMD), DateTime.Now);
            m_objPrintTool.m_mthInitPrintTool(null);
            m_objPrintTool.m_mthInitPrintContent();
            m_objPrintTool.m_mthBeginPrint(null);
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintPage(e);
            }
            base.m_mthPrintPage(e);
        }

        public override void m_mthEndPrint()
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(null);
                m_objPrintTool.m_mthDisposePrintTools(null);
                m_objPrintTool = null;
            }
            base.m_mthEndPrint();
        }
        #endregion
    }
}
