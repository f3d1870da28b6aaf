// Stand-in for the type tables of the maker's back-office and access libraries
// (TELVOVIO.BPOBack.DML.TiposBack, TELVOVIO.BPOAcesso.DML.TiposAcesso), which cannot be had. No
// member of these enums is named anywhere in ObdeTra, so none is invented here: each converter
// carries the enum's numeric value as its code.
using System;

namespace TELVOVIO.BPOBack.DML
{
    public class TiposBack
    {
        public enum TipoHistoricoLiberacao { }
        public enum TipoProposta { }
        public enum TipoConsultaFonte { }
        public enum MetodoConsultaFonte { }

        public static string ConverterTipoHistoricoLiberacao(TipoHistoricoLiberacao pTipo)
        {
            return ((int)pTipo).ToString();
        }

        public static TipoHistoricoLiberacao ConverterTipoHistoricoLiberacao(string pTipo)
        {
            return (TipoHistoricoLiberacao)Convert.ToInt32(pTipo);
        }

        /// <summary>Takes the codes of TiposConsig.ConverterTipoProposta.</summary>
        public static TipoProposta ConverterTipoProposta(int pTipo)
        {
            return (TipoProposta)pTipo;
        }

        public static int ConverterTipoConsultaFonte(TipoConsultaFonte pTipo)
        {
            return (int)pTipo;
        }

        public static TipoConsultaFonte ConverterTipoConsultaFonte(int pTipo)
        {
            return (TipoConsultaFonte)pTipo;
        }

        public static int ConverterMetodoConsultaFonte(MetodoConsultaFonte pMetodo)
        {
            return (int)pMetodo;
        }

        public static MetodoConsultaFonte ConverterMetodoConsultaFonte(int pMetodo)
        {
            return (MetodoConsultaFonte)pMetodo;
        }
    }
}

namespace TELVOVIO.BPOAcesso.DML
{
    public class TiposAcesso
    {
        public enum TipoOrigem { }

        public static string ConverterTipoOrigem(TipoOrigem pTipo)
        {
            return ((int)pTipo).ToString();
        }
    }
}
