/*
 * Handles campaigns: inserting and updating them, logging that a user viewed or confirmed one,
 * listing by user, by current date and by page, counting pages, a raw confirmation report, and
 * campaign types. Writes pass positional object arrays to AcessoTabelasJD.ExecutarRequisicao.
 * Reads map the first table of the returned DataSet through one shared mapper,
 * PreencherDataSetCampanha, and return null when no table or row comes back. Booleans travel as
 * "S"/"N" strings in both directions, and the paginated procedure serves two methods, chosen by
 * its third argument.
 */
using System;
using System.Data;

using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherCampanhas : DispatcherBaseJD
    {
        /// <summary>
        /// PROC_CAMPANHAS_CONSULTAR_PAGINADA is shared by ConsultarCampanha_ListaPaginada and
        /// ConsultarCampanha_QtdListaPaginada.
        /// </summary>
        private const string PROC_CAMPANHAS_CONSULTAR_USUARIO = "JD_SP_CAMPANHAS_CONSULTAR_USUARIO";
        private const string PROC_CAMPANHAS_CONSULTAR_CODIGO = "JD_SP_CAMPANHAS_CONSULTAR_CODIGO";
        private const string PROC_CAMPANHAS_CONSULTAR_VIGENTE = "JD_SP_CAMPANHAS_CONSULTAR_VIGENTE";
        private const string PROC_CAMPANHAS_CONSULTAR_PAGINADA = "JD_SP_CAMPANHAS_PAG";
        private const string PROC_CAMPANHAS_INCLUIR = "JD_SP_CAMPANHAS_INCLUIR";
        private const string PROC_CAMPANHAS_VISUALIZACAO_INCLUIR = "JD_SP_CAMPANHAS_VISUALIZACAO_INCLUIR";
        private const string PROC_CAMPANHAS_CONFIRMACAO_INCLUIR = "JD_SP_CAMPANHAS_CONFIRMACAO_INCLUIR";
        private const string PROC_CAMPANHAS_ALTERAR = "JD_SP_CAMPANHAS_ALTERAR";
        private const string PROC_CAMPANHAS_TIPO_CONSULTAR = "JD_SP_CAMPANHAS_TIPO_CONSULTAR";
        private const string PROC_CAMPANHAS_TIPO_INCLUIR = "JD_SP_CAMPANHAS_TIPO_INCLUIR";
        private const string PROC_CAMPANHAS_TIPO_EXCLUIR = "JD_SP_CAMPANHAS_TIPO_EXCLUIR";
        private const string PROC_CAMPANHAS_CONFIRMACAO_CONSULTAR = "JD_SP_CAMPANHAS_CONFIRMACAO_CONSULTAR";

        /// <summary>
        /// Returns the new id from the array's last slot, which starts at 0, so the method returns
        /// 0 if the call writes nothing back. Flags are sent as "S" or "N", matching the == "S"
        /// checks in PreencherDataSetCampanha.
        /// </summary>
        public int IncluirCampanha(Campanha pCampanha)
        {
            object[] objParametros = new object[] { pCampanha.CodigoPromotora,
													pCampanha.Nome,
													pCampanha.IntervaloExibicao,
													pCampanha.ExtensaoArquivo,
													pCampanha.AcessoCampanha,
													pCampanha.DataVigenciaIni,
													pCampanha.DataVigenciaFim,
													pCampanha.CodigoTipoCampanha,
                                                    pCampanha.Obrigatorio ? "S" : "N",
                                                    pCampanha.ApenasDownload ? "S" : "N",
                                                    pCampanha.NomeArquivoOriginal,
													pCampanha.LoginCadastro,
													0  };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_INCLUIR, ref objParametros);

            return Convert.ToInt32(objParametros[objParametros.Length - 1]);
        }

        /// <summary>
        /// Stamps the view with the application's local time. IncluirConfirmacaoCampanha builds an
        /// identical array and differs only in the procedure it calls.
        /// </summary>
        public void IncluirVisualizacaoCampanha(int pIDCampanha, string pLoginUsuario)
        {
            object[] objParametros = new object[] { pIDCampanha, 
                                                    pLoginUsuario,
                                                    DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_VISUALIZACAO_INCLUIR, ref objParametros);
        }

        public void IncluirConfirmacaoCampanha(int pIDCampanha, string pLoginUsuario)
        {
            object[] objParametros = new object[] { pIDCampanha, 
                                                    pLoginUsuario,
                                                    DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_CONFIRMACAO_INCLUIR, ref objParametros);
        }

        /// <summary>
        /// Sends the same values as IncluirCampanha, except that ID comes first and there is no
        /// trailing output slot. LoginCadastro is sent again exactly as the object holds it.
        /// </summary>
        public void AlterarCampanha(Campanha pCampanha) 
        {
            object[] objParametros = new object[] { pCampanha.ID,
                                                    pCampanha.CodigoPromotora,
													pCampanha.Nome,
													pCampanha.IntervaloExibicao,
													pCampanha.ExtensaoArquivo,
													pCampanha.AcessoCampanha,
													pCampanha.DataVigenciaIni,
													pCampanha.DataVigenciaFim,
													pCampanha.CodigoTipoCampanha,
                                                    pCampanha.Obrigatorio ? "S" : "N",
                                                    pCampanha.ApenasDownload ? "S" : "N",
                                                    pCampanha.NomeArquivoOriginal,
													pCampanha.LoginCadastro  };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_ALTERAR, ref objParametros);
        }

        /// <summary>
        /// Sends only today's local date, with the time dropped, formatted as a "yyyy-MM-dd" string
        /// rather than a DateTime, so the procedure receives text.
        /// </summary>
        public Campanhas ConsultarCampanhaVigente(string pLoginUsuario)
        {
            object[] objParametros = new object[] { pLoginUsuario,
                                                    DateTime.Now.Date.ToString("yyyy-MM-dd")};

            DataSet dsCampanhas = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_VIGENTE, ref objParametros);
            Campanhas objCampanhas = null;

            if (dsCampanhas.Tables.Count > 0 && dsCampanhas.Tables[0].Rows.Count > 0)
            {
                objCampanhas = new Campanhas();

                foreach (DataRow dr in dsCampanhas.Tables[0].Rows)
                {
                    objCampanhas.Add(PreencherDataSetCampanha(dr));
                }
            }

            return objCampanhas;
        }

        /// <summary>
        /// Unlike the other reads, returns the procedure's DataSet unmapped, so callers depend
        /// directly on its column layout.
        /// </summary>
        public DataSet ConsultarConfirmacaoDeLeitura(int pCodigoTipoCampanha, string pNomeCampanha, string pLoginUsuario, int pQtdRegistros)
        {
            object[] objParametros = new object[] { pCodigoTipoCampanha,
                                                    pNomeCampanha,
                                                    pLoginUsuario,
                                                    pQtdRegistros };

            return AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONFIRMACAO_CONSULTAR, ref objParametros);
        }

        public Campanha ConsultarCampanhaCodigo(int pIDCampanha)
        {
            object[] objParametros = new object[] { pIDCampanha };

            DataSet dsCampanha = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_CODIGO, ref objParametros);
            Campanha objCampanha = null;

            if (dsCampanha.Tables.Count > 0 && dsCampanha.Tables[0].Rows.Count > 0)
            {
                objCampanha = PreencherDataSetCampanha(dsCampanha.Tables[0].Rows[0]);
            }

            return objCampanha;
        }

        public Campanhas ConsultarCampanhasUsuario(string pLoginUsuario)
        {
            object[] objParametros = new object[] { pLoginUsuario };

            DataSet dsCampanhas = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_USUARIO, ref objParametros);
            Campanhas objCampanhas = null;

            if (dsCampanhas.Tables.Count > 0 && dsCampanhas.Tables[0].Rows.Count > 0)
            {
                objCampanhas = new Campanhas();

                foreach (DataRow dr in dsCampanhas.Tables[0].Rows)
                {
                    objCampanhas.Add(PreencherDataSetCampanha(dr));
                }
            }

            return objCampanhas;
        }

        /// <summary>
        /// The third argument "N" selects the page of rows, and pStartRow and pMaxRows pass through
        /// unchanged. The trailing 0 fills the slot that the count method reads; it is not read
        /// here.
        /// </summary>
        public Campanhas ConsultarCampanha_ListaPaginada(int pCodigoPromotora, int pTipoFiltro,
            int pStartRow, int pMaxRows)
        {
            object[] objParametros = new object[] {
					pCodigoPromotora,                    
                    pTipoFiltro,
                    "N",
					pStartRow,
					pMaxRows,
					0 };

            DataSet dsCampanhas = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_PAGINADA, ref objParametros);
            Campanhas objCampanhas = null;

            if (dsCampanhas.Tables.Count > 0 && dsCampanhas.Tables[0].Rows.Count > 0)
            {
                objCampanhas = new Campanhas();

                foreach (DataRow dr in dsCampanhas.Tables[0].Rows)
                {
                    objCampanhas.Add(PreencherDataSetCampanha(dr));
                }
            }

            return objCampanhas;
        }

        /// <summary>
        /// Calls the same procedure with "S" and zeros for start and size, then takes the total
        /// from the last slot. For example, a total of 25 shown 10 per page takes three calls to
        /// ConsultarCampanha_ListaPaginada.
        /// </summary>
        public int ConsultarCampanha_QtdListaPaginada(int pCodigoPromotora, int pTipoFiltro)
        {
            object[] objParametros = new object[] {
					pCodigoPromotora,
                    pTipoFiltro,
                    "S",
					0,
					0,
					0
				};


            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_CONSULTAR_PAGINADA, ref objParametros);
            return Convert.ToInt32(objParametros[objParametros.Length - 1]);
        }

        /// <summary>
        /// Maps every type row to Codigo and Descricao, and returns null rather than an empty
        /// collection when there are none.
        /// </summary>
        public CampanhasTipo ConsultarTiposCampanha()
        {
            object[] objParametros = new Object[] { };
            DataSet dsTipoCampanhas = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_TIPO_CONSULTAR, ref objParametros);
            CampanhasTipo objTipoCampanhas = null;

            if (dsTipoCampanhas.Tables.Count > 0 && dsTipoCampanhas.Tables[0].Rows.Count > 0)
            {
                objTipoCampanhas = new CampanhasTipo();

                foreach (DataRow dr in dsTipoCampanhas.Tables[0].Rows)
                {
                    objTipoCampanhas.Add(new CampanhaTipo()
                    {
                        Codigo = Convert.ToInt32(dr["CTCODTPCAMP"]),
                        Descricao = Convert.ToString(dr["CTDESCR"])
                    });
                }
            }

            return objTipoCampanhas;
        }

        /// <summary>
        /// Every campaign read uses this mapper, so each procedure feeding it must return all
        /// sixteen columns, including CTDESCR and VISUALIZADO. A missing column makes the DataRow
        /// indexer throw, and flags become true only for an exact "S".
        /// </summary>
        private Campanha PreencherDataSetCampanha(DataRow dr)
        {
            return new Campanha()
            {
                ID = Convert.ToInt32(dr["CAID"]),
                CodigoPromotora = Convert.ToInt32(dr["CACODPROM"]),
                Nome = Convert.ToString(dr["CANOME"]),
                IntervaloExibicao = Convert.ToInt32(dr["CATMPEXIB"]),
                ExtensaoArquivo = Convert.ToString(dr["CAEXTARQ"]),
                AcessoCampanha = Convert.ToString(dr["CAEXBPARA"]),
                DataVigenciaIni = Convert.ToDateTime(dr["CADTINI"]),
                DataVigenciaFim = Convert.ToDateTime(dr["CADTFIM"]),
                CodigoTipoCampanha = Convert.ToInt32(dr["CACODTPCAMP"]),
                DescricaoTipoCampanha = Convert.ToString(dr["CTDESCR"]),
                Obrigatorio = Convert.ToString(dr["CAOBRIG"]) == "S",
                Visualizado = Convert.ToString(dr["VISUALIZADO"]) == "S",
                ApenasDownload = Convert.ToString(dr["CADOWNLOAD"]) == "S",
                NomeArquivoOriginal = Convert.ToString(dr["CANOMEARQ"]),
                DataCadastro = Convert.ToDateTime(dr["CADTCAD"]),
                LoginCadastro = Convert.ToString(dr["CAUSUCAD"])
            };
        }

        public void IncluirTiposCampanha(string pDescricao)
        {
            // The trailing 0 fills the procedure's last positional slot. Whatever is written back
            // there is not returned, so the new type's code has to be read through
            // ConsultarTiposCampanha.
            object[] objParametros = new object[] { pDescricao, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_TIPO_INCLUIR, ref objParametros);
        }

        public void ExcluirTiposCampanha(int pCodigoTipoCampanha)
        {
            object[] objParametros = new object[] { pCodigoTipoCampanha };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_TIPO_EXCLUIR, ref objParametros);
        }
    }
}
