/*
 * Reads and writes product records through stored procedures. Each method packs positional values
 * into an object array and passes it by ref to AcessoTabelasJD. Reads either build DML.Produto
 * objects from the first returned table, or take a value found in the array's last slot after the
 * call (the description lookup, the insert and the count). ConsultarProduto and the paginated list
 * both go through PreencherDataSetProduto, so they map the same columns, while ObterListaProdutos
 * fills only code and name. The paginated list and its count use the same procedure and differ
 * only in a flag slot, so a pager calls both with identical filters.
 */
using System;
using System.Data;
using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DAL
{
    /// <summary>
    /// Classe que contém as rotinas de extração de dados para a camada DAL Produtos conforme orientação do 
    /// modelo Dispatcher.
    /// </summary>
    internal class DispatcherProdutos : DispatcherBaseJD
    {
        //Rotinas utilizando StoreProcedures
        private const string PROC_PRODUTOS_LISTA                    = "JD_SP_PRODUTO_LISTA";
        private const string PROC_PRODUTOS_CONSULTAR                = "JD_SP_PRODUTOS_CONSULTAR_V3";
        private const string PROC_PRODUTOS_CONSULTAR_DESCRICAO      = "JD_SP_PRODUTOS_CONSULTAR_DESCRICAO";
        private const string PROC_PRODUTOS_INCLUIR                  = "JD_SP_PRODUTOS_INCLUIR_V3";
        private const string PROC_PRODUTOS_ALTERAR                  = "JD_SP_PRODUTOS_ALTERAR_V3";
        /// <summary>
        /// Shared by ConsultarProduto_ListaPaginada and ConsultarProduto_QtdListaPaginada; the
        /// "N"/"S" slot in their arrays decides whether rows or only a total come back.
        /// </summary>
        private const string PROC_PRODUTOS_LISTA_PAGINADA           = "JD_SP_PRODUTO_LISTA_PAG_V3";
        
        /// <summary>
        /// Método responsável acessar o banco de dados e retornar a lista de produtos utilizando a lista de PlanoJD.
        /// </summary>
        /// <returns>Lista de produtos (Produtos)</returns>
        public DML.Produtos ObterListaProdutos()
        {
            // The procedure takes no inputs, but an array is still built because the data call
            // receives its parameters by ref.
            object[] lstParams = new object[] { };

            // Only Tables[0] is read. When it has no rows the loop does nothing and an empty
            // Produtos is returned, unlike the paginated query, which returns null in that case.
            DataSet ret = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_LISTA, ref lstParams);
            DML.Produtos lstProdutos = new DML.Produtos();

            foreach (DataRow dr in ret.Tables[0].Rows)
            {
                // Only code and name are set here and the other product fields are left unset, so
                // a caller needing the full record uses ConsultarProduto.
                lstProdutos.Add(
                new DML.Produto() 
                    { 
                        CodigoProduto = Convert.ToInt32(dr["PRCODPROD"]), 
                        NomeProduto = Convert.ToString(dr["PRNOMEPROD"])
                    });
            }

            return lstProdutos;
        }


        /// <summary>
        /// Rotina de consulta do nome do produto
        /// </summary>
        /// <param name="pCodigoProduto"></param>
        /// <returns></returns>
        public string ConsultarDescricaoProduto(int pCodigoProduto)
        {
            // The last slot holds an 80-space placeholder, and the description is read back from
            // that slot once the call returns. The DataSet the call returns is discarded.
            object[] lstParams = new object[]{
                                   pCodigoProduto,
                                   string.Empty.PadLeft(80, ' ')
            };

            AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_CONSULTAR_DESCRICAO, ref lstParams);

            return Convert.ToString(lstParams[lstParams.Length - 1]);
        }

        /// <summary>
        /// Método que busca apenas um produto no banco de dados.
        /// </summary>
        /// <param name="pCodigoProduto">Codigo do Produto a ser consultado</param>
        /// <returns>Produto (Produto)</returns>
        public Produto ConsultarProduto(int pCodigoProduto)
        {
            object[] lstParams = new object[]{
                                   pCodigoProduto
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_CONSULTAR, ref lstParams);

            Produto produto = null;

            // Returns null when the procedure yields no table or no rows, so callers must check
            // before use. When several rows come back, only the first is mapped.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];

                produto = PreencherDataSetProduto(dr);
            }

            return produto;
        }

        public void IncluirProduto(Produto pProduto)
        {
            // The array carries no names, so its order is what ties each value to a procedure
            // parameter. Booleans go as "S"/"N" and the type fields go through TiposConsig
            // converters, the reverse of the reading in PreencherDataSetProduto. The trailing 0 is
            // the slot the new code is read from.
            object[] lstParams = new object[]{
                pProduto.NomeProduto,
                TiposConsig.ConverterTipoProduto(pProduto.TipoProduto),
                pProduto.IdadeMinima,
                pProduto.IdadeMaxima,
                pProduto.ValorMinimoOperacao,
                pProduto.CodigoEsteira,
                TiposConsig.ConverterTipoCalculoSimulacao(pProduto.TipoCalculoSimulacao),
                TiposConsig.ConverterTipoIOC(pProduto.TipoIOC),
                (pProduto.FinanciaIOC ? "S" : "N"),
                pProduto.PrefixoOperacao,
                pProduto.MascaraOperacao,
                (pProduto.CalcularDVOperacao ? "S" : "N"),
                pProduto.CodigoModalidade,
                (pProduto.ValidaBancoDigital ? "S" : "N"),
                (pProduto.AlertaNaoPerturbe ? "S" : "N"),
                (pProduto.BloqueiaNaoPerturbe ? "S" : "N"),
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_INCLUIR, ref lstParams);

            // The generated code is handed back on the product.
            pProduto.CodigoProduto = Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }


        public void AlterarProduto(Produto pProduto)
        {
            // Same layout as the insert, but led by CodigoProduto, which selects the row to
            // change, and with no trailing output slot, so nothing is read back after the call.
            object[] lstParams = new object[]{
                                   pProduto.CodigoProduto,
                                   pProduto.NomeProduto,
                                   TiposConsig.ConverterTipoProduto(pProduto.TipoProduto),
                                   pProduto.IdadeMinima,
                                   pProduto.IdadeMaxima,
                                   pProduto.ValorMinimoOperacao,
                                   pProduto.CodigoEsteira,
                                   TiposConsig.ConverterTipoCalculoSimulacao(pProduto.TipoCalculoSimulacao),
                                   TiposConsig.ConverterTipoIOC(pProduto.TipoIOC),
                                   (pProduto.FinanciaIOC ? "S" : "N"),
                                   pProduto.PrefixoOperacao,
                                   pProduto.MascaraOperacao,
                                   (pProduto.CalcularDVOperacao ? "S" : "N"),
                                   pProduto.CodigoModalidade,
                                   (pProduto.ValidaBancoDigital ? "S" : "N"),
                                   (pProduto.AlertaNaoPerturbe ? "S" : "N"),
                                   (pProduto.BloqueiaNaoPerturbe ? "S" : "N")
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_ALTERAR, ref lstParams);
        }

        /// <summary>
        /// Método que realiza a consulta dos produtos existentes e retorna em uma lista paginada.
        /// Passar "-1" ou "0" ou nulo (string) nos parametros que não devem ser levados em consideração.
        /// </summary>
        /// <param name="pCodigoProduto"></param>
        /// <param name="pNomeProduto"></param>
        /// <param name="pTipoProduto"></param>
        /// <param name="pCodigoEsteira"></param>
        /// <param name="pStartRow"></param>
        /// <param name="pMaxRows"></param>
        /// <returns></returns>
        public DML.Produtos ConsultarProduto_ListaPaginada(int pCodigoProduto, string pNomeProduto, int pTipoProduto, int pCodigoEsteira, int pStartRow, int pMaxRows)
        {
            DML.Produtos lstProdutos = null;
            
            // The "N" flag asks for rows rather than a count. pStartRow and pMaxRows choose the
            // page. The trailing 0 fills the output slot that only the count method reads.
            object[] lstParams = new object[]{
                                   pCodigoProduto,
                                   pNomeProduto,
                                   pTipoProduto,
                                   pCodigoEsteira,
                                   "N",
                                   pStartRow, 
                                   pMaxRows,
                                   0};

            DataSet ret = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_LISTA_PAGINADA, ref lstParams);

            // Returns null, not an empty list, when the page is empty. For example, a pStartRow
            // beyond the total gives null.
            if (ret.Tables.Count > 0 && ret.Tables[0].Rows.Count > 0)
            {
                lstProdutos = new DML.Produtos();

                foreach (DataRow dr in ret.Tables[0].Rows)
                {
                    lstProdutos.Add(PreencherDataSetProduto(dr));
                }
            }

            return lstProdutos;
        }


        /// <summary>
        /// Call with the same four filters as ConsultarProduto_ListaPaginada so the total matches
        /// its pages. The page bounds are sent as 0 because only the total is wanted.
        /// </summary>
        public int ConsultarProduto_QtdListaPaginada(int pCodigoProduto, string pNomeProduto, int pTipoProduto, int pCodigoEsteira)
        {
             object[] lstParams = new object[]{
                                   pCodigoProduto,
                                   pNomeProduto,
                                   pTipoProduto,
                                   pCodigoEsteira,
                                   "S", /* indica que deseja apenas a contagem de registros */
                                   0,
                                   0,
                                   0 /* quantidade de registros retornados */
            };

            // ExecutarRequisicao is used since no rows are needed. The total comes from the last
            // slot: with 37 matching products this returns 37, whatever page size the list uses.
            AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_LISTA_PAGINADA, ref lstParams);

            return Convert.ToInt32(lstParams[lstParams.Length - 1]);
        }
        //-----------------------------------------------------------------------------------------------------------------
        // CONFIGURA OBJETO PRODUTO
        //-----------------------------------------------------------------------------------------------------------------
        private Produto PreencherDataSetProduto(DataRow dr)
        {
            Produto prod = new Produto()
            {
                CodigoProduto           = Convert.ToInt32(dr["PRCODPROD"]),
                NomeProduto             = Convert.ToString(dr["PRNOMEPROD"]),
                TipoProduto             = TiposConsig.ConverterTipoProduto(Convert.ToInt32(dr["PRTPPROD"])),
                IdadeMinima             = Convert.ToInt32(dr["PRIDADEMIN"]),
                IdadeMaxima             = Convert.ToInt32(dr["PRIDADEMAX"]),
                ValorMinimoOperacao     = Convert.ToDouble(dr["PRVLROPERMIN"]),
                CodigoModalidade        = Convert.ToInt32(dr["PRCODMD"]),
                CodigoEsteira           = Convert.ToInt32(dr["PRCODEST"]),
                NomeEsteira             = Convert.ToString(dr["EMNOMEEST"]),
                TipoCalculoSimulacao    = TiposConsig.ConverterTipoCalculoSimulacao(Convert.ToString(dr["PRTPCALCSIMU"])),
                TipoIOC                 = TiposConsig.ConverterTipoIOC(Convert.ToInt32(dr["PRTPIOC"])),
                FinanciaIOC             = (Convert.ToString(dr["PRFINIOC"]) == "S"),
                ValidaBancoDigital      = (Convert.ToString(dr["PRVALBCODIG"]) == "S"),
                AlertaNaoPerturbe       = (Convert.ToString(dr["PRALERTNAOPERT"]) == "S"),
                BloqueiaNaoPerturbe     = (Convert.ToString(dr["PRBLQNAOPERT"]) == "S"),
                PrefixoOperacao         = Convert.ToString(dr["PRPREFIXOPER"]),
                MascaraOperacao         = Convert.ToString(dr["PRPICTOPER"]),
                CalcularDVOperacao      = (Convert.ToString(dr["PRCALCDVOPER"]) == "S")
            };

            return prod;
        }
    }
}
