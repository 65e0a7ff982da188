namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 记录打印工具打印一行(一个条目)的结果: 出错(-1, 调用方以 (int)值 == -1 判断)、本页已满需换页、本行(条目)已打完.
    /// 各打印工具以各自的成员名称呼这三种结果(同值的别名); Over/End 另取一值:
    /// 两个打印工具以 Over 分别表示"打完"和"换页", 两个以 End 分别表示"出错"和"打完", 与同一工具用的其余成员须互不相同.
    /// </summary>
    public enum enmReturnValue
    {
        /// <summary>
        /// 出错
        /// </summary>
        Error = -1,
        Erro = Error,
        ErrorReturn = Error,
        Exception = Error,
        Fail = Error,
        Failed = Error,
        False = Error,
        FALSE = Error,
        INVALID = Error,
        Empty = Error,
        Defalult = Error,
        PrintOut = Error,
        NoBegin = Error,
        OverBottom = Error,

        /// <summary>
        /// 本页已满, 换页后从未打完的行接着打
        /// </summary>
        NewPage = 0,
        PageTurning = NewPage,
        PageChange = NewPage,
        ChangePage = NewPage,
        BEGINNEWPAGE = NewPage,
        IsNeedNewPage = NewPage,
        OutOfRowLimit = NewPage,
        NotEnoughSpace = NewPage,
        PageIsFull = NewPage,
        IsFull = NewPage,
        AlreadyReachBase = NewPage,
        LackRow = NewPage,
        BambooError = NewPage,
        Cancel = NewPage,
        Retry = NewPage,
        RetryNext = NewPage,
        ReDo = NewPage,
        Middle = NewPage,
        NOT_DONE = NewPage,
        True1 = NewPage,
        ReturnValueTwo = NewPage,

        /// <summary>
        /// 本行(条目)已打完
        /// </summary>
        Success = 1,
        Successful = Success,
        Succeed = Success,
        OK = Success,
        Normal = Success,
        DONE = Success,
        TRUE = Success,
        True2 = Success,
        Yes = Success,
        NotFull = Success,
        NoMorePage = Success,
        Exit = Success,
        ValidReturn = Success,
        RecordEnd = Success,
        NewRecord = Success,
        NeedNewRecord = Success,
        ReturnValueOne = Success,

        /// <summary>
        /// 见类注释
        /// </summary>
        Over = 2,
        End = Over
    }
}
