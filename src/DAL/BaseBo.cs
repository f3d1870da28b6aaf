/*
 * A plain holder that pairs an installation code with a transactional dispatcher. It has no logic;
 * callers set and read both properties themselves.
 */
namespace TELVOVIO.ObdeTra.DAL
{
    internal class BaseBo
    {
        private string codInstalacao;
        public string CodigoInstalacao
        {
            get { return this.codInstalacao; }
            set { this.codInstalacao = value; }
        }

        private DispatcherTransacionalJD dspTransacional;

        public DispatcherTransacionalJD DSPTransacional
        {
            get { return this.dspTransacional; }
            set { this.dspTransacional = value; }
        }
    }
}
