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
    }
}
