/*
 * Records CPF/CNPJ entries on a restrictive list and looks them up through two stored procedures,
 * mapping a found row into a ListaRestritiva.
 */
using System;
using System.Data;

using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe de acesso a ListaRestritiva
    /// </summary>
    internal class DispatcherListaRestritiva : DispatcherBaseJD
    {
        #region Constantes de procedures

        private const string PROC_LISTARESTRITIVA_INCLUIR = "JD_SP_LISTARESTRITIVA_INCLUIR";
        private const string PROC_LISTARESTRITIVA_CONSULTA_CPF = "JD_SP_LISTARESTRITIVA_CONSULTA_CPF";

        #endregion

        #region IncluirListaRestritiva

        public void IncluirListaRestritiva(String pCpfCnpj, TiposConsig.TipoSituacao pSituacao, String pTipoComando, String pLoginUsuario, String pMotivo)
        {
            // The situation enum is sent as the code from ConverterTipoSituacao, and
            // PreencherDataSetListaRestritiva turns LRSTATUS back with the string overload, so
            // both directions must use the same codes. The login and the reason are passed as
            // given.
            object[] lArrParametros = new object[] { 
                pCpfCnpj, 
                TiposConsig.ConverterTipoSituacao(pSituacao),
                pTipoComando,
                pLoginUsuario,
                pMotivo
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LISTARESTRITIVA_INCLUIR, ref lArrParametros);
        }

        #endregion

        #region ConsultarCPFCNPJListaRestritiva

        public ListaRestritiva ConsultaCpfCnpj(string pCpfCnpj)
        {
            ListaRestritiva lListaRestritiva = null;

            object[] lArrParametros = new object[] { pCpfCnpj };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_LISTARESTRITIVA_CONSULTA_CPF, ref lArrParametros);

            // Only the first row is mapped, even if the procedure returns several. The result is
            // null when there is no table or no row.
            if (lDSCampos.Tables.Count > 0 && lDSCampos.Tables[0].Rows.Count > 0)
            {
                lListaRestritiva = PreencherDataSetListaRestritiva(lDSCampos.Tables[0].Rows[0]);
            }

            return lListaRestritiva;
        }

        /// <summary>
        /// The CPF or CNPJ comes from the LRCGC column. LRDTCAD and LRNRSEQ go through
        /// Convert.ToDateTime and Convert.ToInt32, which throw on DBNull, so those columns must
        /// hold values.
        /// </summary>
        private ListaRestritiva PreencherDataSetListaRestritiva(DataRow dr)
        {
            ListaRestritiva lListaRestritiva = new ListaRestritiva();
            lListaRestritiva.CpfCnpj = Convert.ToString(dr["LRCGC"]);
            lListaRestritiva.DataCadastro = Convert.ToDateTime(dr["LRDTCAD"]);
            lListaRestritiva.LoginCadastro = Convert.ToString(dr["LRUSUCAD"]);
            lListaRestritiva.Motivo = Convert.ToString(dr["LRMOTIVO"]);
            lListaRestritiva.NrSeq = Convert.ToInt32(dr["LRNRSEQ"]);
            lListaRestritiva.Situacao = TiposConsig.ConverterTipoSituacao(Convert.ToString(dr["LRSTATUS"]));
            lListaRestritiva.TipoCommando = Convert.ToString(dr["LRTPCOM"]);

            return lListaRestritiva;
        }
        #endregion
    }
}
