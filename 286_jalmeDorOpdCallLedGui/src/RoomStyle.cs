/*
 * Holds one room's display settings as public fields with no behaviour: refresh and grid counts,
 * room and doctor titles each paired with its own style object, and the waiting patients with
 * their list style.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 待诊列表.
    /// </summary>
    public class RoomStyle
    {
        /// <summary>
        /// 刷新时间
        /// </summary>
        public Int32 RefreshTime = 0;
        /// <summary>
        /// 行数
        /// </summary>
        public Int32 RowCount = 0;
        /// <summary>
        /// 列数
        /// </summary>
        public Int32 ColumnCount = 0;
        public String RoomTitle = String.Empty;
        /// <summary>
        /// Starts as a new instance with its class defaults (height 65, size 48, bold), so it is
        /// non-null unless replaced.
        /// </summary>
        public RoomTitleStyle RoomTitleStyle = new RoomTitleStyle();
        public String DocId = String.Empty;
        public String DocTitle = String.Empty;
        public DocTitleStyle DocTitleStyle = new DocTitleStyle();
        /// <summary>
        /// 待诊患者列表
        /// </summary>
        public List<WaitDiagPatient> PatientList = new List<WaitDiagPatient>();
        /// <summary>
        /// Defaults to 6 and is not derived from PatientList; nothing here keeps the two in step.
        /// </summary>
        public Int32 PatientCount = 6;
        public PatientListStyle PatientListStyle = new PatientListStyle();
    }
}
