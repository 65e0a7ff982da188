namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉记录打印参数
    /// </summary>
    public class clsRecordPrintParam
    {
        /// <summary>
        /// 每页显示的小时数
        /// </summary>        
        private int intShowHours;
        /// <summary>
        /// 时间格间隔
        /// </summary>
        private int intInterval;
        /// <summary>
        /// 每个小格的大小（不分x,y，表示长度）
        /// </summary>
        private float intGridSize;
        /// <summary>
        /// 总页数
        /// </summary>
        private int intTotalPageCount;
        /// <summary>
        /// 当前页码
        /// </summary>
        private int intCurrentPageIndex;
        /// <summary>
        /// 总页数
        /// </summary>
        public int IntTotalPageCount
        {
            // Nothing here keeps the current page index within the total page count. Callers that
            // page through the chart have to keep the two consistent.
            get { return intTotalPageCount; }
            set { intTotalPageCount = value; }
        }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int IntCurrentPageIndex
        {
            get { return intCurrentPageIndex; }
            set { intCurrentPageIndex = value; }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="intShowHours">当前页代表多少小时的记录</param>
        /// <param name="intInterval">间隔多少行</param>
        /// <param name="intGridSize">每个小格的大小</param>
        public clsRecordPrintParam(int intShowHours, int intInterval, float intGridSize)
        {
            // The constructor sets only the three layout values. Total page count and current page
            // index stay 0 until a caller assigns them.
            this.intShowHours = intShowHours;
            this.intInterval = intInterval;
            this.intGridSize = intGridSize;
        }
        /// <summary>
        /// 每页显示的小时数
        /// </summary>
        public int IntShowHours
        {
            get { return intShowHours; }
            set { intShowHours = value; }
        }
        /// <summary>
        /// 间隔行
        /// </summary>
        public int IntInterval
        {
            get { return intInterval; }
            set { intInterval = value; }
        }
        /// <summary>
        /// 每个小格的大小
        /// </summary>
        public float IntGridSize
        {
            // This is a float despite the int prefix, so fractional grid sizes are kept as given.
            get { return intGridSize; }
            set { intGridSize = value; }
        }

    }
}
