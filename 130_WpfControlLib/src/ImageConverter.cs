/*
 * Turns a byte array from a binding into a BitmapImage that an Image control can show; a null
 * value gives null, and converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows;
using System.IO;

namespace WpfControlLib
{
    /// <summary>
    /// 该类继承IValueConverter，实现由字节数流转成图片控件要显示的格式
    /// </summary>
  public class ImageConverter : IValueConverter
    {
      public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
          if (value == null)
          { return null; }
          // Any non-null value that is not a byte array throws InvalidCastException here.
          byte[] bytes = (byte[])value;
          BitmapImage image = new BitmapImage();
          image.BeginInit();
          // StreamSource has to be set between BeginInit and EndInit for the bytes to be read into
          // the image.
          image.StreamSource = new MemoryStream(bytes);
          image.EndInit();
        
          return image;
      }

      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
          throw new NotSupportedException();
      }
      
    }
}
