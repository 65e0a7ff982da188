namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 类名：BaseCaseVsBuisnessVo
    /// 类功能描述:模板与业务活动编码的配置数据类
    /// </summary>
    public class BaseCaseVsBuisnessVo : clsModuelBase
    {
        /// <summary>
        /// Backing field for m_blnIsSelect.
        /// </summary>
        bool IsSelect;

        /// <summary>
        /// 是否被选择
        /// </summary>
        public bool m_blnIsSelect
        {
            // Only this property raises a change notice. The other fields are set before the row
            // is bound, and later changes show up only after a reload.
            set
            {
                IsSelect = value;
                OnPropertyChanged("m_blnIsSelect");
            }
            get
            {
                return IsSelect;
            }
        }

        /// <summary>
        /// 数据关系 RID
        /// </summary>
        public string m_strRID { get; set; }
        /// <summary>
        /// 业务活动编码
        /// </summary>
        public string m_strBusinessActivityCode { get; set; }

        /// <summary>
        /// 业务活动编码名称
        /// </summary>
        public string m_strBusinessActivityName { get; set; }

        /// <summary>
        /// 基础模板编码
        /// </summary>
        public string m_strBaseCaseCode { get; set; }
        /// <summary>
        /// 基础模板编码名称
        /// </summary>
        public string m_strBaseCaseName { get; set; }

        /// <summary>
        /// 分组 用于绑定颜色
        /// </summary>
        public int m_intGroup { get; set; }


    }
}
