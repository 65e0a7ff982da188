/*
 * Row model for one link between a base template and a data set in the grid; only the selection
 * flag raises a change notification, through the inherited OnPropertyChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 基础模板与数据集关系Vo
    /// </summary>
    public class BaseCaseVsDataSetVo : clsModuelBase
    {
        private Boolean IsSelect;
        public Boolean m_blnIsSelect
        {
            get { return IsSelect; }
            set
            {
                IsSelect = value;
                this.OnPropertyChanged("m_blnIsSelect");
            }
        }

        public string m_strRID { get; set; }
        public string m_strDataSetCode { get; set; }
        public string m_strDataSetName { get; set; }
        public string m_strBaseCaseCode { get; set; }
        public string m_strBaseCaseName { get; set; }
        /// <summary>
        /// 样色
        /// </summary>
        public int m_intGroup { get; set; }
    }
}
