/*
 * Typed List of PropostaDocumento, with an empty constructor and one that copies the elements of
 * an existing list.
 */
using System.Collections.Generic;

using TELVOVIO.ObdeTra.DML;
using TELVOVIO.Dados;

namespace TELVOVIO.ObdeTra.DML
{
    public class PropostaDocumentos:System.Collections.Generic.List<PropostaDocumento>	
    {
        public PropostaDocumentos()
        {
        }
        public PropostaDocumentos(System.Collections.Generic.List<PropostaDocumento> pList):base(pList)
        {
        }
    }
}
