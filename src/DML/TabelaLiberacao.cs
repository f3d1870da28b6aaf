/*
 * TabelaLiberacoes holds one row pairing a promoter code, employer code and proposal type with a
 * history code, its type and its description. TabelasLiberacoes is a typed List of these rows, and
 * neither type validates anything.
 */
using System;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class TabelaLiberacoes
    {
        public int CodigoPromotora
        {
            get;
            set;
        }
        public int CodigoEmpregador
        {
            get;
            set;
        }
        public TiposConsig.TipoProposta TipoProposta
	    {
		    get;
            set;
	    }
        public string CodigoHistorico
        {
            get;
            set;
        }
        /// <summary>
        /// The TipoHistorico enum comes from TELVOVIO.BPOBack.DML.TiposBack, while TipoProposta
        /// uses TiposConsig, so the two properties draw on different type sets.
        /// </summary>
        public TELVOVIO.BPOBack.DML.TiposBack.TipoHistoricoLiberacao TipoHistorico
        {
            get;
            set;
        }
        public string DescricaoHistorico
        {
            get;
            set;
        }
    }
    [Serializable]
    public class TabelasLiberacoes : System.Collections.Generic.List<TabelaLiberacoes>
    {
        public TabelasLiberacoes()
        {
        }
        public TabelasLiberacoes(System.Collections.Generic.List<TabelaLiberacoes> pList)
            : base(pList)
        {
        }
    }
}
