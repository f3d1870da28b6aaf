using System;

namespace TELVOVIO.ObdeTra.DML
{
    /// <summary>
    /// Who receives the proposal's money, and the account it is paid into.
    /// </summary>
    [Serializable]
    public class PropostaBeneficiario
    {
        public TiposConsig.TipoBeneficiarioProposta TipoBeneficiario { get; set; }
        public string NomeBeneficiario { get; set; }
        public string CGCBeneficiario { get; set; }
        public TiposConsig.TipoConta TipoConta { get; set; }
        public string NumeroBanco { get; set; }
        public string NumeroAgencia { get; set; }
        public string NumeroDVAgencia { get; set; }
        public string NumeroConta { get; set; }
        public string NumeroDVConta { get; set; }
    }
}
