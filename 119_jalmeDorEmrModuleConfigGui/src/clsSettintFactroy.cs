/*
 * Static factory that returns new setting controls as IWorkItem for module settings, module forms,
 * disease-department setup and print settings. Only the module-setting control receives an
 * ImageList.
 */
using System.Windows.Forms;

namespace jalmeDor.Emr.ModuleConfig.Gui
{
    internal class clsSettintFactroy
    {
        /// <summary>
        /// 模块设置
        /// </summary>
        /// <param name="p_imgLists">图片库</param>
        /// <returns></returns>
        internal static IWorkItem m_ctlGetModuleSetting(ImageList p_imgLists)
        {
            // The object initializer sets the image list only after the constructor has run, so
            // the constructor cannot use it.
            return new ctlEmrModuleSetting() { m_imgImageList = p_imgLists };
        }

        /// <summary>
        /// 模块表单管理
        /// </summary>
        /// <returns></returns>
        internal static IWorkItem m_ctlGetModuleFormSetting()
        {
            return new ctlEmrModuleFormSetting();
        }
        /// <summary>
        /// 病种科室配置
        /// </summary>
        /// <returns></returns>
        internal static IWorkItem m_ctlGetDiseaseDeptSetting()
        {
            return new ctlEmrDiseaseDeptSetting();
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <returns></returns>
        internal static IWorkItem m_ctlGetPrintSetting()
        {
            // Like the other factory methods, each call builds a new control; none is cached or
            // reused.
            return new ctlEmrAllPrintSetting();
        }
    }
}
