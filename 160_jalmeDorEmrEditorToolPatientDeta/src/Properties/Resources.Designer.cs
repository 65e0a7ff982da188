namespace jalmeDor.Emr.EditorTool.PatientDetailView.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("jalmeDor.Emr.EditorTool.PatientDetailView.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static global::System.Drawing.Bitmap _1
        {
            get
            {
                object obj = ResourceManager.GetObject("_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap _1_1
        {
            get
            {
                object obj = ResourceManager.GetObject("_1_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap _2
        {
            get
            {
                object obj = ResourceManager.GetObject("_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap _2_2
        {
            get
            {
                object obj = ResourceManager.GetObject("_2_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap _3
        {
            get
            {
                object obj = ResourceManager.GetObject("_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap _3_3
        {
            get
            {
                object obj = ResourceManager.GetObject("_3_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 上一周
        {
            get
            {
                object obj = ResourceManager.GetObject("上一周", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 上移
        {
            get
            {
                object obj = ResourceManager.GetObject("上移", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 下一周
        {
            get
            {
                object obj = ResourceManager.GetObject("下一周", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 下移
        {
            get
            {
                object obj = ResourceManager.GetObject("下移", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 临床数据分析列表
        {
            get
            {
                object obj = ResourceManager.GetObject("临床数据分析列表", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 保存
        {
            get
            {
                object obj = ResourceManager.GetObject("保存", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 切换图标
        {
            get
            {
                object obj = ResourceManager.GetObject("切换图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 悬停框图标
        {
            get
            {
                object obj = ResourceManager.GetObject("悬停框图标", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 显示设置
        {
            get
            {
                object obj = ResourceManager.GetObject("显示设置", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        public static global::System.Drawing.Bitmap 检验显示项
        {
            get
            {
                object obj = ResourceManager.GetObject("检验显示项", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
