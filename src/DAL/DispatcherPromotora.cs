/*
 * Reads and writes promoter (Promotora) records through stored procedures, packing positional
 * values into an object array passed by ref to AcessoTabelasJD. Lookups by code, external code,
 * retention external code and store return the first row or null. Lookups by CNPJ and by user, and
 * the paginated list, return a Promotoras list, or null when nothing matches. All of them map rows
 * through PreencherDataSetPromotora, which splits the stored e-mail string back into the list that
 * IncluirPromotora and AlterarPromotora join with ";". The insert, the description lookup and the
 * count take their result from the array's last slot after the call.
 */
using System;
using System.Data;
using System.Linq;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Dados;
using TELVOVIO.Modulos.DML;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe que contém as rotinas de extração de dados para a camada DAL Promotora conforme orientação do 
    /// modelo Dispatcher.
    /// </summary>
    internal class DispatcherPromotora : DispatcherBaseJD
    {
        //Rotinas utilizando StoreProcedures
        private const string PROC_PROMOTORA_CONSULTA_DESCRICAO      = "JD_SP_PROMOTORACONSULTA_DESCRICAO";
        /// <summary>
        /// Every lookup procedure here except the list one feeds PreencherDataSetPromotora, so each
        /// must return all the columns that method reads.
        /// </summary>
        private const string PROC_PROMOTORA_CONSULTA_CODIGO         = "JD_SP_PROMOTORACONSULTA_CODIGO_V2";
        private const string PROC_PROMOTORA_CONSULTA_CODEXT         = "JD_SP_PROMOTORACONSULTA_CODEXT_V2";
        private const string PROC_PROMOTORA_CONSULTA_CODEXTRET      = "JD_SP_PROMOTORACONSULTA_CODEXTRET_V2";
        private const string PROC_PROMOTORA_CONSULTA_CNPJ           = "JD_SP_PROMOTORACONSULTA_CNPJ_V2";
        private const string PROC_PROMOTORA_CONSULTA_USUARIO        = "JD_SP_PROMOTORACONSULTA_USUARIO_V2";
        private const string PROC_PROMOTORA_CONSULTA_LOJA           = "JD_SP_PROMOTORACONSULTA_LOJA_V2";
        private const string PROC_PROMOTORA_CONSULTA_LISTA          = "JD_SP_PROMOTORACONSULTA_LISTA";
        
        private const string PROC_PROMOTORA_INCLUIR                 = "JD_SP_PROMOTORA_INCLUIR_V2";
        private const string PROC_PROMOTORA_ALTERAR                 = "JD_SP_PROMOTORA_ALTERAR_V2";
        private const string PROC_PROMOTORA_ALTERARSTATUS           = "JD_SP_PROMOTORA_ALTERARSTATUS";
        
        /// <summary>
        /// Shared by the paginated list and its count; the "N"/"S" slot chooses between rows and a
        /// total.
        /// </summary>
        private const string PROC_PROMOTORA_CONSULTA_PAGINADA_USUARIO       = "JD_SP_PROMOTORACONSULTA_PAG_USUARIO_V2";

        public DispatcherPromotora() { }

        /// <summary>
        /// Método responsável acessar o banco de dados e retornar o registro correspondente à promotora desejada
        /// </summary>
        /// <param name="pCodigoPromotora"></param>
        /// <returns>Promotora</returns>
        public Promotora ConsultarPromotora_Codigo(int pCodigoPromotora)
        {
            // Stays null unless the procedure returns at least one row, and only the first row is
            // mapped.
            Promotora promo = null;
            object[] lstParams = new object[]{
                                   pCodigoPromotora
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CODIGO, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                promo = PreencherDataSetPromotora(ds.Tables[0].Rows[0]);
            }

            return promo;
        }

        public string ConsultarDescricaoPromotora(int pCodigoPromotora)
        {
            // Same pattern as the product description: an 80-space placeholder sits in the last
            // slot, and the description is read from it after the call. The returned DataSet is
            // ignored.
            object[] lstParams = new object[]{
                                   pCodigoPromotora,
                                   string.Empty.PadLeft(80,' ')
            };

            AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_DESCRICAO, ref lstParams);

            return Convert.ToString(lstParams[lstParams.Length - 1]);
        }

        /// <summary>
        /// Rotina de consulta por codigo externo
        /// </summary>
        /// <param name="pCodigoExterno"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_CodigoExterno(string pCodigoExterno)
        {
            Promotora promo = null;
            object[] lstParams = new object[]{
                                   pCodigoExterno
            };

            // Matches on the external code string, the value PreencherDataSetPromotora reads from
            // PRCODEXT into CodigoBanco.
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CODEXT, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                promo = PreencherDataSetPromotora(ds.Tables[0].Rows[0]);
            }

            return promo;
        }
        /// <summary>
        /// Rotina de consulta por codigo externo retenção
        /// </summary>
        /// <param name="pCodigoExternoRetencao"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_CodigoExternoRetencao(string pCodigoExternoRetencao)
        {
            Promotora promo = null;
            object[] lstParams = new object[]{
                                   pCodigoExternoRetencao
            };

            // Matches on the retention external code, the value read from PRCODEXTRET into
            // CodigoBancoRetencao.
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CODEXTRET, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                promo = PreencherDataSetPromotora(ds.Tables[0].Rows[0]);
            }

            return promo;
        }

        /// <summary>
        /// Rotina de consulta por CNPJ
        /// </summary>
        /// <param name="pCNPJ"></param>
        /// <returns></returns>
        public Promotoras ConsultarPromotora_CNPJ(string pCNPJ)
        { 
            // Unlike the single-record lookups, every returned row is mapped. The result is null,
            // not an empty list, when none match.
            Promotoras promo = null;
            object[] lstParams = new object[]{
                                   pCNPJ
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_CNPJ, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                promo = new Promotoras();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    promo.Add(PreencherDataSetPromotora(dr));
                }
            }

            return promo;
        }

        /// <summary>
        /// Rotina de consulta por usuario
        /// </summary>
        /// <param name="pCodigoMatriz"></param>
        /// <param name="pLoginUsuario"></param>
        /// <returns></returns>
        public Promotoras ConsultarPromotora_Usuario(int pCodigoMatriz, string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            Promotoras promo = null;
            // The situation is passed through TiposConsig.ConverterTipoSituacao, the same
            // converter AlterarStatus and ConsultarListaPromotoras use.
            object[] lstParams = new object[] { 
                                    pCodigoMatriz,
                                    pLoginUsuario,
                                    TiposConsig.ConverterTipoSituacao(pSituacao)
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_USUARIO, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                promo = new Promotoras();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    promo.Add(PreencherDataSetPromotora(dr));
                }
            }

            return promo;
        }

        /// <summary>
        /// Rotina de consulta por codigo de loja
        /// </summary>
        /// <param name="pCodigoLoja"></param>
        /// <returns></returns>
        public Promotora ConsultarPromotora_Loja(int pCodigoLoja)
        {
            // Returns the first matching row, or null when the store yields none.
            Promotora promo = null;
            object[] lstParams = new object[] { 
                                    pCodigoLoja
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_LOJA, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                promo = PreencherDataSetPromotora(ds.Tables[0].Rows[0]);
            }

            return promo;
        }

        /// <summary>
        /// Método que realiza a chamada da StoreProcedure que inclui uma nova promotora. Retorna o código da 
        /// promotora incluida na base de dados
        /// </summary>
        /// <param name="pPromo"></param>
        /// <returns>Promotora (Codigo)</returns>
        public int IncluirPromotora(Promotora pPromo)
        {
            // Joins the non-blank addresses, each followed by ";". For ["a@x", " ", "b@y"] the
            // value is "a@x;b@y;". Whitespace entries are dropped, and an empty list gives an
            // empty string. Email itself must not be null, since Count is read first.
            string _email = string.Empty;
            if (pPromo.Email.Count > 0)
            {
                foreach (string email in pPromo.Email)
                {
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        _email += email + ";";
                    }
                }
            }

            // The slots are positional. MatrizPromotora, EnderecoComercial, both phones and
            // DadosCadastro are dereferenced, so none may be null. CNPJ and CodigoPlano are sent
            // only here; AlterarPromotora does not pass them.
            object[] lstParams = new object[]{
                                   pPromo.MatrizPromotora.Codigo,
                                   pPromo.NomePromotora,
                                   pPromo.CNPJ,
                                   pPromo.EnderecoComercial.CEP,
                                   pPromo.EnderecoComercial.Logradouro,
                                   pPromo.EnderecoComercial.Numero,
                                   pPromo.EnderecoComercial.Complemento,
                                   pPromo.EnderecoComercial.Bairro,
                                   pPromo.EnderecoComercial.Cidade,
                                   pPromo.EnderecoComercial.UF,
                                   pPromo.TelefoneComercial.DDD,
                                   pPromo.TelefoneComercial.NumeroTelefone,
                                   pPromo.TelefoneCelular.DDD,
                                   pPromo.TelefoneCelular.NumeroTelefone,
                                   _email,
                                   pPromo.CodigoPlano,
                                   pPromo.ValorMeta,
                                   pPromo.CodigoBanco,
                                   pPromo.CodigoBancoRetencao,
                                   (pPromo.PromotoraRetencao ? "S" : "N"),
                                   pPromo.CodigoPVRetencao,
                                   pPromo.DadosCadastro.UsuarioInclusao,
                                   0 /* codigo gerado na inclusão */
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_INCLUIR, ref lstParams);

            // The new promoter code is read from the last slot, which held 0 before the call.
            return Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }

        /// <summary>
        /// Método que realiza a chamada da StoreProcedure que altera uma promotora por meio do código da mesma passado por parâmetro.
        /// </summary>
        /// <param name="pPromo"></param>
        public void AlterarPromotora(Promotora pPromo)
        {
            // Same join as IncluirPromotora. A list read through PreencherDataSetPromotora carries
            // a trailing empty entry, which this skips, so the stored string does not grow with
            // each save.
            string _email = string.Empty;
            if (pPromo.Email.Count > 0)
            {
                foreach (string email in pPromo.Email)
                {
                    if (!string.IsNullOrWhiteSpace(email))
                    {
                        _email += email + ";";
                    }
                }
            }

            // Led by pPromo.Codigo to select the row. It leaves out CNPJ and CodigoPlano, and
            // records UsuarioAlteracao instead of UsuarioInclusao. There is no output slot, so
            // nothing is read back.
            object[] lstParams = new object[]{
                                   pPromo.Codigo,
                                   pPromo.MatrizPromotora.Codigo,
                                   pPromo.NomePromotora,
                                   pPromo.EnderecoComercial.CEP,
                                   pPromo.EnderecoComercial.Logradouro,
                                   pPromo.EnderecoComercial.Numero,
                                   pPromo.EnderecoComercial.Complemento,
                                   pPromo.EnderecoComercial.Bairro,
                                   pPromo.EnderecoComercial.Cidade,
                                   pPromo.EnderecoComercial.UF,
                                   pPromo.TelefoneComercial.DDD,
                                   pPromo.TelefoneComercial.NumeroTelefone,
                                   pPromo.TelefoneCelular.DDD,
                                   pPromo.TelefoneCelular.NumeroTelefone,                              
                                   _email,
                                   pPromo.ValorMeta,
                                   pPromo.CodigoBanco,
                                   pPromo.CodigoBancoRetencao,
                                   (pPromo.PromotoraRetencao ? "S" : "N"),
                                   pPromo.CodigoPVRetencao,
                                   pPromo.DadosCadastro.UsuarioAlteracao
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_ALTERAR, ref lstParams);
        }

        /// <summary>
        /// Método que realiza a chamada da StoreProcedure que altera o status de uma promotora por meio do código da mesma passado por parâmetro.
        /// </summary>
        /// <param name="pStatus"></param>
        /// <param name="pCodigoPromotora"></param>
        public void AlterarStatus(int pCodigoPromotora, TiposConsig.TipoSituacao pStatus)
        {
            // Changes only the status. The situation value goes through the same converter as the
            // user lookup.
            object[] lstParams = new object[]{
                                   pCodigoPromotora,
                                   TiposConsig.ConverterTipoSituacao(pStatus)
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_ALTERARSTATUS, ref lstParams);
        }

        /// <summary>
        /// Método responsável acessar o banco de dados e retornar a lista de promotoras correspondentes ao usuario e à matriz, com paginação.
        /// </summary>
        /// <param name="pLoginUsuario"></param>
        /// <param name="pCodigo"></param>
        /// <param name="pFiltroNome"></param>
        /// <param name="pCodigoMatriz"></param>
        /// <param name="pStatus"></param>
        /// <param name="pStartRow"></param>
        /// <param name="pMaxRows"></param>
        /// <returns>Lista de promotoras</returns>
        public Promotoras ConsultarPromotora_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pCodigoMatriz, string pStatus, int pStartRow, int pMaxRows)
        {
            Promotoras promo = null;
            // The filters come before the "N" flag that asks for rows. pStartRow and pMaxRows
            // choose the page, and the trailing 0 is the slot only the count method reads.
            // pCodigoMatriz and pStatus are strings here and are passed without conversion.
            object[] lstParams = new object[]{
                                   pLoginUsuario,
                                   pCodigo,
                                   pFiltroNome,
                                   pCodigoMatriz,
                                   pStatus,
                                   "N",
                                   pStartRow, 
                                   pMaxRows,
                                   0
            };

            DataSet ret = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_PAGINADA_USUARIO, ref lstParams);

            // Null, not an empty list, when the requested page has no rows.
            if (ret.Tables.Count > 0 && ret.Tables[0].Rows.Count > 0)
            {
                promo = new Promotoras();

                foreach (DataRow dr in ret.Tables[0].Rows)
                {
                    promo.Add(PreencherDataSetPromotora(dr));
                }
            }

            return promo;
        }

        public int ConsultarPromotora_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pCodigoMatriz, string pStatus)
        {
             // Call with the same five filters as ConsultarPromotora_ListaPaginada so the total
             // matches its pages. The page bounds are 0 because no rows are wanted.
             object[] lstParams = new object[]{
                                   pLoginUsuario,
                                   pCodigo,
                                   pFiltroNome,
                                   pCodigoMatriz,
                                   pStatus,
                                   "S", /* indica que deseja apenas a contagem de registros */
                                   0,
                                   0,
                                   0 /* quantidade de registros retornados */
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROMOTORA_CONSULTA_PAGINADA_USUARIO, ref lstParams);

            // The total is read from the last slot after the call; for example, 12 matching
            // promoters return 12.
            return Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }


        /// <summary>
        /// Rotina que preenche e objeto Promotora
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private Promotora PreencherDataSetPromotora(DataRow dr)
        {
            // MatrizPromotora, EnderecoComercial, both phones and DadosCadastro are written to
            // without being created here, so the Promotora constructor must supply them.
            Promotora promo = new Promotora();

            // Caracter.StrZ is applied with 6 to both the matrix code and the promoter code, each
            // read as a string.
            promo.MatrizPromotora.Codigo = Caracter.StrZ(Convert.ToString(dr["PRCODMAT"]), 6);
            promo.Codigo = Caracter.StrZ(Convert.ToString(dr["PRCODPROM"]), 6);
            promo.NomePromotora = Convert.ToString(dr["PRNOMEPROM"]);
            promo.CNPJ = Convert.ToString(dr["PRCNPJ"]);
            // The address type is fixed to Comercial because the columns read below are the
            // commercial ones.
            promo.EnderecoComercial.TipoEndereco = TiposConsig.TipoEndereco.Comercial;
            promo.EnderecoComercial.CEP = Convert.ToString(dr["PRCEPCOM"]);
            promo.EnderecoComercial.Logradouro = Convert.ToString(dr["PRENDCOM"]);
            promo.EnderecoComercial.Numero = Convert.ToString(dr["PRNRENDCOM"]);
            promo.EnderecoComercial.Complemento = Convert.ToString(dr["PRCMPLTOCOM"]);
            promo.EnderecoComercial.Bairro = Convert.ToString(dr["PRBAICOM"]);
            promo.EnderecoComercial.Cidade = Convert.ToString(dr["PRCIDCOM"]);
            promo.EnderecoComercial.UF = Convert.ToString(dr["PRUFCOM"]);
            promo.TelefoneComercial.DDD = Convert.ToString(dr["PRDDDCOM"]);
            promo.TelefoneComercial.NumeroTelefone = Convert.ToString(dr["PRFONECOM"]);
            promo.TelefoneCelular.DDD = Convert.ToString(dr["PRDDDCEL"]);
            promo.TelefoneCelular.NumeroTelefone = Convert.ToString(dr["PRFONECEL"]);
            // Splitting reverses the ";" join used on write. A stored "a@x;b@y;" yields ["a@x",
            // "b@y", ""], keeping the trailing empty entry. An empty or null column yields a
            // single empty entry.
            string[] emails = Convert.ToString(dr["PREMAIL"]).Split(';');
            promo.Email = emails.ToList();            
            // Ativo and PromotoraRetencao are true only when the column equals
            // Constantes.CondicaoSim; any other value gives false.
            promo.Ativo = Convert.ToString(dr["PRATIVO"]) == Constantes.CondicaoSim;
            promo.CodigoPlano = Convert.ToInt32(dr["PRCODPLANO"]);
            promo.ValorMeta = Convert.ToDouble(dr["PRVLRMETA"]);
            promo.CodigoBanco = Convert.ToString(dr["PRCODEXT"]);
            promo.CodigoBancoRetencao = Convert.ToString(dr["PRCODEXTRET"]);
            promo.PromotoraRetencao = Convert.ToString(dr["PRRETENCAO"]) == Constantes.CondicaoSim;
            promo.CodigoPVRetencao = Convert.ToInt32(dr["PRCODPVRET"]);
            // Date and integer columns must not be DBNull, as Convert.ToDateTime and
            // Convert.ToInt32 throw InvalidCastException on it.
            promo.DadosCadastro.DataDeCadastro = Convert.ToDateTime(dr["PRDTCAD"]);
            promo.DadosCadastro.UsuarioInclusao = Convert.ToString(dr["PRUSUCAD"]);
            promo.DadosCadastro.DataDeAlteracao = Convert.ToDateTime(dr["PRDTALT"]);
            promo.DadosCadastro.UsuarioAlteracao = Convert.ToString(dr["PRUSUALT"]);

            return promo;
        }


        /// <summary>
        /// Rotina que consulta a lista de promotoras ativas
        /// </summary>
        /// <returns></returns>
        public CmssPromotoras ConsultarListaPromotoras()
        {
            // Returns an empty list, never null, when nothing comes back. Only the active
            // situation is requested.
            CmssPromotoras promoListaCnpj = new CmssPromotoras();
            object[] lstParams = new object[]
                {
                    TiposConsig.ConverterTipoSituacao(TiposConsig.TipoSituacao.Ativo)
                };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROMOTORA_CONSULTA_LISTA, ref lstParams);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only code, name and CNPJ are mapped, into the lighter CmssPromotora, so this
                    // procedure needs just those three columns.
                    promoListaCnpj
                              .Add(new CmssPromotora()
                                {
                                    CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                                    NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                                    CNPJ = Convert.ToString(dr["PRCNPJ"])
                                     
                                });
                }
            }
            return promoListaCnpj;
        }

    }
}
