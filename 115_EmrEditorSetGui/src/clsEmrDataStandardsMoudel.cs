using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 数据标准 (数据元/数据组/数据集...) 的界面模型：下拉框按 m_strName 显示、按 m_strCode 取值
    /// </summary>
    public class clsEmrDataStandardsMoudel : clsModuelBase
    {
        public clsEmrDataStandardsMoudel(clsDataStandardsVO p_objVO)
        {
            m_objVO = p_objVO;
        }

        private clsDataStandardsVO m_objVO;

        public string m_strCode
        {
            get { return m_objVO.m_strCode; }
            set { m_objVO.m_strCode = value; OnPropertyChanged("m_strCode"); }
        }

        public string m_strName
        {
            get { return m_objVO.m_strName; }
            set { m_objVO.m_strName = value; OnPropertyChanged("m_strName"); }
        }
    }

    /// <summary>
    /// 配置项 (clsConfigSetVo) 的界面模型
    /// </summary>
    public class clsConfigSetModule : clsModuelBase
    {
    }
}
