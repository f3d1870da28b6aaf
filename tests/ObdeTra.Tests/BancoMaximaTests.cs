/*
 * Tests BoBancoMaxima against the test database: tokens, request and response logging, the link to
 * a proposal, and the bank, document checklist and refinancing reference data. Each test writes
 * through the business object or through raw SQL in Banco.Executar, then reads the result back
 * through BoBancoMaxima. Rows that a test must find in a known state are deleted or REPLACEd
 * first. This makes the tests depend on the table and column names in those statements.
 */
using System;
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class BancoMaximaTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so no BoBancoMaxima state
        /// carries from one test to the next.
        /// </summary>
        private readonly BoBancoMaxima bo = new BoBancoMaxima();

        [Fact]
        public void Token_IncluirConsultar()
        {
            // The two tokens have validities about an hour apart. The second is both the newer row
            // and the one valid longer, so this test cannot tell which of those two orders
            // ConsultarToken uses to pick its result.
            bo.IncluirToken("bm-token-1", new DateTime(2031, 1, 2, 3, 4, 5));
            bo.IncluirToken("bm-token-2", new DateTime(2031, 1, 2, 4, 0, 0));

            MaximaToken lToken = bo.ConsultarToken();
            Assert.Equal("bm-token-2", lToken.IDToken);
            Assert.Equal(new DateTime(2031, 1, 2, 4, 0, 0), lToken.DataDeValidade);
        }

        [Fact]
        public void RequisicaoERetorno_LigadosPeloId()
        {
            // Each call must return a new positive id. That id is the key the response row refers
            // to later.
            int lId = bo.IncluirRequisicaoBancoMaxima(963001, "bm_usuario", TiposConsig.MetodosAPI.IncluirProposta, "<req/>");
            int lId2 = bo.IncluirRequisicaoBancoMaxima(963001, "bm_usuario", TiposConsig.MetodosAPI.ConsultarProposta, "<req2/>");
            Assert.True(lId > 0);
            Assert.NotEqual(lId, lId2);

            // Storing the response against lId must keep that id. The join below (MSIDREQ = MQID)
            // finds the request XML only if it does.
            bo.IncluirRetornoBancoMaxima(963001, lId, "<resp/>");

            Assert.Equal("<req/>", Banco.Executar("SELECT Q.MQXML FROM MAXIMA_RESPONSE S JOIN MAXIMA_REQUEST Q ON Q.MQID = S.MSIDREQ WHERE S.MSXML = '<resp/>' AND S.MSIDREQ = @p0", lId));
            // lId2 + 1000 lies past the newest request id. The test takes it that no request has
            // it, so a response with no matching request must be rejected with an exception.
            Assert.ThrowsAny<Exception>(() => bo.IncluirRetornoBancoMaxima(963001, lId2 + 1000, "<perdida/>"));
        }

        [Fact]
        public void PropostaBancoMaxima_IncluirConsultar()
        {
            // The proposal row is written directly with PRTPPROP 2. IncluirPropostaBancoMaxima
            // takes no type, yet the last assertion expects TipoProposta.Refinanciamento. So the
            // type is read from this PROPOSTA row.
            Banco.Executar("REPLACE INTO PROPOSTA (PRNRPROP, PRTPPROP, PRCODPROM, PRDTCAD) VALUES (963101, 2, 63001, NOW())");
            bo.IncluirPropostaBancoMaxima(963101, "PMX-1", "OPX-1", "bm_usuario", TiposConsig.TipoSituacaoProposta.Cadastro);
            // A second record for the same proposal must win. Every field read back comes from
            // this call, not the first.
            bo.IncluirPropostaBancoMaxima(963101, "PMX-2", "OPX-2", "bm_usuario2", TiposConsig.TipoSituacaoProposta.Aprovado);

            MaximaProposta lProposta = bo.ConsultarPropostaBancoMaxima(963101);
            Assert.Equal(963101, lProposta.NumeroProposta);
            Assert.Equal("PMX-2", lProposta.NumeroPropostaMaxima);
            Assert.Equal("OPX-2", lProposta.NumeroContratoMaxima);
            Assert.Equal("bm_usuario2", lProposta.LoginCadastro);
            Assert.Equal(TiposConsig.TipoSituacaoProposta.Aprovado, lProposta.SituacaoProposta);
            Assert.Equal(TiposConsig.TipoProposta.Refinanciamento, lProposta.TipoProposta);
        }

        [Fact]
        public void DadosDeReferencia_CheckListBancoECPFRefin()
        {
            // The rows go in under type code 3, which the lookup reaches through
            // TipoProposta.Portabilidade. They are inserted out of order (sequence 20 before 10).
            // The result must come back sorted by MGSEQBANCO: document 1 (RG) at 10, then 99
            // (Outros) at 20.
            Banco.Executar("DELETE FROM MAXIMA_GED WHERE MGTPPROP = 3;"
                + "INSERT INTO MAXIMA_GED (MGTPPROP, MGTIPODOC, MGSEQBANCO) VALUES (3, 99, 20), (3, 1, 10)");
            MaximaGEDLista lCheckList = bo.ConsultarCheckListGEDMaxima(TiposConsig.TipoProposta.Portabilidade);
            Assert.Equal(new[] { TiposConsig.TipoDocumento.RG, TiposConsig.TipoDocumento.Outros }, lCheckList.Select(g => g.TipoDocumento));
            Assert.Equal(new[] { 10, 20 }, lCheckList.Select(g => g.SequencialBanco));
            Assert.All(lCheckList, g => Assert.Equal(TiposConsig.TipoProposta.Portabilidade, g.TipoProposta));

            Banco.Executar("DELETE FROM MAXIMA_BANCOS WHERE MBNRBCO = 9631");
            // The bank code goes in as the int 9631 and comes back as the string "9631" in
            // MaximaBanco.CodigoBanco.
            bo.IncluirBanco(9631, "Banco BM", "12345678000199", TiposConsig.TipoConta.ContaSalario, "341", "0001", "9", "123456", "7", "013", "S", "N", "S", "S");
            MaximaBanco lBanco = bo.ConsultaDadosBanco(9631);
            Assert.Equal("9631", lBanco.CodigoBanco);
            Assert.Equal("Banco BM", lBanco.NomeBanco);
            Assert.Equal("12345678000199", lBanco.CNPJ);
            Assert.Equal(TiposConsig.TipoConta.ContaSalario, lBanco.TipoConta);
            Assert.Equal("341", lBanco.NumeroBanco);
            Assert.Equal("0001", lBanco.Agencia);
            Assert.Equal("9", lBanco.AgenciaDV);
            Assert.Equal("123456", lBanco.Conta);
            Assert.Equal("7", lBanco.ContaDV);
            Assert.Equal("013", lBanco.CodigoOperacao);

            // The rate is stored by SQL as 1.85 and must read back as the double 1.85.
            Banco.Executar("REPLACE INTO MAXIMA_CPF_REFIN (MRCPF, MRTAXA) VALUES ('96310000001', 1.85)");
            MaximaCPFRefin lRefin = bo.ConsultarCPFRefin("96310000001");
            Assert.Equal("96310000001", lRefin.CPF);
            Assert.Equal(1.85, lRefin.TaxaRefin);
        }

        [Fact]
        public void Banco_AlterarFlags_IdaEVolta()
        {
            Banco.Executar("DELETE FROM MAXIMA_BANCOS WHERE MBNRBCO = 9632");
            // The last four flags map, in order, to Ativo, PermiteTransfer, PermitePortabilidade
            // and BancoDigital. For example "S","N","S","S" gives S, N, S and true, so the fourth
            // is turned into a bool with "S" as true.
            bo.IncluirBanco(9632, "Banco Flags", "", TiposConsig.TipoConta.CCIndividual, "001", "1", "", "2", "", "", "S", "N", "S", "S");
            MaximaBanco lBanco = bo.ConsultaDadosBanco(9632);
            Assert.Equal(new[] { "S", "N", "S" }, new[] { lBanco.Ativo, lBanco.PermiteTransfer, lBanco.PermitePortabilidade });
            Assert.True(lBanco.BancoDigital);

            // AlterarBanco takes the same arguments in the same order. Every flag is flipped here,
            // so a flag the update left untouched would fail one of the checks.
            bo.AlterarBanco(9632, "Banco Flags 2", "", TiposConsig.TipoConta.CPConjunta, "001", "1", "", "2", "", "", "N", "S", "N", "N");
            lBanco = bo.ConsultaDadosBanco(9632);
            Assert.Equal("Banco Flags 2", lBanco.NomeBanco);
            Assert.Equal(TiposConsig.TipoConta.CPConjunta, lBanco.TipoConta);
            Assert.Equal(new[] { "N", "S", "N" }, new[] { lBanco.Ativo, lBanco.PermiteTransfer, lBanco.PermitePortabilidade });
            Assert.False(lBanco.BancoDigital);
        }

        [Fact]
        public void BancoMaxima_ChavesDesconhecidas_RetornamNull()
        {
            // Type code 8 is cleared so RefinPortabilidadePos has no checklist. Each unknown key
            // below must give null, not an empty list or empty object, so callers have to test for
            // null.
            Banco.Executar("DELETE FROM MAXIMA_GED WHERE MGTPPROP = 8");

            Assert.Null(bo.ConsultarPropostaBancoMaxima(-963));
            Assert.Null(bo.ConsultarCheckListGEDMaxima(TiposConsig.TipoProposta.RefinPortabilidadePos));
            Assert.Null(bo.ConsultaDadosBanco(-963));
            Assert.Null(bo.ConsultarCPFRefin("00000000000"));
        }
    }
}
