using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A document type Banco Maxima expects for a proposal type, with the bank's sequence.
    /// </summary>
    [Serializable]
    public class MaximaGED
    {
        public TiposConsig.TipoProposta TipoProposta { get; set; }
        public TiposConsig.TipoDocumento TipoDocumento { get; set; }
        public int SequencialBanco { get; set; }
    }
    /// <summary>
    /// Named, serializable list of MaximaGED.
    /// </summary>
    [Serializable]
    public class MaximaGEDLista : System.Collections.Generic.List<MaximaGED>
    {
        public MaximaGEDLista()
        {
        }
        public MaximaGEDLista(System.Collections.Generic.List<MaximaGED> pList) : base(pList)
        {
        }
    }
}
