/*
 * Shows an image stored as Base64 text in a WPF Image, decoding it into Source whenever ImageData
 * is set. A double left click opens an edit dialog seeded with the current bytes and displayed
 * size. On OK, the result goes back through ImageData, so the display refreshes, and Width and
 * Height are updated. A context menu for SQL configuration exists only after CreatContextMenu is
 * called, and StrSql holds the query text.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.IO;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using System.Xaml;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.EmrEditor.ImageExt
{
    public class ctlImageEx : Image
    {
        /// <summary>
        /// Assigned before decoding, so it keeps the given text even when decoding fails.
        /// </summary>
        private string m_ImageData = null;

        public ctlImageEx()
        {
            
        }

        string strSql = string.Empty;

        /// <summary>
        /// Replaces any existing ContextMenu; the constructor does not call this.
        /// </summary>
        public void CreatContextMenu()
        {
            ContextMenu cm = new ContextMenu();
            MenuItem item = new MenuItem();
            item.Click += new RoutedEventHandler(ConfigSql_Click);
            item.Header = "配置图片sql";
            cm.Items.Add(item);
            this.ContextMenu = cm;
        }

        void ConfigSql_Click(object sender, RoutedEventArgs e)
        {
            // The configuration form receives this control and is shown modeless, then made
            // topmost.
            frmSqlConfig form = new frmSqlConfig(this);
            form.Show();
            form.TopMost = true;
        }

        public string StrSql
        {
            set { strSql = value; }
            get { return strSql; }
        }

        public string ImageData
        {
            get { return m_ImageData; }
            // Any failure, such as null, invalid Base64 or undecodable image bytes, is swallowed
            // and leaves the previous Source displayed.
            set
            {
                try
                {
                    m_ImageData = value;
                    byte[] bt = Convert.FromBase64String(m_ImageData);
                    MemoryStream stream = new MemoryStream(bt);
                    stream.Seek(0, SeekOrigin.Begin);//把游标移回到内存流的最开始位置
                    BitmapImage _BitmapImage = new BitmapImage();
                    _BitmapImage.BeginInit();
                    _BitmapImage.CacheOption = BitmapCacheOption.Default;
                    _BitmapImage.StreamSource = stream;
                    _BitmapImage.EndInit();
                    this.Source = _BitmapImage;
                }
                catch
                {
                }
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // ClickCount of 2 or more, so triple clicks also open the dialog.
            if (e.ClickCount >= 2)
            {
                using (frmImageEdit frm = new frmImageEdit())
                {
                    if (m_ImageData != null && m_ImageData != "")
                    {
                        frm.m_objPicValueArr = new clsPictureBoxValue[1];
                        clsPictureBoxValue objpicValue = new clsPictureBoxValue();
                        // Height is NaN when not set explicitly, so the rendered ActualHeight is
                        // used instead; for example, 120.6 truncates to 120.
                        objpicValue.intHeight = (int)(double.IsNaN(this.Height) ? this.ActualHeight : this.Height);
                        objpicValue.intWidth = (int)(double.IsNaN(this.Width) ? this.ActualWidth : this.Width);
                        objpicValue.m_bytImage = Convert.FromBase64String(m_ImageData);
                        frm.m_objPicValueArr[0] = objpicValue;
                    }
                    System.Windows.Forms.DialogResult result = frm.ShowDialog();
                    // A returned bitmap takes precedence; the picture array is used only when the
                    // result is OK and SelectBmp is null.
                    if (result == System.Windows.Forms.DialogResult.OK && frm.SelectBmp != null)
                    {
                        //获取图片数据流 
                        MemoryStream stream = new MemoryStream();
                        // Re-encoded as JPEG whatever the source format, then routed through
                        // ImageData so Source is rebuilt.
                        frm.SelectBmp.Save(stream, ImageFormat.Jpeg);
                        this.ImageData = Convert.ToBase64String(stream.ToArray());
                        this.Width = frm.width;
                        this.Height = frm.height;
                    }
                    else if (result == System.Windows.Forms.DialogResult.OK && frm.m_objPicValueArr != null && frm.m_objPicValueArr.Length > 0)
                    {
                        byte[] b = frm.m_objPicValueArr[0].m_bytImage;
                        this.ImageData = Convert.ToBase64String(b);
                        this.Width = frm.m_objPicValueArr[0].intWidth;
                        this.Height = frm.m_objPicValueArr[0].intHeight;
                    }
                }
            }
        }
    }
}
