/*
 * Declares a contract of five operations and thirteen read-write properties.
 */
namespace Sky.Catch.Data
{
    using Sky.Catch.Model;

    /// <summary>
    /// The five operations take no arguments and return nothing, so any input or output they have
    /// can only pass through these properties, which is why every property has both a getter and a
    /// setter.
    /// </summary>
    public interface ICaOcx
    {
        void CloseCpuCard();
        void getItemUserInfo();
        void getServerCert();
        void identifyFirstStep();
        void verifyPassWD();

        string CertName { get; set; }

        string Host { get; set; }

        string multiUserCertInfo { get; set; }

        /// <summary>
        /// nResult is the only integer property; all the others are strings.
        /// </summary>
        int nResult { get; set; }

        string strCertSeqNo { get; set; }

        string strInputDecodePEM { get; set; }

        string strInputDecodePEMSign { get; set; }

        string strOutputSignData { get; set; }

        string strRandomClient { get; set; }

        string strResult { get; set; }

        string UserPWD { get; set; }
        string ZZJGDM { get; set; }
        string Hgqydm { get; set; }
    }
}
