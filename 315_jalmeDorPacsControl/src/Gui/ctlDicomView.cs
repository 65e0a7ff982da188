/*
 * Shows the DICOM images of one registration in an embedded viewer. On Load the viewer is
 * initialised with a dictionary file. m_mthShowData then fetches a result table and image streams
 * through a service proxy and feeds the streams into the viewer. The mouse wheel either changes
 * the value passed to Manify or steps through the image stack. The viewer is initialised before
 * any images are shown because initialisation runs from the Load handler. strRegisterID and
 * m_strLabel hold the registration last shown and a caption built from its first result row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

using jalmeDor.Base.Control;
using jalmeDor.Pacs.Control.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pacs.Control.Gui
{
    public partial class ctlDicomView : ctlShareControlBase
    {
        public string strRegisterID;

        /// <summary>
        /// Set only by m_mthShowData when the result has rows; neither m_mthClearData nor a failed
        /// query resets it, so it can still describe the previous registration.
        /// </summary>
        public string m_strLabel = string.Empty;
        /// <summary>
        /// Recomputed on every plain wheel turn from the current image index, and used there only
        /// to decide whether the stack may step.
        /// </summary>
        private bool m_blnFirst;
        private bool m_blnLast;

        public ctlDicomView()
        {
            InitializeComponent();
            strRegisterID = string.Empty;
        }

        #region 初始化视图
        private void InitViewBox()
        {
            this.axViewBox.InitControl(string.Empty);

            string currPath = Assembly.GetExecutingAssembly().Location;
            string dirPath = Path.GetDirectoryName(currPath);
            // The dictionary is looked up in a 3rd folder beside the executing assembly; a
            // LoadDcmDict result of 0 means the load failed, and the user is then asked for
            // another file.
            string dictPath = dirPath + @"\3rd\dicom.dic";

            if (axViewBox.LoadDcmDict(dictPath) == 0)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "dic files (*.dic)|*.*";
                dlg.DefaultExt = ".dic";
                dlg.Title = "请选择有效的数据字典文件...";
                // If the dialog is cancelled, no second load is tried and the method goes on to
                // the default layout; only a failed second load returns early.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dictPath = dlg.FileName;
                    if (axViewBox.LoadDcmDict(dictPath) == 0)
                    {
                        MessageBox.Show("数据字典加载失败!");
                        return;
                    }
                }
            }

            //默认布局
            axViewBox.Arrange(1, 1);
        }
        #endregion

        public override void m_mthClearData()
        {
            this.axViewBox.ClearData();
            strRegisterID = string.Empty;
        }

        public override void m_mthShowData(string p_strRegisterID)
        {
            // The ID is stored before the query, so strRegisterID holds the requested registration
            // even when the query returns nothing.
            strRegisterID = p_strRegisterID;

            this.axViewBox.ClearData();
            DataTable dtbInformation = null;
            List<object> lstImageStream = null;

            Inf_clsPacsQuery pacsQuery = clsServiceProxyFactory.Create<Inf_clsPacsQuery>();

            long lngRes = pacsQuery.m_mthGetResult(this.strRegisterID, out dtbInformation, out lstImageStream, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // A result greater than 0 counts as success; otherwise the viewer stays cleared and
            // the label keeps its old text.
            if (lngRes > 0)
            {
                if (dtbInformation.Rows.Count > 0)
                {
                    m_strLabel = "最近一次检查项目 [category]  日期 [date]";
                    // Column 4 of the first row fills the category and column 0 fills the date.
                    m_strLabel = m_strLabel.Replace("[category]", dtbInformation.Rows[0][4].ToString());
                    m_strLabel = m_strLabel.Replace("[date]", dtbInformation.Rows[0][0].ToString());
                }

                if (lstImageStream != null && lstImageStream.Count > 0)
                {
                    foreach (object obj in lstImageStream)
                    {
                        this.axViewBox.AddImageFromStream(obj);
                    }
                }

                // Fitting and ApplyHqiService run once, after all streams have been added.
                this.axViewBox.CellsAutoFit();
                this.axViewBox.ApplyHqiService(0);
            }

            pacsQuery = null;
        }

        #region 影像显示窗体事件
        private void axViewBox_MouseWheelEvent(object sender, AxVBoxLib._DVBoxEvents_MouseWheelEvent e)
        {
            if ((e.nFlags & 8) == 8) //Ctrl被按下
            {
                float y;
                int nWidth, nHeight;

                y = 0; nWidth = 0; nHeight = 0;

                // Only y from cell 0 is used; the width and height are read and then ignored.
                axViewBox.GetCellGt(0, ref y, ref nWidth, ref nHeight);

                // A forward turn lowers y by 0.10 only while y is above 0.15, and every other case
                // raises it; for example 0.50 becomes 0.40 on a forward turn and 0.60 on a
                // backward one.
                if (e.zDelta > 0 && y > 0.15)
                {
                    y -= 0.10f;
                }
                else
                {
                    y += 0.10f;
                }

                axViewBox.Manify(0, y);
                axViewBox.ApplyHqiService(0);
            }
            else
            {
                // One standard notch of 120 gives a step of 1, while a smaller delta such as 60
                // gives 0 through integer division.
                int zDelta = e.zDelta / 120;

                int nImageIndex = axViewBox.GetImageIndexOfCell(0);
                m_blnFirst = (nImageIndex == 0);
                m_blnLast = (nImageIndex == (int)(axViewBox.GetImageCount() - 1));

                // Forward turns are skipped on the first image and backward turns on the last, so
                // the stack never steps past either end; for example, on image 0 with a step of 1,
                // Stack is not called.
                if (!m_blnFirst || zDelta <= 0)
                {
                    if (!m_blnLast || zDelta >= 0)
                    {
                        // The sign is inverted, so a forward step of 1 calls Stack(-1).
                        axViewBox.Stack(-zDelta);
                    }
                }

                axViewBox.ApplyHqiService(0);
            }
        }


        #endregion

        /// <summary>
        /// 控件加载事件
        /// </summary>
        private void ctlDicomView_Load(object sender, EventArgs e)
        {
            this.InitViewBox();
        }
        
    }
}
