/*
 * Keeps two static, settable DataTable properties, so code anywhere in the assembly reads and
 * writes the same two tables without creating an instance.
 */
using System.Windows.Forms;
using DataWindow;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using Ins.ValueObject;
using Pub.Class;
using Pub.Control;
using Pub.DictionaryTool.Gui.WCF.DictionaryDataServiceClient;
using Ins.GZYBProjectApi.Base.Gui;
using Base.Control;
using Base.Gui;
using Base.Global.Data;
using Base.Global.Info;
using Ins.Base;
using System.Data;
using Ipd.Base.Gui;
using Ins.Gui.Class;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// Internal by default; both properties stay null until a caller assigns a table, so readers
    /// must check for null.
    /// </summary>
    class Api4101ADataUploadData
    {
        #region //全局变量

        /// <summary>
        /// 上传单位信息(注册成功)表
        /// </summary>
        public static DataTable dtbNationalDept { get; set; }

        /// <summary>
        /// 上传人员信息(注册成功)表
        /// </summary>
        public static DataTable dtEmpNationalData { get; set; }
        #endregion
    }
}
