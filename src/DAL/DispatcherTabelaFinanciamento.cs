/*
 * Reads and maintains financing tables through stored procedures. Query methods send their filters
 * to AcessoTabelasJD.ObterRegistros, walk the first result table and build TabelaFinanciamento
 * items. Some fill every field through PreencherDataSetTabelaFinanciamento; others fill only the
 * one or two columns their lookup returns. Write methods send their values to ExecutarRequisicao
 * and return nothing. ConsultarDescricaoTabela instead reads its answer out of the argument array
 * after the call, relying on that array being passed by ref.
 */
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Util;
using System;
using System.Data;

namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherTabelaFinanciamento : DispatcherBaseJD
    {
        #region Procedures

        private const string PROC_TABFIN_CONSULTA = "JD_SP_TABFIN_CONSULTA";
        private const string PROC_TABFIN_CONSULTA_LISTA = "JD_SP_TABFIN_CONSULTA_LISTA";
        private const string PROC_TABFIN_ID_CONSULTA = "JD_SP_TABFIN_ID_CONSULTA";
        private const string PROC_TABFIN_CONSULTA_DESCRICAO = "JD_SP_TABFIN_CONSULTA_DESCRICAO";
        private const string PROC_TABFIN_SIMULACAO_CONSULTA = "JD_SP_TABFIN_SIMULACAO_CONSULTA";
        private const string PROC_TABFIN_SIMULACAO_VEICULOS = "JD_SP_TABFIN_SIMULACAO_VEICULOS";
        private const string PROC_TABFIN_SIMULACAO_VEICULOS_PRAZO_CONSULTA = "JD_SP_TABFIN_SIMULACAO_VEICULOS_PRAZO_CONSULTA";
        private const string PROC_TABFIN_SIMULACAO_VEICULOS_PRAZO_TABELA = "JD_SP_TABFIN_SIMULACAO_VEICULOS_PRAZO_TABELA";
        private const string PROC_TABFIN_INCLUIR = "JD_SP_TABFIN_INCLUIR";
        private const string PROC_TABFIN_EXCLUIR = "JD_SP_TABFIN_EXCLUIR";
        private const string PROC_TABFIN_ID_EXCLUIR = "JD_SP_TABFIN_ID_EXCLUIR";
        private const string PROC_TABFIN_ALTERAR = "JD_SP_TABFIN_ALTERAR";

        #endregion Procedures

        #region Métodos Públicos

        /// <summary>
        /// Returns the text found in the last array slot after the call, and ignores the DataSet
        /// result. For pIDTabela = 7, the array goes out as { 7, 80 spaces }, and valores[1] is
        /// read back because Length - 1 = 1. If that slot comes back null, Convert.ToString yields
        /// an empty string.
        /// </summary>
        public string ConsultarDescricaoTabela(int pIDTabela)
        {
            object[] valores =
                new object[] { pIDTabela,
                               string.Empty.PadLeft(80, ' ') //este espaço à esquerda serve para "informar" ao DataBase o tamanho do campo da Procedure
                             };

            AcessoTabelasJD.ObterRegistros(PROC_TABFIN_CONSULTA_DESCRICAO, ref valores);

            // The index is derived from the array length, so the padded string must stay the final
            // element for this read to find the returned description.
            return Convert.ToString(valores[valores.Length - 1]); //preenchido pela procedure, na última posição do vetor valores
        }

        /// <summary>
        /// Each row of the first result table becomes one fully mapped item. An empty result gives
        /// an empty collection, while a DataSet with no tables makes Tables[0] throw.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamento(int pCategoria, string pCodigoPromotora)
        {
            object[] valores =
                new object[] { pCategoria,
                               pCodigoPromotora };
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_CONSULTA, ref valores);

            TabelasFinanciamento lstTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasFinanciamento.Add(PreencherDataSetTabelaFinanciamento(dr));
            }

            return lstTabelasFinanciamento;
        }

        /// <summary>
        /// Only the code and name are filled, so every other property of each item keeps its
        /// default value, unlike ConsultarTabelasFinanciamento.
        /// </summary>
        public TabelasFinanciamento ConsultarListaTabelasFinanciamento(int pTipoProposta, string pCodigoPromotora)
        {
            object[] valores =
                new object[] { pTipoProposta,
                               pCodigoPromotora };
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_CONSULTA_LISTA, ref valores);

            TabelasFinanciamento lstTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasFinanciamento.Add(
                    new TabelaFinanciamento()
                    {
                        CodigoTabela = Convert.ToString(dr["TFCODTAB"]),
                        NomeTabela = Convert.ToString(dr["TFNOMETAB"])
                    });
            }

            return lstTabelasFinanciamento;
        }

        /// <summary>
        /// This overload is chosen when the third argument is a double rate; the string overload
        /// below filters by table code through a different procedure. Both return items that carry
        /// only Prazo.
        /// </summary>
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, double pTaxa)
        {
            object[] valores = new object[] { pCategoria, pCodigoPromotora, pTaxa };
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_VEICULOS_PRAZO_CONSULTA, ref valores);

            TabelasFinanciamento lstTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasFinanciamento.Add(
                    new TabelaFinanciamento()
                    {
                        Prazo = Convert.ToInt32(dr["TFPRAZO"])
                    });
            }

            return lstTabelasFinanciamento;
        }

        /// <summary>
        /// Filters by table code instead of rate; passing a string as the third argument selects
        /// this overload.
        /// </summary>
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, string pCodigoTabela)
        {
            object[] valores =
                new object[] { pCategoria,
                               pCodigoPromotora,
                               pCodigoTabela};
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_VEICULOS_PRAZO_TABELA, ref valores);

            TabelasFinanciamento lstTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasFinanciamento.Add(
                    new TabelaFinanciamento()
                    {
                        Prazo = Convert.ToInt32(dr["TFPRAZO"])
                    });
            }

            return lstTabelasFinanciamento;
        }

        /// <summary>
        /// The argument order differs from the other queries: the promoter code comes first, then
        /// the proposal type, the term and the rate.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamentoConsignado(string pCodigoPromotora, int pTipoDeProposta, int pPrazo, double pTaxa)
        {
            object[] valores =
                new object[] { pCodigoPromotora,
                               pTipoDeProposta,
                               pPrazo,
                               pTaxa};
            DataSet dsTabelas = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_VEICULOS, ref valores);

            TabelasFinanciamento lstTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabelas.Tables[0].Rows)
            {
                lstTabelasFinanciamento.Add(PreencherDataSetTabelaFinanciamento(dr));
            }

            return lstTabelasFinanciamento;
        }

        /// <summary>
        /// Only the first row is mapped and any extra rows are ignored. When no row comes back, the
        /// caller gets a new TabelaFinanciamento with default values rather than null, so a null
        /// check cannot detect a miss.
        /// </summary>
        public TabelaFinanciamento ConsultarTabelaFinanciamento(int pID)
        {
            object[] valores = new object[] { pID };
            DataSet dsTabela = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_ID_CONSULTA, ref valores);

            TabelaFinanciamento dmlTabelaFinanciamento = new TabelaFinanciamento();

            if (dsTabela.Tables[0].Rows.Count > 0)
            {
                dmlTabelaFinanciamento = PreencherDataSetTabelaFinanciamento(dsTabela.Tables[0].Rows[0]);
            }

            return dmlTabelaFinanciamento;
        }

        /// <summary>
        /// Identifies the tables by category and promoter instead of by ID;
        /// ExcluirTabelaFinanciamentoPorID takes a single ID instead.
        /// </summary>
        public void ExcluirTabelaFinanciamento(int pCategoria, int pCodigoPromotora, string pLoginUsuario)
        {
            object[] valores = new object[] { pCategoria, pCodigoPromotora, pLoginUsuario };
            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_EXCLUIR, ref valores);
        }

        public void ExcluirTabelaFinanciamentoPorID(int pID, string pLoginUsuario)
        {
            object[] valores = new object[] { pID, pLoginUsuario };
            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_ID_EXCLUIR, ref valores);
        }

        /// <summary>
        /// Sends twenty-one positional values. The bool goes as the literal "S" or "N", and both
        /// enums pass through their TiposConsig converters. Here UF sits right after pEntrada, and
        /// category and promoter follow the product codes.
        /// </summary>
        public void IncluirTabelaFinanciamento(int pCodigoProduto, string pCodigoProdutoExterno, int pCategoria, int pCodigoPromotora, string pCodigoTabela,
            string pNomeTabela, int pAnoIni, int pAnoFim, double pEntrada, string pUF, int pPrazo, double pCoeficiente, double pTaxa,
            double pValorTC, double pValorDespesas, int pCarencia, double pPorcentagemComissao, bool pIntegracaoOnline, TiposConsig.TipoCalculoOperacao pTipoCalculoOperacao,
            TiposConsig.TipoFormalizacao pTipoFormalizacao, string pLoginUsuario)
        {
            object[] valores = new object[] { pCodigoProduto, pCodigoProdutoExterno, pCategoria, pCodigoPromotora, pCodigoTabela, pNomeTabela, pAnoIni,
                pAnoFim, pEntrada, pUF, pPrazo, pCoeficiente, pTaxa, pValorTC, pValorDespesas, pCarencia, pPorcentagemComissao, pIntegracaoOnline ? "S" : "N",
                TiposConsig.ConverterTipoCalculoOperacao(pTipoCalculoOperacao), TiposConsig.ConverterTipoFormalizacao(pTipoFormalizacao), pLoginUsuario };
            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_INCLUIR, ref valores);
        }

        /// <summary>
        /// Sends twenty values, starting with pIdTabela and without category or promoter. UF is
        /// placed right after the external product code, so this order differs from
        /// IncluirTabelaFinanciamento and each array must be edited on its own.
        /// </summary>
        public void AlterarTabelaFinanciamento(int pIdTabela, string pCodigoTabela, string pNomeTabela, int pCodigoProduto, string pCodigoProdutoExterno, string pUF,
            int pAnoIni, int pAnoFim, double pEntrada, int pPrazo, double pCoeficiente, double pTaxa, double pValorTC, double pValorDespesas, int pCarencia,
            double pPorcentagemComissao, bool pIntegracaoOnline, TiposConsig.TipoCalculoOperacao pTipoCalculoOperacao, TiposConsig.TipoFormalizacao pTipoFormalizacao, string pLoginUsuario)
        {
            object[] valores = new object[] { pIdTabela, pCodigoTabela, pNomeTabela, pCodigoProduto, pCodigoProdutoExterno, pUF, pAnoIni,
                pAnoFim, pEntrada, pPrazo, pCoeficiente, pTaxa, pValorTC, pValorDespesas, pCarencia, pPorcentagemComissao, pIntegracaoOnline ? "S" : "N",
                TiposConsig.ConverterTipoCalculoOperacao(pTipoCalculoOperacao), TiposConsig.ConverterTipoFormalizacao(pTipoFormalizacao), pLoginUsuario };
            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_ALTERAR, ref valores);
        }

        #endregion Métodos Públicos

        #region Métodos Privados

		private TabelaFinanciamento PreencherDataSetTabelaFinanciamento(DataRow dr)
		{
			// IntegracaoOnline and Ativo are true only when the stored text equals
			// Constantes.CondicaoSim; any other value, including empty, reads as false. Each enum
			// is read in the form its converter overload accepts: an integer for the calculation
			// type and a string for the formalization type.
			return new TabelaFinanciamento()
			{
				ID = Convert.ToInt32(dr["TFID"]),
				CodigoPromotora = Convert.ToString(dr["TFCODPROM"]),
				CodigoTabela = Convert.ToString(dr["TFCODTAB"]),
				NomeTabela = Convert.ToString(dr["TFNOMETAB"]),
				AnoIni = Convert.ToInt32(dr["TFANOINI"]),
				AnoFim = Convert.ToInt32(dr["TFANOFIM"]),
				Entrada = Convert.ToDouble(dr["TFENTRADA"]),
				UF = Convert.ToString(dr["TFUF"]),
				Prazo = Convert.ToInt32(dr["TFPRAZO"]),
				Coeficiente = Convert.ToDouble(dr["TFCOEFICIENTE"]),
				Taxa = Convert.ToDouble(dr["TFTAXA"]),
				ValorTC = Convert.ToDouble(dr["TFVLRTC"]),
				ValorDespesa = Convert.ToDouble(dr["TFVLRDESP"]),
				Carencia = Convert.ToInt32(dr["TFCARENCIA"]),
				PorcentagemComissao = Convert.ToDouble(dr["TFPERCCMSS"]),
				IntegracaoOnline = (Convert.ToString(dr["TFONLINE"]) == Constantes.CondicaoSim),
				CodigoProduto = Convert.ToInt32(dr["TFCODPROD"]),
				CodigoProdutoExterno = Convert.ToString(dr["TFCODPRDEXT"]),
				Ativo = (Convert.ToString(dr["TFATIVO"]) == Constantes.CondicaoSim),
				TipoDeCalculo = TiposConsig.ConverterTipoCalculoOperacao(Convert.ToInt32(dr["TFTPCALC"])),
				TipoFormalizacao = TiposConsig.ConverterTipoFormalizacao(Convert.ToString(dr["TFTPFORMALIZ"])),
				DataDeCadastro = Convert.ToDateTime(dr["TFDTCAD"]),
				DataDeAlteracao = Convert.ToDateTime(dr["TFDTALT"]),
				UsuarioCadastro = Convert.ToString(dr["TFUSUCAD"]),
				UsuarioAlteracao = Convert.ToString(dr["TFUSUALT"]),
			};
		}

		#endregion Métodos Privados
	}
}
