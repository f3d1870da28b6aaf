/*
 * Records each lookup against the Não Perturbe register and reads those records back as a report.
 * Both methods create a DispatcherNaoPerturbe and forward their arguments unchanged. The report
 * filters by promoter, date range and lookup type.
 */
using System;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Log das consultas ao cadastro Não Perturbe
    /// </summary>
    public class BoLogNaoPerturbe
    {
        #region Insert

        public void IncluirLogConsultaNaoPerturbe(string pTelefone, string pOrigem, string pDDD, string pCPF, string pTipoConsulta, string pLogin, int pCodigoPromotora)
        {
            DAL.DispatcherNaoPerturbe dspNaoPerturbe = new DAL.DispatcherNaoPerturbe();
            dspNaoPerturbe.IncluirLogConsultaNaoPerturbe(pTelefone, pOrigem, pDDD, pCPF, pTipoConsulta, pLogin, pCodigoPromotora);
        }

        #endregion Insert

        #region Select

        /// <summary>
        /// The date range and pTipoConsulta are forwarded as given, so whether the end date is
        /// inclusive is decided by the data layer.
        /// </summary>
        public System.Data.DataSet ConsultarRelatorioDeConsultas(int pCodigoPromotora, DateTime pDataIni, DateTime pDataFim, string pTipoConsulta)
        {
            DAL.DispatcherNaoPerturbe dispatcherNaoPerturbe = new DAL.DispatcherNaoPerturbe();
            return dispatcherNaoPerturbe.ConsultarRelatorioDeConsultas(pCodigoPromotora, pDataIni, pDataFim, pTipoConsulta);
        }

        #endregion Select
    }
}
