using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A bank as Banco Maxima holds it, with its account and the 'S'/'N' flags as strings.
    /// </summary>
    [Serializable]
    public class MaximaBanco
    {
        public string CodigoBanco { get; set; }
        public string NomeBanco { get; set; }
        public string CNPJ { get; set; }
        public TiposConsig.TipoConta TipoConta { get; set; }
        public string NumeroBanco { get; set; }
        public string Agencia { get; set; }
        public string AgenciaDV { get; set; }
        public string Conta { get; set; }
        public string ContaDV { get; set; }
        public string CodigoOperacao { get; set; }
        public string Ativo { get; set; }
        public string PermiteTransfer { get; set; }
        public string PermitePortabilidade { get; set; }
        public bool BancoDigital { get; set; }
    }
}
