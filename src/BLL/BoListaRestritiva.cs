/*
 * Forwards restrictive-list operations to a new DispatcherListaRestritiva on each call: including
 * a CPF/CNPJ with situation, command type, user and reason, and looking up a CPF/CNPJ entry.
 */
using TELVOVIO.ObdeTra.DAL;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.BLL
{
    public class BoListaRestritiva
    {
        public void IncluirListaRestritiva(string pCpfCnpj, TiposConsig.TipoSituacao pSituacao, string pTipoComando, string pLoginUsuario, string pMotivo)
        {
            DispatcherListaRestritiva lDispatcher = new DispatcherListaRestritiva();

            lDispatcher.IncluirListaRestritiva(pCpfCnpj, pSituacao, pTipoComando, pLoginUsuario, pMotivo);
        }

        public ListaRestritiva ConsultaCpfCnpj(string pCpfCnpj)
        {
            DispatcherListaRestritiva lDispatcher = new DispatcherListaRestritiva();

            return lDispatcher.ConsultaCpfCnpj(pCpfCnpj);
        }

    }
}
