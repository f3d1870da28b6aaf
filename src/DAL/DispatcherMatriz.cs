using System;
using System.Data;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe que representa o Acesso à Tabela de Matriz.
    /// </summary>
    internal class DispatcherMatriz : DispatcherBaseJD
    {
        /// <summary>
        /// These names must match the stored procedures in the database exactly, and each parameter
        /// array follows that procedure's parameter order.
        /// </summary>
        private const string PROC_MATRIZ_CONSULTA_CODIGO = "JD_SP_MATRIZCONSULTA_CODIGO";
        private const string PROC_MATRIZ_CONSULTA_DESCRICAO = "JD_SP_MATRIZCONSULTA_DESCRICAO";
        private const string PROC_MATRIZ_CONSULTA_CNPJ = "JD_SP_MATRIZCONSULTA_CNPJ";
        private const string PROC_MATRIZ_CONSULTA_USUARIO = "JD_SP_MATRIZCONSULTA_USUARIO";
        private const string PROC_MATRIZ_CONSULTA_OPERADOR = "JD_SP_MATRIZCONSULTA_OPERADOR";
        private const string PROC_MATRIZ_CONSULTA_PROMOTORA = "JD_SP_MATRIZCONSULTA_PROMOTORA";
        private const string PROC_MATRIZ_INCLUIR = "JD_SP_MATRIZINCLUIR";
        private const string PROC_MATRIZ_ALTERAR = "JD_SP_MATRIZALTERAR";
        private const string PROC_MATRIZ_ALTERARSTATUS = "JD_SP_MATRIZ_ALTERARSTATUS";
        private const string PROC_MATRIZ_CONSULTA_PAGINADA_USUARIO = "JD_SP_MATRIZCONSULTA_PAG_USUARIO";

        /// <summary>
        /// Consulta uma matriz na tabela do SQL Server pelo identificador
        /// </summary>
        public Matriz ConsultarMatriz_Codigo(int pCodigoMatriz)
        {
            // Inicializa variáveis de retorno
            Matriz lRetMatriz = null;
            // Recupera os dados da composição da Matriz pelo seu código
            var aParam = new object[] { pCodigoMatriz };
            // Only the first row is used. No row gives null.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_CODIGO, ref aParam);
            // Callers must check for null, because an unknown code does not throw.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // PreencherDataSetMatriz reads every column, so the procedure's result must
                // include all of them.
                lRetMatriz = PreencherDataSetMatriz(dsPesquisa.Tables[0].Rows[0]);
            }
            // Retorna a pesquisa
            return lRetMatriz;
        }

        /// <summary>
        /// Consulta a descricao de uma matriz na tabela do SQL Server pelo identificador
        /// </summary>
        public string ConsultarDescricaoMatriz(int pCodigoMatriz)
        {
            // Recupera os dados da composição da Matriz pelo seu código
            var aParam = new object[] { pCodigoMatriz, string.Empty.PadLeft(80, ' ') };
            // The DataSet is discarded. The description is read from the last array slot, which
            // the 80-space placeholder sizes, so that slot must remain last.
            AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_DESCRICAO, ref aParam);
            // Retorna a pesquisa
            return Convert.ToString(aParam[aParam.Length - 1]);
        }

        /// <summary>
        /// Consulta uma matriz na tabela do SQL Server pelo código do operador
        /// </summary>
        public Matriz ConsultarMatriz_Operador(int pCodigoOperador)
        {
            // Inicializa variáveis de retorno
            Matriz lRetMatriz = null;
            // Recupera os dados da composição da Matriz pelo código do operador
            var aParam = new object[] { pCodigoOperador };
            // An operator is expected to map to one matriz. If several rows come back, only the
            // first is kept.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_OPERADOR, ref aParam);
            // No row gives null.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // The other rows, if any, are silently ignored.
                lRetMatriz = PreencherDataSetMatriz(dsPesquisa.Tables[0].Rows[0]);
            }
            // Retorna a pesquisa
            return lRetMatriz;
        }

        /// <summary>
        /// Consulta uma matriz na tabela do SQL Server pelo código da promotora
        /// </summary>
        public Matriz ConsultarMatriz_Promotora(int pCodigoPromotora)
        {
            // Inicializa variáveis de retorno
            Matriz lRetMatriz = null;
            // Recupera os dados da composição da Matriz pelo código da promotora
            var aParam = new object[] { pCodigoPromotora };
            // As with the operator lookup, only one matriz per promotora is returned even if the
            // procedure yields more.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_PROMOTORA, ref aParam);
            // No row gives null.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // The other rows, if any, are silently ignored.
                lRetMatriz = PreencherDataSetMatriz(dsPesquisa.Tables[0].Rows[0]);
            }
            // Retorna a pesquisa
            return lRetMatriz;
        }

        /// <summary>
        /// Consulta as matrizes na tabela do SQL Server pelo CNPJ
        /// </summary>
        public Matrizes ConsultarMatriz_CNPJ(string pCNPJ)
        {
            // Inicializa variáveis de retorno
            Matrizes lRetMatriz = null;
            // Recupera os dados da composição da Matriz
            var aParam = new object[] { pCNPJ };
            // A CNPJ may match several matrizes, so a collection is returned.
            var dsPesquisa = AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_CNPJ, ref aParam);
            // No rows gives null, not an empty Matrizes.
            if (dsPesquisa.Tables.Count > 0 && dsPesquisa.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Matrizes
                lRetMatriz = new Matrizes();
                // Percorre todos os registros
                foreach (DataRow dr in dsPesquisa.Tables[0].Rows)
                {
                    // Rows keep the procedure's order, and duplicates are not removed.
                    lRetMatriz.Add(PreencherDataSetMatriz(dr));
                }
            }
            // Retorna o objeto preenchido
            return lRetMatriz;
        }

        // <summary>
        /// Consulta a tabela de matriz pelo login do Usuario
        /// </summary>
        public Matrizes ConsultarMatriz_Usuario(string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            // Inicializa variáveis de retorno
            Matrizes ret = null;
            // Recupera os dados das matrizes
            var parms = new object[] { pLoginUsuario, TiposConsig.ConverterTipoSituacao(pSituacao) };
            // The situation enum is converted to its database code before the call.
            var ds = AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_USUARIO, ref parms);
            // With no matching rows the result is null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Matrizes
                ret = new Matrizes();
                // Percorre todos os registros
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row goes through the full mapper, so every column it reads must be
                    // present.
                    ret.Add(PreencherDataSetMatriz(dr));
                }
            }
            // Retorna o objeto preenchido
            return ret;
        }

        /// <summary>
        /// Inclui uma nova matriz no banco de dados
        /// </summary>
        public int IncluirMatriz(Matriz pMatr)
        {
            // Insere um registro novo e recupera a Matriz
            var parms = new object[] {
                pMatr.NomeMatriz, pMatr.CNPJ,
                pMatr.EnderecoComercial.CEP, pMatr.EnderecoComercial.Logradouro, pMatr.EnderecoComercial.Numero,
                pMatr.EnderecoComercial.Complemento, pMatr.EnderecoComercial.Bairro, pMatr.EnderecoComercial.Cidade,
                pMatr.EnderecoComercial.UF, pMatr.TelefoneComercial.DDD, pMatr.TelefoneComercial.NumeroTelefone,
                pMatr.TelefoneCelular.DDD, pMatr.TelefoneCelular.NumeroTelefone, pMatr.Email, (pMatr.SeparaProdutosPorLoja ? "S" : "N"), 
                pMatr.DadosCadastro.UsuarioInclusao, 0 };
            // The trailing 0 is the output slot. After the call it holds the new matriz code,
            // which is why it is read from the last position. Adding a parameter after it would
            // break this.
            AcessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_INCLUIR, ref parms);
            // Retorna o código da matriz
            return Convert.ToInt32(parms[parms.Length - 1]);
        }

        /// <summary>
        /// Altera os dados de uma matriz no banco de dados
        /// </summary>
        public void AlterarMatriz(Matriz pMatr)
        {
            // Altera o registro
            var parms = new object[] {
                pMatr.Codigo, pMatr.NomeMatriz, 
                pMatr.EnderecoComercial.CEP, pMatr.EnderecoComercial.Logradouro, pMatr.EnderecoComercial.Numero, 
                pMatr.EnderecoComercial.Complemento, pMatr.EnderecoComercial.Bairro, pMatr.EnderecoComercial.Cidade,
                pMatr.EnderecoComercial.UF, pMatr.TelefoneComercial.DDD, pMatr.TelefoneComercial.NumeroTelefone,
                pMatr.TelefoneCelular.DDD, pMatr.TelefoneCelular.NumeroTelefone, pMatr.Email, (pMatr.SeparaProdutosPorLoja ? "S" : "N"),
                pMatr.DadosCadastro.UsuarioAlteracao};
            // CNPJ is not sent, so an update never changes it, while the "separate products by
            // store" flag is rewritten every time.
            AcessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_ALTERAR, ref parms);
        }

        /// <summary>
        /// Altera o status de uma matriz no banco de dados
        /// </summary>
        public void AlterarStatus(int pCodigoMatriz, TiposConsig.TipoSituacao pStatus)
        {
            // Parâmetros da stored procedure
            var parms = new object[] { pCodigoMatriz, TiposConsig.ConverterTipoSituacao(pStatus) };
            // Atualiza o status da matriz
            AcessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_ALTERARSTATUS, ref parms);
        }

        /// <summary>
        /// Consulta a lista de matrizes paginada
        /// </summary>
        public Matrizes ConsultarMatriz_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade,
                                                     int pStartRow, int pMaxRows)
        {
            // Inicializa variáveis de retorno
            Matrizes lRet = null;
            // Recupera os dados das matrizes
            var parms = new object[] { pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade,
                                           "N", pStartRow, pMaxRows, 0 };
            // The "N" flag returns the page starting at pStartRow with at most pMaxRows rows. The
            // trailing 0 output slot is unused here.
            var ds = AcessoTabelasJD.ObterRegistros(PROC_MATRIZ_CONSULTA_PAGINADA_USUARIO, ref parms);
            // An empty page gives null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Objeto de composição de Matrizes
                lRet = new Matrizes();
                // Percorre todos os registros
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Preenche os dados
                    lRet.Add(PreencherDataSetMatriz(dr));
                }
            }
            // Retorna o objeto preenchido
            return lRet;
        }

        /// <summary>
        /// Consulta a quantidade de registros na lista de matrizes paginada
        /// </summary>
        public int ConsultarMatriz_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade)
        {
            // The "S" flag switches the same procedure to count mode. The start/max values of 0
            // are placeholders, and the trailing 0 receives the total.
            var parms = new object[] { pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade,
                                           "S", 0, 0, 0 };
            // The filters must match those of ConsultarMatriz_ListaPaginada, or the total will not
            // match the pages.
            AcessoTabelasJD.ExecutarRequisicao(PROC_MATRIZ_CONSULTA_PAGINADA_USUARIO, ref parms);
            // Retorna o objeto preenchido
            return Convert.ToInt32(parms[parms.Length - 1]);
        }

        /// <summary>
        /// Convert.ToDateTime throws on DBNull, so MADTCAD and MADTALT must always be filled. The
        /// nested initializers write into objects that Matriz must already have created.
        /// PossuiCampanhas is read here but is not sent by IncluirMatriz or AlterarMatriz.
        /// </summary>
        private Matriz PreencherDataSetMatriz(DataRow dr)
        {
            // Inicializa variáveis de retorno
            return new Matriz
            {
                // Matriz
                Codigo = Convert.ToString(dr["MACODMAT"]).StrZ(6),
                NomeMatriz = Convert.ToString(dr["MANOMEMAT"]),
                CNPJ = Convert.ToString(dr["MACNPJ"]),
                EnderecoComercial =
                            {
                                CEP = Convert.ToString(dr["MACEPCOM"]),
                                Logradouro = Convert.ToString(dr["MAENDCOM"]),
                                Numero = Convert.ToString(dr["MANRENDCOM"]),
                                Complemento = Convert.ToString(dr["MACMPLTOCOM"]),
                                Bairro = Convert.ToString(dr["MABAICOM"]),
                                Cidade = Convert.ToString(dr["MACIDCOM"]),
                                UF = Convert.ToString(dr["MAUFCOM"])
                            },
                TelefoneComercial =
                            {
                                DDD = Convert.ToString(dr["MADDDCOM"]),
                                NumeroTelefone = Convert.ToString(dr["MAFONECOM"]),
                            },
                TelefoneCelular =
                            {
                                DDD = Convert.ToString(dr["MADDDCEL"]),
                                NumeroTelefone = Convert.ToString(dr["MAFONECEL"]),
                            },
                Email = Convert.ToString(dr["MAEMAIL"]),

                // Informações de Uso
                SeparaProdutosPorLoja = (Convert.ToString(dr["MAPRODLOJA"]) == Constantes.CondicaoSim),
                PossuiCampanhas = (Convert.ToString(dr["MACAMPANHAS"]) == Constantes.CondicaoSim),
                // Controle de Registro
                Ativo = Convert.ToString(dr["MAATIVO"]) == Constantes.CondicaoSim,
                DadosCadastro =
                            {
                                DataDeCadastro = Convert.ToDateTime(dr["MADTCAD"]),
                                UsuarioInclusao = Convert.ToString(dr["MAUSUCAD"]),
                                DataDeAlteracao = Convert.ToDateTime(dr["MADTALT"]),
                                UsuarioAlteracao = Convert.ToString(dr["MAUSUALT"])
                            }
            };
        }
    }
}
