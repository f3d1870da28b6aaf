/*
 * Describes one financing table: id, promoter, code and name, a year range, Entrada, UF, term,
 * coefficient, rate, fees, Carencia, commission, product links, flags and audit fields. Everything
 * is stored as set, and only CodigoEDescricao is computed. TabelasFinanciamento is a typed List of
 * them.
 */
using System;
using System.Collections.Generic;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class TabelaFinanciamento
    {
        private int _id;
        /// <summary>
        /// CodigoPromotora is a string here, while Proposta and TabelaLiberacoes hold it as an int,
        /// so matching them needs a conversion.
        /// </summary>
        private string _codigoPromotora;
        private string _codigoTabela;
        private string _nomeTabela;
        private int _prazo;
	    private double _coeficiente;
	    private double _taxa;
	    private double _valorTC;
        private double _valorDespesa;
        private int _carencia;

        public int ID
        {
            get { return _id; }
            set { this._id = value; }
        }
	    public string CodigoPromotora
	    {
		    get { return _codigoPromotora;}
		    set { _codigoPromotora = value;}
	    }
	    public string CodigoTabela
	    {
		    get { return _codigoTabela;}
		    set { _codigoTabela = value;}
	    }
	    public string NomeTabela
	    {
		    get { return _nomeTabela;}
		    set { _nomeTabela = value;}
	    }
        public string CodigoEDescricao
        {
            // Joins CodigoTabela and NomeTabela with " - ". String concatenation treats null as
            // empty, so code "A1" with no name gives "A1 - ".
            get { return this.CodigoTabela + " - " + this.NomeTabela; }
        }
        /// <summary>
        /// AnoIni and AnoFim are independent ints that default to 0, and nothing here enforces
        /// AnoIni &lt;= AnoFim.
        /// </summary>
        public int AnoIni
        {
            get;
            set;
        }
        public int AnoFim
        {
            get;
            set;
        }
        public double Entrada
        {
            get;
            set;
        }
        public string UF
        {
            get;
            set;
        }


	    public int Prazo
	    {
		    get { return _prazo;}
		    set { _prazo = value;}
	    }
	    /// <summary>
	    /// Coeficiente and Taxa are stored separately. Here neither is derived from the other, nor
	    /// from Prazo or Carencia.
	    /// </summary>
	    public double Coeficiente
	    {
		    get { return _coeficiente;}
		    set { _coeficiente = value;}
	    }
	    public double Taxa
	    {
		    get { return _taxa;}
		    set { _taxa = value;}
	    }
	    public double ValorTC
	    {
		    get { return _valorTC;}	
		    set { _valorTC = value;}
	    }
        public double ValorDespesa
        {
            get { return _valorDespesa; }
            set { _valorDespesa = value; }
        }
	    public int Carencia
	    {
		    get { return _carencia;}
		    set { _carencia = value;}
	    }
        public double PorcentagemComissao
        {
            get;
            set;
        }
        public bool IntegracaoOnline
        {
            get;
            set ;
        }
        public int CodigoProduto 
        {
            get;
            set;
        }
        /// <summary>
        /// CodigoProduto holds the int product code and CodigoProdutoExterno a separate string, and
        /// the two are not kept in step.
        /// </summary>
        public string CodigoProdutoExterno
        {
            get;
            set;
        }
        /// <summary>
        /// Ativo is false on a new instance, so a table built in code stays inactive until it is
        /// set true.
        /// </summary>
        public bool Ativo
        {
            get;
            set;
        }
        public TiposConsig.TipoCalculoOperacao TipoDeCalculo
        {
            get;
            set;
        }
        public TiposConsig.TipoFormalizacao TipoFormalizacao
        {
            get;
            set;
        }
        
        /// <summary>
        /// Audit dates default to DateTime.MinValue, and the user fields to null, until the caller
        /// fills them.
        /// </summary>
        public DateTime DataDeCadastro
        {
            get;
            set;
        }
        public DateTime DataDeAlteracao
        {
            get;
            set;
        }
        public string UsuarioCadastro
        {
            get;
            set;
        }
        public string UsuarioAlteracao
        {
            get;
            set;
        }
    }
    [Serializable]
    public class TabelasFinanciamento : System.Collections.Generic.List<TabelaFinanciamento>
    {
        public TabelasFinanciamento()
        {
        }
        public TabelasFinanciamento(System.Collections.Generic.List<TabelaFinanciamento> pList)
            : base(pList)
        {
        }
    }
}
