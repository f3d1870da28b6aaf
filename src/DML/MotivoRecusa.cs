using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A refusal or pending reason.
    /// </summary>
    [Serializable]
    public class MotivoRecusa
    {
        public int CodigoMotivo { get; set; }
        public string DescricaoMotivo { get; set; }
        public TiposConsig.TipoMotivo TipoMotivo { get; set; }
        public bool Ativo { get; set; }
    }
    /// <summary>
    /// Named, serializable list of MotivoRecusa.
    /// </summary>
    [Serializable]
    public class MotivosRecusa : System.Collections.Generic.List<MotivoRecusa>
    {
        public MotivosRecusa()
        {
        }
        public MotivosRecusa(System.Collections.Generic.List<MotivoRecusa> pList) : base(pList)
        {
        }
    }
}
