using System.Net.Sockets;
using System.Windows.Forms;


namespace Sky.Framework.Internet
{
    /// <summary>
    /// 协议及连接类型
    /// </summary>
    public enum EnumProtocol
    {
        /// <summary>
        /// HTTP is 0 and so the default; in EnumResult below, NONE is the 0 default and results run
        /// 0 to 9.
        /// </summary>
        HTTP = 0,
        FTP = 1
    }

    /// <summary>
    /// 远程连接结果类型
    /// </summary>
    public enum EnumResult
    {
        /// <summary>
        /// 无
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 无效的地址
        /// </summary>
        URI_ERROR = 1,

        /// <summary>
        /// 连接失败
        /// </summary>
        CONNECTION_FAILED = 2,

        /// <summary>
        /// 连接成功
        /// </summary>
        CONNECTION_SUCCEED = 3,

        /// <summary>
        /// 站点关闭
        /// </summary>
        SITE_CLOSE = 4,

        /// <summary>
        /// id or pwd error
        /// </summary>
        ID_OR_PWD_ERROR = 5,

        /// <summary>
        /// 上传失败
        /// </summary>
        UPLOAD_FAILED = 6,

        /// <summary>
        /// 上传成功
        /// </summary>
        UPLOAD_SUCCEED = 7,

        /// <summary>
        /// 下载失败
        /// </summary>
        DOWNLOAD_FAILED = 8,

        /// <summary>
        /// 下载成功
        /// </summary>
        DOWNLOAD_SUCCEED = 9
    }
}
