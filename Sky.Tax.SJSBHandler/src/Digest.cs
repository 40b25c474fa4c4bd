/*
 * A serializable holder for one digest string; it only stores and returns the value and computes
 * nothing.
 */
using System;

namespace Sky.Tax.SJSBHandler
{
    [Serializable]
    public class Digest
    {
        #region Define Variable
        string _digestStr;
        #endregion

        #region Public Property
        public string DigestStr
        {
            get { return _digestStr; }
            set { _digestStr = value; }
        }
        #endregion
    }
}
