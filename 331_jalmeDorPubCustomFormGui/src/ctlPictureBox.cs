/*
 * A picture box used on custom forms that can print its image, write its settings into XML
 * attributes and restore them from an XML reader. When printing, the image is stretched into the
 * control's own location and size on the page. The image is stored in XML as a Base64 JPEG, with
 * an empty PICTURE attribute when there is none. ConfigMe reads back position, size, text, font
 * size, tab index, validity and picture. Setting 名称 raises m_evtOnPropertyChange before Text
 * changes.
 */
#region 命名空间引用

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Drawing.Printing;
using System.Xml.Serialization;
using jalmeDor;
#endregion //

namespace jalmeDor.Pub.CustomForm.Gui
{
	/// <summary>
	/// ctlPictureBox 的摘要说明。	
	/// </summary>
	public class ctlPictureBox : System.Windows.Forms.PictureBox, infPublicFuntion
	{

		/// <summary>
		/// DefaultTop and DefaultHeight are only stored here; no method in this class reads them.
		/// </summary>
		private int defaultTop = 0;

		public int DefaultTop
		{
			get
			{
				return defaultTop;
			}
			set
			{
				defaultTop = value;
			}

		}
		private int defaultHeight = 0;

		public int DefaultHeight
		{
			get
			{
				return defaultHeight;
			}
			set
			{
				defaultHeight = value;
			}

		}
		public void Draw(System.Drawing.Printing.PrintPageEventArgs e,
		ref bool p_blnNeedTurnPage,
		ref string GridName)
		{

		}
		private bool boolIsValid = true;					//获取或者设置该控件是否有效，Ture 为有效，将参与文本的生成；否则为 False
		private System.ComponentModel.Container components = null;
		private int counter = 0;

		/// <summary>
		/// 设计器支持所必需的构造函数调用。
		/// </summary>
		public ctlPictureBox()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();

		}
		public ctlPictureBox(System.ComponentModel.IContainer container)
		{
			// Adding this control to the container ties its disposal to that container.
			container.Add(this);
			InitializeComponent();

		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// ctlPictureBox
			// 

			this.Size = new System.Drawing.Size(90, 24);
			this.Text = "图片";
			this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		}

		public event EventHandler m_evtOnPropertyChange;
		[Description("获取或者设置该控件是否有效；true 为有效，将参与文本的生成；否则为 false")]
		[Category("设置该控件是否有效")]
		public bool 有效
		{
			get
			{
				return boolIsValid;
			}
			set
			{
				boolIsValid = value;
			}
		}

		[
		Description("显示复选框名称"),
		Category("复选框参数")
		]
		public string 名称
		{
			get
			{
				return this.Text;
			}
			set
			{
				// The event fires before Text is assigned, so handlers that read Text still see
				// the old name.
				if (m_evtOnPropertyChange != null)
				{
					m_evtOnPropertyChange(this, EventArgs.Empty);
				}
				this.Text = value;
			}
		}
		public void Draw(System.Drawing.Printing.PrintPageEventArgs e,
			ref bool p_blnNeedTurnPage)
		{
			if (Image != null)
			{
				// Location is used directly as page coordinates, unscaled; StretchImage-style
				// fitting comes from passing the full rectangle.
				Rectangle RecMe = new Rectangle(this.Location, this.Size);
				e.Graphics.DrawImage(Image, RecMe);
			}
		}

		public void Draw(System.Drawing.Printing.PrintPageEventArgs e,
			ref bool p_blnNeedTurnPage,
			float lasttop,
			out float thistop,
			System.Windows.Forms.Control ctl)
		{
			// Draws nothing and only advances the vertical cursor, e.g. lasttop 100, Height 24,
			// ctl.Top 50, this.Top 40 gives 100 + 24 + (50 - 40 + 24) = 158.
			thistop = lasttop + this.Height + (ctl.Top - this.Top + this.Height);

		}


		public void MakeSpecialControlXml(System.Xml.XmlTextWriter p_objWriter)
		{
			p_objWriter.WriteAttributeString("TEXT", this.Text);
			p_objWriter.WriteAttributeString("TABINDEX", this.TabIndex.ToString());


			if (Image != null)
			{
				MemoryStream stream = new MemoryStream();
				// The image is re-encoded as JPEG whatever its source format was.
				Image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
				byte[] buffer = stream.ToArray();
				p_objWriter.WriteAttributeString("PICTURE", Convert.ToBase64String(buffer));
			}
			else
			{
				p_objWriter.WriteAttributeString("PICTURE", "");
			}
		}

		public void ConfigMe(System.Xml.XmlTextReader p_objReader)
		{
			// NAME and TEXT must be present, since ToString on a missing attribute's null throws;
			// missing TOP, LEFT, WIDTH or HEIGHT become 0 through Convert.
			this.Name = p_objReader.GetAttribute("NAME").ToString();
			this.Top = System.Convert.ToInt32(p_objReader.GetAttribute("TOP"));
			this.Left = System.Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
			this.Width = System.Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
			this.Height = System.Convert.ToInt32(p_objReader.GetAttribute("HEIGHT"));
			this.Text = p_objReader.GetAttribute("TEXT").ToString();

			// A missing FONTSIZE converts to 0, which the Font constructor rejects.
			this.Font = new Font(this.Font.FontFamily, System.Convert.ToSingle(p_objReader.GetAttribute("FONTSIZE")));
			if (p_objReader.GetAttribute("TABINDEX") != null) this.TabIndex = Convert.ToInt32(p_objReader.GetAttribute("TABINDEX"));
			if (p_objReader.GetAttribute("ISVALID") != null) this.有效 = Convert.ToBoolean(p_objReader.GetAttribute("ISVALID"));
			if (p_objReader.GetAttribute("PICTURE") != null)
			{

				// An empty PICTURE decodes to an empty array and leaves the current Image
				// unchanged.
				byte[] buffer = System.Convert.FromBase64String(p_objReader.GetAttribute("PICTURE"));
				if (p_objReader.GetAttribute("PICTURE") != "")
				{
					// The stream stays open because Image.FromStream needs it for the lifetime of
					// the image.
					MemoryStream stream = new MemoryStream(buffer);
					this.Image = Image.FromStream(stream);
				}
			}
		}

		public string GetName()
		{
			//获取ctl的名称
			return this.名称;
		}

		public string DataValue
		{
			get
			{
				// This control carries no data value: the getter returns an empty string and the
				// setter ignores its input.
				return "";
			}
			set
			{
			}
		}

	}
}
