using System;
using TELVOVIO.ObdeTra.DAL;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Classe que consulta os dados do CEP e seus endereços vinculados
    /// </summary>
    public class BoCep
    {
        #region Consultar

        /// <summary>
        /// Método que consulta CEP referente ao numId passado por parametro.
        /// </summary>
        /// <param name="pNumeroCEP">String 8 posicoes</param>
        /// <returns>CEP</returns>
        public DML.CEP ConsultarCEP(string pNumeroCEP)
        {
            // Expects an eight-character postal code, as the summary states. The format is not
            // checked here.
            DispatcherCEP dspCEP = new DispatcherCEP();
            return dspCEP.ConsultarCEP(pNumeroCEP);
        }

        #endregion
    }
}
