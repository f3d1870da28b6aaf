/*
 * Describes a head office, the top of the Matriz, Promotora, Gerente, Operador, Loja chain. Its
 * constructor creates only its own address, two phones and record stamps and no parent, which is
 * what ends the nested construction started from any lower level. Matrizes is a list wrapper.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A head office; its address, phones and record stamps are created with it.
    /// </summary>
    [Serializable]
    public class Matriz
    {
        public Matriz()
        {
            EnderecoComercial = new Endereco();
            TelefoneComercial = new Telefone();
            TelefoneCelular = new Telefone();
            DadosCadastro = new BaseCadastro();
        }
        public string Codigo { get; set; }
        public string NomeMatriz { get; set; }
        public string CNPJ { get; set; }
        public Endereco EnderecoComercial { get; set; }
        public Telefone TelefoneComercial { get; set; }
        public Telefone TelefoneCelular { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// SeparaProdutosPorLoja, PossuiCampanhas and Ativo are false when never set.
        /// </summary>
        public bool SeparaProdutosPorLoja { get; set; }
        public bool PossuiCampanhas { get; set; }
        public bool Ativo { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Matriz.
    /// </summary>
    [Serializable]
    public class Matrizes : System.Collections.Generic.List<Matriz>
    {
        public Matrizes()
        {
        }
        public Matrizes(System.Collections.Generic.List<Matriz> pList) : base(pList)
        {
        }
    }
}
