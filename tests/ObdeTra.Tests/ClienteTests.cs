/*
 * Tests BoCliente as it creates, edits, copies and partly updates customers, reading each result
 * back through its lookups. The Incluir and Alterar helpers fill every argument with fixed values,
 * so a test passes only what it checks. The assertions then tie argument positions to the fields
 * they land in. Proposals are inserted as raw PROPOSTA rows that link a proposal number to a
 * customer code. Each test uses its own CPFs, benefit numbers and logins.
 */
using System;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;
using Xunit;

namespace TELVOVIO.ObdeTra.Tests
{
    public class ClienteTests
    {
        private static readonly DateTime Nascimento = new DateTime(1961, 7, 8);

        /// <summary>
        /// This builds one commercial address with fixed street data, and only the CEP and number
        /// vary. Those two are what AlterarEnderecoLatLgn uses to pick a row.
        /// </summary>
        private static Enderecos Enderecos(string pCep, string pNumero)
        {
            return new Enderecos { new Endereco { TipoEndereco = TiposConsig.TipoEndereco.Comercial, CEP = pCep,
                Logradouro = "RUA DAS FLORES", Numero = pNumero, Complemento = "SALA 2", Bairro = "CENTRO", Cidade = "SANTOS", UF = "SP" } };
        }

        /// <summary>
        /// This adds one TIM mobile in area 13 for each number given. With no numbers the list is
        /// empty.
        /// </summary>
        private static Telefones Telefones(params string[] pNumeros)
        {
            Telefones lTelefones = new Telefones();
            foreach (string lNumero in pNumeros)
                lTelefones.Add(new Telefone { TipoTelefone = TiposConsig.TipoTelefone.Celular, DDD = "13", NumeroTelefone = lNumero, Operadora = TiposConsig.TipoOperadora.TIM });
            return lTelefones;
        }

        /// <summary>
        /// The job fields default to an ordinary cargo with no second text. Null addresses or
        /// phones fall back to one address at CEP 11010000, number 10, and one phone 991110000.
        /// </summary>
        private static int Incluir(string pCPF, string pBeneficio, string pLogin, string pCargo1 = "Vendedor", string pCargo2 = null,
            Enderecos pEnderecos = null, Telefones pTelefones = null)
        {
            // Names and most text go in lower case. The reads show the name, birth city, mother,
            // company, cargo, references and spouse come back upper-cased. The login is the last
            // argument and becomes UsuarioInclusao.
            return new BoCliente().IncluirCliente("ana souza", TiposConsig.TipoPessoa.Fisica, pCPF, Nascimento, "RG77", new DateTime(1980, 1, 2), "SSP", "SP",
                "santos", "SP", TiposConsig.Sexo.Feminino, TiposConsig.EstadoCivil.Viuvo, TiposConsig.TipoResidencia.Financiada, "3 anos", true, "jose souza",
                "rita souza", TiposConsig.NaturezaOcupacao.Autonomo, "loja da ana", new DateTime(1990, 3, 4), 0, pCargo1, pCargo2, "12345678000199", 2500.5, 300,
                pBeneficio, "MAT9", "MG1", "MG2", "MG3", "MG4", "AVB1", "07/2024", "pedro", "13", "33334444", "paula", "13", "35556666",
                TiposConsig.TipoConta.CPIndividual, "001", "1234", "98765", "0", TiposConsig.TipoConta.ContaSalario, "260", "0001", "555", "7",
                "carlos souza", "22233344455", "RG88", new DateTime(1959, 5, 6), 1200, "ana@x.com", "COMERCIO", TiposConsig.TipoInstalacao.Residencial,
                pEnderecos ?? Enderecos("11010000", "10"), pTelefones ?? Telefones("991110000"), pLogin);
        }

