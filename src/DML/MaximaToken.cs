using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// An access token of Banco Maxima and its expiry.
    /// </summary>
    [Serializable]
    public class MaximaToken
    {
        public string IDToken { get; set; }
        public DateTime DataDeValidade { get; set; }
    }
}
