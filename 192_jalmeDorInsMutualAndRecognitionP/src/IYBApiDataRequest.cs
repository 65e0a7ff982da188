namespace jalmeDor.Ins.MutualAndRecognition.ValueObject
{
    /// <summary>
    /// 互认平台接口入参(标记接口)
    /// </summary>
    public interface IYBApiDataRequest
    {
    }
}
