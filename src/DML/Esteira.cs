using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A proposal workflow (esteira): its code and name.
    /// </summary>
    [Serializable]
    public class Esteira
    {
        public int CodigoEsteira { get; set; }
        public string NomeEsteira { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Esteira.
    /// </summary>
    [Serializable]
    public class Esteiras : System.Collections.Generic.List<Esteira>
    {
        public Esteiras()
        {
        }
        public Esteiras(System.Collections.Generic.List<Esteira> pList) : base(pList)
        {
        }
    }
}
