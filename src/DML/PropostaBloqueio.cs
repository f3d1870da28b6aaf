using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A block on a proposal: its type, the user and the activity it happened at.
    /// </summary>
    [Serializable]
    public class PropostaBloqueio
    {
        public int NumeroProposta { get; set; }
        public TiposConsig.TipoBloqueioProposta TipoBloqueioProposta { get; set; }
        public string CPF { get; set; }
        public string LoginUsuario { get; set; }
        public DateTime DataBloqueio { get; set; }
        public int NumeroAtividade { get; set; }
        public string DescricaoAtividade { get; set; }
    }
    /// <summary>
    /// Named, serializable list of PropostaBloqueio.
    /// </summary>
    [Serializable]
    public class PropostaBloqueios : System.Collections.Generic.List<PropostaBloqueio>
    {
        public PropostaBloqueios()
        {
        }
        public PropostaBloqueios(System.Collections.Generic.List<PropostaBloqueio> pList) : base(pList)
        {
        }
    }
}
