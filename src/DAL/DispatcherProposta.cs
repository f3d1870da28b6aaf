/*
 * Wraps the proposal stored procedures behind typed methods. Each method packs its arguments into
 * a positional object array in the order the procedure expects and hands it to AcessoTabelasJD.
 * Write methods use ExecutarRequisicao and either return nothing or read a value back from the
 * array's last slot; read methods use ObterRegistros and map the rows of the first result table
 * into domain objects. Some reads chain further reads: ConsultarProposta adds transfer or refin
 * details by proposal type, and ConsultarPropostaDadosRefin fetches installments per contract.
 * Enums pass through Converter helpers both ways, and booleans travel as "S"/"N" or 1/0.
 */
using System;
using System.Data;
using static TELVOVIO.ObdeTra.DML.TiposConsig;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// This class builds positional parameter arrays for the TELVOVIO stored procedures and maps
    /// result rows to domain objects. Column names are hard-coded, so renaming a column in a
    /// procedure breaks the mapping at run time.
    /// </summary>
    internal class DispatcherProposta : DispatcherBaseJD
    {
        /* PROCEDURES 4JD */
        private const string PROC_PROPOSTA_INCLUIR = "JD_SP_PROPOSTA_INCLUIR_V3";
        private const string PROC_PROPOSTA_ATUALIZAR = "JD_SP_PROPOSTA_ATUALIZAR";
        private const string PROC_PROPOSTA_ATUALIZAR_NROPER = "JD_SP_PROPOSTA_ATUALIZAR_NROPER";
        private const string PROC_PROPOSTA_ATUALIZAR_ORIGENS = "JD_SP_PROPOSTA_ATUALIZAR_ORIGENS";
        private const string PROC_PROPOSTA_ATUALIZAR_FORMALIZACAO = "JD_SP_PROPOSTA_ATUALIZAR_FORMALIZACAO";
        private const string PROC_PROPOSTA_ATUALIZAR_KAPMUG = "JD_SP_PROPOSTA_ATUALIZAR_KAPMUG";
        private const string PROC_PROPOSTA_ATUALIZAR_FGTS = "JD_SP_PROPOSTA_ATUALIZAR_FGTS";
        /// <summary>
        /// Used by both esteira search methods, which choose between a row list and a count through
        /// a flag slot in one shared parameter list rather than through separate procedures.
        /// </summary>
        private const string PROC_PROPOSTA_CONSULTAR_ESTEIRA_CONSIGNADO = "JD_SP_PROPOSTA_CONSULTAR_ESTEIRA_VEICULOS";
        private const string PROC_PROPOSTA_VINCULARCLIENTE = "JD_SP_PROPOSTA_VINCULAR_CLIENTE";
        private const string PROC_PROPOSTA_REFINPORT_VINCULAR = "JD_SP_PROPOSTA_REFINPORT_VINCULAR";
        private const string PROC_PROPOSTA_OBSERVACAO_INCLUIR = "JD_SP_PROPOSTA_OBSERVACAO_INCLUIR";
        private const string PROC_PROPOSTA_OBSERVACAO_CONSULTAR = "JD_SP_PROPOSTA_OBSERVACAO_CONSULTAR";
        private const string PROC_PROPOSTA_ESTEIRA_INCLUIR = "JD_SP_PROPOSTA_ESTEIRA_INCLUIR";
        private const string PROC_PROPOSTA_ESTEIRA_CONSULTAR = "JD_SP_PROPOSTA_ESTEIRA_CONSULTAR";
        private const string PROC_PROPOSTA_ESTEIRA_RETORNARFLUXO = "JD_SP_PROPOSTA_ESTEIRA_RETORNARFLUXO";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_V3";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_KAPMUG = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_KAPMUG_V2";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_FGTS = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_FGTS";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_NROPER = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_NROPER";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_PORTABILIDADE = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_PORTABILIDADE_V2";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA_V2";
        private const string PROC_PROPOSTA_CONSULTAR_USUARIO = "JD_SP_PROPOSTA_CONSULTAR_USUARIO";
        private const string PROC_PROPOSTA_DTBASE_ATUALIZAR = "JD_SP_PROPOSTA_DTBASE_ATUALIZAR";
        private const string PROC_PROPOSTA_DOCUMENTOS_CONSULTAR = "JD_SP_PROPOSTA_DOCUMENTOS_CONSULTAR";
        private const string PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_TIPO = "JD_SP_PROPOSTA_DOCUMENTOS_CONSULTAR_TIPO";
        private const string PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_ID = "JD_SP_PROPOSTA_DOCUMENTOS_CONSULTAR_ID";
        private const string PROC_PROPOSTA_DOCUMENTOS_INCLUIR = "JD_SP_PROPOSTA_DOCUMENTOS_INCLUIR";
        private const string PROC_PROPOSTA_DOCUMENTOS_EXCLUIR = "JD_SP_PROPOSTA_DOCUMENTOS_EXCLUIR";
        private const string PROC_PROPOSTA_ENDERECO_INCLUIR = "JD_SP_PROPOSTA_ENDERECOINCLUIR";
        private const string PROC_PROPOSTA_ENDERECO_CONSULTAR = "JD_SP_PROPOSTA_ENDERECO_CONSULTAR";
        private const string PROC_PROPOSTA_ENDERECO_ALTERAR = "JD_SP_PROPOSTA_ENDERECO_ALTERAR";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO";
        private const string PROC_PROPOSTA_BENEFICIARIO_ALTERAR = "JD_SP_PROPOSTA_BENEFICIARIO_ALTERAR";
        private const string PROC_PROPOSTA_TRANSF_INCLUIR = "JD_SP_PROPOSTA_TRANSFER_INCLUIR";
        private const string PROC_PROPOSTA_TRANSF_CONSULTAR = "JD_SP_PROPOSTA_TRANSFER_CONSULTAR";
        private const string PROC_PROPOSTA_BLOQUEIO_CONSULTAR = "JD_SP_PROPOSTA_BLOQUEIO_CONSULTAR";
        private const string PROC_PROPOSTA_BLOQUEIO_LISTA = "JD_SP_PROPOSTA_BLOQUEIO_LISTA";
        private const string PROC_PROPOSTA_BLOQUEIO_INCLUIR = "JD_SP_PROPOSTA_BLOQUEIO_INCLUIR";
        private const string PROC_PROPOSTA_BLOQUEIO_EXCLUIR = "JD_SP_PROPOSTA_BLOQUEIO_EXCLUIR";
        private const string PROC_PROPOSTA_BLOQUEIO_EXCLUIR_LOGIN = "JD_SP_PROPOSTA_BLOQUEIO_EXCLUIR_LOGIN";
        private const string PROC_PROPOSTA_REFIN_EXCLUIR = "JD_SP_PROPOSTA_REFIN_EXCLUIR";
        private const string PROC_PROPOSTA_REFIN_INCLUIR = "JD_SP_PROPOSTA_REFIN_INCLUIR";
        private const string PROC_PROPOSTA_REFIN_CONSULTAR = "JD_SP_PROPOSTA_REFIN_CONSULTAR";
        /// <summary>
        /// Called once per installment from IncluirPropostaDadosRefin and once from
        /// IncluirPropostaDadosParcelasRefin, both with the same seven-slot layout.
        /// </summary>
        private const string PROC_PROPOSTA_REFIN_PARCELAS_INCLUIR = "JD_SP_PROPOSTA_REFIN_PARCELAS_INCLUIR";
        /// <summary>
        /// Both ConsultarParcelasPropostaDadosRefin overloads reach this procedure; the
        /// one-argument form sends string.Empty in the contract slot.
        /// </summary>
        private const string PROC_PROPOSTA_REFIN_PARCELAS_CONSULTAR = "JD_SP_PROPOSTA_REFIN_PARCELAS_CONSULTAR";
        private const string PROC_PROPOSTA_HISTORICO_CONSULTAR = "JD_SP_PROPOSTA_HISTORICO_CONSULTAR";
        private const string PROC_PROPOSTA_PARCELAS_CONSULTAR = "JD_SP_PROPOSTA_PARCELAS_CONSULTAR";
        private const string PROC_PROPOSTA_PARCELAS_INCLUIR = "JD_SP_PROPOSTA_PARCELAS_INCLUIR";
        private const string PROC_PROPOSTA_PARCELAS_EXCLUIR = "JD_SP_PROPOSTA_PARCELAS_EXCLUIR";
        private const string PROC_PROPOSTA_INTEGRACAO_BACKOFFICE = "JD_SP_PROPOSTA_INTEGRACAO_BACKOFFICE_V2";
        private const string PROC_PROPOSTA_FGTS_PARCELAS_CONSULTAR = "JD_SP_PROPOSTA_FGTS_PARCELAS_CONSULTAR";
        private const string PROC_PROPOSTA_FGTS_PARCELAS_INCLUIR = "JD_SP_PROPOSTA_FGTS_PARCELAS_INCLUIR";
        /* PROCEDURES 4JD */

        public int IncluirProposta(TipoProposta pTipoProposta, int pCodigoCliente,
            double pValorSolicitado, double pValorIOF, double pValorFinanciado, int pQtdParcelas,
            double pValorParcela, double pValorBruto, double pValorLiquidoCliente,
            double pValorCompra, double pValorRefin, double pValorTC,
            double pTaxaCLAM, double pTaxaCLAA, double pTaxaAPAM, double pTaxaAPAA,
            double pTaxaNOMAM, double pTaxaNOMAA, double pTaxaCETAM, double pTaxaCETAA,
            string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pCodigoOperador, string pCodigoLoja,
            int pCodigoEmpregador, int pCodigoOrgao, int pCodigoTabelaFinanciamento,
            DateTime pData1Vcto, DateTime pDataUltVcto, string pNumeroContrato, int pCodigoProponente, bool pSaqueTotalFGTS, string pIDFGTS, int pCodigoUsuario)
        {
            // Slot order is the procedure's parameter order, so adding or moving an argument
            // without changing the procedure shifts every later value. The enum goes through
            // ConverterTipoProposta, and pSaqueTotalFGTS becomes "S" or "N", which
            // PreencherDataSetProposta reads back by comparing with "S". DateTime.Now stamps the
            // call time from the application clock, and the trailing 0 reserves and types the slot
            // the result is read from.
            object[] lArray = new object[] {
                ConverterTipoProposta(pTipoProposta), pCodigoCliente,
                pValorSolicitado, pValorIOF, pValorFinanciado, pQtdParcelas, pValorParcela, pValorBruto, pValorLiquidoCliente,
                pValorCompra, pValorRefin, pValorTC,
                pTaxaCLAM, pTaxaCLAA, pTaxaAPAM, pTaxaAPAA,
                pTaxaNOMAM, pTaxaNOMAA, pTaxaCETAM, pTaxaCETAA,
                pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pCodigoLoja,
                pCodigoEmpregador, pCodigoOrgao, pCodigoTabelaFinanciamento,
                pData1Vcto, pDataUltVcto, pNumeroContrato, pCodigoProponente, pSaqueTotalFGTS ? "S" : "N", pIDFGTS, pCodigoUsuario, DateTime.Now, 0
            };
            // The array is passed by ref and the method takes its result from the array after this
            // call, so the result slot must stay last.
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_INCLUIR, ref lArray);
            // Reads the 37th and final slot, which held 0 on the way in; if it still holds 0 the
            // method returns 0, and a DBNull or non-numeric value there makes Convert.ToInt32
            // throw.
            return Convert.ToInt32(lArray[lArray.Length - 1]);
        }

        /// <summary>
        /// Rewrites the financial figures of an existing proposal. Unlike IncluirProposta it takes
        /// only the annual rates and a single liquid value, with no monthly rates, client, origin
        /// codes or FGTS data, and the array ends with DateTime.Now rather than an output slot.
        /// </summary>
        public void AtualizarProposta(int pNumeroProposta, 
            double pValorSolicitado, double pValorIOF, 
            double pValorFinanciado, double pValorLiquido,
            int pQtdParcelas, double pValorParcela, double pValorBruto,
            double pTaxaCLAA, double pTaxaAPAA,
            double pTaxaNOMAA, double pTaxaCETAA,
            DateTime pData1Vcto, DateTime pDataUltVcto, int pCodigoUsuario)
        {
            // pValorLiquido sits right after pValorFinanciado here, whereas in IncluirProposta the
            // liquid value follows the gross value, so the two layouts cannot be copied between
            // methods.
            object[] lArray = new object[] {
                pNumeroProposta, pValorSolicitado, pValorIOF, pValorFinanciado, pValorLiquido, pQtdParcelas, pValorParcela, pValorBruto, 
                pTaxaCLAA, pTaxaAPAA, pTaxaNOMAA, pTaxaCETAA, pData1Vcto, pDataUltVcto, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR, ref lArray);
        }

        /// <summary>
        /// Despite the plural in the name, only pCodigoOrgao is sent; the matrix, promoter,
        /// manager, operator and store codes given to IncluirProposta are not part of this call.
        /// </summary>
        public void AtualizarPropostaOrigens(int pNumeroProposta, int pCodigoOrgao, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pCodigoOrgao, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_ORIGENS, ref lArray);
        }
        /// <summary>
        /// The formalization type is sent as the value ConverterTipoFormalizacao returns, followed
        /// by the user and DateTime.Now audit pair that most update methods here append.
        /// </summary>
        public void AtualizarPropostaTipoFormalizacao(int pNumeroProposta, TipoFormalizacao pTipoFormalizacao , int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoFormalizacao(pTipoFormalizacao), pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_FORMALIZACAO, ref lArray);
        }

        /// <summary>
        /// Stores pIDKapMug on the proposal; ConsultarPropostaKapMug takes an identifier of the
        /// same name and type to find a proposal again.
        /// </summary>
        public void AtualizarPropostaKapMug(int pNumeroProposta, int pIDKapMug, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pIDKapMug, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_KAPMUG, ref lArray);
        }

        /// <summary>
        /// The FGTS identifier is a string here and in IncluirProposta, while ConsultarPropostaFgts
        /// searches with an int, so only numeric identifiers can be passed to that lookup.
        /// </summary>
        public void AtualizarPropostaFGTS(int pNumeroProposta, string pIDFgts, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pIDFgts, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_FGTS, ref lArray);
        }

        /// <summary>
        /// Sends only the proposal and operation numbers, with no user or timestamp, unlike most
        /// updates in this class.
        /// </summary>
        public void AtualizarPropostaNROper(int pNumeroProposta, string pNumeroOperacao)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroOperacao
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_NROPER, ref lArray);
        }

        /// <summary>
        /// The caller supplies the base date; nothing here substitutes DateTime.Now, and no user
        /// code is sent.
        /// </summary>
        public void AtualizarPropostaDataBase(int pNumeroProposta, DateTime pDataBase)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pDataBase
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_DTBASE_ATUALIZAR, ref lArray);
        }

        /// <summary>
        /// pObservacaoInterna travels as 1 or 0; PreencherDataSetPropostaObservacao turns the
        /// stored value back into a bool with a greater-than-zero test. The observation text is
        /// passed exactly as given.
        /// </summary>
        public void IncluirObservacaoProposta(int pNumeroProposta, string pObservacao, int pCodigoUsuario, bool pObservacaoInterna)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pObservacao, pCodigoUsuario, pObservacaoInterna ? 1 : 0, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_OBSERVACAO_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Situation and action are converted by ConverterTipoSituacaoProposta and
        /// ConverterTipoAcaoEsteira before sending; the mappers below call the same helper names
        /// with string arguments to turn stored codes back into enums, so both directions must stay
        /// in step.
        /// </summary>
        public void IncluirEsteiraProposta(int pNumeroProposta, TipoSituacaoProposta pTipoSituacaoProposta,
            int pCodigoMotivo, int pCodigoUsuario, int pNumeroAtividade, TipoAcaoEsteira pAcao)
        {
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoSituacaoProposta(pTipoSituacaoProposta), pCodigoMotivo, 
                pCodigoUsuario, pNumeroAtividade, ConverterTipoAcaoEsteira(pAcao), DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ESTEIRA_INCLUIR, ref lArray);
        }
        /// <summary>
        /// pNumeroSequencial is passed unchanged with the proposal number, followed by user and
        /// DateTime.Now; no enum conversion is involved.
        /// </summary>
        public void RetornarFluxoEsteira(int pNumeroProposta, int pNumeroSequencial, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroSequencial, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ESTEIRA_RETORNARFLUXO, ref lArray);
        }

        /// <summary>
        /// pEndereco must be non-null, since its properties are read while the array is built and a
        /// null reference throws NullReferenceException there. Each field goes in as given, so CEP
        /// and UF formatting is whatever the caller supplies, and no user or timestamp is recorded.
        /// </summary>
        public void IncluirEnderecoProposta(int pNumeroProposta, Endereco pEndereco)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pEndereco.CEP, pEndereco.Logradouro, pEndereco.Numero, pEndereco.Complemento,
                pEndereco.Bairro, pEndereco.Cidade, pEndereco.UF
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ENDERECO_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Ten positional values, ending with pPrazo. ConsultarPropostaTransfer does not map a
        /// term, so pPrazo is written here but not returned by that read.
        /// </summary>
        public void IncluirPropostaDadosTransf(int pNumeroProposta,
            string pCodigoBanco, string pCodigoDesconto, string pNumeroContrato,
            double pValorPMT, string pLinhaDigitavel, DateTime pDataVencimentoBoleto,
            double pValorBoleto, string pCodigoHistorico, int pPrazo)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pCodigoBanco, pCodigoDesconto, pNumeroContrato, pValorPMT, pLinhaDigitavel, pDataVencimentoBoleto, pValorBoleto, pCodigoHistorico, pPrazo
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_TRANSF_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Removes refin data for one contract of the proposal, keyed by proposal number plus
        /// contract number, so contracts of the same proposal can be removed one at a time.
        /// </summary>
        public void ExcluirPropostaDadosRefin(int pNumeroProposta,
            string pNumeroContrato)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroContrato
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_EXCLUIR, ref lArray);
        }

        /// <summary>
        /// Writes one refinanced contract and then its installments in separate procedure calls:
        /// the header first, then one installment call per item of pParcelas. Each installment is
        /// keyed by pNumeroProposta and the installment's own NumeroContrato, not by
        /// pNumeroContrato, so the caller must keep those consistent.
        /// </summary>
        public void IncluirPropostaDadosRefin(int pNumeroProposta,
            string pCodigoCliente, string pCPF, string pMatricula, string pNumeroContrato, double pSaldo, double pValorParcela,
            int pPrazo, int pQtdParcAbertas, int pQtdParcVencidas, int pQtdParcAVencer, PropostaRefinParcelas pParcelas)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pCodigoCliente, pCPF, pMatricula, pNumeroContrato, pSaldo, pValorParcela,
                pPrazo, pQtdParcAbertas, pQtdParcVencidas, pQtdParcAVencer
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_INCLUIR, ref lArray);

            // pParcelas must not be null, because foreach over a null reference throws; an empty
            // collection stores the header only. If an installment call throws, the loop stops
            // after the header and earlier installments have already been sent.
            foreach (var iParcela in pParcelas)
            {
                // Same seven-slot layout as IncluirPropostaDadosParcelasRefin, which sends a
                // single installment from loose arguments.
                object[] lParcArray = new object[] {
                    pNumeroProposta, iParcela.NumeroContrato, iParcela.NumeroParcela,
                    iParcela.ValorParcela, iParcela.SaldoParcela, iParcela.DataDeVencimento, iParcela.ValorConfirmado
                };
                AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_PARCELAS_INCLUIR, ref lParcArray);
            }
        }

        /// <summary>
        /// Single-installment form of the loop in IncluirPropostaDadosRefin; it adds an installment
        /// without resending the contract header.
        /// </summary>
        public void IncluirPropostaDadosParcelasRefin(int pNumeroProposta,
            string pNumeroContrato, int pNumeroParcela, double pValorParcela, double pSaldoParcela,
            DateTime pDataVencimento, double pValorConfirmado)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroContrato, pNumeroParcela, pValorParcela, pSaldoParcela, pDataVencimento, pValorConfirmado
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_PARCELAS_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Beneficiary and account types go through their Converter helpers.
        /// ConsultarBeneficiarioProposta reads the account type back through ConverterTipoConta
        /// with an int, so the enum-to-code and int-to-enum overloads must agree. Agency is sent as
        /// one value, while the reads expose a separate agency check digit.
        /// </summary>
        public void AlterarBeneficiarioProposta(int pNumeroProposta, 
            TipoBeneficiarioProposta pTipoBeneficiario, string pNomeBeneficiario, string pCGCBeneficiario,
            TipoConta pTipoConta, string pNrBanco, string pAgencia, string pConta, string pContaDV)
        {
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoBeneficiarioProposta(pTipoBeneficiario), pNomeBeneficiario, pCGCBeneficiario,
                ConverterTipoConta(pTipoConta), pNrBanco, pAgencia, pConta, pContaDV
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BENEFICIARIO_ALTERAR, ref lArray);
        }

        /// <summary>
        /// Records document metadata only: name, type, extension, size, user and time. The
        /// extension is upper-cased with the current culture, e.g. "pdf" becomes "PDF", and
        /// PreencherDataSetPropostaDocumento parses it back through ConverterTipoExtensaoArquivo; a
        /// null pExtensao throws NullReferenceException before any call is made.
        /// </summary>
        public void IncluirDocumento(int pNumeroProposta, string pNomeArquivo, TipoDocumento pTipoDocumento,
            string pExtensao, int pTamanho, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNomeArquivo, ConverterTipoDocumentoInt(pTipoDocumento), pExtensao.ToUpper(), 
                pTamanho, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_DOCUMENTOS_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Deletes by file identifier alone, the same kind of identifier ConsultarDocumentoProposta
        /// takes; user and DateTime.Now are recorded.
        /// </summary>
        public void ExcluirDocumento(int pIDArquivo, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pIDArquivo, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_DOCUMENTOS_EXCLUIR, ref lArray);
        }

        /// <summary>
        /// Attaches a client code to an existing proposal; only two values are sent, with no audit
        /// stamp.
        /// </summary>
        public void VincularClienteNaProposta(int pNumeroProposta, int pCodigoCliente)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pCodigoCliente
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_VINCULARCLIENTE, ref lArray);
        }

        /// <summary>
        /// Links the proposal to a second proposal number; PreencherDataSetProposta exposes a
        /// NumeroPropostaRefinPort value, and ConsultarPropostaPortabilidade searches by a
        /// parameter of that name.
        /// </summary>
        public void VincularRefinPortabilidade(int pNumeroProposta, int pNumeroPropostaRefinPort)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroPropostaRefinPort
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFINPORT_VINCULAR, ref lArray);
        }

        /// <summary>
        /// The type goes through ConverterTipoBloqueioProposta, and CPF, login and activity number
        /// are stored with DateTime.Now as the lock time.
        /// </summary>
        public void IncluirBloqueioProposta(int pNumeroProposta, TipoBloqueioProposta pTipoBloqueioProposta, string pCPF, string pLogin, int pNumeroAtividade)
        {
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoBloqueioProposta(pTipoBloqueioProposta), pCPF, pLogin, pNumeroAtividade, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BLOQUEIO_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Removes locks of one type on one proposal; the string overload below removes by user
        /// login instead.
        /// </summary>
        public void ExcluirBloqueioProposta(int pNumeroProposta, TipoBloqueioProposta pTipoBloqueioProposta)
        {
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoBloqueioProposta(pTipoBloqueioProposta)
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BLOQUEIO_EXCLUIR, ref lArray);
        }

        /// <summary>
        /// Login-only overload sending a one-element array to its own procedure; no proposal number
        /// or lock type is passed.
        /// </summary>
        public void ExcluirBloqueioProposta(string pLoginUsuario)
        {
            object[] lArray = new object[] {
                pLoginUsuario
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BLOQUEIO_EXCLUIR_LOGIN, ref lArray);
        }

        /// <summary>
        /// Returns the regular installments of a proposal, converting each row into a
        /// PropostaParcela.
        /// </summary>
        public PropostaParcelas ConsultarParcelas(int pNumeroProposta)
        {
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_PARCELAS_CONSULTAR, ref lArray);
            PropostaParcelas lRetorno = new PropostaParcelas();
            // Returns an empty collection rather than null when the DataSet is null or its first
            // table has no rows; a DataSet with no tables would still fail at Tables[0].
            if (lDsRetorno != null && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    // ValorParcela is derived, not read: principal plus interest rounded to two
                    // places. For example PPVLRPR 85.333 and PPVLRJR 14.664 sum to 99.997 and give
                    // 100.00, while ValorPrincipal and ValorJuros keep the unrounded figures.
                    // Math.Round without a mode sends exact midpoints to the even digit.
                    lRetorno.Add(new PropostaParcela()
                    {
                        NumeroParcela = Convert.ToInt32(drRetornoRow["PPNRPARC"]),
                        DataVencimento = Convert.ToDateTime(drRetornoRow["PPDTVCTO"]),
                        ValorParcela = Math.Round(Convert.ToDouble(drRetornoRow["PPVLRPR"]) + Convert.ToDouble(drRetornoRow["PPVLRJR"]), 2),
                        ValorPrincipal = Convert.ToDouble(drRetornoRow["PPVLRPR"]),
                        ValorJuros = Convert.ToDouble(drRetornoRow["PPVLRJR"]),
                    });
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// FGTS installments follow the same null and empty handling as ConsultarParcelas.
        /// </summary>
        public PropostaParcelas ConsultarFGTSParcelas(int pNumeroProposta)
        {
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_FGTS_PARCELAS_CONSULTAR, ref lArray);
            PropostaParcelas lRetorno = new PropostaParcelas();
            if (lDsRetorno != null && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    // Only number, due date and value are mapped; ValorPrincipal and ValorJuros
                    // stay at their defaults, and ValorParcela is taken straight from FGVLRPARC
                    // without the rounding ConsultarParcelas applies.
                    lRetorno.Add(new PropostaParcela()
                    {
                        NumeroParcela = Convert.ToInt32(drRetornoRow["FGNRPARC"]),
                        DataVencimento = Convert.ToDateTime(drRetornoRow["FGDTVCTO"]),
                        ValorParcela = Convert.ToDouble(drRetornoRow["FGVLRPARC"]),

                    });
                }
            }
            return lRetorno;
        }


        /// <summary>
        /// Nine slots: proposal, installment number, principal, interest, IOC, then four dates.
        /// ConsultarParcelas maps only number, due date, principal and interest, so the IOC value
        /// and the other three dates are not returned by that read.
        /// </summary>
        public void IncluirPropostaParcela(int pNumeroProposta, int pNumeroParcela, 
            double pValorPrincipal, double pValorJuros, double pValorIOC,
            DateTime pDataValidade, DateTime pDataVencimento, DateTime pData1Juros, 
            DateTime pData2Juros)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroParcela, pValorPrincipal, pValorJuros, pValorIOC,
                pDataValidade, pDataVencimento, pData1Juros, pData2Juros
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_PARCELAS_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Deletes one installment, identified by proposal and installment number.
        /// </summary>
        public void ExcluirPropostaParcela(int pNumeroProposta, int pNumeroParcela)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroParcela
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_PARCELAS_EXCLUIR, ref lArray);
        }

        /// <summary>
        /// FGTS counterpart of IncluirPropostaParcela carrying only number, due date and value, the
        /// three fields ConsultarFGTSParcelas maps.
        /// </summary>
        public void IncluirPropostaFGTSParcela(int pNumeroProposta, int pNumeroParcela, 
            DateTime pDataVencimento, double pValorParcela)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroParcela, pDataVencimento, pValorParcela
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_FGTS_PARCELAS_INCLUIR, ref lArray);
        }

        /// <summary>
        /// Sends proposal, user and DateTime.Now; the method is void and reads nothing from the
        /// array after the call.
        /// </summary>
        public void IntegrarPropostaNoBackOffice(int pNumeroProposta, int pCodigoUsuario)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pCodigoUsuario, DateTime.Now
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_INTEGRACAO_BACKOFFICE, ref lArray);
        }

        /// <summary>
        /// Paged search sharing its procedure and 23-slot layout with
        /// ConsultarEsteiraConsignadoQtdProposta. The two differ only in the flag slot, "N" here,
        /// in passing pStartRow and pMaxRows instead of zeros, and in taking rows from the result
        /// set rather than a count from the array.
        /// </summary>
        public PropostasEsteira ConsultarEsteiraConsignadoProposta(string pLoginUsuario,
            DateTime pDataInicio, DateTime pDataFim, TipoProposta pTipoProposta, int pNumeroProposta, string pCPF, 
            string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, 
            int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, 
            string pNumeroAtividade, DateTime pDataVencimentoBoleto, string pHistoricoLiberacao, int pStartRow, int pMaxRows)
        {
            PropostasEsteira lRetorno = new PropostasEsteira();
            // The trailing 0 keeps the array the same length as in the count variant, which reads
            // its total from that slot; this variant does not read it.
            object[] lArray = new object[] {
                pLoginUsuario, pDataInicio, pDataFim, 
                ConverterTipoProposta(pTipoProposta), pNumeroProposta, pCPF, pNomeCliente,
                pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pCodigoLoja, pCodigoEmpregador, 
                pSituacaoProposta, pFase, pCodigoEsteira, 
                pNumeroAtividade, pDataVencimentoBoleto, pHistoricoLiberacao,
                "N", 
                pStartRow, pMaxRows, 0
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros
                (PROC_PROPOSTA_CONSULTAR_ESTEIRA_CONSIGNADO, ref lArray);
            // The first table is read with no null or table-count check, so the call requires at
            // least one table; rows are mapped in the order the procedure returns them.
            foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
            {
                lRetorno.Add(PreencherDataSetPropostaEsteiraConsignado(drRetornoRow));
            }
            return lRetorno;
        }

        /// <summary>
        /// Counts the proposals matching the same filters as ConsultarEsteiraConsignadoProposta;
        /// passing identical filter values to both keeps a page list and its total consistent,
        /// since both build the array the same way.
        /// </summary>
        public int ConsultarEsteiraConsignadoQtdProposta(string pLoginUsuario,
            DateTime pDataInicio, DateTime pDataFim, TipoProposta pTipoProposta, int pNumeroProposta, string pCPF, 
            string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, 
            int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, 
            string pNumeroAtividade, DateTime pDataVencimentoBoleto, string pHistoricoLiberacao)
        {
            // "S" in the flag slot, zeros for start row and max rows, and a last slot from which
            // the count is read.
            object[] lArray = new object[] {
                pLoginUsuario, pDataInicio, pDataFim, 
                ConverterTipoProposta(pTipoProposta), pNumeroProposta, pCPF, pNomeCliente,
                pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pCodigoLoja, pCodigoEmpregador, 
                pSituacaoProposta, pFase, pCodigoEsteira, 
                pNumeroAtividade, pDataVencimentoBoleto, pHistoricoLiberacao,
                "S", 
                0, 0, 0
            };
            // Run with ExecutarRequisicao rather than ObterRegistros, so no rows are mapped; only
            // the array after the call is used.
            AcessoTabelasJD.ExecutarRequisicao
                (PROC_PROPOSTA_CONSULTAR_ESTEIRA_CONSIGNADO, ref lArray);

            // Returns the value in slot 23, or 0 if that slot still holds the value sent.
            return Convert.ToInt32(lArray[lArray.Length - 1]);
        }

        /// <summary>
        /// Situation is kept twice, as the enum from ConverterTipoSituacaoProposta and as the raw
        /// PESITPROP text, and TipoProposta goes from the int code to the enum and then to its
        /// description through ConverterDescricaoTipoProposta. Numeric and date columns go through
        /// Convert, which throws on DBNull, so values such as DTVCTOBOL and PRDTALT must be filled;
        /// string columns become empty on DBNull.
        /// </summary>
        private PropostaEsteira PreencherDataSetPropostaEsteiraConsignado(DataRow dr)
        {
            PropostaEsteira lRetorno = new PropostaEsteira()
            {
                NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                NumeroPropostaExterno = Convert.ToString(dr["PRNROPER"]),
                CodigoCliente = Convert.ToInt32(dr["PRCODCLI"]),
                CodigoProponente = Convert.ToInt32(dr["PRCODPROP"]),
                NomeCliente = Convert.ToString(dr["PCNOMECLI"]),
                CPFCliente = Convert.ToString(dr["PCCPF"]),
                NumeroBeneficio = Convert.ToString(dr["PCNRBENEF"]),
                ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                Prazo = Convert.ToInt32(dr["PRQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]),
                SituacaoProposta = ConverterTipoSituacaoProposta(Convert.ToString(dr["PESITPROP"])),
                SituacaoPropostaString = Convert.ToString(dr["PESITPROP"]),
                DataCadastro = Convert.ToDateTime(dr["PRDTCAD"]),
                DataAlteracao = Convert.ToDateTime(dr["PRDTALT"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"]),
                NumeroAtividade = Convert.ToInt32(dr["PENRATIV"]),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
                FaseEsteira = Convert.ToInt32(dr["ETFASE"]),
                ProcessoEsteira = ConverterProcessoEsteira(Convert.ToString(dr["ETPROCESSO"])),
                CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                TipoProposta = ConverterDescricaoTipoProposta(ConverterTipoProposta(Convert.ToInt32(dr["PRTPPROP"]))),
                DataVencimentoBoleto = Convert.ToDateTime(dr["DTVCTOBOL"]),
                CodigoHistoricoLiberacao = Convert.ToString(dr["PTCODHISTLIB"]),
                DescricaoHistoricoLiberacao = Convert.ToString(dr["TLDESCR"]),

            };
            return lRetorno;
        }

        public PropostasSituacao ConsultarSituacaoProposta(int pNumeroProposta, Boolean pUltimaPosicao)
        {
            PropostasSituacao lRetorno = new PropostasSituacao();
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_ESTEIRA_CONSULTAR, ref lArray);
            if (pUltimaPosicao && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                // With pUltimaPosicao only the last row is taken as the current status, which
                // relies on the procedure returning history in ascending order. With no rows the
                // collection comes back empty.
                lRetorno.Add(PreencherDataSetPropostaSituacao(lDsRetorno.Tables[0].Rows[lDsRetorno.Tables[0].Rows.Count - 1]));
            }
            else
            {
                // Reached when pUltimaPosicao is false, giving the full step history in the order
                // the procedure returns it.
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetPropostaSituacao(drRetornoRow));
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// MotivoRecusa is filled by a nested object initializer without new, which sets properties
        /// on the instance PropostaSituacao already holds, so that property must be non-null after
        /// construction or the mapping throws NullReferenceException. PEACAO is converted through
        /// the string form of ConverterTipoAcaoEsteira.
        /// </summary>
        private PropostaSituacao PreencherDataSetPropostaSituacao(DataRow dr)
        {
            PropostaSituacao lRetorno = new PropostaSituacao()
            {
                NumeroProposta = Convert.ToInt32(dr["PENRPROP"]),
                Sequencial = Convert.ToInt32(dr["PENRSEQ"]),
                SituacaoProposta = ConverterTipoSituacaoProposta(Convert.ToString(dr["PESITPROP"])),
                DataSituacao = Convert.ToDateTime(dr["PEDTSIT"]),
                CodigoUsuario = Convert.ToInt32(dr["PEUSUCAD"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"]),
                MotivoRecusa = {
                    CodigoMotivo = Convert.ToInt32(dr["PECODMOTI"]),
                    DescricaoMotivo = Convert.ToString(dr["MRDESCRICAO"])
                },
                NumeroAtividade = Convert.ToInt32(dr["PENRATIV"]),
                Fase = Convert.ToInt32(dr["PEFASE"]),
                AcaoEsteira = ConverterTipoAcaoEsteira(Convert.ToString(dr["PEACAO"])),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
            };
            return lRetorno;
        }

        /// <summary>
        /// The user code is one of the query arguments, not a filter applied here; every returned
        /// row is mapped, and the first table must exist.
        /// </summary>
        public PropostasObservacao ConsultarObservacaoProposta(int pNumeroProposta, int pCodigoUsuario)
        {
            PropostasObservacao lRetorno = new PropostasObservacao();
            object[] lArray = new object[] {
                pNumeroProposta, pCodigoUsuario
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_OBSERVACAO_CONSULTAR, ref lArray);
            foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
            {
                lRetorno.Add(PreencherDataSetPropostaObservacao(drRetornoRow));
            }
            return lRetorno;
        }

        /// <summary>
        /// ObservacaoInterna is true for any OBVISUOBS value above zero, matching the 1 sent by
        /// IncluirObservacaoProposta; zero or a negative value reads as false.
        /// </summary>
        private PropostaObservacao PreencherDataSetPropostaObservacao(DataRow dr)
        {
            PropostaObservacao lRetorno = new PropostaObservacao()
            {
                NumeroProposta = Convert.ToInt32(dr["OBNRPROP"]),
                Sequencial = Convert.ToInt32(dr["OBNRSEQ"]),
                Observacao = Convert.ToString(dr["OBOBS"]),
                DataObservacao = Convert.ToDateTime(dr["OBDTCAD"]),
                CodigoUsuario = Convert.ToInt32(dr["OBUSUCAD"]),
                ObservacaoInterna = Convert.ToInt32(dr["OBVISUOBS"]) > 0,
                LoginUsuario = Convert.ToString(dr["USLOGIN"])
            };

            return lRetorno;
        }

        /// <summary>
        /// Returns null when there is no row, otherwise the first row mapped by
        /// PreencherDataSetProposta, ignoring extra rows. Related data is added by type: transfer
        /// data for Transfer, RefinTransfer and Portabilidade, refin contracts for Refinanciamento,
        /// RefinTransfer, Retencao, RefinPortabilidade and RefinPortabilidadePos. A RefinTransfer
        /// proposal with two contracts costs five calls: proposal, transfer, refin, and one
        /// installment read per contract.
        /// </summary>
        public Proposta ConsultarProposta(int pNumeroProposta)
        {
            Proposta lRetorno = null;
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lRetorno = PreencherDataSetProposta(lDsRetorno.Tables[0].Rows[0]);
                if (lRetorno.TipoProposta == TipoProposta.Transfer ||
                     lRetorno.TipoProposta == TipoProposta.RefinTransfer ||
                     lRetorno.TipoProposta == TipoProposta.Portabilidade)
                {
                    // DadosTransfer becomes null when ConsultarPropostaTransfer finds no row, so
                    // callers still need a null check for these types.
                    lRetorno.DadosTransfer = ConsultarPropostaTransfer(pNumeroProposta);
                }
                if (lRetorno.TipoProposta == TipoProposta.Refinanciamento || 
                    lRetorno.TipoProposta == TipoProposta.RefinTransfer ||
                    lRetorno.TipoProposta == TipoProposta.Retencao ||
                    lRetorno.TipoProposta == TipoProposta.RefinPortabilidade ||
                    lRetorno.TipoProposta == TipoProposta.RefinPortabilidadePos)
                {
                    // DadosRefin is an empty collection, not null, when no refin contracts exist.
                    lRetorno.DadosRefin = ConsultarPropostaDadosRefin(pNumeroProposta);
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// Same flow as ConsultarProposta, but the lookup key is pIDKapMug, so the follow-up reads
        /// use NumeroProposta from the mapped row instead of the argument.
        /// </summary>
        public Proposta ConsultarPropostaKapMug(int pIDKapMug)
        {
            Proposta lRetorno = null;
            object[] lArray = new object[] {
                pIDKapMug
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_KAPMUG, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lRetorno = PreencherDataSetProposta(lDsRetorno.Tables[0].Rows[0]);
                if (lRetorno.TipoProposta == TipoProposta.Transfer ||
                     lRetorno.TipoProposta == TipoProposta.RefinTransfer ||
                     lRetorno.TipoProposta == TipoProposta.Portabilidade)
                {
                    lRetorno.DadosTransfer = ConsultarPropostaTransfer(lRetorno.NumeroProposta);
                }
                if (lRetorno.TipoProposta == TipoProposta.Refinanciamento ||
                    lRetorno.TipoProposta == TipoProposta.RefinTransfer ||
                    lRetorno.TipoProposta == TipoProposta.Retencao ||
                    lRetorno.TipoProposta == TipoProposta.RefinPortabilidade ||
                    lRetorno.TipoProposta == TipoProposta.RefinPortabilidadePos)
                {
                    lRetorno.DadosRefin = ConsultarPropostaDadosRefin(lRetorno.NumeroProposta);
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// Maps only the proposal row; whatever the type, no transfer or refin data is attached,
        /// leaving DadosTransfer and DadosRefin at their defaults.
        /// </summary>
        public Proposta ConsultarPropostaFgts(int pIDFgts)
        {
            Proposta lRetorno = null;
            object[] lArray = new object[] {
                pIDFgts
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_FGTS, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
                lRetorno = PreencherDataSetProposta(lDsRetorno.Tables[0].Rows[0]);
            return lRetorno;
        }

        /// <summary>
        /// Also maps the first row only, with no transfer or refin follow-up reads.
        /// </summary>
        public Proposta ConsultarPropostaNrOper(string pNumeroOperacao)
        {
            Proposta lRetorno = null;
            object[] lArray = new object[] {
                pNumeroOperacao
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_NROPER, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
                lRetorno = PreencherDataSetProposta(lDsRetorno.Tables[0].Rows[0]);
            return lRetorno;
        }

        /// <summary>
        /// The movement type is converted before sending, and each row goes through
        /// PreencherDataSetPropostaHistorico, so the returned Proposta objects carry only figures,
        /// rates, dates and user. An empty table gives an empty collection; the first table must
        /// exist.
        /// </summary>
        public Propostas ConsultarHistoricoProposta(int pNumeroProposta, TipoMovimentoHistoricoProposta pTipoMovimentoHistorico)
        {
            Propostas lRetorno = new Propostas();
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoMovimentoHistoricoProposta(pTipoMovimentoHistorico)
            };

            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_HISTORICO_CONSULTAR, ref lArray);
            foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
            {
                lRetorno.Add(PreencherDataSetPropostaHistorico(drRetornoRow));
            }

            return lRetorno;
        }

        /// <summary>
        /// Attaches transfer data without the type test ConsultarProposta applies, keyed by
        /// NumeroProposta from the returned row rather than by the argument; refin data is never
        /// loaded here.
        /// </summary>
        public Proposta ConsultarPropostaPortabilidade(int pNumeroPropostaRefinPort)
        {
            Proposta lRetorno = null;
            object[] lArray = new object[] {
                pNumeroPropostaRefinPort
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_PORTABILIDADE, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lRetorno = PreencherDataSetProposta(lDsRetorno.Tables[0].Rows[0]);
                lRetorno.DadosTransfer = ConsultarPropostaTransfer(lRetorno.NumeroProposta);
            }
            return lRetorno;
        }

        /// <summary>
        /// Returns null, not an empty collection, when there are no rows, unlike most list reads
        /// here, so callers must test for null. Each row goes through PreencherDataSetProposta, so
        /// this procedure must return the full proposal column set; no transfer or refin data is
        /// attached.
        /// </summary>
        public Propostas ConsultarPropostaEsteira(string pCPF, string pNumeroBeneficio, TipoSituacaoProposta pSituacaoProposta)
        {
            Propostas lRetorno = null;
            object[] lArray = new object[] {
                pCPF, pNumeroBeneficio,
                ConverterTipoSituacaoProposta(pSituacaoProposta)
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lRetorno = new Propostas();
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetProposta(drRetornoRow));
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// Maps the first row only and returns null when none exists. The column-to-property
        /// mapping repeats the Beneficiario block of PreencherDataSetProposta, so a column change
        /// must be made in both places.
        /// </summary>
        public PropostaBeneficiario ConsultarBeneficiarioProposta(int pNumeroProposta)
        {
            PropostaBeneficiario lRetorno = null;
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                DataRow iPBRow = lDsRetorno.Tables[0].Rows[0];
                lRetorno = new PropostaBeneficiario();

                lRetorno.TipoBeneficiario = ConverterTipoBeneficiarioProposta(Convert.ToString(iPBRow["PBTPBNF"]));
                lRetorno.NomeBeneficiario = Convert.ToString(iPBRow["PBNOMEBNF"]);
                lRetorno.CGCBeneficiario = Convert.ToString(iPBRow["PBCGC"]);
                lRetorno.TipoConta = ConverterTipoConta(Convert.ToInt32(iPBRow["PBTPCONTA"]));
                lRetorno.NumeroBanco = Convert.ToString(iPBRow["PBNRBCO"]);
                lRetorno.NumeroAgencia = Convert.ToString(iPBRow["PBNRAGE"]);
                lRetorno.NumeroDVAgencia = Convert.ToString(iPBRow["PBDVAGE"]);
                lRetorno.NumeroConta = Convert.ToString(iPBRow["PBNRCC"]);
                lRetorno.NumeroDVConta = Convert.ToString(iPBRow["PBDVCC"]);
            }
            return lRetorno;
        }

        /// <summary>
        /// Returns null when absent and maps the first row only. NumeroLiberacao, DataCTC and NUCTC
        /// are read here although IncluirPropostaDadosTransf does not send them, and PTDTCTC must
        /// hold a date because Convert.ToDateTime throws on DBNull.
        /// </summary>
        public PropostaTransfer ConsultarPropostaTransfer(int pNumeroProposta)
        {
            PropostaTransfer lRetorno = null;
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_TRANSF_CONSULTAR, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                DataRow iTransferRow = lDsRetorno.Tables[0].Rows[0];
                lRetorno = new PropostaTransfer();

                lRetorno.NumeroProposta = Convert.ToInt32(iTransferRow["PTNRPROP"]);
                lRetorno.NumeroLiberacao = Convert.ToInt32(iTransferRow["PTNRLIB"]);
                lRetorno.CodigoBanco = Convert.ToString(iTransferRow["PTNRBCO"]);
                lRetorno.CodigoDesconto = Convert.ToString(iTransferRow["PTCODDESC"]);
                lRetorno.NumeroContrato = Convert.ToString(iTransferRow["PTNRCONTR"]);
                lRetorno.ValorPMT = Convert.ToDouble(iTransferRow["PTVLRPMT"]);
                lRetorno.LinhaDigitavel = Convert.ToString(iTransferRow["PTLNHDIG"]);
                lRetorno.DataVencimentoBoleto = Convert.ToDateTime(iTransferRow["PTDTVCTOBOL"]);
                lRetorno.ValorBoleto = Convert.ToDouble(iTransferRow["PTVLRBOL"]);
                lRetorno.CodigoHistoricoLiberacao = Convert.ToString(iTransferRow["PTCODHISTLIB"]);
                lRetorno.DataCTC = Convert.ToDateTime(iTransferRow["PTDTCTC"]);
                lRetorno.NUCTC = Convert.ToString(iTransferRow["PTNUCTC"]);
            }
            return lRetorno;
        }

        /// <summary>
        /// Passes the login with the proposal number and maps the first row; the result is null
        /// when no row comes back for that pair, and no transfer or refin data is attached.
        /// </summary>
        public Proposta ConsultarProposta_Usuario(int pNumeroProposta, string pLoginUsuario)
        {
            Proposta lRetorno = null;
            object[] lArray = new object[] {
                pNumeroProposta, pLoginUsuario
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_USUARIO, ref lArray);
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                lRetorno = PreencherDataSetProposta(lDsRetorno.Tables[0].Rows[0]);
            }
            return lRetorno;
        }

        /// <summary>
        /// The Tables.Count test means a result with no tables also yields an empty collection
        /// rather than an exception.
        /// </summary>
        public PropostaDocumentos ConsultarDocumentosProposta(int pNumeroProposta)
        {
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_DOCUMENTOS_CONSULTAR, ref lArray);
            PropostaDocumentos lRetorno = new PropostaDocumentos();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetPropostaDocumento(drRetornoRow));
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// The type filter is the int from ConverterTipoDocumentoInt, the same conversion
        /// IncluirDocumento uses when storing, so a stored document matches only while both go
        /// through that helper.
        /// </summary>
        public PropostaDocumentos ConsultarDocumentosProposta(int pNumeroProposta, TipoDocumento pTipoDocumento)
        {
            object[] lArray = new object[] {
                pNumeroProposta, ConverterTipoDocumentoInt(pTipoDocumento)
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_TIPO, ref lArray);
            PropostaDocumentos lRetorno = new PropostaDocumentos();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetPropostaDocumento(drRetornoRow));
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// Returns a new PropostaDocumento rather than null when the identifier matches nothing, so
        /// absence cannot be detected with a null test. If several rows come back, each overwrites
        /// the previous one and the last row wins.
        /// </summary>
        public PropostaDocumento ConsultarDocumentoProposta(int pIDArquivo)
        {
            object[] lArray = new object[] {
                pIDArquivo
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_ID, ref lArray);
            PropostaDocumento lRetorno = new PropostaDocumento();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno = PreencherDataSetPropostaDocumento(drRetornoRow);
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// All lock rows of one proposal, or an empty collection when there are none.
        /// </summary>
        public PropostaBloqueios ConsultarBloqueioProposta(int pNumeroProposta)
        {
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_BLOQUEIO_CONSULTAR, ref lArray);
            PropostaBloqueios lRetorno = new PropostaBloqueios();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetPropostaBloqueio(drRetornoRow));
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// The empty array calls the procedure with no arguments, and every row it returns is
        /// mapped by PreencherDataSetPropostaBloqueio.
        /// </summary>
        public PropostaBloqueios ConsultarBloqueioLista()
        {
            object[] lArray = new object[] {
                
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_BLOQUEIO_LISTA, ref lArray);
            PropostaBloqueios lRetorno = new PropostaBloqueios();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetPropostaBloqueio(drRetornoRow));
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// For each contract row it makes one more call to ConsultarParcelasPropostaDadosRefin with
        /// the contract number just read, so three contracts cost four procedure calls. The total
        /// and the three partial installment counts are copied from separate columns; nothing here
        /// checks that they add up.
        /// </summary>
        public PropostasRefin ConsultarPropostaDadosRefin(int pNumeroProposta)
        {
            object[] lArray = new object[] {
                pNumeroProposta
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_REFIN_CONSULTAR, ref lArray);
            PropostasRefin lRetorno = new PropostasRefin();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    PropostaRefin iRefin = new PropostaRefin();
                    iRefin.CodigoCliente = Convert.ToString(drRetornoRow["PRCODCLI"]);
                    iRefin.CPF = Convert.ToString(drRetornoRow["PRCPF"]);
                    iRefin.Matricula = Convert.ToString(drRetornoRow["PRMATRICULA"]);
                    iRefin.NumeroContrato = Convert.ToString(drRetornoRow["PRNROPER"]);
                    iRefin.Saldo = Convert.ToDouble(drRetornoRow["PRSALDO"]);
                    iRefin.ValorParcela = Convert.ToDouble(drRetornoRow["PRVLRPARC"]);
                    iRefin.QuantidadeDeParcelas = Convert.ToInt32(drRetornoRow["PRQTDPARC"]);
                    iRefin.QuantidadeParcAVencer = Convert.ToInt32(drRetornoRow["PRQTDPARCAVN"]);
                    iRefin.QuantidadeParcVencidas = Convert.ToInt32(drRetornoRow["PRQTDPARCVCD"]);
                    iRefin.QuantidadeParcAbertas = Convert.ToInt32(drRetornoRow["PRQTDPARCAB"]);
                    // iRefin.NumeroContrato must be assigned before this line, because it is the
                    // contract filter for the installment lookup.
                    iRefin.ParcelasRefin = ConsultarParcelasPropostaDadosRefin(pNumeroProposta, iRefin.NumeroContrato);
                    lRetorno.Add(iRefin);
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// Forwards string.Empty as the contract number to the two-argument overload, which sends
        /// it in the second slot unchanged.
        /// </summary>
        public PropostaRefinParcelas ConsultarParcelasPropostaDadosRefin(int pNumeroProposta)
        {
            return ConsultarParcelasPropostaDadosRefin(pNumeroProposta, string.Empty);
        }
        /// <summary>
        /// Each installment keeps its own contract number from PPNROPER, so callers can group a
        /// result by contract; an empty table gives an empty collection.
        /// </summary>
        public PropostaRefinParcelas ConsultarParcelasPropostaDadosRefin(int pNumeroProposta, string pNumeroContrato)
        {
            object[] lArray = new object[] {
                pNumeroProposta, pNumeroContrato
            };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_REFIN_PARCELAS_CONSULTAR, ref lArray);
            PropostaRefinParcelas lRetorno = new PropostaRefinParcelas();
            if (lDsRetorno.Tables.Count > 0 && lDsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow drRetornoRow in lDsRetorno.Tables[0].Rows)
                {
                    lRetorno.Add(new PropostaRefinParcela()
                    {
                        NumeroContrato = Convert.ToString(drRetornoRow["PPNROPER"]),
                        NumeroParcela = Convert.ToInt32(drRetornoRow["PPNRPARC"]),
                        ValorParcela = Convert.ToDouble(drRetornoRow["PPVLRPARC"]),
                        SaldoParcela = Convert.ToDouble(drRetornoRow["PPSLDPARC"]),
                        DataDeVencimento = Convert.ToDateTime(drRetornoRow["PPDTVCTO"]),
                        ValorConfirmado = Convert.ToDouble(drRetornoRow["PPVLRCONF"]),

                    });
                }
            }
            return lRetorno;
        }

        /// <summary>
        /// ExtensaoArquivo is parsed from stored text by ConverterTipoExtensaoArquivo and
        /// TipoDocumento from an int by ConverterTipoDocumento. DadosCadastro is filled by a nested
        /// initializer without new, so PropostaDocumento must create it in its constructor, and
        /// PDDTALT must hold a date since Convert.ToDateTime throws on DBNull.
        /// </summary>
        private PropostaDocumento PreencherDataSetPropostaDocumento(DataRow dr)
        {
            PropostaDocumento lRetorno = new PropostaDocumento()
            {
                IDArquivo = Convert.ToInt32(dr["PDIDARQ"]),
                NumeroProposta = Convert.ToInt32(dr["PDNRPROP"]),
                NomeArquivo = Convert.ToString(dr["PDNOMEARQ"]),
                ExtensaoArquivo = ConverterTipoExtensaoArquivo(Convert.ToString(dr["PDEXTENSAO"])),
                Tamanho = Convert.ToInt32(dr["PDTAMANHO"]),
                TipoDocumento = ConverterTipoDocumento(Convert.ToInt32(dr["PDTIPODOC"])),
                DadosCadastro = {
                    UsuarioInclusao = Convert.ToString(dr["PDUSUCAD"]),
                     DataDeCadastro = Convert.ToDateTime(dr["PDDTCAD"]),
                    UsuarioAlteracao = Convert.ToString(dr["PDUSUALT"]),
                     DataDeAlteracao = Convert.ToDateTime(dr["PDDTALT"])
		         }
            };

            return lRetorno;
        }

        /// <summary>
        /// The type is read as a string and converted with the string form of
        /// ConverterTipoBloqueioProposta, while IncluirBloqueioProposta sends the enum form's
        /// output; both forms must agree on the codes.
        /// </summary>
        private PropostaBloqueio PreencherDataSetPropostaBloqueio(DataRow dr)
        {
            PropostaBloqueio lRetorno = new PropostaBloqueio()
            {
                NumeroProposta = Convert.ToInt32(dr["PBNRPROP"]),
                TipoBloqueioProposta = ConverterTipoBloqueioProposta(Convert.ToString(dr["PBTPPROP"])),
                CPF = Convert.ToString(dr["PBCPF"]),
                LoginUsuario = Convert.ToString(dr["PBLOGIN"]),
                DataBloqueio = Convert.ToDateTime(dr["PBDTBLOQ"]),
                NumeroAtividade = Convert.ToInt32(dr["PBNRATIV"]),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
            };

            return lRetorno;
        }

        /// <summary>
        /// Maps the full proposal row, including client, bank, origin names, financing table and
        /// beneficiary fields, so every procedure whose rows pass through here must return all
        /// these columns or DataRow indexing throws ArgumentException. PRCADBANCO and PRSAQTOTFGTS
        /// become true only for exactly "S"; "s", "N", empty or DBNull give false. Beneficiario
        /// uses a nested initializer without new, so Proposta must construct that object.
        /// </summary>
        private Proposta PreencherDataSetProposta(DataRow dr)
        {
            Proposta lRetorno = new Proposta()
            {
                NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                TipoProposta = ConverterTipoProposta(Convert.ToInt32(dr["PRTPPROP"])),
                CodigoCliente = Convert.ToInt32(dr["PRCODCLI"]),
                CodigoProponente = Convert.ToInt32(dr["PRCODPROP"]),
                TipoPessoa = ConverterTipoPessoa(Convert.ToString(dr["CLTPFJ"])),
                CPFCliente = Convert.ToString(dr["CLCPFCLI"]),
                NomeCliente = Convert.ToString(dr["CLNOMECLI"]),
                Matricula = Convert.ToString(dr["CLNRBENEF"]),
                ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                ValorIOF = Convert.ToDouble(dr["PRVLRIOF"]),
                ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                Prazo = Convert.ToInt32(dr["PRQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]),
                ValorBruto = Convert.ToDouble(dr["PRVLRBRUTO"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PRVLRLIQ"]),
                ValorCompra = Convert.ToDouble(dr["PRVLRCOMPRA"]),
                ValorRefin = Convert.ToDouble(dr["PRVLRREFIN"]),
                ValorDespesas = Convert.ToDouble(dr["PRVLRDSP"]),
                ValorTC = Convert.ToDouble(dr["PRVLRTC"]),
                ValorComissao = Convert.ToDouble(dr["PRVLRCMSS"]),
                TaxaCLMes = Convert.ToDouble(dr["PRTXCLAM"]),
                TaxaCLAno = Convert.ToDouble(dr["PRTXCLAA"]),
                TaxaAPMes = Convert.ToDouble(dr["PRTXAPAM"]),
                TaxaAPAno = Convert.ToDouble(dr["PRTXAPAA"]),
                TaxaNominalMes = Convert.ToDouble(dr["PRTXNOMAM"]),
                TaxaNominalAno = Convert.ToDouble(dr["PRTXNOMAA"]),
                TaxaCETMes = Convert.ToDouble(dr["PRTXCETAM"]),
                TaxaCETAno = Convert.ToDouble(dr["PRTXCETAA"]),
                Coeficiente = Convert.ToDouble(dr["PRCOEFICIENTE"]),
                CodigoBanco = Convert.ToInt32(dr["PRCODBANCO"]),
                NomeBanco = Convert.ToString(dr["BCNOMEBANCO"]),
                CodigoMatriz = Convert.ToInt32(dr["PRCODMAT"]),
                NomeMatriz = Convert.ToString(dr["MANOMEMAT"]),
                CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                CodigoGerente = Convert.ToInt32(dr["PRCODGER"]),
                NomeGerente = Convert.ToString(dr["GENOMEGER"]),
                CodigoOperador = Convert.ToInt32(dr["PRCODOPE"]),
                NomeOperador = Convert.ToString(dr["OPNOMEOPE"]),
                CodigoLoja = Convert.ToInt32(dr["PRCODLOJA"]),
                NomeLoja = Convert.ToString(dr["LONOMELOJA"]),
                CodigoProduto = Convert.ToInt32(dr["PRCODPRD"]),
                IDTabelaFinanciamento = Convert.ToInt32(dr["PRIDTABFIN"]),
                NumeroTabela = Convert.ToString(dr["PRTABELA"]),
                NomeTabela = Convert.ToString(dr["TFNOMETAB"]),
                DataPrimeiroVencimento = Convert.ToDateTime(dr["PRDT1VCTO"]),
                DataUltimoVencimento = Convert.ToDateTime(dr["PRDTULTVCTO"]),
                NumeroContrato = Convert.ToString(dr["PRNROPER"]),
                NumeroOperacaoConsignada = Convert.ToString(dr["PROPERCONS"]),
                NumeroADE = Convert.ToString(dr["PRADE"]),
                NumeroPropostaRefinPort = Convert.ToInt32(dr["PRRFNPORT"]),
                PropostaCadastradaNoBanco = Convert.ToString(dr["PRCADBANCO"]) == "S",
                PropostaSaqueTotalFGTS = Convert.ToString(dr["PRSAQTOTFGTS"]) == "S",
                IDFgts = Convert.ToString(dr["PRIDFGTS"]),
                DataCadastro = Convert.ToDateTime(dr["PRDTCAD"]),
                DataBase = Convert.ToDateTime(dr["PRDTBASE"]),
                CodigoUsuario = Convert.ToString(dr["PRUSUCAD"]),
                Beneficiario = 
                { 
                    TipoBeneficiario = ConverterTipoBeneficiarioProposta(Convert.ToString(dr["PBTPBNF"])),
                    NomeBeneficiario = Convert.ToString(dr["PBNOMEBNF"]),
                    CGCBeneficiario = Convert.ToString(dr["PBCGC"]),
                    TipoConta = ConverterTipoConta(Convert.ToInt32(dr["PBTPCONTA"])),
                    NumeroBanco = Convert.ToString(dr["PBNRBCO"]),
                    NumeroAgencia = Convert.ToString(dr["PBNRAGE"]),
                    NumeroDVAgencia = Convert.ToString(dr["PBDVAGE"]),
                    NumeroConta = Convert.ToString(dr["PBNRCC"]),
                    NumeroDVConta = Convert.ToString(dr["PBDVCC"]),
                }
            };
            return lRetorno;
        }

        /// <summary>
        /// Reads the history columns into a Proposta, filling only figures, rates, due dates,
        /// registration date and user; TipoProposta, client, origin, beneficiary, DadosTransfer and
        /// DadosRefin keep their defaults. As in the other mappers, a DBNull in any numeric or date
        /// column makes Convert throw.
        /// </summary>
        private Proposta PreencherDataSetPropostaHistorico(DataRow dr)
        {
            Proposta lRetorno = new Proposta()
            {
                NumeroProposta = Convert.ToInt32(dr["PHNRPROP"]),
                ValorSolicitado = Convert.ToDouble(dr["PHVLRSOL"]),
                ValorIOF = Convert.ToDouble(dr["PHVLRIOF"]),
                ValorFinanciado = Convert.ToDouble(dr["PHVLRFIN"]),
                Prazo = Convert.ToInt32(dr["PHQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PHVLRPARC"]),
                ValorBruto = Convert.ToDouble(dr["PHVLRBRUTO"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PHVLRLIQ"]),
                ValorCompra = Convert.ToDouble(dr["PHVLRCOMPRA"]),
                ValorRefin = Convert.ToDouble(dr["PHVLRREFIN"]),
                ValorDespesas = Convert.ToDouble(dr["PHVLRDSP"]),
                ValorTC = Convert.ToDouble(dr["PHVLRTC"]),
                ValorComissao = Convert.ToDouble(dr["PHVLRCMSS"]),
                TaxaCLMes = Convert.ToDouble(dr["PHTXCLAM"]),
                TaxaCLAno = Convert.ToDouble(dr["PHTXCLAA"]),
                TaxaAPMes = Convert.ToDouble(dr["PHTXAPAM"]),
                TaxaAPAno = Convert.ToDouble(dr["PHTXAPAA"]),
                TaxaNominalMes = Convert.ToDouble(dr["PHTXNOMAM"]),
                TaxaNominalAno = Convert.ToDouble(dr["PHTXNOMAA"]),
                TaxaCETMes = Convert.ToDouble(dr["PHTXCETAM"]),
                TaxaCETAno = Convert.ToDouble(dr["PHTXCETAA"]),
                DataPrimeiroVencimento = Convert.ToDateTime(dr["PHDT1VCTO"]),
                DataUltimoVencimento = Convert.ToDateTime(dr["PHDTULTVCTO"]),
                DataCadastro = Convert.ToDateTime(dr["PHDTCAD"]),
                CodigoUsuario = Convert.ToString(dr["PHUSUCAD"])
            };
            return lRetorno;
        }
    }
}
