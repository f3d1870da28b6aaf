/*
 * Tests BoCampanha: campaign types, campaigns under a code, the current and per-user lists, paging
 * and counts by period, and view and confirmation records with their report. A login reaches
 * campaigns through the code it is given in USUARIO, which the Usuario helper sets with REPLACE.
 * Tests that count campaigns first clear their own code with LimparPromotora. Each test uses a
 * separate code from 61101 to 61107, so their rows do not mix.
 */
using System;
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class CampanhaTests
    {
        private readonly BoCampanha bo = new BoCampanha();

        private int NovoTipo(string pDescricao)
        {
            bo.IncluirTiposCampanha(pDescricao);
            // IncluirTiposCampanha returns no code, so the new type is found by its description.
            // Last takes the final match in the order ConsultarTiposCampanha returns, in case
            // earlier runs left types with the same text.
            return bo.ConsultarTiposCampanha().Last(t => t.Descricao == pDescricao).Codigo;
        }

        private static void Usuario(string pLogin, int pCodigoPromotora)
        {
            Banco.Executar("REPLACE INTO USUARIO (USLOGIN, USCODPROM) VALUES (@p0, @p1)", pLogin, pCodigoPromotora);
        }

        private static void LimparPromotora(int pCodigoPromotora)
        {
            // The view and confirmation rows are found by joining to CAMPANHAS. Those two deletes
            // must therefore run before the campaigns themselves are removed, or the joins would
            // find nothing. All three statements share the one bound @p0.
            Banco.Executar("DELETE V FROM CAMPANHAS_VISUALIZACAO V JOIN CAMPANHAS C ON C.CAID = V.CVIDCAMP WHERE C.CACODPROM = @p0;"
                + "DELETE F FROM CAMPANHAS_CONFIRMACAO F JOIN CAMPANHAS C ON C.CAID = F.CCIDCAMP WHERE C.CACODPROM = @p0;"
                + "DELETE FROM CAMPANHAS WHERE CACODPROM = @p0", pCodigoPromotora);
        }

        private int NovaCampanha(int pCodigoPromotora, string pNome, int pTipo, DateTime pIni, DateTime pFim)
        {
            // Everything but the code, name, type and period is fixed: interval 30, extension PDF,
            // access T, mandatory and not download-only, file named after the campaign, and login
            // cp_adm.
            return bo.IncluirCampanha(pCodigoPromotora, pNome, 30, "PDF", "T", pIni, pFim, pTipo, true, false, pNome + ".pdf", "cp_adm");
        }

        [Fact]
        public void Campanha_IncluirAlterarConsultar()
        {
            int lTipo = NovoTipo("CP Aviso");
            int lTipo2 = NovoTipo("CP Promo");
            Usuario("cp_feirao", 61101);
            LimparPromotora(61101);
            DateTime lHoje = DateTime.Today;

            // The period runs from yesterday to five days ahead, so the campaign is current today.
            // IncluirCampanha must return the new positive id.
            int lId = bo.IncluirCampanha(61101, "Feirao", 45, "PNG", "T", lHoje.AddDays(-1), lHoje.AddDays(5), lTipo, true, false, "feirao.png", "cp_adm");
            Assert.True(lId > 0);

            Campanha lCampanha = bo.ConsultarCampanhaCodigo(lId);
            Assert.Equal(61101, lCampanha.CodigoPromotora);
            Assert.Equal("Feirao", lCampanha.Nome);
            Assert.Equal(45, lCampanha.IntervaloExibicao);
            Assert.Equal("PNG", lCampanha.ExtensaoArquivo);
            Assert.Equal(lHoje.AddDays(5), lCampanha.DataVigenciaFim);
            Assert.Equal("CP Aviso", lCampanha.DescricaoTipoCampanha);
            Assert.True(lCampanha.Obrigatorio);
            Assert.False(lCampanha.ApenasDownload);
            Assert.Equal("cp_adm", lCampanha.LoginCadastro);

            // The type, the two flags, the file name and LoginCadastro all take the new values.
            // LoginCadastro records the changing login instead of keeping cp_adm.
            bo.AlterarCampanha(lId, 61101, "Feirao B", 60, "JPG", "G", lHoje, lHoje.AddDays(9), lTipo2, false, true, "feirao.jpg", "cp_alt");
            lCampanha = bo.ConsultarCampanhaCodigo(lId);
            Assert.Equal("Feirao B", lCampanha.Nome);
            Assert.Equal(60, lCampanha.IntervaloExibicao);
            Assert.Equal("G", lCampanha.AcessoCampanha);
            Assert.Equal(lHoje, lCampanha.DataVigenciaIni);
            Assert.Equal(lTipo2, lCampanha.CodigoTipoCampanha);
            Assert.False(lCampanha.Obrigatorio);
            Assert.True(lCampanha.ApenasDownload);
            Assert.Equal("feirao.jpg", lCampanha.NomeArquivoOriginal);
            Assert.Equal("cp_alt", lCampanha.LoginCadastro);

            // After the cleanup this is the only campaign under 61101, and its new period still
            // includes today. So each lookup returns just this one; filter 0 in the count and page
            // calls takes every period.
            Assert.Equal(lId, Assert.Single(bo.ConsultarCampanhaVigente("cp_feirao")).ID);
            Assert.Equal(lId, Assert.Single(bo.ConsultarCampanhasUsuario("cp_feirao")).ID);
            Assert.Equal(1, bo.ConsultarCampanha_QtdListaPaginada(61101, 0));
            Assert.Equal(lId, Assert.Single(bo.ConsultarCampanha_ListaPaginada(61101, 0, 0, 10)).ID);
        }

        [Fact]
        public void Campanha_ListaPaginada_ConfereComQuantidade()
        {
            int lTipo = NovoTipo("CP Pag");
            LimparPromotora(61102);
            DateTime lHoje = DateTime.Today;
            // Campaigns 1 to 3 run from yesterday to tomorrow, and 4 and 5 ended two days ago. Of
            // the five, filter 1 counts the 3 running ones and filter 2 the 2 ended ones.
            int[] lIds = Enumerable.Range(1, 5)
                .Select(i => NovaCampanha(61102, "Pag " + i, lTipo, lHoje.AddDays(i <= 3 ? -1 : -9), lHoje.AddDays(i <= 3 ? 1 : -2)))
                .ToArray();

            Assert.Equal(5, bo.ConsultarCampanha_QtdListaPaginada(61102, 0));
            Assert.Equal(3, bo.ConsultarCampanha_QtdListaPaginada(61102, 1));
            Assert.Equal(2, bo.ConsultarCampanha_QtdListaPaginada(61102, 2));

            // The arguments are code, filter, offset and size. Offsets 0, 2 and 4 with size 2 give
            // 2, 2 and 1 rows, and together they list the ids in creation order.
            var lPaginas = new[] { bo.ConsultarCampanha_ListaPaginada(61102, 0, 0, 2), bo.ConsultarCampanha_ListaPaginada(61102, 0, 2, 2), bo.ConsultarCampanha_ListaPaginada(61102, 0, 4, 2) };
            Assert.Equal(new[] { 2, 2, 1 }, lPaginas.Select(p => p.Count));
            Assert.Equal(lIds, lPaginas.SelectMany(p => p).Select(c => c.ID));
            // An offset past the last row gives null, not an empty list.
            Assert.Null(bo.ConsultarCampanha_ListaPaginada(61102, 0, 6, 2));
            // Filter 1 with room for 10 gives just the three running campaigns, in the same order.
            Assert.Equal(lIds.Take(3), bo.ConsultarCampanha_ListaPaginada(61102, 1, 0, 10).Select(c => c.ID));
        }

        [Fact]
        public void Campanha_ForaDoPeriodo_NaoEstaVigente()
        {
            int lTipo = NovoTipo("CP Vig");
            Usuario("cp_vig", 61103);
            Usuario("cp_outro", 61104);
            LimparPromotora(61103);
            DateTime lHoje = DateTime.Today;
            // A campaign that runs today only must count as current, so both ends of the period
            // are inclusive.
            int lHojeSo = NovaCampanha(61103, "Hoje", lTipo, lHoje, lHoje);
            NovaCampanha(61103, "Ontem", lTipo, lHoje.AddDays(-5), lHoje.AddDays(-1));
            NovaCampanha(61103, "Amanha", lTipo, lHoje.AddDays(1), lHoje.AddDays(5));
            NovaCampanha(61104, "Outra promotora", lTipo, lHoje, lHoje);

            // Only the today campaign is current. The per-user list still holds all three of
            // 61103's campaigns, and the one under 61104 is in neither list for cp_vig.
            Assert.Equal(lHojeSo, Assert.Single(bo.ConsultarCampanhaVigente("cp_vig")).ID);
            Assert.Equal(3, bo.ConsultarCampanhasUsuario("cp_vig").Count);
        }

        [Fact]
        public void Campanha_VisualizacaoConfirmacaoERelatorio()
        {
            int lTipo = NovoTipo("CP Conf");
            // The name carries a new Guid, so the report filters below can match this campaign
            // alone.
            int lId = NovaCampanha(61105, "Leitura " + Guid.NewGuid().ToString("N"), lTipo, DateTime.Today, DateTime.Today);
            string lNome = bo.ConsultarCampanhaCodigo(lId).Nome;

            bo.IncluirVisualizacaoCampanha(lId, "cp_leitor");
            bo.IncluirConfirmacaoCampanha(lId, "cp_leitor");
            bo.IncluirConfirmacaoCampanha(lId, "cp_leitor2");

            // "Leitura " is eight characters, so the name filter here is the Guid alone. Getting
            // the campaign back means the filter matches part of a name. The login filter leaves
            // the single confirmation by cp_leitor; the view record adds no row.
            var lLinhas = bo.ConsultarConfirmacaoDeLeitura(lTipo, lNome.Substring(8), "cp_leitor", 10).Tables[0].Rows;
            Assert.Equal(1, lLinhas.Count);
            Assert.Equal(lNome, lLinhas[0]["CANOME"]);
            Assert.Equal("CP Conf", lLinhas[0]["CTDESCR"]);
            Assert.Equal("cp_leitor", lLinhas[0]["CCLOGIN"]);
            // Empty name and login filters match everything, so the type alone gives both
            // confirmations.
            Assert.Equal(2, bo.ConsultarConfirmacaoDeLeitura(lTipo, "", "", 10).Tables[0].Rows.Count);
            // Type 0 must not filter by type, or no row would come back. Both confirmations match
            // the full name, yet one row is expected with the last argument at 1, against two at
            // 10 above. So that argument caps the rows returned.
            Assert.Equal(1, bo.ConsultarConfirmacaoDeLeitura(0, lNome, "", 1).Tables[0].Rows.Count);
        }

        [Fact]
        public void Campanha_Visualizacao_SoParaQuemViu()
        {
            int lTipo = NovoTipo("CP Visu");
            Usuario("cp_viu", 61106);
            Usuario("cp_naoviu", 61106);
            LimparPromotora(61106);
            int lId = NovaCampanha(61106, "Visu", lTipo, DateTime.Today, DateTime.Today);
            // Visualizado is false before any view is stored.
            Assert.False(bo.ConsultarCampanhaCodigo(lId).Visualizado);

            // The flag is per login. After cp_viu's view, its lists show the campaign as seen,
            // while cp_naoviu under the same code still sees it unseen. ConsultarCampanhaCodigo
            // takes no login and reports true once the view exists.
            bo.IncluirVisualizacaoCampanha(lId, "cp_viu");

            Assert.True(Assert.Single(bo.ConsultarCampanhaVigente("cp_viu")).Visualizado);
            Assert.False(Assert.Single(bo.ConsultarCampanhaVigente("cp_naoviu")).Visualizado);
            Assert.True(Assert.Single(bo.ConsultarCampanhasUsuario("cp_viu")).Visualizado);
            Assert.False(Assert.Single(bo.ConsultarCampanhasUsuario("cp_naoviu")).Visualizado);
            Assert.True(bo.ConsultarCampanhaCodigo(lId).Visualizado);
        }

        [Fact]
        public void TiposCampanha_IncluirConsultarExcluir()
        {
            int lTipo = NovoTipo("CP Tipo");
            Assert.Contains(bo.ConsultarTiposCampanha(), t => t.Codigo == lTipo && t.Descricao == "CP Tipo");

            bo.ExcluirTiposCampanha(lTipo);

            // When no type is left the list may come back null, hence the fallback to an empty
            // CampanhasTipo.
            Assert.DoesNotContain(bo.ConsultarTiposCampanha() ?? new CampanhasTipo(), t => t.Codigo == lTipo);
        }

        [Fact]
        public void TiposCampanha_ExcluirEmUso_Falha()
        {
            int lTipo = NovoTipo("CP Em uso");
            NovaCampanha(61107, "Usa tipo", lTipo, DateTime.Today, DateTime.Today);

            // A type still used by a campaign cannot be removed. The call must throw and the type
            // must stay listed.
            Assert.ThrowsAny<Exception>(() => bo.ExcluirTiposCampanha(lTipo));
            Assert.Contains(bo.ConsultarTiposCampanha(), t => t.Codigo == lTipo);
        }

        [Fact]
        public void Campanha_ChavesDesconhecidas_RetornamNull()
        {
            // An unknown id or login gives null, not an empty list.
            Assert.Null(bo.ConsultarCampanhaCodigo(-1));
            Assert.Null(bo.ConsultarCampanhaVigente("cp_ninguem"));
            Assert.Null(bo.ConsultarCampanhasUsuario("cp_ninguem"));
        }
    }
}
