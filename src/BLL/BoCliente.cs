/*
 * Business-layer entry point for client records: each public method creates its own
 * DispatcherCliente and forwards its arguments, returning the dispatcher's result unchanged. No
 * state is kept between calls, and no order of calls is required. The lookups by login, CPF,
 * benefit number, client code or proposal number are plain pass-throughs, as are the copy,
 * partial-update, address-coordinate and profession methods. Only IncluirCliente and
 * AlterarCliente do work of their own: they turn a long flat parameter list into a nested Cliente
 * object, run the name-like text fields through Util.Converter.NullToStringUpper, and may register
 * a new profession before saving.
 */
using TELVOVIO.ObdeTra.DAL;
using TELVOVIO.ObdeTra.DML;
using System;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Declares no fields, so reusing one instance behaves the same as creating one per call; every
    /// method builds a new dispatcher and keeps none after returning.
    /// </summary>
    public class BoCliente
    {
        #region Listar

        /// <summary>
        /// Returns the Clientes collection the dispatcher produces for the login; the string is
        /// forwarded as received, with no trimming or null check in this layer.
        /// </summary>
        public Clientes ObterListaClientes_Login(string pLogin)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.ObterListaClientes_Login(pLogin);
        }

        #endregion

        #region Consultar

        /// <summary>
        /// The CPF is not normalized here, so any formatting the caller applies reaches the data
        /// layer as is.
        /// </summary>
        public Cliente ConsultarCliente_CPF(string pCPF)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.ConsultarCliente_CPF(pCPF);
        }

        /// <summary>
        /// As with the CPF lookup, no validation happens in this layer, and the dispatcher's
        /// Cliente is returned directly whatever it holds on no match.
        /// </summary>
        public Cliente ConsultarCliente_Beneficio(string pNumeroBeneficio)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.ConsultarCliente_Beneficio(pNumeroBeneficio);
        }

        /// <summary>
        /// Zero or negative codes are not rejected here; they go to the dispatcher unchanged.
        /// </summary>
        public Cliente ConsultarCliente_Codigo(int pCodigoCliente)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.ConsultarCliente_Codigo(pCodigoCliente);
        }

        /// <summary>
        /// Finds the client tied to a proposal number, with no check on the number before
        /// forwarding.
        /// </summary>
        public Cliente ConsultarCliente_Proposta(int pNumeroProposta)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.ConsultarCliente_Proposta(pNumeroProposta);
        }

        #endregion

        #region Copia Cadastro Existente

        /// <summary>
        /// Copies the registration of pCodigoCliente while supplying a new name, benefit number,
        /// birth date, pMesAnoContraCheque, the four margin identifiers and the endorsement code;
        /// the returned int is the dispatcher's result, untouched.
        /// </summary>
        public int CopiarCadastroCliente(int pCodigoCliente, String pNomeCliente, String pNumeroBeneficio, DateTime pDataNascimento, String pMesAnoContraCheque,
            String pIdentificadorMargem1, String pIdentificadorMargem2, String pIdentificadorMargem3, String pIdentificadorMargem4,
            String pCodigoAverbacao, string pLoginUsuario)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.CopiarCadastroCliente(pCodigoCliente, pNomeCliente, pNumeroBeneficio, pDataNascimento,
                pMesAnoContraCheque, pIdentificadorMargem1, pIdentificadorMargem2, pIdentificadorMargem3, pIdentificadorMargem4,
                pCodigoAverbacao, pLoginUsuario);
        }

        /// <summary>
        /// Unlike CopiarCadastroCliente, this copy is keyed by pNumeroPropostaRetencao instead of a
        /// client code and takes no name, benefit number or birth date, only the four margin
        /// identifiers, the endorsement code and the login.
        /// </summary>
        public int CopiarCadastroClienteRetencao(int pNumeroPropostaRetencao, String pIdentificadorMargem1, String pIdentificadorMargem2, 
            String pIdentificadorMargem3, String pIdentificadorMargem4, String pCodigoAverbacao, String pLoginUsuario)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.CopiarCadastroClienteRetencao(pNumeroPropostaRetencao, pIdentificadorMargem1, pIdentificadorMargem2, 
                pIdentificadorMargem3, pIdentificadorMargem4, pCodigoAverbacao, pLoginUsuario);
        }
        #endregion

        #region Atualizar

        /// <summary>
        /// One dispatcher call that receives both pNumeroProposta and pCodigoCliente; text values
        /// are passed raw, without the NullToStringUpper conversion that IncluirCliente and
        /// AlterarCliente apply to names.
        /// </summary>
        public void AtualizarClienteSAA(int pNumeroProposta, int pCodigoCliente, String pNomeCliente, DateTime pDataNascimento, String pRG,
            String pNumeroBeneficio, String pIdentificadorMargem, String pIdentificadorMargem2, String pIdentificadorMargem3, String pIdentificadorMargem4,
            String pCodigoAverbacao, String pMesAnoContraCheque, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia,
            String pConta, String pContaDV, String pUsuario)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            lDispatcher.AtualizarClienteSAA(pNumeroProposta, pCodigoCliente, pNomeCliente, pDataNascimento, pRG, pNumeroBeneficio,
                    pIdentificadorMargem, pIdentificadorMargem2, pIdentificadorMargem3, pIdentificadorMargem4, pCodigoAverbacao,
                    pMesAnoContraCheque, pTipoConta, pBanco, pAgencia, pConta, pContaDV, pUsuario);
        }

        /// <summary>
        /// Shares its exact signature with AtualizarClienteDadosBancarios, so swapping the two
        /// still compiles; only the dispatcher method called differs.
        /// </summary>
        public void AtualizarClienteContaDigital(int pCodigoCliente, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, String pUsuario)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            lDispatcher.AtualizarClienteContaDigital(pCodigoCliente, pTipoConta, pBanco, pAgencia, pConta, pContaDV, pUsuario);
        }

        /// <summary>
        /// Arguments reach the dispatcher in the same order they arrive, with no checks on bank,
        /// branch or account values.
        /// </summary>
        public void AtualizarClienteDadosBancarios(int pCodigoCliente, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, String pUsuario)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            lDispatcher.AtualizarClienteDadosBancarios(pCodigoCliente, pTipoConta, pBanco, pAgencia, pConta, pContaDV, pUsuario);
        }

        #endregion

        #region Incluir

        /// <summary>
        /// Fills a new Cliente from the flat arguments and saves it through one dispatcher, which
        /// also registers a profession when pCargo1 is "Outros"; returns the int from the
        /// dispatcher's IncluirCliente. pLoginCadastro is recorded as UsuarioInclusao.
        /// </summary>
        public int IncluirCliente(String pNomeCliente, TiposConsig.TipoPessoa pTipoPessoa, String pCPF, DateTime pDataNascimento, String pRG, DateTime pDtEmissao, String pLocalEmissao, String pUFEmissao,
            String pCidadeNatal, String pUFNatal, TiposConsig.Sexo pSexo, TiposConsig.EstadoCivil pEstadoCivil, TiposConsig.TipoResidencia pTipoResidencia, String pTempoResidencia, Boolean pPossuiCNH, String pNomePai,
            String pNomeMae, TiposConsig.NaturezaOcupacao pNaturezaOcupacao, String pEmpresa, DateTime pDataAdmissao, Int32 pCodigoProfissao, String pCargo1, String pCargo2, String pCNPJEmpresa, Double pRenda, Double pOutrasRendas, String pNumeroBeneficio,
            String pMatriculaInstituidor, String pIdentificadorMargem, String pIdentificadorMargem2, String pIdentificadorMargem3, String pIdentificadorMargem4, String pCodigoAverbacao, String pMesAnoContraCheque, String pNomeRef1,
            String pDDDRef1, String pFoneRef1, String pNomeRef2, String pDDDRef2, String pFoneRef2, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, TiposConsig.TipoConta pTipoContaDigital, String pBancoDigital,
            String pAgenciaDigital, String pContaDigital, String pContaDVDigital, String pNomeConjuge, String pCPFConjuge, String pRGConjuge, DateTime pDtNascConjuge, Double pRendaConjuge, String pEmail, String pRamoAtividade,
            TiposConsig.TipoInstalacao pTipoInstalacao, Enderecos pEnderecos, Telefones pTelefones, String pLoginCadastro)
        {
            // This one dispatcher instance serves both IncluirProfissao and IncluirCliente below.
            DispatcherCliente lDispatcher = new DispatcherCliente();

            // The writes below go straight into nested members such as DadosCliente.Registro and
            // DadosEmpresa, so they assume Cliente's constructor has already created those parts.
            Cliente lCliente = new Cliente();
            // Names (client, birthplace city, parents, company, cargo, references, spouse) pass
            // through NullToStringUpper, while identifiers such as CPF, RG, UFs, phones, bank data
            // and e-mail are stored exactly as given.
            lCliente.DadosCliente.NomeCliente = Util.Converter.NullToStringUpper(pNomeCliente);
            lCliente.DadosCliente.TipoPessoa = pTipoPessoa;
            lCliente.DadosCliente.CPF = pCPF;
            lCliente.DadosCliente.DataNascimento = pDataNascimento;
            lCliente.DadosCliente.Registro.Numero = pRG;
            lCliente.DadosCliente.Registro.DataEmissao = pDtEmissao;
            lCliente.DadosCliente.Registro.LocalEmissao = pLocalEmissao;
            lCliente.DadosCliente.Registro.UFEmissao = pUFEmissao;
            lCliente.DadosCliente.CidadeNatal = Util.Converter.NullToStringUpper(pCidadeNatal);
            lCliente.DadosCliente.UFNatal = pUFNatal;
            lCliente.DadosCliente.Sexo = pSexo;
            lCliente.DadosCliente.EstadoCivil = pEstadoCivil;
            lCliente.DadosCliente.TipoResidencia = pTipoResidencia;
            lCliente.DadosCliente.TempoResidencia = pTempoResidencia;
            lCliente.DadosCliente.NomePai = Util.Converter.NullToStringUpper(pNomePai);
            lCliente.DadosCliente.NomeMae = Util.Converter.NullToStringUpper(pNomeMae);
            lCliente.DadosCliente.PossuiCNH = pPossuiCNH;
            lCliente.DadosCliente.DadosEmpresa.NaturezaOcupacao = pNaturezaOcupacao;
            lCliente.DadosCliente.DadosEmpresa.NomeEmpresa = Util.Converter.NullToStringUpper(pEmpresa);
            lCliente.DadosCliente.DadosEmpresa.DataAdmissao = pDataAdmissao;
            // The string comparison is exact and case-sensitive, so only the literal "Outros"
            // takes this branch; "outros" or "Outros " falls to the else branch and keeps
            // pCodigoProfissao.
            if (pCargo1 == "Outros")
            {
                // Inserts a profession named by pCargo2 under the occupation nature converted by
                // TiposConsig.ConverterNaturezaOcupacao, and its returned code replaces
                // pCodigoProfissao, which is ignored on this path. This method opens no
                // transaction around this insert and the later client insert.
                int lCodigoProfissao = lDispatcher.IncluirProfissao(TiposConsig.ConverterNaturezaOcupacao(pNaturezaOcupacao), pCargo2);
                lCliente.DadosCliente.DadosEmpresa.CodigoProfissao = lCodigoProfissao;
                // On this path the stored cargo text is pCargo2, matching the profession just
                // created.
                lCliente.DadosCliente.DadosEmpresa.Cargo = Util.Converter.NullToStringUpper(pCargo2);
            }
            else
            {
                // Usual path: the caller's profession code and pCargo1 are stored side by side,
                // and the code does not check that they agree.
                lCliente.DadosCliente.DadosEmpresa.CodigoProfissao = pCodigoProfissao;
                lCliente.DadosCliente.DadosEmpresa.Cargo = Util.Converter.NullToStringUpper(pCargo1);
            }
            lCliente.DadosCliente.DadosEmpresa.CNPJ = pCNPJEmpresa;
            lCliente.DadosCliente.DadosEmpresa.Renda = pRenda;
            lCliente.DadosCliente.DadosEmpresa.OutrasRendas = pOutrasRendas;
            lCliente.DadosCliente.DadosEmpresa.NumeroBeneficio = pNumeroBeneficio;
            lCliente.DadosCliente.DadosEmpresa.MatriculaInstituidor = pMatriculaInstituidor;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem = pIdentificadorMargem;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem2 = pIdentificadorMargem2;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem3 = pIdentificadorMargem3;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem4 = pIdentificadorMargem4;
            lCliente.DadosCliente.DadosEmpresa.CodigoAverbacao = pCodigoAverbacao;
            lCliente.DadosCliente.DadosEmpresa.MesAno_ContraCheque = pMesAnoContraCheque;
            // The two personal references are flat fields on Cliente, not a collection; only their
            // names go through NullToStringUpper.
            lCliente.NomeRef1 = Util.Converter.NullToStringUpper(pNomeRef1);
            lCliente.DDDRef1 = pDDDRef1;
            lCliente.FoneRef1 = pFoneRef1;
            lCliente.NomeRef2 = Util.Converter.NullToStringUpper(pNomeRef2);
            lCliente.DDDRef2 = pDDDRef2;
            lCliente.FoneRef2 = pFoneRef2;
            // ReferenciaBancaria takes the main account group, and ContaDigital below takes the
            // second group with its own TipoConta, so the two account types can differ.
            lCliente.ReferenciaBancaria.TipoConta = pTipoConta;
            lCliente.ReferenciaBancaria.NumeroBanco = pBanco;
            lCliente.ReferenciaBancaria.Agencia = pAgencia;
            lCliente.ReferenciaBancaria.Conta = pConta;
            lCliente.ReferenciaBancaria.DVConta = pContaDV;
            lCliente.ContaDigital.TipoConta = pTipoContaDigital;
            lCliente.ContaDigital.NumeroBanco = pBancoDigital;
            lCliente.ContaDigital.Agencia = pAgenciaDigital;
            lCliente.ContaDigital.Conta = pContaDigital;
            lCliente.ContaDigital.DVConta = pContaDVDigital;
            // Spouse data is always written. DateTime and Double cannot be null, so for a client
            // without a spouse, whatever date and income values the caller sends are stored as
            // sent.
            lCliente.DadosConjuge.NomeConjuge = Util.Converter.NullToStringUpper(pNomeConjuge);
            lCliente.DadosConjuge.CPFConjuge = pCPFConjuge;
            lCliente.DadosConjuge.RGConjuge = pRGConjuge;
            lCliente.DadosConjuge.DataNascimentoConjuge = pDtNascConjuge;
            lCliente.DadosConjuge.RendaConjuge = pRendaConjuge;
            lCliente.DadosCliente.Email = pEmail;
            lCliente.DadosCliente.RamoAtividade = pRamoAtividade;
            lCliente.DadosCliente.TipoInstalacao = pTipoInstalacao;
            // Only the inclusion user is set here; AlterarCliente sets UsuarioAlteracao instead.
            lCliente.DadosCliente.DadosCadastro.UsuarioInclusao = pLoginCadastro;
            // Addresses and phones are attached as received, with no per-item processing in this
            // layer.
            lCliente.DadosCliente.Enderecos = pEnderecos;
            lCliente.DadosCliente.Telefones = pTelefones;

            return lDispatcher.IncluirCliente(lCliente);
        }

        #endregion

        #region Alterar

        /// <summary>
        /// Mirrors IncluirCliente field by field, with three differences: it sets CodigoCliente to
        /// identify the record, records pLoginAlteracao as UsuarioAlteracao, and has no TipoPessoa
        /// or CPF parameters, so those members keep whatever the Cliente constructor gave them.
        /// Nothing is returned.
        /// </summary>
        public void AlterarCliente(Int32 pCodigoCliente, String pNomeCliente, DateTime pDataNascimento, String pRG, DateTime pDtEmissao, String pLocalEmissao, String pUFEmissao,
           String pCidadeNatal, String pUFNatal, TiposConsig.Sexo pSexo, TiposConsig.EstadoCivil pEstadoCivil, TiposConsig.TipoResidencia pTipoResidencia, String pTempoResidencia, Boolean pPossuiCNH, String pNomePai,
           String pNomeMae, TiposConsig.NaturezaOcupacao pNaturezaOcupacao, String pEmpresa, DateTime pDataAdmissao, Int32 pCodigoProfissao, String pCargo1, String pCargo2, String pCNPJEmpresa, Double pRenda, Double pOutrasRendas, String pNumeroBeneficio,
           String pMatriculaInstituidor, String pIdentificadorMargem, String pIdentificadorMargem2, String pIdentificadorMargem3, String pIdentificadorMargem4, String pCodigoAverbacao, String pMesAnoContraCheque, String pNomeRef1,
           String pDDDRef1, String pFoneRef1, String pNomeRef2, String pDDDRef2, String pFoneRef2, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, TiposConsig.TipoConta pTipoContaDigital, String pBancoDigital,
           String pAgenciaDigital, String pContaDigital, String pContaDVDigital, String pNomeConjuge, String pCPFConjuge, String pRGConjuge, DateTime pDtNascConjuge, Double pRendaConjuge, String pEmail, String pRamoAtividade,
            TiposConsig.TipoInstalacao pTipoInstalacao, Enderecos pEnderecos, Telefones pTelefones, String pLoginAlteracao)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            Cliente lCliente = new Cliente();
            lCliente.CodigoCliente = pCodigoCliente;
            lCliente.DadosCliente.NomeCliente = Util.Converter.NullToStringUpper(pNomeCliente);
            lCliente.DadosCliente.DataNascimento = pDataNascimento;
            lCliente.DadosCliente.Registro.Numero = pRG;
            lCliente.DadosCliente.Registro.DataEmissao = pDtEmissao;
            lCliente.DadosCliente.Registro.LocalEmissao = pLocalEmissao;
            lCliente.DadosCliente.Registro.UFEmissao = pUFEmissao;
            lCliente.DadosCliente.CidadeNatal = Util.Converter.NullToStringUpper(pCidadeNatal);
            lCliente.DadosCliente.UFNatal = pUFNatal;
            lCliente.DadosCliente.Sexo = pSexo;
            lCliente.DadosCliente.EstadoCivil = pEstadoCivil;
            lCliente.DadosCliente.TipoResidencia = pTipoResidencia;
            lCliente.DadosCliente.TempoResidencia = pTempoResidencia;
            lCliente.DadosCliente.NomePai = Util.Converter.NullToStringUpper(pNomePai);
            lCliente.DadosCliente.NomeMae = Util.Converter.NullToStringUpper(pNomeMae);
            lCliente.DadosCliente.PossuiCNH = pPossuiCNH;
            lCliente.DadosCliente.DadosEmpresa.NaturezaOcupacao = pNaturezaOcupacao;
            lCliente.DadosCliente.DadosEmpresa.NomeEmpresa = Util.Converter.NullToStringUpper(pEmpresa);
            lCliente.DadosCliente.DadosEmpresa.DataAdmissao = pDataAdmissao;
            // The same exact "Outros" rule as in IncluirCliente applies, so an edit can also
            // insert a new profession before the client is changed.
            if (pCargo1 == "Outros")
            {
                int lCodigoProfissao = lDispatcher.IncluirProfissao(TiposConsig.ConverterNaturezaOcupacao(pNaturezaOcupacao), pCargo2);
                lCliente.DadosCliente.DadosEmpresa.CodigoProfissao = lCodigoProfissao;
                lCliente.DadosCliente.DadosEmpresa.Cargo = Util.Converter.NullToStringUpper(pCargo2);
            }
            else
            {
                lCliente.DadosCliente.DadosEmpresa.CodigoProfissao = pCodigoProfissao;
                lCliente.DadosCliente.DadosEmpresa.Cargo = Util.Converter.NullToStringUpper(pCargo1);
            }
            lCliente.DadosCliente.DadosEmpresa.CNPJ = pCNPJEmpresa;
            lCliente.DadosCliente.DadosEmpresa.Renda = pRenda;
            lCliente.DadosCliente.DadosEmpresa.OutrasRendas = pOutrasRendas;
            lCliente.DadosCliente.DadosEmpresa.NumeroBeneficio = pNumeroBeneficio;
            lCliente.DadosCliente.DadosEmpresa.MatriculaInstituidor = pMatriculaInstituidor;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem = pIdentificadorMargem;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem2 = pIdentificadorMargem2;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem3 = pIdentificadorMargem3;
            lCliente.DadosCliente.DadosEmpresa.IdentificadorMargem4 = pIdentificadorMargem4;
            lCliente.DadosCliente.DadosEmpresa.CodigoAverbacao = pCodigoAverbacao;
            lCliente.DadosCliente.DadosEmpresa.MesAno_ContraCheque = pMesAnoContraCheque;
            lCliente.NomeRef1 = Util.Converter.NullToStringUpper(pNomeRef1);
            lCliente.DDDRef1 = pDDDRef1;
            lCliente.FoneRef1 = pFoneRef1;
            lCliente.NomeRef2 = Util.Converter.NullToStringUpper(pNomeRef2);
            lCliente.DDDRef2 = pDDDRef2;
            lCliente.FoneRef2 = pFoneRef2;
            lCliente.ReferenciaBancaria.TipoConta = pTipoConta;
            lCliente.ReferenciaBancaria.NumeroBanco = pBanco;
            lCliente.ReferenciaBancaria.Agencia = pAgencia;
            lCliente.ReferenciaBancaria.Conta = pConta;
            lCliente.ReferenciaBancaria.DVConta = pContaDV;
            lCliente.ContaDigital.TipoConta = pTipoContaDigital;
            lCliente.ContaDigital.NumeroBanco = pBancoDigital;
            lCliente.ContaDigital.Agencia = pAgenciaDigital;
            lCliente.ContaDigital.Conta = pContaDigital;
            lCliente.ContaDigital.DVConta = pContaDVDigital;
            lCliente.DadosConjuge.NomeConjuge = Util.Converter.NullToStringUpper(pNomeConjuge);
            lCliente.DadosConjuge.CPFConjuge = pCPFConjuge;
            lCliente.DadosConjuge.RGConjuge = pRGConjuge;
            lCliente.DadosConjuge.DataNascimentoConjuge = pDtNascConjuge;
            lCliente.DadosConjuge.RendaConjuge = pRendaConjuge;
            lCliente.DadosCliente.Email = pEmail;
            lCliente.DadosCliente.RamoAtividade = pRamoAtividade;
            lCliente.DadosCliente.TipoInstalacao = pTipoInstalacao;
            lCliente.DadosCliente.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;
            lCliente.DadosCliente.Enderecos = pEnderecos; 
            lCliente.DadosCliente.Telefones = pTelefones;

            lDispatcher.AlterarCliente(lCliente);
        }

        /// <summary>
        /// Targets the client's address identified by pCep and pNumero; coordinates travel as
        /// strings, so no numeric parsing or range check happens here.
        /// </summary>
        public void AlterarEnderecoLatLgn(int pCodigoCliente, String pCep, String pNumero, String pLatitude, String pLongitude)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            lDispatcher.AlterarEnderecoLatLgn(pCodigoCliente, pCep, pNumero, pLatitude, pLongitude);
        }

        #endregion

        #region Profissão

        /// <summary>
        /// Reads one profession by code, the same kind of value IncluirProfissao returns and
        /// CodigoProfissao stores.
        /// </summary>
        public Profissao ConsultarProfissao(Int32 pCodigoProfissao)
        {
            DispatcherCliente lDispatcher = new DispatcherCliente();

            return lDispatcher.ConsultarProfissao(pCodigoProfissao);
        }
        #endregion

    }
}