        /// <summary>
        /// AlterarCliente takes no CPF or person type. Most values here differ from Incluir's, so a
        /// field the edit skipped would show in an assertion. Unlike Incluir, null addresses or
        /// phones are passed on as null.
        /// </summary>
        private static void Alterar(int pCodigo, string pNome, string pCargo1, string pCargo2, Enderecos pEnderecos, Telefones pTelefones)
        {
            new BoCliente().AlterarCliente(pCodigo, pNome, Nascimento, "RG99", new DateTime(1981, 1, 2), "DETRAN", "RJ", "niteroi", "RJ",
                TiposConsig.Sexo.Masculino, TiposConsig.EstadoCivil.Companheiro, TiposConsig.TipoResidencia.Propria, "1 ano", false, "pai", "mae",
                TiposConsig.NaturezaOcupacao.Empresario, "firma", new DateTime(1991, 3, 4), 0, pCargo1, pCargo2, "99", 100, 0, "BALT", "MAT", "A1", "A2", "A3", "A4",
                "AVB2", "08/2024", "ref1", "21", "1", "ref2", "21", "2", TiposConsig.TipoConta.CCConjunta, "341", "11", "22", "3",
                TiposConsig.TipoConta.ContaInvestimento, "077", "44", "55", "6", "conj", "c", "r", new DateTime(1960, 1, 1), 0, "e@x", "RAMO",
                TiposConsig.TipoInstalacao.Comercial, pEnderecos, pTelefones, "alterador");
        }

        [Fact]
        public void IncluirEAlterarCliente_GravaOsDadosComEnderecosETelefones()
        {
            // Two phones are passed, to check that both are stored and read back in the order
            // given.
            int lCodigo = Incluir("70700000001", "B7070001", "cli_j24", pTelefones: Telefones("991110000", "992220000"));
            Assert.True(lCodigo > 0);

            Cliente lCliente = new BoCliente().ConsultarCliente_Codigo(lCodigo);
            // "ana souza" was passed and "ANA SOUZA" is expected, so the name is upper-cased on
            // the way in or out.
            Assert.Equal("ANA SOUZA", lCliente.DadosCliente.NomeCliente);
            Assert.Equal("SANTOS", lCliente.DadosCliente.CidadeNatal);
            Assert.Equal("RITA SOUZA", lCliente.DadosCliente.NomeMae);
            Assert.Equal("LOJA DA ANA", lCliente.DadosCliente.DadosEmpresa.NomeEmpresa);
            Assert.Equal("VENDEDOR", lCliente.DadosCliente.DadosEmpresa.Cargo);
            Assert.Equal("PEDRO", lCliente.NomeRef1);
            Assert.Equal("CARLOS SOUZA", lCliente.DadosConjuge.NomeConjuge);
            Assert.Equal(TiposConsig.TipoPessoa.Fisica, lCliente.DadosCliente.TipoPessoa);
            Assert.Equal(TiposConsig.Sexo.Feminino, lCliente.DadosCliente.Sexo);
            Assert.Equal(TiposConsig.EstadoCivil.Viuvo, lCliente.DadosCliente.EstadoCivil);
            Assert.Equal(TiposConsig.TipoResidencia.Financiada, lCliente.DadosCliente.TipoResidencia);
            Assert.Equal(TiposConsig.TipoInstalacao.Residencial, lCliente.DadosCliente.TipoInstalacao);
            Assert.Equal(TiposConsig.NaturezaOcupacao.Autonomo, lCliente.DadosCliente.DadosEmpresa.NaturezaOcupacao);
            Assert.True(lCliente.DadosCliente.PossuiCNH);
            // The income 2500.5 must keep its fraction through the round trip.
            Assert.Equal(2500.5, lCliente.DadosCliente.DadosEmpresa.Renda);
            Assert.Equal("MG4", lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem4);
            Assert.Equal(new DateTime(1980, 1, 2), lCliente.DadosCliente.Registro.DataEmissao);
            Assert.Equal(TiposConsig.TipoConta.CPIndividual, lCliente.ReferenciaBancaria.TipoConta);
            Assert.Equal(TiposConsig.TipoConta.ContaSalario, lCliente.ContaDigital.TipoConta);
            Assert.Equal("cli_j24", lCliente.DadosCliente.DadosCadastro.UsuarioInclusao);
            Endereco lEndereco = Assert.Single(lCliente.DadosCliente.Enderecos);
            Assert.Equal(TiposConsig.TipoEndereco.Comercial, lEndereco.TipoEndereco);
            Assert.Equal("11010000", lEndereco.CEP);
            Assert.Equal("SALA 2", lEndereco.Complemento);
            // Phones come back in the order given, and the operator survives as TipoOperadora.TIM.
            Assert.Equal(new[] { "991110000", "992220000" }, lCliente.DadosCliente.Telefones.ConvertAll(t => t.NumeroTelefone));
            Assert.Equal(TiposConsig.TipoOperadora.TIM, lCliente.DadosCliente.Telefones[0].Operadora);

            // The edit passes one address at 22010000 and an empty phone list. Afterwards there is
            // exactly that address and no phone, so both lists are replaced, not merged.
            Alterar(lCodigo, "ana lima", "Gerente", null, Enderecos("22010000", "5"), new Telefones());

            lCliente = new BoCliente().ConsultarCliente_Codigo(lCodigo);
            Assert.Equal("ANA LIMA", lCliente.DadosCliente.NomeCliente);
            // The CPF must survive the edit, since AlterarCliente has no parameter for it.
            Assert.Equal("70700000001", lCliente.DadosCliente.CPF);
            Assert.Equal(TiposConsig.Sexo.Masculino, lCliente.DadosCliente.Sexo);
            Assert.Equal(TiposConsig.TipoInstalacao.Comercial, lCliente.DadosCliente.TipoInstalacao);
            Assert.False(lCliente.DadosCliente.PossuiCNH);
            Assert.Equal(TiposConsig.TipoConta.ContaInvestimento, lCliente.ContaDigital.TipoConta);
            // The last argument of AlterarCliente is recorded as UsuarioAlteracao.
            Assert.Equal("alterador", lCliente.DadosCliente.DadosCadastro.UsuarioAlteracao);
            Assert.Equal("22010000", Assert.Single(lCliente.DadosCliente.Enderecos).CEP);
            Assert.Empty(lCliente.DadosCliente.Telefones);
        }

