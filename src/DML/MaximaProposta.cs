using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A proposal sent to Banco Maxima, with the bank's proposal and contract numbers.
    /// </summary>
    [Serializable]
    public class MaximaProposta
    {
        public int NumeroProposta { get; set; }
        public string NumeroPropostaMaxima { get; set; }
        public string NumeroContratoMaxima { get; set; }
        public DateTime DataCadastro { get; set; }
        public string LoginCadastro { get; set; }
        public TiposConsig.TipoSituacaoProposta SituacaoProposta { get; set; }
        public TiposConsig.TipoProposta TipoProposta { get; set; }
    }
}
