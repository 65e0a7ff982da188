using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using jalmeDor.Base.PatientReport.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Allcase.Print
{
    /// <summary>
    /// 临时医嘱单(病人每次住院一条记录, 按住院登记号取医嘱, 由 PhysicianOrder_TempPrintTool 打印)
    /// </summary>
    public class clsPhysicianOrder_Temp : clsDataBase
    {
        private PhysicianOrder_TempPrintTool m_objPrintTool;
        /// <summary>
        /// 医院ID(打印工具按它取医嘱)
        /// </summary>
        private string m_strHjalririaID;
        private Dictionary<string, clsEmrPatient_VO> m_dicPatient = new Dictionary<string, clsEmrPatient_VO>();

        public clsPhysicianOrder_Temp(string p_strHjalririaID)
        {
            strBillName = "临时医嘱单";
            strClassName = "临时医嘱单";
            _ImageIndex = 1;
            strParentNodeName = "医嘱单";
            m_strHjalririaID = p_strHjalririaID;
        }

        #region 获取主数据结果集
        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            if (objP == null) return 0;
            if (base.UseFlag == 2)//病历
            {
                clsPhysicianOrder_Long.s_mthGetInHjalririaData(objP, p_strHjalririaId, strBillName, m_dicPatient, ref _objDataArr);
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }
        #endregion

        #region 打印方法
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument pdc)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, pdc);
            m_objPrintTool = new PhysicianOrder_TempPrintTool();
            m_objPrintTool.m_strHjalririaID = m_strHjalririaID;
            m_objPrintTool.m_mthSetPrintInfo(clsPhysicianOrder_Long.s_objGetPatient(m_dicPatient, objMD), DateTime.Now);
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
