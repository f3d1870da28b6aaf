/*
 * Describes a manager that sits under a promoter. Its constructor creates a new Promotora, whose
 * own constructor creates a new Matriz, so one new Gerente builds a three-level chain in which
 * each level has its own address, two phones and record stamps. Gerentes is a list wrapper.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A manager under a promoter; its promoter, address, phones and record stamps are created with it.
    /// </summary>
    [Serializable]
    public class Gerente
    {
        /// <summary>
        /// The Promotora created here is an empty default; assign an existing Promotora to
        /// PromotoraGerente to link the manager to a real promoter.
        /// </summary>
        public Gerente()
        {
            PromotoraGerente = new Promotora();
            EnderecoComercial = new Endereco();
            TelefoneComercial = new Telefone();
            TelefoneCelular = new Telefone();
            DadosCadastro = new BaseCadastro();
        }
        public string Codigo { get; set; }
        public Promotora PromotoraGerente { get; set; }
        public string NomeGerente { get; set; }
        public string CPF { get; set; }
        public string NumeroCertificacao { get; set; }
        public Endereco EnderecoComercial { get; set; }
        public Telefone TelefoneComercial { get; set; }
        public Telefone TelefoneCelular { get; set; }
        public string Email { get; set; }
        public bool Ativo { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Gerente.
    /// </summary>
    [Serializable]
    public class Gerentes : System.Collections.Generic.List<Gerente>
    {
        public Gerentes()
        {
        }
        public Gerentes(System.Collections.Generic.List<Gerente> pList) : base(pList)
        {
        }
    }
}
