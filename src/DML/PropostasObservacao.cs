/*
 * Typed List of PropostaObservacao notes, built empty or by copying the elements of an existing
 * list.
 */
using System.Collections.Generic;

namespace TELVOVIO.ObdeTra.DML
{
    public class PropostasObservacao : System.Collections.Generic.List<PropostaObservacao>
    {
        public PropostasObservacao()
        {
        }
        public PropostasObservacao(System.Collections.Generic.List<PropostaObservacao> pList)
            : base(pList)
        {
        }
    }
}