        [Fact]
        public void CargoOutros_RegistraNovaProfissaoEGuardaOTextoEmMaiusculas()
        {
            // With cargo "Outros", the second text becomes a new profession. It gets a positive
            // code and is filed under the customer's nature of occupation (Autonomo here).
            // PROFISSOES keeps the text's case, while the customer's cargo stores it upper-cased.
            int lCodigo = Incluir("70700000002", "B7070002", "cli_outros", "Outros", "Domador de leoes");

            Cliente lCliente = new BoCliente().ConsultarCliente_Codigo(lCodigo);
            int lProfissao = lCliente.DadosCliente.DadosEmpresa.CodigoProfissao;
            Assert.True(lProfissao > 0);
            Assert.Equal("DOMADOR DE LEOES", lCliente.DadosCliente.DadosEmpresa.Cargo);
            Assert.Equal("Domador de leoes", new BoCliente().ConsultarProfissao(lProfissao).DescricaoProfissao);
            Assert.Contains(new BoUtil().ObterListaDeProfissao(TiposConsig.NaturezaOcupacao.Autonomo), p => p.CodigoProfissao == lProfissao);

            // Editing with "Outros" and a new text creates a second profession, filed under
            // Empresario, the nature this edit passes.
            Alterar(lCodigo, "ana", "Outros", "Malabarista", null, null);
            int lOutra = new BoCliente().ConsultarCliente_Codigo(lCodigo).DadosCliente.DadosEmpresa.CodigoProfissao;
            Assert.NotEqual(lProfissao, lOutra);
            Assert.Contains(new BoUtil().ObterListaDeProfissao(TiposConsig.NaturezaOcupacao.Empresario), p => p.CodigoProfissao == lOutra);

            // Lower-case "outros" does not start this path. The profession code is 0, the cargo is
            // the text OUTROS, and the second text is dropped, so the check on "Outros" is
            // case-sensitive.
            Alterar(lCodigo, "ana", "outros", "Palhaco", null, null);
            lCliente = new BoCliente().ConsultarCliente_Codigo(lCodigo);
            Assert.Equal(0, lCliente.DadosCliente.DadosEmpresa.CodigoProfissao);
            Assert.Equal("OUTROS", lCliente.DadosCliente.DadosEmpresa.Cargo);
        }

