/*
 * Business-layer service for esteiras and their activities: most methods create a
 * DispatcherEsteira, forward their arguments and return its result unchanged.
 * AtualizarAtividadesEsteira is the exception: it replaces an esteira's activity list inside a
 * transaction run through DispatcherTransacionalJD.
 */
using TELVOVIO.ObdeTra.DAL;
using TELVOVIO.ObdeTra.DML;
using System;

namespace TELVOVIO.ObdeTra.BLL
{
    public class BoEsteira
    {
        public Esteira ConsultarEsteira(int pCodigoEsteira)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarEsteira(pCodigoEsteira);
        }

        public Esteiras ConsultarListaEsteiras()
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarListaEsteiras();
        }

        public int IncluirEsteira(Esteira pEsteira)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.IncluirEsteira(pEsteira);
        }
        public void AlterarEsteira(Esteira pEsteira)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            lDispatcher.AlterarEsteira(pEsteira);
        }

        /// <summary>
        /// Replace-all update: the activities of pCodigoEsteira are excluded, then each item is
        /// inserted, all between BeginTrans and Commit, so a failure on any insert also rolls back
        /// the exclusion. An empty collection still runs the exclusion and commits.
        /// </summary>
        public void AtualizarAtividadesEsteira(int pCodigoEsteira, AtividadesEsteira pAtividadesEsteira)
        {
            DispatcherEsteira lDispatcherEsteira = new DispatcherEsteira();

            DispatcherTransacionalJD lDispatcherTransacional = new DispatcherTransacionalJD();
            // The esteira dispatcher is registered before BeginTrans, and every call it makes
            // below falls between BeginTrans and Commit or Rollback.
            lDispatcherTransacional.AddDispatcher(lDispatcherEsteira);

            lDispatcherTransacional.BeginTrans();

            try
            {
                lDispatcherEsteira.ExcluirAtividadesEsteira(pCodigoEsteira);

                foreach (AtividadeEsteira lAtividadeEsteira in pAtividadesEsteira)
                {
                    // Every flag and status on the item is passed along; duplicate NumeroAtividade
                    // values in the collection are not filtered here.
                    lDispatcherEsteira.IncluirAtividadeEsteira(pCodigoEsteira, lAtividadeEsteira.NumeroAtividade, lAtividadeEsteira.DescricaoAtividade,
                        lAtividadeEsteira.NumeroFase, lAtividadeEsteira.AtividadeAPR, lAtividadeEsteira.AtividadeAPRF, lAtividadeEsteira.AtividadeREP,
                        lAtividadeEsteira.AtividadePEN, lAtividadeEsteira.SituacaoAPR, lAtividadeEsteira.SituacaoREP, lAtividadeEsteira.SituacaoPEN,
                        lAtividadeEsteira.ProcessoEsteira, lAtividadeEsteira.AcaoProcessoEsteira, lAtividadeEsteira.ValidaFase, lAtividadeEsteira.ValidaAlcada);
                }

                lDispatcherTransacional.Commit();
            }
            catch (Exception pException)
            {
                lDispatcherTransacional.Rollback();
                // Rethrows as a plain Exception that carries only the message, so the original
                // exception type and stack trace do not reach the caller.
                throw new Exception(pException.Message);
            }
        }

        /// <summary>
        /// pStartRow and pMaxRows go straight to the dispatcher; use
        /// ConsultarEsteira_QtdListaPaginada with the same filters to get the total for paging.
        /// </summary>
        public Esteiras ConsultarEsteira_ListaPaginada(int pCodigoEsteira, string pNomeEsteira, int pStartRow, int pMaxRows)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarEsteira_ListaPaginada(pCodigoEsteira, pNomeEsteira, pStartRow, pMaxRows);
        }

        public int ConsultarEsteira_QtdListaPaginada(int pCodigoEsteira, string pNomeEsteira)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarEsteira_QtdListaPaginada(pCodigoEsteira, pNomeEsteira);
        }

        public AtividadesEsteira ConsultarAtividadesEsteira(int pCodigoEsteira)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarAtividadesEsteira(pCodigoEsteira);
        }

        public AtividadeEsteira ConsultarAtividadeEsteira(int pCodigoEsteira, int pNumeroAtividade)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarAtividadeEsteira(pCodigoEsteira, pNumeroAtividade);
        }

        public AtividadeEsteira ConsultarAtividadeEsteiraProposta(int pNumeroProposta)
        {
            DispatcherEsteira lDispatcher = new DispatcherEsteira();

            return lDispatcher.ConsultarAtividadeEsteiraProposta(pNumeroProposta);
        }

    }
}
