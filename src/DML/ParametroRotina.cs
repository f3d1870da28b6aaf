using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// One parameter of a scheduled routine.
    /// </summary>
    [Serializable]
    public class ParametroRotina
    {
        public string NomeRotina { get; set; }
        public int NumeroSequencial { get; set; }
        public string NomeParametro { get; set; }
        public string DescricaoParametro { get; set; }
        public string Conteudo { get; set; }
    }
    /// <summary>
    /// Named, serializable list of ParametroRotina.
    /// </summary>
    [Serializable]
    public class ParametrosRotina : System.Collections.Generic.List<ParametroRotina>
    {
        public ParametrosRotina()
        {
        }
        public ParametrosRotina(System.Collections.Generic.List<ParametroRotina> pList) : base(pList)
        {
        }
    }
}
