/*
 * Common base for data dispatchers. It holds an optional installation code and an IDALDados, and
 * lazily builds one BaseTabelas used for every procedure call.
 * DispatcherTransacionalJD.AddDispatcher sets DALDados, so that must happen before the first
 * AcessoTabelasJD read for the dispatcher to join the transaction.
 */
using System;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DAL
{
    internal abstract class DispatcherBaseJD : IDispatcherBase
    {
        #region Membros IDispatcherBase Members

        private IDALDados fDALDados;
        private BaseTabelas acessoTabela;

        private string codInstalacao;

        internal DispatcherBaseJD()
        {
        }

        internal DispatcherBaseJD(string pCodInstalacao)
        {
            this.codInstalacao = pCodInstalacao;
        }

        internal string CodigoInstalacao
        {
            get { return this.codInstalacao; }
            set { this.codInstalacao = value; }
        }

        public IDALDados DALDados
        {
            get { return this.fDALDados; }
            set { this.fDALDados = value; }
        }

        public object TratarValoresNulos(object obj)
        {
            if (obj != null)
                return obj;
            else
                return DBNull.Value;
        }

        #endregion
        #region acessoTabela
        internal BaseTabelas AcessoTabelasJD
        {
            get
            {
                return RetornaAcesso(Ambiente.SISTEMA_BPO);
            }
        }
        /// <summary>
        /// Builds the BaseTabelas on first use and then returns that same cached instance. Later
        /// changes to DALDados or CodigoInstalacao are ignored. When DALDados is null, BaseTabelas
        /// creates its own IDALDados.
        /// </summary>
        private BaseTabelas RetornaAcesso(string pAmbiente)
        {
            if (acessoTabela == null)
            {
                if (!String.IsNullOrEmpty(this.codInstalacao))
                {
                    acessoTabela = new BaseTabelas(this.DALDados, pAmbiente, this.codInstalacao);
                }
                else if (pAmbiente == string.Empty)
                {
                    acessoTabela = new BaseTabelas(this.DALDados);
                }
                else
                {
                    acessoTabela = new BaseTabelas(this.DALDados, pAmbiente);
                }
            }
            return acessoTabela;
        }
        #endregion
    }
}
