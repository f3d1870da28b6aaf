using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A holiday: its date and description.
    /// </summary>
    [Serializable]
    public class Feriado
    {
        public DateTime DataFeriado { get; set; }
        public string DescricaoFeriado { get; set; }
    }
}
