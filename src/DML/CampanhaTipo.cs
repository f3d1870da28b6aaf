using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A campaign type: code and description.
    /// </summary>
    [Serializable]
    public class CampanhaTipo
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
    /// <summary>
    /// Named, serializable list of CampanhaTipo.
    /// </summary>
    [Serializable]
    public class CampanhasTipo : System.Collections.Generic.List<CampanhaTipo>
    {
        public CampanhasTipo()
        {
        }
        public CampanhasTipo(System.Collections.Generic.List<CampanhaTipo> pList) : base(pList)
        {
        }
    }
}
