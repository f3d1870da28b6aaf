/*
 * Holds one vehicle price row: code, make, model, fuel, a value for a new vehicle and one value
 * per model year, plus a passenger count. TabelasFipe is a typed List of these rows. Years 1981 to
 * 2020 are backed by explicit fields and 2021 to 2023 by auto-properties, 43 year values in all.
 * There is no lookup by year number, so callers must pick the matching ValorNNNN property
 * themselves, and every unset value reads 0.
 */
using System;
using System.Collections.Generic;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class TabelaFipe
    {
        /// <summary>
        /// CodigoFipe is a string, so any leading zeros or separators in the code are kept as given
        /// instead of being lost to a numeric type.
        /// </summary>
        private string _codigoFipe;
        /// <summary>
        /// Make and model are plain text, not FipeFabricante or FipeModelo objects, and nothing
        /// links these strings to those codes.
        /// </summary>
        private string _marca;
        private string _modelo;
        private string _combustivel;
        /// <summary>
        /// The value fields start at 0. Because 0 is also the unset state, this object alone cannot
        /// tell a year with no price from a price of zero.
        /// </summary>
        private double _vlrNovo;
        private double _vlr2020;
        private double _vlr2019;
        private double _vlr2018;
        private double _vlr2017;
        private double _vlr2016;
        private double _vlr2015;
        private double _vlr2014;
        private double _vlr2013;
        private double _vlr2012;
        private double _vlr2011;
        private double _vlr2010;
        private double _vlr2009;
        private double _vlr2008;
        private double _vlr2007;
        private double _vlr2006;
        private double _vlr2005;
        private double _vlr2004;
        private double _vlr2003;
        private double _vlr2002;
        private double _vlr2001;
        private double _vlr2000;
        private double _vlr1999;
        private double _vlr1998;
        private double _vlr1997;
        private double _vlr1996;
        private double _vlr1995;
        private double _vlr1994;
        private double _vlr1993;
        private double _vlr1992;
        private double _vlr1991;
        private double _vlr1990;
        private double _vlr1989;
        private double _vlr1988;
        private double _vlr1987;
        private double _vlr1986;
        private double _vlr1985;
        private double _vlr1984;
        private double _vlr1983;
        private double _vlr1982;
        private double _vlr1981;
        /// <summary>
        /// The passenger count is kept as text, so no numeric range is enforced, and comparing it
        /// with numbers needs parsing by the caller.
        /// </summary>
        private string _nrPassageiros;

        public string CodigoFipe
        {
            get { return this._codigoFipe; }
            set { this._codigoFipe = value; }
        }
        public string Marca
        {
            get { return this._marca; }
            set { this._marca = value; }
        }
        public string Modelo
        {
            get { return this._modelo; }
            set { this._modelo = value; }
        }
        /// <summary>
        /// Combustivel is free text, and no set of allowed values is checked here.
        /// </summary>
        public string Combustivel
        {
            get { return this._combustivel; }
            set { this._combustivel = value; }
        }
        /// <summary>
        /// ValorNovo is stored apart from the yearly values and is not derived from the newest
        /// year. For example, setting Valor2023 leaves ValorNovo at its previous value.
        /// </summary>
        public double ValorNovo
        {
            get { return this._vlrNovo; }
            set { this._vlrNovo = value; }
        }
        /// <summary>
        /// Valor2023, Valor2022 and Valor2021 are auto-properties, while every year from 2020 down
        /// reads and writes a _vlrNNNN field. Code that copies the _vlr fields by name would skip
        /// these three years.
        /// </summary>
        public double Valor2023
        {
            get;
            set;
        }
        public double Valor2022
        {
            get;
            set;
        }
        public double Valor2021
        {
            get;
            set;
        }
        /// <summary>
        /// For example, a 2015 model is priced by reading Valor2015, which returns _vlr2015. A 1980
        /// model has no property at all, so the caller must handle that gap.
        /// </summary>
        public double Valor2020
        {
            get { return this._vlr2020; }
            set { this._vlr2020 = value; }
        }
        public double Valor2019
        {
            get { return this._vlr2019; }
            set { this._vlr2019 = value; }
        }
        public double Valor2018
        {
            get { return this._vlr2018; }
            set { this._vlr2018 = value; }
        }
        public double Valor2017
        {
            get { return this._vlr2017; }
            set { this._vlr2017 = value; }
        }
        public double Valor2016
        {
            get { return this._vlr2016; }
            set { this._vlr2016 = value; }
        }
        public double Valor2015
        {
            get { return this._vlr2015; }
            set { this._vlr2015 = value; }
        }
        public double Valor2014
        {
            get { return this._vlr2014; }
            set { this._vlr2014 = value; }
        }
        public double Valor2013
        {
            get { return this._vlr2013; }
            set { this._vlr2013 = value; }
        }
        public double Valor2012
        {
            get { return this._vlr2012; }
            set { this._vlr2012 = value; }
        }
        public double Valor2011
        {
            get { return this._vlr2011; }
            set { this._vlr2011 = value; }
        }
        /// <summary>
        /// Each getter and setter maps one year to its same-numbered field with no fallback, so an
        /// unset year never borrows a neighbouring year's value.
        /// </summary>
        public double Valor2010
        {
            get { return this._vlr2010; }
            set { this._vlr2010 = value; }
        }
        public double Valor2009
        {
            get { return this._vlr2009; }
            set { this._vlr2009 = value; }
        }
        public double Valor2008
        {
            get { return this._vlr2008; }
            set { this._vlr2008 = value; }
        }
        public double Valor2007
        {
            get { return this._vlr2007; }
            set { this._vlr2007 = value; }
        }
        public double Valor2006
        {
            get { return this._vlr2006; }
            set { this._vlr2006 = value; }
        }
        public double Valor2005
        {
            get { return this._vlr2005; }
            set { this._vlr2005 = value; }
        }
        public double Valor2004
        {
            get { return this._vlr2004; }
            set { this._vlr2004 = value; }
        }
        public double Valor2003
        {
            get { return this._vlr2003; }
            set { this._vlr2003 = value; }
        }
        public double Valor2002
        {
            get { return this._vlr2002; }
            set { this._vlr2002 = value; }
        }
        public double Valor2001
        {
            get { return this._vlr2001; }
            set { this._vlr2001 = value; }
        }
        public double Valor2000
        {
            get { return this._vlr2000; }
            set { this._vlr2000 = value; }
        }
        public double Valor1999
        {
            get { return this._vlr1999; }
            set { this._vlr1999 = value; }
        }
        public double Valor1998
        {
            get { return this._vlr1998; }
            set { this._vlr1998 = value; }
        }
        public double Valor1997
        {
            get { return this._vlr1997; }
            set { this._vlr1997 = value; }
        }
        public double Valor1996
        {
            get { return this._vlr1996; }
            set { this._vlr1996 = value; }
        }
        public double Valor1995
        {
            get { return this._vlr1995; }
            set { this._vlr1995 = value; }
        }
        public double Valor1994
        {
            get { return this._vlr1994; }
            set { this._vlr1994 = value; }
        }
        public double Valor1993
        {
            get { return this._vlr1993; }
            set { this._vlr1993 = value; }
        }
        public double Valor1992
        {
            get { return this._vlr1992; }
            set { this._vlr1992 = value; }
        }
        public double Valor1991
        {
            get { return this._vlr1991; }
            set { this._vlr1991 = value; }
        }
        /// <summary>
        /// Values for different years are not checked against each other, so a later year may hold
        /// less or more than an earlier one.
        /// </summary>
        public double Valor1990
        {
            get { return this._vlr1990; }
            set { this._vlr1990 = value; }
        }
        public double Valor1989
        {
            get { return this._vlr1989; }
            set { this._vlr1989 = value; }
        }
        public double Valor1988
        {
            get { return this._vlr1988; }
            set { this._vlr1988 = value; }
        }
        public double Valor1987
        {
            get { return this._vlr1987; }
            set { this._vlr1987 = value; }
        }
        public double Valor1986
        {
            get { return this._vlr1986; }
            set { this._vlr1986 = value; }
        }
        public double Valor1985
        {
            get { return this._vlr1985; }
            set { this._vlr1985 = value; }
        }
        public double Valor1984
        {
            get { return this._vlr1984; }
            set { this._vlr1984 = value; }
        }
        public double Valor1983
        {
            get { return this._vlr1983; }
            set { this._vlr1983 = value; }
        }
        public double Valor1982
        {
            get { return this._vlr1982; }
            set { this._vlr1982 = value; }
        }
        /// <summary>
        /// Valor1981 is the oldest year this class can hold, and a model year before 1981 has no
        /// slot.
        /// </summary>
        public double Valor1981
        {
            get { return this._vlr1981; }
            set { this._vlr1981 = value; }
        }
        public string NumeroPassageiros
        {
            get { return this._nrPassageiros; }
            set { this._nrPassageiros = value; }
        }
    }
    [Serializable]
    public class TabelasFipe : System.Collections.Generic.List<TabelaFipe>
    {
        public TabelasFipe()
        {
        }
        /// <summary>
        /// Copies the row references from pList, so a change to a TabelaFipe object is seen through
        /// both lists. A null pList throws ArgumentNullException.
        /// </summary>
        public TabelasFipe(System.Collections.Generic.List<TabelaFipe> pList)
            : base(pList)
        {
        }
    }
}
