using System;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELVOVIO.ObdeTra.Tests
{
    /// <summary>
    /// Plain parameterised SQL against the test database, for the reference rows a test needs.
    /// Values are bound as @p0, @p1, ... in order.
    /// </summary>
    internal static class Banco
    {
        public static object Executar(string pSql, params object[] pValores)
        {
            using (MySqlConnection lConexao = new MySqlConnection(Environment.GetEnvironmentVariable("OBDETRA_CONNECTION")))
            {
                lConexao.Open();
                using (MySqlCommand lComando = new MySqlCommand(pSql, lConexao))
                {
                    for (int i = 0; i < pValores.Length; i++)
                        lComando.Parameters.AddWithValue("@p" + i, pValores[i] ?? DBNull.Value);
                    return lComando.ExecuteScalar();
                }
            }
        }
    }
}
