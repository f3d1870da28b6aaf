using System;

namespace TELVOVIO.ObdeTra.Exemplo
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
        }
    }
}
