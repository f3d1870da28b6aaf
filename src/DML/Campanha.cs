/*
 * Holds the data of one campaign, plus a list type for several, as plain serializable properties
 * with no checks or logic.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A campaign shown to a promoter, with its file, validity and display settings.
    /// </summary>
    [Serializable]
    public class Campanha
    {
        public int ID { get; set; }
        public int CodigoPromotora { get; set; }
        public string Nome { get; set; }
        public int IntervaloExibicao { get; set; }
        public string ExtensaoArquivo { get; set; }
        public string AcessoCampanha { get; set; }
        /// <summary>
        /// The validity runs from DataVigenciaIni to DataVigenciaFim, two DateTime values that are
        /// each set separately.
        /// </summary>
        public DateTime DataVigenciaIni { get; set; }
        public DateTime DataVigenciaFim { get; set; }
        /// <summary>
        /// The campaign type comes as a code with its description kept beside it.
        /// </summary>
        public int CodigoTipoCampanha { get; set; }
        public string DescricaoTipoCampanha { get; set; }
        public bool Obrigatorio { get; set; }
        public bool Visualizado { get; set; }
        public bool ApenasDownload { get; set; }
        public string NomeArquivoOriginal { get; set; }
        public DateTime DataCadastro { get; set; }
        public string LoginCadastro { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Campanha.
    /// </summary>
    [Serializable]
    public class Campanhas : System.Collections.Generic.List<Campanha>
    {
        public Campanhas()
        {
        }
        /// <summary>
        /// Copies the elements of pList; a null pList throws ArgumentNullException.
        /// </summary>
        public Campanhas(System.Collections.Generic.List<Campanha> pList) : base(pList)
        {
        }
    }
}
