/*
 * Looks up, adds and removes holidays by date through stored procedures, and maps a found row into
 * a Feriado.
 */
using System;
using System.Data;

using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe de acesso a Feriado
    /// </summary>
    internal class DispatcherFeriados : DispatcherBaseJD
    {
        #region Constantes de procedures

        private const string PROC_FERIADOS_CONSULTA_DATA = "JD_SP_FERIADOS_CONSULTA_DATA";
        private const string PROC_FERIADOS_INCLUIR = "JD_SP_FERIADOS_INCLUIR";
        private const string PROC_FERIADOS_EXCLUIR = "JD_SP_FERIADOS_EXCLUIR";

        #endregion       

        #region Feriado

        public Feriado ConsultarFeriado(DateTime pDataFeriado)
        {
            object[] lArrParametros = new object[] { pDataFeriado };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_FERIADOS_CONSULTA_DATA, ref lArrParametros);

            Feriado lFeriado = null;

            // Only Tables[0] is checked for rows, so the procedure must return at least one table.
            // With no row the method returns null, and with several only the first is used.
            if(lDSCampos.Tables[0].Rows.Count > 0){

                lFeriado = new Feriado();
                lFeriado.DataFeriado = Convert.ToDateTime(lDSCampos.Tables[0].Rows[0]["FEDTFER"]);
                lFeriado.DescricaoFeriado = Convert.ToString(lDSCampos.Tables[0].Rows[0]["FEDESCRICAO"]);
            }

            return lFeriado;
        }

        public void IncluirFeriado(DateTime pDataFeriado, String pDescricao)
        {
            object[] lArrParametros = new object[] { 
                pDataFeriado,
                pDescricao
            };

            // The insert and the delete both go through ObterRegistros, and the returned DataSet
            // is discarded. Neither method reports an outcome to its caller.
            AcessoTabelasJD.ObterRegistros(PROC_FERIADOS_INCLUIR, ref lArrParametros);
        }

        public void ExcluirFeriado(DateTime pDataFeriado)
        {
            object[] lArrParametros = new object[] { 
                pDataFeriado
            };

            AcessoTabelasJD.ObterRegistros(PROC_FERIADOS_EXCLUIR, ref lArrParametros);
        }
        #endregion
    }
}
