// Stands in for the designer-generated resource class of Base.Control.Resources: the .resx and its
// images are not in the tree, so each image name the program asks for is a small blank placeholder.
namespace jalmeDor.Base.Control.Resources.Properties
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new BlankImageResourceManager();
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 图片资源缺失: 程序里用到的图标名各返回一张空白占位图, 其余名称返回 null
        /// </summary>
        private class BlankImageResourceManager : ResourceManager
        {
            private static readonly HashSet<string> m_hsImageName = new HashSet<string>(new string[]
            {
                "提示_白色", "展开", "收起",
                "查询_白色", "查询_蓝色", "导出", "删除", "删除2", "关闭", "打印", "刷新", "上传", "新建", "导入",
                "修改", "新增", "提交_白色", "提交2", "床位", "保存", "下载", "预览", "金额", "退审", "过滤",
                "设置", "添加", "打开", "打印预览", "已停用", "审核", "历史"
            });

            public override object GetObject(string name)
            {
                return this.GetObject(name, null);
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                if (name == null || !m_hsImageName.Contains(name))
                {
                    return null;
                }
                return new Bitmap(16, 16);
            }
        }
    }
}
