/*
 * Describes one instalment of a refinanced contract, and PropostaRefinParcelas, the list type that
 * PropostaRefin.ParcelasRefin holds.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// One instalment of a refinanced contract.
    /// </summary>
    [Serializable]
    public class PropostaRefinParcela
    {
        public string NumeroContrato { get; set; }
        public int NumeroParcela { get; set; }
        public double ValorParcela { get; set; }
        public double SaldoParcela { get; set; }
        public DateTime DataDeVencimento { get; set; }
        /// <summary>
        /// ValorConfirmado, ValorParcela and SaldoParcela are separate doubles that are 0 when
        /// never set; no relation among them is enforced here.
        /// </summary>
        public double ValorConfirmado { get; set; }
    }
    /// <summary>
    /// Named, serializable list of PropostaRefinParcela.
    /// </summary>
    [Serializable]
    public class PropostaRefinParcelas : System.Collections.Generic.List<PropostaRefinParcela>
    {
        public PropostaRefinParcelas()
        {
        }
        public PropostaRefinParcelas(System.Collections.Generic.List<PropostaRefinParcela> pList) : base(pList)
        {
        }
    }
}
