/*
 * Defines a postal address whose fields are all strings except the enum TipoEndereco, and
 * Enderecos, a list of them that ClienteDados creates empty.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A postal address.
    /// </summary>
    [Serializable]
    public class Endereco
    {
        public TiposConsig.TipoEndereco TipoEndereco { get; set; }
        public string CEP { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Endereco.
    /// </summary>
    [Serializable]
    public class Enderecos : System.Collections.Generic.List<Endereco>
    {
        public Enderecos()
        {
        }
        /// <summary>
        /// Copies the references in pList into a new list; a null pList throws
        /// ArgumentNullException.
        /// </summary>
        public Enderecos(System.Collections.Generic.List<Endereco> pList) : base(pList)
        {
        }
    }
}
