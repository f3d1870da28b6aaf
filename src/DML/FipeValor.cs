/*
 * Holds one year label paired with a price as a serializable data object. Both properties read and
 * write their fields directly, with no checks, so the year text may be null or empty and the price
 * may be any double.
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
    [Serializable]
    public class FipeValor
    {
        #region Declaração de variáveis

        /// <summary>
        /// Kept as text rather than a number, so no parsing or range check is applied.
        /// </summary>
        private string _ano;
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        private double _valorFipe;

        #endregion Declaração de variáveis

        #region Propriedades publicas
        public string Ano
        {
            get { return _ano ; }
            set { _ano = value; }
        }
        public double ValorFipe
        {
            get { return _valorFipe ; }
            set { _valorFipe = value; }
        }
        #endregion Propriedades publicas
    }
}
