using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 就诊记录：节点取自 clsShowReportsSvc.m_mthLoadNodes2(flag 7)，打印该次就诊的挂号信息。
    /// </summary>
    public class clsSeeDoctor : clsDataBase
    {
        private DataRow m_drRegister = null;
        private clsMainData_VO m_objMD = null;
        private string m_strPatientID = "";

        public clsSeeDoctor()
        {
            strBillName = "就诊记录";
            strClassName = "就诊记录";
            strParentNodeName = "就诊记录";
            _ImageIndex = 1;
            UseFlag = 2;
            _IsShowPrint = true;
        }

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            m_strPatientID = objP.strPatientID;
            DataTable dt;
            long lngRes = new clsDataServer().m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out dt, 7);
            if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
            {
                _objDataArr = new clsMainData_VO[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _objDataArr[i] = new clsMainData_VO();
                    _objDataArr[i].strName = "就诊记录";
                    _objDataArr[i].strID = dt.Rows[i]["REPORTID"].ToString().Trim();
                    _objDataArr[i].strCreatDate = dt.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    _objDataArr[i].strOperator = "";
                }
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        /// <summary>
        /// 取该次就诊（objMD.strID 为挂号ID）的挂号信息：患者的挂号记录中 registerid_chr 等于它的一行
        /// </summary>
        public override void m_mthBeginPrint(clsMainData_VO objMD, string p_strHjalririaId, string p_strHjalririaName, PrintDocument document)
        {
            base.m_mthBeginPrint(objMD, p_strHjalririaId, p_strHjalririaName, document);
            m_objMD = objMD;
            m_drRegister = null;
            DataTable dt;
            long lngRes = new clsDataServer().m_mthGetRegisterInfo(m_strPatientID, p_strHjalririaId, out dt);
            if (lngRes > 0 && dt != null && dt.Columns.Contains("registerid_chr"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["registerid_chr"].ToString().Trim() == objMD.strID)
                    {
                        m_drRegister = dr;
                        break;
                    }
                }
            }
        }

        public override void m_mthPrintPage(PrintPageEventArgs e)
        {
            if (e == null || m_objMD == null)
            {
                return;
            }
            Font font = new Font("宋体", 11);
            float x = e.MarginBounds.Left;
            float y = e.MarginBounds.Top;
            e.Graphics.DrawString(m_objMD.strName + "  " + m_objMD.strCreatDate, new Font("宋体", 14, FontStyle.Bold), Brushes.Black, x, y);
            y += 30;
            if (m_drRegister != null)
            {
                foreach (DataColumn dc in m_drRegister.Table.Columns)
                {
                    e.Graphics.DrawString(dc.ColumnName + "：" + m_drRegister[dc].ToString().Trim(), font, Brushes.Black, x, y);
                    y += 20;
                    if (y > e.MarginBounds.Bottom) break;
                }
            }
            e.HasMorePages = false;
        }
    }
}
