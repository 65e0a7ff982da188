/*
 * Event data carrying a header checkbox's final checked state, which is fixed when the object is
 * constructed and read-only afterwards.
 */
using System;


namespace jalmeDor.Ins.GZYBProjectApi.Gui {
    ///   <summary>  
    ///  添加到HeaderCell的事件的 事件参数类 
    /// </summary>  
    public class DatagridviewCheckboxHeaderEventArgs : EventArgs {
        /// <summary>
        /// Assigned only by the constructor.
        /// </summary>
        private bool checkedState;
        public DatagridviewCheckboxHeaderEventArgs(bool _checkedState) {
            checkedState = _checkedState;
        }
        /// <summary>  
        /// 头部CheckBox事件最终状态  
        /// </summary>  
        public bool CheckedState {
            get {
                return checkedState;
            }
        }
    }
}
