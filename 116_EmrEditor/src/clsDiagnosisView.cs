/*
 * Holds one diagnosis row as plain settable properties, with a PropertyChanged event that fires
 * only when OnPropertyChanged is called.
 */
using System.ComponentModel;

namespace Emr.Editor
{
    /// <summary>
    /// 诊断一览数据模型
    /// </summary>
    class clsDiagnosisView : INotifyPropertyChanged
    {
        /// <summary>  
        /// 属性改变事件  
        /// </summary>  
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>  
        /// 属性改变触发事件  
        /// </summary>  
        /// <param name="propertyName">属性的名称</param>  
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers the event is null and nothing is raised.
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// These are auto-properties, so assigning them does not call OnPropertyChanged; any change
        /// notice must be raised explicitly.
        /// </summary>
        public string m_strRid 
        { get; set; }
        public int m_intMainDiagnosis 
        { get; set; }
        /// <summary>
        /// 病名
        /// </summary>
        public string m_strDiagnosisName 
        { get; set; }

        public int m_intDiagnosisType 
        { get; set; }

        /// <summary>
        /// 是否传染病
        /// </summary>
        public int m_intIsContagious 
        { get; set; }

        /// <summary>
        /// 诊断日期
        /// </summary>
        public string m_strDiagnosisDate 
        { get; set; }

        public string m_strDiagnosisId 
        { get; set; }

        public string m_strRegisterDocName 
        { get; set; }

        public string m_strT 
        { get; set; }
        public string m_strN 
        { get; set; }
        public string m_strM 
        { get; set; }

        /// <summary>
        /// 顺序号
        /// </summary>
        public int m_intSerialnumber
        { get; set; }

        /// <summary>
        /// 副诊断类型（中医）
        /// </summary>
        public int m_intDiagnosisZxType
        { get; set; }
    }
}
