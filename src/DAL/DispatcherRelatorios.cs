/*
 * Runs the report stored procedures and returns each DataSet unchanged, so callers read the report
 * columns themselves. Every method packs its arguments into an object array and passes it by
 * reference to AcessoTabelasJD.ObterRegistros, together with one of the procedure-name constants
 * below. Origin types are first converted with TiposAcesso.ConverterTipoOrigem. The array carries
 * no parameter names, so element order is the only thing that ties each value to a procedure
 * parameter.
 */
using TELVOVIO.BPOAcesso.DML;
using System;
using System.Data;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherRelatorios : DispatcherBaseJD
    {
        #region Procedures

        private const string PROC_DEMONSTRATIVOPROPOSTA = "JD_SP_RDL_DEMONSTRATIVOPROPOSTA_V2";
        private const string PROC_PROPOSTASCADASTRADAS = "JD_SP_RDL_PROPOSTASCADASTRADAS";
        private const string PROC_ORIGENSCADASTRADAS = "JD_SP_RL_ORIGENSCADASTRADAS";
        private const string PROC_PRODUCAO = "JD_SP_RL_PRODUCAO";
        private const string PROC_PRODUCAOANALITICO = "JD_SP_RL_PRODUCAOANALITICO_V3";
        private const string PROC_RETENCAOANALITICO = "JD_SP_RL_RETENCAOANALITICO";

        private const string PROC_COMISSOES = "JD_SP_RL_COMISSOES";

        private const string PROC_LIBERACOES = "JD_SP_RL_LIBERACOES";

        #endregion Procedures
        /// <summary>
        /// The array is held in a local variable because ObterRegistros takes it by ref, and a ref
        /// argument must be an assignable variable rather than an array expression.
        /// </summary>
        public DataSet ObterDemonstrativoProposta(int pNumeroProposta, string pLogin)
        {
            object[] valores = new object[] { pNumeroProposta, pLogin };
            return AcessoTabelasJD.ObterRegistros(PROC_DEMONSTRATIVOPROPOSTA, ref valores);
        }

        public DataSet ObterPropostasCadastradas(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim)
        {
            object[] valores = new object[] { pLoginUsuario, pDataIni, pDataFim };
            return AcessoTabelasJD.ObterRegistros(PROC_PROPOSTASCADASTRADAS, ref valores);
        }

        public DataSet ObterOrigensCadastradas(string pLoginUsuario, TiposAcesso.TipoOrigem pTipoOrigem, int pCodigoOrigem)
        {
            // The enum is converted before packing, so the procedure receives whatever
            // ConverterTipoOrigem returns rather than the enum value itself.
            object[] valores = new object[] { pLoginUsuario, TiposAcesso.ConverterTipoOrigem(pTipoOrigem), pCodigoOrigem };
            return AcessoTabelasJD.ObterRegistros(PROC_ORIGENSCADASTRADAS, ref valores);
        }

        /// <summary>
        /// Takes the same six arguments, in the same order, as ObterRelatorioDeProducaoAnalitico;
        /// the two differ only in the procedure they call.
        /// </summary>
        public DataSet ObterRelatorioDeProducao(string pLoginUsuario, TiposAcesso.TipoOrigem pTipoOrigem, int pCodigoOrigem, int pStatusOrigem, DateTime pDataIni, DateTime pDataFim)
        {
            object[] valores = new object[] { pLoginUsuario,
                TiposAcesso.ConverterTipoOrigem(pTipoOrigem),
                pCodigoOrigem,
                pStatusOrigem,
                pDataIni,
                pDataFim };
            return AcessoTabelasJD.ObterRegistros(PROC_PRODUCAO, ref valores);
        }

        public DataSet ObterRelatorioDeProducaoAnalitico(string pLoginUsuario, TiposAcesso.TipoOrigem pTipoOrigem, int pCodigoOrigem, int pStatusOrigem, DateTime pDataIni, DateTime pDataFim)
        {
            object[] valores = new object[] { pLoginUsuario,
                TiposAcesso.ConverterTipoOrigem(pTipoOrigem),
                pCodigoOrigem,
                pStatusOrigem,
                pDataIni,
                pDataFim};
            return AcessoTabelasJD.ObterRegistros(PROC_PRODUCAOANALITICO, ref valores);
        }

        /// <summary>
        /// Here the date range comes right after the login and before the promoter and employer
        /// codes, whereas the production reports send the origin fields first.
        /// </summary>
        public DataSet ObterRelatorioDeRetencaoAnalitico(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim, int pCodigoPromotora, int pCodigoEmpregador, string pSituacaoRetencao)
        {
            object[] valores = new object[] { pLoginUsuario,
                pDataIni,
                pDataFim,
                pCodigoPromotora,
                pCodigoEmpregador,
                pSituacaoRetencao};
            return AcessoTabelasJD.ObterRegistros(PROC_RETENCAOANALITICO, ref valores);
        }

        public DataSet ObterRelatorioDeComissoes(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim)
        {
            object[] valores = new object[] { pLoginUsuario,
                pDataIni,
                pDataFim};
            return AcessoTabelasJD.ObterRegistros(PROC_COMISSOES, ref valores);
        }

        /// <summary>
        /// Sends seven positional values; pNumeroAtividade and pSituacaoProposta go as strings
        /// exactly as received, with no conversion.
        /// </summary>
        public DataSet ObterRelatorioDeLiberacoes(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim, int pCodigoEmpregador, int pCodigoEsteira, string pNumeroAtividade, string pSituacaoProposta)
        {
            object[] valores = new object[] { pLoginUsuario,
                pDataIni,
                pDataFim,
                pCodigoEmpregador,
                pCodigoEsteira,
                pNumeroAtividade,
                pSituacaoProposta};
            return AcessoTabelasJD.ObterRegistros(PROC_LIBERACOES, ref valores);
        }
    }
}
