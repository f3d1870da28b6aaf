/*
 * Describes an operator that sits under a manager. Its constructor creates a new Gerente, which
 * creates a Promotora and then a Matriz, so one new Operador builds four levels, each with its own
 * address, two phones and record stamps. Operadores is a list wrapper.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// An operator under a manager; its manager, address, phones, e-mails and record stamps are created with it.
    /// </summary>
    [Serializable]
    public class Operador
    {
        public Operador()
        {
            GerenteOperador = new Gerente();
            EnderecoComercial = new Endereco();
            TelefoneComercial = new Telefone();
            TelefoneCelular = new Telefone();
            Email = new List<string>();
            DadosCadastro = new BaseCadastro();
        }
        public string Codigo { get; set; }
        public Gerente GerenteOperador { get; set; }
        public string NomeOperador { get; set; }
        public string CPF { get; set; }
        public string NumeroCertificacao { get; set; }
        public Endereco EnderecoComercial { get; set; }
        public Telefone TelefoneComercial { get; set; }
        public Telefone TelefoneCelular { get; set; }
        /// <summary>
        /// Unlike Gerente, which has a single Email string, an operator keeps a list of addresses,
        /// created empty so callers can add without a null check.
        /// </summary>
        public List<string> Email { get; set; }
        public bool Ativo { get; set; }
        public string CodigoBanco { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Operador.
    /// </summary>
    [Serializable]
    public class Operadores : System.Collections.Generic.List<Operador>
    {
        public Operadores()
        {
        }
        public Operadores(System.Collections.Generic.List<Operador> pList) : base(pList)
        {
        }
    }
}
