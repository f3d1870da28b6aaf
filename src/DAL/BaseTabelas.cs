using System;
using System.Data;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Wraps IDALDados. Every constructor guarantees that dados is set, creating one from the given
    /// name when none is injected.
    /// </summary>
    internal class BaseTabelas
    {
        #region Constructors

        internal IDALDados dados;
        public BaseTabelas()
        {
            dados = FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO);
        }

        public BaseTabelas(String pNomeUDL)
        {
            dados = FactoryDados.CreateDALDados(pNomeUDL);
        }

        /// <summary>
        /// When a non-null IDALDados is supplied, it is reused. That lets several dispatchers share
        /// one connection and therefore one transaction.
        /// </summary>
        public BaseTabelas(IDALDados pDados)
        {
            if (pDados != null)
                dados = pDados;
            else
                dados = FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO);
        }

        public BaseTabelas(IDALDados pDados, string pNomeUDL)
        {
            if (pDados != null)
                dados = pDados;
            else
                dados = FactoryDados.CreateDALDados(pNomeUDL);
        }

        public BaseTabelas(IDALDados pDados, string uDL, string pCodInstalacao)
        {
            if (pDados != null)
                dados = pDados;
            else
                dados = FactoryDados.CreateDALDados(uDL, pCodInstalacao);
        }

        public BaseTabelas(IDALDados pDados, string pNomeSistema, string pTipoDeRecuperacaoUsuarioSenhaBase, string pCodigoBackOffice, tpBaseConexao pTpBase)
        {
            if (pDados != null)
                dados = pDados;
            else
                dados = FactoryDados.CreateDALDados(pNomeSistema, pTipoDeRecuperacaoUsuarioSenhaBase, pCodigoBackOffice, pTpBase);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// A return code of 0 from ExecuteCmd counts as success. Any other value, including row
        /// counts, yields false.
        /// </summary>
        public bool GravarRegistro(String pRequisicao, ref object[] pChave)
        {
            int ret = dados.ExecuteCmd(pRequisicao, ref pChave);

            if (ret == 0)
                return true;

            return false;
        }

        public DataSet ObterRegistros(String pRequisicao, ref object[] pChave)
        {
            return dados.GetDataSet(pRequisicao, ref pChave);
        }

        /// <summary>
        /// Método que apenas executa uma requisição no banco de dados, sem retornar objetos
        /// </summary>
        /// <param name="pRequisicao">String contendo o comando ou procedure a ser executado</param>
        /// <param name="pChave">Chave com dados que serão utilizados na requisição</param>
        /// <returns>Retorna o objeto de resposta da requisição</returns>
        public int ExecutarRequisicao(String pRequisicao, ref object[] pChave)
        {
            return dados.ExecuteCmd(pRequisicao, ref pChave);            
        }

        /// <summary>
        /// Uses the same rule: true only when ExecuteCmd returns 0.
        /// </summary>
        public bool VerificarExistenciaDeRegistro(String pRequisicao, ref object[] pChave)
        {
            int ret = dados.ExecuteCmd(pRequisicao, ref pChave);

            if (ret == 0)
                return true;

            return false;
        }

        /// <summary>
        /// The key is passed by value here, so callers do not see changes the data layer makes to
        /// the array.
        /// </summary>
        public bool ExcluirRegistro(string pRequisicao, object[] pChave)
        {
            int ret = dados.ExecuteCmd(pRequisicao, ref pChave);

            if (ret == 0)
                return true;

            return false;
        }

        /// <summary>
        /// Alterar Registro de uma determinada tabela
        /// </summary>
        /// <param name="pRequisicao">Requisição a ser executada (SP ou SQL) que irá executar (Alterar) um registro</param>
        /// <param name="pChave">Chave pra execução da procedure e ou da SQL</param>
        /// <returns>Retorna o resultado da execução da requisição</returns>
        public int AlterarRegistro(String pRequisicao, ref object[] pChave)
        {
            // Returns the raw code, so callers decide what counts as success.
            int ret = dados.ExecuteCmd(pRequisicao, ref pChave);
            return ret;           
        }

        #endregion
    }
}
