/*
 * Describes one instalment of a proposal, with its due date and three amounts, and
 * PropostaParcelas, a list of them. The class stores ValorParcela, ValorPrincipal and ValorJuros
 * as given and does not compute or check any relation among them.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// One instalment of a proposal.
    /// </summary>
    [Serializable]
    public class PropostaParcela
    {
        public int NumeroParcela { get; set; }
        public DateTime DataVencimento { get; set; }
        public double ValorParcela { get; set; }
        public double ValorPrincipal { get; set; }
        public double ValorJuros { get; set; }
    }
    /// <summary>
    /// Named, serializable list of PropostaParcela.
    /// </summary>
    [Serializable]
    public class PropostaParcelas : System.Collections.Generic.List<PropostaParcela>
    {
        public PropostaParcelas()
        {
        }
        public PropostaParcelas(System.Collections.Generic.List<PropostaParcela> pList) : base(pList)
        {
        }
    }
}
