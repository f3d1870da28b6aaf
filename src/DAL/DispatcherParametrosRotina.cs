using System;
using System.Data;


using TELVOVIO.Dados;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.ObdeTra.BLL;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Reads and updates the parameters of a named routine, one row per parameter.
    /// </summary>
    internal class DispatcherParametrosRotina : DispatcherBaseJD
    {
        /// <summary>
        /// Nome da Procedure que Pesquisa os Parametros da Rotina.
        /// </summary>
        private const String PROC_MAXIMA_PARAMETROS_ROTINA_CONSULTAR = "JD_SP_EMPR_PARAMETROS_ROTINA_CONSULTAR";

        /// <summary>
        /// Nome da Procedure que Atualiza os Parametros da Rotina.
        /// </summary>
        private const String PROC_MAXIMA_PARAMETROS_ROTINA_ATUALIZAR = "JD_SP_EMPR_PARAMETROS_ROTINA_ATUALIZAR_V2";

        /// <summary>
        /// Consultar os Parametros de uma determinada Rotina.
        /// </summary>
        /// <param name="pNomeRotina">Nome da Rotina</param>
        /// <returns>Classe de Parametros da Rotina.</returns>
        public ParametrosRotina ConsultarParametrosRotina(string pNomeRotina)
        {
            Object[] lArrParametros = new Object[1] { pNomeRotina };
            DataSet lData = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_PARAMETROS_ROTINA_CONSULTAR, ref lArrParametros);

            ParametrosRotina lParametrosRotina = new ParametrosRotina();

            // Tables[0] is indexed without a count check, so the procedure must always return a
            // result set. An empty set yields an empty collection, not null.
            foreach (DataRow loRow in lData.Tables[0].Rows)
            {
                ParametroRotina novoParametro = new ParametroRotina();

                novoParametro.NomeRotina = Convert.ToString(loRow["PRNOMEROT"]);
                novoParametro.NumeroSequencial = Convert.ToInt32(loRow["PRNRSEQ"]);
                novoParametro.NomeParametro = Convert.ToString(loRow["PRPARAMETRO"]);
                novoParametro.DescricaoParametro = Convert.ToString(loRow["PRDSCCAMPO"]);
                novoParametro.Conteudo = Convert.ToString(loRow["PRVALOR"]);

                lParametrosRotina.Add(novoParametro);
            }

            return lParametrosRotina;
        }

        /// <summary>
        /// Atualiza um Parametro de uma determinada Rotina.
        /// </summary>
        /// <param name="pNomeRotina">Nome da Rotina</param>
        /// <param name="pNomeParametro">Nome do Parametro</param>
        /// <param name="pConteudo">Conteúdo</param>
        public void AtualizarParametroRotina(string pNomeRotina, string pNomeParametro, string pConteudo)
        {
            // The update works on one parameter at a time, identified by routine name plus
            // parameter name.
            Object[] lArrParametros = new Object[3] 
            { 
                pNomeRotina, pNomeParametro, pConteudo 
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_PARAMETROS_ROTINA_ATUALIZAR, ref lArrParametros);
        }

    }
}
