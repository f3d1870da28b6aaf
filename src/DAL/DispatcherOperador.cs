using System;
using System.Data;
using System.Linq;

using TELVOVIO.Dados;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.Util;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Data access for sales operators. Every call passes an Object[] by ref whose order must match
    /// the procedure's parameters, and output values are read back from its trailing slots.
    /// </summary>
    internal class DispatcherOperador : DispatcherBaseJD
    {
        #region Codigos das Procedures
        private const string PROC_OPERADOR_CONSULTA_CODIGO = "JD_SP_OPERADORCONSULTA_CODIGO_V2";
        private const string PROC_OPERADOR_CONSULTA_DESCRICAO = "JD_SP_OPERADORCONSULTA_DESCRICAO";
        private const string PROC_OPERADOR_CONSULTA_CPF = "JD_SP_OPERADORCONSULTA_CPF_V2";
        private const string PROC_OPERADOR_CONSULTA_USUARIO = "JD_SP_OPERADORCONSULTA_USUARIO_V2";
        private const string PROC_OPERADOR_INCLUIR = "JD_SP_OPERADORINCLUIR";
        private const string PROC_OPERADOR_ALTERAR = "JD_SP_OPERADORALTERAR";
        private const string PROC_OPERADOR_ALTERARSTATUS = "JD_SP_OPERADOR_ALTERARSTATUS";
        private const string PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO = "JD_SP_OPERADORCONSULTA_PAG_USUARIO_V2";
        #endregion

        /// <summary>
        /// Chama a PROC_OPERADOR_CONSULTA_CODIGO: Consulta o Operador, utilizando o código do operador.
        /// </summary>
        /// <param name="pCodigoOperador">Codigo do Operador</param>
        /// <returns>Objeto Operador com os dados do Operador caso exista, ou null caso não exista.</returns>
        public Operador ConsultarOperador_Codigo(int pCodigoOperador)
        {
            Operador lRetorno = null;
            Object[] lParametros = {
                pCodigoOperador
            };

            // Both conditions are checked because the procedure may return no result set or an
            // empty one. Either case yields null rather than an exception.
            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_CODIGO, ref lParametros);
            if ((lRegistros.Tables.Count > 0) && (lRegistros.Tables[0].Rows.Count > 0))
            {
                // Only the first row is used. If the code matches more than one row, the rest are
                // ignored.
                lRetorno = PreencherDataSetOperador(lRegistros.Tables[0].Rows[0]);
            }
            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_CONSULTA_DESCRICAO: Consulta a Descrição do Operador, utilizando o código do operador.
        /// </summary>
        /// <param name="pCodigoOperador">Codigo do Operador</param>
        /// <returns>String com a Descrição do Operador caso exista.</returns>
        public string ConsultarDescricaoOperador(int pCodigoOperador)
        {
            // The second slot is the output parameter for the description. It is pre-filled with
            // 80 spaces so it carries a string type and length, and the procedure writes the text
            // back into it.
            Object[] lParametros = {
                pCodigoOperador,
                String.Empty.PadLeft(80, ' ')
            };

            AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_DESCRICAO, ref lParametros);
            // The description is read from the last slot after the call. No DataSet is used, and
            // the result may keep trailing padding if the procedure leaves it.
            return (Convert.ToString(lParametros[lParametros.Length - 1]));
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_CONSULTA_CPF: Consulta o Operador, utilizando o Número de CPF.
        /// </summary>
        /// <param name="pCPF">Número do CPF do Operador</param>
        /// <returns>Objeto Operadores com os dados dos Operadores caso existam, ou null caso não existam.</returns>
        public Operadores ConsultarOperador_CPF(string pCPF)
        {
            // Null, not an empty collection, signals that no operator has this CPF. Callers must
            // check for null.
            Operadores lRetorno = null;
            Object[] lParametros = {
                pCPF
            };

            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_CPF, ref lParametros);
            if ((lRegistros.Tables.Count > 0) && (lRegistros.Tables[0].Rows.Count > 0))
            {
                lRetorno = new Operadores();

                foreach (DataRow lRow in lRegistros.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetOperador(lRow));
                }
            }
            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_CONSULTA_USUARIO: Consulta a lista de operadores para o usuario logado.
        /// </summary>
        /// <param name="pCodigoGerente">Código do gerente operador para fazer filtro na consulta.</param>
        /// <param name="pLoginUsuario">Login do usuario logado para fazer filtro na consulta.</param>
        /// <param name="pSituacao">Filtra pela situação do operador, onde:
        /// TipoSituacao.Ativo = Somente operadores Ativos.
        /// TipoSituacao.Inativo = Somente operadores Inativos.
        /// TipoSituacao.Todos = Todos os registros.
        /// </param>
        /// <returns>Objeto Operadores com a lista de operadores para o usuario logado e de acordo com os filtros informados.</returns>
        public Operadores ConsultarOperador_Usuario(int pCodigoGerente, string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            // Null means no rows matched. Callers must check for null before iterating.
            Operadores lRetorno = null;
            Object[] lParametros = {
                pCodigoGerente,
                pLoginUsuario,
                TiposConsig.ConverterTipoSituacao(pSituacao)
            };

            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_USUARIO, ref lParametros);

            if ((lRegistros.Tables.Count > 0) && (lRegistros.Tables[0].Rows.Count > 0))
            {
                lRetorno = new Operadores();

                foreach (DataRow lRow in lRegistros.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetOperador(lRow));
                }
            }
            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_INCLUIR: Incluir Operador.
        /// </summary>
        /// <param name="pOpe">Objeto Operador</param>
        /// <returns>Retorna a quantidade de linhas afetadas</returns>
        public int IncluirOperador(Operador pOpe)
        {
            // Emails are joined with a trailing separator, and blank entries are skipped. For
            // example, "a@x", "" and "b@y" become "a@x;b@y;".
            String lEmails = String.Empty;

            // This dereferences Email and every nested object (GerenteOperador, EnderecoComercial,
            // telefones, DadosCadastro). All of them must be non-null.
            if (pOpe.Email.Count > 0)
            {
                foreach (String lEmail in pOpe.Email)
                {
                    if (!String.IsNullOrWhiteSpace(lEmail))
                        lEmails = lEmails + lEmail + ";";
                }
            }

            // The order must match the parameters of PROC_OPERADOR_INCLUIR. The literal "S" is
            // sent as a fixed flag, and the final 0 is the output slot for the return value.
            Object[] lParametros = {
                pOpe.GerenteOperador.Codigo,
                pOpe.NomeOperador,
                pOpe.CPF,
                pOpe.NumeroCertificacao,
                pOpe.EnderecoComercial.CEP,
                pOpe.EnderecoComercial.Logradouro,
                pOpe.EnderecoComercial.Numero,
                pOpe.EnderecoComercial.Complemento,
                pOpe.EnderecoComercial.Bairro,
                pOpe.EnderecoComercial.Cidade,
                pOpe.EnderecoComercial.UF,
                pOpe.TelefoneComercial.DDD,
                pOpe.TelefoneComercial.NumeroTelefone,
                pOpe.TelefoneCelular.DDD,
                pOpe.TelefoneCelular.NumeroTelefone,
                lEmails,
                "S",
                pOpe.CodigoBanco,
                pOpe.DadosCadastro.UsuarioInclusao,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_INCLUIR, ref lParametros);

            // The value comes from the last output slot written by the procedure, not from a
            // DataSet. Adding a parameter after it would change what is returned.
            return (Convert.ToInt32(lParametros[lParametros.Length - 1]));
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_ALTERAR: Alterar Operador.
        /// </summary>
        /// <param name="pOpe">Objeto Operador</param>
        public void AlterarOperador(Operador pOpe)
        {
            // This uses the same email join as inclusion: blanks are skipped and each address ends
            // with ";".
            String lEmails = String.Empty;

            if (pOpe.Email.Count > 0)
            {
                foreach (String lEmail in pOpe.Email)
                {
                    if (!String.IsNullOrWhiteSpace(lEmail))
                        lEmails = lEmails + lEmail + ";";
                }
            }

            // Unlike inclusion, there is no CPF in this list, it starts with the operator code,
            // and it has no output slot. The order must match PROC_OPERADOR_ALTERAR.
            Object[] lParametros = {
                pOpe.Codigo,
                pOpe.GerenteOperador.Codigo,
                pOpe.NomeOperador,
                pOpe.NumeroCertificacao,
                pOpe.EnderecoComercial.CEP,
                pOpe.EnderecoComercial.Logradouro,
                pOpe.EnderecoComercial.Numero,
                pOpe.EnderecoComercial.Complemento,
                pOpe.EnderecoComercial.Bairro,
                pOpe.EnderecoComercial.Cidade,
                pOpe.EnderecoComercial.UF,
                pOpe.TelefoneComercial.DDD,
                pOpe.TelefoneComercial.NumeroTelefone,
                pOpe.TelefoneCelular.DDD,
                pOpe.TelefoneCelular.NumeroTelefone,
                lEmails,
                "S",
                pOpe.CodigoBanco,
                pOpe.DadosCadastro.UsuarioAlteracao
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_ALTERAR, ref lParametros);
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_ALTERARSTATUS: Alterar o Status do Operador.
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        /// <param name="pStatus">Status</param>
        public void AlterarStatus(int pCodigoOperador, TiposConsig.TipoSituacao pStatus)
        {
            // The trailing comma is allowed by C# and adds no element. The array has exactly two
            // parameters.
            Object[] lParametros = {
                pCodigoOperador,
                TiposConsig.ConverterTipoSituacao(pStatus),
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_ALTERARSTATUS, ref lParametros);
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO.
        /// Consulta a lista de Operadores para o usuario logado.
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuario logado para fazer filtro na consulta.
        /// Obs.: O Login do usuario logado está no objeto do header.
        /// Header.GerenteOn.CodigoOperador
        /// </param>
        /// <param name="pCodigo">Filtro Codigo do Operador</param>
        /// <param name="pCpf">Filtro Cpf.</param>
        /// <param name="pFiltroNome">Filtro Nome.</param>
        /// <param name="pFiltroCidade">Filtro Cidade.</param>
        /// <param name="pCodigoMatriz">Filtro CodigoMatriz.</param>
        /// <param name="pCodigoPromotora">Filtro CodigoPromotora.</param>
        /// <param name="pCodigoGerente">Filtro CodigoGerente.</param>
        /// <param name="pStatus">Filtra pela situação do operador, onde:
        /// "A" = Somente operadores Ativos.
        /// "I" = Somente operadores Inativos.
        /// "T" = Todos os registros.
        /// </param>
        /// <param name="pStartRow">Linha que começa os registros. Usado para paginação.</param>
        /// <param name="pMaxRows">Linha final dos registros. Usado para paginação.</param>
        /// <returns>Objeto Operadores com a lista de operadores para o usuario logado e de acordo com os filtros informados.</returns>
        public Operadores ConsultarOperador_ListaPaginada(string pLoginUsuario,
            int pCodigo,
            string pCpf,
            string pFiltroNome,
            string pFiltroCidade,
            string pCodigoMatriz,
            string pCodigoPromotora,
            string pCodigoGerente,
            string pStatus,
            int pStartRow,
            int pMaxRows
            )
        {
            Operadores lRetorno = null;
            // The "N" flag selects the paged row listing. The count method calls the same
            // procedure with "S", and the final 0 is its output count slot.
            Object[] lParametros = {
                pLoginUsuario,
                pCodigo,
                pCpf,
                pFiltroNome,
                pFiltroCidade,
                pCodigoMatriz,
                pCodigoPromotora,
                pCodigoGerente,
                pStatus,
                "N",
                pStartRow,
                pMaxRows,
                0
            };

            // pStartRow and pMaxRows are passed through without validation. Their meaning is
            // defined by the procedure.
            DataSet lRegistros = AcessoTabelasJD.ObterRegistros(PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO, ref lParametros);

            if ((lRegistros.Tables.Count > 0) && (lRegistros.Tables[0].Rows.Count > 0))
            {
                lRetorno = new Operadores();

                foreach (DataRow lRow in lRegistros.Tables[0].Rows)
                {
                    lRetorno.Add(PreencherDataSetOperador(lRow));
                }
            }
            return (lRetorno);
        }

        /// <summary>
        /// Chama a PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO.
        /// Consulta a Qtd máxima de registros que retorna da PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO.
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuario logado para fazer filtro na consulta.
        /// Obs.: O Login do usuario logado está no objeto do header.
        /// Header.GerenteOn.CodigoOperador
        /// </param>
        /// <param name="pCodigo">Filtro Codigo do Operador</param>
        /// <param name="pCpf">Filtro Cpf.</param>
        /// <param name="pFiltroNome">Filtro Nome.</param>
        /// <param name="pFiltroCidade">Filtro Cidade.</param>
        /// <param name="pCodigoMatriz">Filtro CodigoMatriz.</param>
        /// <param name="pCodigoPromotora">Filtro CodigoPromotora.</param>
        /// <param name="pCodigoGerente">Filtro CodigoGerente.</param>
        /// <param name="pStatus">Filtra pela situação do operador, onde:
        /// "A" = Somente operadores Ativos.
        /// "I" = Somente operadores Inativos.
        /// "T" = Todos os registros.
        /// </param>
        /// <returns>Quantidade máxima de registros que retorna da PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO</returns>
        public int ConsultarOperador_QtdListaPaginada(string pLoginUsuario,
            int pCodigo,
            string pCpf,
            string pFiltroNome,
            string pFiltroCidade,
            string pCodigoMatriz,
            string pCodigoPromotora,
            string pCodigoGerente,
            string pStatus
            )
        {
            // The "S" flag asks the same procedure for the total count only. The paging slots are
            // sent as 0, and the count is returned in the last slot.
            Object[] lParametros = {
                pLoginUsuario,
                pCodigo,
                pCpf,
                pFiltroNome,
                pFiltroCidade,
                pCodigoMatriz,
                pCodigoPromotora,
                pCodigoGerente,
                pStatus,
                "S",
                0,
                0,
                0
            };

            // ExecutarRequisicao is used instead of ObterRegistros because only the output
            // parameter matters here.
            AcessoTabelasJD.ExecutarRequisicao(PROC_OPERADOR_CONSULTA_PAGINADA_USUARIO, ref lParametros);

            return (Convert.ToInt32(lParametros[lParametros.Length - 1]));
        }

        #region Auxiliares

        /// <summary>
        /// Maps one result row to an Operador. Every listed column must exist in each procedure's
        /// result set, or the indexer throws.
        /// </summary>
        private Operador PreencherDataSetOperador(DataRow dr)
        {
            Operador lOPE = new Operador();
            // Codes are passed through StrZ with length 6 to put them in the six-position form
            // used elsewhere for codes.
            lOPE.GerenteOperador.Codigo = Caracter.StrZ(Convert.ToString(dr["OPCODGER"]), 6);
            lOPE.GerenteOperador.PromotoraGerente.Codigo = Caracter.StrZ(Convert.ToString(dr["GECODPROM"]), 6);
            lOPE.Codigo = Caracter.StrZ(Convert.ToString(dr["OPCODOPE"]), 6);
            lOPE.NomeOperador = Convert.ToString(dr["OPNOMEOPE"]);
            lOPE.CPF = Convert.ToString(dr["OPCPF"]);
            lOPE.NumeroCertificacao = Convert.ToString(dr["OPNROCERT"]);
            lOPE.EnderecoComercial.CEP = Convert.ToString(dr["OPCEPCOM"]);
            lOPE.EnderecoComercial.Logradouro = Convert.ToString(dr["OPENDCOM"]);
            lOPE.EnderecoComercial.Numero = Convert.ToString(dr["OPNRENDCOM"]);
            lOPE.EnderecoComercial.Complemento = Convert.ToString(dr["OPCMPLTOCOM"]);
            lOPE.EnderecoComercial.Bairro = Convert.ToString(dr["OPBAICOM"]);
            lOPE.EnderecoComercial.Cidade = Convert.ToString(dr["OPCIDCOM"]);
            lOPE.EnderecoComercial.UF = Convert.ToString(dr["OPUFCOM"]);
            lOPE.TelefoneComercial.DDD = Convert.ToString(dr["OPDDDCOM"]);
            lOPE.TelefoneComercial.NumeroTelefone = Convert.ToString(dr["OPFONECOM"]);
            lOPE.TelefoneCelular.DDD = Convert.ToString(dr["OPDDDCEL"]);
            lOPE.TelefoneCelular.NumeroTelefone = Convert.ToString(dr["OPFONECEL"]);


            // Split on the stored "a;b;" format leaves a trailing empty entry, so the list can
            // hold "". Saving skips blanks, so a round trip does not add separators.
            String[] lEmail = Convert.ToString(dr["OPEMAIL"]).Split(';');
            lOPE.Email = lEmail.ToList();

            // Ativo is true only when the column equals Constantes.CondicaoSim. Any other value,
            // including DBNull, is false.
            lOPE.Ativo = (Convert.ToString(dr["OPATIVO"]) == Constantes.CondicaoSim);
            lOPE.CodigoBanco = Convert.ToString(dr["OPCODEXT"]);
            // Convert.ToDateTime throws on DBNull. These date columns must always be filled.
            lOPE.DadosCadastro.DataDeCadastro = Convert.ToDateTime(dr["OPDTCAD"]);
            lOPE.DadosCadastro.UsuarioInclusao = Convert.ToString(dr["OPUSUCAD"]);
            lOPE.DadosCadastro.DataDeAlteracao = Convert.ToDateTime(dr["OPDTALT"]);
            lOPE.DadosCadastro.UsuarioAlteracao = Convert.ToString(dr["OPUSUALT"]);

            return lOPE;
        }

        #endregion // Auxiliares
    }
}
