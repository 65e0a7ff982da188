/*
 * Prints a health-code label with the QR image, the hjalriria name and the patient name on a
 * custom paper size. It also fills patient fields from a scanned electronic medical-insurance code
 * and toggles the patient detail panel. BeginPrint sets the paper and printer before PrintPage
 * draws. Both read the same width, height and direction fields, so a direction of 1 swaps the
 * paper dimensions in one and rotates the drawing in the other. The scan handler loads an
 * interface assembly at run time and, when it gets a result, passes control to the ID-card leave
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Opd.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.Reflection;
using jalmeDor.Ins.Interface;

using Newtonsoft.Json;
using System.Drawing.Printing;
namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 患者数据输入
    /// </summary>
    public partial class frmPatient : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 零指针打印自定义纸型
        private void printDocument2_BeginPrint(object sender, PrintEventArgs e)
        {

            // PaperSize takes whole hundredths of an inch, so the float sizes are truncated; for
            // example 200.7 becomes 200.
            int pageWidth = (int)qrCodePrintWidth;//设置页面宽度
            int pageHeight = (int)qrCodePrintHeight;//设置页面高度
            // Direction 1 swaps width and height here, and PrintPage rotates its drawing to match
            // the swapped paper.
            if (qrCodePrintDirection == 1)
            {
                float tmp = qrCodePrintWidth;
                pageWidth = (int)qrCodePrintHeight;
                pageHeight = (int)tmp;
            }
            PaperSize pSize = new PaperSize("健康码打印", pageWidth, pageHeight);
            printDocument2.DefaultPageSettings.PaperSize = pSize;
            // The job goes to the printer with this name, replacing whatever printer the document
            // had set.
            printDocument2.PrinterSettings.PrinterName = "健康码";
        }
        #endregion


        /// <summary>
        /// 输入人群分类，检查人群分类是否与原患者的分类相等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRQFL_Leave(object sender, EventArgs e)
        {
            // Returns early when no earlier patient is loaded, when the typed name no longer
            // matches that patient, or when the category is unchanged.
            if (this.OldPatient_VO == null)
            {
                return;
            }

            if (this.OldPatient_VO.strPatientName != txtPatientName.Text.Trim())
            {
                return;
            }

            if (this.OldPatient_VO.strPatientCategory == cmbRQFL.txtValuse.Trim())
            {
                return;
            }

        }

        private void cmbRQFL_m_evtChange(object sender, EventArgs e)
        {

        }

        private void btnEleYBQrcode_Click(object sender, EventArgs e)
        {

            // System parameter 1000 for the current hjalriria decides which insurance config
            // section supplies the gate value and which card classify code goes to the scan.
            string strHSPCode = clsGlobalParameterSettingTool.s_strGetSysParameter("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //扫描电子医保码
            string importConfigAPICode = "";
            string cardClassify = "01201"; //证件类型(默认社保卡)

            if (strHSPCode == "005")
            {
                importConfigAPICode = clsGlobalParameterSettingTool.s_strGetSysConfigValue("GZYBAPI", "ELEQRCODEURL", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else if (strHSPCode == "007" || strHSPCode == "027")
            {
                importConfigAPICode = clsGlobalParameterSettingTool.s_strGetSysConfigValue("GDSYBAPI", "ELEQRCODEURL", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else if (strHSPCode == "020")
            {
                importConfigAPICode = "020"; //测试使用
                cardClassify = "102";
            }
            // This runs after the branch, so code 007 ends with 01103 instead of the default
            // 01201.
            if (strHSPCode == "007") cardClassify = "01103";//广东省

            // Any other hjalriria code leaves this empty, and the button then does nothing.
            if (!string.IsNullOrEmpty(importConfigAPICode))
            {
                // The assembly is loaded from the start folder and called through dynamic, so a
                // missing type or method shows up only at run time as an exception.
                Assembly objfrmInsInterface = Assembly.LoadFrom(Application.StartupPath + "\\Ins.Interface.dll");
                dynamic objInsInterface = objfrmInsInterface.CreateInstance("jalmeDor.Ins.Interface.clsInsInterface");
                // The scan gets the parameter 1000 value again, an empty second argument and the
                // chosen card classify; a null result leaves the form untouched.
                clsGlobalPatientBaseInfo_VO objPatient = objInsInterface.SacnElecQrCode(clsGlobalParameterSettingTool.s_strGetSysParameter("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), "", cardClassify);
                if (objPatient == null)
                {
                    return;
                }
                txtPatientName.Text = objPatient.m_strName;
                txtIDCard.Text = objPatient.m_strPatientCardNO;
                // Re-running the ID-card leave handler lets the form react to the filled card
                // number as if the user had typed it.
                TxtIDCard_LostFocus(null, null);

            }
        }

        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = new Font("宋体", 8);
            Font font2 = new Font("宋体", 9);
            Font font3 = new Font("宋体", 8);

            float pageWidth = qrCodePrintWidth;//页面宽度
            float pageHeight = qrCodePrintHeight;//页面高度
            //纵向打印时需要 rotate and shift axis 
            if (qrCodePrintDirection == 1)
            {
                // Moving the origin down by the print width and turning -90 degrees makes drawing
                // x run up the swapped paper, so the unswapped width below still spans the label.
                e.Graphics.TranslateTransform(0, qrCodePrintWidth);
                e.Graphics.RotateTransform(-90);
            }
            float tmpWidth = 3;
            float tmpHeight = 5;

            // The QR image always fills a fixed 140 by 140 box at (10,10), whatever the page size.
            e.Graphics.DrawImage(picQRCode.Image, 10, 10, 140, 140);


            //打印医院名称
            tmpWidth = (pageWidth - e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, font).Width + 2) / 2;
            // x is half the leftover width; for example, a page 200 wide and text 58 wide gives
            // (200-58+2)/2 = 72.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, font, Brushes.Black, tmpWidth, 10);
            // tmpHeight goes from 5 to 140, the y of the patient name row.
            tmpHeight += 135;

            //打印患者姓名
            tmpWidth = ((pageWidth - e.Graphics.MeasureString(txtPatientName.Text.Trim(), font2).Width) / 2);
            // Centered the same way as the hjalriria name, but in the 9-point font.
            e.Graphics.DrawString(txtPatientName.Text.Trim(), font2, Brushes.Black, tmpWidth, tmpHeight);
        }

        private void m_mthPatientDetailInfo()
        {
            // True means the panel is open, so this branch collapses it to zero height; the flag
            // flips afterwards so the next call does the opposite.
            if (m_blnDetail)
            {
                //关闭详细信息
                gpbParticular.Height = 0;
                linkOpenDetail.Image = jalmeDor.Base.Control.Resources.ResourceExtensions.getImage("展开");
                linkOpenDetail.Text = "展开";
            }
            else
            {
                //打开详细信息
                gpbParticular.Height = PatientDetailHeight;
                linkOpenDetail.Image = jalmeDor.Base.Control.Resources.ResourceExtensions.getImage("收起");
                linkOpenDetail.Text = "收起";
            }
            m_blnDetail = !m_blnDetail;

        }

        #region 清除资源
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is released here, and only on explicit
            // disposal; the base class then handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
