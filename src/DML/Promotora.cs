/*
 * Describes a promoter under a head office, with its e-mail list, query plan, sales target and
 * retention settings. Its constructor creates a new Matriz, so one new Promotora builds two
 * levels, each with its own address, two phones and record stamps. Promotoras is a list wrapper.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A promoter under a head office; its head office, address, phones, e-mails and record stamps are created with it.
    /// </summary>
    [Serializable]
    public class Promotora
    {
        public Promotora()
        {
            MatrizPromotora = new Matriz();
            EnderecoComercial = new Endereco();
            TelefoneComercial = new Telefone();
            TelefoneCelular = new Telefone();
            // Email starts as an empty list rather than null, so callers can add addresses
            // straight away.
            Email = new List<string>();
            DadosCadastro = new BaseCadastro();
        }
        public string Codigo { get; set; }
        public Matriz MatrizPromotora { get; set; }
        public string NomePromotora { get; set; }
        public string CNPJ { get; set; }
        public Endereco EnderecoComercial { get; set; }
        public Telefone TelefoneComercial { get; set; }
        public Telefone TelefoneCelular { get; set; }
        public List<string> Email { get; set; }
        public bool Ativo { get; set; }
        public int CodigoPlano { get; set; }
        public double ValorMeta { get; set; }
        public string CodigoBanco { get; set; }
        /// <summary>
        /// CodigoBancoRetencao, PromotoraRetencao and CodigoPVRetencao are set independently;
        /// nothing here ties the codes to the flag.
        /// </summary>
        public string CodigoBancoRetencao { get; set; }
        public bool PromotoraRetencao { get; set; }
        public int CodigoPVRetencao { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Promotora.
    /// </summary>
    [Serializable]
    public class Promotoras : System.Collections.Generic.List<Promotora>
    {
        public Promotoras()
        {
        }
        public Promotoras(System.Collections.Generic.List<Promotora> pList) : base(pList)
        {
        }
    }
}
