/*
 * Builds the dashboard figures for a user login and reference date from one stored-procedure call
 * that returns two result tables. Rows of the first table become PropostasCadastradas with a count
 * and a financed value. Rows of the second become PropostasCadastradas2 with a count and a
 * percentage.
 */
using System;
using System.Collections.Generic;
using System.Data;

using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.BPOAcesso.DAL;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe de acesso a DashBoard
    /// </summary>
    internal class DispatcherDashboard : DispatcherBaseJD
    {
        #region Constantes de procedures

        private const string PROC_DASHBOARD = "JD_SP_DASHBOARD";

        #endregion       

        #region ObterDashBoard
        public DashBoard ObterDashBoard(string pLoginUsuario, DateTime pDataReferencia)
        {
            object[] lArrParametros = new object[] { 
                pLoginUsuario,
                pDataReferencia
            };

            DataSet lDSCampos = AcessoTabelasJD.ObterRegistros(PROC_DASHBOARD,ref lArrParametros);
            DashBoard lDashBoard = new DashBoard();
            
            lDashBoard.PropostasCadastradas = new List<DashBoard_PropostasCadastradas>();
            lDashBoard.PropostasCadastradas2 = new List<DashBoard_PropostasCadastradas>();
            // Tables[0] and Tables[1] are read without a count check, so the procedure must return
            // at least two tables. Both lists are created before the loops, so a table with no
            // rows leaves an empty list rather than null.
            foreach (DataRow lDR in lDSCampos.Tables[0].Rows)
            {
                // The code in SITPROP is turned into the enum by ConverterTipoSituacaoProposta and
                // then into its display text. The lists therefore carry descriptions, not codes.
                lDashBoard.PropostasCadastradas.Add(new DashBoard_PropostasCadastradas
                {
                    SituacaoProposta = TiposConsig.ConverterDescricaoTipoSituacaoProposta(TiposConsig.ConverterTipoSituacaoProposta(Convert.ToString(lDR["SITPROP"]))),
                    Quantidade = Convert.ToInt32(lDR["QTDPROP"]),
                    Valor = Convert.ToDouble(lDR["VLRFIN"])
                });
            }

            foreach (DataRow lDR in lDSCampos.Tables[1].Rows)
            {
                lDashBoard.PropostasCadastradas2.Add(new DashBoard_PropostasCadastradas
                {
                    SituacaoProposta = TiposConsig.ConverterDescricaoTipoSituacaoProposta(TiposConsig.ConverterTipoSituacaoProposta(Convert.ToString(lDR["SITPROP"]))),
                    Quantidade = Convert.ToInt32(lDR["QTDPROP"]),
                    Percentual = Convert.ToDouble(lDR["PERCENTUAL"])
                });
            }
            
            return lDashBoard;

        }
        #endregion
    }
}
