/*
 * Looks up the professions for a given occupation nature by passing the enum straight to a new
 * DispatcherUtil and returning its result unchanged.
 */
namespace TELVOVIO.ObdeTra.BLL
{
    #region Using's

    using TELVOVIO.ObdeTra.DAL;
    using TELVOVIO.ObdeTra.DML;
    using static TELVOVIO.ObdeTra.DML.TiposConsig;

    #endregion

    public class BoUtil
    {
        /// <summary>
        /// Busca a lista de profissões
        /// </summary>
        /// <param name="pNaturezaOcupacao"></param>
        /// <returns></returns>
        public Profissoes ObterListaDeProfissao(NaturezaOcupacao pNaturezaOcupacao)
        {
            DispatcherUtil lDispatcherUtil = new DispatcherUtil();
            return lDispatcherUtil.ObterListaDeProfissao(pNaturezaOcupacao);
        }
    }
}
