namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    #region 模块设置

    /// <summary>
    /// An empty struct used only to group nested types, reached as GeneralModule.InPatient.Order.
    /// Order values are numbered explicitly, and Query is 0, so it is what default(Order) and an
    /// unset Order field hold.
    /// </summary>
    public struct GeneralModule
    {
        /// <summary>
        /// 住院模块
        /// </summary>
        public struct InPatient
        {
            /// <summary>
            /// 医嘱模块操作
            /// </summary>
            public enum Order
            {
                /// <summary>
                /// 初始化
                /// </summary>
                Query = 0,
                /// <summary>
                /// 下达医嘱
                /// </summary>
                New = 1,
                /// <summary>
                /// 修改
                /// </summary>
                Edit = 2,
                /// <summary>
                /// 停医嘱
                /// </summary>
                Stop = 3,
                /// <summary>
                /// 删除医嘱
                /// </summary>
                Delete = 4,
                /// <summary>
                /// 保存
                /// </summary>
                Save = 5,
                /// <summary>
                /// 上传
                /// </summary>
                Upload = 6,
                /// <summary>
                /// 刷新
                /// </summary>
                Update = 7,
                /// <summary>
                /// 取消
                /// </summary>
                Cancel = 8,
            }
        }
    }

    #endregion 模块设置
}
