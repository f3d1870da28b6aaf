/*
 * Holds the system settings as one object: thirteen string properties, all null until set,
 * covering the authorizer web service, two release codes, a second service's login data, the
 * capture and extraction directories, a bucket name and one more directory.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// The system settings: a single object, not a list.
    /// </summary>
    [Serializable]
    public class Parametros
    {
        public string URLWsAutorizador { get; set; }
        public string UsuarioWsAutorizador { get; set; }
        public string TokenWsAutorizador { get; set; }
        public string CodigoLiberacaoCliente { get; set; }
        public string CodigoLiberacaoRefin { get; set; }
        public string URLCrediLink { get; set; }
        public string UsuarioCrediLink { get; set; }
        public string SenhaCrediLink { get; set; }
        public string SiglaCrediLink { get; set; }
        public string DiretorioArquivoNaoPerturbeCaptura { get; set; }
        public string DiretorioArquivoNaoPerturbeExtracao { get; set; }
        public string NomeBucketAWS { get; set; }
        public string DiretorioBCP { get; set; }
    }
}
