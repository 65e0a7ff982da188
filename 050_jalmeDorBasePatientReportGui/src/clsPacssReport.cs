using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 检查报告（PACS）：节点取自 clsShowReportsSvc.m_mthLoadNodes2(flag 5)，报告内容取自 m_mthGetPacsInfo，
    /// 以文字形式打印/预览。
    /// </summary>
    public class clsPacssReport : clsDataBase
    {
        /// <summary>
        /// 当前报告（m_mthGetPacsReport 取得）
        /// </summary>
        public clsImageReportPrintValue objItem = null;
        /// <summary>
        /// 登录医院ID
        /// </summary>
        public string strHosID = "";
        private int m_intLine = 0;

        public clsPacssReport()
        {
            strBillName = "PACS";
            strClassName = "检查报告";
            strParentNodeName = "检查报告";
            _ImageIndex = 3;
            UseFlag = 2;
            _IsShowPrint = true;
        }

        public override long m_mthGetMainData(clsParameter_VO objP, string p_strHjalririaId)
        {
            DataTable dt;
            long lngRes = new clsDataServer().m_mthLoadNodes(objP.strPatientID, p_strHjalririaId, out dt, 5);
            if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
            {
                _objDataArr = new clsMainData_VO[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _objDataArr[i] = new clsMainData_VO();
                    _objDataArr[i].strName = "检查报告";
                    _objDataArr[i].strID = dt.Rows[i]["REPORTID"].ToString().Trim();
                    _objDataArr[i].strCreatDate = dt.Rows[i]["MODIFY_DAT"].ToString().Trim();
                    _objDataArr[i].strOperator = "";
                }
            }
            return base.m_mthGetMainData(objP, p_strHjalririaId);
        }

        /// <summary>
        /// 取报告内容，返回用于预览的打印文档
        /// </summary>
        public PrintDocument m_mthGetPacsReport(clsMainData_VO objMD, string p_strHjalririaId)
        {
            objItem = null;
            try
            {
                Inf_clsShowReportsSvc objSvc = clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>();
                objSvc.m_mthGetPacsInfo(null, objMD.strID, "", p_strHjalririaId, out objItem);
            }
            catch (Exception e)
            {
                new clsLogText().LogError(e);
            }
            PrintDocument document = new PrintDocument();
            document.BeginPrint += delegate { m_mthPacsReport_BeginPrint(); };
            document.PrintPage += delegate(object sender, PrintPageEventArgs e) { m_mthPacsReport_PrintPage(e); };
            return document;
        }

        public void m_mthPacsReport_BeginPrint()
        {
            m_intLine = 0;
        }

        /// <summary>
        /// 逐行打印报告；一页放不下时续页
        /// </summary>
        public void m_mthPacsReport_PrintPage(PrintPageEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if (objItem == null)
            {
                e.Graphics.DrawString("无检查报告", new Font("宋体", 12), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
                e.HasMorePages = false;
                return;
            }
            string[] strLines = new string[] {
                objItem.m_strHjalririaName + " " + objItem.m_strReportTitle,
                "姓名：" + objItem.m_strPatientName + "  性别：" + objItem.m_strPatientSex + "  年龄：" + objItem.m_strPatientAge,
                "病历号：" + objItem.m_strPatientNO + "  住院号：" + objItem.m_strInHjalririaNO + "  科别：" + objItem.m_strOffice + "  床号：" + objItem.m_strBedNO,
                "检查日期：" + objItem.m_strExamineDate + "  检查项目：" + objItem.m_strExamineName,
                "临床诊断：" + objItem.m_strClinicDiagnose,
                "检查所见：",
                objItem.m_strExamineDesc,
                "检查提示：",
                objItem.m_strExaminePrompt,
                "报告医师：" + objItem.m_strReportDoctor + "  报告日期：" + objItem.m_strReportDate,
                "审核医师：" + objItem.m_strConfirmDoctor + "  审核日期：" + objItem.m_strConfirmDate
            };
            Font font = new Font("宋体", 11);
            float y = e.MarginBounds.Top;
            while (m_intLine < strLines.Length)
            {
                SizeF size = e.Graphics.MeasureString(strLines[m_intLine] ?? "", font, e.MarginBounds.Width);
                if (y + size.Height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                {
                    e.HasMorePages = true;
                    return;
                }
                e.Graphics.DrawString(strLines[m_intLine] ?? "", font, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, size.Height));
                y += size.Height + 4;
                m_intLine++;
            }
            e.HasMorePages = false;
            m_intLine = 0;
        }
    }
}
