using Sky.Tax.Factory;
using System.Security.Cryptography.X509Certificates;

namespace Sky.Tax.SJSBHandler
{
    /// <summary>
    /// No members; it compiles only as a holder for the signing namespace imports.
    /// </summary>
    class Signature
    {
    }
}
