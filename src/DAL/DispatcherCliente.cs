/*
 * Moves customer data between Cliente objects and stored procedures through AcessoTabelasJD. Reads
 * call ObterRegistros and turn each DataRow into a Cliente in PreencherDataSetCliente. Writes call
 * ExecutarRequisicao with a positional object array whose order must match the procedure's
 * parameters, and methods that expect an output read it from the array's last slot after the
 * by-ref call. The four single-customer lookups share ConsultarCliente, which fetches addresses
 * and phones in two more calls. Inclusion and alteration share ValoresCliente for their 54 common
 * values, and both call IncluirEnderecosTelefones only after the main procedure has run.
 */
using System;
using System.Data;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Customer records with their addresses and phones, and the professions registered for them.
    /// Addresses and phones are written one call each, with no transaction, as in DispatcherProponente.
    /// </summary>
    internal class DispatcherCliente : DispatcherBaseJD
    {
        #region Procedures

        /// <summary>
        /// Each method below builds its array in the parameter order of the procedure it calls, so
        /// changing a procedure's parameters means changing the matching array in this class.
        /// </summary>
        private const string PROC_CLIENTE_INCLUIR                   = "JD_SP_CLIENTE_INCLUIR";
        private const string PROC_CLIENTE_ALTERAR                   = "JD_SP_CLIENTE_ALTERAR";
        private const string PROC_CLIENTE_ENDERECO_INCLUIR          = "JD_SP_CLIENTE_ENDERECOINCLUIR";
        private const string PROC_CLIENTE_TELEFONE_INCLUIR          = "JD_SP_CLIENTE_TELEFONEINCLUIR";
        private const string PROC_CLIENTE_CONSULTAR_CODIGO          = "JD_SP_CLIENTE_CONSULTA_CODIGO";
        private const string PROC_CLIENTE_CONSULTAR_CPF             = "JD_SP_CLIENTE_CONSULTA_CPF";
        private const string PROC_CLIENTE_CONSULTAR_BENEFICIO       = "JD_SP_CLIENTE_CONSULTA_BENEFICIO";
        private const string PROC_CLIENTE_CONSULTAR_PROPOSTA        = "JD_SP_CLIENTE_CONSULTA_PROPOSTA";
        private const string PROC_CLIENTE_CONSULTAR_LOGIN           = "JD_SP_CLIENTE_CONSULTA_LOGIN";
        private const string PROC_CLIENTE_ENDERECO_CONSULTAR_CODIGO = "JD_SP_CLIENTE_ENDERECOCONSULTA_CODIGO";
        private const string PROC_CLIENTE_TELEFONE_CONSULTAR_CODIGO = "JD_SP_CLIENTE_TELEFONECONSULTA_CODIGO";
        private const string PROC_CLIENTE_COPIAR                    = "JD_SP_CLIENTE_COPIAR";
        private const string PROC_CLIENTE_COPIAR_RETENCAO           = "JD_SP_CLIENTE_COPIAR_RETENCAO";
        private const string PROC_CLIENTE_ATUALIZAR_SAA             = "JD_SP_CLIENTE_ATUALIZAR_SAA";
        private const string PROC_CLIENTE_ALTERAR_DADOSBANCARIOS    = "JD_SP_CLIENTE_ALTERAR_DADOSBANCARIOS";
        private const string PROC_CLIENTE_ALTERAR_CONTADIGITAL      = "JD_SP_CLIENTE_ALTERAR_CONTADIGITAL";
        private const string PROC_CLIENTE_ENDERECO_ALTERAR_LATLNG   = "JD_SP_CLIENTE_ENDERECOALTERAR_LATLNG";
        private const string PROC_PROFISSOES_INCLUIR                = "JD_SP_PROFISSOES_INCLUIR";
        private const string PROC_PROFISSOES_CONSULTAR              = "JD_SP_PROFISSOES_CONSULTAR";

        #endregion Procedures

        #region Listar

        /// <summary>
        /// Returns an empty Clientes when no row matches the login; each row becomes a customer
        /// through PreencherDataSetCliente with both detail sets null.
        /// </summary>
        public Clientes ObterListaClientes_Login(string pLogin)
        {
            object[] lstParams = new object[] { pLogin };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_CONSULTAR_LOGIN, ref lstParams);

            // The list carries the customers only; their addresses and phones are not read.
            Clientes lClientes = new Clientes();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                lClientes.Add(PreencherDataSetCliente(dr, null, null));
            }

            return lClientes;
        }

        #endregion Listar

        #region Consultar

        /// <summary>
        /// The four public lookups differ only in procedure and key: CPF and benefit go as strings,
        /// customer code and proposal number as ints, all through the same one-slot array in
        /// ConsultarCliente.
        /// </summary>
        public Cliente ConsultarCliente_CPF(string pCPF)
        {
            return ConsultarCliente(PROC_CLIENTE_CONSULTAR_CPF, pCPF);
        }

        public Cliente ConsultarCliente_Beneficio(string pNumeroBeneficio)
        {
            return ConsultarCliente(PROC_CLIENTE_CONSULTAR_BENEFICIO, pNumeroBeneficio);
        }

        public Cliente ConsultarCliente_Codigo(int pCodigoCliente)
        {
            return ConsultarCliente(PROC_CLIENTE_CONSULTAR_CODIGO, pCodigoCliente);
        }

        public Cliente ConsultarCliente_Proposta(int pNumeroProposta)
        {
            return ConsultarCliente(PROC_CLIENTE_CONSULTAR_PROPOSTA, pNumeroProposta);
        }

        /// <summary>
        /// Reads one customer by the given key and, when found, its addresses and phones; null when
        /// not found.
        /// </summary>
        private Cliente ConsultarCliente(string pProcedure, object pChave)
        {
            Cliente cli = null;
            object[] lstParams = new object[] { pChave };

            DataSet ds = AcessoTabelasJD.ObterRegistros(pProcedure, ref lstParams);

            // Only the first row is used; any further matching rows are ignored.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];

                // Addresses and phones are read by the CLCODCLI of the row found, not by the
                // lookup key, so a lookup by CPF or proposal still gets them. A new array is built
                // for each call because each call receives the array by ref.
                lstParams = new object[] { Convert.ToInt32(dr["CLCODCLI"]) };
                DataSet dsEnd = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_ENDERECO_CONSULTAR_CODIGO, ref lstParams);

                lstParams = new object[] { Convert.ToInt32(dr["CLCODCLI"]) };
                DataSet dsTel = AcessoTabelasJD.ObterRegistros(PROC_CLIENTE_TELEFONE_CONSULTAR_CODIGO, ref lstParams);

                // Unlike the list by login, this path passes both detail sets, so the customer
                // comes back with its addresses and phones filled.
                cli = PreencherDataSetCliente(dr, dsEnd, dsTel);
            }

            return cli;
        }

        #endregion Consultar

        #region Copia Cadastro Existente

        /// <summary>
        /// Passes the code of the customer to copy together with the given name, benefit, birth
        /// date, pay-slip month, margin identifiers, averbação code and login; the resulting code
        /// is read from the twelfth and last slot.
        /// </summary>
        public int CopiarCadastroCliente(int pCodigoCliente, String pNomeCliente, String pNumeroBeneficio, DateTime pDataNascimento, String pMesAnoContraCheque,
            String pIdentificadorMargem1, String pIdentificadorMargem2, String pIdentificadorMargem3, String pIdentificadorMargem4,
            String pCodigoAverbacao, string pLoginUsuario)
        {
            // outCodigo only gives the last slot its starting value. Boxing copies the int, so the
            // procedure's result is read from lstParams and this variable stays 0.
            int outCodigo = 0;
            object[] lstParams = new object[]{
                pCodigoCliente,
                pNomeCliente,
                pNumeroBeneficio,
                pDataNascimento,
                pMesAnoContraCheque,
                pIdentificadorMargem1,
                pIdentificadorMargem2,
                pIdentificadorMargem3,
                pIdentificadorMargem4,
                pCodigoAverbacao,
                pLoginUsuario,
                outCodigo
            };

            // Takes the array by ref; when it returns, the last slot holds the procedure's output.
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_COPIAR, ref lstParams);

            // 0 when the customer to copy does not exist.
            return Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }

        /// <summary>
        /// Same pattern keyed by a retention proposal number instead of a customer code: eight
        /// slots, with the output code read from slot 7 after the call.
        /// </summary>
        public int CopiarCadastroClienteRetencao(int pNumeroPropostaRetencao, String pIdentificadorMargem1, String pIdentificadorMargem2,
            String pIdentificadorMargem3, String pIdentificadorMargem4, String pCodigoAverbacao, String pLoginUsuario)
        {
            int outCodigo = 0;
            object[] lstParams = new object[]{
                pNumeroPropostaRetencao,
                pIdentificadorMargem1,
                pIdentificadorMargem2,
                pIdentificadorMargem3,
                pIdentificadorMargem4,
                pCodigoAverbacao,
                pLoginUsuario,
                outCodigo
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_COPIAR_RETENCAO, ref lstParams);

            return Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }

        #endregion Copia Cadastro Existente

        #region Atualizar

        /// <summary>
        /// Sends 18 values in one call and reads nothing back. Only the account type is converted,
        /// through TiposConsig.ConverterTipoConta; every other value goes exactly as the caller
        /// passed it.
        /// </summary>
        public void AtualizarClienteSAA(int pNumeroProposta, int pCodigoCliente, String pNomeCliente, DateTime pDataNascimento, String pRG,
            String pNumeroBeneficio, String pIdentificadorMargem, String pIdentificadorMargem2, String pIdentificadorMargem3, String pIdentificadorMargem4,
            String pCodigoAverbacao, String pMesAnoContraCheque, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia,
            String pConta, String pContaDV, String pUsuario)
        {
            object[] lstParams = new object[]{
                pNumeroProposta,
                pCodigoCliente,
                pNomeCliente,
                pDataNascimento,
                pRG,
                pNumeroBeneficio,
                pIdentificadorMargem,
                pIdentificadorMargem2,
                pIdentificadorMargem3,
                pIdentificadorMargem4,
                pCodigoAverbacao,
                pMesAnoContraCheque,
                TiposConsig.ConverterTipoConta(pTipoConta),
                pBanco,
                pAgencia,
                pConta,
                pContaDV,
                pUsuario
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ATUALIZAR_SAA, ref lstParams);
        }

        /// <summary>
        /// This method and AtualizarClienteDadosBancarios take identical arguments and differ only
        /// in the procedure they hand to AtualizarConta.
        /// </summary>
        public void AtualizarClienteContaDigital(int pCodigoCliente, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, String pUsuario)
        {
            AtualizarConta(PROC_CLIENTE_ALTERAR_CONTADIGITAL, pCodigoCliente, pTipoConta, pBanco, pAgencia, pConta, pContaDV, pUsuario);
        }

        public void AtualizarClienteDadosBancarios(int pCodigoCliente, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, String pUsuario)
        {
            AtualizarConta(PROC_CLIENTE_ALTERAR_DADOSBANCARIOS, pCodigoCliente, pTipoConta, pBanco, pAgencia, pConta, pContaDV, pUsuario);
        }

        /// <summary>
        /// Seven slots in this order: customer code, converted account type, bank, agency, account,
        /// check digit and login; no output is read.
        /// </summary>
        private void AtualizarConta(string pProcedure, int pCodigoCliente, TiposConsig.TipoConta pTipoConta, String pBanco, String pAgencia, String pConta, String pContaDV, String pUsuario)
        {
            object[] lstParams = new object[]{
                pCodigoCliente,
                TiposConsig.ConverterTipoConta(pTipoConta),
                pBanco,
                pAgencia,
                pConta,
                pContaDV,
                pUsuario
            };

            AcessoTabelasJD.ExecutarRequisicao(pProcedure, ref lstParams);
        }

        #endregion Atualizar

        #region Incluir

        /// <summary>
        /// Includes the customer, then each address and each phone under the returned code.
        /// </summary>
        public int IncluirCliente(Cliente pCli)
        {
            int outCodigo = 0;
            // Person type, name and CPF, the 54 shared values, the login and the OUT slot for the new code.
            object[] lstParams = new object[3 + 54 + 2];
            // In the 59-slot array, slots 0 to 2 hold person type, name and CPF, ValoresCliente
            // fills 3 to 56, the inclusion login goes to 57 and the output code to 58.
            lstParams[0] = TiposConsig.ConverterTipoPessoa(pCli.DadosCliente.TipoPessoa);
            lstParams[1] = pCli.DadosCliente.NomeCliente;
            lstParams[2] = pCli.DadosCliente.CPF;
            // CopyTo throws ArgumentException if ValoresCliente returns more than 54 values, and
            // with fewer the slots before the login stay null. The 54 here, in AlterarCliente and
            // in ValoresCliente must therefore change together.
            ValoresCliente(pCli).CopyTo(lstParams, 3);
            lstParams[lstParams.Length - 2] = pCli.DadosCliente.DadosCadastro.UsuarioInclusao;
            lstParams[lstParams.Length - 1] = outCodigo;

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_INCLUIR, ref lstParams);

            // The new code exists only after the call, and IncluirEnderecosTelefones needs it, so
            // addresses and phones are written after the customer row.
            outCodigo = Convert.ToInt32(lstParams[lstParams.Length - 1]);

            IncluirEnderecosTelefones(outCodigo, pCli);

            return outCodigo;
        }

        #endregion Incluir

        #region Alterar

        /// <summary>
        /// Overwrites the customer (person type and CPF stay as they were); the procedure drops its
        /// addresses and phones, and the given ones are then included.
        /// </summary>
        public void AlterarCliente(Cliente pCli)
        {
            // Code and name, the 54 shared values and the login.
            object[] lstParams = new object[2 + 54 + 1];
            // In the 57-slot array, the code is slot 0 and the name slot 1, ValoresCliente fills 2
            // to 55, and the alteration login goes to 56.
            lstParams[0] = pCli.CodigoCliente;
            lstParams[1] = pCli.DadosCliente.NomeCliente;
            ValoresCliente(pCli).CopyTo(lstParams, 2);
            lstParams[lstParams.Length - 1] = pCli.DadosCliente.DadosCadastro.UsuarioAlteracao;

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ALTERAR, ref lstParams);

            // The alteration returns no code, so addresses and phones are written under the
            // CodigoCliente the caller already set on pCli.
            IncluirEnderecosTelefones(pCli.CodigoCliente, pCli);
        }

        /// <summary>
        /// Identifies the address by customer code, CEP and number, and passes latitude and
        /// longitude on as strings without parsing them.
        /// </summary>
        public void AlterarEnderecoLatLgn(int pCodigoCliente, String pCep, String pNumero, String pLatitude, String pLongitude)
        {
            object[] lstParams = new object[]{
                pCodigoCliente,
                pCep,
                pNumero,
                pLatitude,
                pLongitude
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_ALTERAR_LATLNG, ref lstParams);
        }

        #endregion Alterar

        #region Profissão

        /// <summary>
        /// pNaturezaOcupacao is sent as the raw int, not through TiposConsig; the new profession
        /// code is read from the third and last slot after the call.
        /// </summary>
        public int IncluirProfissao(int pNaturezaOcupacao, string pDescricaoProfissao)
        {
            int outCodigo = 0;
            object[] lstParams = new object[]{
                pNaturezaOcupacao,
                pDescricaoProfissao,
                outCodigo
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROFISSOES_INCLUIR, ref lstParams);

            return Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }

        public Profissao ConsultarProfissao(Int32 pCodigoProfissao)
        {
            Profissao lProfissao = null;
            object[] lstParams = new object[] { pCodigoProfissao };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROFISSOES_CONSULTAR, ref lstParams);

            // Null when no row matches; when several do, only the first is mapped, and only its
            // code and description columns are read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                lProfissao = new Profissao()
                {
                    CodigoProfissao = Convert.ToInt32(ds.Tables[0].Rows[0]["PFCODPROF"]),
                    DescricaoProfissao = Convert.ToString(ds.Tables[0].Rows[0]["PFDESCRICAO"])
                };
            }

            return lProfissao;
        }

        #endregion Profissão

        #region Métodos Privados

        /// <summary>
        /// The 54 values that JD_SP_CLIENTE_INCLUIR and JD_SP_CLIENTE_ALTERAR both take, in their
        /// order, from the birth date to the installation type.
        /// </summary>
        private object[] ValoresCliente(Cliente pCli)
        {
            // Booleans and enums are turned here into the form the procedures take: PossuiCNH
            // becomes "S" or "N", and each enum goes through its TiposConsig converter.
            // PreencherDataSetCliente reads the same fields back from the CL columns and maps only
            // "S" to true, so a change of form here needs the matching change there.
            return new object[]{
                pCli.DadosCliente.DataNascimento,
                pCli.DadosCliente.Registro.Numero,
                pCli.DadosCliente.Registro.DataEmissao,
                pCli.DadosCliente.Registro.LocalEmissao,
                pCli.DadosCliente.Registro.UFEmissao,
                pCli.DadosCliente.CidadeNatal,
                pCli.DadosCliente.UFNatal,
                TiposConsig.ConverterSexo(pCli.DadosCliente.Sexo),
                TiposConsig.ConverterEstadoCivil(pCli.DadosCliente.EstadoCivil),
                TiposConsig.ConverterTipoResidencia(pCli.DadosCliente.TipoResidencia),
                pCli.DadosCliente.TempoResidencia,
                pCli.DadosCliente.PossuiCNH ? "S" : "N",
                pCli.DadosCliente.NomePai,
                pCli.DadosCliente.NomeMae,
                TiposConsig.ConverterNaturezaOcupacao(pCli.DadosCliente.DadosEmpresa.NaturezaOcupacao),
                pCli.DadosCliente.DadosEmpresa.NomeEmpresa,
                pCli.DadosCliente.DadosEmpresa.DataAdmissao,
                pCli.DadosCliente.DadosEmpresa.CodigoProfissao,
                pCli.DadosCliente.DadosEmpresa.Cargo,
                pCli.DadosCliente.DadosEmpresa.CNPJ,
                pCli.DadosCliente.DadosEmpresa.Renda,
                pCli.DadosCliente.DadosEmpresa.OutrasRendas,
                pCli.DadosCliente.DadosEmpresa.NumeroBeneficio,
                pCli.DadosCliente.DadosEmpresa.MatriculaInstituidor,
                pCli.DadosCliente.DadosEmpresa.IdentificadorMargem,
                pCli.DadosCliente.DadosEmpresa.IdentificadorMargem2,
                pCli.DadosCliente.DadosEmpresa.IdentificadorMargem3,
                pCli.DadosCliente.DadosEmpresa.IdentificadorMargem4,
                pCli.DadosCliente.DadosEmpresa.CodigoAverbacao,
                pCli.DadosCliente.DadosEmpresa.MesAno_ContraCheque,
                pCli.NomeRef1,
                pCli.DDDRef1,
                pCli.FoneRef1,
                pCli.NomeRef2,
                pCli.DDDRef2,
                pCli.FoneRef2,
                TiposConsig.ConverterTipoConta(pCli.ReferenciaBancaria.TipoConta),
                pCli.ReferenciaBancaria.NumeroBanco,
                pCli.ReferenciaBancaria.Agencia,
                pCli.ReferenciaBancaria.Conta,
                pCli.ReferenciaBancaria.DVConta,
                TiposConsig.ConverterTipoConta(pCli.ContaDigital.TipoConta),
                pCli.ContaDigital.NumeroBanco,
                pCli.ContaDigital.Agencia,
                pCli.ContaDigital.Conta,
                pCli.ContaDigital.DVConta,
                pCli.DadosConjuge.NomeConjuge,
                pCli.DadosConjuge.CPFConjuge,
                pCli.DadosConjuge.RGConjuge,
                pCli.DadosConjuge.DataNascimentoConjuge,
                pCli.DadosConjuge.RendaConjuge,
                pCli.DadosCliente.Email,
                pCli.DadosCliente.RamoAtividade,
                TiposConsig.ConverterTipoInstalacao(pCli.DadosCliente.TipoInstalacao)
            };
        }

        /// <summary>
        /// One call per address and per phone; a null list includes nothing.
        /// </summary>
        private void IncluirEnderecosTelefones(int pCodigoCliente, Cliente pCli)
        {
            // Addresses are written before phones, one call each: nine slots per address and five
            // per phone, each array starting with the customer code.
            object[] lstParams;

            // An empty list runs no call, the same as a null one. Nothing here removes rows
            // already stored for the customer.
            if (pCli.DadosCliente.Enderecos != null)
            {
                foreach (Endereco end in pCli.DadosCliente.Enderecos)
                {
                    lstParams = new object[]{
                        pCodigoCliente,
                        TiposConsig.ConverterTipoEndereco(end.TipoEndereco),
                        end.CEP,
                        end.Logradouro,
                        end.Numero,
                        end.Complemento,
                        end.Bairro,
                        end.Cidade,
                        end.UF
                    };

                    AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_ENDERECO_INCLUIR, ref lstParams);
                }
            }

            if (pCli.DadosCliente.Telefones != null)
            {
                foreach (Telefone tel in pCli.DadosCliente.Telefones)
                {
                    lstParams = new object[]{
                        pCodigoCliente,
                        TiposConsig.ConverterTipoTelefone(tel.TipoTelefone),
                        tel.DDD,
                        tel.NumeroTelefone,
                        TiposConsig.ConverterTipoOperadora(tel.Operadora)
                    };

                    AcessoTabelasJD.ExecutarRequisicao(PROC_CLIENTE_TELEFONE_INCLUIR, ref lstParams);
                }
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        // CONFIGURA OBJETO Cliente
        //-----------------------------------------------------------------------------------------------------------------
        private Cliente PreencherDataSetCliente(DataRow pDrCli, DataSet pDsEnd, DataSet pDsFone)
        {
            Cliente cli = new Cliente();

            cli.CodigoCliente                                       = Convert.ToInt32(pDrCli["CLCODCLI"]);
            // In this class the person type is only ever written by IncluirCliente; AlterarCliente
            // has no slot for it.
            cli.DadosCliente.TipoPessoa                             = TiposConsig.ConverterTipoPessoa(Convert.ToString(pDrCli["CLTPFJ"]));
            cli.DadosCliente.NomeCliente                            = Convert.ToString(pDrCli["CLNOMECLI"]);
            cli.DadosCliente.CPF                                    = Convert.ToString(pDrCli["CLCPFCLI"]);
            cli.DadosCliente.DataNascimento                         = Convert.ToDateTime(pDrCli["CLDTNASC"]);
            cli.DadosCliente.Registro.Numero                        = Convert.ToString(pDrCli["CLNRRG"]);
            cli.DadosCliente.Registro.DataEmissao                   = Convert.ToDateTime(pDrCli["CLDTEMISRG"]);
            cli.DadosCliente.Registro.LocalEmissao                  = Convert.ToString(pDrCli["CLLOCEMISRG"]);
            cli.DadosCliente.Registro.UFEmissao                     = Convert.ToString(pDrCli["CLUFEMISRG"]);
            cli.DadosCliente.CidadeNatal                            = Convert.ToString(pDrCli["CLCIDNATAL"]);
            cli.DadosCliente.UFNatal                                = Convert.ToString(pDrCli["CLUFNATAL"]);
            cli.DadosCliente.Sexo                                   = TiposConsig.ConverterSexo(Convert.ToString(pDrCli["CLSEXO"]));
            cli.DadosCliente.EstadoCivil                            = TiposConsig.ConverterEstadoCivil(Convert.ToInt32(pDrCli["CLESTCIVIL"]));
            cli.DadosCliente.TipoResidencia                         = TiposConsig.ConverterTipoResidencia(Convert.ToInt32(pDrCli["CLTPRES"]));
            cli.DadosCliente.TempoResidencia                        = Convert.ToString(pDrCli["CLTEMPORES"]);
            // Only the exact string "S" gives true; "N", the empty string from DBNull or any other
            // value gives false.
            cli.DadosCliente.PossuiCNH                              = Convert.ToString(pDrCli["CLCNH"]) == "S";
            cli.DadosCliente.NomePai                                = Convert.ToString(pDrCli["CLNOMEPAI"]);
            cli.DadosCliente.NomeMae                                = Convert.ToString(pDrCli["CLNOMEMAE"]);
            cli.DadosCliente.DadosEmpresa.NaturezaOcupacao          = TiposConsig.ConverterNaturezaOcupacao(Convert.ToInt32(pDrCli["CLNATOCUP"]));
            cli.DadosCliente.DadosEmpresa.NomeEmpresa               = Convert.ToString(pDrCli["CLNOMEEMP"]);
            cli.DadosCliente.DadosEmpresa.DataAdmissao              = Convert.ToDateTime(pDrCli["CLDTADM"]);
            cli.DadosCliente.DadosEmpresa.CodigoProfissao           = Convert.ToInt32(pDrCli["CLCODPROF"]);
            cli.DadosCliente.DadosEmpresa.Cargo                     = Convert.ToString(pDrCli["CLCARGO"]);
            cli.DadosCliente.DadosEmpresa.CNPJ                      = Convert.ToString(pDrCli["CLCNPJEMP"]);
            cli.DadosCliente.DadosEmpresa.Renda                     = Convert.ToDouble(pDrCli["CLRENDA"]);
            cli.DadosCliente.DadosEmpresa.OutrasRendas              = Convert.ToDouble(pDrCli["CLOUTRENDAS"]);
            cli.DadosCliente.DadosEmpresa.NumeroBeneficio           = Convert.ToString(pDrCli["CLNRBENEF"]);
            cli.DadosCliente.DadosEmpresa.MatriculaInstituidor      = Convert.ToString(pDrCli["CLMATINST"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem       = Convert.ToString(pDrCli["CLIDMARGEM1"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem2      = Convert.ToString(pDrCli["CLIDMARGEM2"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem3      = Convert.ToString(pDrCli["CLIDMARGEM3"]);
            cli.DadosCliente.DadosEmpresa.IdentificadorMargem4      = Convert.ToString(pDrCli["CLIDMARGEM4"]);
            cli.DadosCliente.DadosEmpresa.CodigoAverbacao           = Convert.ToString(pDrCli["CLCODAVERB"]);
            cli.DadosCliente.DadosEmpresa.MesAno_ContraCheque       = Convert.ToString(pDrCli["CLMESANOCC"]);
            cli.NomeRef1                                            = Convert.ToString(pDrCli["CLNOMEREF1"]);
            cli.DDDRef1                                             = Convert.ToString(pDrCli["CLDDDREF1"]);
            cli.FoneRef1                                            = Convert.ToString(pDrCli["CLFONEREF1"]);
            cli.NomeRef2                                            = Convert.ToString(pDrCli["CLNOMEREF2"]);
            cli.DDDRef2                                             = Convert.ToString(pDrCli["CLDDDREF2"]);
            cli.FoneRef2                                            = Convert.ToString(pDrCli["CLFONEREF2"]);
            cli.ReferenciaBancaria.TipoConta                        = TiposConsig.ConverterTipoConta(Convert.ToInt32(pDrCli["CLTPCONTA"]));
            cli.ReferenciaBancaria.NumeroBanco                      = Convert.ToString(pDrCli["CLNRBCO"]);
            cli.ReferenciaBancaria.Agencia                          = Convert.ToString(pDrCli["CLNRAGE"]);
            cli.ReferenciaBancaria.Conta                            = Convert.ToString(pDrCli["CLNRCC"]);
            cli.ReferenciaBancaria.DVConta                          = Convert.ToString(pDrCli["CLDVCC"]);
            // The digital account is a second full account, with its own type, bank, agency,
            // account and check-digit columns, kept apart from ReferenciaBancaria.
            cli.ContaDigital.TipoConta                              = TiposConsig.ConverterTipoConta(Convert.ToInt32(pDrCli["CLTPCONTADIG"]));
            cli.ContaDigital.NumeroBanco                            = Convert.ToString(pDrCli["CLNRBCODIG"]);
            cli.ContaDigital.Agencia                                = Convert.ToString(pDrCli["CLNRAGEDIG"]);
            cli.ContaDigital.Conta                                  = Convert.ToString(pDrCli["CLNRCCDIG"]);
            cli.ContaDigital.DVConta                                = Convert.ToString(pDrCli["CLDVCCDIG"]);
            cli.DadosConjuge.NomeConjuge                            = Convert.ToString(pDrCli["CLNOMECONJ"]);
            cli.DadosConjuge.CPFConjuge                             = Convert.ToString(pDrCli["CLCPFCONJ"]);
            cli.DadosConjuge.RGConjuge                              = Convert.ToString(pDrCli["CLRGCONJ"]);
            cli.DadosConjuge.DataNascimentoConjuge                  = Convert.ToDateTime(pDrCli["CLDTNASCCONJ"]);
            cli.DadosConjuge.RendaConjuge                           = Convert.ToDouble(pDrCli["CLRENDACONJ"]);
            cli.DadosCliente.Email                                  = Convert.ToString(pDrCli["CLEMAIL"]);
            cli.DadosCliente.RamoAtividade                          = Convert.ToString(pDrCli["CLRAMOATIV"]);
            cli.DadosCliente.TipoInstalacao                         = TiposConsig.ConverterTipoInstalacao(Convert.ToInt32(pDrCli["CLTPINST"]));
            // The four audit fields are read back, but ValoresCliente sends none of them; only the
            // users go out, as the login slot of IncluirCliente and AlterarCliente.
            cli.DadosCliente.DadosCadastro.DataDeCadastro           = Convert.ToDateTime(pDrCli["CLDTCAD"]);
            cli.DadosCliente.DadosCadastro.UsuarioInclusao          = Convert.ToString(pDrCli["CLUSUCAD"]);
            cli.DadosCliente.DadosCadastro.DataDeAlteracao          = Convert.ToDateTime(pDrCli["CLDTALT"]);
            cli.DadosCliente.DadosCadastro.UsuarioAlteracao         = Convert.ToString(pDrCli["CLUSUALT"]);

            // A null set, as the list by login passes, leaves the address list as the new Cliente
            // had it; otherwise rows are appended in the order the procedure returned them.
            if (pDsEnd != null)
            {
                foreach (DataRow dr in pDsEnd.Tables[0].Rows)
                {
                    // The EC columns carry the same fields that IncluirEnderecosTelefones sends
                    // for an address, without the customer code.
                    Endereco end = new Endereco();

                    end.TipoEndereco    = TiposConsig.ConverterTipoEndereco(Convert.ToInt32(dr["ECTPEND"]));
                    end.CEP             = Convert.ToString(dr["ECCEP"]);
                    end.Logradouro      = Convert.ToString(dr["ECEND"]);
                    end.Numero          = Convert.ToString(dr["ECNREND"]);
                    end.Complemento     = Convert.ToString(dr["ECCMPLTO"]);
                    end.Bairro          = Convert.ToString(dr["ECBAI"]);
                    end.Cidade          = Convert.ToString(dr["ECCID"]);
                    end.UF              = Convert.ToString(dr["ECUF"]);

                    cli.DadosCliente.Enderecos.Add(end);
                }
            }

            // Phones follow the same rule as addresses.
            if (pDsFone != null)
            {
                foreach (DataRow dr in pDsFone.Tables[0].Rows)
                {
                    Telefone fone = new Telefone();

                    // Phone type and operator come in as ints and go through the TiposConsig
                    // converters that IncluirEnderecosTelefones also uses when writing.
                    fone.TipoTelefone   = TiposConsig.ConverterTipoTelefone(Convert.ToInt32(dr["TCTPTEL"]));
                    fone.DDD            = Convert.ToString(dr["TCDDD"]);
                    fone.NumeroTelefone = Convert.ToString(dr["TCFONE"]);
                    fone.Operadora      = TiposConsig.ConverterTipoOperadora(Convert.ToInt32(dr["TCOPERADORA"]));

                    cli.DadosCliente.Telefones.Add(fone);
                }
            }

            return cli;
        }

        #endregion Métodos Privados
    }
}
