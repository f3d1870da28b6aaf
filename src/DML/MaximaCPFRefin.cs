using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A CPF with its Banco Maxima refinancing rate.
    /// </summary>
    [Serializable]
    public class MaximaCPFRefin
    {
        public string CPF { get; set; }
        public double TaxaRefin { get; set; }
    }
}
