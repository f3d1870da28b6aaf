/*
 * Describes one vehicle version as a serializable data object: a numeric code, a name, its model,
 * a code string, a fuel type and a price. Most properties read and write their backing fields
 * directly with no validation. Modelo is the exception: its getter builds an empty FipeModelo when
 * none is set, so reads through Modelo never hit a null reference.
 */
using System;
using TELVOVIO.BPOAcesso.Codigo;
using TELVOVIO.Util.PadroesProjeto;
using TELVOVIO.Dados;
using System.Data.Common;
using TELVOVIO.Modulos.CRUD.BD.Entidades;
using TELVOVIO.Modulos.CRUD.Core;
using TELVOVIO.Util.Extensions;
using TELVOVIO.Util.WCFUtils;
using BPOCore = TELVOVIO.BPOBack.Core;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// Binary serialization walks every field, including the model held in _modelo.
    /// </summary>
    [Serializable]
    public class FipeVersao
    {
        #region Declaração de variáveis

        private int _codigoVersao;
        private string _nomeVersao;
        /// <summary>
        /// Stays null until Modelo is first read or assigned.
        /// </summary>
        private FipeModelo _modelo;
        private string _codigoFipe;
        /// <summary>
        /// Holds the enum's zero value until it is set.
        /// </summary>
        private TiposConsig.TipoCombustivel _combustivel;
        /// <summary>
        /// Defaults to 0 when never set, so 0 cannot be told apart from a missing price.
        /// </summary>
        private double _valorFipe;

        #endregion Declaração de variáveis

        #region Propriedades publicas
        public int CodigoVersao
        {
            get { return _codigoVersao ; }
            set { _codigoVersao = value; }
        }
        public string NomeVersao
        {
            get { return _nomeVersao ; }
            set { _nomeVersao = value; }
        }
        public FipeModelo Modelo
        {
            get 
            {
                // Created on first read so callers never get null from Modelo; a value set to null
                // is replaced by a new empty model on the next read.
                if (_modelo == null)
                {
                    _modelo = new FipeModelo();
                }
                return _modelo;
            }
            set { _modelo = value; }
        }
        public string CodigoFipe
        {
            get { return _codigoFipe ; }
            set { _codigoFipe = value; }
        }
        public TiposConsig.TipoCombustivel Combustivel
        {
            get { return _combustivel ; }
            set { _combustivel = value; }
        }
        public double ValorFipe
        {
            get { return _valorFipe ; }
            set { _valorFipe = value; }
        }
        #endregion Propriedades publicas
    }
}
