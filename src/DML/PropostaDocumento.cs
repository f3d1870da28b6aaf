using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A file attached to a proposal; its DadosCadastro is created with it.
    /// </summary>
    [Serializable]
    public class PropostaDocumento
    {
        public PropostaDocumento()
        {
            DadosCadastro = new BaseCadastro();
        }
        public int IDArquivo { get; set; }
        public int NumeroProposta { get; set; }
        public string NomeArquivo { get; set; }
        public TiposConsig.TipoExtensaoArquivo ExtensaoArquivo { get; set; }
        public int Tamanho { get; set; }
        public TiposConsig.TipoDocumento TipoDocumento { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
    }
}
