/*
 * Describes a query plan identified by CodigoPlano and Sequencial, the same pair of ints that
 * PlanoConsultaDetalhes carries for each line, and PlanosConsulta, a list of plans.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A credit-bureau query plan.
    /// </summary>
    [Serializable]
    public class PlanoConsulta
    {
        public int CodigoPlano { get; set; }
        public int Sequencial { get; set; }
        public string NomePlano { get; set; }
        public string TipoPlano { get; set; }
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// ValidadePlano is text, not a DateTime, so it cannot be compared with DataCadastro
        /// without parsing.
        /// </summary>
        public string ValidadePlano { get; set; }
    }
    /// <summary>
    /// Named, serializable list of PlanoConsulta.
    /// </summary>
    [Serializable]
    public class PlanosConsulta : System.Collections.Generic.List<PlanoConsulta>
    {
        public PlanosConsulta()
        {
        }
        public PlanosConsulta(System.Collections.Generic.List<PlanoConsulta> pList) : base(pList)
        {
        }
    }
}
