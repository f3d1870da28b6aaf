using System.Collections.Generic;
using TELVOVIO.ObdeTra.DAL;
using TELVOVIO.ObdeTra.DML;
using static TELVOVIO.ObdeTra.DML.TiposConsig;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Lookup chain for the price tables: maker, then model, then version or year, then values by
    /// version. Each call uses a fresh dispatcher.
    /// </summary>
    public class BoVeiculos
    {
        /// <summary>
        /// Busca a lista de fabricantes
        /// </summary>
        /// <param name="pTipoVeiculo"></param>
        /// <returns></returns>
        public FipeFabricantes ObterListaDeFabricantes(TipoVeiculo pTipoVeiculo)
        {
            DispatcherVeiculos lDispatcherVeiculos = new DispatcherVeiculos();
            return lDispatcherVeiculos.ObterListaDeFabricantes(pTipoVeiculo);
        }

        /// <summary>
        /// Busca a lista de modelos de um fabricante
        /// </summary>
        /// <param name="pCodigoFabricante"></param>
        /// <returns></returns>
        public FipeModelos ObterListaDeModelos(int pCodigoFabricante)
        {
            DispatcherVeiculos lDispatcherVeiculos = new DispatcherVeiculos();
            return lDispatcherVeiculos.ObterListaDeModelos(pCodigoFabricante);
        }

        /// <summary>
        /// Busca a lista de versões de um modelo de fabricante
        /// </summary>
        /// <param name="pCodigoModelo"></param>
        /// <param name="pTipoCombustivel"></param>
        /// <returns></returns>
        public FipeVersoes ObterListaDeVersoes(int pCodigoModelo, TipoCombustivel pTipoCombustivel)
        {
            DispatcherVeiculos lDispatcherVeiculos = new DispatcherVeiculos();
            return lDispatcherVeiculos.ObterListaDeVersoes(pCodigoModelo, pTipoCombustivel);
        }

        /// <summary>
        /// Busca a lista de versões de um modelo de fabricante
        /// </summary>
        /// <param name="pCodigoModelo"></param>
        /// <param name="pTipoCombustivel"></param>
        /// <param name="pAnoModelo"></param>
        /// <returns></returns>
        public FipeVersoes ObterListaDeVersoes(int pCodigoModelo, TipoCombustivel pTipoCombustivel, string pAnoModelo)
        {
            // Adds a model year filter passed on as a string, unconverted.
            DispatcherVeiculos lDispatcherVeiculos = new DispatcherVeiculos();
            return lDispatcherVeiculos.ObterListaDeVersoes(pCodigoModelo, pTipoCombustivel, pAnoModelo);
        }

        /// <summary>
        /// Busca a lista de anos de um modelo de fabricante
        /// </summary>
        /// <param name="pCodigoModelo"></param>
        /// <param name="pTipoCombustivel"></param>
        /// <returns></returns>
        public List<string> ObterListaDeAno(int pCodigoModelo, TipoCombustivel pTipoCombustivel)
        {
            // Years come back as strings, matching the string year the versions overload takes.
            DispatcherVeiculos lDispatcherVeiculos = new DispatcherVeiculos();
            return lDispatcherVeiculos.ObterListaDeAno(pCodigoModelo, pTipoCombustivel);
        }

        /// <summary>
        /// Busca a lista de valores de uma versão
        /// </summary>
        /// <param name="pCodigoVersao"></param>
        /// <returns></returns>
        public FipeValores ObterListaDeValores(int pCodigoVersao)
        {
            DispatcherVeiculos lDispatcherVeiculos = new DispatcherVeiculos();
            return lDispatcherVeiculos.ObterListaDeValores(pCodigoVersao);
        }
    }
}