        [Fact]
        public void ConsultarCliente_PorLoginCPFBeneficioCodigoEProposta()
        {
            int lCodigo = Incluir("70700000003", "B7070003", "cli_j25");
            Incluir("70700000004", "B7070004", "cli_j25");
            // This proposal points to the first customer only, so the proposal lookup must not
            // return the second.
            Banco.Executar("INSERT INTO PROPOSTA (PRNRPROP, PRCODCLI, PRDTCAD) VALUES (@p0, @p1, @p2)", 707003, lCodigo, DateTime.Now);
            BoCliente lBo = new BoCliente();

            Clientes lLista = lBo.ObterListaClientes_Login("cli_j25");
            // Both customers share the login. They are expected in insertion order, which here is
            // also CPF order.
            Assert.Equal(new[] { "70700000003", "70700000004" }, lLista.ConvertAll(c => c.DadosCliente.CPF));
            Assert.Equal(lCodigo, lBo.ConsultarCliente_CPF("70700000003").CodigoCliente);
            Assert.Equal(lCodigo, lBo.ConsultarCliente_Beneficio("B7070003").CodigoCliente);
            Cliente lPorProposta = lBo.ConsultarCliente_Proposta(707003);
            Assert.Equal(lCodigo, lPorProposta.CodigoCliente);
            // The proposal lookup must also load the customer's phones and addresses.
            Assert.Equal("991110000", Assert.Single(lPorProposta.DadosCliente.Telefones).NumeroTelefone);
            Assert.Equal("11010000", Assert.Single(lPorProposta.DadosCliente.Enderecos).CEP);
        }

        [Fact]
        public void ChavesDesconhecidas_DevolvemNull()
        {
            BoCliente lBo = new BoCliente();
            Assert.Null(lBo.ConsultarCliente_CPF("70799999999"));
            Assert.Null(lBo.ConsultarCliente_Beneficio("B7079999"));
            Assert.Null(lBo.ConsultarCliente_Codigo(-707));
            Assert.Null(lBo.ConsultarCliente_Proposta(-707));
            Assert.Null(lBo.ConsultarProfissao(-707));
            // An unknown login gives an empty list rather than null, unlike the single lookups
            // above.
            Assert.Empty(lBo.ObterListaClientes_Login("cli_ninguem"));
            // Copying from a missing customer returns 0 instead of throwing. The retention copy's
            // first argument is a proposal number, so -707 stands for an unknown proposal there.
            Assert.Equal(0, lBo.CopiarCadastroCliente(-707, "X", "B", Nascimento, "01/2024", "1", "2", "3", "4", "A", "cli_j26"));
            Assert.Equal(0, lBo.CopiarCadastroClienteRetencao(-707, "1", "2", "3", "4", "A", "cli_j26"));
        }

