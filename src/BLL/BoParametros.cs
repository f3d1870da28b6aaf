namespace TELVOVIO.ObdeTra.BLL
{
    /// <summary>
    /// Responsável pela validação dos parâmetros.
    /// Faz todas as consultas e atualizações dos parâmetros.
    /// </summary>
    public class BoParametros
    {
        //Método responsávem por consultar os parâmetros da tabela de parâmetros da base do BPO.
        //O método retorna um objeto do tipo Parametros.
        public TELVOVIO.ObdeTra.DML.Parametros ConsultarParametros()
        {
            // Returns the single Parametros object that holds all system parameters.
            TELVOVIO.ObdeTra.DAL.DispatcherParametros dspParametros = new TELVOVIO.ObdeTra.DAL.DispatcherParametros();
            return dspParametros.ConsultarParametros();
        }
        
        //Método responsável por atualizar todos os parâmetros da tabela de parâmetros do BPO
        //Passa por parâmetros um objeto do tipo Parametros.
        public void AtualizarParametros(TELVOVIO.ObdeTra.DML.Parametros pParametros)
        {
            // Overwrites every parameter with the values in the supplied object, so unset fields
            // are written as they are.
            TELVOVIO.ObdeTra.DAL.DispatcherParametros dspParametros = new TELVOVIO.ObdeTra.DAL.DispatcherParametros();
            dspParametros.AtualizarParametros(pParametros);
        }

        /// <summary>
        /// Método responsável por atualizar os parâmetros de TI, após o Financeiro (Risco) dar aprovação.
        /// </summary>
        /// <param name="pParametros">Objeto de Parâmetros</param>
        public void AtualizarParametrosTI(TELVOVIO.ObdeTra.DML.Parametros pParametros)
        {
            // A separate path from AtualizarParametros, used only for the IT parameters.
            TELVOVIO.ObdeTra.DAL.DispatcherParametros dspParametros = new TELVOVIO.ObdeTra.DAL.DispatcherParametros();
            dspParametros.AtualizarParametrosTI(pParametros);
        }
    }
}
