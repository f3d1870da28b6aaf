using System;
using TELVOVIO.BPOBack.DML;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// One line of a query plan: source, method, monthly and extra quantities and their use.
    /// </summary>
    [Serializable]
    public class PlanoConsultaDetalhes
    {
        public int CodigoPlano { get; set; }
        public int Sequencial { get; set; }
        public TiposBack.TipoConsultaFonte EmpresaConsulta { get; set; }
        public TiposBack.MetodoConsultaFonte Metodo { get; set; }
        public int QuantidadeMes { get; set; }
        public int QuantidadeAdic { get; set; }
        public double ValorUnitario { get; set; }
        public int QuantidadeConsumidaMes { get; set; }
        public int QuantidadeConsumidaAdic { get; set; }
    }
    /// <summary>
    /// Named, serializable list of PlanoConsultaDetalhes.
    /// </summary>
    [Serializable]
    public class PlanosConsultaDetalhes : System.Collections.Generic.List<PlanoConsultaDetalhes>
    {
        public PlanosConsultaDetalhes()
        {
        }
        public PlanosConsultaDetalhes(System.Collections.Generic.List<PlanoConsultaDetalhes> pList) : base(pList)
        {
        }
    }
}
