namespace QuasaRio.UnionPayment.Models
{
    /// <summary>
    /// 返回参数基类
    /// </summary>
    public class BaseResult
    {
    }
}
