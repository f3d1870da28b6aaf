/*
 * Replaces the stored FIPE price tables for cars, motorcycles and trucks and starts their imports.
 * Each Incluir method creates one DispatcherTabelaFipe and calls its matching Excluir method to
 * clear the stored rows. It then passes each TabelaFipe in the list to the matching insert call.
 * The delete must come before the loop, so the list given becomes the full content of that table,
 * and an empty list leaves it empty. The Importar methods take no input and hand the whole job to
 * the dispatcher.
 */
namespace TELVOVIO.ObdeTra.BLL
{
    #region Using's


    using TELVOVIO.ObdeTra.DAL;
    using TELVOVIO.ObdeTra.DML;

    #endregion

    public class BoTabelaFipe
    {
        public void IncluirFipeCarros(TabelasFipe pTabelasFipe)
        {
            DispatcherTabelaFipe lDispatcherTabelaFipe = new DispatcherTabelaFipe();
            // Runs before any insert. If it were moved after the loop, the rows just inserted
            // would be removed as well.
            lDispatcherTabelaFipe.ExcluirFipeCarros();
  
            // One insert call is made per item, in the order the list enumerates them, all through
            // the same dispatcher instance.
            foreach (TabelaFipe driTabelaFipe in pTabelasFipe)
            {
                // Arguments are positional and must follow the dispatcher's parameter order: code,
                // make, model, fuel, new value, then 39 yearly values from 2023 down to 1985, and
                // the passenger count last.
                lDispatcherTabelaFipe.IncluirFipeCarros(driTabelaFipe.CodigoFipe, driTabelaFipe.Marca, driTabelaFipe.Modelo, driTabelaFipe.Combustivel, driTabelaFipe.ValorNovo, 
                    driTabelaFipe.Valor2023, driTabelaFipe.Valor2022, driTabelaFipe.Valor2021,
                    driTabelaFipe.Valor2020, driTabelaFipe.Valor2019, driTabelaFipe.Valor2018, driTabelaFipe.Valor2017, driTabelaFipe.Valor2016, driTabelaFipe.Valor2015,
                    driTabelaFipe.Valor2014, driTabelaFipe.Valor2013, driTabelaFipe.Valor2012, driTabelaFipe.Valor2011, driTabelaFipe.Valor2010, driTabelaFipe.Valor2009,
                    driTabelaFipe.Valor2008, driTabelaFipe.Valor2007, driTabelaFipe.Valor2006, driTabelaFipe.Valor2005, driTabelaFipe.Valor2004, driTabelaFipe.Valor2003,
                    driTabelaFipe.Valor2002, driTabelaFipe.Valor2001, driTabelaFipe.Valor2000, driTabelaFipe.Valor1999, driTabelaFipe.Valor1998, driTabelaFipe.Valor1997,
                    driTabelaFipe.Valor1996, driTabelaFipe.Valor1995, driTabelaFipe.Valor1994, driTabelaFipe.Valor1993, driTabelaFipe.Valor1992, driTabelaFipe.Valor1991,
                    driTabelaFipe.Valor1990, driTabelaFipe.Valor1989, driTabelaFipe.Valor1988, driTabelaFipe.Valor1987, driTabelaFipe.Valor1986, driTabelaFipe.Valor1985,
                    driTabelaFipe.NumeroPassageiros);
            }
        }

        public void IncluirFipeMotos(TabelasFipe pTabelasFipe)
        {
            DispatcherTabelaFipe lDispatcherTabelaFipe = new DispatcherTabelaFipe();
            // Clears only the motorcycle table, leaving the car and truck tables untouched.
            lDispatcherTabelaFipe.ExcluirFipeMotos();

            foreach (TabelaFipe driTabelaFipe in pTabelasFipe)
            {
                // Motorcycles pass no fuel or passenger count, and their yearly values stop at
                // 1990, which gives 34 year values starting at 2023.
                lDispatcherTabelaFipe.IncluirFipeMotos(driTabelaFipe.CodigoFipe, driTabelaFipe.Marca, driTabelaFipe.Modelo, driTabelaFipe.ValorNovo, 
                    driTabelaFipe.Valor2023, driTabelaFipe.Valor2022, driTabelaFipe.Valor2021,
                    driTabelaFipe.Valor2020, driTabelaFipe.Valor2019, driTabelaFipe.Valor2018, driTabelaFipe.Valor2017, driTabelaFipe.Valor2016, driTabelaFipe.Valor2015,
                    driTabelaFipe.Valor2014, driTabelaFipe.Valor2013, driTabelaFipe.Valor2012, driTabelaFipe.Valor2011, driTabelaFipe.Valor2010, driTabelaFipe.Valor2009,
                    driTabelaFipe.Valor2008, driTabelaFipe.Valor2007, driTabelaFipe.Valor2006, driTabelaFipe.Valor2005, driTabelaFipe.Valor2004, driTabelaFipe.Valor2003,
                    driTabelaFipe.Valor2002, driTabelaFipe.Valor2001, driTabelaFipe.Valor2000, driTabelaFipe.Valor1999, driTabelaFipe.Valor1998, driTabelaFipe.Valor1997,
                    driTabelaFipe.Valor1996, driTabelaFipe.Valor1995, driTabelaFipe.Valor1994, driTabelaFipe.Valor1993, driTabelaFipe.Valor1992, driTabelaFipe.Valor1991,
                    driTabelaFipe.Valor1990
                );
            }
        }

