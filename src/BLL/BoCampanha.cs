/*
 * Business-layer entry point for campaigns, their view and confirmation records, and campaign
 * types. The insert and update methods copy their loose arguments into a new Campanha and hand it
 * to DispatcherCampanhas. The remaining methods forward their parameters directly. Every method
 * creates its own dispatcher and keeps no state, so each call stands alone. Paging is split across
 * two calls that must receive the same filters: one returns a page of rows, the other returns the
 * total count.
 */
using System;
using TELVOVIO.ObdeTra.DAL;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.BLL
{
    public class BoCampanha
    {
        #region Insert

        /// <summary>
        /// The ID is not set here, so the Campanha keeps its default ID. The Int32 returned is
        /// whatever DispatcherCampanhas.IncluirCampanha produces for the new record.
        /// </summary>
        public Int32 IncluirCampanha(int pCodigoPromotora, string pNome, int pIntervaloExibicao, string pExtensaoArquivo, string pAcessoCampanha, DateTime pDataVigenciaIni, DateTime pDataVigenciaFim, int pCodigoTipoCampanha, bool pObrigatorio, bool pApenasDownload, string pNomeArquivoOriginal, string pLoginCadastro)
        {
           Campanha objCampanha = new Campanha();
           objCampanha.CodigoPromotora = pCodigoPromotora;
           objCampanha.Nome = pNome;
           objCampanha.IntervaloExibicao = pIntervaloExibicao;
           objCampanha.ExtensaoArquivo = pExtensaoArquivo;
           objCampanha.AcessoCampanha = pAcessoCampanha;
           objCampanha.DataVigenciaIni = pDataVigenciaIni;
           objCampanha.DataVigenciaFim = pDataVigenciaFim;
           objCampanha.CodigoTipoCampanha = pCodigoTipoCampanha;
           objCampanha.Obrigatorio = pObrigatorio;
           objCampanha.ApenasDownload = pApenasDownload;
           objCampanha.NomeArquivoOriginal = pNomeArquivoOriginal;
           objCampanha.LoginCadastro = pLoginCadastro;

           DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
           return dspCampanha.IncluirCampanha(objCampanha);
           
        }

        public void IncluirVisualizacaoCampanha(int pIDCampanha, string pLoginUsuario)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            dspCampanha.IncluirVisualizacaoCampanha(pIDCampanha, pLoginUsuario);
        }

        public void IncluirConfirmacaoCampanha(int pIDCampanha, string pLoginUsuario)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            dspCampanha.IncluirConfirmacaoCampanha(pIDCampanha, pLoginUsuario);
        }
        #endregion Insert

        #region Update

        public void AlterarCampanha(Int32 pIDCampanha, int pCodigoPromotora, string pNome, int pIntervaloExibicao, string pExtensaoArquivo, string pAcessoCampanha, DateTime pDataVigenciaIni, DateTime pDataVigenciaFim, int pCodigoTipoCampanha, bool pObrigatorio, bool pApenasDownload, string pNomeArquivoOriginal, string pLoginCadastro)
        {
            Campanha objCampanha = new Campanha();
            // AlterarCampanha differs from IncluirCampanha mainly in setting ID. The dispatcher
            // receives the same set of fields plus this identifier and returns nothing.
            objCampanha.ID = pIDCampanha;
            objCampanha.CodigoPromotora = pCodigoPromotora;
            objCampanha.Nome = pNome;
            objCampanha.IntervaloExibicao = pIntervaloExibicao;
            objCampanha.ExtensaoArquivo = pExtensaoArquivo;
            objCampanha.AcessoCampanha = pAcessoCampanha;
            objCampanha.DataVigenciaIni = pDataVigenciaIni;
            objCampanha.DataVigenciaFim = pDataVigenciaFim;
            objCampanha.CodigoTipoCampanha = pCodigoTipoCampanha;
            objCampanha.Obrigatorio = pObrigatorio;
            objCampanha.LoginCadastro = pLoginCadastro;
            objCampanha.ApenasDownload = pApenasDownload;
            objCampanha.NomeArquivoOriginal = pNomeArquivoOriginal;

            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            dspCampanha.AlterarCampanha(objCampanha);
        }
        #endregion Update

        #region Select

        public Campanhas ConsultarCampanhaVigente(String pLoginUsuario)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarCampanhaVigente(pLoginUsuario);
        }
        
        public Campanha ConsultarCampanhaCodigo(Int32 pIDCampanha)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarCampanhaCodigo(pIDCampanha);
        }

        public Campanhas ConsultarCampanhasUsuario(String pLoginUsuario)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarCampanhasUsuario(pLoginUsuario);
        }
        
        /// <summary>
        /// pStartRow and pMaxRows bound the page and are forwarded unchecked. For example, with 45
        /// matching campaigns from ConsultarCampanha_QtdListaPaginada and pMaxRows 20, a caller
        /// needs 3 pages, starting at rows 0, 20 and 40 if the dispatcher counts from zero.
        /// </summary>
        public Campanhas ConsultarCampanha_ListaPaginada(int pCodigoPromotora, int pSituacaoCampanha, int pStartRow, int pMaxRows)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarCampanha_ListaPaginada(pCodigoPromotora, pSituacaoCampanha, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Must be called with the same pCodigoPromotora and pSituacaoCampanha as the paged list,
        /// otherwise the page count will not match the rows returned.
        /// </summary>
        public Int32 ConsultarCampanha_QtdListaPaginada(int pCodigoPromotora, int pSituacaoCampanha)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarCampanha_QtdListaPaginada(pCodigoPromotora, pSituacaoCampanha);
        }

        public CampanhasTipo ConsultarTiposCampanha()
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarTiposCampanha();
        }

        /// <summary>
        /// Returns an untyped DataSet rather than a campaign collection, so callers read columns by
        /// name. pQtdRegistros is passed through as the row limit argument.
        /// </summary>
        public System.Data.DataSet ConsultarConfirmacaoDeLeitura(int pCodigoTipoCampanha, string pNomeCampanha, string pLoginUsuario, int pQtdRegistros)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            return dspCampanha.ConsultarConfirmacaoDeLeitura(pCodigoTipoCampanha, pNomeCampanha, pLoginUsuario, pQtdRegistros);
        }

        #endregion

        #region Exclusao

        /// <summary>
        /// Campaign-type inserts and deletes are plain pass-throughs that take only a description
        /// or a type code.
        /// </summary>
        public void IncluirTiposCampanha(string pDescricao)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            dspCampanha.IncluirTiposCampanha(pDescricao);
        }

        public void ExcluirTiposCampanha(int pCodigoTipoCampanha)
        {
            DispatcherCampanhas dspCampanha = new DispatcherCampanhas();
            dspCampanha.ExcluirTiposCampanha(pCodigoTipoCampanha);
        }

        #endregion Exclusão

    }
}
