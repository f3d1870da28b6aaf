using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A profession, under an occupation nature.
    /// </summary>
    [Serializable]
    public class Profissao
    {
        public int CodigoProfissao { get; set; }
        public string DescricaoProfissao { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Profissao.
    /// </summary>
    [Serializable]
    public class Profissoes : System.Collections.Generic.List<Profissao>
    {
        public Profissoes()
        {
        }
        public Profissoes(System.Collections.Generic.List<Profissao> pList) : base(pList)
        {
        }
    }
}
