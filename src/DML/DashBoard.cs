using System;
using System.Collections.Generic;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// The dashboard figures: proposals registered, by value and by percentage.
    /// </summary>
    [Serializable]
    public class DashBoard
    {
        public List<DashBoard_PropostasCadastradas> PropostasCadastradas { get; set; }
        public List<DashBoard_PropostasCadastradas> PropostasCadastradas2 { get; set; }
    }

    /// <summary>
    /// One dashboard line: a proposal status with its count, value or percentage.
    /// </summary>
    [Serializable]
    public class DashBoard_PropostasCadastradas
    {
        public string SituacaoProposta { get; set; }
        public int Quantidade { get; set; }
        public double Valor { get; set; }
        public double Percentual { get; set; }
    }
}
