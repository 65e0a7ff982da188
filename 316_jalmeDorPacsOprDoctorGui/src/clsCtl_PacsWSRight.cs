/*
 * Controls the report-image window. The constructor reads setting 9001 into a double-screen flag,
 * Set_GUI_Apperance binds the viewer form, and m_mthFormLoad acts on the flag. m_mthSendReport
 * turns a captured image into a picture value object. It then appends that object, with a numbered
 * list item, to one of two image lists on the viewer's main form, chosen by that form's first
 * radio button. Set_GUI_Apperance must run before the other methods, because they read
 * m_objViewer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using System.IO;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Print.Gui;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 检查报告窗口控制
    /// </summary>
    public class clsCtl_PacsWSRight : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance and null until then, so m_mthFormLoad,
        /// m_strCreateNewItemName and m_mthSendReport depend on that call having happened.
        /// </summary>
        frmPacsWSRightNew m_objViewer;
        private clsDcl_PacsWSRight objSvc = null;
        public jalmeDor.Pacs.ValueObject.clsImageReportInfo IRInfo_VO;
        public ArrayList DelArr = null;
        //WSV7.0.2.8将医院名称由常量改为变量 ADD START
        public string strHjalririaName = "";
        //WSV7.0.2.8 ADD END
        public jalmeDor.Pacs.ValueObject.clsImageReportInfo m_objIR_VO = null;


      
        public static System.Drawing.SizeF m_szImage;

        public int m_intDoubleScreenFlag = 0;

        public clsSeriesCheckDateUID_VO[] m_objSeriesCheckDateUID_VO = null;



        /// <summary>
        /// Public, so other code can read it; it is true only while m_mthSendReport adds the new
        /// item to one of the lists.
        /// </summary>
        public bool m_blnSendReportNow = false;


        public clsCtl_PacsWSRight()
        {

            string hjalririaid = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            objSvc = new clsDcl_PacsWSRight();

            try
            {
                string strTemp = null;

                // Setting "9001" is read for the current hjalriria. A missing, empty or non-numeric
                // value leaves the flag at 0, because the conversion error is swallowed by the
                // empty catch.
                strTemp = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9001", hjalririaid);
                if (strTemp != null && strTemp.Length > 0)
                {
                    m_intDoubleScreenFlag = System.Convert.ToInt32(strTemp);


                }
            }
            catch
            {
            }

        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmPacsWSRightNew.
            m_objViewer = (frmPacsWSRightNew)frmMDI_Child_Base_in;

        }
        public void m_mthFormLoad()
        {

            // Only the value 1 changes anything here. Minimizing first makes the Maximized
            // assignment a real state change even when the form was already maximized.
            if (m_intDoubleScreenFlag == 1)
            {
                m_objViewer.WindowState = FormWindowState.Minimized;
                m_objViewer.WindowState = FormWindowState.Maximized;
            }

        }

       
        internal string m_strCreateNewItemName()
        {
            // The name is the viewer's image count plus one, zero-padded to three digits: 4 images
            // give "005", and 999 give "1000", because PadLeft never truncates.
            return (m_objViewer.m_imgList.Images.Count + 1).ToString().PadLeft(3, '0');
        }

        
        public bool m_blnValidate()
        {
                return true;
        }


        public void m_mthSendReport(System.Drawing.Image image)
        {

            frmPacsWSLeftNew mainForm = m_objViewer.MainFrmControl;
            MemoryStream strem = new MemoryStream();
            // The value object keeps the image twice: as the Image itself and as its BMP-encoded
            // bytes.
            image.Save(strem, System.Drawing.Imaging.ImageFormat.Bmp);
            byte[] buffer = strem.ToArray();

            jalmeDor.Pacs.ValueObject.clsImageReportPicture objMainImgVO = new jalmeDor.Pacs.ValueObject.clsImageReportPicture();
            objMainImgVO.m_objImage = image;
            objMainImgVO.m_fltHeight = image.Height;
            objMainImgVO.m_fltWidth = image.Width;
            objMainImgVO.m_objByteArr = buffer;
            string strNewName;


            strNewName = m_strCreateNewItemName();

            m_blnSendReportNow = true;
            ListViewItem objLvwItem = new ListViewItem(strNewName);
             objLvwItem.Tag = objMainImgVO;

            // With m_rdo1 checked, the picture goes to the black list and m_lvwImage1; otherwise
            // it goes to the color list and m_lvwImage2. Either way the list item's Tag holds the
            // same value object.
            if (mainForm.m_rdo1.Checked)
            {
                mainForm.m_ctlBlackImageList.Add(objMainImgVO);

                mainForm.m_lvwImage1.Items.Add(objLvwItem);
            }

            else
            {
                mainForm.m_ctlColorImageList.Add(objMainImgVO);

                mainForm.m_lvwImage2.Items.Add(objLvwItem);
            }

            m_blnSendReportNow = false;

        }
    }
}
