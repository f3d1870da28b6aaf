using System;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.ObdeTra.DAL;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Thin entry point for the sales dashboard, scoped to one user and one reference date.
    /// </summary>
    public class BoDashboard
    {
        #region Select

        /// <summary>
        /// Método invocado para realizar a consulta do Dashboard.
        /// </summary>
        /// <param name="pLoginUsuario">Parâmetro do tipo String;</param>
        /// <param name="pDataReferencia">Parâmetro do tipo DateTime;</param>
        /// <returns>Retorna os dados do Dashboard, tais como: Propostas Da Semana, Propostas Do Mês, Ranking De Tabulações da Equipe, Top 5 Financiamentos da Equipe, 
        /// Propostas Aguardando Aprovação</returns>
        public DashBoard ObterDashBoard(string pLoginUsuario, DateTime pDataReferencia)
        {
            DispatcherDashboard dspDashboard = new DispatcherDashboard();
            return dspDashboard.ObterDashBoard(pLoginUsuario, pDataReferencia);
        }

        #endregion
    }
}
