namespace TELVOVIO.ObdeTra.BLL
{
    #region Using's

    using System;

    using TELVOVIO.ObdeTra.DAL;
    using TELVOVIO.ObdeTra.DML;

    #endregion

    /// <summary>
    /// Business wrapper over DispatcherTabelaFinanciamento; every method builds a new dispatcher
    /// per call, so no state or connection is shared between calls and none runs inside a caller's
    /// transaction.
    /// </summary>
    public class BoTabelaFinanciamento
    {
        ///<summary>Objetivo: Método que buscará os dados de tabela de financiamento
        ///</summary>
        ///<returns>Registro</returns>
        public TabelasFinanciamento ConsultarTabelasFinanciamento(int pCategoria, string pCodigoPromotora)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarTabelasFinanciamento(pCategoria, pCodigoPromotora);
        }

        ///<summary>Objetivo: Método que buscará a descrição da tabela
        ///</summary>
        public string ConsultarDescricaoTabela(int pIDTabela)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarDescricaoTabela(pIDTabela);
        }

        /// <summary>Objetivo: Método que buscará os dados de tabela de financiamento para telas de parceiros
        /// </summary>
        /// <returns>Registro</returns>
        public TabelasFinanciamento ConsultarListaTabelasFinanciamento(int pTipoProposta, string pCodigoPromotora)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarListaTabelasFinanciamento(pTipoProposta, pCodigoPromotora);
        }

        /// <summary>Objetivo: Método que buscará os dados dos prazos de tabela de financiamento para telas de parceiros consignado
        /// </summary>
        /// <returns>Registro</returns>
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, double pTaxa)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarPrazoTabelasConsignado(pCategoria, pCodigoPromotora, pTaxa);
        }

        /// <summary>Objetivo: Método que busca os prazos de uma determinada tabela que estão no DeParaFinanciamento
        /// </summary>
        /// <returns>Registro</returns>
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, string pCodigoTabela)
        {
            // Overload keyed by table code instead of rate; the string parameter is what selects
            // it over the double version.
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarPrazoTabelasConsignado(pCategoria, pCodigoPromotora, pCodigoTabela);
        }

        /// <summary>Objetivo: Método que busca os dados das tabelas para emprestimo consignado
        /// </summary>
        /// <returns>Registro</returns>
        public TabelasFinanciamento ConsultarTabelasFinanciamentoConsignado(string pCodigoPromotora, int pTipoDeProposta, int pPrazo, double pTaxa)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarTabelasFinanciamentoConsignado(pCodigoPromotora, pTipoDeProposta, pPrazo, pTaxa);
        }

        ///<summary>Objetivo: Método que buscará os dados de tabela de financiamento pelo ID
        ///</summary>
        ///<returns>Registro</returns>
        public TabelaFinanciamento ConsultarTabelaFinanciamento(int pID)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            return lDispatcherTabelaFinanciamento.ConsultarTabelaFinanciamento(pID);
        }

        ///<summary>Objetivo: Método que excluirá os dados de tabela de financiamento 
        ///</summary>
        public void ExcluirTabelaFinanciamento(int pCategoria, string pCodigoPromotora, string pLoginUsuario)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            // Convert.ToInt32 throws FormatException when the promoter code is not numeric and
            // OverflowException past Int32 range; a null code becomes zero, so the delete would
            // target promoter 0.
            lDispatcherTabelaFinanciamento.ExcluirTabelaFinanciamento(pCategoria, Convert.ToInt32(pCodigoPromotora), pLoginUsuario);
        }

        ///<summary>Objetivo: Método que excluirá os dados de tabela de financiamento pelo ID
        ///</summary>
        public void ExcluirTabelaFinanciamentoPorID(int pID, string pLoginUsuario)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            lDispatcherTabelaFinanciamento.ExcluirTabelaFinanciamentoPorID(pID, pLoginUsuario);
        }

        ///<summary>Objetivo: Método que salvará a lista de dados de tabela de financiamento 
        ///</summary>
        public void IncluirListaTabelaFinanciamento(int pCategoria, string pCodigoPromotora, string pLoginUsuario, TabelasFinanciamento pListaTabelaFinanciamento)
        {
            // Every table of this category and promoter is removed before the new list is written,
            // so the list replaces the old set rather than merging into it. An empty list leaves
            // the promoter with no tables.
            ExcluirTabelaFinanciamento(pCategoria, pCodigoPromotora, pLoginUsuario);

            // Each insert runs on its own dispatcher with no shared transaction; if one row fails,
            // the delete above and the rows already written stay, leaving a partial set.
            foreach (TabelaFinanciamento driTabelaFinanciamento in pListaTabelaFinanciamento)
            {
                IncluirTabelaFinanciamento(pCategoria, pCodigoPromotora, pLoginUsuario, driTabelaFinanciamento);
            }
        }

        ///<summary>Objetivo: Método que salvará os dados de tabela de financiamento 
        ///</summary>
        public void IncluirTabelaFinanciamento(int pCategoria, string pCodigoPromotora, string pLoginUsuario, TabelaFinanciamento pTabelaFinanciamento)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            // The promoter code goes through the same Convert.ToInt32 as the delete, so a value
            // that fails here also fails there first. Argument order must match the dispatcher
            // signature exactly, since many neighbouring parameters share types.
            lDispatcherTabelaFinanciamento.IncluirTabelaFinanciamento(
                pTabelaFinanciamento.CodigoProduto, pTabelaFinanciamento.CodigoProdutoExterno, pCategoria, Convert.ToInt32(pCodigoPromotora), pTabelaFinanciamento.CodigoTabela, 
                pTabelaFinanciamento.NomeTabela, pTabelaFinanciamento.AnoIni, pTabelaFinanciamento.AnoFim, pTabelaFinanciamento.Entrada,  pTabelaFinanciamento.UF, 
                pTabelaFinanciamento.Prazo, pTabelaFinanciamento.Coeficiente, pTabelaFinanciamento.Taxa, pTabelaFinanciamento.ValorTC, pTabelaFinanciamento.ValorDespesa, 
                pTabelaFinanciamento.Carencia, pTabelaFinanciamento.PorcentagemComissao, pTabelaFinanciamento.IntegracaoOnline, pTabelaFinanciamento.TipoDeCalculo, 
                pTabelaFinanciamento.TipoFormalizacao, pLoginUsuario);
        }

        /// <summary>
        /// Updates one table by its ID; unlike the insert, category and promoter are not passed, so
        /// only the listed fields change.
        /// </summary>
        public void AlterarTabelaFinanciamento(int pIdTabela, string pLoginUsuario, TabelaFinanciamento pTabelaFinanciamento)
        {
            DispatcherTabelaFinanciamento lDispatcherTabelaFinanciamento = new DispatcherTabelaFinanciamento();
            // Field order here differs from the insert call (codes and name come before product,
            // UF before years); keep it matched to this dispatcher method, not to the insert.
            lDispatcherTabelaFinanciamento.AlterarTabelaFinanciamento(pIdTabela,
            pTabelaFinanciamento.CodigoTabela, pTabelaFinanciamento.NomeTabela, pTabelaFinanciamento.CodigoProduto, pTabelaFinanciamento.CodigoProdutoExterno, pTabelaFinanciamento.UF, 
            pTabelaFinanciamento.AnoIni, pTabelaFinanciamento.AnoFim, pTabelaFinanciamento.Entrada, pTabelaFinanciamento.Prazo, pTabelaFinanciamento.Coeficiente, pTabelaFinanciamento.Taxa, pTabelaFinanciamento.ValorTC, pTabelaFinanciamento.ValorDespesa, pTabelaFinanciamento.Carencia, pTabelaFinanciamento.PorcentagemComissao, pTabelaFinanciamento.IntegracaoOnline, pTabelaFinanciamento.TipoDeCalculo, pTabelaFinanciamento.TipoFormalizacao, pLoginUsuario);
        }
    }
}
