/*
 * Tests BoTabelaFinanciamento, which stores financing tables per promoter code and a leading
 * numeric argument. It covers single and bulk insert, update and deletion by ID or by group, and
 * the simulation queries by rate, table code and term. Every test first runs Limpo on its own
 * promoter code (9101-9104), so rows from other tests or earlier runs never affect the counts.
 */
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class TabelaFinanciamentoTests
    {
        /// <summary>
        /// Fills every field with distinct values (rate and state vary by argument) so that a full
        /// round trip through the database can be checked field by field.
        /// </summary>
        private static TabelaFinanciamento Tabela(string pCodigo, int pPrazo, double pTaxa, string pUF = "SP")
        {
            return new TabelaFinanciamento
            {
                CodigoProduto = 10, CodigoProdutoExterno = "EXT" + pCodigo, CodigoTabela = pCodigo, NomeTabela = "TABELA " + pCodigo,
                AnoIni = 2015, AnoFim = 2023, Entrada = 20.5, UF = pUF, Prazo = pPrazo, Coeficiente = 0.0512345, Taxa = pTaxa,
                ValorTC = 500, ValorDespesa = 120.5, Carencia = 30, PorcentagemComissao = 2.5, IntegracaoOnline = true,
                TipoDeCalculo = TiposConsig.TipoCalculoOperacao.VlrSol_E_Taxa, TipoFormalizacao = TiposConsig.TipoFormalizacao.Digital
            };
        }

        /// <summary>
        /// Deletes all tables of the promoter before returning a new business object, which makes
        /// each test start empty.
        /// </summary>
        private static BoTabelaFinanciamento Limpo(string pPromotora)
        {
            Banco.Executar("DELETE FROM TABELA_FINANCIAMENTO WHERE TFCODPROM = @p0", pPromotora);
            return new BoTabelaFinanciamento();
        }

        [Fact]
        public void Tabela_IncluirConsultarAlterarEDescricao()
        {
            BoTabelaFinanciamento lBo = Limpo("9101");
            lBo.IncluirTabelaFinanciamento(1, "9101", "ana", Tabela("T1", 24, 1.99));

            // Single asserts exactly one table for the pair (1, "9101"), and its ID then drives
            // the detail query.
            TabelaFinanciamento lTabela = lBo.ConsultarTabelaFinanciamento(Assert.Single(lBo.ConsultarTabelasFinanciamento(1, "9101")).ID);
            Assert.Equal("9101", lTabela.CodigoPromotora);
            Assert.Equal("TABELA T1", lTabela.NomeTabela);
            Assert.Equal(0.0512345, lTabela.Coeficiente);
            Assert.Equal(1.99, lTabela.Taxa);
            Assert.Equal(120.5, lTabela.ValorDespesa);
            // Ativo is never set in Tabela, so insertion must mark the table active.
            Assert.True(lTabela.IntegracaoOnline && lTabela.Ativo);
            Assert.Equal(TiposConsig.TipoCalculoOperacao.VlrSol_E_Taxa, lTabela.TipoDeCalculo);
            Assert.Equal(TiposConsig.TipoFormalizacao.Digital, lTabela.TipoFormalizacao);
            Assert.Equal("ana", lTabela.UsuarioCadastro);

            TabelaFinanciamento lNova = Tabela("T1B", 48, 2.49, "RJ");
            lNova.IntegracaoOnline = false;
            lNova.TipoFormalizacao = TiposConsig.TipoFormalizacao.NaoDefinido;
            lBo.AlterarTabelaFinanciamento(lTabela.ID, "bia", lNova);

            TabelaFinanciamento lAlterada = lBo.ConsultarTabelaFinanciamento(lTabela.ID);
            Assert.Equal("T1B", lAlterada.CodigoTabela);
            Assert.Equal("RJ", lAlterada.UF);
            Assert.Equal(48, lAlterada.Prazo);
            Assert.False(lAlterada.IntegracaoOnline);
            Assert.Equal(TiposConsig.TipoFormalizacao.NaoDefinido, lAlterada.TipoFormalizacao);
            Assert.Equal("bia", lAlterada.UsuarioAlteracao);
            // The description query returns NomeTabela of the given ID.
            Assert.Equal("TABELA T1B", lBo.ConsultarDescricaoTabela(lTabela.ID));
        }

        [Fact]
        public void ExcluirPorID_SomeDeTodasAsConsultas()
        {
            BoTabelaFinanciamento lBo = Limpo("9102");
            lBo.IncluirTabelaFinanciamento(2, "9102", "ana", Tabela("T1", 24, 1.99));
            lBo.IncluirTabelaFinanciamento(2, "9102", "ana", Tabela("T2", 24, 1.99));
            int lID = lBo.ConsultarTabelasFinanciamento(2, "9102").Single(t => t.CodigoTabela == "T1").ID;

            lBo.ExcluirTabelaFinanciamentoPorID(lID, "caio");

            // A deleted ID still yields an object, but an empty one with ID 0, and the description
            // becomes "".
            Assert.Equal(0, lBo.ConsultarTabelaFinanciamento(lID).ID);
            Assert.Equal("", lBo.ConsultarDescricaoTabela(lID));
            Assert.Equal("T2", Assert.Single(lBo.ConsultarTabelasFinanciamento(2, "9102")).CodigoTabela);
            Assert.Equal("T2", Assert.Single(lBo.ConsultarListaTabelasFinanciamento(2, "9102")).CodigoTabela);
            Assert.Equal("T2", Assert.Single(lBo.ConsultarTabelasFinanciamentoConsignado("9102", 2, 24, 1.99)).CodigoTabela);
            // With T1 gone, the term lookup by table code finds nothing, while T2 still shows up
            // in every other query.
            Assert.Empty(lBo.ConsultarPrazoTabelasConsignado(2, "9102", "T1"));
        }

        [Fact]
        public void IncluirLista_DeixaAtivasSoAsNovasDaCategoriaEPromotora()
        {
            BoTabelaFinanciamento lBo = Limpo("9103");
            lBo.IncluirListaTabelaFinanciamento(1, "9103", "ana", new TabelasFinanciamento { Tabela("A1", 12, 1.5), Tabela("A2", 24, 1.5) });
            lBo.IncluirTabelaFinanciamento(2, "9103", "ana", Tabela("OUTRA", 12, 1.5));

            // A second bulk insert for the same pair (1, "9103") replaces A1 and A2 with B1 alone,
            // while the table under 2 stays.
            lBo.IncluirListaTabelaFinanciamento(1, "9103", "bia", new TabelasFinanciamento { Tabela("B1", 36, 1.7) });

            Assert.Equal(new[] { "B1" }, lBo.ConsultarTabelasFinanciamento(1, "9103").Select(t => t.CodigoTabela));
            Assert.Equal("OUTRA", Assert.Single(lBo.ConsultarTabelasFinanciamento(2, "9103")).CodigoTabela);

            // Deleting by first argument and promoter empties group 1 and leaves group 2
            // untouched.
            lBo.ExcluirTabelaFinanciamento(1, "9103", "caio");
            Assert.Empty(lBo.ConsultarTabelasFinanciamento(1, "9103"));
            Assert.Single(lBo.ConsultarTabelasFinanciamento(2, "9103"));
        }

        [Fact]
        public void ConsultasDeSimulacao_PorTaxaTabelaEPrazo()
        {
            BoTabelaFinanciamento lBo = Limpo("9104");
            // T1 appears three times (36/SP, 24/SP, 36/RJ), so the queries below must collapse or
            // keep the duplicates as each one needs.
            lBo.IncluirListaTabelaFinanciamento(3, "9104", "ana", new TabelasFinanciamento {
                Tabela("T1", 36, 1.99, "SP"), Tabela("T1", 24, 1.99, "SP"), Tabela("T1", 36, 1.99, "RJ"), Tabela("T2", 48, 2.49) });

            // The table list has one entry per table code, shown as "code - name".
            Assert.Equal(new[] { "T1 - TABELA T1", "T2 - TABELA T2" },
                lBo.ConsultarListaTabelasFinanciamento(3, "9104").Select(t => t.CodigoEDescricao));
            // By rate 1.99 only T1 matches, and its three rows reduce to the distinct terms 24 and
            // 36 in ascending order.
            Assert.Equal(new[] { 24, 36 }, lBo.ConsultarPrazoTabelasConsignado(3, "9104", 1.99).Select(t => t.Prazo));
            Assert.Equal(new[] { 48 }, lBo.ConsultarPrazoTabelasConsignado(3, "9104", "T2").Select(t => t.Prazo));

            // Here the promoter comes before the group number; term 36 at rate 1.99 matches the SP
            // and RJ rows of T1, so both states are kept.
            TabelasFinanciamento lSimulacao = lBo.ConsultarTabelasFinanciamentoConsignado("9104", 3, 36, 1.99);
            // The result order is not relied on, so the states are sorted before comparing.
            Assert.Equal(new[] { "RJ", "SP" }, lSimulacao.Select(t => t.UF).OrderBy(u => u));
            Assert.All(lSimulacao, t => Assert.Equal("T1", t.CodigoTabela));
            Assert.Empty(lBo.ConsultarTabelasFinanciamentoConsignado("9104", 4, 36, 1.99));
        }
    }
}
