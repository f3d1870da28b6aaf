/*
 * Carries a vehicle manufacturer's numeric code and name as a serializable value holder.
 * FipeFabricantes is a typed List of them, and neither type does more than store what callers set.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class FipeFabricante
    {
        private int _codigoFabricante;
        private string _nomeFabricante;
        public int CodigoFabricante
        {
            get { return this._codigoFabricante; }
            set { this._codigoFabricante = value; }
        }
        public string NomeFabricante
        {
            get { return this._nomeFabricante; }
            set { this._nomeFabricante = value; }
        }
    }
    [Serializable]
    public class FipeFabricantes : System.Collections.Generic.List<FipeFabricante>
    {
        public FipeFabricantes()
        {
        }
        /// <summary>
        /// Copies the elements of pList into the new list. A null pList makes the base List
        /// constructor throw ArgumentNullException.
        /// </summary>
        public FipeFabricantes(System.Collections.Generic.List<FipeFabricante> pList)
            : base(pList)
        {
        }
    }
}
