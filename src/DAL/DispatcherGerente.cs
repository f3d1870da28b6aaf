/*
 * Maps gerente records between Gerente objects and stored procedures. It covers lookups by code,
 * CPF or user, a paged list with its matching count, inserts, updates and status changes. Every
 * procedure takes a positional object array; for the insert, the description lookup and the count,
 * the result is read from the last slot of that array after the call. Row-returning queries all go
 * through PreencherDataSetGerente, so each of those procedures must return the GE columns it
 * reads. Multi-row queries return null rather than an empty Gerentes when nothing matches.
 */
using System;
using System.Data;

using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe de acesso a Gerente
    /// </summary>
    internal class DispatcherGerente : DispatcherBaseJD
    {
        #region Constantes de procedures

        private const string PROC_GERENTE_CONSULTA_CODIGO = "JD_SP_GERENTECONSULTA_CODIGO";
        private const string PROC_GERENTE_CONSULTA_DESCRICAO = "JD_SP_GERENTECONSULTA_DESCRICAO";
        private const string PROC_GERENTE_CONSULTA_CPF = "JD_SP_GERENTECONSULTA_CPF";
        private const string PROC_GERENTE_CONSULTA_USUARIO = "JD_SP_GERENTECONSULTA_USUARIO";
		private const string PROC_GERENTE_INCLUIR = "JD_SP_GERENTEINCLUIR";
		private const string PROC_GERENTE_ALTERAR = "JD_SP_GERENTEALTERAR";
        private const string PROC_GERENTE_ALTERARSTATUS = "JD_SP_GERENTE_ALTERARSTATUS";

        private const string PROC_GERENTE_CONSULTA_PAGINADA_USUARIO = "JD_SP_GERENTECONSULTA_PAG_USUARIO";

        #endregion

        #region Gerente

        #region ConsultarGerente

        /// <summary>
        /// Maps only the first row, and returns null when there is no table or no row.
        /// </summary>
        public Gerente ConsultarGerente_Codigo(int pCodigoGerente)
        {
            Gerente lGerente = null;

            object[] lArrParametros = new object[] { pCodigoGerente };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_CODIGO, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lGerente = PreencherDataSetGerente(lDSCampos.Tables[0].Rows[0]);
            }

            return lGerente;
        }

        public string ConsultarDescricaoGerente(int pCodigoGerente)
        {
            // The second slot starts as an 80-character blank string. After the call its contents
            // are returned as the description, and the DataSet from ObterRegistros is not used.
            object[] lArrParametros = new object[] {
                pCodigoGerente,
                string.Empty.PadLeft(80, ' ')
            };

            AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_DESCRICAO, ref lArrParametros);

            return Convert.ToString(lArrParametros[lArrParametros.Length - 1]);
        }

        /// <summary>
        /// A CPF can yield several rows here, each mapped into the returned Gerentes. Returns null
        /// when there are none.
        /// </summary>
        public Gerentes ConsultarGerente_CPF(string pCPF)
        {
            Gerentes lGerentes = null;

            object[] lArrParametros = new object[] { pCPF };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_CPF, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lGerentes = new Gerentes();

                foreach (DataRow dr in lDSCampos.Tables[0].Rows)
                {
                    lGerentes.Add(PreencherDataSetGerente(dr));
                }
            }

            return lGerentes;
        }

        public Gerentes ConsultarGerente_Usuario(int pCodigoPromotora, string pLoginUsuario, TiposConsig.TipoSituacao pSituacao)
        {
            Gerentes lGerentes = null;

            // Sends the promotora code, the login and the code from ConverterTipoSituacao in that
            // order. Every row returned is mapped, and null comes back when there is none.
            object[] lArrParametros = new object[] { 
                pCodigoPromotora,
                pLoginUsuario,
                TiposConsig.ConverterTipoSituacao(pSituacao)
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_USUARIO, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lGerentes = new Gerentes();

                foreach (DataRow dr in lDSCampos.Tables[0].Rows)
                {
                    lGerentes.Add(PreencherDataSetGerente(dr));
                }
            }

            return lGerentes;
        }

        #endregion

        #region IncluirGerente

        public int IncluirGerente(Gerente pGer)
        {
            // Order matters, because the array is matched to the procedure by position. The fourth
            // slot is fixed at "S" rather than taken from pGer.Ativo, and the trailing 0 is read
            // back after the call and returned as an int. PromotoraGerente, EnderecoComercial,
            // TelefoneComercial, TelefoneCelular and DadosCadastro are dereferenced directly, so
            // none may be null.
            object[] lArrParametros = new object[] { 
                pGer.PromotoraGerente.Codigo,
                pGer.NomeGerente,
                pGer.CPF,
                "S",
                pGer.NumeroCertificacao,
                pGer.EnderecoComercial.CEP,
                pGer.EnderecoComercial.Logradouro,
                pGer.EnderecoComercial.Numero,
                pGer.EnderecoComercial.Complemento,
                pGer.EnderecoComercial.Bairro,
                pGer.EnderecoComercial.Cidade,
                pGer.EnderecoComercial.UF,
                pGer.TelefoneComercial.DDD,
                pGer.TelefoneComercial.NumeroTelefone,
                pGer.TelefoneCelular.DDD,
                pGer.TelefoneCelular.NumeroTelefone,
                pGer.Email,
                pGer.DadosCadastro.UsuarioInclusao,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_INCLUIR, ref lArrParametros);

            return Convert.ToInt32(lArrParametros[lArrParametros.Length - 1]);
        }

        #endregion

        #region AlterarGerente

        public void AlterarGerente(Gerente pGer)
        {
            // Same layout as the insert, minus the CPF and the return slot, with the gerente code
            // first and UsuarioAlteracao instead of UsuarioInclusao. The fourth slot is again
            // fixed at "S".
            object[] lArrParametros = new object[] { 
                pGer.Codigo,
                pGer.PromotoraGerente.Codigo,
                pGer.NomeGerente,
                "S",
                pGer.NumeroCertificacao,
                pGer.EnderecoComercial.CEP,
                pGer.EnderecoComercial.Logradouro,
                pGer.EnderecoComercial.Numero,
                pGer.EnderecoComercial.Complemento,
                pGer.EnderecoComercial.Bairro,
                pGer.EnderecoComercial.Cidade,
                pGer.EnderecoComercial.UF,
                pGer.TelefoneComercial.DDD,
                pGer.TelefoneComercial.NumeroTelefone,
                pGer.TelefoneCelular.DDD,
                pGer.TelefoneCelular.NumeroTelefone,
                pGer.Email,
                pGer.DadosCadastro.UsuarioAlteracao
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_ALTERAR, ref lArrParametros);
        }

        #endregion

        #region AlterarStatus

        public void AlterarStatus(int pCodigoGerente, TiposConsig.TipoSituacao pStatus)
        {
            // Sends the status enum converted by ConverterTipoSituacao. Among the insert, update
            // and status writes, this is the only one that passes a caller-given status instead of
            // the fixed "S".
            object[] lArrParametros = new object[] { 
                pCodigoGerente,
                TiposConsig.ConverterTipoSituacao(pStatus)
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_ALTERARSTATUS, ref lArrParametros);
        }

        #endregion
        #endregion
        /// <summary>
        /// Returns one page of gerentes filtered by login, code, name, city, matriz, promotora and
        /// status, or null when the page is empty. The "N" flag distinguishes this call from
        /// ConsultarGerente_QtdListaPaginada, which sends the same filters, and the final 0 is not
        /// read here.
        /// </summary>
        public Gerentes ConsultarGerente_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade, int pCodigoMatriz, int pCodigoPromotora, string pStatus, int pStartRow, int pMaxRows)
        {
            Gerentes lGerentes = null;

            object[] lArrParametros = new object[] 
            {
                pLoginUsuario,
                pCodigo,
                pFiltroNome,
                pFiltroCidade,
                pCodigoMatriz,
                pCodigoPromotora,
                pStatus,
                "N", //pCsnQtd
                pStartRow,
                pMaxRows,
                0
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_PAGINADA_USUARIO, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lGerentes = new Gerentes();

                foreach (DataRow dr in lDSCampos.Tables[0].Rows)
                {
                    lGerentes.Add(PreencherDataSetGerente(dr));
                }
            }

            return lGerentes;
        }

        /// <summary>
        /// Must be given the same filters as the paged list so the count matches its pages. Start
        /// and max rows are sent as 0, and only the integer left in the last slot is returned.
        /// </summary>
        public Int32 ConsultarGerente_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade, int pCodigoMatriz, int pCodigoPromotora, string pStatus)
        {
            object[] lArrParametros = new object[] 
            {
                pLoginUsuario,
                pCodigo,
                pFiltroNome,
                pFiltroCidade,
                pCodigoMatriz,
                pCodigoPromotora,
                pStatus,
                "S", //pCsnQtd
                0, //pStartRow
                0, //pMaxRows
                0 //pQtdRow
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_CONSULTA_PAGINADA_USUARIO, ref lArrParametros);

            return Convert.ToInt32(lArrParametros[lArrParametros.Length - 1]);
        }

        /// <summary>
        /// Nested initializers such as PromotoraGerente = { ... } assign into objects the new
        /// Gerente already holds rather than creating them, so Gerente must create them itself.
        /// Both codes pass through Caracter.StrZ with 6. Ativo is true only when GEATIVO equals
        /// Constantes.CondicaoSim. Convert.ToDateTime throws on DBNull, so GEDTCAD and GEDTALT must
        /// hold values.
        /// </summary>
        private Gerente PreencherDataSetGerente(DataRow dr)
        {
            Gerente lGer = new Gerente { 
                PromotoraGerente = { Codigo = Caracter.StrZ(Convert.ToString(dr["GECODPROM"]), 6) },
                Codigo = Caracter.StrZ(Convert.ToString(dr["GECODGER"]), 6),
                NomeGerente = Convert.ToString(dr["GENOMEGER"]),
                CPF = Convert.ToString(dr["GECPF"]),
                NumeroCertificacao = Convert.ToString(dr["GENROCERT"]),
                EnderecoComercial = {
                    CEP = Convert.ToString(dr["GECEPCOM"]),
                    Logradouro = Convert.ToString(dr["GEENDCOM"]),
                    Numero = Convert.ToString(dr["GENRENDCOM"]),
                    Complemento = Convert.ToString(dr["GECMPLTOCOM"]),
                    Bairro = Convert.ToString(dr["GEBAICOM"]),
                    Cidade = Convert.ToString(dr["GECIDCOM"]),
                    UF = Convert.ToString(dr["GEUFCOM"])
                },
                TelefoneComercial = {
                    DDD = Convert.ToString(dr["GEDDDCOM"]),
                    NumeroTelefone = Convert.ToString(dr["GEFONECOM"])
                },
                TelefoneCelular = {
                    DDD = Convert.ToString(dr["GEDDDCEL"]),
                    NumeroTelefone = Convert.ToString(dr["GEFONECEL"])
                },
                Email = Convert.ToString(dr["GEEMAIL"]),
                Ativo = Convert.ToString(dr["GEATIVO"]) == Constantes.CondicaoSim,
                DadosCadastro = {
                    DataDeCadastro = Convert.ToDateTime(dr["GEDTCAD"]),
                    UsuarioInclusao = Convert.ToString(dr["GEUSUCAD"]),
                    DataDeAlteracao = Convert.ToDateTime(dr["GEDTALT"]),
                    UsuarioAlteracao = Convert.ToString(dr["GEUSUALT"])
                }
            };

            return lGer;
        }
    }
}
