/*
 * Tests BoTabelaFipe and BoVeiculos together: raw FIPE rows are first staged per vehicle type with
 * IncluirFipe*, then turned by ImportarTabelaFipe* into the chain manufacturer, model, version and
 * yearly values, which BoVeiculos reads. Import must run after staging, or the reads see nothing
 * new. Every maker name starts with "TESTE" so it never matches real data.
 */
using System.Linq;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;
using static TELVOVIO.ObdeTra.DML.TiposConsig;

namespace TELVOVIO.ObdeTra.Tests
{
    public class TabelaFipeTests
    {
        private readonly BoTabelaFipe fFipe = new BoTabelaFipe();
        private readonly BoVeiculos fVeiculos = new BoVeiculos();

        /// <summary>
        /// NumeroPassageiros is fixed and fuel is left null by default, letting the truck and
        /// motorcycle tests check the fuel applied when none is given.
        /// </summary>
        private static TabelaFipe Fipe(string pCodigo, string pMarca, string pModelo, string pCombustivel = null)
        {
            return new TabelaFipe { CodigoFipe = pCodigo, Marca = pMarca, Modelo = pModelo, Combustivel = pCombustivel, NumeroPassageiros = "5" };
        }

        /// <summary>
        /// Finds the maker by name within one vehicle type and asserts exactly one model for it.
        /// </summary>
        private FipeModelo Modelo(TipoVeiculo pTipo, string pMarca)
        {
            return Assert.Single(fVeiculos.ObterListaDeModelos(fVeiculos.ObterListaDeFabricantes(pTipo).Single(f => f.NomeFabricante == pMarca).CodigoFabricante));
        }

