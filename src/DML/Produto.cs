/*
 * Describes a product's configuration: age limits, a minimum amount, a pipeline code and name,
 * calculation and tax kinds, an operation-number prefix and mask, and several flags. All of these
 * are stored as set, with no validation, and Produtos is a typed List of them. CodigoEDescricao
 * and HorarioCorte are the only computed members.
 */
using System;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class Produto
    {
        private int _codigoProduto;
        private string _nomeProduto;

        public string CodigoEDescricao
        {
            // Formats as "{code} - {name}". The code is turned into text and passed with 6 to
            // Caracter.StrZ before joining. string.Format prints a null NomeProduto as empty,
            // which leaves the label ending in "- ".
            get { return string.Format ("{0} - {1}",TELVOVIO.Util.Caracter.StrZ (Convert.ToString( this.CodigoProduto),6) ,this.NomeProduto);}
        }
        public int CodigoProduto
        {
            get { return this._codigoProduto; }
            set { this._codigoProduto = value; }
        }
        public string NomeProduto
        {
            get { return this._nomeProduto; }
            set { this._nomeProduto = value; }
        }
        public TiposConsig.TipoProduto TipoProduto
        {
            get ;
            set;
        }
        /// <summary>
        /// Nothing here checks that IdadeMinima is at most IdadeMaxima, and both are 0 on a new
        /// instance.
        /// </summary>
        public int IdadeMinima
        {
            get;
            set;
        }
        public int IdadeMaxima
        {
            get;
            set;
        }
        public double ValorMinimoOperacao
        {
            get;
            set;
        }
        public int CodigoEsteira
        {
            get;
            set;
        }
        public string NomeEsteira
        {
            get;
            set;
        }
        public TiposConsig.TipoCalculoSimulacao TipoCalculoSimulacao
        {
            get;
            set;
        }
        public TiposConsig.TipoIOC TipoIOC
        {
            get;
            set;
        }
        public bool FinanciaIOC
        {
            get;
            set;
        }
        public string PrefixoOperacao
        {
            get;set;
        }
        public string MascaraOperacao
        {
            get;
            set;
        }
        public bool CalcularDVOperacao
        {
            get;
            set;
        }        
        public int CodigoModalidade
        {
            get;
            set;
        }
        public bool ValidaBancoDigital
        {
            get;
            set;
        }
        public string HorarioCorte
        {
            get {
                // Returns the same "17:00" for every product, whatever else is set, and has no
                // setter to change it.
                return "17:00";
            }
        }
        public bool AlertaNaoPerturbe
        {
            get;
            set;
        }
        public bool BloqueiaNaoPerturbe
        {
            get;
            set;
        }

    }
    [Serializable]
    public class Produtos : System.Collections.Generic.List<Produto>
    {
        public Produtos()
        {
        }
        public Produtos(System.Collections.Generic.List<Produto> pList)
            : base(pList)
        {
        }
    }
}
