/*
 * Groups the default values for the controls of one page. The container holds the department,
 * area, page and form class names, and each clsDefaultValue_Control_VO pairs a control name with
 * its default text. The array starts null, while every string starts empty.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsDefaultValue_VO
    {
        public clsDefaultValue_Control_VO[] m_objDefaultValueArr;   //控件缺省值
        public string m_strDeptID = "";                             //科室ID
        public string m_strAreaID = "";                             //领域ID
        public string m_strPageID = "";                             //页面ID
        public string m_strCLSFormName = "";                        //类名
    }
    [Serializable]
    public class clsDefaultValue_Control_VO
    {
        public string m_strControlName = "";                        //控件名
        public string m_strDefaultValue = "";                       //缺省值
    }
}
