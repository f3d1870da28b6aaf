/*
 * Writes log entries of do-not-disturb lookups and returns a report of those lookups for a
 * promotora and a date range, both through stored procedures.
 */
using System;
using TELVOVIO.Dados;
using TELVOVIO.Util;
using System.Data;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe de acesso a !NÃO PERTURBE
    /// </summary>
    internal class DispatcherNaoPerturbe : DispatcherBaseJD
    {
        #region Constantes de procedures

        private const string PROC_LOGNAOPERTURBE_INCLUIR = "JD_SP_LOGNAOPERTURBE_INCLUIR";
        private const string PROC_LOGNAOPERTURBE_RELATORIO_CONSULTA = "JD_SP_NAOPERTURBE_RELATORIO_CONSULTA";

        #endregion

        #region LogNaoPerturbe

        public void IncluirLogConsultaNaoPerturbe(String pTelefone, String pOrigem, String pDDD, String pCPF, String pTipoConsulta, 
            String pLogin, int pCodigoPromotora)
        {
            // The timestamp is DateTime.Now, taken in local time on this machine at call time
            // rather than supplied by the caller. The other values are sent in this positional
            // order.
            object[] lArrParametros = new object[] { 
                pTelefone,
                pOrigem,
                pDDD,
                pCPF,
                pTipoConsulta,
                pLogin,
                pCodigoPromotora,
                DateTime.Now
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGNAOPERTURBE_INCLUIR, ref lArrParametros);
        }

        public DataSet ConsultarRelatorioDeConsultas(int pCodigoPromotora, DateTime pDataIni, DateTime pDataFim, string pTipoConsulta)
        {

            object[] lArrParametros = new object[] { 
                pCodigoPromotora,
                pDataIni,
                pDataFim,
                pTipoConsulta
            };


            // The DataSet is returned unmapped, so callers read the procedure's tables and columns
            // directly.
            return AcessoTabelasJD.ObterRegistros(PROC_LOGNAOPERTURBE_RELATORIO_CONSULTA, ref lArrParametros);
        }
        #endregion
    }
}
