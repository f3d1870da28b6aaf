/*
 * Carries one credit proposal as plain get/set data: client, amounts, rates, dates, organisational
 * codes and contract numbers. Propostas is a typed List of them. Only two members compute
 * anything. TipoPropostaBack maps TipoProposta to the TiposBack type on each read, and
 * Beneficiario creates an empty PropostaBeneficiario the first time it is read while unset.
 * DadosTransfer and DadosRefin have no such default and stay null until assigned.
 */
using System;
using TELVOVIO.BPOBack.DML;
using System.Collections.Generic;

using TELVOVIO.Dados;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// This class is not marked [Serializable], unlike most data classes in these files, so
    /// serializers that require that attribute reject it.
    /// </summary>
    public class Proposta
    {
        //Campos
        private int _numeroProposta;
        /// <summary>
        /// These are the backing fields for the explicit properties below. Members declared as
        /// auto-properties, such as Matricula, ValorRefin and the Taxa pairs, keep their state
        /// elsewhere, so this list is not all of the object's state.
        /// </summary>
        private int _codigoCliente;
        private int _codigoProponente;
        private TiposConsig.TipoPessoa _tipoPessoa;
        private string _cpfCliente;
        private string _nomeCliente;
        private double _valorSolicitado;
        private double _valorFinanciado;
        private double _valorIOF;
        private double _valorCompra;
        private double _valorDespesas;
        private double _coeficiente;
        private int _prazo;
        private double _valorParcela;
        private double _valorBruto;
        private double _valorLiquidoCliente;
        private int _codigoBanco;
        private string _nomeBanco;
        private int _codigoMatriz;
        private int _codigoGerente;
        private int _codigoPromotora;
        private int _codigoOperador;
        private string _nomeOperador;
        private int _codigoLoja;
        private string _nomeLoja;
        private double _valorTC;
        private string _numeroTabela;        
        /// <summary>
        /// DateTime fields start at DateTime.MinValue, so an unset first or last due date reads as
        /// MinValue rather than null and has to be tested against it.
        /// </summary>
        private DateTime _data1Vencimento;
        private DateTime _dataUltVencimento;
        private DateTime _dataCadastro;
        private string _codigoUsuario;
        private PropostaBeneficiario _beneficiario;
        private TiposConsig.TipoProposta _tipoProposta;

        //Propriedades
        public int NumeroProposta
        {
            get { return this._numeroProposta; }
            set { this._numeroProposta = value; }
        }
        public int CodigoCliente
        {
            get { return this._codigoCliente; }
            set { this._codigoCliente = value; }
        }
        public int CodigoProponente
        {
            get { return this._codigoProponente; }
            set { this._codigoProponente = value; }
        }
        public TiposConsig.TipoPessoa TipoPessoa
        {
            get { return this._tipoPessoa; }
            set { this._tipoPessoa = value; }
        }
        public string CPFCliente
        {
            get { return this._cpfCliente; }
            set { this._cpfCliente = value; }
        }
        public string NomeCliente
        {
            get { return this._nomeCliente; }
            set { this._nomeCliente = value; }
        }
        public string Matricula
        {
            get ;
            set ;
        }
        /// <summary>
        /// The amount fields are independent doubles. Nothing here derives ValorFinanciado,
        /// ValorIOF, ValorParcela or ValorLiquidoCliente from the others, so whoever fills the
        /// object must keep them consistent.
        /// </summary>
        public double ValorSolicitado
        {
            get { return this._valorSolicitado; }
            set { this._valorSolicitado = value; }
        }
        public double ValorFinanciado
        {
            get { return this._valorFinanciado; }
            set { this._valorFinanciado = value; }
        }
        public double ValorIOF
        {
            get { return this._valorIOF; }
            set { this._valorIOF = value; }
        }
        public double ValorCompra
        {
            get { return this._valorCompra; }
            set { this._valorCompra = value; }
        }

        public double ValorRefin
        {
            get;
            set;
        }
        public double ValorDespesas
        {
            get { return this._valorDespesas; }
            set { this._valorDespesas = value; }
        }
        public double ValorComissao
        {
            get;
            set;
        }
        public double Coeficiente
        {
            get { return this._coeficiente; }
            set { this._coeficiente = value; }
        }
        /// <summary>
        /// Prazo and ValorParcela are not tied to DataPrimeiroVencimento or DataUltimoVencimento.
        /// For example, setting Prazo to 24 does not move the last due date.
        /// </summary>
        public int Prazo
        {
            get { return this._prazo; }
            set { this._prazo = value; }
        }
        public double ValorParcela
        {
            get { return this._valorParcela; }
            set { this._valorParcela = value; }
        }
        public double ValorBruto
        {
            get { return this._valorBruto; }
            set { this._valorBruto = value; }
        }
        public double ValorLiquidoCliente
        {
            get { return this._valorLiquidoCliente; }
            set { this._valorLiquidoCliente = value; }
        }
        /// <summary>
        /// Each rate comes as a monthly and a yearly property, stored separately. Setting TaxaCLMes
        /// leaves TaxaCLAno unchanged, and the same holds for the other pairs.
        /// </summary>
        public double TaxaCLMes
        {
            get;
            set;
        }
        public double TaxaCLAno
        {
            get;
            set;
        }
        public double TaxaAPMes
        {
            get;
            set;
        }
        public double TaxaAPAno
        {
            get;
            set;
        }
        public double TaxaNominalMes
        {
            get;
            set;
        }
        public double TaxaNominalAno
        {
            get;
            set;
        }
        public double TaxaCETMes
        {
            get;
            set;
        }
        public double TaxaCETAno
        {
            get;
            set;
        }
        /// <summary>
        /// Each organisational unit has an int code and a name stored apart. Setting CodigoBanco
        /// does not look up NomeBanco, so both must be filled together.
        /// </summary>
        public int CodigoBanco
        {
            get { return this._codigoBanco; }
            set { this._codigoBanco = value; }
        }
        public string NomeBanco
        {
            get { return this._nomeBanco; }
            set { this._nomeBanco = value; }
        }
        public int CodigoMatriz
        {
            get { return this._codigoMatriz; }
            set { this._codigoMatriz = value; }
        }
        public string NomeMatriz
        {
            get;
            set;
        }
        public int CodigoGerente
        {
            get { return this._codigoGerente; }
            set { this._codigoGerente = value; }
        }
        public string NomeGerente
        {
            get;
            set;
        }
        public int CodigoPromotora
        {
          get { return this._codigoPromotora; }
            set { this._codigoPromotora = value; }
        }
        public string NomePromotora
        {
            get;
            set;
        }
        public int CodigoOperador
        {
            get { return this._codigoOperador; }
            set { this._codigoOperador = value; }
        }
        public string NomeOperador
        {
            get { return this._nomeOperador; }
            set { this._nomeOperador = value; }
        }
        public int CodigoLoja
        {
            get { return this._codigoLoja; }
            set { this._codigoLoja = value; }
        }
        public string NomeLoja
        {
            get { return this._nomeLoja; }
            set { this._nomeLoja = value; }
        }
        public double ValorTC
        {
            get { return this._valorTC; }
            set { this._valorTC = value; }
        }
        public int IDTabelaFinanciamento
        {
            get;
            set;
        }
        public string NumeroTabela
        {
            get { return this._numeroTabela; }
            set { this._numeroTabela = value; }
        }
        public string NomeTabela
        {
            get;
            set;
        }
        public DateTime DataPrimeiroVencimento
        {
            get { return this._data1Vencimento; }
            set { this._data1Vencimento = value; }
        }
        public DateTime DataUltimoVencimento
        {
            get { return this._dataUltVencimento; }
            set { this._dataUltVencimento = value; }
        }
        public string NumeroContrato
        {
            get ;
            set ;
        }
        public string NumeroOperacaoConsignada
        {
            get ;
            set ;
        }
        public string NumeroADE
        {
            get ;
            set ;
        }
        /// <summary>
        /// Reads 0 when no linked proposal number has been set.
        /// </summary>
        public int NumeroPropostaRefinPort
        {
            get;
            set;
        }
        public bool PropostaCadastradaNoBanco
        {
            get ;
            set ;
        }
        public DateTime DataBase
        {
            get ;
            set ;
        }
        /// <summary>
        /// Read-only and recomputed on every access. TipoProposta goes first through
        /// TiposConsig.ConverterTipoProposta, and that result then goes through
        /// TiposBack.ConverterTipoProposta. Changing TipoProposta therefore changes this value, and
        /// there is no cache to clear.
        /// </summary>
        public TiposBack.TipoProposta TipoPropostaBack
        {
            get {
                return TiposBack.ConverterTipoProposta(TiposConsig.ConverterTipoProposta(this.TipoProposta));
            }
        }
        public DateTime DataCadastro
        {
            get { return this._dataCadastro; }
            set { this._dataCadastro = value; }
        }
        public string CodigoUsuario
        {
            get { return this._codigoUsuario; }
            set { this._codigoUsuario = value; }
        }
        public PropostaBeneficiario Beneficiario
        {
            get { 
                // Creates an empty PropostaBeneficiario on first read when none is set, so callers
                // can fill proposal.Beneficiario fields directly. Assigning null only makes the
                // next read create a new one.
                if (_beneficiario == null )
                {
                    _beneficiario = new PropostaBeneficiario();
                }
                return this._beneficiario; 
            }
            set { this._beneficiario = value; }
        }
        public TiposConsig.TipoProposta TipoProposta
        {
            get { return _tipoProposta; }
            set { _tipoProposta = value; }
        }
        public int CodigoProduto
        {
            get;
            set;
        }
        /// <summary>
        /// No default is created here, so DadosTransfer and DadosRefin read null until set and must
        /// be checked before use.
        /// </summary>
        public PropostaTransfer DadosTransfer
        {
            get;
            set;
        }
        public PropostasRefin DadosRefin
        {
            get;
            set;
        }
        /// <summary>
        /// PropostaSaqueTotalFGTS and IDFgts are set independently, and nothing here requires
        /// IDFgts when the flag is true.
        /// </summary>
        public bool PropostaSaqueTotalFGTS
        {
            get;
            set;
        }
        public string IDFgts
        {
            get;
            set;
        }
    }
    public class Propostas : System.Collections.Generic.List<Proposta>
    {
        public Propostas()
        {
        }
        /// <summary>
        /// Copies pList's elements into a new list. The Proposta objects are shared references, not
        /// clones, and a null pList throws ArgumentNullException.
        /// </summary>
        public Propostas(System.Collections.Generic.List<Proposta> pList)
            : base(pList)
        {
        }
    }    
}
