/*
 * A combo box that fills itself with time limits from clsCaseDomain when it is constructed. The
 * load is skipped in the designer. The list always starts with a "取消时限" entry whose ID is empty,
 * followed by one module per loaded time limit with its fields copied over.
 */
using Emr.EditorValueObject;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 类名：ctlTimeLimitSel
    /// 类功能描述:时限的控件
    /// </summary>
    public class ctlTimeLimitSel : System.Windows.Controls.ComboBox
    {
        /// <summary>
        /// 数据实体域
        /// </summary>
        clsCaseDomain m_objDomain = new clsCaseDomain();

        /// <summary>
        /// 基础构造函数
        /// </summary>
        public ctlTimeLimitSel()
        {
            // The domain query runs only at run time, so the designer never calls the data layer
            // and shows an empty box.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ObservableCollection<clsTimeLimitModule> objSource = new ObservableCollection<clsTimeLimitModule>();
                clsTimeLimitVO[] objArrVO = null;

                m_objDomain.m_lngGetTimeLimit(out objArrVO);

                // This entry is added before the loaded rows and even when the load returns
                // nothing, so the list is never empty and its first item has an empty ID.
                clsTimeLimitModule objModule = new clsTimeLimitModule();
                objModule.m_strTimeLimitID = string.Empty;
                objModule.m_strTimeLimitName = "取消时限";
                objSource.Add(objModule);
                if (objArrVO != null && objArrVO.Length > 0)
                {
                    foreach (clsTimeLimitVO subLimitvo in objArrVO)
                    {
                        objModule = new clsTimeLimitModule();
                        objModule.m_strTimeLimitID = subLimitvo.m_strTimeLimitID;
                        objModule.m_strTimeLimitName = subLimitvo.m_strTimeLimitName;
                        objModule.m_strStartTableName = subLimitvo.m_strStartTableName;
                        objModule.m_strStartFieldName = subLimitvo.m_strStartFieldName;
                        objModule.m_lngLimitValue = subLimitvo.m_lngLimitValue;
                        objModule.m_strUnit = subLimitvo.m_strUnit;
                        objSource.Add(objModule);
                    }
                }

                // ItemsSource is set once, in the constructor; limits added later appear only in a
                // newly created control.
                ItemsSource = objSource;
            }
        }
    }
}
