/*
 * Holds a vehicle model's code and name together with its FipeFabricante, and FipeModelos is a
 * typed List of them. The only behaviour is that reading Fabricante never returns null.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class FipeModelo
    {   
        private int _codigoModelo;
        private string _nomeModelo;
        private FipeFabricante _fabricante;

        public int CodigoModelo
        {
            get { return this._codigoModelo; }
            set { this._codigoModelo = value; }
        }
        public string NomeModelo
        {
            get { return this._nomeModelo; }
            set { this._nomeModelo = value; }
        }
         public FipeFabricante Fabricante
        {
            get {
                // An unset or null manufacturer is replaced by an empty FipeFabricante when read,
                // so model.Fabricante.CodigoFabricante works without a null check and yields 0.
                // Assigning null only makes the next read create a fresh one.
                if (_fabricante == null)
                {
                    _fabricante = new FipeFabricante();
                }
                return this._fabricante; }
            set { this._fabricante = value; }
        }
    }
    [Serializable]
    public class FipeModelos : System.Collections.Generic.List<FipeModelo>
    {
        public FipeModelos()
        {
        }
        public FipeModelos(System.Collections.Generic.List<FipeModelo> pList)
            : base(pList)
        {
        }
    }
}
