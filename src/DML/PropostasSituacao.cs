/*
 * Typed List of PropostaSituacao entries, built empty or by copying the elements of a given list.
 */
using System.Collections.Generic;

namespace TELVOVIO.ObdeTra.DML
{
    public class PropostasSituacao : System.Collections.Generic.List<PropostaSituacao>
    {
        public PropostasSituacao()
        {
        }
        public PropostasSituacao(System.Collections.Generic.List<PropostaSituacao> pList)
            : base(pList)
        {
        }
    }
}
