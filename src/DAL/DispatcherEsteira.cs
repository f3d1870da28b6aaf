/*
 * Reads and writes esteira models and their activities through stored procedures, passing
 * positional parameter arrays to AcessoTabelasJD and mapping result rows into Esteira and
 * AtividadeEsteira objects. Queries that return rows go through ObterRegistros and writes go
 * through ExecutarRequisicao. Where a value comes back, such as a new code or a row count, it is
 * read from the last slot of the same array after the call. Model lookups share
 * PreencherDataSetEsteira and activity lookups share PreencherDataSetAtividadeEsteira, so every
 * procedure behind them must return the columns those mappers read.
 */
using System;
using System.Data;

using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe de acesso a Esteira
    /// </summary>
    internal class DispatcherEsteira : DispatcherBaseJD
    {
        #region Constantes de procedures

        private const string PROC_ESTEIRA_CONSULTA = "JD_SP_ESTEIRA_CONSULTAR";
        private const string PROC_ESTEIRA_PROPOSTA_CONSULTA = "JD_SP_ESTEIRA_PROPOSTA_CONSULTAR";
        private const string PROC_ESTEIRA_MODELO_INCLUIR = "JD_SP_ESTEIRA_MODELO_INCLUIR";
        private const string PROC_ESTEIRA_MODELO_ALTERAR = "JD_SP_ESTEIRA_MODELO_ALTERAR";

        /// <summary>
        /// The paged-list procedure serves both ConsultarEsteira_ListaPaginada and
        /// ConsultarEsteira_QtdListaPaginada. The two calls differ by the "N" or "S" they put in
        /// the third slot.
        /// </summary>
        private const string PROC_ESTEIRA_MODELO_LISTA_PAGINADA = "JD_SP_ESTEIRA_MODELO_LISTA_PAG";

        private const string PROC_ESTEIRA_MODELO_CONSULTAR = "JD_SP_ESTEIRA_MODELO_CONSULTAR";
        private const string PROC_ESTEIRA_MODELO_CONSULTAR_LISTA = "JD_SP_ESTEIRA_MODELO_CONSULTAR_LISTA";

        private const string PROC_ESTEIRA_EXCLUIR = "JD_SP_ESTEIRA_EXCLUIR";
        private const string PROC_ESTEIRA_INCLUIR = "JD_SP_ESTEIRA_INCLUIR";

		#endregion

        #region Esteira
        
        /// <summary>
        /// Returns null when the procedure gives no table or no rows. Otherwise only the first row
        /// is mapped, even if more come back.
        /// </summary>
        public Esteira ConsultarEsteira(int pCodigoEsteira)
        {
            object[] lArrParametros = new object[] { pCodigoEsteira};

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_MODELO_CONSULTAR, ref lArrParametros);

            Esteira lEsteira = null;

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                DataRow lDR = lDSCampos.Tables[0].Rows[0];

                lEsteira = PreencherDataSetEsteira(lDR);
            }

            return lEsteira;
        }

        /// <summary>
        /// Every row is mapped in order. With no rows the result is null, not an empty Esteiras, so
        /// callers must check before iterating.
        /// </summary>
        public Esteiras ConsultarListaEsteiras()
        {
            object[] lArrParametros = new object[] {};

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_MODELO_CONSULTAR_LISTA, ref lArrParametros);

            Esteiras lEsteiras = null;

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lEsteiras = new Esteiras();

                foreach (DataRow lDR in lDSCampos.Tables[0].Rows)
                {
                    lEsteiras.Add(PreencherDataSetEsteira(lDR));
                }
            }

            return lEsteiras;
        }

        public int IncluirEsteira(Esteira pEsteira)
        {

            // The array has two slots: the name and a trailing 0. That last slot is read back
            // after ExecutarRequisicao and returned as an int.
            object[] lArrParametros = new object[] { 
                pEsteira.NomeEsteira,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_MODELO_INCLUIR, ref lArrParametros);

            return Convert.ToInt32(lArrParametros[lArrParametros.Length - 1]);
        }

        public void AlterarEsteira(Esteira pEsteira)
        {

            object[] lArrParametros = new object[] { 
                pEsteira.CodigoEsteira,
                pEsteira.NomeEsteira
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_MODELO_ALTERAR, ref lArrParametros);
        }

        /// <summary>
        /// Only the esteira code is sent, so whatever the procedure removes is keyed by that code
        /// alone. IncluirAtividadeEsteira adds activities one call per activity under the same
        /// code.
        /// </summary>
        public void ExcluirAtividadesEsteira(int pCodigoEsteira)
        {
            object[] lArrParametros = new object[] { 
                pCodigoEsteira
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_EXCLUIR, ref lArrParametros);
        }

        public void IncluirAtividadeEsteira(int pCodigoEsteira, int pNumeroAtividade, string pDescricao, int pFase, int pAtividadeAPR, int pAtividadeAPRF, int pAtividadeREP, int pAtividadePEN, string pSitAPR, string pSitREP, string pSitPEN, TiposConsig.ProcessoEsteira pProcessoEsteira, TiposConsig.TipoAcaoProcessoEsteira pTipoAcaoProcessoEsteira, Boolean pValidaFase, Boolean pValidaAlcada)
        {
            // Parameters are positional and must keep this order. The two enums go through
            // TiposConsig converters and the two flags become "S" or "N".
            // PreencherDataSetAtividadeEsteira reads ETCNSFASE and ETCNSALC back by comparing with
            // "S", so pValidaFase = true is sent as "S" and read back as true, while any other
            // stored value reads as false.
            object[] lArrParametros = new object[] { 
                pCodigoEsteira,
                pNumeroAtividade,
                pDescricao,
                pFase,
                pAtividadeAPR,
                pAtividadeAPRF,
                pAtividadeREP,
                pAtividadePEN,
                pSitAPR,
                pSitREP,
                pSitPEN,
                TiposConsig.ConverterProcessoEsteira(pProcessoEsteira),
                TiposConsig.ConverterTipoAcaoProcessoEsteira(pTipoAcaoProcessoEsteira),
                pValidaFase ? "S" : "N",
                pValidaAlcada ? "S" : "N"
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_INCLUIR, ref lArrParametros);
        }

        /// <summary>
        /// Returns at most one page of models, or null rather than an empty list when the procedure
        /// returns no rows. The final 0 fills the slot that ConsultarEsteira_QtdListaPaginada
        /// reads, and its value is ignored here.
        /// </summary>
        public Esteiras ConsultarEsteira_ListaPaginada(int pCodigoEsteira, string pNomeEsteira, int pStartRow, int pMaxRows)
        {
            Esteiras lEsteiras = null;

            object[] lArrParametros = new object[] 
            {
                pCodigoEsteira,
                pNomeEsteira,
                "N", //pCsnQtd
                pStartRow,
                pMaxRows,
                0
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_MODELO_LISTA_PAGINADA, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lEsteiras = new Esteiras();

                foreach (DataRow lDR in lDSCampos.Tables[0].Rows)
                {
                    lEsteiras.Add(PreencherDataSetEsteira(lDR));
                }
            }

            return lEsteiras;
        }

        public Int32 ConsultarEsteira_QtdListaPaginada(int pCodigoEsteira, string pNomeEsteira)
        {
            object[] lArrParametros = new object[] 
            {
                pCodigoEsteira,
                pNomeEsteira,
                "S", //pCsnQtd
                0, //pStartRow
                0, //pMaxRows
                0 //pQtdRow
            };

            // Called through ExecutarRequisicao because only the last array slot is used. The
            // integer left there is returned as the total, and no rows are mapped.
            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_MODELO_LISTA_PAGINADA, ref lArrParametros);

            return Convert.ToInt32(lArrParametros[lArrParametros.Length - 1]);
        }

        /// <summary>
        /// Reads only EMCODEST and EMNOMEEST. Convert.ToInt32 throws if the code column holds
        /// DBNull.
        /// </summary>
        private Esteira PreencherDataSetEsteira(DataRow dr)
        {
            Esteira lEsteira = new Esteira {
                CodigoEsteira = Convert.ToInt32(dr["EMCODEST"]),
                NomeEsteira = Convert.ToString(dr["EMNOMEEST"])
            };

            return lEsteira;
        }
		
		#endregion
		
		#region Atividade da Esteira

        /// <summary>
        /// Calls the same procedure as ConsultarAtividadeEsteira, but passes 0 as the activity
        /// number and maps every returned row. Returns null when there are none.
        /// </summary>
        public AtividadesEsteira ConsultarAtividadesEsteira(int pCodigoEsteira)
        {
            AtividadesEsteira lAtividadesEsteira = null;

            object[] lArrParametros = new object[] { 
                pCodigoEsteira,
                0
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_CONSULTA, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lAtividadesEsteira = new AtividadesEsteira();

                foreach (DataRow lDR in lDSCampos.Tables[0].Rows)
                {
                    lAtividadesEsteira.Add(PreencherDataSetAtividadeEsteira(lDR));
                }
            }

            return lAtividadesEsteira;
        }
        /// <summary>
        /// Looks up by proposal number rather than by esteira code. Maps only the first row
        /// returned, or returns null if there is none.
        /// </summary>
        public AtividadeEsteira ConsultarAtividadeEsteiraProposta(int pNumeroProposta)
        {
            AtividadeEsteira lAtividadeEsteira = null;

            object[] lArrParametros = new object[] { 
                pNumeroProposta
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_PROPOSTA_CONSULTA, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lAtividadeEsteira = PreencherDataSetAtividadeEsteira(lDSCampos.Tables[0].Rows[0]);
            }

            return lAtividadeEsteira;
        }
        public AtividadeEsteira ConsultarAtividadeEsteira(int pCodigoEsteira, int pNumeroAtividade)
        {
            AtividadeEsteira lAtividadeEsteira = null;

            object[] lArrParametros = new object[] { 
                pCodigoEsteira,
                pNumeroAtividade
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_CONSULTA, ref lArrParametros);

            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lAtividadeEsteira = PreencherDataSetAtividadeEsteira(lDSCampos.Tables[0].Rows[0]);
            }

            return lAtividadeEsteira;
        }

        /// <summary>
        /// Shared by all three activity queries, so both procedures must return these ET columns.
        /// ETPROCESSO and ETTPACAO go through the string overloads of the same TiposConsig
        /// converters used when writing, turning stored codes back into enums.
        /// </summary>
        private AtividadeEsteira PreencherDataSetAtividadeEsteira(DataRow pDR) {
            return new AtividadeEsteira
            {
                CodigoEsteira = Convert.ToInt32(pDR["ETCODEST"]),
                NumeroAtividade = Convert.ToInt32(pDR["ETNRATIV"]),
                DescricaoAtividade = Convert.ToString(pDR["ETDESCRICAO"]),
                NumeroFase = Convert.ToInt32(pDR["ETFASE"]),
                ProcessoEsteira = TiposConsig.ConverterProcessoEsteira(Convert.ToString(pDR["ETPROCESSO"])),
                AcaoProcessoEsteira = TiposConsig.ConverterTipoAcaoProcessoEsteira(Convert.ToString(pDR["ETTPACAO"])),
                AtividadeAPR = Convert.ToInt32(pDR["ETNRAPR"]),
                AtividadeAPRF = Convert.ToInt32(pDR["ETNRAPRF"]),
                SituacaoAPR = Convert.ToString(pDR["ETSITAPR"]),
                AtividadeREP = Convert.ToInt32(pDR["ETNRREP"]),
                SituacaoREP = Convert.ToString(pDR["ETSITREP"]),
                AtividadePEN = Convert.ToInt32(pDR["ETNRPEN"]),
                SituacaoPEN = Convert.ToString(pDR["ETSITPEN"]),
                ValidaFase = Convert.ToString(pDR["ETCNSFASE"]) == "S",
                ValidaAlcada = Convert.ToString(pDR["ETCNSALC"]) == "S",
            };
        }
		#endregion
    }
}
