using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// A promoter as the commission lookup by CNPJ returns it.
    /// </summary>
    [Serializable]
    public class CmssPromotora
    {
        public int CodigoPromotora { get; set; }
        public string NomePromotora { get; set; }
        public string CNPJ { get; set; }
    }
    /// <summary>
    /// Named, serializable list of CmssPromotora.
    /// </summary>
    [Serializable]
    public class CmssPromotoras : System.Collections.Generic.List<CmssPromotora>
    {
        public CmssPromotoras()
        {
        }
        public CmssPromotoras(System.Collections.Generic.List<CmssPromotora> pList) : base(pList)
        {
        }
    }
}
