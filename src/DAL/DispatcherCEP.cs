/*
 * Reads one postal-code record through JD_SP_CEP_CONSULTAR and maps its first row into a CEP,
 * returning null when the DataSet has no table or no row.
 */
using System;
using System.Data;

using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherCEP : DispatcherBaseJD
    {
        private string PROC_CEP_CONSULTAR = "JD_SP_CEP_CONSULTAR";

        public CEP ConsultarCEP(string pNumeroCEP)
        {
            object[] objParametros = new object[] {
					pNumeroCEP
				};

            DataSet dsCEP = AcessoTabelasJD.ObterRegistros(PROC_CEP_CONSULTAR, ref objParametros);
            CEP objCEP = null;

            if (dsCEP.Tables.Count > 0 && dsCEP.Tables[0].Rows.Count > 0)
            {
                objCEP = PreencherDataSetCEP(dsCEP.Tables[0].Rows[0]);
            }

            return objCEP;
        }

        /// <summary>
        /// Copies seven columns as strings. Convert.ToString turns NULL columns into empty strings,
        /// so absent values don't throw here.
        /// </summary>
        private CEP PreencherDataSetCEP(DataRow dr)
        {
            return new CEP()
            {
                NumeroCEP = Convert.ToString(dr["CENRCEP"]),
                Logradouro = Convert.ToString(dr["CELOGRADOURO"]),
                Cidade = Convert.ToString(dr["CECIDADE"]),
                Bairro = Convert.ToString(dr["CEBAIRRO"]),
                UF = Convert.ToString(dr["CEUF"]),
                TipoLogradouro = Convert.ToString(dr["CETIPOLOG"]),
                Preposicao = Convert.ToString(dr["CEPREPOSICAO"])
            };
        }
    }
}