        [Fact]
        public void Carros_CadeiaFabricanteModeloVersaoAnoValor()
        {
            TabelaFipe lMille = Fipe("T01001-1", "TESTE FIAT", "UNO MILLE 1.0", "Álcool");
            lMille.Valor2023 = 45000; lMille.Valor2022 = 40000; lMille.Valor2020 = 38000.5;
            TabelaFipe lWay = Fipe("T01002-1", "TESTE FIAT", "UNO WAY 1.4", "Flex");
            lWay.Valor2023 = 55000; lWay.Valor1985 = 3000;
            fFipe.IncluirFipeCarros(new TabelasFipe { lMille, lWay });
            fFipe.ImportarTabelaFipeCarros();

            FipeModelo lModelo = Modelo(TipoVeiculo.Carro, "TESTE FIAT");
            // "UNO MILLE 1.0" and "UNO WAY 1.4" collapse into one model, "UNO", and the two rows
            // become versions of it.
            Assert.Equal("UNO", lModelo.NomeModelo);
            // Versions split by fuel: the "Álcool" row is found under TipoCombustivel.Alcool and
            // the "Flex" row under Flex.
            FipeVersao lVersao = Assert.Single(fVeiculos.ObterListaDeVersoes(lModelo.CodigoModelo, TipoCombustivel.Alcool));
            Assert.Equal("UNO MILLE 1.0", lVersao.NomeVersao);
            Assert.Equal("T01001-1", lVersao.CodigoFipe);
            // With no year given, the version value is 45000 from Valor2023, the most recent year
            // filled.
            Assert.Equal(45000, lVersao.ValorFipe);
            Assert.Equal("UNO WAY 1.4", Assert.Single(fVeiculos.ObterListaDeVersoes(lModelo.CodigoModelo, TipoCombustivel.Flex)).NomeVersao);

            // Only years with a value are listed, newest first, so 2021 is absent for the Alcool
            // version.
            Assert.Equal(new[] { "2023", "2022", "2020" }, fVeiculos.ObterListaDeAno(lModelo.CodigoModelo, TipoCombustivel.Alcool));
            Assert.Equal(40000, Assert.Single(fVeiculos.ObterListaDeVersoes(lModelo.CodigoModelo, TipoCombustivel.Alcool, "2022")).ValorFipe);
            // A year with no value returns no version rather than a version with a zero value.
            Assert.Empty(fVeiculos.ObterListaDeVersoes(lModelo.CodigoModelo, TipoCombustivel.Alcool, "2021"));
            Assert.Equal(new[] { "2023:45000", "2022:40000", "2020:38000.5" },
                fVeiculos.ObterListaDeValores(lVersao.CodigoVersao).Select(v => v.Ano + ":" + v.ValorFipe.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void Caminhao_GuardaOsValoresDe2023A2021()
        {
            TabelaFipe lFH = Fipe("T05001-1", "TESTE VOLVO", "FH 540 6X4");
            lFH.Valor2023 = 900000; lFH.Valor2022 = 850000; lFH.Valor2021 = 800000; lFH.Valor1981 = 50000;
            fFipe.IncluirFipeCaminhao(new TabelasFipe { lFH });
            fFipe.ImportarTabelaFipeCaminhao();

            FipeModelo lModelo = Modelo(TipoVeiculo.Caminhao, "TESTE VOLVO");
            // The truck row had no fuel but is found under Diesel.
            FipeVersao lVersao = Assert.Single(fVeiculos.ObterListaDeVersoes(lModelo.CodigoModelo, TipoCombustivel.Diesel));
            Assert.Equal(900000, lVersao.ValorFipe);
            // Each filled year appears once, newest first, including 1981.
            Assert.Equal(new[] { "2023", "2022", "2021", "1981" }, fVeiculos.ObterListaDeValores(lVersao.CodigoVersao).Select(v => v.Ano));
            // The truck import must not leak the maker into the car list.
            Assert.DoesNotContain(fVeiculos.ObterListaDeFabricantes(TipoVeiculo.Carro), f => f.NomeFabricante == "TESTE VOLVO");
        }

        [Fact]
        public void CargaDeMotos_SubstituiSoAsMotos()
        {
            TabelaFipe lCarro = Fipe("T02001-1", "TESTE VW", "GOL 1.6", "Gasolina");
            lCarro.Valor2010 = 20000;
            fFipe.IncluirFipeCarros(new TabelasFipe { lCarro });
            TabelaFipe lAntiga = Fipe("T08001-1", "TESTE YAMAHA", "FAZER 250");
            lAntiga.Valor2015 = 9000;
            fFipe.IncluirFipeMotos(new TabelasFipe { lAntiga });
            TabelaFipe lNova = Fipe("T08002-1", "TESTE HONDA", "CG 160 FAN");
            lNova.Valor2023 = 15000; lNova.Valor1990 = 1000;
            fFipe.IncluirFipeMotos(new TabelasFipe { lNova });

            // Only the later moto maker may remain after the moto import, while the car staged
            // before it still comes through the car import.
            fFipe.ImportarTabelaFipeMotos();
            fFipe.ImportarTabelaFipeCarros();

            Assert.DoesNotContain(fVeiculos.ObterListaDeFabricantes(TipoVeiculo.Moto), f => f.NomeFabricante == "TESTE YAMAHA");
            FipeModelo lCG = Modelo(TipoVeiculo.Moto, "TESTE HONDA");
            // With no fuel given, the motorcycle's years are found under Gasolina.
            Assert.Equal(new[] { "2023", "1990" }, fVeiculos.ObterListaDeAno(lCG.CodigoModelo, TipoCombustivel.Gasolina));
            FipeModelo lGol = Modelo(TipoVeiculo.Carro, "TESTE VW");
            Assert.Equal(20000, Assert.Single(fVeiculos.ObterListaDeVersoes(lGol.CodigoModelo, TipoCombustivel.Gasolina)).ValorFipe);
        }

        [Fact]
        public void ImportarDuasVezes_MantemCodigosESemDuplicar()
        {
            TabelaFipe lRanger = Fipe("T03001-1", "TESTE FORD", "RANGER XL", "Diesel");
            lRanger.Valor2018 = 90000; lRanger.Valor2017 = 85000;
            fFipe.IncluirFipeCarros(new TabelasFipe { lRanger });
            fFipe.ImportarTabelaFipeCarros();
            FipeModelo lAntes = Modelo(TipoVeiculo.Carro, "TESTE FORD");
            FipeVersao lVersaoAntes = Assert.Single(fVeiculos.ObterListaDeVersoes(lAntes.CodigoModelo, TipoCombustivel.Diesel));

            // A second import of the same staged row must keep the maker, model and version codes
            // and create no duplicates.
            fFipe.ImportarTabelaFipeCarros();

            FipeModelo lDepois = Modelo(TipoVeiculo.Carro, "TESTE FORD");
            Assert.Equal(lAntes.Fabricante.CodigoFabricante, lDepois.Fabricante.CodigoFabricante);
            Assert.Equal(lAntes.CodigoModelo, lDepois.CodigoModelo);
            Assert.Equal(lVersaoAntes.CodigoVersao, Assert.Single(fVeiculos.ObterListaDeVersoes(lDepois.CodigoModelo, TipoCombustivel.Diesel)).CodigoVersao);
            // The yearly values are not doubled by the second import: still just 2018 and 2017,
            // newest first.
            Assert.Equal(new[] { "2018", "2017" }, fVeiculos.ObterListaDeValores(lVersaoAntes.CodigoVersao).Select(v => v.Ano));
        }
    }
}
