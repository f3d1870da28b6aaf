using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Owns the data access object used for a transaction. Dispatchers joined through AddDispatcher
    /// share it.
    /// </summary>
    internal class DispatcherTransacionalJD : DispatcherBaseJD
    {
        #region Membros

        #region construtor

        /// <summary>
        /// Criar um objeto DispatcherTransacional para realizar transação com o banco de dados
        /// </summary>
        public DispatcherTransacionalJD()
        {
            // Registrar o Modulo de Acesso a dados
            base.DALDados = FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO);
        }

        #endregion

        #region public void AddDispatcher(IDispatcherBase pDsp)
        /// <summary>
        /// Agregar um objeto do tipo DispatcherBase para Realizar a Transação
        /// </summary>
        /// <param name="pDsp">objeto do tipo DispatcherBase que sera agregado para uma transação</param>
        public void AddDispatcher(IDispatcherBase pDsp)
        {
            // The dispatcher must be joined before its first query, because RetornaAcesso caches
            // the connection on first use.
            pDsp.DALDados = base.DALDados;
        }
        #endregion

        #region public void BeginTrans()
        /// <summary>
        /// Iniciar a transação
        /// </summary>
        public void BeginTrans()
        {
            // Only dispatchers already joined through AddDispatcher take part in the transaction.
            base.DALDados.BeginTrans();
        }
        #endregion

        #region public void Commit()
        /// <summary>
        /// Terminar a transação e efetivar na base de dados
        /// </summary>
        public void Commit()
        {
            base.DALDados.Commit();
        }
        #endregion

        #region public void Rollback()
        /// <summary>
        /// Terminar a transação revertando os dados para o original
        /// </summary>
        public void Rollback()
        {
            base.DALDados.Rollback();
        }
        #endregion

        #endregion
    }
}
