/*
 * Reads and maintains release-table entries keyed by proposal type, promoter and employer through
 * stored procedures. Every method first converts the proposal-type enum with
 * TiposConsig.ConverterTipoProposta and places it first in the argument array. Queries walk the
 * first result table and map rows either with PreencherDataSetTabelaLiberacoes or, for the
 * workflow list, with just the history code and description. Include and delete go through
 * ExecutarRequisicao and return nothing.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.ObdeTra.DML;
using System;
using System.Data;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// With no access modifier, this top-level class is internal by default, like the other
    /// dispatchers.
    /// </summary>
    class DispatcherTabelaLiberacoes : DispatcherBaseJD
    {
        #region Procedures

        private const string PROC_TABLIB_CONSULTA = "JD_SP_TABLIB_CONSULTA";
        private const string PROC_TABLIB_CONSULTA_ESTEIRA = "JD_SP_TABLIB_CONSULTA_ESTEIRA";
        private const string PROC_TABLIB_CONSULTA_HISTORICO = "JD_SP_TABLIB_CONSULTA_HISTORICO";
        private const string PROC_TABLIB_INCLUIR = "JD_SP_TABLIB_INCLUIR";
        private const string PROC_TABLIB_EXCLUIR = "JD_SP_TABLIB_EXCLUIR";

        #endregion Procedures
        /// <summary>
        /// The result is overwritten on each row, so several matches return the last row. With no
        /// match, the caller gets a new, default TabelaLiberacoes rather than null.
        /// </summary>
        public TabelaLiberacoes ConsultarHistoricoLiberacao(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, string pCodigoHistorico)
        {
            object[] valores =
                new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta),
                               pCodigoPromotora, pCodigoEmpregador, pCodigoHistorico};
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA_HISTORICO, ref valores);

            TabelaLiberacoes dmlTabelaLiberacoes = new TabelaLiberacoes();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                dmlTabelaLiberacoes = PreencherDataSetTabelaLiberacoes(dr);
            }
            return dmlTabelaLiberacoes;
        }

        public TabelasLiberacoes ConsultarTabelasLiberacoes(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] valores =
                new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta),
                               pCodigoPromotora, pCodigoEmpregador};
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA, ref valores);

            TabelasLiberacoes lstTabelasLiberacoes = new TabelasLiberacoes();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasLiberacoes.Add(PreencherDataSetTabelaLiberacoes(dr));
            }
            return lstTabelasLiberacoes;
        }

        /// <summary>
        /// Fills only the history code and description; type, promoter and employer stay at their
        /// default values.
        /// </summary>
        public TabelasLiberacoes ConsultarTabelasLiberacoesEsteira(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] valores =
                new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta),
                               pCodigoPromotora, pCodigoEmpregador };
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA_ESTEIRA, ref valores);

            TabelasLiberacoes lstTabelasLiberacoes = new TabelasLiberacoes();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasLiberacoes.Add(
                    new TabelaLiberacoes()
                    {
                        CodigoHistorico = Convert.ToString(dr["TLCODHIST"]),
                        DescricaoHistorico = Convert.ToString(dr["TLDESCR"])
                    });
            }

            return lstTabelasLiberacoes;
        }

        /// <summary>
        /// Identifies entries by proposal type, promoter and employer only, with no history code,
        /// unlike the include below.
        /// </summary>
        public void ExcluirTabelaLiberacoes(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] valores =
                new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador };
            AcessoTabelasJD.ExecutarRequisicao(PROC_TABLIB_EXCLUIR, ref valores);
        }

        /// <summary>
        /// Both enums are converted before sending, the history type through
        /// TiposBack.ConverterTipoHistoricoLiberacao; the code and description go as received.
        /// </summary>
        public void IncluirTabelaLiberacoes(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador,
            string pCodigoHistorico, TiposBack.TipoHistoricoLiberacao pTipoHistoricoLiberacao, string pDescricao)
        {
            object[] valores =
                new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta),
                               pCodigoPromotora, pCodigoEmpregador, pCodigoHistorico, TiposBack.ConverterTipoHistoricoLiberacao(pTipoHistoricoLiberacao), pDescricao};
            AcessoTabelasJD.ExecutarRequisicao(PROC_TABLIB_INCLUIR, ref valores);
        }

        /// <summary>
        /// Reverses the conversions used on write: the proposal type is read as an integer and the
        /// history type as a string before their converters turn them back into enums. Null text
        /// columns come back as empty strings, while null numeric columns make Convert.ToInt32
        /// throw.
        /// </summary>
        private TabelaLiberacoes PreencherDataSetTabelaLiberacoes(DataRow dr)
        {
            return new TabelaLiberacoes()
            {
                TipoProposta = TiposConsig.ConverterTipoProposta(Convert.ToInt32(dr["TLTPPROP"])),
                CodigoPromotora = Convert.ToInt32(dr["TLCODPROM"]),
                CodigoEmpregador = Convert.ToInt32(dr["TLCODEMPR"]),
                CodigoHistorico = Convert.ToString(dr["TLCODHIST"]),
                TipoHistorico = TiposBack.ConverterTipoHistoricoLiberacao(Convert.ToString(dr["TLTPHIST"])),
                DescricaoHistorico = Convert.ToString(dr["TLDESCR"])
            };
        }
    }
}
