namespace Med.Store.Rpt.Pharmacy.Gui.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), DebuggerNonUserCode]
    internal class Resources {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static Bitmap 关闭
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("关闭", resourceCulture);
            }
        }

        internal static Bitmap 导出
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("导出", resourceCulture);
            }
        }

        internal static Bitmap 打印
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("打印", resourceCulture);
            }
        }

        internal static Bitmap 查看
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("查看", resourceCulture);
            }
        }

        internal static Bitmap 查询
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("查询", resourceCulture);
            }
        }

        internal static Bitmap 查询1
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("查询1", resourceCulture);
            }
        }

        internal static Bitmap 汇总清单
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("汇总清单", resourceCulture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Med.Store.Rpt.Pharmacy.Gui.Properties.Resources", typeof(Med.Store.Rpt.Pharmacy.Gui.Properties.Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
