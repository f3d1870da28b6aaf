/*
 * Reads vehicle price-table data through stored procedures and maps each result row into typed
 * objects. Manufacturers, models, versions (with or without a model year), years and values each
 * have a lookup method. Every public method builds a positional object[] of parameters, calls
 * AcessoTabelasJD.ObterRegistros, walks the rows of the first returned table and converts each row
 * with a private Preencher method. A DataSet with no tables or no rows yields an empty collection
 * rather than null. Enum arguments go through TiposConsig converters before being sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherVeiculos : DispatcherBaseJD
    {
        #region Procedures
        /// <summary>
        /// These procedure names are passed as the request text to BaseTabelas.ObterRegistros. Each
        /// procedure's result columns must match the column names read by the Preencher methods
        /// below.
        /// </summary>
        private const string PROC_FIPE_FABRICANTE_LISTA = "JD_SP_FIPE_FABRICANTE_LISTA";
        private const string PROC_FIPE_MODELO_LISTA = "JD_SP_FIPE_MODELO_LISTA";
        private const string PROC_FIPE_VERSAO_LISTA = "JD_SP_FIPE_VERSAO_LISTA";
        private const string PROC_FIPE_VERSAO_LISTA_ANO = "JD_SP_FIPE_VERSAO_LISTA_ANO";
        private const string PROC_FIPE_VALOR_LISTA = "JD_SP_FIPE_VALOR_LISTA";
        private const string PROC_FIPE_ANO_LISTA = "JD_SP_FIPE_ANO_LISTA";
        #endregion

        public FipeFabricantes ObterListaDeFabricantes(TiposConsig.TipoVeiculo pTipoVeiculo)
        {
            FipeFabricantes dmlFipeFabricantes = new FipeFabricantes();

            // Parameters are bound only by position in this array, so their order must match the
            // procedure's parameter order.
            object[] lArrParametros = new object[] { TiposConsig.ConverterTipoVeiculo(pTipoVeiculo) };
            DataSet dsFipeFabricantes = AcessoTabelasJD.ObterRegistros(PROC_FIPE_FABRICANTE_LISTA, ref lArrParametros);

            // Only Tables[0] is read. The Rows.Count test is redundant with the foreach but keeps
            // both empty cases returning the fresh, empty collection.
            if (dsFipeFabricantes.Tables.Count > 0 && dsFipeFabricantes.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DrFipeFabricante in dsFipeFabricantes.Tables[0].Rows)
                {
                    dmlFipeFabricantes.Add(this.PreencherDataSetFipeFabricante(DrFipeFabricante));
                }
            }
            return dmlFipeFabricantes;
        }

        public FipeModelos ObterListaDeModelos(int pCodigoFabricante)
        {
            FipeModelos dmlFipeModelos = new FipeModelos();

            object[] lArrParametros = new object[] { pCodigoFabricante };
            DataSet dsFipeModelos = AcessoTabelasJD.ObterRegistros(PROC_FIPE_MODELO_LISTA, ref lArrParametros);

            if (dsFipeModelos.Tables.Count > 0 && dsFipeModelos.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DrFipeModelo in dsFipeModelos.Tables[0].Rows)
                {
                    dmlFipeModelos.Add(this.PreencherDataSetFipeModelo(DrFipeModelo));
                }
            }
            return dmlFipeModelos;
        }

        public FipeVersoes ObterListaDeVersoes(int pCodigoModelo, TiposConsig.TipoCombustivel pTipoCombustivel)
        {
            FipeVersoes dmlFipeVersoes = new FipeVersoes();

            object[] lArrParametros = new object[] { pCodigoModelo, TiposConsig.ConverterTipoCombustivel(pTipoCombustivel) };
            DataSet dsFipeVersoes = AcessoTabelasJD.ObterRegistros(PROC_FIPE_VERSAO_LISTA, ref lArrParametros);

            if (dsFipeVersoes.Tables.Count > 0 && dsFipeVersoes.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DrFipeVersao in dsFipeVersoes.Tables[0].Rows)
                {
                    dmlFipeVersoes.Add(this.PreencherDataSetFipeVersao(DrFipeVersao));
                }
            }
            return dmlFipeVersoes;
        }

        /// <summary>
        /// This overload adds pAnoModelo as a third parameter and switches to the _ANO procedure.
        /// The rows are mapped with the same PreencherDataSetFipeVersao, so that procedure must
        /// return the same columns.
        /// </summary>
        public FipeVersoes ObterListaDeVersoes(int pCodigoModelo, TiposConsig.TipoCombustivel pTipoCombustivel, string pAnoModelo)
        {
            FipeVersoes dmlFipeVersoes = new FipeVersoes();

            object[] lArrParametros = new object[] { pCodigoModelo, TiposConsig.ConverterTipoCombustivel(pTipoCombustivel), pAnoModelo };
            DataSet dsFipeVersoes = AcessoTabelasJD.ObterRegistros(PROC_FIPE_VERSAO_LISTA_ANO, ref lArrParametros);

            if (dsFipeVersoes.Tables.Count > 0 && dsFipeVersoes.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DrFipeVersao in dsFipeVersoes.Tables[0].Rows)
                {
                    dmlFipeVersoes.Add(this.PreencherDataSetFipeVersao(DrFipeVersao));
                }
            }
            return dmlFipeVersoes;
        }

        public List<String> ObterListaDeAno(int pCodigoModelo, TiposConsig.TipoCombustivel pTipoCombustivel)
        {
            List<string> dmlFipeAnos = new List<string>();

            object[] lArrParametros = new object[] { pCodigoModelo, TiposConsig.ConverterTipoCombustivel(pTipoCombustivel) };
            DataSet dsFipeAnos = AcessoTabelasJD.ObterRegistros(PROC_FIPE_ANO_LISTA, ref lArrParametros);

            if (dsFipeAnos.Tables.Count > 0 && dsFipeAnos.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DrFipeAno in dsFipeAnos.Tables[0].Rows)
                {
                    // Convert.ToString turns a DBNull year into an empty string instead of
                    // throwing, so empty entries can appear in the list.
                    dmlFipeAnos.Add(Convert.ToString(DrFipeAno["FIANOMOD"]));
                }
            }
            return dmlFipeAnos;
        }

        public FipeValores ObterListaDeValores(int pCodigoVersao)
        {
            FipeValores dmlFipeValores = new FipeValores();

            object[] lArrParametros = new object[] { pCodigoVersao };
            DataSet dsFipeValor = AcessoTabelasJD.ObterRegistros(PROC_FIPE_VALOR_LISTA, ref lArrParametros);

            if (dsFipeValor.Tables.Count > 0 && dsFipeValor.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow DrFipeValor in dsFipeValor.Tables[0].Rows)
                {
                    dmlFipeValores.Add(this.PreencherDataSetFipeValores(DrFipeValor));
                }
            }
            return dmlFipeValores;
        }

        private FipeFabricante PreencherDataSetFipeFabricante(DataRow dr)
        {
            // Convert.ToInt32 throws on a DBNull FACODFAB, while a DBNull FADESCRICAO becomes an
            // empty string.
            return new FipeFabricante
            {
                CodigoFabricante = Convert.ToInt32(dr["FACODFAB"]),
                NomeFabricante = Convert.ToString(dr["FADESCRICAO"])
            };
        }

        private FipeModelo PreencherDataSetFipeModelo(DataRow dr)
        {
            // The nested initializer Fabricante = { ... } does not create a FipeFabricante. It
            // sets CodigoFabricante on the instance FipeModelo already holds, so a null Fabricante
            // would throw NullReferenceException. Only the code is filled in, not the name.
            return new FipeModelo
            {
                Fabricante = 
                {
                    CodigoFabricante = Convert.ToInt32(dr["MOCODFAB"])
                },
                 CodigoModelo = Convert.ToInt32(dr["MOCODMOD"]),
                 NomeModelo = Convert.ToString(dr["MODESCRICAO"]).Trim()
            };
        }

        private FipeVersao PreencherDataSetFipeVersao(DataRow dr)
        {
            return new FipeVersao
            {
                CodigoFipe = Convert.ToString(dr["VECODFIPE"]),
                CodigoVersao = Convert.ToInt32(dr["VECODVEIC"]),
                NomeVersao = Convert.ToString(dr["VEVERSAO"]).Trim(),
                Modelo = 
                {
                    CodigoModelo = Convert.ToInt32(dr["VECODMOD"])
                },
                Combustivel = TiposConsig.ConverterTipoCombustivel(Convert.ToString(dr["VECOMBUS"])),
                ValorFipe = Convert.ToDouble(dr["FIVALOR"])
            };
        }

        private FipeValor PreencherDataSetFipeValores(DataRow dr)
        {
            return new FipeValor
            {
                Ano = Convert.ToString(dr["FIANOMOD"]),
                ValorFipe = Convert.ToDouble(dr["FIVALOR"])
            };
        }

    }
}
