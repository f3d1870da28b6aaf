/*
 * Tests for BoTabelaLiberacoes, which keeps a set of release histories per proposal type, promoter
 * and employer. Each include call is checked to replace that key's whole set and to leave other
 * proposal types alone. A bad set with a repeated code must throw and keep the earlier set, and an
 * empty set must clear it.
 */
using System;
using System.Linq;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class TabelaLiberacoesTests
    {
        /// <summary>
        /// Fixed promoter and employer shared by both tests, which stay apart by using different
        /// proposal types.
        /// </summary>
        private const int Promotora = 904101;
        private const int Empregador = 904201;
        private readonly BoTabelaLiberacoes fBo = new BoTabelaLiberacoes();

        /// <summary>
        /// Takes the history type as a raw int and casts it, so tests can pass plain values such as
        /// 0, 1 and 7.
        /// </summary>
        private static TabelaLiberacoes Historico(string pCodigo, int pTipo, string pDescricao)
        {
            return new TabelaLiberacoes { CodigoHistorico = pCodigo, TipoHistorico = (TiposBack.TipoHistoricoLiberacao)pTipo, DescricaoHistorico = pDescricao };
        }

        /// <summary>
        /// Keeps the order the query returns, so the Assert.Equal calls also check that order.
        /// </summary>
        private string[] Codigos(TiposConsig.TipoProposta pTipo)
        {
            return fBo.ConsultarTabelasLiberacoes(pTipo, Promotora, Empregador).Select(h => h.CodigoHistorico).ToArray();
        }

        [Fact]
        public void Historicos_SubstituirConsultarEListar()
        {
            TiposConsig.TipoProposta lRefin = TiposConsig.TipoProposta.Refinanciamento;
            fBo.IncluirHistoricosLiberacao(TiposConsig.TipoProposta.Nova, Promotora, Empregador, new TabelasLiberacoes { Historico("H3", 1, "NOVA") });
            fBo.IncluirHistoricosLiberacao(lRefin, Promotora, Empregador, new TabelasLiberacoes { Historico("H9", 1, "ANTIGO") });
            // This second call for Refinanciamento must drop H9, not add to it; the expected H1,
            // H2 also shows results ordered by code, though H2 was given first.
            fBo.IncluirHistoricosLiberacao(lRefin, Promotora, Empregador, new TabelasLiberacoes { Historico("H2", 7, "TED"), Historico("H1", 0, "DOC") });

            Assert.Equal(new[] { "H1", "H2" }, Codigos(lRefin));
            Assert.Equal(new[] { "H3" }, Codigos(TiposConsig.TipoProposta.Nova));

            TabelaLiberacoes lTed = fBo.ConsultarHistoricoLiberacao(lRefin, Promotora, Empregador, "H2");
            Assert.Equal(lRefin, lTed.TipoProposta);
            Assert.Equal(Promotora, lTed.CodigoPromotora);
            Assert.Equal(Empregador, lTed.CodigoEmpregador);
            Assert.Equal((TiposBack.TipoHistoricoLiberacao)7, lTed.TipoHistorico);
            Assert.Equal("TED", lTed.DescricaoHistorico);

            Assert.Equal(new[] { "H1 DOC", "H2 TED" },
                fBo.ConsultarTabelasLiberacoesEsteira(lRefin, Promotora, Empregador).Select(h => h.CodigoHistorico + " " + h.DescricaoHistorico));
        }

        [Fact]
        public void IncluirHistoricos_FalhaMantemOConjuntoAnteriorEVazioApaga()
        {
            TiposConsig.TipoProposta lTipo = TiposConsig.TipoProposta.Portabilidade;
            fBo.IncluirHistoricosLiberacao(lTipo, Promotora, Empregador, new TabelasLiberacoes { Historico("H1", 1, "DOC") });

            // Two entries with code H5 in one set must make the call throw.
            Assert.ThrowsAny<Exception>(() => fBo.IncluirHistoricosLiberacao(lTipo, Promotora, Empregador,
                new TabelasLiberacoes { Historico("H5", 1, "A"), Historico("H5", 2, "B") }));
            Assert.Equal(new[] { "H1" }, Codigos(lTipo));

            // An empty collection is a valid call and must leave no histories for this type.
            fBo.IncluirHistoricosLiberacao(lTipo, Promotora, Empregador, new TabelasLiberacoes());
            Assert.Empty(Codigos(lTipo));
        }
    }
}
