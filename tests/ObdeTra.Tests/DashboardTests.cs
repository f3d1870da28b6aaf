/*
 * Tests that the dashboard, given a user login and a reference date, summarises only that user's
 * promoter's proposals registered in the reference date's calendar month. Proposals are written
 * straight to the PROPOSTA table through the Proposta helper, with situation codes such as APR and
 * REP. The tests then check the two lists BoDashboard returns: totals per situation label in
 * PropostasCadastradas, and counts with percentages in PropostasCadastradas2.
 */
using System;
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// Writes one proposal row with PRTPPROP fixed at 1; REPLACE INTO overwrites any row with
        /// the same key, so reruns reuse the fixed numbers without key clashes.
        /// </summary>
        private static void Proposta(int pNumero, int pCodigoPromotora, string pSituacao, decimal pValor, DateTime pCadastro)
        {
            Banco.Executar("REPLACE INTO PROPOSTA (PRNRPROP, PRTPPROP, PRCODPROM, PRSITPROP, PRVLRFIN, PRDTCAD) VALUES (@p0, 1, @p1, @p2, @p3, @p4)",
                pNumero, pCodigoPromotora, pSituacao, pValor, pCadastro);
        }

        [Fact]
        public void Dashboard_PropostasDoMesDaPromotora()
        {
            // Links the login to promoter 62001; the dashboard reaches the proposals only through
            // this user row.
            Banco.Executar("REPLACE INTO USUARIO (USLOGIN, USCODPROM) VALUES ('db_vendedor', 62001)");
            // Proposals 962001 and 962002 sit on the first and last second of May and must both
            // count, so the month bounds are inclusive at both ends.
            Proposta(962001, 62001, "APR", 1000m, new DateTime(2031, 5, 1, 0, 0, 0));
            Proposta(962002, 62001, "APR", 500.5m, new DateTime(2031, 5, 31, 23, 59, 59));
            Proposta(962003, 62001, "REP", 200m, new DateTime(2031, 5, 10));
            Proposta(962004, 62001, "PEN", 300m, new DateTime(2031, 5, 11));
            // 962005 (June 1) and 962006 (April 30, 23:59:59) fall just outside May, and 962007
            // belongs to promoter 62002, so none of the three may be counted.
            Proposta(962005, 62001, "APR", 999m, new DateTime(2031, 6, 1));
            Proposta(962006, 62001, "APR", 999m, new DateTime(2031, 4, 30, 23, 59, 59));
            Proposta(962007, 62002, "APR", 999m, new DateTime(2031, 5, 15));

            DashBoard lDash = new BoDashboard().ObterDashBoard("db_vendedor", new DateTime(2031, 5, 20, 14, 0, 0));

            // One entry per situation label is expected, since ToDictionary would throw on a
            // duplicate label.
            var lValores = lDash.PropostasCadastradas.ToDictionary(p => p.SituacaoProposta);
            Assert.Equal(3, lValores.Count);
            Assert.Equal(2, lValores["Aprovadas"].Quantidade);
            // 1000 + 500.5 from the two May approvals; the 999 values outside the month must not
            // be added.
            Assert.Equal(1500.5, lValores["Aprovadas"].Valor);
            Assert.Equal(200, lValores["Reprovadas"].Valor);
            Assert.Equal(1, lValores["Pendentes"].Quantidade);

            var lPercentuais = lDash.PropostasCadastradas2.ToDictionary(p => p.SituacaoProposta);
            Assert.Equal(2, lPercentuais["Aprovadas"].Quantidade);
            // Four proposals fall in May, so 2 approvals give 50 and 1 rejection gives 25 (100 * 1
            // / 4).
            Assert.Equal(50, lPercentuais["Aprovadas"].Percentual);
            Assert.Equal(25, lPercentuais["Reprovadas"].Percentual);
        }

        [Fact]
        public void Dashboard_PropostasEmAndamentoECanceladas_TemRotuloProprio()
        {
            Banco.Executar("REPLACE INTO USUARIO (USLOGIN, USCODPROM) VALUES ('db_andamento', 62003)");
            Proposta(962011, 62003, "AND", 100m, new DateTime(2031, 7, 2));
            Proposta(962012, 62003, "CAN", 200m, new DateTime(2031, 7, 3));
            Proposta(962013, 62003, "CAD", 300m, new DateTime(2031, 7, 4));

            DashBoard lDash = new BoDashboard().ObterDashBoard("db_andamento", new DateTime(2031, 7, 10));

            var lValores = lDash.PropostasCadastradas.ToDictionary(p => p.SituacaoProposta);
            Assert.Equal(100, lValores["Em Andamento"].Valor);
            Assert.Equal(200, lValores["Canceladas"].Valor);
            Assert.Equal(300, lValores["Cadastradas"].Valor);
        }

        [Fact]
        public void Dashboard_UsuarioSemPropostas_ListasVazias()
        {
            // A login with no USUARIO row yields empty lists rather than null, so the Empty
            // assertions don't throw.
            DashBoard lDash = new BoDashboard().ObterDashBoard("db_desconhecido", new DateTime(2031, 5, 20));

            Assert.Empty(lDash.PropostasCadastradas);
            Assert.Empty(lDash.PropostasCadastradas2);
        }
    }
}
