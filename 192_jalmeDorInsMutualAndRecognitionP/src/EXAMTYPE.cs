namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 检查类型
    /// </summary>
    public enum EXAMTYPE
    {
        /// <summary>
        /// These numbers differ from the EXAMTYPE codes listed on the upload request.
        /// </summary>
        CT = 1,
        //CT
        MRI = 2,
        //MRI
        DSA = 3,
        //DSA
        X = 4,
        //X线
        SX = 5,
        //生化
        BU = 6,
        //病理 
        PE = 7,
        //心电
        ES = 8,
        //电子内镜
        NM = 9,
        //核医学
        OT = 10,
        //其他
        // 互认检查记录上传(191 clsDcl_Common)按名称使用的检查类型; 取值与上面各项不同, ToString 得到本名
        X线计算机体层摄影CT = 11,
        普通X光摄影 = 12,
        特殊X光摄影 = 13,
        核磁共振成像NMR = 14,
        超声检查US = 15,
        数字减影血管造影DSA = 16,
        其他检查 = 17,
    }
}
