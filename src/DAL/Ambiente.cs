/*
 * Holds the system key passed to FactoryDados when creating data access.
 */
namespace TELVOVIO.ObdeTra.DAL
{
    internal class Ambiente
    {
        public const string SISTEMA_BPO = "OBDETRA";
    }
}
