// Stand-in for the maker's utility library (TELVOVIO.Util), which cannot be had: only the members
// that ObdeTra calls, written from their callers.
using System;

namespace TELVOVIO.Util
{
    public static class Converter
    {
        /// <summary>Null gives an empty string; any other text comes back upper-cased.</summary>
        public static string NullToStringUpper(string pTexto)
        {
            return pTexto == null ? String.Empty : pTexto.ToUpper();
        }
    }

    public static class Constantes
    {
        /// <summary>The "yes" flag as the database holds it.</summary>
        public const string CondicaoSim = "S";
    }

    public static class Caracter
    {
        /// <summary>Left-pads the text with zeros to the given length.</summary>
        public static string StrZ(this string pTexto, int pTamanho)
        {
            return (pTexto ?? String.Empty).PadLeft(pTamanho, '0');
        }
    }
}

namespace TELVOVIO.Util.PadroesProjeto { internal static class Marcador { } }
namespace TELVOVIO.Util.Extensions { internal static class Marcador { } }
namespace TELVOVIO.Util.WCFUtils { internal static class Marcador { } }
