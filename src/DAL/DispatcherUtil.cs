/*
 * Fetches the profession list for one occupation nature and maps each row to a Profissao carrying
 * its code and description.
 */
using TELVOVIO.ObdeTra.DML;
using System;
using System.Data;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherUtil : DispatcherBaseJD
    {
        #region Procedures

        private const string PROC_PROFISSOES_LISTA = "JD_SP_PROFISSOES_LISTA";

        #endregion Procedures

        #region Métodos Públicos

        /// <summary>
        /// This method checks for a null DataSet or one without tables and then returns an empty
        /// Profissoes instead of reaching Tables[0]. Only the first table is read.
        /// </summary>
        public Profissoes ObterListaDeProfissao(TiposConsig.NaturezaOcupacao pNaturezaOcupacao)
        {
            object[] valores =
                new object[] { TiposConsig.ConverterNaturezaOcupacao(pNaturezaOcupacao) };

            DataSet dsProfissoes = AcessoTabelasJD.ObterRegistros(PROC_PROFISSOES_LISTA, ref valores);

            Profissoes dmlProfissoes = new Profissoes();

            if (dsProfissoes != null && dsProfissoes.Tables.Count > 0)
            {
                foreach (DataRow dr in dsProfissoes.Tables[0].Rows)
                {
                    dmlProfissoes.Add(new Profissao()
                    {
                        CodigoProfissao = Convert.ToInt32(dr["PFCODPROF"]),
                        DescricaoProfissao = Convert.ToString(dr["PFDESCRICAO"])
                    });
                }
            }

            return dmlProfissoes;
        }


        #endregion Métodos Públicos
    }
}
