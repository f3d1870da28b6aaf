/*
 * Holds a listing row for a proposal: identifiers, client, amounts, status as an enum and as text,
 * activity, phase and process, dates, promoter, type text and release-history text. All members
 * are plain get/set storage with no derivation. PropostasEsteira holds lists of these rows.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class PropostaEsteira
    {
        private int _numeroProposta;
        private int _codigoCliente;
        private int _codigoProponente;
        private string _nomeCliente;
        private string _CPFCliente;
        private string _numeroBeneficio;
        private double _valorFinanciado;
        private int _prazo;
        private double _valorParcela;
        /// <summary>
        /// SituacaoProposta and SituacaoPropostaString are separate fields. Setting the enum does
        /// not update the text, so a caller must set both or readers will see mismatched values.
        /// </summary>
        private TiposConsig.TipoSituacaoProposta _situacaoProposta;
        private string _situacaoPropostaString;
        private DateTime _dataCadastro;
        private DateTime _dataAlteracao;
        private string _loginUsuario;

        /// <summary>
        /// NumeroProposta is the int number, while NumeroPropostaExterno and NumeroContrato are
        /// free text that is null on a new instance.
        /// </summary>
        public int NumeroProposta
        {
            get { return this._numeroProposta; }
            set { this._numeroProposta = value; }
        }
        public string NumeroPropostaExterno
        {
            get;
            set;
        }
        public string NumeroContrato
        {
            get;
            set;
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
        public string NomeCliente
        {
            get { return this._nomeCliente; }
            set { this._nomeCliente= value; }
        }
        public string CPFCliente
        {
            get { return this._CPFCliente; }
            set { this._CPFCliente = value; }
        }
        public string NumeroBeneficio
        {
            get { return this._numeroBeneficio; }
            set { this._numeroBeneficio = value; }
        }
        /// <summary>
        /// ValorSolicitado, ValorFinanciado, ValorComissao and ValorParcela are stored as given.
        /// None of them is computed from Prazo or from each other.
        /// </summary>
        public double ValorSolicitado
        {
            get;
            set;
        }
        public double ValorFinanciado
        {
            get { return this._valorFinanciado; }
            set { this._valorFinanciado = value; }
        }
        public double ValorComissao
        {
            get;
            set ;
        }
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
        public TiposConsig.TipoSituacaoProposta SituacaoProposta
        {
            get { return this._situacaoProposta; }
            set { this._situacaoProposta = value; }
        }
        public string SituacaoPropostaString
        {
            get { return this._situacaoPropostaString; }
            set { this._situacaoPropostaString = value; }
        }        
        /// <summary>
        /// DataCadastro, DataAlteracao and DataVencimentoBoleto default to DateTime.MinValue until
        /// set, so test them against MinValue, not null.
        /// </summary>
        public DateTime DataCadastro
        {
            get { return this._dataCadastro; }
            set { this._dataCadastro = value; }
        }
        public DateTime DataAlteracao
        {
            get { return this._dataAlteracao; }
            set { this._dataAlteracao = value; }
        }
        public string LoginUsuario
        {
            get { return this._loginUsuario; }
            set { this._loginUsuario = value; }
        }
        public bool CadastradaBanco
        {
            get ;
            set ;
        }
        public int NumeroAtividade
        {
            get;
            set;
        }
        public string DescricaoAtividade
        {
            get;
            set;
        }
        /// <summary>
        /// FaseEsteira is a plain int and ProcessoEsteira is an enum. Nothing here checks that a
        /// phase belongs to the process.
        /// </summary>
        public int FaseEsteira
        {
            get;
            set;
        }
        public TiposConsig.ProcessoEsteira ProcessoEsteira
        {
            get;
            set;
        }
        public int CodigoPromotora
        {
            get;
            set;
        }
        public string NomePromotora
        {
            get;
            set;
        }
        /// <summary>
        /// TipoProposta here is text, unlike the TiposConsig.TipoProposta enum on Proposta, so a
        /// value copied between the two needs an explicit conversion.
        /// </summary>
        public string TipoProposta
        {
            get;
            set;
        }
        public DateTime DataVencimentoBoleto
        {
            get;
            set;
        }
        /// <summary>
        /// Has the same shape as CodigoHistorico and DescricaoHistorico in TabelaLiberacoes: a code
        /// string and its description, both null until set.
        /// </summary>
        public string CodigoHistoricoLiberacao
        {
            get;
            set;
        }
        public string DescricaoHistoricoLiberacao
        {
            get;
            set;
        }
    }    
}