        public void IncluirFipeCaminhao(TabelasFipe pTabelasFipe)
        {
            DispatcherTabelaFipe lDispatcherTabelaFipe = new DispatcherTabelaFipe();
            // Uses the same delete-then-insert order as the car method, applied to the truck
            // table.
            lDispatcherTabelaFipe.ExcluirFipeCaminhao();

            foreach (TabelaFipe driTabelaFipe in pTabelasFipe)
            {
                // Trucks carry the longest range: 43 yearly values from 2023 down to 1981 after
                // the new value, with no fuel or passenger count.
                lDispatcherTabelaFipe.IncluirFipeCaminhao(driTabelaFipe.CodigoFipe, driTabelaFipe.Marca, driTabelaFipe.Modelo, driTabelaFipe.ValorNovo, 
                    driTabelaFipe.Valor2023, driTabelaFipe.Valor2022, driTabelaFipe.Valor2021,
                    driTabelaFipe.Valor2020, driTabelaFipe.Valor2019, driTabelaFipe.Valor2018, driTabelaFipe.Valor2017, driTabelaFipe.Valor2016, driTabelaFipe.Valor2015,
                    driTabelaFipe.Valor2014, driTabelaFipe.Valor2013, driTabelaFipe.Valor2012, driTabelaFipe.Valor2011, driTabelaFipe.Valor2010, driTabelaFipe.Valor2009,
                    driTabelaFipe.Valor2008, driTabelaFipe.Valor2007, driTabelaFipe.Valor2006, driTabelaFipe.Valor2005, driTabelaFipe.Valor2004, driTabelaFipe.Valor2003,
                    driTabelaFipe.Valor2002, driTabelaFipe.Valor2001, driTabelaFipe.Valor2000, driTabelaFipe.Valor1999, driTabelaFipe.Valor1998, driTabelaFipe.Valor1997,
                    driTabelaFipe.Valor1996, driTabelaFipe.Valor1995, driTabelaFipe.Valor1994, driTabelaFipe.Valor1993, driTabelaFipe.Valor1992, driTabelaFipe.Valor1991,
                    driTabelaFipe.Valor1990, driTabelaFipe.Valor1989, driTabelaFipe.Valor1988, driTabelaFipe.Valor1987, driTabelaFipe.Valor1986, driTabelaFipe.Valor1985,
                    driTabelaFipe.Valor1984, driTabelaFipe.Valor1983, driTabelaFipe.Valor1982, driTabelaFipe.Valor1981
                );
            }
        }

        /// <summary>
        /// Takes no list from the caller; where the imported data comes from is decided inside the
        /// dispatcher.
        /// </summary>
        public void ImportarTabelaFipeCarros()
        {
            DispatcherTabelaFipe lDispatcherTabelaFipe = new DispatcherTabelaFipe();
            lDispatcherTabelaFipe.ImportarTabelaFipeCarros();
        }

        public void ImportarTabelaFipeMotos()
        {
            DispatcherTabelaFipe lDispatcherTabelaFipe = new DispatcherTabelaFipe();
            lDispatcherTabelaFipe.ImportarTabelaFipeMotos();
        }

        public void ImportarTabelaFipeCaminhao()
        {
            DispatcherTabelaFipe lDispatcherTabelaFipe = new DispatcherTabelaFipe();
            lDispatcherTabelaFipe.ImportarTabelaFipeCaminhao();
        }
    }
}
