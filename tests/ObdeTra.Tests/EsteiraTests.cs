/*
 * Tests BoEsteira, which keeps workflow lines ("esteiras") and their ordered activities. It covers
 * create, update and paged queries with their filters. It also covers replacing the whole activity
 * list as one unit and finding a proposal's current activity from its PROPOSTA_SITUACAO history,
 * reached through PRODUTO.PRCODEST. Each esteira gets a GUID in its name so that tests never
 * collide over rows left by earlier runs.
 */
using System;
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class EsteiraTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own BoEsteira.
        /// </summary>
        private readonly BoEsteira fBo = new BoEsteira();

        /// <summary>
        /// Returns the code that IncluirEsteira assigns, which later calls use as the key.
        /// </summary>
        private int NovaEsteira(string pNome)
        {
            return fBo.IncluirEsteira(new Esteira { NomeEsteira = pNome });
        }

        /// <summary>
        /// Builds a minimal activity in phase 1 whose description comes from its number, enough to
        /// test ordering and replacement.
        /// </summary>
        private static AtividadeEsteira Atividade(int pNumero)
        {
            return new AtividadeEsteira { NumeroAtividade = pNumero, DescricaoAtividade = "ATIV " + pNumero, NumeroFase = 1 };
        }

        /// <summary>
        /// Reduces the stored list to its activity numbers in the order the query returns them, so
        /// order is checked too.
        /// </summary>
        private int[] Numeros(int pCodigoEsteira)
        {
            return fBo.ConsultarAtividadesEsteira(pCodigoEsteira).Select(a => a.NumeroAtividade).ToArray();
        }

        [Fact]
        public void Esteira_IncluirAlterarConsultarListar()
        {
            string lNome = "Esteira " + Guid.NewGuid().ToString("N");
            int lCodigo = NovaEsteira(lNome);

            Assert.Equal(lNome, fBo.ConsultarEsteira(lCodigo).NomeEsteira);
            fBo.AlterarEsteira(new Esteira { CodigoEsteira = lCodigo, NomeEsteira = lNome + " B" });

            Assert.Equal(lNome + " B", fBo.ConsultarEsteira(lCodigo).NomeEsteira);
            Assert.Contains(fBo.ConsultarListaEsteiras(), e => e.CodigoEsteira == lCodigo && e.NomeEsteira == lNome + " B");
            // Filtering by the new code with an empty text filter must count exactly one row.
            Assert.Equal(1, fBo.ConsultarEsteira_QtdListaPaginada(lCodigo, ""));
            Assert.Equal(lCodigo, fBo.ConsultarEsteira_ListaPaginada(lCodigo, "", 0, 10).Single().CodigoEsteira);
            // A code with no row yields null rather than an empty object.
            Assert.Null(fBo.ConsultarEsteira(-1));
        }

        [Fact]
        public void ListaPaginada_PaginasEContagemSeguemOsFiltros()
        {
            string lMarca = Guid.NewGuid().ToString("N");
            // All five names share the GUID marker, so filtering by it isolates this test's rows,
            // which come back in insertion order.
            int[] lCodigos = Enumerable.Range(1, 5).Select(i => NovaEsteira("PAG " + i + " " + lMarca + " FIM")).ToArray();

            Assert.Equal(5, fBo.ConsultarEsteira_QtdListaPaginada(0, lMarca));
            // Arguments are code filter, text filter, offset and page size: offset 0 with size 2
            // returns codes 1-2 of the five.
            Assert.Equal(lCodigos.Take(2), fBo.ConsultarEsteira_ListaPaginada(0, lMarca, 0, 2).Select(e => e.CodigoEsteira));
            Assert.Equal(lCodigos.Skip(2).Take(2), fBo.ConsultarEsteira_ListaPaginada(0, lMarca, 2, 2).Select(e => e.CodigoEsteira));
            // Offset 4 leaves one row, so the last page is short rather than padded.
            Assert.Equal(lCodigos.Skip(4), fBo.ConsultarEsteira_ListaPaginada(0, lMarca, 4, 2).Select(e => e.CodigoEsteira));
            // An offset past the last row returns null, not an empty list.
            Assert.Null(fBo.ConsultarEsteira_ListaPaginada(0, lMarca, 5, 2));

            // The code filter and the text filter combine, so only lCodigos[3] matches both.
            Assert.Equal(1, fBo.ConsultarEsteira_QtdListaPaginada(lCodigos[3], lMarca));
            Assert.Equal(lCodigos[3], fBo.ConsultarEsteira_ListaPaginada(lCodigos[3], lMarca, 0, 10).Single().CodigoEsteira);
            // Code 0 and an empty text act as "no filter", so the count equals the full list.
            Assert.Equal(fBo.ConsultarListaEsteiras().Count, fBo.ConsultarEsteira_QtdListaPaginada(0, ""));
        }

        [Fact]
        public void Atividades_SubstituirConsultarEAtualDaProposta()
        {
            int lCodigo = NovaEsteira("Atividades " + Guid.NewGuid().ToString("N"));
            AtividadeEsteira lAnalise = new AtividadeEsteira
            {
                NumeroAtividade = 2, DescricaoAtividade = "ANALISE", NumeroFase = 3, AtividadeAPR = 3, AtividadeAPRF = 4,
                AtividadeREP = 9, AtividadePEN = 5, SituacaoAPR = "APR", SituacaoREP = "REP", SituacaoPEN = "PEN",
                ProcessoEsteira = TiposConsig.ProcessoEsteira.BPOValidarAlcadaEsteira,
                AcaoProcessoEsteira = TiposConsig.TipoAcaoProcessoEsteira.PararEsteira, ValidaFase = true, ValidaAlcada = true
            };
            fBo.AtualizarAtividadesEsteira(lCodigo, new AtividadesEsteira { lAnalise, Atividade(1) });

            Assert.Equal(new[] { 1, 2 }, Numeros(lCodigo));
            // The stored activity carries the esteira code, so the expected object gets it before
            // the strict Equivalent comparison of every property.
            lAnalise.CodigoEsteira = lCodigo;
            Assert.Equivalent(lAnalise, fBo.ConsultarAtividadeEsteira(lCodigo, 2), true);

            // Children are deleted before parents (situations, proposal, product) so the fixed
            // keys 940001/94001 can be reinserted on every run.
            Banco.Executar("DELETE FROM PROPOSTA_SITUACAO WHERE PENRPROP = 940001");
            Banco.Executar("DELETE FROM PROPOSTA WHERE PRNRPROP = 940001");
            Banco.Executar("DELETE FROM PRODUTO WHERE PRCODPROD = 94001");
            Banco.Executar("INSERT INTO PRODUTO (PRCODPROD, PRCODEST) VALUES (94001, @p0)", lCodigo);
            Banco.Executar("INSERT INTO PROPOSTA (PRNRPROP, PRCODPRD, PRDTCAD) VALUES (940001, 94001, NOW())");
            // Rows go in as sequences 1, 3, 2; the current activity must come from the highest
            // sequence (3, activity 1), not from the last inserted row (activity 2).
            Banco.Executar("INSERT INTO PROPOSTA_SITUACAO (PENRPROP, PENRSEQ, PESITPROP, PENRATIV, PEDTSIT) VALUES " +
                "(940001, 1, 'CAD', 2, NOW()), (940001, 3, 'AND', 1, NOW()), (940001, 2, 'AND', 2, NOW())");

            AtividadeEsteira lAtual = fBo.ConsultarAtividadeEsteiraProposta(940001);
            Assert.Equal(lCodigo, lAtual.CodigoEsteira);
            Assert.Equal(1, lAtual.NumeroAtividade);
        }

        [Fact]
        public void AtualizarAtividades_FalhaMantemAListaAnteriorEVaziaApaga()
        {
            int lCodigo = NovaEsteira("TRANS " + Guid.NewGuid().ToString("N"));
            fBo.AtualizarAtividadesEsteira(lCodigo, new AtividadesEsteira { Atividade(1), Atividade(2) });

            Assert.ThrowsAny<Exception>(() => fBo.AtualizarAtividadesEsteira(lCodigo, new AtividadesEsteira { Atividade(3), Atividade(3) }));
            Assert.Equal(new[] { 1, 2 }, Numeros(lCodigo));

            // An empty list clears all activities, after which the query returns null while the
            // esteira itself remains.
            fBo.AtualizarAtividadesEsteira(lCodigo, new AtividadesEsteira());
            Assert.Null(fBo.ConsultarAtividadesEsteira(lCodigo));
            Assert.NotNull(fBo.ConsultarEsteira(lCodigo));
        }

        [Fact]
        public void PropostaSemSituacao_NaoTemAtividadeAtual()
        {
            int lCodigo = NovaEsteira("SEMSIT " + Guid.NewGuid().ToString("N"));
            // Activities 0 and 1 exist, yet with no situation rows the proposal must get no
            // activity, so neither is taken as a default.
            fBo.AtualizarAtividadesEsteira(lCodigo, new AtividadesEsteira { Atividade(0), Atividade(1) });
            Banco.Executar("DELETE FROM PROPOSTA_SITUACAO WHERE PENRPROP = 940002");
            Banco.Executar("DELETE FROM PROPOSTA WHERE PRNRPROP = 940002");
            Banco.Executar("DELETE FROM PRODUTO WHERE PRCODPROD = 94002");
            Banco.Executar("INSERT INTO PRODUTO (PRCODPROD, PRCODEST) VALUES (94002, @p0)", lCodigo);
            Banco.Executar("INSERT INTO PROPOSTA (PRNRPROP, PRCODPRD, PRDTCAD) VALUES (940002, 94002, NOW())");

            Assert.Null(fBo.ConsultarAtividadeEsteiraProposta(940002));
        }
    }
}
