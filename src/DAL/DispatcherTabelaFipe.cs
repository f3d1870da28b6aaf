/*
 * Loads and clears FIPE vehicle price tables for cars, motorcycles and trucks through stored
 * procedures. Each vehicle category has its own insert, delete and import procedure, and every
 * method is a single call to AcessoTabelasJD.ExecutarRequisicao that returns nothing. Inserts send
 * one model row per call as a long positional array, while deletes and imports pass no values at
 * all. This class keeps no state between calls and imposes no order between them.
 */
namespace TELVOVIO.ObdeTra.DAL
{
    internal class DispatcherTabelaFipe : DispatcherBaseJD
    {
        #region Procedures

        private const string PROC_FIPE_CARROS_INCLUIR = "JD_SP_FIPE_CARROS_INCLUIR";
        private const string PROC_FIPE_CARROS_EXCLUIR = "JD_SP_FIPE_CARROS_EXCLUIR";
        private const string PROC_FIPE_MOTOS_INCLUIR = "JD_SP_FIPE_MOTOS_INCLUIR";
        private const string PROC_FIPE_MOTOS_EXCLUIR = "JD_SP_FIPE_MOTOS_EXCLUIR";
        private const string PROC_FIPE_CAMINHAO_INCLUIR = "JD_SP_FIPE_CAMINHAO_INCLUIR";
        private const string PROC_FIPE_CAMINHAO_EXCLUIR = "JD_SP_FIPE_CAMINHAO_EXCLUIR";
        private const string PROC_FIPE_CARROS_IMPORTAR = "JD_SP_FIPE_CARROS_IMPORTAR";
        private const string PROC_FIPE_MOTOS_IMPORTAR = "JD_SP_FIPE_MOTOS_IMPORTAR";
        private const string PROC_FIPE_CAMINHAO_IMPORTAR = "JD_SP_FIPE_CAMINHAO_IMPORTAR";

        #endregion Procedures

        #region Métodos Públicos

        /// <summary>
        /// Sends 45 positional values: code, brand, model and fuel, then the new-vehicle price,
        /// then one price per model year from 2023 down to 1985, and the passenger count last as a
        /// string. Adding a year means inserting it at the matching position, because only order
        /// ties each value to a procedure parameter.
        /// </summary>
        public void IncluirFipeCarros(string pCodigoFipe, string pMarca, string pModelo, string pCombustivel, double pVlrNovo, double pVlr2023, double pVlr2022, double pVlr2021, double pVlr2020, double pVlr2019, double pVlr2018, double pVlr2017, double pVlr2016, double pVlr2015, double pVlr2014, double pVlr2013, double pVlr2012, double pVlr2011, double pVlr2010, double pVlr2009, double pVlr2008, double pVlr2007, double pVlr2006, double pVlr2005, double pVlr2004, double pVlr2003, double pVlr2002, double pVlr2001, double pVlr2000, double pVlr1999, double pVlr1998, double pVlr1997, double pVlr1996, double pVlr1995, double pVlr1994, double pVlr1993, double pVlr1992, double pVlr1991, double pVlr1990, double pVlr1989, double pVlr1988, double pVlr1987, double pVlr1986, double pVlr1985, string pNrPassageiros)
        {
            object[] valoresProc = new object[] { pCodigoFipe, pMarca, pModelo, pCombustivel, pVlrNovo, pVlr2023, pVlr2022, pVlr2021, pVlr2020, pVlr2019, pVlr2018, pVlr2017, pVlr2016, pVlr2015, pVlr2014, pVlr2013, pVlr2012,
                pVlr2011, pVlr2010, pVlr2009, pVlr2008, pVlr2007, pVlr2006, pVlr2005, pVlr2004, pVlr2003, pVlr2002, pVlr2001, pVlr2000, pVlr1999, pVlr1998, pVlr1997, pVlr1996, pVlr1995,
                pVlr1994, pVlr1993, pVlr1992, pVlr1991, pVlr1990, pVlr1989, pVlr1988, pVlr1987, pVlr1986, pVlr1985, pNrPassageiros};
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_CARROS_INCLUIR, ref valoresProc);
        }

