using System;
using System.Drawing;
using System.IO;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.TempCharTool.ValueObject;
using Xunit;
using ZXing;

namespace jalmeDor.Tests
{
    /// <summary>
    /// The Pub libraries' jobs that run without a window.
    /// </summary>
    public class PubLibraryTests
    {
        [Fact]
        public void TemperatureChartTextSurvivesCompression()
        {
            Assert.Equal("体温单 36.5", Compression.DecompressString(Compression.CompressString("体温单 36.5")));
            Assert.True(Compression.s_bnlIsXml("<a><b/></a>"));
            Assert.False(Compression.s_bnlIsXml("<a>"));
        }

        [Fact]
        public void BarcodeImageDecodesToItsCode()
        {
            string strFile;
            new clsCreateBarcode().CreateBarcodeBMP("12345-0A", BarcodeXStyle.Code39, out strFile);
            using (Bitmap bmp = new Bitmap(strFile))
            {
                Result objResult = new BarcodeReader().Decode(bmp);
                Assert.Equal(BarcodeFormat.CODE_39, objResult.BarcodeFormat);
                Assert.Equal("12345-0A", objResult.Text);
            }
        }

        [Fact]
        public void ZippedFileUnzipsToTheSameContent()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "jalmeDor_zip_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strDir);
            string strSrc = Path.Combine(strDir, "a.txt");
            File.WriteAllText(strSrc, "jalmeDor 文件");
            ZipHelper.ZipFile(strSrc, Path.Combine(strDir, "a.zip"), 9, 4096);
            ZipHelper.UnZip(Path.Combine(strDir, "a.zip"), Path.Combine(strDir, "out"), "", true);
            Assert.Equal("jalmeDor 文件", File.ReadAllText(Path.Combine(strDir, "out", "a.txt")));
        }

        [Fact]
        public void UnknownCardReaderTypeIsRefused()
        {
            OperateResult objResult = new ReadCardController(new[] { "9" }).ReadCard();
            Assert.False(objResult.IsSuccess);
            Assert.Equal("没有该类型的读卡器，请检查相关配置", objResult.ErrorMessage);
        }

        [Fact]
        public void TemperatureChartHourFallsIntoTheFirstSlotNotBelowIt()
        {
            // The chart marks an event in the time slot of its hour: the first slot not below it, the last slot for later hours.
            System.Collections.Generic.List<int> lstSlots = new System.Collections.Generic.List<int> { 2, 6, 10, 14, 18, 22 };
            Assert.Equal(2, jalmeDor.Pub.TempCharTool.Gui.DataMethod.GetPositionIndex(lstSlots, 10));
            Assert.Equal(3, jalmeDor.Pub.TempCharTool.Gui.DataMethod.GetPositionIndex(lstSlots, 11));
            Assert.Equal(5, jalmeDor.Pub.TempCharTool.Gui.DataMethod.GetPositionIndex(lstSlots, 23));
        }
    }
}
