using System;

namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Responsável pela validação das informações de feriado.
    /// Faz todas as consulta, exclusão e inserção dos feriados.
    /// </summary>
    public class BoFeriado
    {
        //Método responsável por consultar os feriados da tabela de Feriado do BPO.
        //Passa por parámetro a data do feriado.
        //o método retorna um objeto do tipo Feriado.
        public TELVOVIO.ObdeTra.DML.Feriado ConsultarFeriado(DateTime pDataFeriado)
        {
            // A new dispatcher is created on every call, so nothing here runs inside a shared
            // transaction.
            TELVOVIO.ObdeTra.DAL.DispatcherFeriados dspFeriado = new TELVOVIO.ObdeTra.DAL.DispatcherFeriados();
            return dspFeriado.ConsultarFeriado(pDataFeriado);
        }

        //Método responsável por incluir feriados na tabela de Feriado do BPO.
        //Passa como parâmetro a data do feriado e a Descrição do feriado.
        public void IncluirFeriado(DateTime pDataFeriado, string pDescricao)
        {
            TELVOVIO.ObdeTra.DAL.DispatcherFeriados dspFeriado = new TELVOVIO.ObdeTra.DAL.DispatcherFeriados(); 
            dspFeriado.IncluirFeriado(pDataFeriado, pDescricao);            
        }

        //Método responsável por excluir feriados na tabela de Feriado do BPO.
        //Passa como parâmetro a data do feriado.
        public void ExcluirFeriado(DateTime pDataFeriado)
        {
            TELVOVIO.ObdeTra.DAL.DispatcherFeriados dspFeriado = new TELVOVIO.ObdeTra.DAL.DispatcherFeriados(); 
            dspFeriado.ExcluirFeriado(pDataFeriado);            
        }
    }
}
