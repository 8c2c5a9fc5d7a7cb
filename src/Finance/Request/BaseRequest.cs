using System;
using Newtonsoft.Json;

namespace QuasaRio.UnionPayment.Finance.Request;

/// <summary>
/// Fields shared by every request. Defaults are taken when the object is built, so a request reused
/// later keeps its old date, time and request id.
/// </summary>
public class BaseRequest
{
    /// <summary>
    /// 请求方日期和时间取自同一时刻
    /// </summary>
    public BaseRequest()
    {
        var now = DateTime.Now;
        this.SrcReqDate = now.ToString("yyyyMMdd");
        this.SrcReqTime = now.ToString("HHmmss");
    }

    /// <summary>
    /// 交易码
    /// </summary>
    [JsonProperty("transCode")]
    public virtual string TransCode { get; }

    /// <summary>
    /// 版本 - 默认100
    /// </summary>
    [JsonProperty("verNo")]
    public string VerNo { get; set; } = "100";

    /// <summary>
    /// 请求方日期
    /// </summary>
    [JsonProperty("srcReqDate")]
    public string SrcReqDate { get; set; }

    /// <summary>
    /// 请求方时间
    /// </summary>
    [JsonProperty("srcReqTime")]
    public string SrcReqTime { get; set; }

    /// <summary>
    /// 请求方流水号
    /// </summary>
    [JsonProperty("srcReqId")]
    public string SrcReqId { get; set; } = Guid.NewGuid().ToString();

    /// <summary>
    /// Sent unless the caller overrides it.
    /// </summary>
    [JsonProperty("channelId")]
    public string ChannelId { get; set; } = "043";

    /// <summary>
    /// 分账组编号
    /// </summary>
    [JsonProperty("groupId")]
    public string GroupId { get; set; } = string.Empty;

    /// <summary>
    /// 签名数据
    /// </summary>
    [JsonProperty("signature")]
    public string Signature { get; set; } = string.Empty;
}
