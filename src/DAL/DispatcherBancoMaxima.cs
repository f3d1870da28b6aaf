/*
 * Wraps the stored procedures used for Maxima: it stores and reads a token with its expiry, logs
 * request and response XML per proposal, records and reads the proposal's Maxima numbers, reads a
 * document checklist, maintains bank account data and reads a refinance rate per CPF. Each method
 * builds a positional object array and hands it to AcessoTabelasJD. The result is then ignored,
 * read back from the array's last slot, or mapped from the first table of the returned DataSet
 * into DML objects. Every query method returns null rather than an empty object when no row comes
 * back, so callers must null-check.
 */
using System;
using System.Data;

using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherBancoMaxima : DispatcherBaseJD
    {
        /// <summary>
        /// Each public method below calls exactly one of these names. The three bank entries point
        /// at _V2 procedures, which receive the fourteen positional values built in IncluirBanco
        /// and AlterarBanco.
        /// </summary>
        private const string PROC_MAXIMA_REQUEST_INCLUIR = "JD_SP_MAXIMA_REQUEST_INCLUIR";
        private const string PROC_MAXIMA_RESPONSE_INCLUIR = "JD_SP_MAXIMA_RESPONSE_INCLUIR";
        private const string PROC_MAXIMA_PROPOSTA_INCLUIR = "JD_SP_MAXIMA_PROPOSTA_INCLUIR";
        private const string PROC_MAXIMA_PROPOSTA_CONSULTAR = "JD_SP_MAXIMA_PROPOSTA_CONSULTAR";
        private const string PROC_MAXIMA_GED_CONSULTAR = "JD_SP_MAXIMA_GED_CONSULTAR";
        private const string PROC_MAXIMA_BANCOS_CONSULTAR = "JD_SP_MAXIMA_BANCOS_CONSULTAR_V2";
        private const string PROC_MAXIMA_BANCOS_INCLUIR = "JD_SP_MAXIMA_BANCOS_INCLUIR_V2";
        private const string PROC_MAXIMA_BANCOS_ALTERAR = "JD_SP_MAXIMA_BANCOS_ALTERAR_V2";
        private const string PROC_MAXIMA_TOKEN_INCLUIR = "JD_SP_MAXIMA_TOKEN_INCLUIR";
        private const string PROC_MAXIMA_TOKEN_CONSULTAR = "JD_SP_MAXIMA_TOKEN_CONSULTAR";
        private const string PROC_MAXIMA_CPF_REFIN_CONSULTAR = "JD_SP_MAXIMA_CPF_REFIN_CONSULTAR";

        public void IncluirToken(string pToken, DateTime pDataValidade)
        {
            object[] objParametros = new object[] {
                pToken, pDataValidade
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_TOKEN_INCLUIR, ref objParametros);
        }

        /// <summary>
        /// Calls the token query with no arguments and maps only the first row, so the procedure's
        /// row order decides which token is returned when several exist. It returns null when the
        /// DataSet is null or its first table is empty.
        /// </summary>
        public MaximaToken ConsultarToken()
        {
            object[] objParametros = new object[] { };

            DataSet dsToken = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_TOKEN_CONSULTAR, ref objParametros);
            MaximaToken objToken = null;

            if (dsToken != null && dsToken.Tables[0].Rows.Count > 0)
            {
                objToken = new MaximaToken();

                objToken.IDToken = Convert.ToString(dsToken.Tables[0].Rows[0]["MTTOKEN"]);
                // Convert.ToDateTime throws on a NULL MTDTVAL, because DBNull cannot be converted
                // to DateTime.
                objToken.DataDeValidade = Convert.ToDateTime(dsToken.Tables[0].Rows[0]["MTDTVAL"]);
            }            

            return objToken;
        }

        /// <summary>
        /// Returns the id produced by the request insert. IncluirRetornoBancoMaxima takes that id
        /// as pIdRequisicao, so a request must be logged before its response can be paired with it.
        /// </summary>
        public int IncluirRequisicaoBancoMaxima(int pNumeroProposta,
            string pLoginUsuario, TiposConsig.MetodosAPI pMetodo, string pXML)
        {
            DateTime dtHoraCadastro = DateTime.Now;
            int iRetorno = 0;

            // Values carry no names, so their order decides which procedure argument each one
            // fills. iRetorno (0) sits last only to occupy the output slot, and the timestamp is
            // the application's local clock.
            object[] objParametros = new object[] {
                pNumeroProposta, 
                pLoginUsuario, 					
                TiposConsig.ConverterMetodosAPI(pMetodo), 
                pXML, 
                dtHoraCadastro,
                iRetorno				
			};

            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_REQUEST_INCLUIR, ref objParametros);

            // The code relies on the call writing the procedure's output back into the array it
            // received by ref. If nothing is written, the method returns the 0 it sent.
            iRetorno = Convert.ToInt32(objParametros[objParametros.Length - 1]);

            return iRetorno;
        }

        public void IncluirRetornoBancoMaxima(int pNumeroProposta,
            int pIdRequisicao, string pXML)
        {
            DateTime dtHoraCadastro = DateTime.Now;

            object[] objParametros = new object[] {
					pNumeroProposta, 					
					pIdRequisicao,
					pXML,					
					dtHoraCadastro
				};

            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_RESPONSE_INCLUIR, ref objParametros);
        }

        /// <summary>
        /// The situation enum is converted by TiposConsig before sending.
        /// ConsultarPropostaBancoMaxima later converts it back from a string column.
        /// </summary>
        public void IncluirPropostaBancoMaxima(int pNumeroProposta, string pNumeroPropostaMaxima,
                string pNumeroContratoMaxima, string pLoginUsuario, TiposConsig.TipoSituacaoProposta pSituacaoProposta)
        {
            DateTime dtHoraCadastro = DateTime.Now;           

            object[] objParametros = new object[] {
					pNumeroProposta,
                    pNumeroPropostaMaxima,
                    pNumeroContratoMaxima,
					pLoginUsuario,                    
					TiposConsig.ConverterTipoSituacaoProposta(pSituacaoProposta),
					dtHoraCadastro
				};

            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_PROPOSTA_INCLUIR, ref objParametros);
        }

        /// <summary>
        /// TiposConsig.ConverterTipoProposta is used here in both directions, overloaded on the
        /// enum and on int. Every row becomes a MaximaGED, and the method returns null, not an
        /// empty list, when the first table has no rows.
        /// </summary>
        public MaximaGEDLista ConsultarCheckListGEDMaxima(TiposConsig.TipoProposta pTipoProposta)
        {
            object[] objParametros = new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta) };

            DataSet dsCheckList = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_GED_CONSULTAR, ref objParametros);
            MaximaGEDLista objCheckList = null;

            if (dsCheckList.Tables[0].Rows.Count > 0)
            {
                objCheckList = new MaximaGEDLista();

                foreach (DataRow dr in dsCheckList.Tables[0].Rows)
                {
                    objCheckList.Add(new MaximaGED()
                    {
                        TipoProposta = TiposConsig.ConverterTipoProposta(Convert.ToInt32(dr["MGTPPROP"])),
                        TipoDocumento = TiposConsig.ConverterTipoDocumento(Convert.ToInt32(dr["MGTIPODOC"])),
                        SequencialBanco = Convert.ToInt32(dr["MGSEQBANCO"])
                    });
                }
            }

            return objCheckList;
        }

        public MaximaProposta ConsultarPropostaBancoMaxima(int pNumeroProposta)
        {
            object[] objParametros = new object[] {                
					pNumeroProposta
				};

            DataSet dsPropostaMaxima = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_PROPOSTA_CONSULTAR, ref objParametros);
            MaximaProposta objPropostaMaxima = null;
            
            if (dsPropostaMaxima.Tables[0].Rows.Count > 0)
            {
                objPropostaMaxima = new MaximaProposta();

                // Every field comes from the first row, including PRTPPROP alongside the MR
                // columns. A NULL in an int or date column makes Convert throw, while NULL text
                // columns become empty strings.
                objPropostaMaxima.NumeroProposta = Convert.ToInt32(dsPropostaMaxima.Tables[0].Rows[0]["MRNRPROP"]);
                objPropostaMaxima.NumeroPropostaMaxima = Convert.ToString(dsPropostaMaxima.Tables[0].Rows[0]["MRNRPROPMAX"]);
                objPropostaMaxima.NumeroContratoMaxima = Convert.ToString(dsPropostaMaxima.Tables[0].Rows[0]["MRNROPERMAX"]);                
                objPropostaMaxima.DataCadastro = Convert.ToDateTime(dsPropostaMaxima.Tables[0].Rows[0]["MRDTCAD"]);
                objPropostaMaxima.LoginCadastro = Convert.ToString(dsPropostaMaxima.Tables[0].Rows[0]["MRUSUCAD"]);
                objPropostaMaxima.SituacaoProposta = TiposConsig.ConverterTipoSituacaoProposta(Convert.ToString(dsPropostaMaxima.Tables[0].Rows[0]["MRSITPROP"]));
                objPropostaMaxima.TipoProposta = TiposConsig.ConverterTipoProposta(Convert.ToInt32(dsPropostaMaxima.Tables[0].Rows[0]["PRTPPROP"]));
            }            

            return objPropostaMaxima;
        }
        
        public MaximaBanco ConsultaDadosBanco(int pNumeroBanco)
        {
            object[] objParametros = new object[] {
					pNumeroBanco
				};

            DataSet dsBancos = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_BANCOS_CONSULTAR, ref objParametros);
            MaximaBanco objBanco = null;
            
            if (dsBancos.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsBancos.Tables[0].Rows[0];

                // Ativo, PermiteTransfer and PermitePortabilidade stay as raw strings.
                // BancoDigital is true only for an exact, case-sensitive "S", so "s" or " S" gives
                // false.
                objBanco = new MaximaBanco()
                {
                    CodigoBanco = Convert.ToString(dr["MBNRBCO"]),
                    NomeBanco = Convert.ToString(dr["MBNOMEBCO"]),
                    CNPJ = Convert.ToString(dr["MBCNPJ"]),
                    TipoConta = TiposConsig.ConverterTipoConta(Convert.ToInt32(dr["MBTPCONTA"])),
                    NumeroBanco = Convert.ToString(dr["MBBANCO"]),
                    Agencia = Convert.ToString(dr["MBAGENCIA"]),
                    AgenciaDV = Convert.ToString(dr["MBAGENCIADV"]),
                    Conta = Convert.ToString(dr["MBCONTA"]),
                    ContaDV = Convert.ToString(dr["MBCONTADV"]),
                    CodigoOperacao = Convert.ToString(dr["MBCODOPE"]),
                    Ativo = Convert.ToString(dr["MBATIVO"]),
                    PermiteTransfer = Convert.ToString(dr["MBTRANSFER"]),
                    PermitePortabilidade = Convert.ToString(dr["MBPORTAB"]),
                    BancoDigital = Convert.ToString(dr["MBDIGITAL"]) == "S"
                };
            }
            
            return objBanco;
        }
        
        /// <summary>
        /// Every flag, including pBancoDigital, is sent as a string. For ConsultaDadosBanco to
        /// report BancoDigital as true, the stored value has to compare equal to "S".
        /// </summary>
        public void IncluirBanco(int pNumeroBanco, string pNomeBanco, string pCNPJ, TiposConsig.TipoConta pTipoConta, 
            string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, 
            string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital)
        {
            object[] objParametros = new object[] {
					pNumeroBanco,
					pNomeBanco,
					pCNPJ,
					TiposConsig.ConverterTipoConta(pTipoConta),
					pBanco,
					pAgencia,
					pAgenciaDV,
					pConta,
					pContaDV,
					pCodigoOperacao,
					pAtivo,
                    pPermiteTransfer,
                    pPermitePortabilidade,
                    pBancoDigital
				};


            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_BANCOS_INCLUIR, ref objParametros);
        }

        /// <summary>
        /// Builds the same fourteen-value array as IncluirBanco and differs only in the procedure
        /// called, so any change to one parameter list has to be mirrored in the other.
        /// </summary>
        public void AlterarBanco(int pNumeroBanco, string pNomeBanco, string pCNPJ, TiposConsig.TipoConta pTipoConta,
            string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV,
            string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital)
        {
            object[] objParametros = new object[] {
					pNumeroBanco,
					pNomeBanco,
					pCNPJ,
					TiposConsig.ConverterTipoConta(pTipoConta),
					pBanco,
					pAgencia,
					pAgenciaDV,
					pConta,
					pContaDV,
					pCodigoOperacao,
					pAtivo,
                    pPermiteTransfer,
                    pPermitePortabilidade,
                    pBancoDigital
				};


            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_BANCOS_ALTERAR, ref objParametros);
        }

        public MaximaCPFRefin ConsultarCPFRefin(string pCPF)
        {
            object[] objParametros = new object[] {
					pCPF
				};

            DataSet dsCPFRefin = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_CPF_REFIN_CONSULTAR, ref objParametros);
            MaximaCPFRefin objCPFRefin = null;
            
            if (dsCPFRefin.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsCPFRefin.Tables[0].Rows[0];

                objCPFRefin = new MaximaCPFRefin()
                {
                    CPF = Convert.ToString(dr["MRCPF"]),
                    TaxaRefin = Convert.ToDouble(dr["MRTAXA"])
                };
            }
            
            return objCPFRefin;
        }
    }
}
