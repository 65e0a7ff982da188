/*
 * Drives the image-view ActiveX control from this user control and copies images into a separate
 * print form. Images enter the control through file dialogs, a single series path, an ini-listed
 * print queue or drag and drop. After a load, Init, RefreshChineseInfo, m_mthInitWinWidth and
 * ApplyHighQuality run in that order to apply patient text, layout, the cached window values and
 * high-quality rendering. Shared state includes m_currentInfo (active cell, active shape, last
 * mouse point), the window-all fields, the Cells window cache, intImageCount for the print form
 * and strIamgePath. Most view changes end with ApplyHqiService(0) to re-render.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
	public partial class ctlViewBox : UserControl
	{
		/// <summary>
		/// Copies the active cell's window width and center to every image in the main view and
		/// switches on window-all mode. m_lstSetWindows is rebuilt with one false entry per image,
		/// so its length always matches the current image count.
		/// </summary>
		public void SetWindowAll()
		{
			var imageCount = (int)axViewBox.GetImageCount();

			m_isWindowsAll = true;

			m_lstSetWindows.Clear();
			for (var idx = 0; idx < imageCount; idx++)
			{
				m_lstSetWindows.Add(false);
			}

			var width = 0.0f;
			var center = 0.0f;

			// The source is the active cell here, while _SetWindowAll reads cell 0 instead.
			axViewBox.GetCellWindow(m_currentInfo.m_activeCellIndex, ref width, ref center);
			m_windowAllWidth = width;
			m_windowAllCenter = center;

			// The loop is indexed by image, not by cell, so images that are not currently shown in
			// a cell get the window too.
			for (var idx = 0; idx < imageCount; idx++)
				axViewBox.SetImageWindow(idx, m_windowAllWidth, m_windowAllCenter);
			axViewBox.DRefresh();

			axViewBox.ApplyHqiService(0);
		}

		private void m_cboScale_SelectedIndexChanged(object sender, EventArgs e)
		{
			//必须选择哪一个Viewbox
			ChangeScale();
		}

		private void m_cboScale_KeyDown(object sender, KeyEventArgs e)
		{
			//必须选择哪一个Viewbox
			if (e.KeyCode == Keys.Return)
			{
				ChangeScale();
			}
		}

		/// <summary>
		/// Converts a percentage string into a magnification factor for the active cell. For
		/// example, "200" parses to 200 and is divided by 100, giving 2.0. Text that does not parse
		/// falls back to 1.0, which is no zoom. If the text equals the auto-fit label, the cells
		/// are fitted instead of magnified.
		/// </summary>
		private void ChangeScale()
		{
			var strScale = "200";
			var dblScale = 1.0F;
			if (strScale == "自适应")
			{
				axViewBox.CellsAutoFit();
				axViewBox.ApplyHqiService(0);
			}
			else
			{
				try
				{
					dblScale = float.Parse(strScale);
					dblScale = dblScale / 100;
				}
				catch
				{
					dblScale = 1.0f;
				}
				// The active cell index is cast to uint, so it must be non-negative at this point.
				axViewBox.Manify((uint)m_currentInfo.m_activeCellIndex, dblScale);
			}
			// This runs after both branches, so the auto-fit branch re-renders twice.
			axViewBox.ApplyHqiService(0);
		}

		private void m_lblLayout11_Click(object sender, EventArgs e)
		{
			// Layout strings take the form STANDARD\a,b, the same shape the double-click handler
			// builds from m_intCol and m_intRow. CellsAutoFit after Arrange2 refits the images to
			// the new cell sizes.
			axViewBox.Arrange2("STANDARD\\1,1");
			axViewBox.CellsAutoFit();
			axViewBox.ApplyHqiService(0);
		}

		private void m_lblLayout12_Click(object sender, EventArgs e)
		{
			axViewBox.Arrange2("STANDARD\\2,1");
			axViewBox.CellsAutoFit();
			axViewBox.ApplyHqiService(0);
		}

		private void m_lblLayout22_Click(object sender, EventArgs e)
		{
			axViewBox.Arrange2("STANDARD\\2,2");
			axViewBox.CellsAutoFit();
			axViewBox.ApplyHqiService(0);
		}

		/// <summary>
		/// Opens the inline editor over the active shape's existing mark text. With no active shape
		/// (-1), or when the shape has empty text, nothing is shown. The editor is placed at
		/// m_lastPoint as is, while the double-click path offsets it by the control's location.
		/// </summary>
		public void SetShapeText()
		{
			string strText;

			if (m_currentInfo.m_activeShapeIndex == -1)
				return;

			strText = axViewBox.GetShapeMarkText(m_currentInfo.m_activeCellIndex,
												  m_currentInfo.m_activeShapeIndex);
			if (strText != "")
			{
				m_txtTextEdit.Text = strText;
				m_txtTextEdit.Location = m_currentInfo.m_lastPoint;
				m_txtTextEdit.Visible = true;
				m_txtTextEdit.Focus();
			}
		}

		/// <summary>
		/// Commits the editor's text to the active shape, then clears and hides the editor. Text
		/// that is empty after trimming only hides the editor and leaves the shape unchanged. The
		/// Return key path calls this with null arguments, which works because the arguments are
		/// never read.
		/// </summary>
		private void m_txtTextEdit_Leave(object sender, EventArgs e)
		{
			string strText;

			strText = m_txtTextEdit.Text.Trim();
			if (strText.Equals(""))
			{
				m_txtTextEdit.Visible = false;
				return;
			}
			if (m_currentInfo.m_activeShapeIndex != -1)
			{
				axViewBox.SetMarkText(m_currentInfo.m_activeCellIndex,
									   m_currentInfo.m_activeShapeIndex,
									   strText);
			}

			axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
			m_txtTextEdit.Text = "";
			m_txtTextEdit.Visible = false;
		}

		/// <summary>
		/// Removes the images previously copied into the print form, then clears and disposes this
		/// control. Index 0 is deleted intImageCount times because each deletion shifts the
		/// remaining images down. Any exception is swallowed, so closing never throws to the
		/// caller.
		/// </summary>
		public void m_mthClose()
		{
			try
			{
				for (var i = 0; i < intImageCount; i++)
					frmPrintForm.axVBoxPrint.DeleteImage(0);
				axViewBox.ClearData();
				Dispose(false);
			}
			catch
			{
			}
		}

		private void m_txtTextEdit_Enter(object sender, EventArgs e)
		{
		}

		private void m_txtTextEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.m_txtTextEdit_Leave(null, null);
			}
		}
		/// <summary>
		/// Maps a modality string to CTTYPE 1 to 4 and to the column and row counts that the
		/// double-click handler restores. DX and the default case store 1,1 and use the default
		/// font. CT and MR store 2,2 and use a font 4 points smaller. Every case arranges the view
		/// as 2,2 regardless of the stored counts. newfont is declared in the first case and reused
		/// by the later ones, since all switch sections share one scope.
		/// </summary>
		public void SetDefaultLayout(string filmType)
		{
			switch (filmType)
			{
				case "DX":
					CTTYPE = 1;
					ViewBox.Arrange2("STANDARD\\2,2");
					m_intCol = 1;
					m_intRow = 1;
					Font newfont = DefaultFont;
					axViewBox.SetDcmInfoDisplayFont(newfont.Height, newfont.Name);
					break;
				case "CT":
					CTTYPE = 2;
					ViewBox.Arrange2(@"STANDARD\2,2");
					m_intRow = 2;
					m_intCol = 2;
					newfont = new Font(DefaultFont.Name, DefaultFont.Size - 4);
					axViewBox.SetDcmInfoDisplayFont(newfont.Height, newfont.Name);
					break;
				case "MR":

					CTTYPE = 3;
					ViewBox.Arrange2(@"STANDARD\2,2");
					m_intRow = 2;
					m_intCol = 2;
					newfont = new Font(DefaultFont.Name, DefaultFont.Size - 4);
					axViewBox.SetDcmInfoDisplayFont(newfont.Height, newfont.Name);
					break;
				default:
					CTTYPE = 4;
					ViewBox.Arrange2("STANDARD\\2,2");
					m_intCol = 1;
					m_intRow = 1;
					newfont = DefaultFont;
					axViewBox.SetDcmInfoDisplayFont(newfont.Height, newfont.Name);
					break;
			}

		}
		/// <summary>
		/// Resets the view to its modality defaults in a fixed order: layout, fit, then read back
		/// the active cell's scale into ScaleRate. Next it refreshes, caches the per-cell windows
		/// and finally re-renders at high quality.
		/// </summary>
		public void m_mthSetDefaultSetting()
		{
			SetDefaultLayout(FilmType);
			ViewBox.CellsAutoFit();
			var fltRate = 1f;
			var intXorg = 0;
			var intYorg = 0;
			// GetCellGt fills the scale and origin by reference. Only the scale is kept; the
			// initial 1 remains if the call leaves it unchanged.
			ViewBox.GetCellGt(Current.m_activeCellIndex, ref fltRate, ref intXorg, ref intYorg);
			ScaleRate = fltRate;
			//需进行Viewbox的Refresh
			ViewBox.Refresh();
			m_mthInitWinWidth();
			ViewBox.ApplyHqiService(0);
		}

		private void ctlVbLabel3_Click(object sender, EventArgs e)
		{
			frmLayout frmLayout = new frmLayout(this);
			frmLayout.Show();
		}
		private void straightLine6_Click(object sender, EventArgs e)
		{

		}

		private void m_cmdPrintSet_Click(object sender, EventArgs e)
		{
			frmPrintSetting frmPrintSetting = new frmPrintSetting();
			frmPrintSetting.ShowDialog();
		}


		/// <summary>
		/// Applies cell 0's window from the main view to the print form's cells, looping up to the
		/// main view's image count. It then marks in m_lstSetWindows each image index that the
		/// print form reports for those cells. A result of -1 means the cell holds no image and is
		/// skipped.
		/// </summary>
		private void _SetWindowAll()
		{
			var oldwidth = 0.0f;
			var oldcenter = 0.0f;

			axViewBox.GetCellWindow(0, ref oldwidth, ref oldcenter);


			var imageCount = (int)axViewBox.GetImageCount();

			m_isWindowsAll = true;

			m_lstSetWindows.Clear();
			for (var idx = 0; idx < imageCount; idx++)
			{
				m_lstSetWindows.Add(false);
			}


			m_windowAllWidth = oldwidth;
			m_windowAllCenter = oldcenter;

			var colorindex = 0;
			for (var idx = 0; idx < imageCount; idx++)
			{
				frmPrintForm.axVBoxPrint.SetCellWindow(idx, m_windowAllWidth, m_windowAllCenter);
				colorindex = frmPrintForm.axVBoxPrint.GetImageIndexOfCell(idx);
				if (colorindex != -1)
				{
					m_lstSetWindows[colorindex] = true;
				}
			}

			frmPrintForm.axVBoxPrint.ApplyHqiService(0);
		}

		/// <summary>
		/// Sends images to the print form. A zero stream address from the main view means nothing
		/// is visible, so the handler returns. The print form is reused unless it has been
		/// disposed. A new form gets the patient info and the drag-drop handler before it is shown.
		/// </summary>
		private void m_cmdPrint_Click(object sender, EventArgs e)
		{

			_select_image_stream = axViewBox.ExportVisualImagesStreamAddress();
			if (_select_image_stream == 0)
				return;

			if (_select_image_stream != 0)
			{
				var strImage_uids = axViewBox.FetchPrintedImgUids();

				if (null != frmPrintForm)
				{
					if (frmPrintForm.IsDisposed)
					{
						frmPrintForm = null;
					}
				}

				if (frmPrintForm == null)
				{
					frmPrintForm = new frmPrint();
					frmPrintForm.PatientInfo = m_patientInfo;
					frmPrintForm.axVBoxPrint.DragDropProc2 += axVBoxPrint_DragDropProc2;
					frmPrintForm.Show();
					frmPrintForm.Activate();
				}

				// Clears the images left from the previous run, counted by intImageCount, before
				// reloading. Index 0 is deleted each time because the rest shift down.
				for (var i = 0; i < intImageCount; i++)
					frmPrintForm.axVBoxPrint.DeleteImage(0);
				frmPrintForm.axVBoxPrint.ClearExportPreformattedImages();
				frmPrintForm.axVBoxPrint.ClearData();

				var count = 0;
				string dir = System.Reflection.Assembly.GetExecutingAssembly().Location;
				var path = System.IO.Path.GetDirectoryName(dir);
				var filename = path + "\\3rd\\printpath.ini";
				// Reads 3rd\printpath.ini next to the executing assembly. A record is a line
				// starting with '1' with the image path from the fourth character on, followed by
				// a width line and a center line. Any other line is skipped. A malformed number
				// makes float.Parse throw out of this handler.
				var sr = new StreamReader(filename, Encoding.Default);
				string line;
				var imageIndex = 0;

				while ((line = sr.ReadLine()) != null)
				{
					if (line.Length > 0 && line[0] == '1')
					{
						path = line.Substring(3);
						count = frmPrintForm.axVBoxPrint.AddImageFromFile(path);
						line = sr.ReadLine();
						var windowwidth = float.Parse(line);
						line = sr.ReadLine();
						var windowcenter = float.Parse(line);
						// imageIndex advances only for records, so each window lands on the image
						// added by the same record.
						frmPrintForm.axVBoxPrint.SetImageWindow(imageIndex++, windowwidth, windowcenter);
					}
				}
				sr.Close();
				// Opening with FileMode.Create truncates the ini to zero length, so the queued
				// list is used only once.
				var file = new FileStream(filename, FileMode.Create, FileAccess.Write);
				file.Close();
				intImageCount = frmPrintForm.axVBoxPrint.GetImageCount();
				for (var i = 0; i < intImageCount; i++)
				{
					// Patient text is written only when a patient name is present. m_DicReport is
					// passed on regardless.
					if (!string.IsNullOrEmpty(m_patientInfo.PatientName))
					{
						frmPrintForm.axVBoxPrint.SetChineseInstituteName(i, m_patientInfo.HjalririaName);
						frmPrintForm.axVBoxPrint.SetPatientChineseName(i, m_patientInfo.PatientName);
						frmPrintForm.axVBoxPrint.SetPatientChineseSex(i, m_patientInfo.Sex);
						if (m_patientInfo.Age != null)
						{
							frmPrintForm.axVBoxPrint.SetPatientAge(i, m_patientInfo.Age);
						}
						frmPrintForm.axVBoxPrint.Refresh();
					}
					frmPrintForm.m_DicReport = m_DicReport;
				}

				// 默认为一排一列
				frmPrintForm.button1_Click(frmPrintForm.btnLayOutUp1, null);
				frmPrintForm.btn1x1_Click(frmPrintForm.btn1x2, null);

			}
			// Reached only when the stream address was non-zero, because of the early return
			// above.
			_SetWindowAll();
		}

		/// <summary>
		/// Handles drops onto the print control. When the print form's _operate_type is 6, the drop
		/// swaps the previously active cell's image with the one under the cursor, and the cell
		/// under the cursor becomes active. Otherwise e.str is split on '#' and each piece is
		/// loaded as a file. Empty pieces, for example from a trailing '#', are passed to
		/// AddImageFromFile too.
		/// </summary>
		private void axVBoxPrint_DragDropProc2(object sender, AxVBoxLib._DVBoxEvents_DragDropProc2Event e)
		{
			if (frmPrintForm._operate_type == 6)
			{
				var p = frmPrintForm.axVBoxPrint.PointToClient(MousePosition);

				var tempIndex = frmPrintForm._active_cell_index;
				frmPrintForm._active_cell_index = (uint)frmPrintForm.axVBoxPrint.SelectVisualImageStreamByPoint(p.X, p.Y);
				frmPrintForm.axVBoxPrint.SwitchImage((int)tempIndex, (int)frmPrintForm._active_cell_index);
			}
			else
			{
				var array = Regex.Split(e.str, "#");
				foreach (var str in array)
				{
					frmPrintForm.axVBoxPrint.AddImageFromFile(str);
				}

				var count = (int)frmPrintForm.axVBoxPrint.GetImageCount();
				// Patient text is reapplied to every image in the print control, including those
				// loaded earlier, and again only when a name is present.
				for (var i = 0; i < count; i++)
				{
					if (!string.IsNullOrEmpty(m_patientInfo.PatientName))
					{
						frmPrintForm.axVBoxPrint.SetChineseInstituteName(i, m_patientInfo.HjalririaName);
						frmPrintForm.axVBoxPrint.SetPatientChineseName(i, m_patientInfo.PatientName);
						frmPrintForm.axVBoxPrint.SetPatientChineseSex(i, m_patientInfo.Sex);
						if (m_patientInfo.Age != null)
						{
							frmPrintForm.axVBoxPrint.SetPatientAge(i, m_patientInfo.Age);
						}
						frmPrintForm.axVBoxPrint.Refresh();
					}
				}

				frmPrintForm.axVBoxPrint.CellsAutoFit();
				frmPrintForm.axVBoxPrint.Refresh();
			}
		}


		/// <summary>
		/// Caches each cell's current window in Cells, creating entries on first sight. Entries for
		/// indices at or above the current cell count are not removed, so they keep values from an
		/// earlier, larger layout.
		/// </summary>
		public void m_mthInitWinWidth()
		{
			var width = 0.0f;
			var center = 0.0f;
			var total = axViewBox.GetCellCount();
			for (var i = 0; i < total; i++)
			{
				axViewBox.GetCellWindow(i, ref width, ref center);
				if (!Cells.ContainsKey(i))
				{
					Cells.Add(i, new CellWindow());
				}
				Cells[i].fltWidth = width;
				Cells[i].fltCenter = center;
			}

		}

		/// <summary>
		/// Empties the view and its cells. The Cells window cache and m_lstImage are left as they
		/// are.
		/// </summary>
		public void m_mthClearALLImage()
		{
			axViewBox.ClearData();
			axViewBox.ResetAllCells();
		}

		/// <summary>
		/// 处理按键操作
		/// </summary>
		private void axViewBox_KeyDownEvent(object sender, AxVBoxLib._DVBoxEvents_KeyDownEvent e)
		{
			// Keys 18 and 17 set the Alt and Ctrl flags that KeyUp clears. The page keys move the
			// whole view by one screen of cells. With 20 images and 4 cells, PageDown is ignored
			// when cell 0 shows image 16 (20 - 4), and PageUp is ignored when it shows image 0.
			// The last-page test needs exact equality, so a first index of 17 is not treated as
			// last.
			switch (e.keyCode)
			{
				case 18:
					m_blnAlt = true;
					break;
				case 17:
					m_blnCtrl = true;
					break;
				case 33://pageUP
					var imageindex = axViewBox.GetImageIndexOfCell(0);
					m_blnFirst = imageindex == 0;
					m_blnLast = imageindex == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());
					if (!m_blnFirst)
					{
						axViewBox.Stack(-(int)axViewBox.GetCellCount());
						axViewBox.ApplyHqiService(0);
					}
					break;
				case 34://pageDown
					imageindex = axViewBox.GetImageIndexOfCell(0);
					m_blnFirst = imageindex == 0;
					m_blnLast = imageindex == (int)(axViewBox.GetImageCount() - axViewBox.GetCellCount());

					if (!m_blnLast)
					{
						axViewBox.Stack((int)axViewBox.GetCellCount());
						axViewBox.ApplyHqiService(0);
					}
					break;
			}
		}


		private void axViewBox_KeyUpEvent(object sender, AxVBoxLib._DVBoxEvents_KeyUpEvent e)
		{
			switch (e.keyCode)
			{
				case 18:
					m_blnAlt = false;
					break;
				case 17:
					m_blnCtrl = false;
					break;
			}


		}

		/// <summary>
		/// Hidden from the designer and from serialization. The setter replaces the whole
		/// dictionary, which m_mthInitWinWidth then writes into.
		/// </summary>
		[Bindable(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Dictionary<int, CellWindow> Cells
		{
			get { return cells; }
			set { cells = value; }
		}

		/// <summary>
		/// With an image loaded and no shape under the cursor, a double click toggles between the
		/// grid and a single cell. Going to single view stores m_intStack, the active cell's image
		/// offset from cell 0. For example, in a 2x2 grid showing images 8 to 11, double clicking
		/// the cell with image 10 stores 2. Going back rebuilds the grid from m_intCol and m_intRow
		/// and stacks back by that offset. A layout with only one cell keeps single-view mode on.
		/// </summary>
		private void axViewBox_DblClick(object sender, EventArgs e)
		{
			try
			{
				if (axViewBox.GetImageCount() == 0)
					return;
				m_currentInfo.m_activeShapeIndex = axViewBox.GetActiveShapeIndex();
				if (m_currentInfo.m_activeShapeIndex < 0)
				{
					if (!m_blnSingleView)//多视图
					{
						m_intStack = axViewBox.GetImageIndexOfCell(m_currentInfo.m_activeCellIndex)
									  - axViewBox.GetImageIndexOfCell(0);
						axViewBox.Arrange2("STANDARD\\1,1");
						if (m_intStack >= 0)
							axViewBox.Stack(axViewBox.GetActiveCellIndex());
						else
							axViewBox.Stack(-100);
						axViewBox.CellsAutoFit();
						axViewBox.ApplyHqiService(0);
						m_blnSingleView = true;
					}
					else//单视图
					{
						string strLayout = "STANDARD\\" + m_intCol.ToString() + "," + m_intRow.ToString();
						axViewBox.Arrange2(strLayout);
						axViewBox.Stack(axViewBox.GetActiveCellIndex() - m_intStack);
						axViewBox.CellsAutoFit();
						axViewBox.ApplyHqiService(0);
						m_blnSingleView = false;
						if (axViewBox.GetCellCount() == 1)
							m_blnSingleView = true;
					}
					return;
				}
				if (m_currentInfo.m_activeShapeIndex == -1)
					return;
				// Double clicking a shape opens the text editor over its mark text. The position
				// is converted into the parent's coordinates by adding the view's location.
				var strText = axViewBox.GetShapeMarkText(
					m_currentInfo.m_activeCellIndex,
					m_currentInfo.m_activeShapeIndex);
				if (!string.IsNullOrEmpty(strText))
				{
					m_txtTextEdit.Text = strText;
					m_txtTextEdit.Location = new Point(axViewBox.Location.X + m_currentInfo.m_lastPoint.X,
						axViewBox.Location.Y + m_currentInfo.m_lastPoint.Y);
					m_txtTextEdit.Visible = true;
					m_txtTextEdit.Focus();
				}
			}
			catch (Exception ex)
			{
				var log = new clsLogText();
				log.LogError(ex);
			}
		}

		/// <summary>
		/// Despite its label, this applies the chosen font to the DICOM information overlay of the
		/// whole view, not to one annotation. The menu is hidden even when the dialog is cancelled.
		/// </summary>
		private void mnu_Font_Click(object sender, EventArgs e)
		{
			/*设定文本注释文字的字体*/
			var fontDialog = new FontDialog();

			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				axViewBox.SetDcmInfoDisplayFont(fontDialog.Font.Height,
				  fontDialog.Font.Name);
			}
			m_TextMenu.Hide();
		}

		/// <summary>
		/// Keys each entry by the current count, so entries added in sequence get keys 0, 1, 2 and
		/// so on.
		/// </summary>
		public void m_mthAddDicomImageInfo(clsDicomImage p_objInfo)
		{
			var count = m_lstImage.Count;
			m_lstImage.Add(count, p_objInfo);
		}

		/// <summary>
		/// Only the chosen font's height is used. It is applied to the active shape's mark text in
		/// the active cell.
		/// </summary>
		private void mnu_FontSize_Click(object sender, EventArgs e)
		{
			//设置文字注释的大小
			var fontDialog = new FontDialog();
			if (fontDialog.ShowDialog() == DialogResult.OK)
			{
				axViewBox.SetMarkTextFontHeight(m_currentInfo.m_activeCellIndex,
												 m_currentInfo.m_activeShapeIndex,
												 fontDialog.Font.Height);
				axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
			}
			m_TextMenu.Hide();
		}

		private void mnu_Sign_Click(object sender, EventArgs e)
		{
			//烧录文字标签并将其变成像素
			/*烧录完成后必须反冲才有效*/
			axViewBox.BurnMarkText(m_currentInfo.m_activeCellIndex);
			// The shape is deleted only after its text has been burned into the pixels, so the
			// text survives as image data.
			axViewBox.DeleteShape((uint)m_currentInfo.m_activeCellIndex,
								   (uint)m_currentInfo.m_activeShapeIndex);
			axViewBox.ApplyHqiService((uint)m_currentInfo.m_activeCellIndex);
			axViewBox.CellRefresh(m_currentInfo.m_activeCellIndex);
		}

		/// <summary>
		/// 切换影像 
		/// </summary>
		public void ctlSwitchImage_Click(object sender, EventArgs e)
		{
			// Toggles between modes 6 and 1; any value other than 6 becomes 6. This sets the
			// control's own field, while the drop handler reads the print form's field.
			_operate_type = _operate_type == 6 ? 1 : 6;
		}


		/// <summary>
		/// Exports every selected cell as BMP bytes before showing the save dialog. With no
		/// selection, no dialog appears. The chosen name is matched by Contains, not by extension,
		/// and "png" is checked before "bmp". With several cells, a suffix goes in four characters
		/// from the end. For example, scan.png with 3 cells gives scan-0.png, scan-1.png and
		/// scan-2.png.
		/// </summary>
		public void m_mthSave()
		{
			try
			{
				strIamgePath = "";
				axViewBox.GetCellSelectedState(0);

				var index = Current.m_activeCellIndex;
				byte[] memory = null;

				//保存成文件
				var save_dialog = new SaveFileDialog();

				save_dialog.Filter = "(*.png)|*.png|(*.bmp)|*.bmp";
				var path = string.Empty;

				var images = new List<byte[]>();
				var length = 0;
				var cells = ViewBox.GetSelectedCellIndex(ref length);

				if (cells != null && cells.Length > 0)
				{
					string tmpPath = null;
					foreach (var c in cells)
					{
						memory = ViewBox.ExportBmp(c);
						images.Add(memory);
					}

					if (save_dialog.ShowDialog() == DialogResult.OK)
					{
						path = save_dialog.FileName;
						if ((path.Contains("bmp")) || (path.Contains("png")))
						{
							var length_t = path.Length - 4;
							for (var i = 0; i < images.Count; i++)
							{
								if (cells.Length > 1)
								{
									tmpPath = path.Insert(length_t, string.Format("-{0}", i));
								}
								else
								{
									tmpPath = path;
								}
								var buff = images[i];
								if (buff != null && buff.Length > 0)
								{
									using (MemoryStream ms = new MemoryStream(buff))
									{
										using (var img = Image.FromStream(ms))
										{
											if (img != null)
											{
												// Each image is redrawn onto a new Bitmap, and the
												// copy is saved instead of the decoded image.
												Image fImage = new Bitmap(img.Width, img.Height);
												var fC = Graphics.FromImage(fImage);
												fC.DrawImage(img, 0, 0);
												if (path.Contains("png"))
												{
													fImage.Save(tmpPath, System.Drawing.Imaging.ImageFormat.Png);
												}
												else if (path.Contains("bmp"))
												{
													fImage.Save(tmpPath, System.Drawing.Imaging.ImageFormat.Bmp);
												}
											}
										}
									}
								}
							}
						}
						// Set to the chosen name even when no image bytes were written. Errors are
						// logged, not thrown.
						strIamgePath = path;
					}
				}
			}
			catch (Exception ex)
			{
				var log = new clsLogText();
				log.LogError(ex.ToString());
			}
		}


		public bool m_blnBcOrPaces { get; set; }

		/// <summary>
		/// Loads the chosen files by name ending. Only all-lower or all-upper endings match, so
		/// "a.Dcm" is skipped silently. At most 1003 files are handled, indexes 0 to 1002. The load
		/// state is held true during loading and cleared afterwards. An add that returns -1
		/// refreshes the patient text and stops the loop.
		/// </summary>
		public void Openfile()
		{
			strIamgePath = "";
			var openFileDialog =
				new OpenFileDialog();
			openFileDialog.Filter =
				"(*.dcm)|*.dcm|(*.bmp)|*.bmp|(*.jpg)|*.jpg|(*.jpeg)|*.jpeg|(*.png)|*.png|(*.*)|*.*";
			openFileDialog.Multiselect = true;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				for (var i = 0; i < openFileDialog.FileNames.Length; i++)
				{
					if (i > 1002)
						break;
					if (!ViewBox.GetLoadstat())
						ViewBox.SetLoadstat(true);
					if (openFileDialog.FileNames[i].EndsWith("dcm") || openFileDialog.FileNames[i].EndsWith("DCM"))
					{
						if (ViewBox.AddImageFromFile(openFileDialog.FileNames[i]) == -1)
						{
							RefreshChineseInfo();
							break;
						}
					}
					else if (openFileDialog.FileNames[i].EndsWith("bmp") ||
							 openFileDialog.FileNames[i].EndsWith("BMP"))
					{
						if (ViewBox.AddDibFile(openFileDialog.FileNames[i]) == -1)
						{
							RefreshChineseInfo();
							break;
						}
					}
					else if (openFileDialog.FileNames[i].EndsWith("jpg") ||
							 openFileDialog.FileNames[i].EndsWith("JPG") ||
							 openFileDialog.FileNames[i].EndsWith("jpeg") ||
							 openFileDialog.FileNames[i].EndsWith("JPEG"))
					{
						if (ViewBox.AddJpgFile(openFileDialog.FileNames[i]) == -1)
						{
							RefreshChineseInfo();
							break;
						}
					}
					else if (openFileDialog.FileNames[i].EndsWith("png") || openFileDialog.FileNames[i].EndsWith("PNG"))
					{
						if (ViewBox.AddPngFile(openFileDialog.FileNames[i]) == -1)
						{
							RefreshChineseInfo();
							break;
						}
					}
					// Assigned, not appended, so the field holds only the last file reached plus
					// ';'. It is also set for files with no matching ending.
					strIamgePath = openFileDialog.FileNames[i] + ";";
				}
				if (ViewBox.GetLoadstat())
					ViewBox.SetLoadstat(false);
				Init();
				ViewBox.Refresh();
				m_mthInitWinWidth();
				ApplyHighQuality();
			}
		}

		/// <summary>
		/// Loads a single series from one chosen DICOM file. The loop breaks right after AddSerial,
		/// whether it succeeds or not, so a DICOM choice never reaches the path assignment and
		/// strIamgePath stays empty.
		/// </summary>
		public void OpenSerialfile()
		{
			strIamgePath = "";
			var openFileDialog =
				new OpenFileDialog();
			openFileDialog.Filter =
				"(*.dcm)|*.dcm";
			openFileDialog.Multiselect = false;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				for (var i = 0; i < openFileDialog.FileNames.Length; i++)
				{
					if (!ViewBox.GetLoadstat())
						ViewBox.SetLoadstat(true);
					if (openFileDialog.FileNames[i].EndsWith("dcm") || openFileDialog.FileNames[i].EndsWith("DCM"))
					{
						if (ViewBox.AddSerial(openFileDialog.FileNames[i]) == -1)
						{
							RefreshChineseInfo();
							break;
						}
						break;
					}
					strIamgePath = openFileDialog.FileNames[i] + ";";
				}
				if (ViewBox.GetLoadstat())
					ViewBox.SetLoadstat(false);
				Init();
				ViewBox.Refresh();
				m_mthInitWinWidth();
				ApplyHighQuality();
			}
		}

		/// <summary>
		/// Does nothing if the file does not exist. Otherwise it replaces the current content with
		/// the series and ignores the AddSerial result. The post-load steps run before
		/// OpenSerial("").
		/// </summary>
		public void OpenSerialfile(string p_strFirstFile)
		{
			if (!File.Exists(p_strFirstFile)) return;
			ViewBox.ClearData();
			ViewBox.ResetAllCells();
			if (!ViewBox.GetLoadstat())
				ViewBox.SetLoadstat(true);
			ViewBox.AddSerial(p_strFirstFile);
			if (ViewBox.GetLoadstat())
				ViewBox.SetLoadstat(false);
			Init();
			ViewBox.Refresh();
			m_mthInitWinWidth();
			ApplyHighQuality();
			ViewBox.OpenSerial("");
		}

		public void USETool()
		{
			/*打开工具栏*/
			ViewBox.Tool("");
		}

		public void USEVRT()
		{
			var frm = new frm3DReconstruction();
			frm.Show();

			m_objControlInvoke(ViewBox, frm, 0);
		}

		/// <summary>
		/// Runs VRTD on the 3D form's thread when called from another thread and that form's handle
		/// exists. Otherwise it passes the form's size, position and handle straight to the
		/// control. USEVRT passes type 0 and USEVRTGPU passes type 1.
		/// </summary>
		private void m_objControlInvoke(AxVBoxLib.AxVBox axVBox, frm3DReconstruction obj, int p_intType)
		{
			if (obj.ViewBox3D.InvokeRequired && obj.ViewBox3D.IsHandleCreated)
			{
				var action = new Action<AxVBoxLib.AxVBox, frm3DReconstruction, int>(m_objControlInvoke);
				obj.BeginInvoke(action, axVBox, obj, p_intType);
			}
			else
			{
				Cursor = System.Windows.Forms.Cursors.Default;
				axVBox.VRTD("", obj.ViewBox3DSize, obj.ViewBox3DPoint.X, obj.ViewBox3DPoint.Y, obj.ViewBox3DHandle, p_intType, 0);
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		public void USEVRTGPU()
		{
			var frm = new frm3DReconstruction();
			frm.Show();

			m_objControlInvoke(ViewBox, frm, 1);
		}

		public void USEMIP()
		{
			ViewBox.MIP("");
		}

		public void USEGPU()
		{
			ViewBox.GPU("");
		}

		public void USETihuiLeft()
		{
			ViewBox.TihuiLeft("");
		}

		public void USEOpenSerial()
		{
			ViewBox.OpenSerial("");
		}

		public void USEClearCell()
		{
		}

		/// <summary>
		/// Clears the image selection, then opens frmMegre modally on this view with "P". The view
		/// re-renders only when the dialog returns OK.
		/// </summary>
		public void USETihuiRight()
		{
			ViewBox.DeselectAllImages();
			var frmMegre = new frmMegre(ViewBox, "P");
			if (frmMegre.ShowDialog() == DialogResult.OK)
			{
				ViewBox.ApplyHqiService(0);
				ViewBox.DRefresh();
			}
		}
		/// <summary>
		/// Runs on the STA thread started by m_cmdMPR_Click. When the view's handle exists on
		/// another thread, MPR is marshalled to it with Invoke, which blocks this thread until it
		/// finishes. Failures are logged with their HRESULT as eight hex digits.
		/// </summary>
		public void USEMPR()
		{
			try
			{
				if (ViewBox.InvokeRequired && ViewBox.IsHandleCreated)
					ViewBox.Invoke((Action)(() => ViewBox.MPR("")));
				else
					ViewBox.MPR("");
			}
			catch (Exception ex)
			{
				var hr = Marshal.GetHRForException(ex); // 获取 COM 错误代码
				var logger = new clsLogText();
				logger.LogError(ex);
				logger.LogError($"COM 错误代码: 0x{hr:X8}");
			}
		}
		/// <summary>
		/// Exports the selected cells as BMP bytes and skips any null export. If an export throws,
		/// the error is logged and the images gathered so far are returned.
		/// </summary>
		public List<byte[]> m_lstGetSelectImage()
		{
			var length = (int)ViewBox.GetCellCount();
			var imageList = new List<byte[]>();
			byte[] memory = null;
			try
			{
				for (var i = 0; i < length; i++)
				{
					if (ViewBox.GetCellSelectedState(i))
					{

						memory = ViewBox.ExportBmp(i);
						if (memory == null)
							continue;
						imageList.Add(memory);
					}
				}
			}
			catch (Exception ex)
			{
				var logger = new clsLogText();
				logger.LogError(ex.ToString());
			}
			return imageList;
		}

		/// <summary>
		/// An index of 0 means the active cell, so cell 0 is exported only when it is active. The
		/// stream is left open because a GDI+ Image built by Image.FromStream needs its stream for
		/// as long as the image lives.
		/// </summary>
		public Image ExportBmp(int p_idx = 0)
		{
			var length = (int)ViewBox.GetCellCount();
			if (p_idx == 0)
				p_idx = ViewBox.GetActiveCellIndex();
			var memory = ViewBox.ExportBmp(p_idx);
			var m = new MemoryStream(memory);
			return Image.FromStream(m);
		}
		#region common

		private void ApplyHighQuality()
		{
			ViewBox.ApplyHqiService(0);
		}

		/// <summary>
		/// Applies patient text, the modality layout and fitting, then reads the active cell's
		/// scale into ScaleRate before refreshing. The load methods call this before caching the
		/// windows.
		/// </summary>
		protected void Init()
		{
			RefreshChineseInfo();

			SetDefaultLayout(FilmType);
			ViewBox.CellsAutoFit();
			var fltRate = 1.0F;
			var intXorg = 0;
			var intYorg = 0;
			ViewBox.GetCellGt(Current.m_activeCellIndex, ref fltRate, ref intXorg, ref intYorg);
			ScaleRate = fltRate;
			ViewBox.Refresh();
		}

		/// <summary>
		/// Writes patient text into every loaded image, even when the name is empty, unlike the
		/// print paths. A failure on one image is swallowed so the rest are still updated.
		/// </summary>
		protected void RefreshChineseInfo()
		{
			for (var i = 0; i < ViewBox.GetImageCount(); i++)
			{
				try
				{

					ViewBox.SetChineseInstituteName(i, PatientInfo.HjalririaName);
					ViewBox.SetPatientChineseName(i, PatientInfo.PatientName);
					ViewBox.SetPatientChineseSex(i, PatientInfo.Sex);
					if (PatientInfo.Age != null)
					{
						ViewBox.SetPatientAge(i, PatientInfo.Age);
					}
				}
				catch
				{
				}
			}
			ViewBox.Refresh();
		}
		#endregion


		/// <summary>
		/// After opening, raises m_eventFilePath with strIamgePath. A cancelled dialog passes an
		/// empty string, because Openfile clears the field first.
		/// </summary>
		private void m_cmdOpen_Click(object sender, EventArgs e)
		{
			Openfile();
			if (m_eventFilePath != null)
			{
				m_eventFilePath(strIamgePath);
			}
		}

		private void m_cmdSave_Click(object sender, EventArgs e)
		{
			m_mthSave();
		}

		/// <summary>
		/// Only raises m_eventClear with an empty string; the view itself is not cleared here.
		/// </summary>
		private void m_cmdClearImageAll_Click(object sender, EventArgs e)
		{
			if (m_eventClear != null)
			{
				m_eventClear("");
			}
		}

		private void straightLine4_Click(object sender, EventArgs e)
		{

		}

		private void pnlTool_Paint(object sender, PaintEventArgs e)
		{

		}

		private void straightLine6_Click_1(object sender, EventArgs e)
		{

		}

		private void m_lblProtractor_Click(object sender, EventArgs e)
		{

		}

		private void m_cmdMegreRemove_Click(object sender, EventArgs e)
		{

		}

		private void chbStack_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void m_lblShapeBurn_Click(object sender, EventArgs e)
		{

		}

		private void ctlVbLabel2_Click(object sender, EventArgs e)
		{

		}

		private void ctlVbLabel1_Click(object sender, EventArgs e)
		{

		}

		private void m_cmdMagnifierSetting_Click(object sender, EventArgs e)
		{

		}

		private void m_cmdMagnifier_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Opens a single series through the file dialog.
		/// </summary>
		private void m_cmdComment_Click(object sender, EventArgs e)
		{
			OpenSerialfile();
		}

		private void m_cmdTool_Click(object sender, EventArgs e)
		{
			USETool();
		}

		private void m_cmdVRT_Click(object sender, EventArgs e)
		{
			USEVRT();
		}

		private void m_cmdOpenSerial_Click(object sender, EventArgs e)
		{
			USEOpenSerial();
		}

		private void m_cmdClearCell_Click(object sender, EventArgs e)
		{
			USEClearCell();
		}

		private void m_cmdMIP_Click(object sender, EventArgs e)
		{
			USEMIP();
		}

		private void m_cmdGPU_Click(object sender, EventArgs e)
		{
			USEGPU();
		}

		private void m_cmdTihuiLeft_Click(object sender, EventArgs e)
		{
			USETihuiLeft();
		}

		private void m_cmdTihuiRight_Click(object sender, EventArgs e)
		{
			USETihuiRight();
		}

		private void m_cmdMPR_Click(object sender, EventArgs e)
		{
			// Starts a foreground thread, which keeps the process alive until USEMPR returns.
			var childThread = new Thread(USEMPR);
			childThread.SetApartmentState(ApartmentState.STA);//解决无法创建ActiveX引发的异常
			childThread.Start();
		}

		private void m_cmdLungWindow_Click(object sender, EventArgs e)
		{

		}
	}
}
