/*
 * Serializable typed List of PropostaEsteira rows, with an empty constructor and one that copies
 * the elements of a given list.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.ObdeTra.DML
{
    [Serializable]
    public class PropostasEsteira : System.Collections.Generic.List<PropostaEsteira>
    {
        public PropostasEsteira()
        {
        }
        public PropostasEsteira(System.Collections.Generic.List<PropostaEsteira> pList)
            : base(pList)
        {
        }
    }
}
