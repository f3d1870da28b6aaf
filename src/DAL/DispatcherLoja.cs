using System;
using System.Data;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe que representa o Acesso à Tabela de Loja.
    /// </summary>
    internal class DispatcherLoja : DispatcherBaseJD
    {
        /// <summary>
        /// These names must match the stored procedures in the database exactly. Some carry a _V2
        /// suffix, and each call's parameter array is built in that procedure's parameter order.
        /// </summary>
        private const string PROC_LOJA_CONSULTA_CODIGO = "JD_SP_LOJACONSULTA_CODIGO_V2";
        private const string PROC_LOJA_CONSULTA_DESCRICAO = "JD_SP_LOJACONSULTA_DESCRICAO";
        private const string PROC_LOJA_CONSULTA_RETENCAO = "JD_SP_LOJACONSULTA_RETENCAO";
        private const string PROC_LOJA_CONSULTA_CNPJ = "JD_SP_LOJACONSULTA_CNPJ_V2";
        private const string PROC_LOJA_CONSULTA_USUARIO = "JD_SP_LOJACONSULTA_USUARIO_V2";
        private const string PROC_LOJA_PRODUTO_CONSULTA_USUARIO = "JD_SP_LOJAPRODUTOCONSULTA_USUARIO_V2";
        private const string PROC_LOJA_PRODUTO_CONSULTA_OPERADOR = "JD_SP_LOJAPRODUTOCONSULTA_OPERADOR_V2";
        private const string PROC_LOJA_INCLUIR = "JD_SP_LOJA_INCLUIR_V2";
        private const string PROC_LOJA_ALTERAR = "JD_SP_LOJA_ALTERAR_V2";
        private const string PROC_LOJA_ALTERARSTATUS = "JD_SP_LOJA_ALTERAR_V2STATUS";
        private const string PROC_LOJA_CONSULTA_PAGINADA_USUARIO = "JD_SP_LOJACONSULTA_PAG_USUARIO_V2";

        /// <summary>
        /// Consulta uma loja na tabela do SQL Server pelo identificador
        /// </summary>
        public Loja ConsultarLoja_Codigo(int pCodigoLoja)
        {
            // Inicializa variáveis de retorno
            Loja lRetLoja = null;
            // Recupera os dados da composição da Loja pelo seu código
            var aParam = new object[] { pCodigoLoja };
            // Only the first row of the first table is used, so if the procedure returns several
            // rows for one code, the rest are dropped.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_CODIGO, ref aParam);
            // When there is no table or no row, this method returns null rather than throwing, so
            // callers must test for null.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // The full mapper needs every column it reads. A procedure that omits one fails
                // here with a column error, not with an empty Loja.
                lRetLoja = PreencherDataSetLoja(dsPesquisa.Tables[0].Rows[0]);
            }
            // Retorna a pesquisa
            return lRetLoja;
        }

        /// <summary>
        /// Consulta a descrição de uma loja na tabela do SQL Server pelo identificador
        /// </summary>
        public string ConsultarDescricaoLoja(int pCodigoLoja)
        {
            // Recupera os dados da composição da Loja pelo seu código
            var aParam = new object[] { pCodigoLoja, string.Empty.PadLeft(80, ' ') };
            // The returned DataSet is ignored because the description comes back through the
            // parameter array. The last slot, sized with 80 spaces, is read after the call, so it
            // must stay last.
            AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_DESCRICAO, ref aParam);
            // Retorna a pesquisa
            return Convert.ToString(aParam[aParam.Length - 1]);
        }

        /// <summary>
        /// Consulta as lojas na tabela do SQL Server pelo CNPJ
        /// </summary>
        public Lojas ConsultarLoja_CNPJ(string pCNPJ)
        {
            // Inicializa variáveis de retorno
            Lojas lRetLoja = null;
            // Recupera os dados da composição da Loja pelo seu CNPJ
            var aParam = new object[] { pCNPJ };
            // A CNPJ can match more than one store, which is why this returns a collection.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_CNPJ, ref aParam);
            // No rows gives null, not an empty Lojas, so callers must handle both null and a
            // filled collection.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Lojas
                lRetLoja = new Lojas();
                // Percorre todos os registros
                foreach (DataRow dr in dsPesquisa.Tables[0].Rows)
                {
                    // Rows are added in the order the procedure returns them. No sorting or
                    // duplicate check is done here.
                    lRetLoja.Add(PreencherDataSetLoja(dr));
                }
            }
            // Retorna o objeto preenchido
            return lRetLoja;
        }

        /// <summary>
        /// Consulta as Lojas de retenção própria de uma Promotora
        /// </summary>
        public Lojas ConsultarLojasRetencaoPropria(int pCodigoPromotora)
        {
            // Unlike the other list queries, this one always returns a collection, which is empty
            // when nothing matches, and never null.
            var lRet = new Lojas();

            // Recupera os dados das Lojas pelo código da Promotora
            var aParam = new object[] { pCodigoPromotora };
            // Only code, name and CNPJ are read here, so this procedure need not return the
            // columns PreencherDataSetLoja expects. Other properties stay at their defaults.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_RETENCAO, ref aParam);
            // The row-count test is redundant for the loop but keeps the same shape as the other
            // queries.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // Percorre todos os registros
                foreach (DataRow dr in dsPesquisa.Tables[0].Rows)
                {
                    // Pesquisa os dados recuperados para Loja
                    lRet.Add(new Loja
                    {
                        Codigo = Convert.ToString(dr["LOCODLOJA"]),
                        NomeLoja = Convert.ToString(dr["LONOMELOJA"]),
                        CNPJ = Convert.ToString(dr["LOCNPJ"])
                    });
                }
            }
            // Retorna a pesquisa
            return lRet;
        }

        // <summary>
        /// Consulta a tabela de Loja pelo login e/ou pelo código do Usuario
        /// </summary>
        public Lojas ConsultarLoja_Usuario(int pCodigoOperador, string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            // Inicializa variáveis de retorno
            Lojas ret = null;
            // Recupera os dados da Loja pelo TipoDeUsuario
            var parms = new object[] { pCodigoOperador, pLoginUsuario, TiposConsig.ConverterTipoSituacao(pSituacao) };
            // The situation enum is converted to its database code before the call, and the
            // operator code and login are sent together in this order.
            var ds = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_USUARIO, ref parms);
            // With no matching rows the result is null, not an empty Lojas.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Lojas
                ret = new Lojas();
                // Percorre todos os registros
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row goes through the full mapper, so this procedure must return every
                    // column it reads.
                    ret.Add(PreencherDataSetLoja(dr));
                }
            }
            // Retorna o objeto preenchido
            return ret;
        }

        // <summary>
        /// Consulta as Lojas de um Operador da tabela do SQL Server (Relacionamento Usuario)
        /// </summary>
        public Lojas ConsultarLojaProdutos_Operador(int pCodigoOperador, string pLoginUsuario)
        {
            // Inicializa variáveis de retorno
            Lojas ret = null;
            // Recupera os dados da Loja pelos parametros de pesquisa
            var parms = new object[] { pCodigoOperador, pLoginUsuario };
            // The parameter order is operator code, then login. Swapping them still compiles but
            // sends the wrong values.
            var ds = AcessoTabelasJD.ObterRegistros(PROC_LOJA_PRODUTO_CONSULTA_OPERADOR, ref parms);
            // With no matching rows the result is null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Lojas
                ret = new Lojas();
                // Percorre todos os registros
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Preenche os dados
                    ret.Add(PreencherDataSetLoja(dr));
                }
            }
            // Retorna o objeto preenchido
            return ret;
        }

        /// <summary>
        /// Consulta as Lojas por usuário e promotora
        /// </summary>
        public Lojas ConsultarLojaProdutos_Usuario(string pLoginUsuario, int pCodigoPromotora)
        {
            // Inicializa variáveis de retorno
            Lojas lRet = null;
            // Recupera os dados da Loja pelos parametros de pesquisa
            var aParam = new object[] { pLoginUsuario, pCodigoPromotora };
            // The parameter order is login, then promotora code, which is the reverse of the
            // operator query above.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_LOJA_PRODUTO_CONSULTA_USUARIO, ref aParam);
            // With no matching rows the result is null.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Lojas
                lRet = new Lojas();
                // Percorre todos os registros
                foreach (DataRow dr in dsPesquisa.Tables[0].Rows)
                {
                    // Preenche os dados
                    lRet.Add(PreencherDataSetLoja(dr));
                }
            }
            // Retorna o objeto preenchido
            return lRet;
        }

        /// <summary>
        /// Inclui uma nova loja no banco de dados
        /// </summary>
        public int IncluirLoja(Loja pLoja)
        {
            // Parâmetros da stored procedure
            var parms = new object[] { 
                pLoja.OperadorLoja.Codigo, pLoja.NomeLoja, TiposConsig.ConverterTipoPessoa(pLoja.TipoPessoa), 
                pLoja.CNPJ, pLoja.Porte, pLoja.SituacaoCadastral, pLoja.Observacao, 
                pLoja.EnderecoComercial.CEP, pLoja.EnderecoComercial.Logradouro, pLoja.EnderecoComercial.Numero, 
                pLoja.EnderecoComercial.Complemento, pLoja.EnderecoComercial.Bairro, pLoja.EnderecoComercial.Cidade, 
                pLoja.EnderecoComercial.UF, pLoja.TelefoneComercial.DDD, pLoja.TelefoneComercial.NumeroTelefone, 
                pLoja.TelefoneCelular.DDD, pLoja.TelefoneCelular.NumeroTelefone, pLoja.Email, 
                pLoja.NomeBeneficiario, pLoja.CGCBeneficiario, pLoja.NumeroBanco,
                pLoja.NumeroAgencia, pLoja.NumeroDVAgencia, pLoja.NumeroConta, pLoja.NumeroDVConta, pLoja.LojaBalcao ? "S" : "N", pLoja.BloqueiaNaoPerturbe ? "S" : "N",
                TiposConsig.ConverterTipoRetencaoLoja(pLoja.TipoRetencao), pLoja.CodigoLojaRetencao,
                pLoja.DadosCadastro.UsuarioInclusao, 0 };
            // Insere os dados
            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_INCLUIR, ref parms);
            // Retorna o código da loja
            return Convert.ToInt32(parms[parms.Length - 1]);
        }

        /// <summary>
        /// Altera os dados de uma Loja no banco de dados
        /// </summary>
        public void AlterarLoja(Loja pLoja)
        {
            // Altera os dados da loja no banco de dados
            var parms = new object[] {
                pLoja.Codigo, pLoja.OperadorLoja.Codigo, pLoja.NomeLoja, pLoja.Porte, 
                pLoja.SituacaoCadastral, pLoja.Observacao, 
                pLoja.EnderecoComercial.CEP, pLoja.EnderecoComercial.Logradouro, pLoja.EnderecoComercial.Numero, 
                pLoja.EnderecoComercial.Complemento, pLoja.EnderecoComercial.Bairro, pLoja.EnderecoComercial.Cidade, 
                pLoja.EnderecoComercial.UF, pLoja.TelefoneComercial.DDD, pLoja.TelefoneComercial.NumeroTelefone,
                pLoja.TelefoneCelular.DDD, pLoja.TelefoneCelular.NumeroTelefone, pLoja.Email,
                pLoja.NomeBeneficiario, pLoja.CGCBeneficiario, pLoja.NumeroBanco,
                pLoja.NumeroAgencia, pLoja.NumeroDVAgencia, pLoja.NumeroConta, pLoja.NumeroDVConta,
                (pLoja.PossuiAcessoScore ? "S" : "N"), pLoja.CodigoPlano, pLoja.LojaBalcao ? "S" : "N", pLoja.BloqueiaNaoPerturbe ? "S" : "N",
                TiposConsig.ConverterTipoRetencaoLoja(pLoja.TipoRetencao), pLoja.CodigoLojaRetencao,
                pLoja.DadosCadastro.UsuarioAlteracao};
            // Update sends the score access flag and plan code, which insert does not. It does not
            // send person type or CNPJ, so those two are never changed by this method. Booleans
            // travel as "S"/"N".
            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_ALTERAR, ref parms);
        }

        /// <summary>
        /// Altera o status de uma loja no banco de dados
        /// </summary>
        public void AlterarStatus(int pCodigoLoja, TiposConsig.TipoSituacao pStatus)
        {
            // Parâmetros da stored procedure
            var parms = new object[] { pCodigoLoja, TiposConsig.ConverterTipoSituacao(pStatus) };
            // Atualiza o status da loja
            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_ALTERARSTATUS, ref parms);
        }


        /// <summary>
        /// Consulta a lista de lojas paginada
        /// </summary>
        public Lojas ConsultarLoja_ListaPaginada(string pLoginUsuario, int pCodigo, string pCpfCnpj, string pFiltroNome, string pFiltroCidade,
                                                     string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pCodigoOperador, string pStatus,
                                                     int pStartRow, int pMaxRows)
        {
            // Inicializa variáveis de retorno
            Lojas lRet = null;
            // Recupera os dados das lojas
            var parms = new object[] { pLoginUsuario, pCodigo, pCpfCnpj, pFiltroNome, pFiltroCidade,
                                           pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pStatus,
                                           "N", pStartRow, pMaxRows, 0 };
            // The "N" flag asks for the page of rows starting at pStartRow with at most pMaxRows.
            // The trailing 0 fills the count output slot, which is not read in this mode.
            var ds = AcessoTabelasJD.ObterRegistros(PROC_LOJA_CONSULTA_PAGINADA_USUARIO, ref parms);
            // An empty page gives null, not an empty Lojas.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Lojas
                lRet = new Lojas();
                // Percorre todos os registros
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Preenche os dados
                    lRet.Add(PreencherDataSetLoja(dr));
                }
            }
            // Retorna o objeto preenchido
            return lRet;
        }

        /// <summary>
        /// Consulta a quantidade de registros na lista de lojas paginada
        /// </summary>
        public int ConsultarLoja_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pCpfCnpj, string pFiltroNome,
                                                     string pFiltroCidade,
                                                     string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pCodigoOperador, string pStatus)
        {
            // Recupera os dados das lojas
            var parms = new object[] { pLoginUsuario, pCodigo, pCpfCnpj, pFiltroNome, pFiltroCidade,
                                           pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pStatus,
                                           "S", 0, 0, 0 };
            // This is the same procedure with the flag set to "S" and start/max at 0. Only the
            // count, written into the last slot, is used. The filters must match the ones given to
            // ConsultarLoja_ListaPaginada for the totals to agree.
            AcessoTabelasJD.ExecutarRequisicao(PROC_LOJA_CONSULTA_PAGINADA_USUARIO, ref parms);
            // Retorna o objeto preenchido
            return Convert.ToInt32(parms[parms.Length - 1]);
        }

        /// <summary>
        /// Convert.ToString turns DBNull into an empty string, but Convert.ToInt32 and
        /// Convert.ToDateTime throw on DBNull, so LOCODPLANO, LOCODLJRET, LODTCAD and LODTALT must
        /// never be null. Nested initializers such as OperadorLoja = { ... } set members on objects
        /// that Loja must already have created. The S-flag columns are true only when equal to
        /// Constantes.CondicaoSim, and any other value becomes false.
        /// </summary>
        private Loja PreencherDataSetLoja(DataRow dr)
        {
            // Inicializa variáveis de retorno
            return new Loja
            {
                // Operador
                OperadorLoja = { Codigo = Convert.ToString(dr["LOCODOPE"]).StrZ(6), NomeOperador = Convert.ToString(dr["OPNOMEOPE"]) },
                Codigo = Convert.ToString(dr["LOCODLOJA"]).StrZ(6),
                NomeLoja = Convert.ToString(dr["LONOMELOJA"]),

                TipoPessoa = TiposConsig.ConverterTipoPessoa(Convert.ToString(dr["LOTPFJ"])),
                CNPJ = Convert.ToString(dr["LOCNPJ"]),
                Porte = Convert.ToString(dr["LOPORTE"]),
                SituacaoCadastral = Convert.ToString(dr["LOSITCAD"]),
                Observacao = Convert.ToString(dr["LOOBSERVACAO"]),

                EnderecoComercial =
                            {
                                CEP = Convert.ToString(dr["LOCEPCOM"]),
                                Logradouro = Convert.ToString(dr["LOENDCOM"]),
                                Numero = Convert.ToString(dr["LONRENDCOM"]),
                                Complemento = Convert.ToString(dr["LOCMPLTOCOM"]),
                                Bairro = Convert.ToString(dr["LOBAICOM"]),
                                Cidade = Convert.ToString(dr["LOCIDCOM"]),
                                UF = Convert.ToString(dr["LOUFCOM"])
                            },
                TelefoneComercial =
                            {
                                DDD = Convert.ToString(dr["LODDDCOM"]),
                                NumeroTelefone = Convert.ToString(dr["LOFONECOM"]),
                            },
                TelefoneCelular =
                            {
                                DDD = Convert.ToString(dr["LODDDCEL"]),
                                NumeroTelefone = Convert.ToString(dr["LOFONECEL"]),
                            },
                Email = Convert.ToString(dr["LOEMAIL"]),
                NomeBeneficiario = Convert.ToString(dr["LOBNFNOME"]),
                CGCBeneficiario = Convert.ToString(dr["LOBNFCGC"]),
                NumeroBanco = Convert.ToString(dr["LONRBCO"]),
                NumeroAgencia = Convert.ToString(dr["LONRAGE"]),
                NumeroDVAgencia = Convert.ToString(dr["LODVAGE"]),
                NumeroConta = Convert.ToString(dr["LONRCC"]),
                NumeroDVConta = Convert.ToString(dr["LODVCC"]),
                // Informações de Uso
                PossuiAcessoScore = Convert.ToString(dr["LOACESCORE"]) == Constantes.CondicaoSim,
                CodigoPlano = Convert.ToInt32(dr["LOCODPLANO"]),
                LojaBalcao = Convert.ToString(dr["LOBALCAO"]) == Constantes.CondicaoSim,
                BloqueiaNaoPerturbe = Convert.ToString(dr["LOBLQNAOPERT"]) == Constantes.CondicaoSim,
                TipoRetencao = TiposConsig.ConverterTipoRetencaoLoja(Convert.ToString(dr["LOTPRETENC"])),
                CodigoLojaRetencao = Convert.ToInt32(dr["LOCODLJRET"]),
                // Controle de Registro
                Ativo = Convert.ToString(dr["LOATIVO"]) == Constantes.CondicaoSim,
                DadosCadastro =
                            {
                                DataDeCadastro = Convert.ToDateTime(dr["LODTCAD"]),
                                UsuarioInclusao = Convert.ToString(dr["LOUSUCAD"]),
                                DataDeAlteracao = Convert.ToDateTime(dr["LODTALT"]),
                                UsuarioAlteracao = Convert.ToString(dr["LOUSUALT"])
                            }
            };
        }
    }
}
