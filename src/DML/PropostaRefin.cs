/*
 * Describes a contract that a proposal refinances, with its balance, instalment value and counts,
 * and PropostasRefin, a list of such contracts.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A contract refinanced by a proposal, with its balance and instalment counts.
    /// </summary>
    [Serializable]
    public class PropostaRefin
    {
        public string CodigoCliente { get; set; }
        public string CPF { get; set; }
        public string Matricula { get; set; }
        public string NumeroContrato { get; set; }
        public double Saldo { get; set; }
        public double ValorParcela { get; set; }
        public int QuantidadeDeParcelas { get; set; }
        /// <summary>
        /// The four instalment counts are stored as given; the class does not check that the due
        /// and overdue counts add up to the open or total count.
        /// </summary>
        public int QuantidadeParcAVencer { get; set; }
        public int QuantidadeParcVencidas { get; set; }
        public int QuantidadeParcAbertas { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until a PropostaRefinParcelas is assigned.
        /// </summary>
        public PropostaRefinParcelas ParcelasRefin { get; set; }
    }
    /// <summary>
    /// Named, serializable list of PropostaRefin.
    /// </summary>
    [Serializable]
    public class PropostasRefin : System.Collections.Generic.List<PropostaRefin>
    {
        public PropostasRefin()
        {
        }
        public PropostasRefin(System.Collections.Generic.List<PropostaRefin> pList) : base(pList)
        {
        }
    }
}
