/*
 * Holds the transfer data of one proposal, keyed by NumeroProposta and NumeroLiberacao: the
 * contract and its PMT value, a payment slip's digitable line, due date and value, and the CTC
 * date and number.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// The transfer data of a proposal: contract, payment slip and CTC.
    /// </summary>
    [Serializable]
    public class PropostaTransfer
    {
        public int NumeroProposta { get; set; }
        public int NumeroLiberacao { get; set; }
        public string CodigoBanco { get; set; }
        public string CodigoDesconto { get; set; }
        public string NumeroContrato { get; set; }
        public double ValorPMT { get; set; }
        public string LinhaDigitavel { get; set; }
        /// <summary>
        /// Unset dates read as DateTime.MinValue.
        /// </summary>
        public DateTime DataVencimentoBoleto { get; set; }
        public double ValorBoleto { get; set; }
        public string CodigoHistoricoLiberacao { get; set; }
        public DateTime DataCTC { get; set; }
        public string NUCTC { get; set; }
    }
}
