/*
 * Carries data only: plain settable properties and a List subclass, both marked Serializable so
 * instances can go through .NET serialization.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// One activity of a workflow (esteira), with its phase, process, action and follow-up activities.
    /// </summary>
    [Serializable]
    public class AtividadeEsteira
    {
        public int CodigoEsteira { get; set; }
        public int NumeroAtividade { get; set; }
        public string DescricaoAtividade { get; set; }
        public int NumeroFase { get; set; }
        public TiposConsig.ProcessoEsteira ProcessoEsteira { get; set; }
        public TiposConsig.TipoAcaoProcessoEsteira AcaoProcessoEsteira { get; set; }
        /// <summary>
        /// AtividadeAPR, AtividadeREP and AtividadePEN each pair with a situation string;
        /// AtividadeAPRF is a further activity number without one.
        /// </summary>
        public int AtividadeAPR { get; set; }
        public int AtividadeAPRF { get; set; }
        public string SituacaoAPR { get; set; }
        public int AtividadeREP { get; set; }
        public string SituacaoREP { get; set; }
        public int AtividadePEN { get; set; }
        public string SituacaoPEN { get; set; }
        public bool ValidaFase { get; set; }
        public bool ValidaAlcada { get; set; }
    }
    /// <summary>
    /// Named, serializable list of AtividadeEsteira.
    /// </summary>
    [Serializable]
    public class AtividadesEsteira : System.Collections.Generic.List<AtividadeEsteira>
    {
        public AtividadesEsteira()
        {
        }
        /// <summary>
        /// Copies the elements of pList into the new list; a null pList throws
        /// ArgumentNullException from the List constructor.
        /// </summary>
        public AtividadesEsteira(System.Collections.Generic.List<AtividadeEsteira> pList) : base(pList)
        {
        }
    }
}
