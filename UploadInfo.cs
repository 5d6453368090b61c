/// <summary>
/// 该结构用于储存上传进度的基本信息。
/// </summary>
public class UploadInfo
{
    /// <summary>
    /// 是否准备就绪。
    /// </summary>
    public bool IsReady { get; set; }

    /// <summary>
    /// 内容大小。
    /// </summary>
    public int ContentLength { get; set; }

    /// <summary>
    /// 已上传大小。
    /// </summary>
    public int UploadedLength { get; set; }

    /// <summary>
    /// 文件名。
    /// </summary>
    public string FileName { get; set; }
}
