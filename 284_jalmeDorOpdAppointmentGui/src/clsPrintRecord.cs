namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 打印处方类
    /// </summary>
    public class clsPrintRecord
    {
        /// <summary>
        /// 打印处方类
        /// </summary>
        public clsPrintRecord()
        {
        }
    }
}
