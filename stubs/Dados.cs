// Stand-in for the maker's data layer (TELVOVIO.Dados), which cannot be had: only the members that
// ObdeTra calls. It calls MariaDB stored procedures through MySqlConnector, binding the values of the
// array to the procedure's declared parameters by position and writing OUT values back into it.
using System;
using System.Data;
using MySqlConnector;

namespace TELVOVIO.Dados
{
    public enum tpBaseConexao
    {
    }

    public interface IDALDados
    {
        DataSet GetDataSet(string pRequisicao, ref object[] pChave);
        int ExecuteCmd(string pRequisicao, ref object[] pChave);
        void BeginTrans();
        void Commit();
        void Rollback();
    }

    public interface IDispatcherBase
    {
        IDALDados DALDados { get; set; }
    }

    public static class FactoryDados
    {
        public static IDALDados CreateDALDados(string pNomeUDL)
        {
            string lVariavel = pNomeUDL + "_CONNECTION";
            string lConexao = Environment.GetEnvironmentVariable(lVariavel);
            if (String.IsNullOrEmpty(lConexao))
                throw new InvalidOperationException("The environment variable " + lVariavel + " is not set.");
            return new DALDadosMySql(lConexao);
        }

        public static IDALDados CreateDALDados(string pNomeUDL, string pCodInstalacao)
        {
            return CreateDALDados(pNomeUDL);
        }

        public static IDALDados CreateDALDados(string pNomeSistema, string pTipoDeRecuperacaoUsuarioSenhaBase, string pCodigoBackOffice, tpBaseConexao pTpBase)
        {
            return CreateDALDados(pNomeSistema);
        }
    }

    internal class DALDadosMySql : IDALDados
    {
        private readonly string fConexao;
        private MySqlConnection fConexaoTrans;
        private MySqlTransaction fTransacao;

        public DALDadosMySql(string pConexao)
        {
            fConexao = pConexao;
        }

        public DataSet GetDataSet(string pRequisicao, ref object[] pChave)
        {
            DataSet lDataSet = new DataSet();
            Executar(pRequisicao, ref pChave, lComando => new MySqlDataAdapter(lComando).Fill(lDataSet));
            return lDataSet;
        }

        public int ExecuteCmd(string pRequisicao, ref object[] pChave)
        {
            Executar(pRequisicao, ref pChave, lComando => lComando.ExecuteNonQuery());
            return 0;
        }

        public void BeginTrans()
        {
            fConexaoTrans = new MySqlConnection(fConexao);
            fConexaoTrans.Open();
            fTransacao = fConexaoTrans.BeginTransaction();
        }

        public void Commit()
        {
            fTransacao.Commit();
            Fechar();
        }

        public void Rollback()
        {
            fTransacao.Rollback();
            Fechar();
        }

        private void Fechar()
        {
            fConexaoTrans.Dispose();
            fConexaoTrans = null;
            fTransacao = null;
        }

        private void Executar(string pRequisicao, ref object[] pChave, Action<MySqlCommand> pAcao)
        {
            MySqlConnection lConexao = fConexaoTrans ?? new MySqlConnection(fConexao);
            try
            {
                if (lConexao.State != ConnectionState.Open)
                    lConexao.Open();
                using (MySqlCommand lComando = new MySqlCommand(pRequisicao, lConexao, fTransacao))
                {
                    lComando.CommandType = CommandType.StoredProcedure;
                    MySqlCommandBuilder.DeriveParameters(lComando);
                    if (lComando.Parameters.Count != pChave.Length)
                        throw new ArgumentException(pRequisicao + " takes " + lComando.Parameters.Count + " values, " + pChave.Length + " given.");
                    for (int i = 0; i < pChave.Length; i++)
                        lComando.Parameters[i].Value = pChave[i] ?? DBNull.Value;

                    pAcao(lComando);

                    for (int i = 0; i < pChave.Length; i++)
                        if (lComando.Parameters[i].Direction != ParameterDirection.Input)
                            pChave[i] = lComando.Parameters[i].Value;
                }
            }
            finally
            {
                if (lConexao != fConexaoTrans)
                    lConexao.Dispose();
            }
        }
    }
}
