/*
 * Runs a DICOM image browser: the query button asks the controller for a series table and builds a
 * patient-to-series tree, and clicking a series node loads that series' images into the list, each
 * item tagged with its DataRow. Selecting a list item builds an archive file path from the row,
 * tries to read the image bytes through a reflection-loaded file manager, and falls back to the
 * row's own "image" bytes. Delete, restore and destroy send the selected image identifier to the
 * controller and update the list only on a positive result. Mouse events on the viewer zoom, pan
 * and drag shapes, and the Load handler must run first so that the controller knows this form and
 * the viewer has its dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Reflection;


using jalmeDor;

using jalmeDor.Base.Global.Info;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.FileProcessingLib;




namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmDicomImageManager : Form
    {
        #region

        /// <summary>
        /// Active cell, recorded on each left-button press in the viewer.
        /// </summary>
        private uint _active_cell_index;
        /// <summary>
        /// Press position, stored together with m_lastPoint on a left-button press.
        /// </summary>
        private int _pre_x;
        private int _pre_y;
        /// <summary>
        /// Also refreshed on every mouse move, so each drag step is measured from the previous
        /// event and not from the press point.
        /// </summary>
        private Point m_lastPoint;  // 最后鼠标按压点
        /// <summary>
        /// Set true when a left press lands on a shape; nothing here sets it back to false.
        /// </summary>
        public bool blnMoving;

      
        /// <summary>
        /// The Load handler gives it a reference back to this form before any query or image call
        /// is made.
        /// </summary>
        private clsCtl_DicomImageManager m_objController = new clsCtl_DicomImageManager();

        //已经放大缩小的倍数
        private float m_fltTotalScaleRate = 0f;

        //当前此次的倍数
        private float m_fltDefaultScaleRate = 0f;

        /// <summary>
        /// Placed between the row's imagedisk value and the year-month folder, so imagedisk must
        /// not end with a backslash or the path gets a doubled one.
        /// </summary>
        private const string m_strFilePath = @"\DcmImageArchive\";

      
        public frmDicomImageManager()
        {
            InitializeComponent();
        }


       
        #endregion



        //查询
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Clears the list, the viewer and every patient node so that a repeated query rebuilds
            // the tree instead of adding duplicates.
            this.m_lsvContent.Items.Clear();
            axViewBox.ClearData();
            this.m_trvPatient.Nodes[0].Nodes.Clear();

            // Column 1 is the grouping key used as the patient node text, and column 0 becomes the
            // child node text and its Tag.
            DataTable dtSeries = this.m_objController.m_objGetSeriesList();

            if (dtSeries != null)
            {
                TreeNode node = null;    //树状图的节点
                TreeNode Node = null;    //列表的节点
                string strPatientID = string.Empty; //表的病人ID
                bool blnFind = false;   //树状图里面是否存在该病人

                // Example: rows (S1,P1), (S2,P1), (S3,P2) give P1 with children S1 and S2, and P2
                // with child S3; each row scans the patient nodes already added.
                foreach (DataRow row in dtSeries.Rows)
                {
                    blnFind = false;

                    strPatientID = row[1].ToString();

                    foreach (TreeNode tNode in this.m_trvPatient.Nodes[0].Nodes)
                    {
                        // Compares the untrimmed column 1 text, which is also the text new patient
                        // nodes are created with, so the same value always lands under the same
                        // node.
                        if (tNode.Text == strPatientID)  //树状医院下，是否已经存在病人
                        {
                            node = new TreeNode(row[0].ToString().Trim());
                            node.Tag = row[0];
                            tNode.Nodes.Add(node);
                            blnFind = true;
                            break;
                        }
                    };

                    //树状图里不存在该病人
                    if (!blnFind)
                    {
                        // Patient nodes get no Tag, so NodeMouseClick ignores them just as it
                        // ignores the root; only series nodes carry a Tag.
                        node = new TreeNode(strPatientID); //添加树状图病人
                        Node = new TreeNode(row[0].ToString().Trim());  //添加树状病人列表series
                        Node.Tag = row[0];                             
                        node.Nodes.Add(Node);                          
                        this.m_trvPatient.Nodes[0].Nodes.Add(node);  
                    }

                }
            }

            // The root is expanded only when the query added at least one patient.
            if (m_trvPatient.Nodes[0].Nodes.Count > 0)
            {
                m_trvPatient.Nodes[0].Expand();
            }
        }

        //加载图形
        private void frmDicomImageManager_Load(object sender, EventArgs e)
        {       
            // Must come before InitViewBox and before any query, because the controller is handed
            // this form here.
            m_objController.m_objViewer = this;
            InitViewBox();
        }


        //点击T树状图节点，切换列表
        private void m_trvPatient_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Root and patient nodes have no Tag, so clicking them leaves the current list as
                // it is.
                if (e.Node.Tag != null)
                {
                    m_lsvContent.Items.Clear();

                    // Columns 0 to 2 fill the first three list columns and column 5 is the status;
                    // the selection handler later reads this same row by column names such as
                    // instanceuid, image and imagedisk.
                    DataTable dataList = m_objController.m_objGetImages(e.Node.Tag.ToString());

                    if (dataList != null)
                    {
                        ListViewItem item = null;

                        string strDcmCode = string.Empty;

                        foreach (DataRow row in dataList.Rows)
                        {
                            item = new ListViewItem(row[0].ToString());
                            item.SubItems.Add(row[1].ToString());
                            item.SubItems.Add(row[2].ToString());

                            // Status 1 shows as normal and every other value shows as deleted,
                            // matching the 1 and 2 written by restore and delete; the value must
                            // be convertible to int.
                            if (Convert.ToInt32(row[5]) == 1)
                            {
                                strDcmCode = "正常";
                            }
                            else
                            {
                                strDcmCode = "删除";
                            }

                            item.SubItems.Add(strDcmCode);   
                            // The whole DataRow is kept so that the selection handler can cast it
                            // back and build the file path.
                            item.Tag = row;
                            m_lsvContent.Items.Add(item);
                        }
                    }
                }
            }

            catch(Exception ex)
            {
                throw ex;
            }


        }

        // 默认项目处理
        private void m_mthSelectFirstItem()
        {
            // MultiSelect is off, so selecting item 0 replaces the current selection and fires
            // SelectedIndexChanged, which loads that item's image.
            if (m_lsvContent.Items.Count > 0)
            {
                m_lsvContent.Items[0].Selected = true;
            }
        }


        //删除状态
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // Only the first selected item is ever used, since the list allows a single selection.
            if (m_lsvContent.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选择需要删除的图片！");
                return;
            }

            ListViewItem selectedItem = m_lsvContent.SelectedItems[0];
            if (selectedItem != null)
            {
                // SubItems[1] holds the image identifier column; status 2 is written, and the
                // row's status text changes only when the controller returns a positive count.
                long lngRes = m_objController.m_lngUpdateImageStatus(selectedItem.SubItems[1].Text, 2);

                if (lngRes > 0)
                {
                    selectedItem.SubItems[3].Text = "删除";
                }

                // Selection then moves to the first item, which reloads its image into the viewer.
                m_mthSelectFirstItem();
            }
        }


        //彻底删除
        private void m_cmdDestroy_Click(object sender, EventArgs e)
        {
            if (m_lsvContent.SelectedItems.Count <= 0)
            {
                return;
            }

            ListViewItem selectedItem = m_lsvContent.SelectedItems[0];
            if (selectedItem!= null)
            {
                // Nothing is sent to the controller unless the user answers Yes.
                if (MessageBox.Show("选中的图像将会被彻底从数据库中删除并且无法恢复,您是否确定要继续删除?", "警告", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    long lngRes = m_objController.m_lngDestoryImage(selectedItem.SubItems[1].Text);
                    if (lngRes > 0)
                    {
                        // The item is removed from the list only on a positive result; a zero or
                        // negative result keeps it visible.
                        m_lsvContent.Items.Remove(selectedItem);
                    }

                    m_mthSelectFirstItem();
                }
            }
        }


        //恢复
        private void m_cmdRestore_Click(object sender, EventArgs e)
        {
            if (m_lsvContent.SelectedItems.Count <= 0)
            {
                return;
            }

            ListViewItem selectedItem = m_lsvContent.SelectedItems[0];
            if (selectedItem != null)
            {
                // Writes status 1; unlike delete, the selection is left on the restored item.
                long lngRes = m_objController.m_lngUpdateImageStatus(selectedItem.SubItems[1].Text, 1);
                if (lngRes > 0)
                {
                    selectedItem.SubItems[3].Text = "正常";
                }
            }
        }



        #region 图像显示管理

        /// <summary>
        /// Looks for the dictionary in a 3rd folder next to the executing assembly, e.g. an
        /// assembly at C:\App\x.dll gives C:\App\3rd\dicom.dic; a zero return from LoadDcmDict is
        /// treated as failure and opens a file dialog. If the dialog is cancelled, the layout call
        /// still runs, but if the chosen file also fails to load, the method returns before it.
        /// </summary>
        private void InitViewBox()
        {
            int i;
            const string dicomFile = "\\3rd\\dicom.dic";		// dictionary for viewer
            axViewBox.InitControl("");
            
            string path = Assembly.GetExecutingAssembly().Location;
            string fileName = System.IO.Path.GetDirectoryName(path);

            string m_strExePath = fileName + dicomFile;

            if (axViewBox.LoadDcmDict(m_strExePath) == 0)			// try to load dicom dictionary
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                // The pattern part is *.*, so the dialog lists every file even though the label
                // names .dic files.
                openFileDialog1.Filter = "dic files (*.dic)|*.*";
                openFileDialog1.DefaultExt = ".dic";
                openFileDialog1.Title = "请选择有效的数据字典文件...";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    m_strExePath = openFileDialog1.FileName;
                    i = axViewBox.LoadDcmDict(m_strExePath);
                    // reopen dict file
                    if (i == 0)
                    {
                        MessageBox.Show("数据字典加载失败!");
                        return;
                    }

                }
            }
            axViewBox.Arrange(1, 1);

        }


        //点击列表
        private void m_lsvContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            string p_strFilePath = "";

            object objDicomStream = null;

            DataRow dataRow = null;

            string strInstanceUid = "";

            //点击Item的时候切换图像
            if (m_lsvContent.SelectedItems.Count > 0)     //说明列表不为空
            {
                ListViewItem selectItem = m_lsvContent.SelectedItems[0];

                // 获取选中的当前项的Tag
                dataRow = (DataRow)selectItem.Tag;


                if (dataRow != null)
                {
                    // The viewer is cleared first so that it shows only the newly selected image.
                    m_mthClearALLImage();
                    m_lstGetSelectedImage(dataRow, out p_strFilePath);

                    strInstanceUid = dataRow["instanceuid"].ToString().Trim();

                    // A null result means the file could not be read, and the bytes stored in the
                    // row's "image" column are shown instead.
                    objDicomStream = m_objGetDicomData(strInstanceUid, p_strFilePath);

                    if (objDicomStream != null)
                    {
                        m_intAddDicomImage(objDicomStream);
                    }
                    else
                    {
                        axViewBox.ClearData();
                        // This fallback also turns off the DICOM info display, which the
                        // file-based path through m_intAddDicomImage does not change.
                        axViewBox.AddImageFromStream(dataRow["image"]);
                        axViewBox.CellsAutoFit();
                        axViewBox.ApplyHqiService(0);
                        axViewBox.EnableDisplayDicomInfo(0);
                    }
                }
            }


        }




        /// <summary>
        /// 处理鼠标滚轮事件
        /// 向下转，图片缩小
        /// 向上转，图片增大
        /// </summary>
        private void axViewBox_MouseWheelEvent(object sender, AxVBoxLib._DVBoxEvents_MouseWheelEvent e)
        {
            ///图像显示
            if ((e.nFlags & 0x0008) == 0x0008)
            {
                // With bit 0x0008 of nFlags set, the cell factor moves in steps of 0.01; scrolling
                // up lowers it only while it is above 0.15, and any other case raises it.
                float fltCellManifyGT = 0F;
                int intLeft = 0;
                int intTop = 0;
                axViewBox.GetCellGt(axViewBox.GetActiveCellIndex(), ref fltCellManifyGT, ref intLeft, ref intTop);


                float defaultScaleRate = 0.1F;

                // The 0.1 above is overwritten, so this branch always steps by 0.01: a factor of
                // 0.50 becomes 0.49 on scroll up and 0.51 on scroll down, while 0.12 becomes 0.13
                // on either.
                defaultScaleRate = (float)0.01;
                if (e.zDelta > 0 && fltCellManifyGT > 0.15)
                {
                    fltCellManifyGT -= defaultScaleRate;
                }
                else
                {
                    fltCellManifyGT += defaultScaleRate;
                }


                float f = (float)((int)(fltCellManifyGT * 100 * 100) / 100f);
                axViewBox.Manify((uint)axViewBox.GetActiveCellIndex(), fltCellManifyGT);
                axViewBox.ApplyHqiService(0);
            }
            else //按照设定好的倍率缩小放大
            {
                // Without the flag the step is 0.1: a factor of 0.50 becomes 0.40 on scroll up and
                // 0.60 on scroll down.
                this.m_fltDefaultScaleRate = 0.1f;
                int intActiveCellIndex = axViewBox.GetActiveCellIndex();
                float fltCurrentScale = 0F;
                int a = 0;
                int b = 0;
                axViewBox.GetCellGt(intActiveCellIndex, ref fltCurrentScale, ref a, ref b);

                //处理向上还是向下滚动
                if (e.zDelta > 0 && fltCurrentScale > 0.15)
                {
                    fltCurrentScale -= this.m_fltDefaultScaleRate;
                }
                else
                {
                    fltCurrentScale += this.m_fltDefaultScaleRate;
                }

                float s = fltCurrentScale;
                axViewBox.Manify((uint)intActiveCellIndex, fltCurrentScale);

                // Each event adds 0.1, so the 0.1 threshold is reached every time and the total is
                // reset to 0 on every scroll.
                m_fltTotalScaleRate += Math.Abs(m_fltDefaultScaleRate);
                if (m_fltTotalScaleRate >= 0.1f)
                {
                    axViewBox.ApplyHqiService(0);
                    this.m_fltTotalScaleRate = 0f;
                }
                axViewBox.ApplyHqiService(0);
            }
        }

      

         //鼠标按下
        private void axViewBox_MouseDownEvent(object sender, AxVBoxLib._DVBoxEvents_MouseDownEvent e)
        {
            // Only button value 1 selects a cell and a shape; other buttons leave the stored press
            // state unchanged.
            if (e.button.Equals((short)1))
            {
                _pre_x = e.x;
                _pre_y = e.y;
                axViewBox.SelectCell(e.x, e.y);
                _active_cell_index = (uint)axViewBox.GetActiveCellIndex();
                m_lastPoint = new Point(e.x, e.y);

                // The image index at the point is paired with the active shape index when the
                // shape is put into the moving state.
                int imageIndex = axViewBox.SelectVisualImageStreamByPoint(e.x, e.y);

                axViewBox.SelectShape(e.x, e.y);

                int shapeIndex = axViewBox.GetActiveShapeIndex();

                // A shape index of -1 is treated as no shape under the cursor, and then only the
                // cell selection and press point are kept.
                if (shapeIndex != -1)
                {
                    axViewBox.SetShapeMoving(imageIndex, shapeIndex, 1);// 移动图形
                    blnMoving = true;
                }
            }
        }

         //鼠标移动
        private void axViewBox_MouseMoveEvent(object sender, AxVBoxLib._DVBoxEvents_MouseMoveEvent e)
        {
            //计算一次移动过程中的X轴和Y轴的总的位移
            int axisMovementX = e.x - m_lastPoint.X;
            // Example: last point (100,50) and current point (104,47) give a step of (4,-3).
            int axisMovementY = e.y - m_lastPoint.Y;
            int distance_x = axisMovementX;
            int distance_y = axisMovementY;

            m_lastPoint = new Point(e.x, e.y);  // 暂存当前坐标,用于下一次循环的计算

            int intShapeIndex = axViewBox.GetActiveShapeIndex();
            int intCellIndex = axViewBox.GetActiveCellIndex();

            // Dragging with button value 1 moves the active shape when there is one and otherwise
            // pans the image in the active cell by the same step.
            if (e.button.Equals((short)1))
            {
                if (intShapeIndex != -1)
                {
                    axViewBox.OperateShape(intCellIndex, intShapeIndex, e.x, e.y, axisMovementX, axisMovementY);
                }
                else
                {
                    axViewBox.MoveImage((uint)intCellIndex, axisMovementX, axisMovementY);
                }

            }
        }


        // 清除上一次View中的所有图像信息
        public void m_mthClearALLImage()
        {
            // Clears the images and then resets the cells, so a newly added image is not shown
            // beside an earlier one.
            axViewBox.ClearData();
            axViewBox.ResetAllCells();
        }


        //得到当前选中的图像路径
        internal void m_lstGetSelectedImage(DataRow row, out string p_strFilePath)
        {
            // The result is imagedisk + \DcmImageArchive\ + studydate as yyyyMM + \ + studytime as
            // yyyyMMdd + \ + patientid\studyuid\modality\seriesuid\instanceuid.dcm; both date
            // columns must convert to DateTime.
            p_strFilePath = "";

            StringBuilder builder = null;
            builder = new StringBuilder();
            builder.Append(row["imagedisk"]).Append(m_strFilePath).Append(Convert.ToDateTime(row["studydate"]).ToString("yyyyMM")).Append("\\");
            builder.Append(Convert.ToDateTime(row["studytime"]).ToString("yyyyMMdd")).Append("\\");
            builder.Append(row["patientid"]).Append("\\");
            builder.Append(row["studyuid"]).Append("\\").Append(row["modality"]).Append("\\").Append(row["seriesuid"]).Append("\\");
            builder.Append(row["instanceuid"]).Append(".dcm");

            p_strFilePath = builder.ToString();
        }


        //返回图像的流
        public object m_objGetDicomData(string p_strImageUID, string p_strFilePath)
        {
            byte[] bytDicomStream = null;
            long lngExist = 0;

            // An empty path, or a missing Pacs.Opr.File.Gui.dll in the startup folder, gives null
            // without any load attempt.
            if (!string.IsNullOrEmpty(p_strFilePath))
            {
                //文件是否存在
                //加载处理dll
                if (!File.Exists(Application.StartupPath + "\\Pacs.Opr.File.Gui.dll"))
                    return null;

                Assembly assembly = null;

                // 加载DLL
                assembly = Assembly.LoadFile(Application.StartupPath + "\\Pacs.Opr.File.Gui.dll");

                //反射图像管理对象实例
                try
                {
                    //对象
                    dynamic objImageFileManagerObj = assembly.CreateInstance("jalmeDor.Pacs.Opr.File.Gui.clsImageFileManager");

                    //存在
                    lngExist = objImageFileManagerObj.m_lngGetImage(p_strImageUID, p_strFilePath, out bytDicomStream);
                }
                catch (Exception ex)
                {
                    // Any exception while creating the type or reading the image is logged and
                    // swallowed, so the caller gets null and falls back to the stored bytes.
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogDetailError(ex, true);
                }

            }

            // Bytes are returned only when the manager reports a positive result and also filled
            // the output array.
            if (lngExist > 0 && bytDicomStream != null)
            {
                return bytDicomStream;
            }
            else
                return null;
        }


        //追加显示图片
        public int m_intAddDicomImage(object p_objImage)
        {
            //图片编号
            int intImageSerial = (int)axViewBox.GetImageCount();

            //控件增加图片
            this.axViewBox.AddImageFromStream(p_objImage);

            //等比显示
            this.axViewBox.CellsAutoFit();

            //hqi处理
            this.axViewBox.ApplyHqiService(0);

            // The count taken before the add is the zero-based index of the new image, e.g. an
            // empty viewer returns 0.
            return intImageSerial;
        }

        #endregion


        //按姓名检索
        private void m_chkName_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts the name box disabled and this check unchecked, so the box is
            // usable only while the check is on.
            if (m_chkName.Checked)
            {
                m_txtName.Enabled = true;
            }
            else
            {
                m_txtName.Enabled = false;
            }
        }


        //按卡号的值改变
        private void m_chkCardID_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkCardID.Checked)
            {
                m_txtCardID.Enabled = true;
            }
            else
            {
                m_txtCardID.Enabled = false;
            }
        }


        //转入时产生卡号
        private void m_txtCardID_Leave(object sender, EventArgs e)
        {
            // An empty box is left as it is; any other text is replaced by the card number that
            // clsPatientCardTool returns for it.
            if (!string.IsNullOrEmpty(m_txtCardID.Text))
            {
                m_txtCardID.Text = clsPatientCardTool.m_strGetPatientCard(m_txtCardID.Text);
            }

        }

        //按住院号改变
        private void m_chkInPatientID_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkInPatientID.Checked)
            {
                m_txtInPatientID.Enabled = true;
            }
            else
            {
                m_txtInPatientID.Enabled = false;
            }
        }

        /// <summary>
        /// The date check starts checked in the designer, so both pickers are enabled until it is
        /// cleared.
        /// </summary>
        private void m_chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkDate.Checked)
            {
                m_dtpStartDate.Enabled = true;
                m_dtpEndDate.Enabled = true;
            }
            else
            {
                m_dtpStartDate.Enabled = false;
                m_dtpEndDate.Enabled = false;
            }
        }
    }
}
