/*
 * Sends a scanned electronic QR code to a per-region insurance plug-in picked by the city code.
 * The plug-in DLL is loaded from the application's startup folder at run time, and its
 * SacnElecQrCode is called through dynamic binding. The plug-in's result comes back as the shared
 * patient info object.
 */
using System.Reflection;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ins.Interface
{
    public partial class clsInsInterface
    {
        /// <summary>
        /// 扫电子二维码医保返回赋值对象
        /// </summary>
        /// <param name="ybCity">医保统筹地审</param>
        /// <param name="qrcode">二维码字符串</param>
        public clsGlobalPatientBaseInfo_VO SacnElecQrCode(string ybCity, string qrcode, string businessType)
        {
            // Stays null when no case matches, so callers get null for an unrecognised ybCity.
            clsGlobalPatientBaseInfo_VO objGlobalPatientBaseInfo_VO = null;

            switch (ybCity)
            {
                case "005":
                    #region 调用广州医保  
                    // CreateInstance returns null if the type name is absent from the DLL, and the
                    // dynamic call below then fails at run time with a binder exception instead of
                    // at compile time.
                    dynamic objINsGZYYPublicGui = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProjectApi.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProjectApi.Gui.clsInsGZYBPublic");

                    // The dynamic result is converted to clsGlobalPatientBaseInfo_VO at run time,
                    // which throws if the plug-in returns another type.
                    objGlobalPatientBaseInfo_VO = objINsGZYYPublicGui.SacnElecQrCode(qrcode, businessType);
                    #endregion
                    break;
                case "007":
                    #region 调用广东省医保
                    dynamic objINsGZYBPublicGui = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");

                    objGlobalPatientBaseInfo_VO = objINsGZYBPublicGui.SacnElecQrCode(qrcode, businessType);
                    #endregion
                    break;
                // Loads the same DLL and class as case "007", so both codes are handled the same
                // way.
                case "027":
                    #region 调用广东省医保
                    dynamic objINsGZYBPublicGui2 = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProvince.Gui.dll").CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsInsGZYBPublic");

                    objGlobalPatientBaseInfo_VO = objINsGZYBPublicGui2.SacnElecQrCode(qrcode, businessType);
                    #endregion
                    break;
                case "020":
                    #region 调用山东医保
                    // Same load-and-call pattern, with a different DLL path and class name.
                    dynamic objINsSDJNYBGui = Assembly.LoadFrom(Application.StartupPath + @"\Ins.SDJNYB.Gui.dll").CreateInstance("jalmeDor.Ins.SDJNYB.Gui.clsInsSDJNYBPublic");

                    objGlobalPatientBaseInfo_VO = objINsSDJNYBGui.SacnElecQrCode(qrcode, businessType);
                    #endregion
                    break;
            }
            return objGlobalPatientBaseInfo_VO;
        }
    }
}