        /// <summary>
        /// An empty array is still built and held in a local, because the ref parameter needs a
        /// variable; the procedure receives no arguments.
        /// </summary>
        public void ExcluirFipeCarros()
        {
            object[] valoresProc = new object[] { };
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_CARROS_EXCLUIR, ref valoresProc);
        }

        /// <summary>
        /// Motorcycles send 38 values, with no fuel or passenger field and years stopping at 1990,
        /// so this array is not interchangeable with the car array.
        /// </summary>
        public void IncluirFipeMotos(string pCodigoFipe, string pMarca, string pModelo, double pVlrNovo, double pVlr2023, double pVlr2022, double pVlr2021, double pVlr2020, double pVlr2019, double pVlr2018, double pVlr2017, double pVlr2016, double pVlr2015, double pVlr2014, double pVlr2013, double pVlr2012, double pVlr2011, double pVlr2010, double pVlr2009, double pVlr2008, double pVlr2007, double pVlr2006, double pVlr2005, double pVlr2004, double pVlr2003, double pVlr2002, double pVlr2001, double pVlr2000, double pVlr1999, double pVlr1998, double pVlr1997, double pVlr1996, double pVlr1995, double pVlr1994, double pVlr1993, double pVlr1992, double pVlr1991, double pVlr1990)
        {
            object[] valoresProc = new object[] { pCodigoFipe, pMarca, pModelo, pVlrNovo, pVlr2023, pVlr2022, pVlr2021, pVlr2020, pVlr2019, pVlr2018, 
                pVlr2017, pVlr2016, pVlr2015, pVlr2014, pVlr2013, pVlr2012, pVlr2011, pVlr2010, pVlr2009, pVlr2008, pVlr2007, pVlr2006, pVlr2005, pVlr2004, 
                pVlr2003, pVlr2002, pVlr2001, pVlr2000, pVlr1999, pVlr1998, pVlr1997, pVlr1996, pVlr1995, pVlr1994, pVlr1993, pVlr1992, pVlr1991, 
                pVlr1990};
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_MOTOS_INCLUIR, ref valoresProc);
        }

        public void ExcluirFipeMotos()
        {
            object[] valoresProc = new object[] { };
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_MOTOS_EXCLUIR, ref valoresProc);
        }

        /// <summary>
        /// Trucks send 47 values, with no fuel or passenger field and years running from 2023 down
        /// to 1981.
        /// </summary>
        public void IncluirFipeCaminhao(string pCodigoFipe, string pMarca, string pModelo, double pVlrNovo, double pVlr2023, double pVlr2022, double pVlr2021, double pVlr2020, double pVlr2019, double pVlr2018, double pVlr2017, double pVlr2016, double pVlr2015, double pVlr2014, double pVlr2013, double pVlr2012, double pVlr2011, double pVlr2010, double pVlr2009, double pVlr2008, double pVlr2007, double pVlr2006, double pVlr2005, double pVlr2004, double pVlr2003, double pVlr2002, double pVlr2001, double pVlr2000, double pVlr1999, double pVlr1998, double pVlr1997, double pVlr1996, double pVlr1995, double pVlr1994, double pVlr1993, double pVlr1992, double pVlr1991, double pVlr1990, double pVlr1989, double pVlr1988, double pVlr1987, double pVlr1986, double pVlr1985, double pVlr1984, double pVlr1983, double pVlr1982, double pVlr1981)
        {
            object[] valoresProc = new object[] { pCodigoFipe, pMarca, pModelo, pVlrNovo, pVlr2023, pVlr2022, pVlr2021,
                pVlr2020, pVlr2019, pVlr2018, pVlr2017, pVlr2016, pVlr2015, pVlr2014, pVlr2013, pVlr2012, pVlr2011, pVlr2010, pVlr2009, pVlr2008, pVlr2007,
                pVlr2006, pVlr2005, pVlr2004, pVlr2003, pVlr2002, pVlr2001, pVlr2000, pVlr1999, pVlr1998, pVlr1997, pVlr1996, pVlr1995, pVlr1994, pVlr1993,
                pVlr1992, pVlr1991, pVlr1990, pVlr1989, pVlr1988, pVlr1987, pVlr1986, pVlr1985, pVlr1984, pVlr1983, pVlr1982, pVlr1981};
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_CAMINHAO_INCLUIR, ref valoresProc);
        }

        public void ExcluirFipeCaminhao()
        {
            object[] valoresProc = new object[] { };
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_CAMINHAO_EXCLUIR, ref valoresProc);
        }

        /// <summary>
        /// No values are passed from the application; the procedure runs with an empty argument
        /// list, like the other two imports.
        /// </summary>
        public void ImportarTabelaFipeCarros()
        {
            object[] valoresProc = new object[] { };
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_CARROS_IMPORTAR, ref valoresProc);
        }

        public void ImportarTabelaFipeMotos()
        {
            object[] valoresProc = new object[] { };
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_MOTOS_IMPORTAR, ref valoresProc);
        }

        public void ImportarTabelaFipeCaminhao()
        {
            object[] valoresProc = new object[] { };
            AcessoTabelasJD.ExecutarRequisicao(PROC_FIPE_CAMINHAO_IMPORTAR, ref valoresProc);
        }

        #endregion Métodos Públicos
    }
}
