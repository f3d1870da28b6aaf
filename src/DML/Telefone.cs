/*
 * Holds one phone entry: type, area code, number, carrier and a NaoPerturbe flag. Telefones is a
 * typed List of them, and the class stores values only, with no validation.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class Telefone
    {
        private TiposConsig.TipoTelefone _tipoTelefone;
        private string _ddd;
        private string _numeroTelefone;
        private TiposConsig.TipoOperadora _operadora;
        
        public TiposConsig.TipoTelefone TipoTelefone
        {
            get { return _tipoTelefone; }
            set { _tipoTelefone = value; }
        }
        /// <summary>
        /// DDD and NumeroTelefone are separate strings, so leading zeros are kept and no digit
        /// count is checked. The caller must join them to get a full number.
        /// </summary>
        public string DDD
        {
            get { return _ddd; }
            set { _ddd = value; }
        }
        public string NumeroTelefone
        {
            get { return _numeroTelefone; }
            set { _numeroTelefone = value; }
        }
        public TiposConsig.TipoOperadora Operadora
        {
            get { return _operadora; }
            set { _operadora = value; }
        }
        /// <summary>
        /// NaoPerturbe defaults to false on a new instance. Produto.AlertaNaoPerturbe and
        /// BloqueiaNaoPerturbe are separate product flags, and nothing here reads them.
        /// </summary>
        public bool NaoPerturbe
        {
            get;
            set;
        }
    }
    [Serializable]
    public class Telefones:System.Collections.Generic.List<Telefone>
    {
        public Telefones()
        {
        }
        public Telefones(System.Collections.Generic.List<Telefone> pList):base(pList)
        {
        }
    }
}
