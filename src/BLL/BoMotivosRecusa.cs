using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Responsável pela validação das informações dos motivos de recusa/criticas/cancelamento.
    /// Faz todas as consultas, exclusões e inserções dos motivos.
    /// </summary>
    public class BoMotivosRecusa
    {
        //Método responsável por consultar os motivos na tabela de motivos do BPO.
        //Passa por parâmetro o código do tipo do motivo e o status deste(Ativo/Inativo).
        //o método retorna um objeto do tipo motivo.
        public TELVOVIO.ObdeTra.DML.MotivosRecusa ObterMotivosRecusa(TiposConsig.TipoMotivo pTipoMotivo, TiposConsig.TipoSituacao pTipoSituacao)
        {
            // A new dispatcher is created per call. Filtering by type and by active or inactive
            // status is done by the dispatcher.
            TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa dspMotivosRecusa = new TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa();
            return dspMotivosRecusa.ObterMotivosRecusa(pTipoMotivo, pTipoSituacao);
        }

        //Método responsável por incluir motivos na tabela de motivos do BPO.
        //Passa como parâmetro o código do tipo do motivo e a descrdição deste.
        public void IncluirMotivo(TiposConsig.TipoMotivo pTipoMotivo, string pDescricao)
        {
            TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa dspMotivosRecusa = new TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa();
            dspMotivosRecusa.IncluirMotivo(pTipoMotivo, pDescricao);
        }

        //Método responsável por alterar os motivos na tabela de motivos do BPO
        //Passa como parâmetro o código do motivo e a descrição deste.
        public void AlterarMotivo(int pCodigoMotivo, string pDescricao)
        {
            // Changes only the description. The status is changed separately through
            // AlterarStatus.
            TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa dspMotivosRecusa = new TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa();
            dspMotivosRecusa.AlterarMotivo(pCodigoMotivo, pDescricao);
        }

        //Método responsável por alterar o status do motivo
        //Passa como parâmetro o código do tipo do motivo e o status (Ativo/Inativo).
        public void AlterarStatus(int pCodigoMotivo, TiposConsig.TipoSituacao pStatus)
        {
            // Takes a motive code, not a motive type, despite what the comment above says.
            TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa dspMotivosRecusa = new TELVOVIO.ObdeTra.DAL.DispatcherMotivosRecusa();
            dspMotivosRecusa.AlterarStatus(pCodigoMotivo, pStatus);
        }
    }
}