        [Fact]
        public void CopiarCadastro_CriaNovoCodigoEDeixaOOriginal()
        {
            int lOriginal = Incluir("70700000005", "B7070005", "cli_j26_o");
            Banco.Executar("INSERT INTO PROPOSTA (PRNRPROP, PRCODCLI, PRDTCAD) VALUES (@p0, @p1, @p2)", 707005, lOriginal, DateTime.Now);
            BoCliente lBo = new BoCliente();

            // The copy starts from the customer code. It replaces the name, benefit, birth date,
            // paycheque month, the four margin ids and the averbação code. The retention copy
            // starts from proposal 707005 and replaces only the four margins and the averbação
            // code.
            int lCopia = lBo.CopiarCadastroCliente(lOriginal, "ANA COPIA", "B7070055", new DateTime(1962, 1, 1), "09/2024", "C1", "C2", "C3", "C4", "AVC", "cli_j26");
            int lRetencao = lBo.CopiarCadastroClienteRetencao(707005, "R1", "R2", "R3", "R4", "AVR", "cli_j26");

            // Each copy must get a new, higher code. The original stays as it was, and the
            // proposal still points to it.
            Assert.True(lCopia > lOriginal);
            Assert.True(lRetencao > lCopia);
            Cliente lC = lBo.ConsultarCliente_Codigo(lCopia);
            Assert.Equal("ANA COPIA", lC.DadosCliente.NomeCliente);
            Assert.Equal("B7070055", lC.DadosCliente.DadosEmpresa.NumeroBeneficio);
            Assert.Equal(new DateTime(1962, 1, 1), lC.DadosCliente.DataNascimento);
            Assert.Equal("09/2024", lC.DadosCliente.DadosEmpresa.MesAno_ContraCheque);
            Assert.Equal("C4", lC.DadosCliente.DadosEmpresa.IdentificadorMargem4);
            Assert.Equal("AVC", lC.DadosCliente.DadosEmpresa.CodigoAverbacao);
            // Fields not passed to the copy are carried over: the CPF, the company, and the single
            // address and phone.
            Assert.Equal("70700000005", lC.DadosCliente.CPF);
            Assert.Equal("LOJA DA ANA", lC.DadosCliente.DadosEmpresa.NomeEmpresa);
            Assert.Single(lC.DadosCliente.Enderecos);
            Assert.Single(lC.DadosCliente.Telefones);
            Cliente lR = lBo.ConsultarCliente_Codigo(lRetencao);
            Assert.Equal("ANA SOUZA", lR.DadosCliente.NomeCliente);
            Assert.Equal("B7070005", lR.DadosCliente.DadosEmpresa.NumeroBeneficio);
            Assert.Equal("R1", lR.DadosCliente.DadosEmpresa.IdentificadorMargem);
            Assert.Equal("AVR", lR.DadosCliente.DadosEmpresa.CodigoAverbacao);
            Cliente lO = lBo.ConsultarCliente_Codigo(lOriginal);
            Assert.Equal("ANA SOUZA", lO.DadosCliente.NomeCliente);
            Assert.Equal("MG1", lO.DadosCliente.DadosEmpresa.IdentificadorMargem);
            Assert.Equal("AVB1", lO.DadosCliente.DadosEmpresa.CodigoAverbacao);
            Assert.Equal(lOriginal, lBo.ConsultarCliente_Proposta(707005).CodigoCliente);
        }

