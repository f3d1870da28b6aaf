using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// An entry of the restrictive list for a CPF/CNPJ.
    /// </summary>
    [Serializable]
    public class ListaRestritiva
    {
        public int NrSeq { get; set; }
        public string CpfCnpj { get; set; }
        public TiposConsig.TipoSituacao Situacao { get; set; }
        public string TipoCommando { get; set; }
        public string LoginCadastro { get; set; }
        public string Motivo { get; set; }
        public DateTime DataCadastro { get; set; }
    }
}
