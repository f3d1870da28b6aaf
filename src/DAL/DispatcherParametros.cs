/*
 * Reads and writes the system parameters through stored procedures called via AcessoTabelasJD.
 * ConsultarParametros builds one Parametros from a single result row, while the two update methods
 * each send only their own subset of those fields. The order of the values in each object array
 * has to match the parameter order of its stored procedure.
 */
using System;
using System.Data;


using TELVOVIO.Dados;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.ObdeTra.BLL;

using TELVOVIO.Modulos.DML;
using TELVOVIO.Modulos.BLL;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherParametros : DispatcherBaseJD
    {
        /// <summary>
        /// Nome da Procedure que Pesquisa os Parametros.
        /// </summary>
        private const String PROC_MAXIMA_PARAMETROS_CONSULTAR = "JD_SP_MAXIMA_PARAMETROS_CONSULTAR";

        /// <summary>
        /// Nome da Procedure que Atualiza os Parametros.
        /// </summary>
        private const String PROC_MAXIMA_PARAMETROS_ATUALIZAR = "JD_SP_MAXIMA_PARAMETROS_ATUALIZAR";

        /// <summary>
        /// Nome da Procedure que Atualiza os Parametros da parte de TI.
        /// </summary>
        private const String PROC_MAXIMA_PARAMETROS_TI_ATUALIZAR = "JD_SP_MAXIMA_PARAMETROS_TI_ATUALIZAR_V2";

        /// <summary>
        /// Consultar os Parametros da JDMaxima.
        /// </summary>
        /// <returns>Classe de Parametros.</returns>
        public Parametros ConsultarParametros()
        {
            // The query procedure takes no inputs, so an empty array is passed; it still goes by
            // ref because ObterRegistros takes its parameters that way.
            Object[] lArrParametros = new Object[0];
            DataSet lData = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_PARAMETROS_CONSULTAR, ref lArrParametros);

            Parametros lParametros = null;

            // Only the first row of the first table is used and any extra rows are ignored. If no
            // row comes back the method returns null, so callers must handle a null result.
            if (lData.Tables[0].Rows.Count > 0)
            {
                lParametros = new Parametros();

                DataRow loRow = lData.Tables[0].Rows[0];

                // Each column name must match the procedure's result set. Convert.ToString turns a
                // DBNull column into an empty string, so a missing value never becomes null here.
                lParametros.URLWsAutorizador = Convert.ToString(loRow["PAURLWSAUT"]);
                lParametros.UsuarioWsAutorizador = Convert.ToString(loRow["PAUSUWSAUT"]);
                lParametros.TokenWsAutorizador = Convert.ToString(loRow["PATOKEN"]);

                lParametros.CodigoLiberacaoCliente = Convert.ToString(loRow["PACODLIBCLI"]);
                lParametros.CodigoLiberacaoRefin = Convert.ToString(loRow["PACODLIBREFIN"]);

                //CrediLink
                lParametros.URLCrediLink = Convert.ToString(loRow["PAURLCREDILINK"]);
                lParametros.UsuarioCrediLink = Convert.ToString(loRow["PAUSUCREDILINK"]);
                lParametros.SenhaCrediLink = Convert.ToString(loRow["PASENHACREDILINK"]);
                lParametros.SiglaCrediLink = Convert.ToString(loRow["PASIGLACREDILINK"]);

                //Mailing Não Perturbe
                lParametros.DiretorioArquivoNaoPerturbeCaptura = Convert.ToString(loRow["PADIRARQNPCAPT"]);
                lParametros.DiretorioArquivoNaoPerturbeExtracao = Convert.ToString(loRow["PADIRARQNPEXTRACT"]);

                //AWS
                lParametros.NomeBucketAWS = Convert.ToString(loRow["PANMBUCKET"]);

                //BCP
                lParametros.DiretorioBCP = Convert.ToString(loRow["PADIRBCP"]);



            }

            return lParametros;
        }

        /// <summary>
        /// Atualiza os Parametros da JDMaxima.
        /// </summary>
        public void AtualizarParametros(Parametros pParametros)
        {
            // Only the two release codes are sent, in the order cliente then refin. The other
            // fields of pParametros are ignored by this update.
            Object[] lArrParametros = new Object[2] 
                {
                    pParametros.CodigoLiberacaoCliente, pParametros.CodigoLiberacaoRefin
                };
            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_PARAMETROS_ATUALIZAR, ref lArrParametros);
        }

        public void AtualizarParametrosTI(Parametros pParametros)
        {
            // The eleven values go in this fixed order, and the release codes are not among them.
            // Saving a full Parametros object therefore takes both AtualizarParametros and
            // AtualizarParametrosTI.
            Object[] lArrParametros = new Object[11]
                {
                    pParametros.URLWsAutorizador, pParametros.UsuarioWsAutorizador, pParametros.TokenWsAutorizador,
                    // CrediLink
                    pParametros.URLCrediLink, pParametros.UsuarioCrediLink, pParametros.SenhaCrediLink, pParametros.SiglaCrediLink,
                    // Mailing Não Perturbe
                    pParametros.DiretorioArquivoNaoPerturbeCaptura, pParametros.DiretorioArquivoNaoPerturbeExtracao,
                    // S3BucketAWS
                    pParametros.NomeBucketAWS,

                    pParametros.DiretorioBCP
                };
            // The value returned by ExecutarRequisicao is not checked, so a failure is seen only
            // if the call throws.
            AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_PARAMETROS_TI_ATUALIZAR, ref lArrParametros);
        }

    }
}
