/*
 * Makes sure a holiday row exists for 25 December of the current year and prints it. Next it adds
 * a refusal reason, lists the active ones and prints the client release code from the parameters.
 * When a command-line argument is given, it looks that CEP up.
 */
using System;
using TELVOVIO.ObdeTra.BLL;
using TELVOVIO.ObdeTra.DML;

namespace TELVOVIO.ObdeTra.Exemplo
{
    /// <summary>
    /// Drives a few jobs of the library against the database that OBDETRA_CONNECTION names.
    /// Usage: dotnet run --project examples [CEP]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            BoFeriado lFeriados = new BoFeriado();
            DateTime lData = new DateTime(DateTime.Today.Year, 12, 25);
            // A null result means no holiday is stored for that date, so it is included only then,
            // and re-running does not add it again.
            if (lFeriados.ConsultarFeriado(lData) == null)
                lFeriados.IncluirFeriado(lData, "NATAL");
            // Read again after the possible inclusion, so the printed values come from the
            // database in both cases.
            Feriado lFeriado = lFeriados.ConsultarFeriado(lData);
            Console.WriteLine("Feriado: {0:dd/MM/yyyy} {1}", lFeriado.DataFeriado, lFeriado.DescricaoFeriado);

            BoMotivosRecusa lMotivos = new BoMotivosRecusa();
            // The HHmmss suffix makes each run's description differ; for example, a run at
            // 14:03:07 adds "RENDA INSUFICIENTE 140307".
            lMotivos.IncluirMotivo(TiposConsig.TipoMotivo.Recusa, "RENDA INSUFICIENTE " + DateTime.Now.ToString("HHmmss"));
            foreach (MotivoRecusa lMotivo in lMotivos.ObterMotivosRecusa(TiposConsig.TipoMotivo.Recusa, TiposConsig.TipoSituacao.Ativo))
                Console.WriteLine("Motivo de recusa ativo: {0} {1}", lMotivo.CodigoMotivo, lMotivo.DescricaoMotivo);

            Parametros lParametros = new BoParametros().ConsultarParametros();
            Console.WriteLine("Código de liberação de cliente: '{0}'", lParametros.CodigoLiberacaoCliente);

            if (args.Length > 0)
            {
                CEP lCep = new BoCep().ConsultarCEP(args[0]);
                // A null result means the lookup found no row for the argument.
                Console.WriteLine(lCep == null ? "CEP " + args[0] + " não encontrado"
                    : "CEP " + lCep.NumeroCEP + ": " + lCep.TipoLogradouro + " " + lCep.Logradouro + ", " + lCep.Bairro + ", " + lCep.Cidade + "/" + lCep.UF);
            }
        }
    }
}
