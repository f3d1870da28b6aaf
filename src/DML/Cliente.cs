/*
 * Holds a customer record as nested serializable objects. Cliente owns a ClienteDados, two
 * ClienteConta instances and a ClienteConjuge, and ClienteDados in turn owns the identity
 * document, employment data, record stamps and lists of addresses and phones. Each constructor
 * here that has nested parts creates them, so a freshly built Cliente can be walked down to
 * Enderecos and Telefones without null checks, though any setter can still put null back. Clientes
 * wraps a list of customers.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A customer: personal data, references, bank accounts and spouse; the parts are created with it.
    /// </summary>
    [Serializable]
    public class Cliente
    {
        /// <summary>
        /// Creates each nested part up front. ReferenciaBancaria and ContaDigital get two separate
        /// ClienteConta instances, so editing one account never changes the other. DadosConjuge is
        /// created even when no spouse is recorded, so its presence says nothing about marital
        /// status.
        /// </summary>
        public Cliente()
        {
            DadosCliente = new ClienteDados();
            ReferenciaBancaria = new ClienteConta();
            ContaDigital = new ClienteConta();
            DadosConjuge = new ClienteConjuge();
        }
        public int CodigoCliente { get; set; }
        public int CodigoProponente { get; set; }
        public ClienteDados DadosCliente { get; set; }
        /// <summary>
        /// The two personal references are kept as flat strings, with area code and number apart,
        /// not as Telefone objects.
        /// </summary>
        public string NomeRef1 { get; set; }
        public string DDDRef1 { get; set; }
        public string FoneRef1 { get; set; }
        public string NomeRef2 { get; set; }
        public string DDDRef2 { get; set; }
        public string FoneRef2 { get; set; }
        public ClienteConta ReferenciaBancaria { get; set; }
        public ClienteConta ContaDigital { get; set; }
        public ClienteConjuge DadosConjuge { get; set; }
    }
    /// <summary>
    /// Named, serializable list of Cliente.
    /// </summary>
    [Serializable]
    public class Clientes : System.Collections.Generic.List<Cliente>
    {
        public Clientes()
        {
        }
        /// <summary>
        /// Copies the elements of pList into the new list, so later adds or removes on either list
        /// do not affect the other, while the Cliente objects themselves are shared, not cloned; a
        /// null pList throws ArgumentNullException.
        /// </summary>
        public Clientes(System.Collections.Generic.List<Cliente> pList) : base(pList)
        {
        }
    }

    /// <summary>
    /// The customer's personal data, employment, record stamps, addresses and phones; the parts are created with it.
    /// </summary>
    [Serializable]
    public class ClienteDados
    {
        /// <summary>
        /// Creates the identity document, employment, record stamp, address and phone parts;
        /// Enderecos and Telefones start empty, so callers add entries rather than fill
        /// placeholders.
        /// </summary>
        public ClienteDados()
        {
            Registro = new ClienteRegistro();
            DadosEmpresa = new ClienteDadosEmpresa();
            DadosCadastro = new BaseCadastro();
            Enderecos = new Enderecos();
            Telefones = new Telefones();
        }
        public string NomeCliente { get; set; }
        public TiposConsig.TipoPessoa TipoPessoa { get; set; }
        public string CPF { get; set; }
        /// <summary>
        /// DateTime fields here and in the nested classes hold DateTime.MinValue when never set, so
        /// an unset birth, issue or admission date reads as that value rather than as null.
        /// </summary>
        public DateTime DataNascimento { get; set; }
        public ClienteRegistro Registro { get; set; }
        public string CidadeNatal { get; set; }
        public string UFNatal { get; set; }
        public TiposConsig.Sexo Sexo { get; set; }
        public TiposConsig.EstadoCivil EstadoCivil { get; set; }
        public TiposConsig.TipoResidencia TipoResidencia { get; set; }
        public string TempoResidencia { get; set; }
        public string NomePai { get; set; }
        public string NomeMae { get; set; }
        public bool PossuiCNH { get; set; }
        public ClienteDadosEmpresa DadosEmpresa { get; set; }
        public string Email { get; set; }
        public string RamoAtividade { get; set; }
        public TiposConsig.TipoInstalacao TipoInstalacao { get; set; }
        public BaseCadastro DadosCadastro { get; set; }
        public Enderecos Enderecos { get; set; }
        public Telefones Telefones { get; set; }
    }

    /// <summary>
    /// The customer's identity document (RG) and where and when it was issued.
    /// </summary>
    [Serializable]
    public class ClienteRegistro
    {
        public string Numero { get; set; }
        public DateTime DataEmissao { get; set; }
        public string LocalEmissao { get; set; }
        public string UFEmissao { get; set; }
    }

    /// <summary>
    /// The customer's occupation, employer, income and benefit data.
    /// </summary>
    [Serializable]
    public class ClienteDadosEmpresa
    {
        public TiposConsig.NaturezaOcupacao NaturezaOcupacao { get; set; }
        public string NomeEmpresa { get; set; }
        public DateTime DataAdmissao { get; set; }
        public int CodigoProfissao { get; set; }
        public string Cargo { get; set; }
        public string CNPJ { get; set; }
        /// <summary>
        /// Renda and OutrasRendas are separate doubles; nothing in this class sums them or rejects
        /// negative values.
        /// </summary>
        public double Renda { get; set; }
        public double OutrasRendas { get; set; }
        public string NumeroBeneficio { get; set; }
        public string MatriculaInstituidor { get; set; }
        public string IdentificadorMargem { get; set; }
        public string IdentificadorMargem2 { get; set; }
        public string IdentificadorMargem3 { get; set; }
        public string IdentificadorMargem4 { get; set; }
        public string CodigoAverbacao { get; set; }
        public string MesAno_ContraCheque { get; set; }
    }

    /// <summary>
    /// A bank account of the customer (bank reference or digital account).
    /// </summary>
    [Serializable]
    public class ClienteConta
    {
        public TiposConsig.TipoConta TipoConta { get; set; }
        public string NumeroBanco { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
        public string DVConta { get; set; }
    }

    /// <summary>
    /// The customer's spouse.
    /// </summary>
    [Serializable]
    public class ClienteConjuge
    {
        public string NomeConjuge { get; set; }
        public string CPFConjuge { get; set; }
        public string RGConjuge { get; set; }
        public DateTime DataNascimentoConjuge { get; set; }
        public double RendaConjuge { get; set; }
    }
}
