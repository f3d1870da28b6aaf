namespace TELVOVIO.ObdeTra.BLL
{
    #region Using's

    using System;
    using TELVOVIO.ObdeTra.DAL;
    using TELVOVIO.ObdeTra.DML;
    using static TELVOVIO.ObdeTra.DML.TiposConsig;


    #endregion

    /// <summary>
    /// Release histories are kept per proposal type, promoter and employer; the save replaces the
    /// whole set for that key.
    /// </summary>
    public class BoTabelaLiberacoes
    {
        ///<summary>Objetivo: Método que consultará as tabelas de históricos para liberação
        ///</summary>
        ///<returns>Registro</returns>
        public TabelaLiberacoes ConsultarHistoricoLiberacao(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, string pCodigoHistorico)
        {
            DispatcherTabelaLiberacoes lDispatcherTabelaLiberacoes = new DispatcherTabelaLiberacoes();
            return lDispatcherTabelaLiberacoes.ConsultarHistoricoLiberacao(pTipoProposta, pCodigoPromotora, pCodigoEmpregador, pCodigoHistorico);
        }

        ///<summary>Objetivo: Método que consultará as tabelas de históricos para liberação
        ///</summary>
        ///<returns>Registro</returns>
        public TabelasLiberacoes ConsultarTabelasLiberacoes(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            DispatcherTabelaLiberacoes lDispatcherTabelaLiberacoes = new DispatcherTabelaLiberacoes();
            return lDispatcherTabelaLiberacoes.ConsultarTabelasLiberacoes(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);
        }

        ///<summary>Objetivo: Método que consultará as tabelas de históricos para liberação para a esteira
        ///</summary>
        ///<returns>Registro</returns>
        public TabelasLiberacoes ConsultarTabelasLiberacoesEsteira(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            DispatcherTabelaLiberacoes lDispatcherTabelaLiberacoes = new DispatcherTabelaLiberacoes();
            return lDispatcherTabelaLiberacoes.ConsultarTabelasLiberacoesEsteira(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);
        }

        ///<summary>Objetivo: Método que salvará a lista de históricos para liberação
        ///</summary>
        public void IncluirHistoricosLiberacao(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, TabelasLiberacoes pHistoricosLiberacao)
        {
            DispatcherTabelaLiberacoes lDispatcherTabelaLiberacoes = new DispatcherTabelaLiberacoes();

            // Controla a Transacionalidade
            DispatcherTransacionalJD lDispatcherTransacionalJD = new DispatcherTransacionalJD();
            // The dispatcher must be registered before BeginTrans so its delete and inserts join
            // the same transaction.
            lDispatcherTransacionalJD.AddDispatcher(lDispatcherTabelaLiberacoes);
            lDispatcherTransacionalJD.BeginTrans();

            try
            {
                // Deleting first makes the save a full replacement; an empty list commits an empty
                // set.
                lDispatcherTabelaLiberacoes.ExcluirTabelaLiberacoes(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);

                foreach (TabelaLiberacoes driHistorico in pHistoricosLiberacao)
                {
                    lDispatcherTabelaLiberacoes.IncluirTabelaLiberacoes(pTipoProposta, pCodigoPromotora, pCodigoEmpregador, driHistorico.CodigoHistorico, driHistorico.TipoHistorico, driHistorico.DescricaoHistorico);
                }

                // Caso finalize sem erros, efetiva as alterações no Banco
                lDispatcherTransacionalJD.Commit();
            }
            catch (Exception ex)
            {
                // Caso ocorra um erro, desfaz as alterações
                lDispatcherTransacionalJD.Rollback();

                // The original exception is replaced by a plain Exception with only its message,
                // so its type and stack trace are lost to callers.
                throw new Exception("Erro na inclusão dos históricos de liberação: " + ex.Message);
            }
        }
    }
}