        [Fact]
        public void AtualizarCliente_SAAContaDigitalEDadosBancarios()
        {
            int lCodigo = Incluir("70700000006", "B7070006", "cli_j27");
            Banco.Executar("INSERT INTO PROPOSTA (PRNRPROP, PRCODCLI, PRDTCAD) VALUES (@p0, @p1, @p2)", 707006, lCodigo, DateTime.Now);
            BoCliente lBo = new BoCliente();

            // AtualizarClienteSAA is keyed by both proposal and customer code. It sets the name,
            // birth date, RG, benefit, margins, averbação, paycheque month and the reference bank
            // account. It must leave the digital account (555 from Incluir) alone.
            lBo.AtualizarClienteSAA(707006, lCodigo, "ANA SAA", new DateTime(1963, 2, 3), "RGSAA", "B7070066", "S1", "S2", "S3", "S4", "AVS", "10/2024",
                TiposConsig.TipoConta.CCConjunta, "237", "2222", "3333", "4", "saa");
            Cliente lCliente = lBo.ConsultarCliente_Codigo(lCodigo);
            Assert.Equal("ANA SAA", lCliente.DadosCliente.NomeCliente);
            Assert.Equal("RGSAA", lCliente.DadosCliente.Registro.Numero);
            Assert.Equal("B7070066", lCliente.DadosCliente.DadosEmpresa.NumeroBeneficio);
            Assert.Equal("S3", lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem3);
            Assert.Equal("10/2024", lCliente.DadosCliente.DadosEmpresa.MesAno_ContraCheque);
            Assert.Equal(TiposConsig.TipoConta.CCConjunta, lCliente.ReferenciaBancaria.TipoConta);
            Assert.Equal("3333", lCliente.ReferenciaBancaria.Conta);
            Assert.Equal("555", lCliente.ContaDigital.Conta);

            // Each account update touches only its own account. The digital update leaves the
            // reference account at 237/3333, and the bank-data update below leaves the digital one
            // at 336/8888.
            lBo.AtualizarClienteContaDigital(lCodigo, TiposConsig.TipoConta.CPConjunta, "336", "0002", "8888", "9", "dig");
            lCliente = lBo.ConsultarCliente_Codigo(lCodigo);
            Assert.Equal(TiposConsig.TipoConta.CPConjunta, lCliente.ContaDigital.TipoConta);
            Assert.Equal("336", lCliente.ContaDigital.NumeroBanco);
            Assert.Equal("8888", lCliente.ContaDigital.Conta);
            Assert.Equal("237", lCliente.ReferenciaBancaria.NumeroBanco);
            Assert.Equal("3333", lCliente.ReferenciaBancaria.Conta);

            lBo.AtualizarClienteDadosBancarios(lCodigo, TiposConsig.TipoConta.CCIndividual, "104", "0003", "7777", "1", "bco");
            lCliente = lBo.ConsultarCliente_Codigo(lCodigo);
            Assert.Equal(TiposConsig.TipoConta.CCIndividual, lCliente.ReferenciaBancaria.TipoConta);
            Assert.Equal("104", lCliente.ReferenciaBancaria.NumeroBanco);
            Assert.Equal("7777", lCliente.ReferenciaBancaria.Conta);
            Assert.Equal("336", lCliente.ContaDigital.NumeroBanco);
            Assert.Equal("8888", lCliente.ContaDigital.Conta);
            // The bank-data update records its last argument as UsuarioAlteracao.
            Assert.Equal("bco", lCliente.DadosCliente.DadosCadastro.UsuarioAlteracao);
        }

        [Fact]
        public void AlterarEnderecoLatLgn_SoNoEnderecoDoCepENumero()
        {
            Enderecos lEnderecos = Enderecos("11020000", "20");
            // The two addresses share CEP 11020000 and differ only by number, so the update has to
            // match on both to hit one row.
            lEnderecos.AddRange(Enderecos("11020000", "21"));
            int lCodigo = Incluir("70700000007", "B7070007", "cli_j28", pEnderecos: lEnderecos);

            new BoCliente().AlterarEnderecoLatLgn(lCodigo, "11020000", "21", "-23.96", "-46.33");

            // The coordinates go in as strings and come back joined, "-23.96|-46.33", on the row
            // with number 21. The row with number 20 must keep a NULL latitude.
            Assert.Equal("-23.96|-46.33", Banco.Executar("SELECT CONCAT(ECLATITUDE, '|', ECLONGITUDE) FROM CLIENTE_ENDERECO WHERE ECCODCLI = @p0 AND ECNREND = '21'", lCodigo));
            Assert.Equal(DBNull.Value, Banco.Executar("SELECT ECLATITUDE FROM CLIENTE_ENDERECO WHERE ECCODCLI = @p0 AND ECNREND = '20'", lCodigo));
        }

        [Fact]
        public void ConsultarProfissao_PorCodigo()
        {
            Banco.Executar("INSERT INTO PROFISSOES (PFNATOCUP, PFDESCRICAO) VALUES (7, 'ESCRIVAO')");
            // MAX picks the highest code with this description. That is the row just inserted, as
            // long as codes grow with each insert.
            int lCodigo = Convert.ToInt32(Banco.Executar("SELECT MAX(PFCODPROF) FROM PROFISSOES WHERE PFDESCRICAO = 'ESCRIVAO'"));

            Profissao lProfissao = new BoCliente().ConsultarProfissao(lCodigo);

            Assert.Equal(lCodigo, lProfissao.CodigoProfissao);
            Assert.Equal("ESCRIVAO", lProfissao.DescricaoProfissao);
        }
    }
}
