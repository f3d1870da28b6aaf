/*
 * Describes a store at the bottom of the Loja, Operador, Gerente, Promotora, Matriz chain,
 * carrying its beneficiary bank account as flat strings plus its retention and query-plan
 * settings. Because each of these constructors creates its parent, one new Loja allocates five
 * entity objects, each with its own Endereco, two Telefone and BaseCadastro, plus the e-mail lists
 * of Operador and Promotora.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A store under an operator, with its beneficiary account and retention settings; its operator, address, phones and record stamps are created with it.
    /// </summary>
    [Serializable]
    public class Loja
    {
        /// <summary>
        /// The OperadorLoja built here is a blank default; replacing it with a loaded Operador
        /// drops the whole default chain beneath it.
        /// </summary>
        public Loja()
        {
            OperadorLoja = new Operador();
            EnderecoComercial = new Endereco();
            TelefoneComercial = new Telefone();
            TelefoneCelular = new Telefone();
            DadosCadastro = new BaseCadastro();
        }
        public string Codigo { get; set; }
        public Operador OperadorLoja { get; set; }
        public string NomeLoja { get; set; }
        public TiposConsig.TipoPessoa TipoPessoa { get; set; }
        public string CNPJ { get; set; }
        public string Porte { get; set; }
        public string SituacaoCadastral { get; set; }
        public string Observacao { get; set; }
        public Endereco EnderecoComercial { get; set; }
        public Telefone TelefoneComercial { get; set; }
        public Telefone TelefoneCelular { get; set; }
        public string Email { get; set; }
        public string NomeBeneficiario { get; set; }
        public string CGCBeneficiario { get; set; }
        public string NumeroBanco { get; set; }
        public string NumeroAgencia { get; set; }
        public string NumeroDVAgencia { get; set; }
        public string NumeroConta { get; set; }
        public string NumeroDVConta { get; set; }
        public bool PossuiAcessoScore { get; set; }
        public int CodigoPlano { get; set; }
        public bool LojaBalcao { get; set; }
        public bool BloqueiaNaoPerturbe { get; set; }
        /// <summary>
        /// TipoRetencao and CodigoLojaRetencao are independent fields; nothing here requires the
        /// code to be set for any given retention type.
        /// </summary>
        public TiposConsig.TipoRetencaoLoja TipoRetencao { get; set; }
        public int CodigoLojaRetencao { get; set; }
        public bool Ativo { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Loja.
    /// </summary>
    [Serializable]
    public class Lojas : System.Collections.Generic.List<Loja>
    {
        public Lojas()
        {
        }
        public Lojas(System.Collections.Generic.List<Loja> pList) : base(pList)
        {
        }
    }
}
