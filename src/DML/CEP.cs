using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// Postal address of a CEP, as the CEP lookup returns it.
    /// </summary>
    [Serializable]
    public class CEP
    {
        public string NumeroCEP { get; set; }
        public string Logradouro { get; set; }
        public string Cidade { get; set; }
        public string Bairro { get; set; }
        public string UF { get; set; }
        public string TipoLogradouro { get; set; }
        public string Preposicao { get; set; }
    }
}
