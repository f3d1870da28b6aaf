/*
 * Tests the smaller registers: postal codes, holidays, the restrictive list, professions, refusal
 * reasons, the do-not-disturb log and the parameters row. Each test builds its own business
 * object, writes through it or through raw SQL, and reads the result back. Lookups of absent keys
 * are expected to give null.
 */
using System;
using System.Data;
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class CadastrosTests
    {
        [Fact]
        public void ConsultarCEP_DevolveOEndereco()
        {
            // The values are positional, so this insert depends on the column order of CEP. The
            // assertions tie the second column to TipoLogradouro, the fourth to Logradouro, the
            // sixth to Cidade and the seventh to UF.
            Banco.Executar("INSERT INTO CEP VALUES ('01310100', 'AVENIDA', 'DA', 'PAULISTA', 'BELA VISTA', 'SAO PAULO', 'SP')");

            CEP lCep = new BoCep().ConsultarCEP("01310100");

            Assert.Equal("PAULISTA", lCep.Logradouro);
            Assert.Equal("SAO PAULO", lCep.Cidade);
            Assert.Equal("SP", lCep.UF);
            Assert.Equal("AVENIDA", lCep.TipoLogradouro);
        }

        [Fact]
        public void ChavesDesconhecidas_DevolvemNull()
        {
            Assert.Null(new BoCep().ConsultarCEP("99999999"));
            // The test takes it that no holiday row holds 1901-01-02.
            Assert.Null(new BoFeriado().ConsultarFeriado(new DateTime(1901, 1, 2)));
            Assert.Null(new BoListaRestritiva().ConsultaCpfCnpj("00000000000"));
        }

        [Fact]
        public void ObterListaDeProfissao_SoDaNaturezaPedida()
        {
            // Nature code 9 is the one NaturezaOcupacao.Sacerdote must match, and 10 is one it
            // must not. The profession code is generated by the database and must be positive.
            Banco.Executar("INSERT INTO PROFISSOES (PFNATOCUP, PFDESCRICAO) VALUES (9, 'PADRE'), (10, 'INVESTIDOR')");

            Profissoes lLista = new BoUtil().ObterListaDeProfissao(TiposConsig.NaturezaOcupacao.Sacerdote);

            Assert.Contains(lLista, p => p.DescricaoProfissao == "PADRE" && p.CodigoProfissao > 0);
            Assert.DoesNotContain(lLista, p => p.DescricaoProfissao == "INVESTIDOR");
        }

        [Fact]
        public void Feriado_IncluirConsultarExcluir()
        {
            BoFeriado lBo = new BoFeriado();
            lBo.IncluirFeriado(new DateTime(2031, 4, 21), "TIRADENTES");

            // The holiday is stored as a bare date but looked up at 15:30 on the same day. So
            // ConsultarFeriado has to compare on the date alone, and DataFeriado comes back at
            // midnight.
            Feriado lFeriado = lBo.ConsultarFeriado(new DateTime(2031, 4, 21, 15, 30, 0));
            Assert.Equal(new DateTime(2031, 4, 21), lFeriado.DataFeriado);
            Assert.Equal("TIRADENTES", lFeriado.DescricaoFeriado);

            lBo.ExcluirFeriado(new DateTime(2031, 4, 21));
            Assert.Null(lBo.ConsultarFeriado(new DateTime(2031, 4, 21)));
        }

        [Fact]
        public void MotivosRecusa_IncluirAlterarEDesativar()
        {
            BoMotivosRecusa lBo = new BoMotivosRecusa();
            // IncluirMotivo returns no code, so the reason is found by its text. Single needs
            // exactly one active pending reason with that text.
            lBo.IncluirMotivo(TiposConsig.TipoMotivo.Pendencia, "FALTA RG");
            MotivoRecusa lMotivo = lBo.ObterMotivosRecusa(TiposConsig.TipoMotivo.Pendencia, TiposConsig.TipoSituacao.Ativo)
                .Single(m => m.DescricaoMotivo == "FALTA RG");
            Assert.True(lMotivo.Ativo);
            Assert.Equal(TiposConsig.TipoMotivo.Pendencia, lMotivo.TipoMotivo);
            Assert.DoesNotContain(lBo.ObterMotivosRecusa(TiposConsig.TipoMotivo.Recusa, TiposConsig.TipoSituacao.Todos),
                m => m.CodigoMotivo == lMotivo.CodigoMotivo);

            lBo.AlterarMotivo(lMotivo.CodigoMotivo, "FALTA RG LEGIVEL");
            lBo.AlterarStatus(lMotivo.CodigoMotivo, TiposConsig.TipoSituacao.Inativo);

            Assert.DoesNotContain(lBo.ObterMotivosRecusa(TiposConsig.TipoMotivo.Pendencia, TiposConsig.TipoSituacao.Ativo),
                m => m.CodigoMotivo == lMotivo.CodigoMotivo);
            MotivoRecusa lTodos = lBo.ObterMotivosRecusa(TiposConsig.TipoMotivo.Pendencia, TiposConsig.TipoSituacao.Todos)
                .Single(m => m.CodigoMotivo == lMotivo.CodigoMotivo);
            Assert.Equal("FALTA RG LEGIVEL", lTodos.DescricaoMotivo);
            Assert.False(lTodos.Ativo);
        }

        [Fact]
        public void ListaRestritiva_ConsultaDevolveAEntradaMaisNova()
        {
            BoListaRestritiva lBo = new BoListaRestritiva();
            lBo.IncluirListaRestritiva("12345678909", TiposConsig.TipoSituacao.Ativo, "BLOQ", "ana", "FRAUDE");
            // Two entries exist for the same CPF. ConsultaCpfCnpj must return the second, newer
            // one with all of its fields, not the first.
            lBo.IncluirListaRestritiva("12345678909", TiposConsig.TipoSituacao.Inativo, "DESBLOQ", "rui", "REVISADO");

            ListaRestritiva lEntrada = lBo.ConsultaCpfCnpj("12345678909");

            Assert.Equal(TiposConsig.TipoSituacao.Inativo, lEntrada.Situacao);
            Assert.Equal("DESBLOQ", lEntrada.TipoCommando);
            Assert.Equal("rui", lEntrada.LoginCadastro);
            Assert.Equal("REVISADO", lEntrada.Motivo);
        }

        [Fact]
        public void RelatorioNaoPerturbe_PromotoraPeriodoETipo()
        {
            BoLogNaoPerturbe lBo = new BoLogNaoPerturbe();
            // Of the three logged calls, only the first matches code 7001 and type CEL. The second
            // differs in type and the third in code.
            lBo.IncluirLogConsultaNaoPerturbe("987654321", "SITE", "11", "11122233344", "CEL", "ana", 7001);
            lBo.IncluirLogConsultaNaoPerturbe("987654322", "SITE", "11", "11122233344", "FIXO", "ana", 7001);
            lBo.IncluirLogConsultaNaoPerturbe("987654323", "SITE", "11", "11122233344", "CEL", "ana", 7002);
            // This hand-inserted row matches code and type but is dated 2020. It must stay out of
            // a report that covers only today.
            Banco.Executar("INSERT INTO LOG_NAO_PERTURBE (NPFONE, NPTPCONS, NPCODPROM, NPDTCONS) VALUES ('1', 'CEL', 7001, '2020-01-01')");

            // Both bounds are DateTime.Today, yet rows logged during the day must be included. So
            // the end of the range has to cover the whole day, not stop at midnight.
            DataTable lRelatorio = lBo.ConsultarRelatorioDeConsultas(7001, DateTime.Today, DateTime.Today, "CEL").Tables[0];

            Assert.Equal("987654321", Assert.Single(lRelatorio.Rows.Cast<DataRow>())["NPFONE"]);
        }

        [Fact]
        public void Parametros_NegocioETiSeAtualizamSemSeTocar()
        {
            BoParametros lBo = new BoParametros();
            Parametros lParametros = lBo.ConsultarParametros();
            lParametros.CodigoLiberacaoCliente = "LIB01";
            lParametros.CodigoLiberacaoRefin = "REF02";
            lParametros.URLWsAutorizador = "http://autorizador";
            // AtualizarParametros saves the business fields but not URLWsAutorizador. The URL set
            // above does not come back; the test expects it to read as empty.
            lBo.AtualizarParametros(lParametros);

            Parametros lLido = lBo.ConsultarParametros();
            Assert.Equal("LIB01", lLido.CodigoLiberacaoCliente);
            Assert.Equal("REF02", lLido.CodigoLiberacaoRefin);
            Assert.Equal("", lLido.URLWsAutorizador);

            lLido.URLWsAutorizador = "http://autorizador";
            lLido.DiretorioBCP = "/bcp";
            lLido.CodigoLiberacaoCliente = "OUTRO";
            // AtualizarParametrosTI does the reverse. It saves the URL and the BCP directory but
            // leaves CodigoLiberacaoCliente at LIB01, although OUTRO was set on the object.
            lBo.AtualizarParametrosTI(lLido);

            Parametros lFinal = lBo.ConsultarParametros();
            Assert.Equal("http://autorizador", lFinal.URLWsAutorizador);
            Assert.Equal("/bcp", lFinal.DiretorioBCP);
            Assert.Equal("LIB01", lFinal.CodigoLiberacaoCliente);
        }
    }
}
